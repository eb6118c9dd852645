using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer EndEventSerializer for Domain Class EndEvent.
	/// </summary>
	public class EndEventSerializer : DomainClassXmlSerializer
	{
		#region Fields

		/// <summary>
		/// Maps an XML tag name to the concrete descendant domain class that tag stands for. It is
		/// filled once, on the first TryCreateInstance call, and reused after that.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Same as derivedClasses, but keyed by moniker tag name. It is filled once, on the first
		/// TryCreateMonikerInstance call.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion // Fields

		#region Constructor

		/// <summary>
		/// EndEventSerializer Constructor.
		/// </summary>
		public EndEventSerializer()
			: base()
		{
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Gets the tag name for the XML element for the EndEvent.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The tag name is empty, so no lookup table, this one or a parent class's, ever
				// maps a tag to EndEvent itself. Only descendants with a non-empty tag can be
				// created through TryCreateInstance.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the tag name for the XML element in the Moniker for the EndEvent.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Empty, so EndEvent is left out of every moniker lookup table that skips empty
				// names.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the attribute name used in the Moniker for the EndEvent.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return string.Empty;
			}
		}

		#endregion // Public Properties

		#region Public Read Methods

		/// <summary>
		/// Deserializes this element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="element">EndEvent to deserialize.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// EndEvent is never read as a standalone element. Its attributes are read through
			// ReadPropertiesFromAttributes.
			throw new NotSupportedException();
		}

		#endregion // Public Read Methods

		#region Public Property Read Handlers

		/// <summary>
		/// Deserializes all properties for the EndEvent from XML attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="element">EndEvent to deserialize.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Every block below checks serializationContext.Result.Failed first. Once a failure is
			// recorded, the remaining attributes are not read, and the properties keep the values
			// they had.
			EndEvent instanceOfEndEvent = element as EndEvent;
		
			#region Deserialize property 'Name'

			// A missing attribute leaves the property unchanged instead of clearing it.
			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("name");
				if (text != null)
				{
					string propertyValue;
					// If the value can't be converted, the failure is reported through
					// IgnoredPropertyValue and reading goes on. The property keeps its previous
					// value.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.Name = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'Name'

			#region Deserialize property 'Description'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("description");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.Description = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'Description'

			#region Deserialize property 'Documentation'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("documentation");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.Documentation = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "documentation", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'Documentation'

			#region Deserialize property 'Extended'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("extended");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.Extended = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "extended", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'Extended'

			#region Deserialize property 'PreviousId'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("previousId");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.PreviousId = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "previousId", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'PreviousId'

			#region Deserialize property 'NextId'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("nextId");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.NextId = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "nextId", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'NextId'

			#region Deserialize property 'Identity'

			// The numeric identifiers are parsed as int. Text such as "abc", or a number outside
			// the int range, is reported as ignored, and the current value stays.
			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("identity");
				if (text != null)
				{
					int propertyValue;
					// An attribute left out on write, because its value was 0, is also absent
					// here. The property then keeps whatever value the element already had.
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.Identity = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "identity", typeof(int), text);
					}
				}

			}

			#endregion // Deserialize property 'Identity'

			#region Deserialize property 'IdActPetri'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("idActPetri");
				if (text != null)
				{
					int propertyValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.IdActPetri = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idActPetri", typeof(int), text);
					}
				}

			}

			#endregion // Deserialize property 'IdActPetri'

			#region Deserialize property 'IdSttPetri'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("idSttPetri");
				if (text != null)
				{
					int propertyValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.IdSttPetri = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), text);
					}
				}

			}

			#endregion // Deserialize property 'IdSttPetri'

			#region Deserialize property 'IdSubProPetri'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("idSubProPetri");
				if (text != null)
				{
					int propertyValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.IdSubProPetri = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), text);
					}
				}

			}

			#endregion // Deserialize property 'IdSubProPetri'

			#region Deserialize property 'IdActAutoPetri'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("idActAutoPetri");
				if (text != null)
				{
					int propertyValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.IdActAutoPetri = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idActAutoPetri", typeof(int), text);
					}
				}

			}

			#endregion // Deserialize property 'IdActAutoPetri'

			#region Deserialize property 'AndGuid'

			if (!serializationContext.Result.Failed)
			{
				// andGuid is read as plain text and not parsed as a Guid. Any string is accepted.
				string text = reader.GetAttribute("andGuid");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.AndGuid = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "andGuid", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'AndGuid'

			#region Deserialize property 'insideCondition'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("insideCondition");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfEndEvent.insideCondition = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "insideCondition", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'insideCondition'

		}

		#endregion // Public Property Read Handlers

		#region Serializer Element and Moniker Factory Methods.

		/// <summary>
		/// Deserializes all Child Elements for the EndEvent from XML elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="element">EndEvent to deserialize.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Tries to create a new instance of an element derived from EndEvent.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		/// <param name="partition">Partition to optionally place the created element in.</param>
		/// <returns>New ModelElement instance or null if element could not be created.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Argument Validation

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

			#endregion // Argument Validation
		
			ModelElement element = null;

			// Only an element node can pick a derived class. At end of input, on a non-element
			// node, or after a failure, the result is null.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
			{
				string qualifiedName = reader.LocalName;
				// Built lazily because the partition's DomainDataDirectory is only available here.
				// The table then stays fixed for the life of this serializer.
				if (derivedClasses == null)
				{
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				DomainClassInfo domainClass = null;
				// Tag names that aren't in the table give null. This includes EndEvent's own empty
				// tag name.
				if (derivedClasses.TryGetValue(qualifiedName, out domainClass) && domainClass != null)
				{
					// The serializer registered for the matched class must be an
					// EndEventSerializer. The actual creation is handed to it through
					// CreateInstance.
					EndEventSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as EndEventSerializer;
					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
		
			return element;
		}

		/// <summary>
		/// Creates a new instance of an element derived from EndEvent.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		/// <param name="partition">Partition to optionally place the created element in.</param>
		/// <returns>New EndEvent instance or null if element could not be created.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// This class never creates an EndEvent directly. Creation only happens through a
			// derived class's serializer, picked in TryCreateInstance.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs an internal Dictionary for quickly matching derived class to serializer.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="domainDataDirectory"><see cref="DomainDataDirectory"/> to use.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, so tag matching can depend on the
			// culture the process runs under.
			derivedClasses = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo xmlClass = domainDataDirectory.GetDomainClass(EndEvent.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = xmlClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					System.Type implClass = derivedClass.ImplementationClass;
					// Abstract descendants can't be instantiated, so they get no entry in the
					// element table.
					if (implClass.IsAbstract)
					{
						continue;
					}
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string qualifiedName = serializer.XmlTagName;
						// Descendants whose serializer has an empty XmlTagName, such as EndEvent's
						// own serializer, are left out.
						if (!string.IsNullOrEmpty(qualifiedName))
						{
							// Add throws if two non-abstract descendants declare the same tag
							// name.
							derivedClasses.Add(qualifiedName, derivedClass);
						}
					}
				}
			}
		}

		#endregion // Serializer Element and Moniker Factory Methods.

		#region Serializer Moniker Factory Methods

		/// <summary>
		/// Tries to create a new instance of an element derived from EndEvent within a Moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		/// <param name="sourceRolePlayer">This is the ModelElement reference by this element.</param>
		/// <param name="relDomainClassId">This is the DomainClassId of the relationship with the Source Role.</param>
		/// <param name="partition">Partition to optionally place the created element in.</param>
		/// <returns>New Moniker instance or null if element could not be created.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			#region Argument Validation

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

			#endregion // Argument Validation
		
			Moniker moniker = null;

			// Same guards as TryCreateInstance: a moniker is resolved only from an element node
			// when no failure has been recorded.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
			{
				string qualifiedName = reader.LocalName;
				if (derivedClassMonikers == null)
				{
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				DomainClassInfo domainClass = null;
				if (derivedClassMonikers.TryGetValue(qualifiedName, out domainClass) && domainClass != null)
				{
					EndEventSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as EndEventSerializer;
					// The relationship id and the source role player are passed on unchanged to
					// the derived serializer.
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
		
			return moniker;
		}

		/// <summary>
		/// Creates a new instance of an element derived from EndEvent within a Moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		/// <param name="sourceRolePlayer">This is the ModelElement reference by this element.</param>
		/// <param name="relDomainClassId">This is the DomainClassId of the relationship with the Source Role.</param>
		/// <param name="partition">Partition to optionally place the created element in.</param>
		/// <returns>New Moniker instance or null if element could not be created.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			// EndEvent can't be referenced through a moniker of its own. Only a derived serializer
			// can create one.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs an internal Dictionary for quickly matching derived class Moniker to serializer.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="domainDataDirectory"><see cref="DomainDataDirectory"/> to use.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are not skipped here. Only an empty
			// moniker tag name leaves a class out.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo xmlClass = domainDataDirectory.GetDomainClass(EndEvent.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = xmlClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string qualifiedName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(qualifiedName))
						{
							// Add throws if two descendants declare the same moniker tag name.
							derivedClassMonikers.Add(qualifiedName, derivedClass);
						}
					}
				}
			}
		}

		#endregion // Serializer Moniker Factory Methods

		#region Public Write Methods

		/// <summary>
		/// Serializes Source ModelElments as a Moniker XML node.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during serialization.</param>
		/// <param name="element">EndEvent to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write serialized data to.</param>
		/// <param name="sourceRolePlayer">This is the ModelElement reference by this element.</param>
		/// <param name="relSerializer">This is the DomainRelationshipXmlSserializer of the relationship with the Source Role.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Reports that EndEvent can't be written as a moniker, and writes nothing to the
			// writer.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "EndEvent");
		}

		/// <summary>
		/// Serializes this element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during serialization.</param>
		/// <param name="element">EndEvent to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write serialized data to.</param>
		/// <param name="rootElementSettings">RootElementSettings contains information about external uri references and all top-level elements.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing as a standalone element is not supported. The attributes are written through
			// WritePropertiesAsAttributes.
			throw new NotSupportedException();
		}

		#endregion // Public Write Methods

		#region Public Property Write Handlers

		/// <summary>
		/// Serializes all properties for the EndEvent as XML attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during serialization.</param>
		/// <param name="element">EndEvent to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write serialized data to.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Each property is written only while no failure has been recorded. After the first
			// failure, the attributes that follow are left out of the output.
			EndEvent instanceOfEndEvent = element as EndEvent;
		
			#region Serialize property 'Name'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfEndEvent.Name;
				// Null and empty strings are both left out. On reading, an absent attribute leaves
				// the property unchanged, so neither value round-trips as a clear.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("name", propertyValue);
				}
			}

			#endregion // Serialize property 'Name'

			#region Serialize property 'Description'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfEndEvent.Description;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("description", propertyValue);
				}
			}

			#endregion // Serialize property 'Description'

			#region Serialize property 'Documentation'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfEndEvent.Documentation;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("documentation", propertyValue);
				}
			}

			#endregion // Serialize property 'Documentation'

			#region Serialize property 'Extended'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfEndEvent.Extended;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("extended", propertyValue);
				}
			}

			#endregion // Serialize property 'Extended'

			#region Serialize property 'PreviousId'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfEndEvent.PreviousId;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("previousId", propertyValue);
				}
			}

			#endregion // Serialize property 'PreviousId'

			#region Serialize property 'NextId'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfEndEvent.NextId;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("nextId", propertyValue);
				}
			}

			#endregion // Serialize property 'NextId'

			#region Serialize property 'Identity'

			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfEndEvent.Identity;
				// GetString can record a failure in the context. That is why Result.Failed is
				// checked again before writing.
				string text = SerializationUtilities.GetString<int>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// A zero value is left out unless WriteOptionalPropertiesWithDefaultValue is
					// set. For example, Identity 0 writes nothing, while Identity 12 writes
					// identity="12". The check compares the text ordinally, so only the exact
					// string "0" counts as zero.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(text, "0") != 0))
					{
						writer.WriteAttributeString("identity", text);
					}
				}
			}

			#endregion // Serialize property 'Identity'

			#region Serialize property 'IdActPetri'

			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfEndEvent.IdActPetri;
				string text = SerializationUtilities.GetString<int>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The same zero rule applies: idActPetri is written only when the text differs
					// from "0", or when optional defaults are requested.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(text, "0") != 0))
					{
						writer.WriteAttributeString("idActPetri", text);
					}
				}
			}

			#endregion // Serialize property 'IdActPetri'

			#region Serialize property 'IdSttPetri'

			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfEndEvent.IdSttPetri;
				string text = SerializationUtilities.GetString<int>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(text, "0") != 0))
					{
						writer.WriteAttributeString("idSttPetri", text);
					}
				}
			}

			#endregion // Serialize property 'IdSttPetri'

			#region Serialize property 'IdSubProPetri'

			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfEndEvent.IdSubProPetri;
				string text = SerializationUtilities.GetString<int>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(text, "0") != 0))
					{
						writer.WriteAttributeString("idSubProPetri", text);
					}
				}
			}

			#endregion // Serialize property 'IdSubProPetri'

			#region Serialize property 'IdActAutoPetri'

			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfEndEvent.IdActAutoPetri;
				string text = SerializationUtilities.GetString<int>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(text, "0") != 0))
					{
						writer.WriteAttributeString("idActAutoPetri", text);
					}
				}
			}

			#endregion // Serialize property 'IdActAutoPetri'

			#region Serialize property 'AndGuid'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfEndEvent.AndGuid;
				// Unlike the other strings, an empty AndGuid is written, as andGuid="". Only null
				// is left out.
				if (!serializationContext.Result.Failed && propertyValue != null)
				{
					// A text value of exactly "0" is treated like a default and left out, unless
					// optional defaults are requested.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(propertyValue, "0") != 0))
					{
						writer.WriteAttributeString("andGuid", propertyValue);
					}
				}
			}

			#endregion // Serialize property 'AndGuid'

			#region Serialize property 'insideCondition'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfEndEvent.insideCondition;
				// The text is written as given. The writer takes care of escaping on output, which
				// the UnescapeXmlString call undoes on read.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("insideCondition", propertyValue);
				}
			}

			#endregion // Serialize property 'insideCondition'

		}

		#endregion // Public Property Write Handlers

		#region Serializer Element Factory Methods.

		/// <summary>
		/// Serializes all Child Elements for the EndEvent as XML elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during serialization.</param>
		/// <param name="element">EndEvent to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write serialized data to.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		#endregion // Serializer Element Factory Methods.

		#region Custom Serializer Moniker Helpers

		/// <summary>
		/// Calculates the QualifiedName field used by deserializer to create EndEvent from a Model.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">EndEvent to deserialize.</param>
		/// <returns>string qualified name to use in serialized model.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Argument Validation

			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			#endregion // Argument Validation

			EndEvent instanceOfEndEvent = element as EndEvent;
			// The qualified name comes from the element that embeds this EndEvent, so it is worked
			// out up the embedding chain through each parent's serializer.
			ModelElement parent = DomainClassInfo.FindEmbeddingElement(instanceOfEndEvent);
			if (parent != null)
			{
				// The serializer found for the parent's domain class is used without a null check.
				// A parent class needs a registered serializer.
				DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, parent);
			}
			// An EndEvent with no embedding parent gets an empty qualified name.
			return string.Empty;
		}

		/// <summary>
		/// Calculates the Moniker MkElement label used by deserializer to create within a Moniker used by Relationship.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">EndEvent to deserialize.</param>
		/// <returns>string qualified tag name to use in moniker.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Argument Validation

			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			#endregion // Argument Validation

			EndEvent instanceOfEndEvent = element as EndEvent;
			// Like CalculateQualifiedName, the moniker qualifier is taken from the embedding
			// parent's serializer. An unembedded element gets an empty qualifier.
			ModelElement parent = DomainClassInfo.FindEmbeddingElement(instanceOfEndEvent);
			if (parent != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, parent);
			}
			return string.Empty;
		}

		#endregion // Custom Serializer Moniker Helpers
	}
}
