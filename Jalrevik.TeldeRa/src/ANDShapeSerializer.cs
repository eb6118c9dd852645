namespace Jalrevik.TeldeRa
{
	#region Using directives
	
	using System;
	using System.Xml;
	using System.Windows.Forms;
	using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using System.Collections.Generic;
	using System.Globalization;
	using Microsoft.VisualStudio.Modeling.Validation;

	#endregion

	/// <summary>
	/// Serializer ANDShapeSerializerBase for domain class ANDShape.
	/// </summary>
	public abstract class ANDShapeSerializerBase : ImageShapeSerializer
	{
		#region Constructor, domain class info

		/// <summary>
		/// ANDShapeSerializerBase Constructor
		/// </summary>
		protected ANDShapeSerializerBase()
		{
		}

		/// <summary>
		/// Returns the tag name generated for this serializer.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This must agree with the tag names of derived classes, which are looked up by
				// exact culture-sensitive comparison when reading.
				return "aNDShape";
			}
		}

		/// <summary>
		/// Returns the tag name generated for monikers.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "aNDShapeMoniker";
			}
		}

		/// <summary>
		/// Return attribute name for element moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The same attribute name is used for both the element Id and the moniker
				// reference.
				return "Id";
			}
		}
		#endregion

		#region Read methods

		/// <summary>
		/// Loads one ANDShape element, for the specified element and its domain model.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The register ANDShape ModelElement whose state is to be loaded.</param>
		/// <param name="reader">XmlReader positioned on the XmlElement that represents the state this ModelElement.</param>
		/// <remarks>The reader will be positioned at the closing tag of an empty element or the closing tag of its contents.</remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (reader == null) throw new ArgumentNullException("reader");

			// Read properties attached to the element
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Children are read only if the attributes were read without failure; either way the
			// final Skip moves the reader past this element so that the caller stays in step.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// The loop stops on the first node that is not an element, such as this
					// element's end tag. ReadElements consumes the children it recognizes, so an
					// element still current after it returns is unknown and is reported and
					// skipped.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed &&
							!reader.EOF &&
							reader.NodeType == XmlNodeType.Element)
						{
							// An unexpected child is only reported as a message and skipped, not
							// treated as fatal, so the rest of the file continues to load.
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// This also runs after a failure, leaving the reader after the element in every case.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Attempts to create a new ANDShape element from an XmlReader.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext for this deserialization operation.</param>
		/// <param name="reader">An XmlReader positioned at an element which represents a ANDShape instance.</param>
		/// <param name="partition">The Partition within the Store into which the new element will be placed.</param>
		/// <remarks>The reader will be positioned at the closing tag of an empty element or the closing tag of its contents.</remarks>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (reader == null) throw new ArgumentNullException("reader");
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement newElement = null;

			// Check to see if the reader contains an element.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Create an instance of serializer class by tagname
				string localName = reader.LocalName;
				// Tag names are matched with a culture-sensitive, case-sensitive comparison, so a
				// tag that differs only in letter case from "aNDShape" is not taken as this class
				// and falls through to the derived-class lookup.
				if(string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Create an instance of serializer class by tagname matching that it should handle, ie. rootElementNames of this grammar.
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-class table is built lazily on the first tag that is not this
					// class's own, and is then reused for the lifetime of this serializer
					// instance; classes registered later are not picked up.
					if (derivedClasses == null)
					{
						// Create a lookup of derived classes, by tag name
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					// Lookup the class info.
					DomainClassInfo derivedClass = null;
					// A tag that matches neither this class nor any derived class leaves
					// newElement null, which tells the caller this serializer does not handle the
					// element; the reader is not advanced in that case.
					if (derivedClasses.TryGetValue(localName, out derivedClass) &&
						derivedClass != null)
					{
						ANDShapeSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ANDShapeSerializerBase;
						// The cast with "as" yields null when the serializer registered for the
						// derived class does not derive from ANDShapeSerializerBase, and this call
						// then throws NullReferenceException.
						newElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}
		/// <summary>
		/// Instantiate an instance of the domain class by creating its ModelElement instance along with some mandatory internal state
		/// such as Id, and any bound custom properties that support custom storage.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext for this deserialization operation.</param>
		/// <param name="reader">An XmlReader positioned at an element which represents a tool feature instance.</param>
		/// <param name="partition">The Partition within the DomainModel into which the new element will be placed.</param>
		/// <returns>A ModelElement instance.</returns>
		/// <exception cref="SerializationException">If the serializer fails to create a new instance or bind custom property support.</exception>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string strId = reader.GetAttribute("Id");
			try
			{
				Guid id;
				// A missing or empty Id does not fail the load; a fresh Guid is generated and a
				// message reports the substitution, so the new Id differs on every load of that
				// file.
				if (string.IsNullOrEmpty(strId))
				{
					id = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed Id is caught below and reported as an invalid property value;
					// the method then returns null, so no element is created for that tag.
					id = new Guid(strId);
				}
				return new ANDShape(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)
					);
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), strId);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), strId);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), strId);
			}
			return null;
		}

		#region Support for derived classes
		/// <summary>
		/// Build a lookup table to discover class infos of non-abstract classes, and their derived classes by Xml element names
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ANDShapeBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassInfos = domainClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					Type type = derivedClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (serializer != null)
						{
							// GetSerializer may return a serializer from another dsl file based on (somewhat ambiguous) precedence rules
							string rootElementName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(rootElementName))
							{
								// Dictionary.Add throws ArgumentException if two derived classes
								// report the same XmlTagName, so tag names among descendants must
								// be unique.
								this.derivedClasses.Add(rootElementName, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Attempts to create a new Moniker element from an XmlReader.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext for this deserialization operation.</param>
		/// <param name="reader">An XmlReader positioned at an element which represents a ANDShape moniker instance.</param>
		/// <param name="sourceRolePlayer">ModelElement which has a domain property whose type is assignable to the domain relationship in the moniker specification</param>
		/// <param name="relDomainClassId">Domain relationship to be used to resolve the moniker.</param>
		/// <param name="partition">The Partition within the ModelElementStore into which the new moniker will be placed.</param>
		/// <remarks>The reader will be positioned at the closing tag of an empty element or the closing tag of its contents.</remarks>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (reader == null) throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker newMoniker = null;
			// Check to see if the reader contains an element.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Create an instance of serializer class by tagname matching that it should handle, ie. rootElementNames of this grammar.
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						// Create a lookup of derived classes, by tag name
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					// Lookup the class info.
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) &&
						derivedClass != null)
					{
						ANDShapeSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ANDShapeSerializerBase;
						newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}
		/// <summary>
		/// Instantiate an instance of the moniker.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext for this deserialization operation.</param>
		/// <param name="reader">An XmlReader positioned at an element which represents a ANDShape moniker instance.</param>
		/// <param name="sourceRolePlayer">ModelElement which has a domain property whose type is assignable to the domain relationship in the moniker specification</param>
		/// <param name="relDomainClassId">Domain relationship to be used to resolve the moniker.</param>
		/// <param name="partition">The Partition within the ModelElementStore into which the new moniker will be placed.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// An absent attribute is passed on as null, and the emptiness check below reports it
			// as a missing moniker rather than a malformed one.
			string monikerValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// Missing or empty moniker; add a message and return null.
			if (string.IsNullOrEmpty(monikerValue))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// The Guid constructor accepts several textual layouts, so "D" formatting below
				// rewrites the value in the hyphenated 32-digit form. For example, a value written
				// without hyphens is stored as xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
				Guid id = new Guid(monikerValue);
				// Make sure we reserialize in canonical form
				monikerValue = id.ToString("D", CultureInfo.CurrentCulture);
				// The key ties the Id to the relationship and to ANDShape's domain class, so
				// resolving it can only match an element of that class or one derived from it.
				Moniker newMoniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, ANDShapeBase.DomainClassId, partition.Store),
					partition.Store);
				newMoniker.Location = serializationContext.Location;
				// If possible, use the line information. This is not guaranteed to be available.
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				// Line and column are recorded only when the reader supplies them, so messages for
				// an unresolved moniker can point at its place in the file.
				if (xmlLineInfo != null)
				{
					newMoniker.Line = xmlLineInfo.LineNumber;
					newMoniker.Column = xmlLineInfo.LinePosition;
				}
				return newMoniker;
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
			}
			return null;
		}
		/// <summary>
		/// Build a lookup table to discover class infos of non-abstract classes, and their derived classes by Xml element names
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ANDShapeBase.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassInfos = domainClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						// GetSerializer may return a serializer from another dsl file based on (somewhat ambiguous) precedence rules
						string rootElementName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(rootElementName))
						{
							// Unlike the element table, this one also includes abstract
							// descendants, since a moniker only refers to an existing element and
							// never creates one; Add still throws on a duplicate MonikerTagName.
							this.derivedClassMonikers.Add(rootElementName, derivedClassInfo);
						}
					}
				}
			}
		}
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion // Support for derived classes
		#endregion // Read methods

		#region Write methods

		/// <summary>
		/// Writes a single ANDShape moniker to the output XmlWriter file.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext for this serialization operation.</param>
		/// <param name="element">The ANDShape ModelElement whose moniker is to be written.</param>
		/// <param name="writer">XmlWriter to send output to. The writer will be positioned at the end of the "moniker" element corresponding to the
		/// relationship being serialized such that the serializer can simply write any additional attributes or nested elements.</param>
		/// <param name="sourceRolePlayer">ModelElement which has a domain property whose type is assignable to the domain relationship in the moniker specification</param>
		/// <param name="relSerializer">Serializer for the relationship being serialized.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (writer == null) throw new ArgumentNullException("writer");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");

			// Determine the qualified name
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);

			// Write start element
			writer.WriteStartElement(this.MonikerTagName);
			// Write out the uniquified name attribute and value here.
			writer.WriteAttributeString(this.MonikerAttributeName, qualifiedName);

			// Close
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes a single ANDShape element.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext for this serialization operation.</param>
		/// <param name="element">The register ANDShape ModelElement whose state is to be written.</param>
		/// <param name="writer">XmlWriter to send output to; the writer must be positioned inside an element.</param>
		/// <param name="rootElementSettings">Hint about how to generate the root element.</param>
		/// <remarks>Write an element per ModelElement. Properties should be saved as attributes, roles should be saved as nested elements.</remarks>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (writer == null) throw new ArgumentNullException("writer");

			// write root/named element start
			if (rootElementSettings != null &&
				!string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The namespace is written only when the settings carry a non-empty target
				// namespace, which is the case for a root element; nested shapes are written
				// without one.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// dslVersion is written as four components, for example 1.0.0.0.
			if (rootElementSettings != null &&
				rootElementSettings.Version != null)
			{
				// write dslVersion
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// write Id as attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Serialize properties as contained attributes.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// After a failed property write, child elements are skipped, but the end element is
			// still written so that the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				// Serialize child relationships and elements
				WriteElements(serializationContext, element, writer);
			}
			
			// close
			writer.WriteEndElement();
		}

		/// <summary>
		/// Get the fully qualified name for the moniker to be serialized.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializer directory for the DSL</param>
		/// <param name="element">An instance of an element.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (element == null) throw new ArgumentNullException("element");
			ANDShape domainElement = element as ANDShape;
			// The moniker text is the element's Id; if element is not an ANDShape, the "as" cast
			// gives null and this line throws NullReferenceException.
			return domainElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Return an XML fragment that acts as an ancestor qualifier for the unqualified moniker written by this serializer. That is, every moniker
		/// ultimately starts with this string followed by a '.' (period character), so long as no ambiguity exists in the moniker. For example,
		/// if multiple XML fragments matching the qualifier appear in the document, then the moniker is ambiguous and therefore invalid.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (element == null) throw new ArgumentNullException("element");
			// An empty qualifier means the Id alone identifies the shape, with no ancestor prefix.
			return string.Empty;
		}
		#endregion  // Write Methods
	}

	/// <summary>
	/// Serializer ANDShapeSerializer for domain class ANDShape.
	/// </summary>
	public class ANDShapeSerializer : ANDShapeSerializerBase
	{
		/// <summary>
		/// ANDShapeSerializer Constructor
		/// </summary>
		public ANDShapeSerializer()
		{
		}
	}
}
