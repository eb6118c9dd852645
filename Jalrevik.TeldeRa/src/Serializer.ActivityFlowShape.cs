using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Drawing;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
namespace Jalrevik.TeldeRa
{
	#region ActivityFlowShapeSerializerBase

	/// <summary>
	/// Serializer ActivityFlowShapeSerializerBase for DomainClass ActivityFlowShape.
	/// </summary>
	public abstract class ActivityFlowShapeSerializerBase : NodeShapeSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor

		/// <summary>
		/// ActivityFlowShapeSerializerBase Constructor
		/// </summary>
		protected ActivityFlowShapeSerializerBase() : base()
		{
		}
		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// ActivityFlowShapeSerializerBase XmlTagName.
		/// </summary>
		public override string XmlTagName 
		{
			[DebuggerStepThrough]
			get
			{
				return "activityFlowShape";
			}
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase MonikerTagName.
		/// </summary>
		public override string MonikerTagName 
		{
			[DebuggerStepThrough]
			get 
			{
				return "activityFlowShapeMoniker";
			}
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase MonikerAttributeName.
		/// </summary>
		public override string MonikerAttributeName 
		{
			[DebuggerStepThrough]
			get 
			{
				return "Id";
			}
		}
		#endregion // Public Properties

		#region Public Methods

		/// <summary>
		/// ActivityFlowShapeSerializerBase Read.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Current ModelElement.</param>
		/// <param name="reader">XmlReader to read element properties, child elements, attributes from.</param>
		/// <remarks>Override this method to provide custom Read behavior for a custom serializer.</remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// Read current element properties from attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If element context allows for child elements.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Skip to the first child element.
				SerializationUtilities.SkipToFirstChild(reader);

				// Read contained elements.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// Read child elements.
					this.ReadElements(serializationContext, element, reader);

					// If there are more child elements to read and the reader has not moved.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Add unexpected xml element warning.
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);

						// Skip unexpected element.
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// Skip past the current element.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase ReadPropertiesFromAttributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ActivityFlowShape Instance.</param>
		/// <param name="reader">XmlReader to read properties from.</param>
		/// <remarks>Override this method to provide custom property Read behavior for a custom serializer.</remarks>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Read all other element properties.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Cast to actual ActivityFlowShape.
			ActivityFlowShape elementInstance = element as ActivityFlowShape;

			// Read fillColor property.
			if (!serializationContext.Result.Failed)
			{
				// Read the 'fillColor' attribute value into a string.
				string fillColorValue = reader.GetAttribute("fillColor");
				// An absent attribute leaves the shape's current FillColor unchanged. A value that
				// cannot be converted to a Color is reported as ignored, and reading continues.
				if (fillColorValue != null)
				{
					// If the attribute exists, set a property to the value.
					Color fillColorValueAsTypedValue;
					// The text is unescaped before conversion, so it must be in the form
					// GetString<Color> writes on save.
					if (SerializationUtilities.TryGetValue<Color>(SerializationUtilities.UnescapeXmlString(fillColorValue), out fillColorValueAsTypedValue))
					{
						elementInstance.FillColor = fillColorValueAsTypedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "fillColor", typeof(Color), fillColorValue);
					}
				}
			}
			// Read outlineColor property.
			if (!serializationContext.Result.Failed)
			{
				// Read the 'outlineColor' attribute value into a string.
				string outlineColorValue = reader.GetAttribute("outlineColor");
				// The same rules as fillColor apply. A missing attribute keeps the existing
				// OutlineColor, and an unparsable one is warned about and skipped.
				if (outlineColorValue != null)
				{
					// If the attribute exists, set a property to the value.
					Color outlineColorValueAsTypedValue;
					if (SerializationUtilities.TryGetValue<Color>(SerializationUtilities.UnescapeXmlString(outlineColorValue), out outlineColorValueAsTypedValue))
					{
						elementInstance.OutlineColor = outlineColorValueAsTypedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outlineColor", typeof(Color), outlineColorValue);
					}
				}
			}
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase TryCreateInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read the current element from.</param>
		/// <param name="partition">Partition to create the root ModelElement instance in.</param>
		/// <returns>ModelElement instance if created. null, if intance could not be created.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			ModelElement element = null;
 			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The element tag is matched with a current-culture comparison, consistent with
				// the derived-class lookup table.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on the first tag that does not match this
					// class, then reused for the life of this serializer instance. Descendants
					// registered after that point are not picked up.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClass = null;
					// A tag that matches neither this class nor any concrete descendant leaves
					// element null. The caller can then try other serializers; nothing is reported
					// here.
					if (derivedClasses.TryGetValue(localName, out derivedDomainClass) && derivedDomainClass != null)
					{
						// The lookup table holds only descendants whose serializer is registered
						// in the directory, and ActivityFlowShape is their ancestor. That is why
						// this cast is expected to produce a serializer that can create the
						// derived shape.
						ActivityFlowShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as ActivityFlowShapeSerializerBase;
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase CreateInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read properties from.</param>
		/// <param name="partition">Partition to create the ModelElement instance in.</param>
		/// <returns>ModelElement instance if created. null, if intance could not be created.</returns>
		/// <remarks>Override this method to provide custom element creation for a custom serializer.</remarks>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idValue = reader.GetAttribute("Id");
			try
			{
				Guid idValueAsTypedValue;
				// A missing or empty Id is not fatal. A fresh Guid is generated and a warning
				// records it, so the shape still loads, but any monikers that referred to it by
				// its old Id will not resolve.
				if (string.IsNullOrEmpty(idValue))
				{
					idValueAsTypedValue = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValueAsTypedValue);
				}
				else
				{
					// A malformed Id string throws FormatException or OverflowException, caught
					// below. These are reported as invalid values and the method returns null, so
					// no shape is created for this element.
					idValueAsTypedValue = new Guid(idValue);
				}
				return new ActivityFlowShape(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValueAsTypedValue));
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idValue);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idValue);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idValue);
			}
			return null;
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase ConstructDerivedClassesLookupTable.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tag names are compared with the current culture, matching the comparison used in
			// TryCreateInstance. Add throws if two concrete descendants share a tag name.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivityFlowShape.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					DomainClassInfo derivedDomainClass = derivedClass as DomainClassInfo;
					Type implementationClass = derivedDomainClass.ImplementationClass;
					// Abstract descendants are skipped because no instance of them can be created
					// from a tag.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (derivedSerializer != null)
						{
							string xmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								derivedClasses.Add(xmlTagName, derivedDomainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase TryCreateMonikerInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read moniker from.</param>
		/// <param name="sourceRolePlayer">Source role player (parent element) for the relationship.</param>
		/// <param name="relDomainClassId">Relationship class id.</param>
		/// <param name="partition">Partition to create the element in.</param>
		/// <returns>New Moniker or null, if a Moniker could not be resolved from the current element.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// A tag that matches neither this moniker tag nor a known descendant's moniker tag
				// yields null.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily on the first moniker tag that is not this class's own, then
					// cached.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedDomainClass) && derivedDomainClass != null)
					{
						ActivityFlowShapeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as ActivityFlowShapeSerializerBase;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase CreateMonikerInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read properties from.</param>
		/// <param name="sourceRolePlayer">Source role player (parent element) for the relationship.</param>
		/// <param name="relDomainClassId">Relationship class id.</param>
		/// <param name="partition">Partition to create the ModelElement instance in.</param>
		/// <returns>New ActivityFlowShape Moniker instance.</returns>
		/// <remarks>Override this method to provide custom moniker creation for a custom serializer.</remarks>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
            // The moniker's Id attribute is unescaped before parsing, so XML-escaped text in the
            // reference is read as its plain value. An absent or empty Id reports a missing
            // moniker and yields null rather than a dangling reference.
            string idRef = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(idRef))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				Guid idRefValueAsTypedValue = new Guid(idRef);

				// Always construct reference to match error reporting.
				idRef = idRefValueAsTypedValue.ToString("D", CultureInfo.CurrentCulture);

				// The key is the canonical "D" form of the Guid, the same form
				// CalculateQualifiedName writes. A reference written with different casing or
				// braces still resolves to the shape saved under that Id.
				Moniker moniker = new Moniker(new MonikerKey(idRef, relDomainClassId, ActivityFlowShape.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are copied onto the moniker so that an unresolved
				// reference can be reported at the place in the file where it appeared.
				moniker.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idRef);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idRef);
				return null;
			}
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase ConstructDerivedClassMonikersLookupTable.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are kept here. A moniker only names
			// an existing element and does not construct one. Add throws on a duplicate moniker
			// tag.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ActivityFlowShape.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					DomainClassInfo derivedDomainClass = derivedClass as DomainClassInfo;
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
					if (derivedSerializer != null)
					{
						string xmlTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							derivedClassMonikers.Add(xmlTagName, derivedDomainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase WriteMoniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context to write to.</param>
		/// <param name="element">Current ModelElement.</param>
		/// <param name="writer">XmlWriter to write element xml representation to.</param>
		/// <param name="sourceRolePlayer">Source role player (parent element) for the relationship.</param>
		/// <param name="relSerializer">Relationship serializer to serialize this element.</param>
		/// <remarks>Override this method to provide custom Write behavior for a custom serializer.</remarks>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new ArgumentNullException("relSerializer");
			}

			// Construct the qualified name.
			string idRef = this.CalculateQualifiedName(serializationContext.Directory, element);

			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, idRef);
			writer.WriteEndElement();
		}
		#endregion // Public Methods

		#region Write Methods

		/// <summary>
		/// ActivityFlowShapeSerializerBase Write.
		/// </summary>
		/// <param name="serializationContext">Serialization context to write to.</param>
		/// <param name="element">Current ModelElement.</param>
		/// <param name="writer">XmlWriter to write element xml representation to.</param>
		/// <param name="rootElementSettings">RootElementSettings for current serialization.</param>
		/// <remarks>Override this method to provide custom Write behavior for a custom serializer.</remarks>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			// Write the XML tag with namespace name, if available.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Write model version.
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// The version is written with all four components, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write Id.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write properties as attributes:
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write child elements.
			if (!serializationContext.Result.Failed)
			{
				// Child elements are written only while the context has not failed. The end tag
				// below is still written, so the XML stays well-formed.
				this.WriteElements(serializationContext, element, writer);
			}

			// Write the XML tag end.
			writer.WriteEndElement();
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase WritePropertiesAsAttributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context to write to.</param>
		/// <param name="element">ActivityFlowShape element.</param>
		/// <param name="writer">XmlWriter to write element xml representation to.</param>
		/// <remarks>Override this method to provide custom property Write behavior for a custom serializer.</remarks>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Write all other element properties.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Cast to actual ActivityFlowShape.
			ActivityFlowShape elementInstance = element as ActivityFlowShape;

			// Write public fillColor property.
			if (!serializationContext.Result.Failed)
			{
				// Get property value.
				Color fillColorPropertyValue = elementInstance.FillColor;

				// Convert property value to a string value.
				string fillColorValue = SerializationUtilities.GetString<Color>(serializationContext, fillColorPropertyValue);
				// The attribute is written only if conversion did not fail the context. A failure
				// leaves the element without fillColor rather than holding a partial value.
				if (!serializationContext.Result.Failed)
				{
					// Write property value as an attribute.
					writer.WriteAttributeString("fillColor", fillColorValue);
				}
			}
			// Write public outlineColor property.
			if (!serializationContext.Result.Failed)
			{
				// Get property value.
				Color outlineColorPropertyValue = elementInstance.OutlineColor;

				// Convert property value to a string value.
				string outlineColorValue = SerializationUtilities.GetString<Color>(serializationContext, outlineColorPropertyValue);
				// As with fillColor, a conversion failure omits the attribute.
				if (!serializationContext.Result.Failed)
				{
					// Write property value as an attribute.
					writer.WriteAttributeString("outlineColor", outlineColorValue);
				}
			}
		}
		#endregion // WriteMethods

		#region Helpers

		/// <summary>
		/// ActivityFlowShapeSerializerBase CalculateQualifiedName.
		/// </summary>
		/// <param name="directory">Serialization directory.</param>
		/// <param name="element">Element for which qualified name needs to be calculated.</param>
		/// <returns>Qualified name for the element being serialized.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			ActivityFlowShape elementInstance = element as ActivityFlowShape;
			// This is the same "D" Guid text that CreateMonikerInstance normalises references to,
			// so a written reference resolves when the file is read back.
			return elementInstance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// ActivityFlowShapeSerializerBase GetMonikerQualifier.
		/// </summary>
		/// <param name="directory">Serialization directory.</param>
		/// <param name="element">Element for which qualifier needs to be calculated.</param>
		/// <returns>Qualifier for the element being serialized.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// An empty qualifier means references are keyed by the Guid alone.
			return string.Empty;
		}
		#endregion // Helpers
	}
	#endregion ActivityFlowShapeSerializerBase

	#region ActivityFlowShapeSerializer

	/// <summary>
	/// Serializer ActivityFlowShapeSerializer for DomainClass ActivityFlowShape.
	/// </summary>
	public class ActivityFlowShapeSerializer : ActivityFlowShapeSerializerBase
	{
	}
	#endregion ActivityFlowShapeSerializer
}
