namespace Jalrevik.TeldeRa
{
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Text;
	using System.Xml;

	/// <summary>
	/// The base DomainClassXmlSerializer class for cnnInputEntityToActivity.
	/// </summary>
	public abstract class cnnInputEntityToActivitySerializerBase : BinaryLinkShapeSerializer
	{
		#region Derived Class handling

		/// <summary>
		/// Lazily built tag-to-class tables for derived link shapes. Each stays null until the
		/// first tag that is not this class's own.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Creates a new cnnInputEntityToActivitySerializerBase instance.
		/// </summary>
		protected cnnInputEntityToActivitySerializerBase()
			: base()
		{
		}
		#endregion

		#region PresentationElementSerializer Implementation
		/// <summary>
		/// Gets the XML tag name associated with this element class.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return @"cnnInputEntityToActivity";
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
			
			// Called through this so the override below also reads the colour, dash style and
			// thickness, not only the base attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!(serializationContext.Result.Failed))
			{
				if (!reader.IsEmptyElement)
				{
					// Moves onto the first child. Each pass of the loop handles one child element.
					SerializationUtilities.SkipToFirstChild(reader);
					while (!(serializationContext.Result.Failed) && !(reader.EOF) && (reader.NodeType == XmlNodeType.Element))
					{
						base.ReadElements(serializationContext, element, reader);
						// A child element still under the reader after the base read is unknown.
						// It is reported and skipped so the loop always moves forward.
						if (!(serializationContext.Result.Failed) && !(reader.EOF) && (reader.NodeType == XmlNodeType.Element))
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Always leaves the reader past this element, including after a failure or when the
			// element is empty.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read property values serialized as XML attributes to the current model element instance.
		/// </summary>
		/// <param name="serializationContext">Describes the serialization operation.</param>
		/// <param name="element">The model element to be populated with the read data.</param>
		/// <param name="reader">A forward-only reader over an XmlInfoset containing information to be loaded.</param>
		protected  override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base attributes are read first. If they fail, none of the three line properties
			// below are read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			cnnInputEntityToActivity elementAsT = element as cnnInputEntityToActivity;
			if (!serializationContext.Result.Failed)
			{
				// A missing attribute leaves the property at the value the new instance already
				// has.
				string color = reader.GetAttribute("color");
				if (color != null)
				{
					Color value;
					// The text is unescaped before parsing. A value that does not parse is
					// reported as ignored, the property keeps its value and loading continues.
					if (SerializationUtilities.TryGetValue<Color>(SerializationUtilities.UnescapeXmlString(color), out value))
					{
						elementAsT.Color = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(Color), color);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Read only while no earlier step has failed. The text must name a DashStyle
				// value.
				string dashStyle = reader.GetAttribute("dashStyle");
				if (dashStyle != null)
				{
					DashStyle value;
					if (SerializationUtilities.TryGetValue<DashStyle>(SerializationUtilities.UnescapeXmlString(dashStyle), out value))
					{
						elementAsT.DashStyle = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(DashStyle), dashStyle);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Parsed as a float. An unparsable thickness is reported and the current thickness
				// is kept.
				string thickness = reader.GetAttribute("thickness");
				if (thickness != null)
				{
					float value;
					if (SerializationUtilities.TryGetValue<float>(SerializationUtilities.UnescapeXmlString(thickness), out value))
					{
						elementAsT.Thickness = value;
						return;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(float), thickness);
					}
				}
			}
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
					// Only an exact, case-sensitive tag match creates this class. Other tags go
					// through the derived-class table.
					if (string.Compare(subTypeName, XmlTagName, StringComparison.CurrentCulture) == 0)
					{
						element = CreateInstance(serializationContext, reader, partition);
					}
					else
					{
						// The table is built once per serializer instance, on the first tag that
						// does not match directly.
						if (derivedClasses == null)
						{
							ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						DomainClassInfo subType = null;
						// An unknown tag gives null, so the caller can treat the element as one
						// this serializer cannot create.
						if (derivedClasses.TryGetValue(subTypeName, out subType) && subType != null)
						{
							cnnInputEntityToActivitySerializerBase serializer = serializationContext.Directory.GetSerializer(subType.Id) as cnnInputEntityToActivitySerializerBase;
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
			return new cnnInputEntityToActivity(partition);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Same culture-sensitive comparison as the direct tag check, so both lookups agree.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(cnnInputEntityToActivityBase.DomainClassId);
			IList<DomainClassInfo> allDerivedClasses = classInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo subInfo in allDerivedClasses)
				{
					Type subType = subInfo.ImplementationClass;
					// Abstract descendants are skipped because they cannot be instantiated from
					// XML.
					if (!(subType.IsAbstract))
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							// Empty tag names are not added. Two descendants with the same tag
							// would make Add throw.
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
					// MonikerTagName is empty here, so a moniker can only come from a derived
					// class's moniker tag.
					if (string.Compare(subTypeName, MonikerTagName, StringComparison.CurrentCulture) == 0)
					{
						moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
					else
					{
						if (derivedClassMonikers == null)
						{
							ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						DomainClassInfo subType = null;
						if (derivedClassMonikers.TryGetValue(subTypeName, out subType) && subType != null)
						{
							cnnInputEntityToActivitySerializerBase serializer = serializationContext.Directory.GetSerializer(subType.Id) as cnnInputEntityToActivitySerializerBase;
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
			// Unlike the element table, abstract descendants are included, because a moniker only
			// refers to an existing element.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(cnnInputEntityToActivityBase.DomainClassId);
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
			// Nothing is written. This link shape has no moniker tag or attribute, so a reference
			// to it is reported instead.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnInputEntityToActivity");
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
			
			// The namespace is used only when root settings give a non-empty one.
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
				// Only for a root element. ToString(4) writes all four parts, for example 2.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			
			// Write attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Children are written only if the attributes succeeded. The end element is still
			// written to keep the XML well-formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write property values serialized as XML attributes to the current model element instance.
		/// </summary>
		/// <param name="serializationContext">Describes the serialization operation.</param>
		/// <param name="element">The model element to be populated with the read data.</param>
		/// <param name="writer">Forward only writer over the output XmlInfoset.</param>
		protected  override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base attributes are written first, so they come before color, dashStyle and
			// thickness on the element. Each of the three is attempted only while nothing has
			// failed.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			cnnInputEntityToActivity elementAsT = element as cnnInputEntityToActivity;
			if (!serializationContext.Result.Failed)
			{
				Color value = elementAsT.Color;
				// Converting the value can mark the context as failed. The attribute is then left
				// out, and the later attributes are skipped as well.
				string unescaped = SerializationUtilities.GetString<Color>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("color", unescaped);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				DashStyle value = elementAsT.DashStyle;
				// The dash style is written as text that the reader turns back into the same
				// DashStyle value on load.
				string unescaped = SerializationUtilities.GetString<DashStyle>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("dashStyle", unescaped);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				float value = elementAsT.Thickness;
				// The float is written in a form that the reader parses back into Thickness on
				// load.
				string unescaped = SerializationUtilities.GetString<float>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("thickness", unescaped);
				}
			}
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
			cnnInputEntityToActivity elementAsType = element as cnnInputEntityToActivity;
			// The qualified name is taken from the embedding owner, recursing up the chain. It is
			// empty when there is no owner.
			ModelElement owner = DomainClassInfo.FindEmbeddingElement(elementAsType);
			if (owner != null)
			{
				// Find the serializer for our owner
				DomainClassXmlSerializer ownerSerializer = directory.GetSerializer(owner.GetDomainClass().Id);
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
			cnnInputEntityToActivity elementAsType = element as cnnInputEntityToActivity;
			// The moniker qualifier is taken from the embedding owner, or is empty when there is
			// none.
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
	/// An DomainClassXmlSerializer class for the cnnInputEntityToActivity type.
	/// </summary>
	public class cnnInputEntityToActivitySerializer : cnnInputEntityToActivitySerializerBase
	{
		/// <summary>
		/// Creates a new cnnInputEntityToActivitySerializer instance.
		/// </summary>
		public cnnInputEntityToActivitySerializer()
			: base()
		{
		}
	}
	#endregion
}
