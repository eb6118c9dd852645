using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

// Domain-specific serializer for the Jalrevik.TeldeRa/TeldeRa/cnnConditionToEnd DomainClass
namespace Jalrevik.TeldeRa
{ 
	/// <summary>
	/// DomainXmlSerializer for the cnnConditionToEnd DomainClass
	/// Serializes and deserializes cnnConditionToEnd instances in Xml
	/// </summary>
	public partial class cnnConditionToEndSerializer : Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShapeSerializer
	{
		/// <summary>
		/// Xml tag for cnnConditionToEnd element
		/// </summary>
		public override string XmlTagName { [System.Diagnostics.DebuggerStepThrough] get { return @"cnnConditionToEnd"; } }

		/// <summary>
		/// Xml tag for cnnConditionToEnd moniker
		/// </summary>
		public override string MonikerTagName { [System.Diagnostics.DebuggerStepThrough] get { return string.Empty; } }

		/// <summary>
		/// Xml moniker for cnnConditionToEnd moniker
		/// </summary>
		public override string MonikerAttributeName { [System.Diagnostics.DebuggerStepThrough] get { return string.Empty; } }

		/// <summary>
		/// Serialize an element instance of class Jalrevik.TeldeRa/TeldeRa/cnnConditionToEnd 
		/// </summary>
		/// <param name="serializationContext">
		/// The SerializationContext instance for the serialization process.
		/// Contains serialization configuration and output collection mechanism.
		/// May be queried for serialization directory and previously defined monikers.
		/// </param>
		/// <param name="element">
		/// The element instance to serialize.
		/// This is the model activity element to be serialized.
		/// </param>
		/// <param name="writer">Writer for the serialization process.</param>
		/// <param name="rootElementSettings">
		/// Used for a root element. 
		/// Includes xml schema for the root element.
		/// null if called for other than a root element.
		/// </param>
		/// <remarks>
		/// WritePropertiesAsAttributes, WriteElements and WriteRelationshipsAsElements may
		/// be overridden by the user, as may Write.
		/// </remarks>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (element == null) throw new ArgumentNullException("element");
			if (writer == null) throw new ArgumentNullException("writer");
			// An empty namespace string counts as absent, so the element is written without a
			// namespace rather than in an empty one.
			if ((rootElementSettings != null) && (!string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Attributes have to be written before any child element, because XmlWriter cannot add
			// attributes once content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are skipped after a failed attribute write, but the end tag below is
			// still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the properties of this element as attributes
		/// </summary>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// The base link-shape attributes come first; each attribute below is skipped once the
			// context reports failure.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			Jalrevik.TeldeRa.cnnConditionToEnd instance = element as Jalrevik.TeldeRa.cnnConditionToEnd;
			// color attribute Jalrevik.TeldeRa.cnnConditionToEnd.Color
			if (!serializationContext.Result.Failed)
			{
				// Serialize ClrAlias/PrimitiveType
				System.Drawing.Color colorValue = instance.Color;
				// The conversion can itself mark the context as failed, which is why the result is
				// checked again before writing.
				string colorValueString = SerializationUtilities.GetString(serializationContext, colorValue);
				if (!serializationContext.Result.Failed)
				{
					// The attribute names "color", "dashStyle" and "thickness" must match the
					// names read back in ReadPropertiesFromAttributes, or saved values will be
					// dropped on load.
					writer.WriteAttributeString("color", colorValueString);
				}
			}
			
			// dashStyle attribute Jalrevik.TeldeRa.cnnConditionToEnd.DashStyle
			if (!serializationContext.Result.Failed)
			{
				// Serialize ClrAlias/PrimitiveType
				System.Drawing.Drawing2D.DashStyle dashStyleValue = instance.DashStyle;
				string dashStyleValueString = SerializationUtilities.GetString(serializationContext, dashStyleValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("dashStyle", dashStyleValueString);
				}
			}
			
			// thickness attribute Jalrevik.TeldeRa.cnnConditionToEnd.Thickness
			if (!serializationContext.Result.Failed)
			{
				// Serialize ClrAlias/PrimitiveType
				System.Single thicknessValue = (System.Single)(instance.Thickness);
				// The thickness is written as a float string, and Read parses it back with
				// TryGetValue<Single>.
				string thicknessValueString = SerializationUtilities.GetString(serializationContext, thicknessValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("thickness", thicknessValueString);
				}
			}
		}
	}
}
