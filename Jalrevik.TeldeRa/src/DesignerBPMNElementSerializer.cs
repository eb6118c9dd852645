using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer DesignerBPMNElementSerializer for Domain Class DesignerBPMNElement.
	/// </summary>
	public class DesignerBPMNElementSerializer : DomainClassXmlSerializer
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
		/// DesignerBPMNElementSerializer Constructor.
		/// </summary>
		public DesignerBPMNElementSerializer()
			: base()
		{
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Gets the tag name for the XML element for the DesignerBPMNElement.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the tag name for the XML element in the Moniker for the DesignerBPMNElement.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the attribute name used in the Moniker for the DesignerBPMNElement.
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
		/// <param name="element">DesignerBPMNElement to deserialize.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			throw new NotSupportedException();
		}

		#endregion // Public Read Methods

		#region Public Property Read Handlers

		/// <summary>
		/// Deserializes all properties for the DesignerBPMNElement from XML attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="element">DesignerBPMNElement to deserialize.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			DesignerBPMNElement instanceOfDesignerBPMNElement = element as DesignerBPMNElement;

			#region Deserialize property 'Identity'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("identity");
				if (text != null)
				{
					int propertyValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.Identity = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "identity", typeof(int), text);
					}
				}

			}

			#endregion // Deserialize property 'Identity'

			#region Deserialize property 'Name'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("name");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.Name = propertyValue;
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
						instanceOfDesignerBPMNElement.Description = propertyValue;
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
						instanceOfDesignerBPMNElement.Documentation = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "documentation", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'Documentation'

			#region Deserialize property 'Rules'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("rules");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.Rules = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "rules", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'Rules'

			#region Deserialize property 'Connectors'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("connectors");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.Connectors = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "connectors", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'Connectors'

			#region Deserialize property 'Extended'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("extended");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.Extended = propertyValue;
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
						instanceOfDesignerBPMNElement.PreviousId = propertyValue;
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
						instanceOfDesignerBPMNElement.NextId = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "nextId", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'NextId'

			#region Deserialize property 'InsDescription'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("insDescription");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.InsDescription = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "insDescription", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'InsDescription'

			#region Deserialize property 'InsideCondition'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("insideCondition");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.InsideCondition = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "insideCondition", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'InsideCondition'

			#region Deserialize property 'AndGuid'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("andGuid");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.AndGuid = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "andGuid", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'AndGuid'

			#region Deserialize property 'InOutProperty'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("inOutProperty");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.InOutProperty = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "inOutProperty", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'InOutProperty'

			#region Deserialize property 'Ciclo'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("ciclo");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.Ciclo = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "ciclo", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'Ciclo'

			#region Deserialize property 'IdActPetri'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("idActPetri");
				if (text != null)
				{
					int propertyValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.IdActPetri = propertyValue;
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
						instanceOfDesignerBPMNElement.IdSttPetri = propertyValue;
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
						instanceOfDesignerBPMNElement.IdSubProPetri = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), text);
					}
				}

			}

			#endregion // Deserialize property 'IdSubProPetri'

			#region Deserialize property 'InputOutputIdSubprocess'

			if (!serializationContext.Result.Failed)
			{
				string text = reader.GetAttribute("inputOutputIdSubprocess");
				if (text != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(text), out propertyValue))
					{
						instanceOfDesignerBPMNElement.InputOutputIdSubprocess = propertyValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "inputOutputIdSubprocess", typeof(string), text);
					}
				}

			}

			#endregion // Deserialize property 'InputOutputIdSubprocess'

		}

		#endregion // Public Property Read Handlers

		#region Serializer Element and Moniker Factory Methods.

		/// <summary>
		/// Deserializes all Child Elements for the DesignerBPMNElement from XML elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="element">DesignerBPMNElement to deserialize.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Tries to create a new instance of an element derived from DesignerBPMNElement.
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

			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
			{
				string qualifiedName = reader.LocalName;
				if (derivedClasses == null)
				{
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				DomainClassInfo domainClass = null;
				if (derivedClasses.TryGetValue(qualifiedName, out domainClass) && domainClass != null)
				{
					DesignerBPMNElementSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DesignerBPMNElementSerializer;
					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}

			return element;
		}

		/// <summary>
		/// Creates a new instance of an element derived from DesignerBPMNElement.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		/// <param name="partition">Partition to optionally place the created element in.</param>
		/// <returns>New DesignerBPMNElement instance or null if element could not be created.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs an internal Dictionary for quickly matching derived class to serializer.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="domainDataDirectory"><see cref="DomainDataDirectory"/> to use.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClasses = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo xmlClass = domainDataDirectory.GetDomainClass(DesignerBPMNElement.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = xmlClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					System.Type implClass = derivedClass.ImplementationClass;
					if (implClass.IsAbstract)
					{
						continue;
					}
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string qualifiedName = serializer.XmlTagName;
						if (!string.IsNullOrEmpty(qualifiedName))
						{
							derivedClasses.Add(qualifiedName, derivedClass);
						}
					}
				}
			}
		}

		#endregion // Serializer Element and Moniker Factory Methods.

		#region Serializer Moniker Factory Methods

		/// <summary>
		/// Tries to create a new instance of an element derived from DesignerBPMNElement within a Moniker.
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
					DesignerBPMNElementSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DesignerBPMNElementSerializer;
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}

			return moniker;
		}

		/// <summary>
		/// Creates a new instance of an element derived from DesignerBPMNElement within a Moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read serialized data from.</param>
		/// <param name="sourceRolePlayer">This is the ModelElement reference by this element.</param>
		/// <param name="relDomainClassId">This is the DomainClassId of the relationship with the Source Role.</param>
		/// <param name="partition">Partition to optionally place the created element in.</param>
		/// <returns>New Moniker instance or null if element could not be created.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs an internal Dictionary for quickly matching derived class Moniker to serializer.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during deserialization.</param>
		/// <param name="domainDataDirectory"><see cref="DomainDataDirectory"/> to use.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo xmlClass = domainDataDirectory.GetDomainClass(DesignerBPMNElement.DomainClassId);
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
		/// <param name="element">DesignerBPMNElement to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write serialized data to.</param>
		/// <param name="sourceRolePlayer">This is the ModelElement reference by this element.</param>
		/// <param name="relSerializer">This is the DomainRelationshipXmlSserializer of the relationship with the Source Role.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "DesignerBPMNElement");
		}

		/// <summary>
		/// Serializes this element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during serialization.</param>
		/// <param name="element">DesignerBPMNElement to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write serialized data to.</param>
		/// <param name="rootElementSettings">RootElementSettings contains information about external uri references and all top-level elements.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			throw new NotSupportedException();
		}

		#endregion // Public Write Methods

		#region Public Property Write Handlers

		/// <summary>
		/// Serializes all properties for the DesignerBPMNElement as XML attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during serialization.</param>
		/// <param name="element">DesignerBPMNElement to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write serialized data to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			DesignerBPMNElement instanceOfDesignerBPMNElement = element as DesignerBPMNElement;

			#region Serialize property 'Identity'

			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfDesignerBPMNElement.Identity;
				string text = SerializationUtilities.GetString<int>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(text, "0") != 0))
					{
						writer.WriteAttributeString("identity", text);
					}
				}
			}

			#endregion // Serialize property 'Identity'

			#region Serialize property 'Name'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.Name;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("name", propertyValue);
				}
			}

			#endregion // Serialize property 'Name'

			#region Serialize property 'Description'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.Description;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("description", propertyValue);
				}
			}

			#endregion // Serialize property 'Description'

			#region Serialize property 'Documentation'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.Documentation;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("documentation", propertyValue);
				}
			}

			#endregion // Serialize property 'Documentation'

			#region Serialize property 'Rules'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.Rules;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("rules", propertyValue);
				}
			}

			#endregion // Serialize property 'Rules'

			#region Serialize property 'Connectors'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.Connectors;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("connectors", propertyValue);
				}
			}

			#endregion // Serialize property 'Connectors'

			#region Serialize property 'Extended'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.Extended;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("extended", propertyValue);
				}
			}

			#endregion // Serialize property 'Extended'

			#region Serialize property 'PreviousId'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.PreviousId;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("previousId", propertyValue);
				}
			}

			#endregion // Serialize property 'PreviousId'

			#region Serialize property 'NextId'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.NextId;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("nextId", propertyValue);
				}
			}

			#endregion // Serialize property 'NextId'

			#region Serialize property 'InsDescription'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.InsDescription;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("insDescription", propertyValue);
				}
			}

			#endregion // Serialize property 'InsDescription'

			#region Serialize property 'InsideCondition'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.InsideCondition;
				if (!serializationContext.Result.Failed && propertyValue != null && propertyValue != " ")
				{
					writer.WriteAttributeString("insideCondition", propertyValue);
				}
			}

			#endregion // Serialize property 'InsideCondition'

			#region Serialize property 'AndGuid'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.AndGuid;
				if (!serializationContext.Result.Failed && propertyValue != null && propertyValue != "0")
				{
					writer.WriteAttributeString("andGuid", propertyValue);
				}
			}

			#endregion // Serialize property 'AndGuid'

			#region Serialize property 'InOutProperty'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.InOutProperty;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("inOutProperty", propertyValue);
				}
			}

			#endregion // Serialize property 'InOutProperty'

			#region Serialize property 'Ciclo'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.Ciclo;
				if (!serializationContext.Result.Failed && propertyValue != null && propertyValue != "0")
				{
					writer.WriteAttributeString("ciclo", propertyValue);
				}
			}

			#endregion // Serialize property 'Ciclo'

			#region Serialize property 'IdActPetri'

			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfDesignerBPMNElement.IdActPetri;
				string text = SerializationUtilities.GetString<int>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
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
				int propertyValue = instanceOfDesignerBPMNElement.IdSttPetri;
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
				int propertyValue = instanceOfDesignerBPMNElement.IdSubProPetri;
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

			#region Serialize property 'InputOutputIdSubprocess'

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfDesignerBPMNElement.InputOutputIdSubprocess;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("inputOutputIdSubprocess", propertyValue);
				}
			}

			#endregion // Serialize property 'InputOutputIdSubprocess'

		}

		#endregion // Public Property Write Handlers

		#region Serializer Element Factory Methods.

		/// <summary>
		/// Serializes all Child Elements for the DesignerBPMNElement as XML elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing options to use during serialization.</param>
		/// <param name="element">DesignerBPMNElement to serialize.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write serialized data to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		#endregion // Serializer Element Factory Methods.

		#region Custom Serializer Moniker Helpers

		/// <summary>
		/// Calculates the QualifiedName field used by deserializer to create DesignerBPMNElement from a Model.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">DesignerBPMNElement to deserialize.</param>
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

			DesignerBPMNElement instanceOfDesignerBPMNElement = element as DesignerBPMNElement;
			ModelElement parent = DomainClassInfo.FindEmbeddingElement(instanceOfDesignerBPMNElement);
			if (parent != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, parent);
			}
			return string.Empty;
		}

		/// <summary>
		/// Calculates the Moniker MkElement label used by deserializer to create within a Moniker used by Relationship.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">DesignerBPMNElement to deserialize.</param>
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

			DesignerBPMNElement instanceOfDesignerBPMNElement = element as DesignerBPMNElement;
			ModelElement parent = DomainClassInfo.FindEmbeddingElement(instanceOfDesignerBPMNElement);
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
