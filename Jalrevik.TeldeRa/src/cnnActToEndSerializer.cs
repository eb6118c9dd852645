/*
 * Reads and writes cnnActToEnd link shapes as XML elements named "cnnActToEnd". The base link
 * shape serializer handles its own attributes, and this class adds color, dashStyle and thickness.
 * Failure travels through serializationContext.Result.Failed, and each step checks it before it
 * touches the reader or writer. On load, TryCreateInstance matches the current tag against this
 * class or against a lookup table of derived classes that is built on first use and cached in a
 * field. This class cannot write a moniker for itself, and its qualified name and moniker
 * qualifier are taken from the element that embeds it.
 */
namespace Jalrevik.TeldeRa
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	#region cnnActToEndSerializer
	/// <summary>
	/// Serializer cnnActToEndSerializer for DomainClass cnnActToEnd.
	/// </summary>
	public class cnnActToEndSerializer : BinaryLinkShapeSerializer
	{
		#region Private data
		/// <summary>
		/// Maps the XML tag name of each non-abstract descendant that has a registered serializer
		/// and a non-empty tag to its class info. It stays null until TryCreateInstance first meets
		/// a tag other than "cnnActToEnd", and later calls on this instance reuse it.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Moniker counterpart of derivedClasses, keyed by moniker tag name. It is filled lazily by
		/// ConstructDerivedClassMonikersLookupTable and, unlike the element table, does not leave
		/// out abstract classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion // Private data

		#region Constructor
		/// <summary>
		/// Standard DomainClassXmlSerializer constructor
		/// </summary>
		public cnnActToEndSerializer()
		{
		}
		#endregion // Constructor

		#region XmlTagName
		/// <summary>
		/// Gets XML tag for this element
		/// </summary>
		public override string XmlTagName
			{ [System.Diagnostics.DebuggerStepThrough] get { return "cnnActToEnd"; } }
		#endregion // XmlTagName

		#region MonikerTagName
		/// <summary>
		/// Gets moniker XML tag for this element
		/// </summary>
		public override string MonikerTagName
			{ [System.Diagnostics.DebuggerStepThrough] get { return String.Empty; } }
		#endregion // MonikerTagName

		#region MonikerAttributeName
		/// <summary>
		/// Gets moniker XML attribute name for this element
		/// </summary>
		public override string MonikerAttributeName
			{ [System.Diagnostics.DebuggerStepThrough] get { return String.Empty; } }
		#endregion // MonikerAttributeName

		#region Read
		/// <summary>
		/// Load attributes and children from Xml.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check parameters are valid
			// Null arguments throw at once, before any failure check or reader movement.
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");
			#endregion
			// Attributes are read while the reader still sits on the start tag, because moving
			// into the children would leave them out of reach.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// For a self-closing element such as <cnnActToEnd color="Red"/> there are no children,
			// so only the attributes are read and the final Skip steps past it.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// Loops while the reader is on a child element. ReadElements consumes the children
				// it recognizes and returns when it meets one it does not.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);	// Read child elements

					// An element still under the reader after ReadElements was not recognized. It
					// is reported as unexpected and skipped, so the loop moves forward instead of
					// stopping on the same node again.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Moves past the closing tag, or past the self-closing element, so the caller resumes
			// at the next sibling whether or not the read failed.
			SerializationUtilities.Skip(reader);
		}
		#endregion // Read

		#region ReadPropertiesFromAttributes

		/// <summary>
		/// Read the properties from the XML attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="reader">XmlReader</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base link shape attributes are read first, and a failure there skips all three reads
			// below because each one is guarded by the Failed flag.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			cnnActToEnd typedElement = element as cnnActToEnd;
			if (!serializationContext.Result.Failed)
			{
				// A missing attribute leaves the property as it is, which for a freshly created
				// element is its default.
				String color = reader.GetAttribute("color");
				if (color != null)
				{
					System.Drawing.Color tempColor;
					// The raw text is unescaped and then parsed. If parsing fails, the property is
					// left unchanged and the original text is passed to IgnoredPropertyValue along
					// with the expected type.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(color), out tempColor))
					{
						typedElement.Color = tempColor;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(System.Drawing.Color), color);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String dashStyle = reader.GetAttribute("dashStyle");
				if (dashStyle != null)
				{
					System.Drawing.Drawing2D.DashStyle tempEnum;
					// Same pattern as color, with the text parsed into the DashStyle enum.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(dashStyle), out tempEnum))
					{
						typedElement.DashStyle = tempEnum;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(System.Drawing.Drawing2D.DashStyle), dashStyle);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				String thickness = reader.GetAttribute("thickness");
				if (thickness != null)
				{
					float tempFloat;
					// Thickness is parsed as a float, and the message reports the expected type as
					// System.Single.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(thickness), out tempFloat))
					{
						typedElement.Thickness = tempFloat;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(System.Single), thickness);
					}
				}
			}
		}
		#endregion // ReadPropertiesFromAttributes

		#region TryCreateInstance
		/// <summary>
		/// Create an element and deserialize the contents.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check parameters are valid
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");
			#endregion
			ModelElement element = null;
			
			// Does nothing unless the reader is on an element, and returns null so the caller
			// knows this serializer did not claim the node.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// An exact, culture-sensitive match with "cnnActToEnd" creates the base class
				// directly, without building the lookup table.
				if (String.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Find Subclass with matching XmlTagName
					if (derivedClasses == null)
					{
						// The table is built only once per serializer instance, on the first
						// unmatched tag.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory); // Build hash table on demand
					}
					DomainClassInfo derivedClass = null;
					// A tag that belongs to no descendant leaves element null, so the reader is
					// not moved and the caller can try other serializers.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// Creation is handed to the derived class's own serializer, so its
						// CreateInstance override builds the matching subtype rather than a plain
						// cnnActToEnd.
						cnnActToEndSerializer domainClassSerializer = (serializationContext.Directory.GetSerializer(derivedClass.Id)) as cnnActToEndSerializer;
						element = domainClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		#endregion // TryCreateInstance
		
		#region CreateInstance
		/// <summary>
		/// Create an element.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Creates an empty cnnActToEnd in the given partition; Read fills in its attributes
			// and children afterwards.
			return new cnnActToEnd(partition);
		}
		#endregion // CreateInstance

		#region ConstructDerivedClassesLookupTable
		/// <summary>
		/// This method extracts all the extensions for a given domain type from the domain data
		/// directory. it also builds up a dictionary which maps the extension's xml tag name
		/// to the DomainClassInfo of the extending class.
		/// 
		/// Once this method returns successfully, the derivedClasses field will be non-null.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, and Add throws if two descendants report
			// the same tag name.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Starts from the cnnActToEnd class in the domain data directory and walks the
			// descendants it reports.
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(cnnActToEnd.DomainClassId);

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					Type implementationType = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are never entered and
					// never matched.
					if (!implementationType.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							// Descendants whose serializer has a null or empty tag name are left
							// out.
							if (!String.IsNullOrEmpty(derivedXmlTagName))
							{
								derivedClasses.Add(derivedXmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion // ConstructDerivedClassesLookupTable

		#region TryCreateMonikerInstance
		/// <summary>
		/// Create a moniker element and deserialize the contents.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check parameters are valid
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null)
				throw new ArgumentNullException("partition");
			#endregion
			Moniker moniker = null;

			// Follows the same flow as TryCreateInstance, but matches moniker tag names and
			// returns a Moniker.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// This class's MonikerTagName is String.Empty, so it is compared against the local
				// name of the current element.
				if (String.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Find Subclass with matching MonikerTagName
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory); // Build hash table on demand
					}
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						cnnActToEndSerializer domainClassSerializer = (serializationContext.Directory.GetSerializer(derivedClass.Id)) as cnnActToEndSerializer;
						// The moniker is created by the derived class's serializer through its own
						// CreateMonikerInstance override.
						moniker = domainClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		#endregion // TryCreateMonikerInstance

		#region CreateMonikerInstance
		/// <summary>
		/// Create an element.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The base class never builds a moniker itself. Only a derived serializer reached
			// through derivedClassMonikers can produce one.
			throw new NotSupportedException();
		}
		#endregion // CreateMonikerInstance

		#region ConstructDerivedClassMonikersLookupTable
		/// <summary>
		/// This method extracts all the extensions for a given domain type from the domain data
		/// directory. it also builds up a dictionary which maps the extension's xml tag name
		/// to the DomainClassInfo of the extending class.
		/// 
		/// Once this method returns successfully, the derivedClassMonikers field will be non-null.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Culture-sensitive keys, as in the element table, and a duplicate moniker tag makes
			// Add throw.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(cnnActToEnd.DomainClassId);

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						// The entry uses the descendant's moniker tag, not its XmlTagName, so
						// descendants with an empty moniker tag are skipped.
						string derivedXmlTagName = derivedSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(derivedXmlTagName))
						{
							derivedClassMonikers.Add(derivedXmlTagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion // ConstructDerivedClassMonikersLookupTable

		#region WriteMoniker
		/// <summary>
		/// Write Moniker to XML.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Writes no XML at all and only reports through the context that a cnnActToEnd cannot
			// be written as a moniker.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnActToEnd");
		}
		#endregion // WriteMoniker

		#region Write
		/// <summary>
		/// Write Xml for attributes and children.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check parameters are valid
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");
			#endregion
			// The target namespace is applied only when root settings are supplied and the
			// namespace is non-empty; otherwise the element is written without a namespace.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// ToString(4) writes all four version parts, for example 1.0.0.0. It needs a
				// Version with build and revision defined, or the call throws.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// Attributes must come before any child element, because XmlWriter cannot add
			// attributes once content has been written.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				// Child elements are written only when writing the attributes did not fail.
				this.WriteElements(serializationContext, element, writer); // Write child elements
			}
			// The end tag is written even after a failure, which keeps the writer's element
			// nesting balanced.
			writer.WriteEndElement();
		}
		#endregion // Write

		#region WritePropertiesAsAttributes

		/// <summary>
		/// Write properties to XML attributes
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="writer">XmlWriter</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base link shape attributes are written first, so they appear before color, dashStyle
			// and thickness in the output.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			cnnActToEnd typedElement = element as cnnActToEnd;
			if (!serializationContext.Result.Failed)
			{
				System.Drawing.Color color = typedElement.Color;
				// GetString can mark the context as failed, and the attribute is written only if
				// the conversion succeeded. On success it is always written, even for a default
				// value.
				String colorString = SerializationUtilities.GetString(serializationContext, color);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("color", colorString);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				System.Drawing.Drawing2D.DashStyle dashStyle = typedElement.DashStyle;
				// Same pattern as color, with the DashStyle enum converted to text.
				String dashStyleString = SerializationUtilities.GetString(serializationContext, dashStyle);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("dashStyle", dashStyleString);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				float thickness = typedElement.Thickness;
				// Thickness is converted to text by the same helper. On success it is written as
				// an attribute named "thickness", which ReadPropertiesFromAttributes parses back
				// as a float.
				String thicknessString = SerializationUtilities.GetString(serializationContext, thickness);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("thickness", thicknessString);
				}
			}
		}
		#endregion // WritePropertiesAsAttributes

		#region CalculateQualifiedName
		/// <summary>
		/// Calculate the AutoPartition value of this element, which is also encoded internally in the references embedded in the xml.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			cnnActToEnd typedElement = element as cnnActToEnd;
			// The name comes from the element that embeds this link. Each embedding element's
			// serializer is asked in turn, so the lookup climbs the embedding chain until a
			// serializer answers without delegating further.
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(typedElement);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer embeddingElementSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return embeddingElementSerializer.CalculateQualifiedName(directory, embeddingElement);
			}
			// An element with no embedding parent has an empty qualified name.
			return String.Empty;
		}
		#endregion // CalculateQualifiedName

		#region GetMonikerQualifier
		/// <summary>
		/// Create the Qualifier for this moniker.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			cnnActToEnd typedElement = element as cnnActToEnd;
			// The moniker qualifier is resolved the same way as the qualified name, by delegating
			// to the embedding element's serializer.
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(typedElement);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer embeddingElementSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return embeddingElementSerializer.GetMonikerQualifier(directory, embeddingElement);
			}
			// Without an embedding element the qualifier is the empty string.
			return String.Empty;
		}
		#endregion // GetMonikerQualifier
	}
	#endregion // cnnActToEndSerializer
}
