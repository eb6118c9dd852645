using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
namespace Jalrevik.TeldeRa
{
	
	/// <summary>
	/// Serializer class for EndLink.
	/// </summary>
	[CLSCompliant(false)]
	public class EndLinkSerializer : EndEventSerializer
	{
		#region Constructors
		
		/// <summary>
		/// XmlSerializer constructor
		/// </summary>
		public EndLinkSerializer()
			: base()
		{
		}
		
		#endregion
		#region Customizations requested by code-generation template
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "endLink"; }			
		}
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "endLinkMoniker"; }			
		}
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }			
		}
		#endregion
		#region Custom deserializer methods
		#region Deserialization of DomainXml
		/// <summary>
		/// Read method for deserialization.
		/// Modified to Skip the element after reading it. Read the Read method of the base XmlSerializer
		/// to understand how Skip produces the right behavior.
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Read(SerializationContext, ModelElement, XmlReader)"/>
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be deserialized.</param>
		/// <param name="reader">The XML reader.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check parameters
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");
			#endregion // Check parameters

			// Read the attributes of the element
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// An empty element such as <endLink/> has no children or end tag, so child reading is
			// skipped and only the final Skip runs.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement) 
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// Each pass hands the current child to ReadElements; anything it leaves unconsumed
				// at element level is reported and skipped, so an unknown child can never stall
				// the loop.
				while ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element)) 
				{
					this.ReadElements(serializationContext, element, reader);
					// Is there anything remaining that we haven't read?
					if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element)) 
					{
						TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}							

			}
			// Always called, even after a failure, so the reader ends up past this element's end
			// tag and the caller's loop can go on to the next sibling instead of re-reading the
			// same node.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the given element's attributes.
		/// Modified to deserialize the code-generator template provided property attributes.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be deserialized.</param>
		/// <param name="reader">The XML reader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Assumes the element is an EndLink; for any other type the cast gives null and the
			// property assignments below throw.
			EndLink link = element as EndLink;
			
			if (!serializationContext.Result.Failed)
			{
				// Each attribute is read only while the context has not failed, so one failed
				// property stops the remaining ones from being applied.
				string value = reader.GetAttribute("linkProcessData");
				if (value != null)
				{
					string castedValue;
					// The raw attribute is XML-unescaped before conversion; when conversion fails
					// the value is reported as ignored and the property keeps its current value.
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(value), out castedValue))
					{
						link.LinkProcessData = castedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "linkProcessData", typeof(String), value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value = reader.GetAttribute("actualConfig");
				if (value != null)
				{
					string castedValue;
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(value), out castedValue))
					{
						link.ActualConfig = castedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "actualConfig", typeof(String), value);
					}
				}
			}
		}

		
		/// <summary>
		/// Create an instance of the class at the current XmlReader position. This will create the object only
		/// if the reader is pointing at the XmlTagName or an element that derives from (implements) the monikerTagName.
		/// The Id for the new element will be read from the file if an Id= property is available. Otherwise a new Guid
		/// will be assigned to the new element.
		/// 
		/// This method also emits MissingId or IgnoredPropertyValue errors if needed. Typically, a subclass will not need
		/// to override these methods for most uses. The subclass can override the CreateInstance method if needed to
		/// read additional information before creating the element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">XmlReader to read the element's XML</param>
		/// <param name="partition">Partition where the element is to be created</param>
		/// <returns>Created element or null if unable to instantiate the element.</returns>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateInstance(SerializationContext, XmlReader, Partition)"/>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Check parameters
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");
			#endregion // Check parameters

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) 
			{
				string tagName = reader.LocalName;
				// The exact tag is created here; any other tag is looked up among concrete
				// descendant classes so a derived element stored under its own tag is still
				// recognised.
				if (String.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0) 
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built once, on first need, and reused for every later
					// element read by this serializer instance.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					
					DomainClassInfo domainClass = null;
					if (derivedClasses.TryGetValue(tagName, out domainClass) && (domainClass != null))
					{
						// The cast assumes each descendant's serializer derives from
						// EndLinkSerializer; any other type yields null here.
						EndLinkSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as EndLinkSerializer;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}					
				}
			}
			return element;
		}

		/// <summary>
		/// Create an instance of the class at the current XmlReader position. This will create the object only
		/// if the reader is pointing at the XmlTagName or an element that derives from (implements) the monikerTagName.
		/// The Id for the new element will be read from the file if an Id= property is available. Otherwise a new Guid
		/// will be assigned to the new element.
		/// 
		/// Subclasses may override this method if they need to read information from the XmlReader element
		/// prior to actually creating the instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">XmlReader to read the element's XML</param>
		/// <param name="partition">Partition where the element is to be created</param>
		/// <returns>Created element or null if unable to instantiate the element.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// A missing or empty Id is not an error that stops loading: a fresh Guid is assigned
			// and a MissingId message is recorded.
			string id = reader.GetAttribute("Id");
			try
			{
				Guid newId;
				if (string.IsNullOrEmpty(id))
				{
					newId = Guid.NewGuid();
					TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newId);
				}
				else
				{
					// Accepts the Guid formats that the Guid constructor parses; a malformed value
					// raises FormatException or OverflowException, caught below, and the method
					// returns null.
					newId = new Guid(id);
				}
				return new EndLink(partition,				new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, newId)
				);
			}
			catch (ArgumentNullException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (FormatException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}			
			return null;
		}

		Dictionary<string,DomainClassInfo> derivedClasses;
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, matching the comparison used when the
			// tag is looked up in TryCreateInstance.
			derivedClasses = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(EndLink.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses =  domainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					Type implementationClass = derivedDomainClass.ImplementationClass;
					// Abstract descendants are left out because no instance can be created for
					// them.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (derivedSerializer != null)
						{
							string tagName = derivedSerializer.XmlTagName;
						
							if (!string.IsNullOrEmpty(tagName))
							{
								// Add throws if two descendants declare the same tag name, so tag
								// names must be unique within the hierarchy.
								derivedClasses.Add(tagName, derivedDomainClass);
							}
						}
					}
				}
			}
		}		
		#endregion
		#region Deserialization of monikers
		/// <summary>
		/// Creates the monikers for this element.
		/// Handles derived classes being written as this tag if serializing an element
		/// that needs a moniker.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Check parameters
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
            if (partition == null)
                throw new ArgumentNullException("partition");
			#endregion // Check parameters

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// Only the moniker tag is matched here, not the element tag; references written by
				// descendants are resolved through the descendant moniker table.
				if (String.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0) 
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(tagName, out domainClass) && (domainClass != null))
					{
						EndLinkSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as EndLinkSerializer;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}					
				}
			}
			return moniker;
		}
		
		/// <summary>
		/// Create an instance of the class at the current XmlReader position. This will create the object only
		/// if the reader is pointing at the XmlTagName or an element that derives from (implements) the monikerTagName.
		/// The id for the new element will come from the moniker attribute of the file.
		/// 
		/// This method also emits MissingMoniker or InvalidPropertyValue errors if needed. Typically, a subclass will not need
		/// to override these methods for most uses. The subclass can override the CreateMonikerInstance method if needed to
		/// read additional information before creating the element.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute is unescaped before use; a missing attribute gives an empty or null
			// value, which is reported as MissingMoniker.
			string monikerValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerValue))
			{
				TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			
			try
			{
				// First convert the guid back into a Guid value.
				Guid id = new Guid(monikerValue);

				// Now convert back to a string (which removes any non 'square bracket' wrappers)
				monikerValue = id.ToString("D", CultureInfo.CurrentCulture);

				// Now create the moniker for the object.
				Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, EndLink.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are kept on the moniker only to point error messages
				// at the source of an unresolved reference.
				moniker.Location = serializationContext.Location;

				// The xml reader may provide interface IXmlLineInfo that lets us set the xml line and postion
				// of the moniker. Normally not important, but could help with error reporting.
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
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerValue);
				return null;
			}
			catch (OverflowException)
			{
				TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerValue);
				return null;
			}
		}

		Dictionary<string,DomainClassInfo> derivedClassMonikers;
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are kept here, since a moniker only
			// names an element and creates nothing.
			derivedClassMonikers = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(EndLink.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses =  domainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
					if (derivedSerializer != null)
					{
						string tagName = derivedSerializer.MonikerTagName;
					
						if (!string.IsNullOrEmpty(tagName))
						{
							derivedClassMonikers.Add(tagName, derivedDomainClass);
						}
					}
				}
			}
		}
		#endregion
		#endregion // Custom deserialization methods
		#region Custom serializer methods
		#region Moniker serialization
		/// <summary>
		/// Write the element out as a moniker rather than directly. Stores the element's Id as the moniker value.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check parameters
			if (serializationContext == null) 
				throw new ArgumentNullException("serializationContext");
			if (element == null) 
				throw new ArgumentNullException("element");
			if (writer == null) 
				throw new ArgumentNullException("writer");
			if (sourceRolePlayer == null) 
				throw new ArgumentNullException("sourceRolePlayer");
			if (relSerializer == null) 
				throw new ArgumentNullException("relSerializer");
			#endregion // Check parameters

			// The moniker value is the element Id in "D" form, the same text CreateMonikerInstance
			// produces, so a written reference reads back to the same key.
			string monikerValue = CalculateQualifiedName(serializationContext.Directory, element);

			// Now write the moniker
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}
		#endregion
		#region Serialization of DomainXml
		/// <summary>
		/// Serializes the element to XML.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check parameters
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null) 
				throw new ArgumentNullException("writer");
			#endregion

			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Namespace is used here.

				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);			
			}
			else
			{
				// Not using a namespace here.

				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// The Id is written before the other attributes so the element keeps its identity on
			// reload; CreateInstance reads it back.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Child elements are written only when writing the attributes caused no failure; the
			// end tag is written either way so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();		
		}
		
		/// <summary>
		/// Writes the given element's attributes.
		/// Modified to serialize the code-generator template provided property attributes.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
			EndLink link = element as EndLink;
            
			if (!serializationContext.Result.Failed)
			{
				string value = link.LinkProcessData;
				// Empty or null values are not written at all; on reading, an absent attribute
				// leaves the property at whatever value the element was created with.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(value))
				{
					writer.WriteAttributeString("linkProcessData", value);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value = link.ActualConfig;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(value))
				{
					writer.WriteAttributeString("actualConfig", value);
				}
			}
		}
		#endregion
		#endregion // Custom serializer methods
		#region Convenience methods
		/// <summary>
		/// Return the moniker of the type of storage within the hierarchy. The key may use a type specific identifier instead of the element Id,
		/// for example, a Value. Type qualification will be provided by this class.
		/// </summary>
		/// <param name="directory">Xml serialization directory.</param>
		/// <param name="element">Model element to get the moniker for.</param>
		/// <returns>String containing the unique moniker key value.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion // Check parameters

			// Assumes the element is an EndLink; any other type makes the cast null and the next
			// line throws.
			EndLink instance = element as EndLink;

			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Return additional data that is needed to calculate the qualified name that is not provided by a parent element.
		/// For example, a ModelMoniker can need model information in addition to the element value.
		/// </summary>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion // Check parameters

			// No extra qualifier is needed because the Id alone identifies the element.
			return string.Empty;
		}
		#endregion // Convenience methods
	}
}
