using System;
using System.Diagnostics;
using System.Xml;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

#pragma warning disable 1591 // disable warnings for missing XML documentation

///////////////////////////////////////////////////////////////////////////////
//
// Serialization code for the BPM domain model.
//
namespace Jalrevik.TeldeRa
{
	#region ActivityEventSerializer
	/// <summary>
	/// ActivityEventSerializer
	/// </summary>
	public class ActivityEventSerializer : DomainClassXmlSerializer
	{
		/// <summary>
		/// This table maps XML element tag names to concrete descendant classes. It is filled on
		/// first use by ConstructDerivedClassesLookupTable.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// This table maps moniker tag names to descendant classes. It is filled on first use by
		/// ConstructDerivedClassMonikersLookupTable.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor
		/// <summary>
		/// ActivityEventSerializer Constructor.
		/// </summary>
		public ActivityEventSerializer()
			: base()
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets the XmlTagName for this XmlSerializer when it serializes an specific
		/// ModelElement. The current instance of the ModelElement being serialized
		/// should determine the XmlTagName to be used.
		/// </summary>
		/// <remarks>
		/// In this element will always return an empty string, since the element is abstract
		/// abstract classes should serialize using the XmlTagName of its descendants.
		/// </remarks>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// An empty tag name keeps this abstract class out of every derived-class lookup
				// table, including those built by its ancestors.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the XmlTagName for a Moniker for thie Element.
		/// </summary>
		/// <remarks>
		/// In this element will always return an empty string, since the element is abstract
		/// abstract classes should serialize using the XmlTagName of its descendants.
		/// </remarks>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the name of an XmlAttribute whose value is the Id of a moniker element
		/// for the ModelElement.
		/// </summary>
		/// <remarks>
		/// In this element will always return an empty string, since the element is abstract
		/// abstract classes should serialize using the XmlTagName of its descendants.
		/// </remarks>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion

		#region Read Methods
		/// <summary>
		/// Deserializes the properties and elements of a ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement to deserialize into.</param>
		/// <param name="reader">Xml representation of a ModelElement.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Must not be an abstract class, if serialization is defined.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Deserialize the properties specified as Xml attributes.
		/// Don't set the read-only properties.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element to deserialize into.</param>
		/// <param name="reader">Xml Reader pointing at the element to be deserialized.</param>
		protected	virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Every property assignment below goes through this cast, so the element passed in is
			// expected to be an ActivityEvent or a descendant of it.
			ActivityEvent instanceOfActivityEvent = element as ActivityEvent;
		
			#region String type
			// Each attribute block runs only while the context has not failed. After the first
			// failure, the remaining attributes are left at their current values.
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("type");
				// A missing attribute leaves the property unchanged, so the element keeps whatever
				// value it had when it was created.
				if (attributeValue != null)
				{
					string typeValue;
		
					// The value is unescaped before conversion. A value that cannot be converted
					// is reported as an ignored property, and reading continues with the next
					// attribute.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out typeValue))
					{
						instanceOfActivityEvent.Type = typeValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"type", typeof(string), attributeValue);
					}
				}
			}
			#endregion
		
			#region String documentation
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("documentation");
				if (attributeValue != null)
				{
					string documentationValue;
		
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out documentationValue))
					{
						instanceOfActivityEvent.Documentation = documentationValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"documentation", typeof(string), attributeValue);
					}
				}
			}
			#endregion
		
			#region String previousId
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("previousId");
				if (attributeValue != null)
				{
					string previousIdValue;
		
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out previousIdValue))
					{
						instanceOfActivityEvent.PreviousId = previousIdValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"previousId", typeof(string), attributeValue);
					}
				}
			}
			#endregion
		
			#region String nextId
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("nextId");
				if (attributeValue != null)
				{
					string nextIdValue;
		
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out nextIdValue))
					{
						instanceOfActivityEvent.NextId = nextIdValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"nextId", typeof(string), attributeValue);
					}
				}
			}
			#endregion
		
			#region Int32 identity
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("identity");
				if (attributeValue != null)
				{
					int identityValue;
		
					// Identity must parse as a 32-bit integer. Text such as "12a" or a value
					// beyond the Int32 range is ignored and reported, and the previous Identity is
					// kept.
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeValue), out identityValue))
					{
						instanceOfActivityEvent.Identity = identityValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"identity", typeof(int), attributeValue);
					}
				}
			}
			#endregion
		
			#region String name
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("name");
				if (attributeValue != null)
				{
					string nameValue;
		
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out nameValue))
					{
						instanceOfActivityEvent.Name = nameValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"name", typeof(string), attributeValue);
					}
				}
			}
			#endregion
		
			#region String eventDefinition
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("eventDefinition");
				if (attributeValue != null)
				{
					string eventDefinitionValue;
		
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out eventDefinitionValue))
					{
						instanceOfActivityEvent.EventDefinition = eventDefinitionValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"eventDefinition", typeof(string), attributeValue);
					}
				}
			}
			#endregion
		
			#region String description
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("description");
				if (attributeValue != null)
				{
					string descriptionValue;
		
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out descriptionValue))
					{
						instanceOfActivityEvent.Description = descriptionValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"description", typeof(string), attributeValue);
					}
				}
			}
			#endregion
		
			#region Int32 idActPetri
			if(!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("idActPetri");
				if (attributeValue != null)
				{
					int idActPetriValue;
		
					// The same rule applies to IdActPetri: a non-integer or out-of-range value is
					// reported and skipped.
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeValue), out idActPetriValue))
					{
						instanceOfActivityEvent.IdActPetri = idActPetriValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"idActPetri", typeof(int), attributeValue);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Deserialize all ModelElements stored as children of a ModelElement's Xml Element.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element to deserialize into.</param>
		/// <param name="reader">Xml Reader pointing at the element to be deserialized.</param>
		protected	virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		#endregion

		#region TryCreateInstance
		/// <summary>
		/// Check if there is a specific XmlSerializer for the type of Xml Element the reader is pointing to,
		/// and if it exists, create a ModelElement instance.
		/// </summary>
		/// <param name="serializationContext">The Serialization Context.</param>
		/// <param name="reader">Xml representation of a ModelElement.</param>
		/// <param name="partition">The Partition where the ModelElement should be created.</param>
		/// <returns>A ModelElement in case a derived serializer was found, null otherwise.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Arguments are validated before the context is read, so a null context throws rather
			// than being treated as a failed result.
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

			// Nothing is created once an earlier step has failed, or when the reader is at end of
			// file or on a non-element node such as whitespace or an end tag.
			if (!serializationContext.Result.Failed &&
				(!reader.EOF) &&
				(reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// The lookup table is built once, on first use, and then reused by every later
				// call on this serializer instance. Descendants registered after that first call
				// are not picked up.
				if (this.derivedClasses == null)
				{
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				}

				DomainClassInfo type = null;
				// An unknown tag leaves element null, which tells the caller that no derived
				// serializer claimed this XML element.
				if (this.derivedClasses.TryGetValue(localName, out type) && type != null)
				{
					// The serializer is fetched by the derived class id, and CreateInstance is
					// called on it. This serializer's own CreateInstance throws, so creation must
					// always be delegated to a descendant.
					ActivityEventSerializer derivedSerializer = serializationContext.Directory.GetSerializer(type.Id) as ActivityEventSerializer;
					element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
				}
			}

			return element;
		}

		/// <summary>
		/// This method must be implemented, but will never get called.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">The XmlReader with the Model information.</param>
		/// <param name="partition">The target Partition for the instance to be created.</param>
		/// <returns>A ModelElement as result of the creation.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// This method must be overridden to satisfy the abstract member.
			throw new System.NotSupportedException();
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tag names are matched with the current culture's case-sensitive comparer, so a tag
			// read from a file must match a derived serializer's XmlTagName exactly. Add throws if
			// two concrete descendants report the same tag name, so tag names must be unique
			// across all descendants of ActivityEvent.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ActivityEvent.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedInfos = domainClassInfo.AllDescendants;
			
			if (derivedInfos != null) 
			{
				foreach(DomainClassInfo derivedInfo in derivedInfos)
				{
					Type derivedType = derivedInfo.ImplementationClass;
					// Abstract descendants are skipped because they cannot be instantiated from an
					// element. Their serializers would also return an empty XmlTagName, as this
					// one does.
					if (!derivedType.IsAbstract) 
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedInfo.Id);
	
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							// Serializers with no tag name are left out, so an element whose name
							// is empty never resolves to a class here.
							if (!string.IsNullOrEmpty(derivedXmlTagName)) 
							{
								this.derivedClasses.Add(derivedXmlTagName, derivedInfo);
							}
						}
					}
				}
			}
		}
		#endregion

		#region TryCreateMonikerInstance
		/// <summary>
		/// Check if there is a DomainClassXmlSerializer for a derived class represented by a Moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">Xml information about the ModelElement to be created.</param>
		/// <param name="sourceRolePlayer">ModelElement playing the source role for the new Element.</param>
		/// <param name="relDomainClassId">The Relationship that the Element to be created is playing a source role of.</param>
		/// <param name="partition">The Partition where the Element will be hosted. This is the Partition of the source role player.</param>
		/// <returns>Returns a Moniker or null.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext,
			XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// All four arguments are checked up front, because each is used either in building the
			// table or in the delegated call.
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

			// The same guard as for elements applies: a failed context, end of file or a
			// non-element node returns a null moniker.
			if (!serializationContext.Result.Failed &&
				(!reader.EOF) &&
				(reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// The moniker table is built lazily, separately from the element table, because
				// moniker tags and element tags can differ for the same class.
				if (this.derivedClassMonikers == null)
				{
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				}

				DomainClassInfo type = null;
				if (this.derivedClassMonikers.TryGetValue(localName, out type) && type != null)
				{
					// Moniker creation is delegated to the descendant's serializer, because
					// CreateMonikerInstance here always throws.
					ActivityEventSerializer derivedSerializer = serializationContext.Directory.GetSerializer(type.Id) as ActivityEventSerializer;
					moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}

			return moniker;
		}

		/// <summary>
		/// This method must be implemented, but will never get called.
		/// </summary>
		protected	override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader,
			ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This method must be overridden to satisfy the abstract member.
			throw new System.NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, this table does not skip abstract descendants. Any
			// descendant serializer that reports a non-empty MonikerTagName is included. Duplicate
			// moniker tag names make Add throw.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ActivityEvent.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedInfos = domainClassInfo.AllDescendants;
			
			if (derivedInfos != null) 
			{
				foreach(DomainClassInfo derivedInfo in derivedInfos)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedInfo.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;
					
						if (!string.IsNullOrEmpty(derivedMonikerTagName)) 
						{
							this.derivedClassMonikers.Add(derivedMonikerTagName, derivedInfo);
						}
					}
				}
			}
		}
		#endregion
		#region Write Methods
		/// <summary>
		/// Serializes the provided element as a moniker. A moniker is the namespace qualified name of a 
		/// ModelElement along with any monikers for any subsidiary root model elements.
		/// If a ModelElement cannot be dereferenced from a moniker its entire data should be written
		/// </summary>
		/// <param name="serializationContext">The Serialization Context for this serialization.</param>
		/// <param name="element">ModelElement to serialize.</param>
		/// <param name="writer">The XmlWriter to serialize into.</param>
		public override void WriteMoniker(SerializationContext serializationContext, 
			ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Events are never written as monikers. Any request to do so only records a message in
			// the context, and nothing is written to the writer.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ActivityEvent");
		}

		/// <summary>
		/// Serialize the element to the writer using the serialization context.
		/// </summary>
		/// <param name="serializationContext">The Serialization Context for this serialization.</param>
		/// <param name="element">ModelElement to be serialized.</param>
		/// <param name="writer">The XmlWriter to serialize into.</param>
		/// <param name="rootElementSettings">The settings for the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Must not be an abstract class, if serialization is defined.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Serializes the properties for a ModelElement instance.
		/// </summary>
		/// <param name="serializationContext">The Serialization Context for this serialization.</param>
		/// <param name="element">The ModelElement to be serialized.</param>
		/// <param name="writer">XmlWriter to be used for serialization.</param>
		protected	virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			ActivityEvent instanceOfActivityEvent = element as ActivityEvent;
												// Type property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfActivityEvent.Type;
				// String properties that are null or empty are not written. On reading, a missing
				// attribute leaves the property unchanged, so an empty value does not survive a
				// round trip as an explicit attribute.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("type", propertyValue);
				}
			}
								// Documentation property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfActivityEvent.Documentation;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("documentation", propertyValue);
				}
			}
								// PreviousId property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfActivityEvent.PreviousId;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("previousId", propertyValue);
				}
			}
								// NextId property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfActivityEvent.NextId;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("nextId", propertyValue);
				}
			}
								// Identity property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfActivityEvent.Identity;
				// Identity is always written, including when it is 0, unlike IdActPetri below.
				string propertyValueString = SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("identity", propertyValueString);
				}
			}
								// Name property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				// A null or empty name is not written, so the element is saved without a name
				// attribute.
				string elementName = instanceOfActivityEvent.Name;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(elementName))
				{
					writer.WriteAttributeString("name", elementName);
				}
			}
								// EventDefinition property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfActivityEvent.EventDefinition;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("eventDefinition", propertyValue);
				}
			}
								// Description property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				string propertyValue = instanceOfActivityEvent.Description;
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propertyValue))
				{
					writer.WriteAttributeString("description", propertyValue);
				}
			}
								// IdActPetri property as element attribute.
					if (!serializationContext.Result.Failed)
			{
				int propertyValue = instanceOfActivityEvent.IdActPetri;
				string propertyValueString = SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// Only serialize if the property value is other than the default.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueString, "0") != 0)
					{
						writer.WriteAttributeString("idActPetri", propertyValueString);
					}
				}
			}
		}

		/// <summary>
		/// Serializes the ModelElements that can be stored as children of this ModelElement.
		/// </summary>
		/// <param name="serializationContext">The Serialization Context for this serialization.</param>
		/// <param name="element">The ModelElement to be serialized.</param>
		/// <param name="writer">XmlWriter to be used for serialization.</param>
		protected	virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion
		#region Qualified Name
		/// <summary>
		/// Given a ModelElement instance for which this serializer is specified to serialize, the
		/// XmlSerializerDirectory will request this serializer to calculate the qualified name for the
		/// ModelElement.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory to be used to help with calculation of the QualifiedName.</param>
		/// <param name="element">ModelElement.</param>
		/// <returns>Returns the qualified name for the ModelElement instance using the XmlSerializerDirectory to
		/// retrive namespace qualifier prefixes.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Both arguments are required, because the directory and the element are each used in
			// the delegated lookup.
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			ActivityEvent subject = element as ActivityEvent;

			// The qualified name is taken from the containing Activities element, so events held
			// by the same container share that container's qualified name. An event with no
			// container gets an empty string.
			ModelElement containingElement = subject.Activities;
			if (containingElement != null)
			{
				// The container's own serializer is looked up by its domain class id, so each
				// container type supplies its own naming rule.
				DomainClassXmlSerializer containingSerializer = directory.GetSerializer(containingElement.GetDomainClass().Id);
				return containingSerializer.CalculateQualifiedName(directory, containingElement);
			}

			return string.Empty;
		}

		/// <summary>
		/// Given a ModelElement instance for which this Serializer is specified to serialize, the 
		/// XmlSerializerDirectory will request this serializer to return the Qualifier for the 
		/// ModelElement which is to be used as prefix of the Moniker. The qualifier for a top level element
		/// should be the XmlTag qualified with its namespace.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory to be used to get the namespace prefixes.</param>
		/// <param name="element">ModelElement.</param>
		/// <returns>A qualifier for the ModelElement instance using the XmlSerializerDirectory to get the namespace
		/// prefixes.</returns>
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

			ActivityEvent subject = element as ActivityEvent;

			// The moniker qualifier is delegated to the container in the same way, and is empty
			// when there is no container.
			ModelElement containingElement = subject.Activities;
			if (containingElement != null)
			{
				DomainClassXmlSerializer containingSerializer = directory.GetSerializer(containingElement.GetDomainClass().Id);
				return containingSerializer.GetMonikerQualifier(directory, containingElement);
			}

			return string.Empty;
		}
		#endregion
	}
	#endregion

}
#pragma warning restore 1591
