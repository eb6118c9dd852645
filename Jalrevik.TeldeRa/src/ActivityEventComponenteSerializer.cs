using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Drawing;
namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// The XML serializer for ActivityEventComponente.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Generated code.")]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]	
	public class ActivityEventComponenteSerializer : NodeShapeSerializer
	{
		/// <summary>
		/// A look-up table containing derived classes of ActivityEventComponente.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// A look-up table containing derived classes' monikers of ActivityEventComponente.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Reads attributes that represent properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement object that describes the root element.</param>
		/// <param name="reader">XmlReader object.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// When element is not an ActivityEventComponente this cast yields null, and any
			// attribute present below then throws on assignment.
			ActivityEventComponente activityEventComponente = element as ActivityEventComponente;

			// Each property is read only while the context has not failed, so the first failure
			// recorded by the base class or an earlier property stops the rest.
			if (false == serializationContext.Result.Failed) 
			{
				string value = reader.GetAttribute("outlineColor");
				// A missing attribute leaves the property at its existing value; only a present
				// but unparsable value is reported.
				if (value != null)
				{
					Color propertyValue;
					
					// The raw attribute text is unescaped before parsing, so escaped characters in
					// the file are decoded before conversion.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(value), out propertyValue))
					{
						activityEventComponente.OutlineColor = propertyValue;
					}
					else
					{
						// An unparsable value is reported as ignored and the property keeps its
						// prior value; loading goes on with the next attribute.
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outlineColor", typeof(Color), value);
					}
				}
			}

			if (false == serializationContext.Result.Failed) 
			{
				string value = reader.GetAttribute("outlineDashStyle");
				if (value != null)
				{
					DashStyle propertyValue;
					
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(value), out propertyValue))
					{
						activityEventComponente.OutlineDashStyle = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outlineDashStyle", typeof(DashStyle), value);
					}
				}
			}

			if (false == serializationContext.Result.Failed) 
			{
				string value = reader.GetAttribute("outlineThickness");
				if (value != null)
				{
					float propertyValue;
					
					// The float is parsed by the shared conversion helper, so the accepted text
					// format is whatever that helper defines for float.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(value), out propertyValue))
					{
						activityEventComponente.OutlineThickness = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outlineThickness", typeof(float), value);
					}
				}
			}
		}

		/// <summary>
		/// Try to create an instance of the current class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader object.</param>
		/// <param name="partition">Partition object.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Generated code.")]
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}
			
			if (null == partition)
			{
				throw new ArgumentNullException("partition");
			}

            ModelElement element = null;
			// Creation is attempted only when the reader sits on an element start; end tags, text
			// or end of file yield null so the caller can try another serializer.
			if (false == serializationContext.Result.Failed && false == reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string fullName = reader.LocalName;
				// The tag table is built lazily on first use and then reused for every later call
				// on this serializer instance.
				if (null == derivedClasses)
				{
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				DomainClassInfo domainClass;
				// This class itself is never matched by tag name here, since its own XmlTagName is
				// empty; only concrete descendants with a non-empty tag can be created.
				if (derivedClasses.TryGetValue(fullName, out domainClass) && null != domainClass)
				{
					// The cast assumes every descendant's serializer derives from this serializer;
					// if it does not, the result is null and the next call throws.
					ActivityEventComponenteSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ActivityEventComponenteSerializer;

					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}		
			
            return element;
		}
		
		/// <summary>
		/// Construct a lookup table which can be used to quickly find derived classes.	
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tag lookup uses current-culture comparison, so matching of element names can vary
			// with the culture of the running process.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisInfo = domainDataDirectory.GetDomainClass(ActivityEventComponente.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> subClasses = thisInfo.AllDescendants;
			if (null != subClasses)
			{
				foreach (DomainClassInfo subClass in subClasses)
				{
					Type type = subClass.ImplementationClass;
					// Abstract descendants are skipped because no instance of them can be created
					// from a tag.
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
						if (null != subClassSerializer)
						{
							string subClassTag = subClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(subClassTag))
							{
								// Add throws if two descendants share a tag, so tag names must be
								// unique across the hierarchy.
								derivedClasses.Add(subClassTag, subClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Attempt to instantiate a moniker with the same type as this serializer and read in monikers data by XML attributes and elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader object.</param>
		/// <param name="sourceRolePlayer">The model element that acts as a source role player to the relationship that is serialized.</param>
		/// <param name="relDomainClassId">The global identifier of the domain relationship that is serialized.</param>
		/// <param name="partition">Partition object.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Generated code.")]
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}
			
			if (null == sourceRolePlayer)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			
			if (null == partition)
			{
				throw new ArgumentNullException("partition");
			}

            Moniker moniker = null;
			if (false == serializationContext.Result.Failed && false == reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				string fullName = reader.LocalName;
				if (null == derivedClassMonikers)
				{
					// Same lazy build as the element table, but abstract descendants are kept,
					// since a moniker only refers to an existing element.
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				DomainClassInfo domainClass;
				if (derivedClassMonikers.TryGetValue(fullName, out domainClass) && null != domainClass)
				{
					ActivityEventComponenteSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ActivityEventComponenteSerializer;

					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			
			return moniker;
		}

		/// <summary>
		/// Construct a lookup table which can be used to quickly find derived classes' monikers.	
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisInfo = domainDataDirectory.GetDomainClass(ActivityEventComponente.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> subClasses = thisInfo.AllDescendants;
			if (null != subClasses)
			{
				foreach (DomainClassInfo subClass in subClasses)
				{
					DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
					if (null != subClassSerializer)
					{
						string subClassMonikerTag = subClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(subClassMonikerTag))
						{
							// Add throws on a duplicate moniker tag, so moniker tag names must be
							// unique among descendants.
							derivedClassMonikers.Add(subClassMonikerTag, subClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Write the moniker given an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The ModelElement object to be moniklized.</param>
		/// <param name="writer">XmlWriter object.</param>
		/// <param name="sourceRolePlayer">The model element that acts as a source role player to the relationship that is serialized.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer object.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// ActivityEventComponente could not be participating in a relationship (to another model element) that requires monikerization,

			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ActivityEventComponente"); 
		}

		/// <summary>
		/// Write an element to XML
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement object that describes the root element.</param>
		/// <param name="writer">XmlWriter object.</param>
		/// <param name="rootElementSettings">Root element settings.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Generated code.")]
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing is left to descendant serializers; calling this on the base type always
			// throws.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Write properties as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement object that describes the root element.</param>
		/// <param name="writer">XmlWriter object.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			ActivityEventComponente activityEventComponente = element as ActivityEventComponente;
			if (!serializationContext.Result.Failed)
			{
				Color propertyValue = activityEventComponente.OutlineColor;
				// Conversion can itself record a failure in the context, so the attribute is
				// written only if the context is still clean after it.
				string valueString = SerializationUtilities.GetString<Color>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("outlineColor", valueString);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				DashStyle propertyValue = activityEventComponente.OutlineDashStyle;
				string valueString = SerializationUtilities.GetString<DashStyle>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("outlineDashStyle", valueString);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				float propertyValue = activityEventComponente.OutlineThickness;
				string valueString = SerializationUtilities.GetString<float>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("outlineThickness", valueString);
				}
			}
		}

		/// <summary>
		/// Calculate the qualified name used when an instance of this element is serialized.
		/// </summary>
		/// <param name="directory">A collection of serializers to be searched.</param>
		/// <param name="element">The element that is going to be seralized.</param>
		/// <returns>The calculated qualified name as a string.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (null == directory)
			{
				throw new ArgumentNullException("directory");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			ActivityEventComponente instance = element as ActivityEventComponente;
			//no property found in the domain model to become a part of the qualified name
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Get the moniker qualifier.
		/// </summary>
		/// <param name="directory">A collection of serializers to be searched.</param>
		/// <param name="element">The element that to be deseralized from its moniker.</param>
		/// <returns>The moniker qualifier as a string.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (null == directory)
			{
				throw new ArgumentNullException("directory");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			// ActivityEventComponente could not be participating in a relationship (to another model element) that requires monikerization,
			// Returns String.Empty as a placeholder.
			return string.Empty;
		}

		/// <summary>
		/// Read an instance based on the class to be serialized from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader object.</param>
		/// <param name="partition">Partition object.</param>
		/// <returns>The ModelElement object that has been read.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Creation is delegated to descendant serializers through TryCreateInstance; this type
			// never creates an instance itself.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Read an instance based on the class to be serialized from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement object that describes the root element.</param>
		/// <param name="reader">XmlReader object.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Read an instance based on the class to be serialized from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader object.</param>
		/// <param name="sourceRolePlayer">The model element that acts as a source role player to the relationship that is serialized.</param>
		/// <param name="relDomainClassId">The global identifier of the domain relationship that is serialized.</param>
		/// <param name="partition">Partition object.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerKey = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// A missing or empty key is reported and yields null rather than a moniker.
			if (string.IsNullOrEmpty(monikerKey))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// Parsing and reformatting normalises the key to the "D" GUID form, so braces or
				// other accepted GUID layouts in the file still resolve to the same key.
				Guid id = new Guid(monikerKey);
				monikerKey = id.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(monikerKey, relDomainClassId, ActivityEventComponente.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are recorded only when the reader exposes position information,
				// for use in later error messages.
				IXmlLineInfo info = reader as IXmlLineInfo;
				if (null != info)
				{
					moniker.Line = info.LineNumber;
					moniker.Column = info.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerKey);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerKey);
				return null;
			}
		}

		/// <summary>
		/// Gets a name for the XML element that this serializer describes.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets a name for the moniker element that this serializer describes.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets a name for the element to be monikerized.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

	}
}
