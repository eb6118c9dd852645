using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using System.Globalization;
using System.IO;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializes instances of class StartEventReferencesConditions.
	/// </summary>
	public class StartEventReferencesConditionsSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// These map a descendant's XML tag to its class and are filled lazily by the Construct
		/// methods.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// These map a descendant's moniker tag to its class.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		public StartEventReferencesConditionsSerializer()
		{
		}
	
		/// <summary>Returns xml tag name for the StartEventReferencesConditions class.</summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "startEventReferencesConditions";
			}
		}
	
		/// <summary>Returns moniker tag name for the StartEventReferencesConditions class.</summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return String.Empty;
			}
		}
		
		/// <summary>Returns moniker attribute name for the StartEventReferencesConditions class.</summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return String.Empty;
			}
		}
		
		/// <summary>
		/// Reads a StartEventReferencesConditions instance from xml stream.
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="element"></param>
		/// <param name="reader"></param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
						
			if (element == null)
				throw new ArgumentNullException("element");
			
					
			if (reader == null)
				throw new ArgumentNullException("reader");
						
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if(!serializationContext.Result.Failed)
			{
				if(reader.IsEmptyElement == false)
				{
					SerializationUtilities.SkipToFirstChild(reader);

					// The target role player must be the first child read; any child after it goes
					// through ReadElements and the unexpected-element check below.
					ReadTargetRolePlayer(serializationContext, element, reader);
	
					while (!serializationContext.Result.Failed && 
							!reader.EOF && 
							reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						
						if(!serializationContext.Result.Failed && 
							!reader.EOF && 
							reader.NodeType == XmlNodeType.Element)
						{
							// ReadElements reads nothing, so every further child element is
							// reported here and skipped, which also keeps this loop advancing.
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{				
					// report problem:relationship element doesn't have any child, so null targetrole player
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "StartEventReferencesConditions");				
				}
			}
			// This always runs, even after a failure or a dangling report, so the reader ends past
			// this relationship's end tag and the caller's loop resumes at the next sibling
			// element.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads a element node that is mapped to StartEventReferencesConditions.Conditions
		/// and creates monikers.
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="element"></param>
		/// <param name="reader"></param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
				
			if (element == null)
				throw new ArgumentNullException("element");
			
			if (reader == null)
				throw new ArgumentNullException("reader");
						
			Moniker target = null;

			// The target serializer is looked up from the Conditions class, so only that
			// serializer decides which child element is a valid reference.
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(Conditions.DomainClassId) as DomainClassXmlSerializer;
			while (!serializationContext.Result.Failed && 
					!reader.EOF && 
					reader.NodeType == XmlNodeType.Element)
			{
				// The start event is passed as the source role player, so the Conditions
				// serializer can resolve a moniker relative to that start event.
				target = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, ((StartEventReferencesConditions)element).StartEvent, StartEventReferencesConditions.DomainClassId, element.Partition);
				if(target != null)
				{
					// Only a moniker is stored for the Conditions role here; the real element is
					// resolved from it after loading.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, StartEventReferencesConditions.ConditionsDomainRoleId, target);
					SerializationUtilities.Skip(reader);
					// Only the first child that yields a moniker is used; later children fall
					// through to the loop in Read.
					break;
				}
				else
				{
					// skip the child element that doesn't belong here
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// This is reached when there were no children, or when none of them produced a
			// moniker, and the link is reported as dangling.
			if(target == null)
			{
				// report problem:relationship element doesn't have an expected child with moniker, so null targetrole player
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "StartEventReferencesConditions");				
			}
		}

		/// <summary>
		/// Reads all attributes that are mapped to properties.
		/// </summary>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			StartEventReferencesConditions instanceOfStartEventReferencesConditions = element as StartEventReferencesConditions;
			
			// Each attribute is checked against the failure flag on its own, so an earlier failure
			// stops the attributes after it from being read.
			if(!serializationContext.Result.Failed)
			{
				// A missing attribute leaves the property untouched. A value that cannot be
				// converted is reported and ignored, and it does not stop the other attributes
				// from being read.
				string stringValueOfDescription = reader.GetAttribute("description");
				if (stringValueOfDescription != null)
				{
					string escapedValueOfDescription = SerializationUtilities.UnescapeXmlString(stringValueOfDescription);
					string valueOfDescription;
					if (SerializationUtilities.TryGetValue<string>(escapedValueOfDescription, out valueOfDescription))
					{
						instanceOfStartEventReferencesConditions.Description = valueOfDescription;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(System.String), stringValueOfDescription);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				string stringValueOfIdSttPetri = reader.GetAttribute("idSttPetri");
				if (stringValueOfIdSttPetri != null)
				{
					string escapedValueOfIdSttPetri = SerializationUtilities.UnescapeXmlString(stringValueOfIdSttPetri);
					int valueOfIdSttPetri;
					// The text must parse as an Int32; for example, "12" gives 12. Text that is
					// out of range or not a number falls to the ignored-value report.
					if (SerializationUtilities.TryGetValue<int>(escapedValueOfIdSttPetri, out valueOfIdSttPetri))
					{
						instanceOfStartEventReferencesConditions.IdSttPetri = valueOfIdSttPetri;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(System.Int32), stringValueOfIdSttPetri);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				string stringValueOfIdSubProPetri = reader.GetAttribute("idSubProPetri");
				if (stringValueOfIdSubProPetri != null)
				{
					string escapedValueOfIdSubProPetri = SerializationUtilities.UnescapeXmlString(stringValueOfIdSubProPetri);
					int valueOfIdSubProPetri;
					if (SerializationUtilities.TryGetValue<int>(escapedValueOfIdSubProPetri, out valueOfIdSubProPetri))
					{
						instanceOfStartEventReferencesConditions.IdSubProPetri = valueOfIdSubProPetri;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(System.Int32), stringValueOfIdSubProPetri);
					}
				}
			}
			return;
		}

		/// <summary>
		/// Called when a child element is encountered for the xml tag name for this relationship class.
		/// </summary>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Tries to create a StartEventReferencesConditions instance from xml stream. Assumes that the
		/// reader is positioned at the start element of the StartEventReferencesConditions instance.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
				
			if (reader == null)
				throw new ArgumentNullException("reader");

			if (partition == null)
				throw new ArgumentNullException("partition");
			
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Tries to create an derived StartEventReferencesConditions instance from xml stream. Assumes that the
		/// reader is positioned at the start element of the derived StartEventReferencesConditions instance.
		/// </summary>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
				
			if (reader == null)
				throw new ArgumentNullException("reader");

			if (partition == null)
				throw new ArgumentNullException("partition");
			
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement modelElement = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				
				// When derivedTypesOnly is true, this class's own tag is passed over on purpose,
				// so only tags of descendant classes can match.
				if (!derivedTypesOnly && String.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily, once per serializer instance, the first
					// time a tag other than this class's own tag is seen.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					DomainClassInfo derivedClassInfo = null;
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						
						StartEventReferencesConditionsSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as StartEventReferencesConditionsSerializer;
						// The descendant's own serializer creates the instance, so its
						// CreateInstance override is the one used.
						modelElement = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return modelElement;
		}

		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both role players start as placeholders. The Conditions role is filled from a
			// moniker in ReadTargetRolePlayer.
			return new StartEventReferencesConditions(
 			partition, 
					new RoleAssignment[]{ RoleAssignment.CreatePlaceholderRoleAssignment(StartEventReferencesConditions.StartEventDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(StartEventReferencesConditions.ConditionsDomainRoleId) });
		}
				
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// This uses the same current-culture comparison as the tag check in
			// InternalTryCreateInstance, so lookups agree with that check.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(StartEventReferencesConditions.DomainClassId);
				
			ReadOnlyCollection<DomainClassInfo> descendantClasses = rootClassInfo.AllDescendants;
			if (descendantClasses != null)
			{
				foreach (DomainClassInfo descendantClassInfo in descendantClasses)
				{
					Type implementationClassType = (Type) descendantClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!implementationClassType.IsAbstract)
					{
						DomainClassXmlSerializer descendantClassSerializer = serializationContext.Directory.GetSerializer(descendantClassInfo.Id);
						if (descendantClassSerializer != null)
						{
							string xmlTagName = descendantClassSerializer.XmlTagName;
							if(!String.IsNullOrEmpty(xmlTagName))
							{
								// Dictionary.Add throws if two concrete descendants share one tag
								// name.
								derivedClasses.Add(xmlTagName, descendantClassInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Tries to create an Moniker for StartEventReferencesConditions instance from xml stream. 
		/// Assumes that the reader is positioned at the start element of the Moniker instance.
		/// </summary>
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
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				
				// MonikerTagName is empty for this class, so a match can only come from
				// descendants that declare a non-empty moniker tag.
				if(String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
							
					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						StartEventReferencesConditionsSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as StartEventReferencesConditionsSerializer;
						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// StartEventReferencesConditions doesn't have roles or properties that have monikers
			throw new NotSupportedException();
		}
		
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Only descendants with a non-empty moniker tag are entered here. Unlike the class
			// table, abstract descendants are not filtered out.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(StartEventReferencesConditions.DomainClassId);
				
			ReadOnlyCollection<DomainClassInfo> descendantClasses = rootClassInfo.AllDescendants;
			if (descendantClasses != null)
			{
				foreach (DomainClassInfo descendantClassInfo in descendantClasses)
				{
					DomainClassXmlSerializer descendantClassSerializer = serializationContext.Directory.GetSerializer(descendantClassInfo.Id);
					if (descendantClassSerializer != null)
					{
						string monikerTagName = descendantClassSerializer.MonikerTagName;
						if(!String.IsNullOrEmpty(monikerTagName))
						{
							derivedClassMonikers.Add(monikerTagName, descendantClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reports that a StartEventReferencesConditions instance cannot be serialized as a moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">The element for which moniker needs to be serialized.</param>
		/// <param name="writer">Xml stream to which moniker will be serialized.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer</param>
		/// <param name="relSerializer">DomainRelationshipSerializer that is calling this method.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// The problem is reported through the context and nothing is written to the stream.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "StartEventReferencesConditions");
		}

		/// <summary>
		/// Writes a StartEventReferencesConditions instance to xml stream.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
						
			if (element == null)
				throw new ArgumentNullException("element");
			
					
			if (writer == null)
				throw new ArgumentNullException("writer");
						
			if(rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(XmlTagName);

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
				
			WritePropertiesAsAttributes(serializationContext, element, writer);
			
			StartEventReferencesConditions instanceOfStartEventReferencesConditions = element as StartEventReferencesConditions;
			// The target is written as a moniker through its own class's serializer, with the
			// start event as the source. This comes after the attributes, because attributes have
			// to be written before any child content.
			ModelElement relatedElement = instanceOfStartEventReferencesConditions.Conditions;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(relatedElement.GetDomainClass().Id);
			targetSerializer.WriteMoniker(serializationContext, relatedElement, writer, instanceOfStartEventReferencesConditions.StartEvent, this);
			
			// Child elements are written only if the properties and the moniker were written
			// without failure. The end tag is written either way.
			if(!serializationContext.Result.Failed)
				WriteElements(serializationContext, element, writer);
				
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes all attributes that are mapped to properties.
		/// </summary>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			StartEventReferencesConditions instanceOfStartEventReferencesConditions = element as StartEventReferencesConditions;
			if(!serializationContext.Result.Failed)
			{
				string stringValueOfDescription = instanceOfStartEventReferencesConditions.Description;
				// A null or empty description writes no attribute, so on reading the property is
				// left as it was. Both null and empty therefore load back as not set.
				if(!serializationContext.Result.Failed && !String.IsNullOrEmpty(stringValueOfDescription))
				{
					writer.WriteAttributeString("description", stringValueOfDescription);
				}
			}
			if(!serializationContext.Result.Failed)
			{
				int valueOfIdSttPetri = instanceOfStartEventReferencesConditions.IdSttPetri;
				string stringValueOfIdSttPetri = SerializationUtilities.GetString<int>(serializationContext, valueOfIdSttPetri);
				if(!serializationContext.Result.Failed)
				{
					// A zero identifier is not written unless the context asks for default values.
					// For example, 0 writes no attribute and 7 writes idSttPetri="7". On reading,
					// a missing attribute leaves the property unchanged.
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(stringValueOfIdSttPetri, "0") != 0)
					{
						writer.WriteAttributeString("idSttPetri", stringValueOfIdSttPetri);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				int valueOfIdSubProPetri = instanceOfStartEventReferencesConditions.IdSubProPetri;
				string stringValueOfIdSubProPetri = SerializationUtilities.GetString<int>(serializationContext, valueOfIdSubProPetri);
				if(!serializationContext.Result.Failed)
				{
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(stringValueOfIdSubProPetri, "0") != 0)
					{
						writer.WriteAttributeString("idSubProPetri", stringValueOfIdSubProPetri);
					}
				}
			}
			return;
		}
		
		/// <summary>
		/// Writes all child elements that need to be written for xml tag name of this relationship class.
		/// </summary>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		/// <summary>
		/// This method is called to calculate string suitable for fully qualified name of the element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">The element for which qualfied name needs to be calculated.</param>
		/// <returns>Qualified Name of the element (i.e. element serialized with moniker).</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
				
			if (element == null)
				throw new ArgumentNullException("element");
				
			StartEventReferencesConditions instanceOfStartEventReferencesConditions = element as StartEventReferencesConditions;
			// The qualified name and the qualifier are both taken from the start event. Without a
			// start event they are empty strings.
			ModelElement monikerForQualifiedName = instanceOfStartEventReferencesConditions.StartEvent;
			if (monikerForQualifiedName != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(monikerForQualifiedName.GetDomainClass().Id) as DomainClassXmlSerializer;
				return serializer.CalculateQualifiedName(directory, monikerForQualifiedName);
			}
			return String.Empty;
		}
		
		/// <summary>
		/// This method is called to get moniker qualifier to use for this element. 
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">The element for which moniker qualifier is to be retrieved.</param>
		/// <returns>Qualifier to use</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
				throw new ArgumentNullException("directory");
				
			if (element == null)
				throw new ArgumentNullException("element");
				
			StartEventReferencesConditions instanceOfStartEventReferencesConditions = element as StartEventReferencesConditions;
			ModelElement monikerForQualifiedName = instanceOfStartEventReferencesConditions.StartEvent;
			if (monikerForQualifiedName != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(monikerForQualifiedName.GetDomainClass().Id) as DomainClassXmlSerializer;
				return serializer.GetMonikerQualifier(directory, monikerForQualifiedName);
			}
			return String.Empty;
		}

		/// <summary>
		/// Returns the moniker object corresponding to the given moniker string.
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="sourceElement">element containing the reference</param>
		/// <param name="domainClassId">class of referenced element</param>
		/// <param name="monikerString">expanded db moniker</param>
		/// <param name="store">Store\Partition to be used to resolve reference</param>
		/// <returns></returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
				
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
				
			// An empty moniker string is rejected here with the same exception type as null.
			if (String.IsNullOrEmpty(monikerString))
				throw new ArgumentNullException("monikerString");
				
			if (store == null)
				throw new ArgumentNullException("store");

			MonikerKey moniker = null;
			// A fully qualified moniker is used as it is.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				moniker = new MonikerKey(monikerString, StartEventReferencesConditions.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string qualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// A relative moniker gets the source's qualifier as a prefix. For example,
				// qualifier "A" and moniker "B" give "A/B". This undoes the shortening done in
				// SerializeReference.
				moniker = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), StartEventReferencesConditions.DomainClassId, domainClassId, store);
			}
			return new Moniker(moniker, store);
		}
		
		///<summary>
		///Given two elements, one being the source element that is serializing the moniker for this methods
		///<paramref name="element"/>, and the other being the target element whose label this method
		///<paramref name="element"/> serializes. This method is called after TryCreateMonikerInstance method
		///is called, so you can take into account moniker serialization
		///behavior attribute on elements.
		///</summary>
		///<param name="serializationContext"></param>
		///<param name="sourceElement">Source element that needs to serialize target element as moniker.</param>
		///<param name="targetElement">Target element that needs to be serialized.</param>
		///<returns>moniker string</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
   
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
				
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
				
			if (targetElement == null)
				throw new ArgumentNullException("targetElement");
				
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string monikerString = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string qualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!String.IsNullOrEmpty(qualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string result = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);

				// When source and target share a qualifier, the qualifier and its slash are
				// dropped. For example, qualifier "A" and name "A/B" give "B".
				if (String.Compare(qualifier, result, StringComparison.CurrentCulture) == 0)
				{
					string reducedMonikerString = monikerString.Substring(qualifier.Length + 1);
					// The shortened form is kept only if it no longer reads as fully qualified.
					// Otherwise MonikerizeReference would not add the prefix back.
					if (!SimpleMonikerResolver.IsFullyQualified(reducedMonikerString))
						monikerString = reducedMonikerString;
				}
			}
			return monikerString;			
		}
		
		///<summary>
		///Does this serializer serializes ids?
		///</summary>
		public override bool SerializesId
		{
			get
			{
				// No id attribute is written for this link, so on reading it is identified only
				// through its role players.
				return false;
			}
		}

		///<summary>
		///Does this serializer use fully-qualified form?
		///<para>
		/// Classes that serialize roles with qualifiers. Such classes return true from this 
		/// property e.g. Region->Node.
		///</para>
		///</summary>
		public override bool UsesFullForm
		{
			get
			{
				// True means references use the qualified form built from the start event's
				// qualifier.
				return true;
			}
		}
	}
}
