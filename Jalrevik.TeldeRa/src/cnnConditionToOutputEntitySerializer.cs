using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for cnnConditionToOutputEntityConnector
	/// </summary>
	public class cnnConditionToOutputEntitySerializer : BinaryLinkShapeSerializer
	{
		/// <summary>
		/// Gets the xml tag name, override of the base class implementation
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "cnnConditionToOutputEntity"; }
		}

		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Gets the moniker tag name, override of the base class implementation
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the moniker attribute name, override of the base class implementation
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Reads the next element at the current position of the xml reader into the current element, override of the base serializer implementation
		/// </summary>
		/// <exception cref="ArgumentNullException">serializationContext</exception>
		/// <exception cref="ArgumentNullException">element</exception>
		/// <exception cref="ArgumentNullException">reader</exception>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// An empty element such as <cnnConditionToOutputEntity color="..."/> has no child
			// nodes, so the child loop is skipped and only its attributes are read.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement) // only process child elements if the element does not end with /> (with no endtag)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// The loop stops at the first node that is not an element, normally the closing
				// tag, or as soon as an earlier step has marked the result as failed.
				while (!serializationContext.Result.Failed && !(reader.EOF || reader.NodeType != XmlNodeType.Element))
				{
					this.ReadElements(serializationContext, element, reader);

					if (!(serializationContext.Result.Failed || reader.EOF || reader.NodeType != XmlNodeType.Element))
					{
						// there was a element child that should have been processed but was not
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// The unrecognised child is skipped so that the loop moves forward.
						// Without this, the same element would be offered to ReadElements again
						// and the loop would never end.
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// This moves the reader past the end of this element, whether it was empty or had
			// children, so the caller continues at the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Override of the base serializer implementation, reads the element tags from the model file 
		/// and sets the properties of the current element accordingly
		/// </summary>
		/// <param name="serializationContext">the serialization context</param>
		/// <param name="element">the current element being deserialized</param>
		/// <param name="reader">a reader to the model file</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base class reads its attributes first. Once any read fails, every check below is
			// false and the connector's own attributes are left at their defaults.
			base.ReadPropertiesFromAttributes (serializationContext, element, reader);
			// The "as" cast yields null when the element is not a cnnConditionToOutputEntity. Any
			// attribute present would then cause a NullReferenceException on the assignment below.
			cnnConditionToOutputEntity cnnConditionToOutputEntityConnectorElement = element as cnnConditionToOutputEntity;

			if (!serializationContext.Result.Failed)
			{
				string attValue = reader.GetAttribute("color");
				// A missing attribute keeps the property's current value. A value that is present
				// but cannot be parsed is reported through IgnoredPropertyValue and also leaves
				// the property unchanged, without failing the load.
				if (attValue != null)
				{
					Color value;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attValue), out value))
						cnnConditionToOutputEntityConnectorElement.Color = value;
					else
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(Color), attValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string attValue = reader.GetAttribute("dashStyle");
				if (attValue != null)
				{
					DashStyle value;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attValue), out value))
						cnnConditionToOutputEntityConnectorElement.DashStyle = value;
					else
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(DashStyle), attValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string attValue = reader.GetAttribute("thickness");
				if (attValue != null)
				{
					float value;
					// The thickness text must parse as a float, for example "1.5". Non-numeric
					// text is reported and ignored.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attValue), out value))
						cnnConditionToOutputEntityConnectorElement.Thickness = value;
					else
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(float), attValue);
				}
			}
		}

		/// <summary>
		/// Creates an instance of the model element at the current location of the xml reader, override of the base class implementation
		/// </summary>
		/// <exception cref="ArgumentNullException">serializationContext</exception>
		/// <exception cref="ArgumentNullException">reader</exception>
		/// <exception cref="ArgumentNullException">partition</exception>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement element = null;
			if (!(serializationContext.Result.Failed || reader.EOF || reader.NodeType != XmlNodeType.Element))
			{
				string tagName = reader.LocalName;
				// The element is created only on an exact tag match under the current culture's
				// comparison. Any other tag is resolved through the derived-class table, and a tag
				// found in neither place returns null.
				if (string.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
					element = this.CreateInstance(serializationContext, reader, partition);
				else
				{
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					DomainClassInfo classInfo = null;
					// The lookup table is built once per serializer instance, on the first tag
					// that does not match XmlTagName. Descendant classes registered after that are
					// never picked up by this instance.
					if (derivedClasses.TryGetValue(tagName, out classInfo) && classInfo != null)
					{
						// The cast assumes every registered descendant serializer derives from
						// this class. If a descendant's serializer does not, the cast yields null
						// and the next line throws NullReferenceException.
						cnnConditionToOutputEntitySerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as cnnConditionToOutputEntitySerializer;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Creates an instance of the model element, override of the base class implementation
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="reader">reader stream</param>
		/// <param name="partition">partition the element is to be created on</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new cnnConditionToOutputEntity(partition);
		}

		/// <summary>
		/// Constructs a look-up table for derived class types based on the XmlTagName
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="domainDataDirectory">domain data directory for determining derived class info</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(cnnConditionToOutputEntity.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendantClassInfos = baseClassInfo.AllDescendants;
			// A null AllDescendants leaves the table empty. Later lookups then fail quietly
			// instead of throwing.
			if (descendantClassInfos != null)
			{
				foreach (DomainClassInfo descendantClassInfo in descendantClassInfos)
				{
					Type descendantClassType = descendantClassInfo.ImplementationClass;
					// only add entries for non abstract descendants of this class
					if (!descendantClassType.IsAbstract)
					{
						DomainClassXmlSerializer descendantClassSerializer = serializationContext.Directory.GetSerializer(descendantClassInfo.Id);
						if (descendantClassSerializer != null)
						{
							string descendantClassXmlTagName = descendantClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(descendantClassXmlTagName))
								derivedClasses.Add(descendantClassXmlTagName, descendantClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates an instance of the moniker at the current location of the xml reader, override of the base class implementation
		/// </summary>
		/// <exception cref="ArgumentNullException">serializationContext</exception>
		/// <exception cref="ArgumentNullException">reader</exception>
		/// <exception cref="ArgumentNullException">sourceRolePlayer</exception>
		/// <exception cref="ArgumentNullException">partition</exception>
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
			if (!(serializationContext.Result.Failed || reader.EOF || reader.NodeType != XmlNodeType.Element))
			{
				string tagName = reader.LocalName;
				// The empty MonikerTagName matches only an empty LocalName. With a normal reader,
				// moniker creation therefore always goes through the derived-class branch below.
				if (string.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				else
				{
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					DomainClassInfo classInfo = null;
					// MonikerTagName is empty here, so this class adds no moniker entry of its
					// own. A tag resolves to a moniker only if some descendant serializer declares
					// a non-empty MonikerTagName.
					if (derivedClassMonikers.TryGetValue(tagName, out classInfo) && classInfo != null)
					{
						cnnConditionToOutputEntitySerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as cnnConditionToOutputEntitySerializer;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Creates an instance of the moniker at the current position of the xml reader, override of the base class implementation
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="reader">reader stream</param>
		/// <param name="sourceRolePlayer">source RolePlayer</param>
		/// <param name="relDomainClassId">id of the domain relationship class with which this moniker is associated</param>
		/// <param name="partition">partition the moniker is to be created on</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Connectors of this type cannot be referenced by moniker. Any path that reaches this
			// method, including the matching branch in TryCreateMonikerInstance, ends in this
			// exception.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs a look-up table for derived class types based on the MonikerTagName
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="domainDataDirectory">domain data directory for determining derived class info</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(cnnConditionToOutputEntity.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendantClassInfos = baseClassInfo.AllDescendants;
			if (descendantClassInfos != null)
			{
				foreach (DomainClassInfo descendantClassInfo in descendantClassInfos)
				{
					DomainClassXmlSerializer descendantClassSerializer = serializationContext.Directory.GetSerializer(descendantClassInfo.Id);
					if (descendantClassSerializer != null)
					{
						string descendantMonikerTagName = descendantClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(descendantMonikerTagName))
							derivedClassMonikers.Add(descendantMonikerTagName, descendantClassInfo);
					}
				}
			}
		}

		/// <summary>
		/// Serializes out moniker information that identifies the current element, override of the base class implementation
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// The moniker is not written. Instead, a CannotMonikerizeElement message is added to
			// the serialization context.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnConditionToOutputEntity");
		}

		/// <summary>
		/// Serializes out the information for the current element in xml, override of the base class implementation
		/// </summary>
		/// <exception cref="ArgumentNullException">serializationContext</exception>
		/// <exception cref="ArgumentNullException">element</exception>
		/// <exception cref="ArgumentNullException">writer</exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");

			// The element is written in the schema's namespace only when one is supplied, so an
			// element written without settings carries no namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(this.XmlTagName);

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are written only when the attributes were written successfully, but
			// the end tag is always written so that the XML stays well-formed.
			if (!serializationContext.Result.Failed)
				this.WriteElements(serializationContext, element, writer);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Gets and writes the properties of the current element that need to be serialized in XML as element attributes
		/// </summary>
		/// <exception cref="ArgumentNullException">serializationContext</exception>
		/// <exception cref="ArgumentNullException">element</exception>
		/// <exception cref="ArgumentNullException">writer</exception>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			// This cast assumes the element is a cnnConditionToOutputEntity. For any other type it
			// yields null, and reading Color below throws.
			cnnConditionToOutputEntity cnnConditionToOutputEntityConnectorElement = element as cnnConditionToOutputEntity;

			if (!serializationContext.Result.Failed)
			{
				Color value = cnnConditionToOutputEntityConnectorElement.Color;
				string attValue = SerializationUtilities.GetString(serializationContext, value);
				// The attribute is written only when conversion succeeded. A failed conversion
				// leaves out this attribute and, through the Failed checks, all the ones after it.
				if (!serializationContext.Result.Failed)
					writer.WriteAttributeString("color", attValue);  
			}

			if (!serializationContext.Result.Failed)
			{
				DashStyle value = cnnConditionToOutputEntityConnectorElement.DashStyle;
				string attValue = SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed)
					writer.WriteAttributeString("dashStyle", attValue);  
			}

			if (!serializationContext.Result.Failed)
			{
				float value = cnnConditionToOutputEntityConnectorElement.Thickness;
				string attValue = SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed)
					writer.WriteAttributeString("thickness", attValue);  
			}
		}

		/// <summary>
		/// Calculates the qualified name of the specified model element, as it should be written
		/// to the model file, override of the base class implementation.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");

			cnnConditionToOutputEntity cnnConditionToOutputEntityConnectorElement = element as cnnConditionToOutputEntity;
			// The connector has no qualified name of its own. It borrows the name of the element
			// that embeds it, or returns an empty string when it is not embedded.
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(cnnConditionToOutputEntityConnectorElement);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, embeddingElement);
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets the unique qualifier of the specified model element, as it should be serialized into the Xml format
		/// while serializing a moniker of the model element, override of the base class implementation.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");

			cnnConditionToOutputEntity cnnConditionToOutputEntityConnectorElement = element as cnnConditionToOutputEntity;
			// The qualifier comes from the embedding element in the same way as
			// CalculateQualifiedName, and is empty when there is no embedding element.
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(cnnConditionToOutputEntityConnectorElement);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, embeddingElement);
			}
			return string.Empty;
		}
	}
}
