using System;
using System.Diagnostics;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

[module: CLSCompliant(false)]
namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for the link shape type "cnnSubprocess".
	/// Writes and reads the color, dash style and thickness of the link as XML attributes.
	/// </summary>
	public abstract class cnnSubprocessSerializerBase : BinaryLinkShapeSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
	
		/// <summary>
		/// The Xml tag name used for this element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "cnnSubprocess"; }
		}
		
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		/// <summary>
		/// Read the information for an instance of cnnSubprocess and configure the element using the context and the reader.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="element">ModelElement instance to configure.</param>
		/// <param name="reader">Xml Reader to take property values from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Validation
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
			
			// Read properties
			// Read the attribute values.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Serialization stops if there were encountered errors when reading the attributes.
			if (!serializationContext.Result.Failed)
			{
				// Read the sub elements
				// The root of cnnSubprocess should now be on it's first sub element or is at the end tag.
				if (!reader.IsEmptyElement)
				{
					// Move into the tag. End tags don't do this.
					SerializationUtilities.SkipToFirstChild(reader);
					// We now expect one of the following:
					//    1) a start tag of one of cnnSubprocess's subelements
					//    2) the close tag of the cnnSubprocess
					//    3) the close tag of the containing element
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// ReadElements consumes the child elements it recognises. Whatever element
						// the reader still sits on afterwards is one it did not recognise.
						ReadElements(serializationContext, element, reader);
	
						// In unknown cases we can general just skip ahead to the next element. If we reached the end of the file then there is an error.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// An unrecognised child is reported and skipped, so one unknown
							// element does not stop the rest of the file from loading.
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			
			// Skip over the closing tag of this cnnSubprocess.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the color, dash style and thickness of the link from the attributes of the current element.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="element">ModelElement instance to configure.</param>
		/// <param name="reader">Xml Reader to take property values from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base attributes are read first. A failure there stops color, dashStyle and
			// thickness from being read at all.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			cnnSubprocess instance = element as cnnSubprocess;
	
			// Serialization stops if there were encountered errors when reading the attributes.
			if (!serializationContext.Result.Failed)
			{
				// A missing attribute gives null and leaves the property at its current value,
				// normally the default set at creation.
				string attributeValue = reader.GetAttribute("color");
				if (attributeValue != null)
				{
					Color propertyValue;
					// The value is unescaped before it is parsed. If parsing fails, the property
					// keeps its current value and a warning is reported. Only a failed result
					// stops the later attributes.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out propertyValue))
					{
						instance.Color = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "color", typeof(Color), attributeValue);
					}
				}
			}
			
			// Serialization stops if there were encountered errors when reading the attributes.
			if (!serializationContext.Result.Failed)
			{
				// Same rule as color: missing keeps the current value, invalid is reported and
				// ignored.
				string attributeValue = reader.GetAttribute("dashStyle");
				if (attributeValue != null)
				{
					DashStyle propertyValue;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out propertyValue))
					{
						instance.DashStyle = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "dashStyle", typeof(DashStyle), attributeValue);
					}
				}
			}
			
			// Serialization stops if there were encountered errors when reading the attributes.
			if (!serializationContext.Result.Failed)
			{
				// Same rule as color: missing keeps the current value, invalid is reported and
				// ignored.
				string attributeValue = reader.GetAttribute("thickness");
				if (attributeValue != null)
				{
					float propertyValue;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(attributeValue), out propertyValue))
					{
						instance.Thickness = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "thickness", typeof(float), attributeValue);
					}
				}
			}
		}
		
		/// <summary>
		/// Called to create an instance of a subtype of cnnSubprocess if the xml passed in contains an element that derives from cnnSubprocess.
		/// Can return null.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="reader">Xml Reader to take property values from.</param>
		/// <param name="partition">Partition that the instance being serialized should be stored in.</param>
		/// <returns>An instance of cnnSubprocess, or null. If an instance is created, Read(SerializationContext, ModelElement, XmlReader) will be called. </returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Validation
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
			
			// Stays null when the context has already failed, when the reader is not on a start
			// tag, or when the tag matches neither this class nor a registered derived class.
			ModelElement element = null;
			
			// The reader should point at a starting element.
			// Serialization stops if there were encountered errors in the file structure.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// 2.0: extendable ElementSerializers need to handle being asked to deserialize a derived type that declares a serializer.
				string tag = reader.LocalName;
				// First check whether the tag matches this type exactly.
				if (string.Compare(tag, XmlTagName,  StringComparison.CurrentCulture) == 0)
				{
					// CreateInstance is virtual, so a derived serializer that inherits this method
					// creates its own element type here.
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Build the lookup table for finding the appropriate derived class to instatiate.
					if (derivedClasses == null)
					{
						// The table is built once, on first use, and stays cached on this
						// serializer instance for all later lookups.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					// We actually want to instantiate an instance of a derived class if there is a serializer for it.
					DomainClassInfo actualClassInfo = null;
					// Tags not found in the table fall through and return null, leaving the caller
					// to try other serializers.
					if (derivedClasses.TryGetValue(tag, out actualClassInfo) && actualClassInfo != null)
					{
						cnnSubprocessSerializerBase actualSerializer = serializationContext.Directory.GetSerializer(actualClassInfo.Id) as cnnSubprocessSerializerBase;
						// The derived serializer creates the element. Its Read is then called on
						// it by the caller.
						element = actualSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			return element;
		}
		
		/// <summary>
		/// Creates an instance of cnnSubprocess in the given partition.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="reader">Xml Reader to take property values from.</param>
		/// <param name="partition">Partition that the instance being serialized should be stored in.</param>
		/// <returns>An instance of cnnSubprocess.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		 {
			// The element is created with no property assignments. Color, dash style and thickness
			// come from the attributes read afterwards.
			return new cnnSubprocess(partition, new PropertyAssignment[]{});
		}
		
		/// <summary>
		/// Construct a mapping of class xml tags to domain classes
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys use the current-culture comparer so that lookups match the comparison used in
			// TryCreateInstance.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo comparisonDomainClass = domainDataDirectory.GetDomainClass(cnnSubprocessBase.DomainClassId);
			// AllDescendants covers every level of subclass, not just direct children, so deeper
			// subtypes are found by tag as well.
			ReadOnlyCollection<DomainClassInfo> derived = comparisonDomainClass.AllDescendants;
			if (derived != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derived)
				{
					Type derivedClassType = derivedClassInfo.ImplementationClass;
					// Abstract classes are skipped because no instance of them can be created.
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (xmlSerializer != null)
						{
							string xmlTag = xmlSerializer.XmlTagName;
							// Serializers with a null or empty tag are left out, so they can never
							// be chosen by tag.
							if (!string.IsNullOrEmpty(xmlTag))
							{
								// Two descendants whose serializers share a tag make Add throw
								// ArgumentException while the table is being built.
								derivedClasses.Add(xmlTag, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// If there is an Xml tag found that matches this element then an instance is returned. Otherwise null is returned.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Validation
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
			
			// The reader should point at a starting element.
			// Serialization stops if there were encountered errors in the file structure.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// 2.0: extendable ElementSerializers need to handle being asked to deserialize a derived type that declares a serializer.
				string tag = reader.LocalName;
				// First check whether the tag matches this type exactly.
				if (string.Compare(tag, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// MonikerTagName is empty, so this branch matches only an element whose name
					// is empty.
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Build the lookup table for finding the appropriate derived class to instatiate.
					if (derivedClassMonikers == null)
					{
						// Built once, on first use, and then cached like the class table.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					// We actually want to instantiate an instance of a derived class if there is a serializer for it.
					DomainClassInfo actualClassInfo = null;
					if (derivedClassMonikers.TryGetValue(tag, out actualClassInfo) && actualClassInfo != null)
					{
						cnnSubprocessSerializerBase actualSerializer = serializationContext.Directory.GetSerializer(actualClassInfo.Id) as cnnSubprocessSerializerBase;
						moniker = actualSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return moniker;
		}
		
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The cnnSubprocess class doesn't have monikers.
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Construct a mapping of moniker xml tags to domain classes
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo comparisonDomainClass = domainDataDirectory.GetDomainClass(cnnSubprocessBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derived = comparisonDomainClass.AllDescendants;
			if (derived != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derived)
				{
					// Unlike the class table, this table does not skip abstract classes. Only a
					// non-empty moniker tag decides inclusion.
					DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (xmlSerializer != null)
					{
						string xmlTag = xmlSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTag))
						{
							// A duplicate moniker tag among descendants makes Add throw
							// ArgumentException.
							derivedClassMonikers.Add(xmlTag, derivedClassInfo);
						}
					}
				}
			}
		}
		
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Writes nothing. This element cannot be referenced by moniker, so the request is only
			// reported through the context.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnSubprocess");
		}
		
		/// <summary>
		/// Write the information for an instance of cnnSubprocess using the serialization context and the file writer.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="element">ModelElement instance to write.</param>
		/// <param name="writer">Xml writer to write out the xml elements corresponding to ModelElement.</param>
		/// <param name="rootElementSettings">Additional settings used when doing custom serialization in roots.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Validation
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
	
			// Write out start element.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A non-empty target namespace is written only on the start tag. Attributes and
				// child elements that follow inherit it, so the whole element lands in the schema
				// namespace.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			// A null version leaves out the dslVersion attribute, so files written without root
			// settings carry none.
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
	
			// Attributes must be written right after WriteStartElement. XmlWriter rejects
			// attributes once element content has started, so this call has to come before
			// WriteElements.
			WritePropertiesAsAttributes(serializationContext, element, writer);
	
			// Serialization stops if there were encountered errors in the property attributes.
			if (!serializationContext.Result.Failed)
			{
				// Write out properties which should be serialized as sub elements.
				WriteElements(serializationContext, element, writer);
			}
			
			// Write the end tag for cnnSubprocess
			writer.WriteEndElement();
		}
	
		/// <summary>
		/// Writes the color, dash style and thickness of the link as attributes to the current XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="element">ModelElement instance to write.</param>
		/// <param name="writer">Xml writer to write out the xml elements corresponding to ModelElement.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// The base writes its own attributes first. Its failure flag is checked before this
			// class adds color, dashStyle and thickness.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
	
			cnnSubprocess instance = element as cnnSubprocess;
	
			// Serialization stops if there were encountered errors in the base property attributes.
			if (!serializationContext.Result.Failed)
			{
				// Each property is written only if every earlier step succeeded. After the first
				// failure, none of the later attributes appear.
				Color value = instance.Color;
				string stringValue = SerializationUtilities.GetString(serializationContext, value);
				// Serialization stops if converting the property value to string produced an error.
				if (!serializationContext.Result.Failed)
				{
					// An attribute is written only when the string conversion reported no error.
					// Otherwise the attribute is left out rather than written empty.
					writer.WriteAttributeString("color", stringValue);
				}
			}
	
			// Serialization stops if there were encountered errors in the previous property attributes.
			if (!serializationContext.Result.Failed)
			{
				DashStyle value = instance.DashStyle;
				string stringValue = SerializationUtilities.GetString(serializationContext, value);
				// Serialization stops if converting the property value to string produced an error.
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("dashStyle", stringValue);
				}
			}
	
			// Serialization stops if there were encountered errors in the previous property attributes.
			if (!serializationContext.Result.Failed)
			{
				float value = instance.Thickness;
				string stringValue = SerializationUtilities.GetString(serializationContext, value);
				// Serialization stops if converting the property value to string produced an error.
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("thickness", stringValue);
				}
			}
		}
		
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
			
			cnnSubprocess instance = element as cnnSubprocess;
			
			// Get the parent / containing element
			ModelElement container = DomainClassInfo.FindEmbeddingElement(instance);
			if (container != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, container);
			}
			
			// An element with no embedding parent gets an empty qualified name.
			return string.Empty;
		}
		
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
			
			cnnSubprocess instance = element as cnnSubprocess;
			
			// Get the parent / containing element
			ModelElement container = DomainClassInfo.FindEmbeddingElement(instance);
			if (container != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, container);
			}
			
			// An element with no embedding parent gets an empty qualifier.
			return string.Empty;
		}
	}
	/// <summary>
	/// Serializer for the link shape type "cnnSubprocess".
	/// </summary>
	public class cnnSubprocessSerializer : cnnSubprocessSerializerBase
	{
	}
	
	/// <summary>
	/// Serializer for the link shape type "cnnSubproToCondition".
	/// Writes and reads the same attributes as the cnnSubprocess serializer under its own tag.
	/// </summary>
	public abstract class cnnSubproToConditionSerializerBase : cnnSubprocessSerializer
	{
		/// <summary>
		/// These tables belong to this class and are separate from the inherited ones. They are
		/// keyed from the cnnSubproToCondition hierarchy.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
	
		/// <summary>
		/// The Xml tag name used for this element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "cnnSubproToCondition"; }
		}
		
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		/// <summary>
		/// Read the information for an instance of cnnSubproToCondition and configure the element using the context and the reader.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="element">ModelElement instance to configure.</param>
		/// <param name="reader">Xml Reader to take property values from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Validation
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
			
			// Read properties
			// Read the attribute values.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Serialization stops if there were encountered errors when reading the attributes.
			if (!serializationContext.Result.Failed)
			{
				// Read the sub elements
				// The root of cnnSubproToCondition should now be on it's first sub element or is at the end tag.
				if (!reader.IsEmptyElement)
				{
					// Move into the tag. End tags don't do this.
					SerializationUtilities.SkipToFirstChild(reader);
					// We now expect one of the following:
					//    1) a start tag of one of cnnSubproToCondition's subelements
					//    2) the close tag of the cnnSubproToCondition
					//    3) the close tag of the containing element
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Child elements are read by the inherited logic, and the same rule for
						// unexpected children applies.
						base.ReadElements(serializationContext, element, reader);
	
						// In unknown cases we can general just skip ahead to the next element. If we reached the end of the file then there is an error.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			
			// Skip over the closing tag of this cnnSubproToCondition.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Called to create an instance of a subtype of cnnSubproToCondition if the xml passed in contains an element that derives from cnnSubproToCondition.
		/// Can return null.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="reader">Xml Reader to take property values from.</param>
		/// <param name="partition">Partition that the instance being serialized should be stored in.</param>
		/// <returns>An instance of cnnSubproToCondition, or null. If an instance is created, Read(SerializationContext, ModelElement, XmlReader) will be called. </returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Validation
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
			
			// The reader should point at a starting element.
			// Serialization stops if there were encountered errors in the file structure.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// 2.0: extendable ElementSerializers need to handle being asked to deserialize a derived type that declares a serializer.
				string tag = reader.LocalName;
				// First check whether the tag matches this type exactly.
				if (string.Compare(tag, XmlTagName,  StringComparison.CurrentCulture) == 0)
				{
					// Creates a cnnSubproToCondition through this class's own CreateInstance
					// override.
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Build the lookup table for finding the appropriate derived class to instatiate.
					if (derivedClasses == null)
					{
						// Built once, on first use, from the descendants of cnnSubproToCondition
						// only.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					// We actually want to instantiate an instance of a derived class if there is a serializer for it.
					DomainClassInfo actualClassInfo = null;
					if (derivedClasses.TryGetValue(tag, out actualClassInfo) && actualClassInfo != null)
					{
						cnnSubproToConditionSerializerBase actualSerializer = serializationContext.Directory.GetSerializer(actualClassInfo.Id) as cnnSubproToConditionSerializerBase;
						element = actualSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			// Null when the tag matches neither this type nor a registered descendant.
			return element;
		}
		
		/// <summary>
		/// Creates an instance of cnnSubproToCondition in the given partition.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="reader">Xml Reader to take property values from.</param>
		/// <param name="partition">Partition that the instance being serialized should be stored in.</param>
		/// <returns>An instance of cnnSubproToCondition.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		 {
			return new cnnSubproToCondition(partition, new PropertyAssignment[]{});
		}
		
		/// <summary>
		/// Construct a mapping of class xml tags to domain classes
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			// The root is cnnSubproToCondition, so sibling subtypes of cnnSubprocess are not in
			// this table.
			DomainClassInfo comparisonDomainClass = domainDataDirectory.GetDomainClass(cnnSubproToConditionBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derived = comparisonDomainClass.AllDescendants;
			if (derived != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derived)
				{
					Type derivedClassType = derivedClassInfo.ImplementationClass;
					// Abstract descendants are skipped because they cannot be created.
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (xmlSerializer != null)
						{
							string xmlTag = xmlSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTag))
							{
								// A duplicate tag among descendants makes Add throw
								// ArgumentException.
								derivedClasses.Add(xmlTag, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// If there is an Xml tag found that matches this element then an instance is returned. Otherwise null is returned.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Validation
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
			
			// The reader should point at a starting element.
			// Serialization stops if there were encountered errors in the file structure.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// 2.0: extendable ElementSerializers need to handle being asked to deserialize a derived type that declares a serializer.
				string tag = reader.LocalName;
				// First check whether the tag matches this type exactly.
				if (string.Compare(tag, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Build the lookup table for finding the appropriate derived class to instatiate.
					if (derivedClassMonikers == null)
					{
						// Built once and cached per serializer instance.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					// We actually want to instantiate an instance of a derived class if there is a serializer for it.
					DomainClassInfo actualClassInfo = null;
					if (derivedClassMonikers.TryGetValue(tag, out actualClassInfo) && actualClassInfo != null)
					{
						cnnSubproToConditionSerializerBase actualSerializer = serializationContext.Directory.GetSerializer(actualClassInfo.Id) as cnnSubproToConditionSerializerBase;
						moniker = actualSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return moniker;
		}
		
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The cnnSubproToCondition class doesn't have monikers.
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Construct a mapping of moniker xml tags to domain classes
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo comparisonDomainClass = domainDataDirectory.GetDomainClass(cnnSubproToConditionBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derived = comparisonDomainClass.AllDescendants;
			if (derived != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derived)
				{
					// Abstract descendants are included here as well. Only a non-empty moniker tag
					// counts.
					DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (xmlSerializer != null)
					{
						string xmlTag = xmlSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTag))
						{
							derivedClassMonikers.Add(xmlTag, derivedClassInfo);
						}
					}
				}
			}
		}
		
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Writes nothing and only reports that this element cannot be referenced by moniker.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnSubproToCondition");
		}
		
		/// <summary>
		/// Write the information for an instance of cnnSubproToCondition using the serialization context and the file writer.
		/// </summary>
		/// <param name="serializationContext">Context that controls serialization operations.</param>
		/// <param name="element">ModelElement instance to write.</param>
		/// <param name="writer">Xml writer to write out the xml elements corresponding to ModelElement.</param>
		/// <param name="rootElementSettings">Additional settings used when doing custom serialization in roots.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Validation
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
	
			// Write out start element.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
	
			// Writes color, dashStyle and thickness as attributes. This must happen before any
			// child content is written.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
	
			// Serialization stops if there were encountered errors in the property attributes.
			if (!serializationContext.Result.Failed)
			{
				// Write out properties which should be serialized as sub elements.
				base.WriteElements(serializationContext, element, writer);
			}
			
			// Write the end tag for cnnSubproToCondition
			writer.WriteEndElement();
		}
		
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
			
			cnnSubproToCondition instance = element as cnnSubproToCondition;
			
			// Get the parent / containing element
			ModelElement container = DomainClassInfo.FindEmbeddingElement(instance);
			if (container != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, container);
			}
			
			return string.Empty;
		}
		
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
			
			cnnSubproToCondition instance = element as cnnSubproToCondition;
			
			// Get the parent / containing element
			ModelElement container = DomainClassInfo.FindEmbeddingElement(instance);
			if (container != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, container);
			}
			
			return string.Empty;
		}
	}
	/// <summary>
	/// Serializer for the link shape type "cnnSubproToCondition".
	/// </summary>
	public class cnnSubproToConditionSerializer : cnnSubproToConditionSerializerBase
	{
	}
}
