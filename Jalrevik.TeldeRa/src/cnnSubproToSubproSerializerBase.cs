namespace Jalrevik.TeldeRa
{
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Xml;

	/// <summary>
	/// The base DomainClassXmlSerializer class for cnnSubproToSubpro.
	/// </summary>
	public abstract class cnnSubproToSubproSerializerBase : cnnSubprocessSerializer
	{
		#region Derived Class handling

		/// <summary>
		/// Built lazily on the first tag that is not this class's own. Maps the XML tag name of
		/// each concrete derived domain class to its class info. Stays null until that first
		/// lookup.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Creates a new cnnSubproToSubproSerializerBase instance.
		/// </summary>
		protected cnnSubproToSubproSerializerBase()
			: base()
		{
		}
		#endregion

		#region DomainClassXmlSerializer Implementation
		/// <summary>
		/// Gets the XML tag name associated with this element class.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return @"cnnSubproToSubpro";
			}
		}

		/// <summary>
		/// Gets the XML tag name associated with the moniker class for elements of this type.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the XML attribute name of the unique moniker attribute. Returns an empty string if elements of this type do not have a single moniker attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Reads element information from the reader.
		/// </summary>
		/// <param name="serializationContext">Describes the serialization operation.</param>
		/// <param name="element">The element to populate with the read data.</param>
		/// <param name="reader">Forward only reader over an XmlInfoset containing information to be loaded.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Attributes are read before child elements. If reading them marks the result as
			// failed, the children are never visited, but the reader is still skipped past the
			// element below.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!(serializationContext.Result.Failed))
			{
				if (!reader.IsEmptyElement)
				{
					// Moves the reader onto the first child. The loop then takes one child element
					// per pass until it reaches the end tag or a non-element node.
					SerializationUtilities.SkipToFirstChild(reader);
					while (!(serializationContext.Result.Failed) && !(reader.EOF) && (reader.NodeType == XmlNodeType.Element))
					{
						// The base reads the child elements it recognises. It returns with the
						// reader on the first one it cannot handle.
						base.ReadElements(serializationContext, element, reader);
						// If the reader is still on an element after the base call, that element
						// is unknown. It is reported and skipped so the loop moves forward instead
						// of retrying the same node forever.
						if (!(serializationContext.Result.Failed) && !(reader.EOF) && (reader.NodeType == XmlNodeType.Element))
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Always runs, even after a failure or for an empty element. It leaves the reader past
			// this element so the caller resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Test the current XML element to see if it will produce a valid element. Create it if it is valid
		/// </summary>
		/// <param name="serializationContext">Describes the serialization operation.</param>
		/// <param name="reader">Forward only reader over an XmlInfoset containing information to be loaded.</param>
		/// <param name="partition">The target partition for the element being loaded.</param>
		/// <returns>
		/// The ModelElement that was created or <see langword="null"/> if an element was unable to be created
		/// from the contents of the reader.
		/// </returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");
			
			ModelElement element = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string subTypeName = reader.LocalName;
					// Only an exact, case-sensitive match on the tag creates this class directly.
					// Any other tag is looked up among the derived classes.
					if (string.Compare(subTypeName, XmlTagName, StringComparison.CurrentCulture) == 0)
					{
						element = CreateInstance(serializationContext, reader, partition);
					}
					else
					{
						// The table is built once per serializer instance and reused for every
						// later element.
						if (derivedClasses == null)
						{
							ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						DomainClassInfo subType = null;
						// A tag that matches no derived class leaves the result null, which tells
						// the caller this serializer cannot create the element.
						if (derivedClasses.TryGetValue(subTypeName, out subType) && subType != null)
						{
							cnnSubproToSubproSerializerBase serializer = serializationContext.Directory.GetSerializer(subType.Id) as cnnSubproToSubproSerializerBase;
							element = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Creates an instance of the element. This method can be overridden so that subclasses may create
		/// a different type than the primary type being deserialized. For example, the top level element
		/// may be a UMLClass, but in the case of a Stereotype, probably a subclass eg. UMLUtility.
		/// </summary>
		/// <param name="serializationContext">Describes the serialization operation.</param>
		/// <param name="reader">Forward only reader over an XmlInfoset containing information to be loaded.</param>
		/// <param name="partition">The target partition for the element being loaded.</param>
		/// <returns>The instance of the ModelElement.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new cnnSubproToSubpro(partition);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Uses the same culture-sensitive comparison as the direct tag check, so both lookups
			// agree on what counts as a match.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(cnnSubproToSubproBase.DomainClassId);
			IList<DomainClassInfo> allDerivedClasses = classInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo subInfo in allDerivedClasses)
				{
					Type subType = subInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!(subType.IsAbstract))
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							// Descendants without a serializer or with an empty tag name are not
							// added. Two descendants sharing one tag would make Add throw.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								derivedClasses.Add(xmlTagName, subInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Test the current XML element to see if it will produce a valid moniker to an existing element. Create it if it is valid.
		/// </summary>
		/// <param name="serializationContext">Describes the serialization operation.</param>
		/// <param name="reader">Forward only reader over an XmlInfoset containing information to be loaded.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The class identifier of the relationship.</param>
		/// <param name="partition">The target partition for the element being loaded.</param>
		/// <returns>
		/// The Moniker that was created or <see langword="null"/> if a moniker was unable to be created
		/// from the contents of the reader.
		/// </returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null)
				throw new ArgumentNullException("partition");
			
			Moniker moniker = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string subTypeName = reader.LocalName;
					// MonikerTagName is empty for this class, so an element with a real name only
					// yields a moniker through a derived class's moniker tag.
					if (string.Compare(subTypeName, MonikerTagName, StringComparison.CurrentCulture) == 0)
					{
						moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
					else
					{
						// Built once, like the element table, but from moniker tag names instead
						// of element tag names.
						if (derivedClassMonikers == null)
						{
							ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						DomainClassInfo subType = null;
						if (derivedClassMonikers.TryGetValue(subTypeName, out subType) && subType != null)
						{
							cnnSubproToSubproSerializerBase serializer = serializationContext.Directory.GetSerializer(subType.Id) as cnnSubproToSubproSerializerBase;
							moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// This method is currently not supported
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			throw new NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, this one does not exclude abstract descendants, since
			// monikers refer to existing elements rather than create them.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(cnnSubproToSubproBase.DomainClassId);
			IList<DomainClassInfo> allDerivedClasses = classInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo subInfo in allDerivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subInfo.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							derivedClassMonikers.Add(monikerTagName, subInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the moniker for the element.
		/// </summary>
		/// <param name="serializationContext">Describes the serialization operation.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">Forward only writer over the output XmlInfoset.</param>
		/// <param name="sourceRolePlayer">The role player to which the moniker is relative.</param>
		/// <param name="relSerializer">The serializer for the relationship containing the moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Nothing is written. The element has no moniker tag or attribute, so any attempt to
			// reference it is reported through the serialization messages instead.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnSubproToSubpro");
		}

		/// <summary>
		/// Writes the element information to the writer.
		/// </summary>
		/// <param name="serializationContext">Describes the serialization operation.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">Forward only writer over the output XmlInfoset.</param>
		/// <param name="rootElementSettings">Additional settings for a root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");
			
			// The target namespace is applied only when root settings supply a non-empty one.
			// Nested elements are written without a namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			
			// Write version information if the element is a root element.
			if ((rootElementSettings != null) && (rootElementSettings.Version != null))
			{
				// Written only for a root element. ToString(4) always gives all four parts, for
				// example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			
			// Write attributes
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are written only if writing the attributes succeeded. The end element
			// below is still written, so the XML stays well-formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculates the fully qualified type name and property name for code generation.
		/// </summary>
		/// <param name="directory">The serializer directory.</param>
		/// <param name="element">The element for which to generate the name.</param>
		/// <returns>The fully qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			cnnSubproToSubpro elementAsType = element as cnnSubproToSubpro;
			// The qualified name comes entirely from the embedding owner. An element with no owner
			// gives an empty string.
			ModelElement owner = DomainClassInfo.FindEmbeddingElement(elementAsType);
			if (owner != null)
			{
				// Find the serializer for our owner
				DomainClassXmlSerializer ownerSerializer = directory.GetSerializer(owner.GetDomainClass().Id);
				// This recurses up the embedding chain until an owner's serializer produces the
				// name itself.
				return ownerSerializer.CalculateQualifiedName(directory, owner);
			}
			return string.Empty;
		}

		/// <summary>
		/// Retrieves the qualifier in moniker XML, which should be used in order to reference this element.
		/// </summary>
		/// <param name="directory">The serializer directory.</param>
		/// <param name="element">The element being referenced.</param>
		/// <returns>The name of the moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			cnnSubproToSubpro elementAsType = element as cnnSubproToSubpro;
			// The moniker qualifier is likewise taken from the embedding owner, or is empty when
			// there is none.
			ModelElement owner = DomainClassInfo.FindEmbeddingElement(elementAsType);
			if (owner != null)
			{
				// Find the serializer for our owner
				DomainClassXmlSerializer ownerSerializer = directory.GetSerializer(owner.GetDomainClass().Id);
				return ownerSerializer.GetMonikerQualifier(directory, owner);
			}
			return string.Empty;
		}
		#endregion
	}

	#region Default serializer implementation
	/// <summary>
	/// An DomainClassXmlSerializer class for the cnnSubproToSubpro type.
	/// </summary>
	public class cnnSubproToSubproSerializer : cnnSubproToSubproSerializerBase
	{
		/// <summary>
		/// Creates a new cnnSubproToSubproSerializer instance.
		/// </summary>
		public cnnSubproToSubproSerializer()
			: base()
		{
		}
	}
	#endregion
}
