#pragma warning disable 1591

namespace Jalrevik.TeldeRa
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.IO;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	
	
	/// <summary>
	/// Serializer ActivitiesReferencesConditionsSerializer for domain relationship ActivitiesReferencesConditions.
	/// </summary>
	public class ActivitiesReferencesConditionsSerializer : DomainRelationshipXmlSerializer
	{
		Dictionary<string, DomainClassInfo> derivedClasses;
		Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ActivitiesReferencesConditionsSerializer()
		{
		}
		
		/// <summary>
		/// Xml tag name for ActivitiesReferencesConditions.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "activitiesReferencesConditions";
			}
		}
		
		/// <summary>
		/// Moniker tag name for ActivitiesReferencesConditions.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Moniker attribute name for ActivitiesReferencesConditions.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Reads an element.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='element'>Element being deserialized</param>
		/// <param name='reader'>Xml reader to read serialized data from</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if ((serializationContext == null))
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((element == null))
			{
				throw new System.ArgumentNullException("element");
			}
			if ((reader == null))
			{
				throw new System.ArgumentNullException("reader");
			}
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if ((serializationContext.Result.Failed == false))
			{
				if ((reader.IsEmptyElement == false))
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// The target reference must be the first child. Anything ReadElements is meant
					// to see has to come after it, because ReadTargetRolePlayer consumes and skips
					// elements until it finds the reference.
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					// Child elements that ReadElements leaves unread are reported as unexpected
					// and skipped one at a time. This stops the loop from spinning on a node that
					// no reader takes.
					while (((serializationContext.Result.Failed == false)
								&& ((reader.EOF == false)
								&& (reader.NodeType == XmlNodeType.Element))))
					{
						this.ReadElements(serializationContext, element, reader);
						if (((serializationContext.Result.Failed == false)
									&& ((reader.EOF == false)
									&& (reader.NodeType == XmlNodeType.Element))))
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element has nowhere to hold the condition reference, so the link
					// can never get its target role player.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesConditions");
				}
			}
		// Always runs, on success or failure, so the reader ends past this whole element, end tag
		// included. The caller's loop over sibling elements depends on that position.
		SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the target role player
		/// </summary>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if ((serializationContext == null))
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((element == null))
			{
				throw new System.ArgumentNullException("element");
			}
			if ((reader == null))
			{
				throw new System.ArgumentNullException("reader");
			}
			// Read the target element
			Moniker targetMoniker = null;
			DomainClassXmlSerializer xmlTargetClassSerializer = serializationContext.Directory.GetSerializer(Conditions.DomainClassId);
			while (((serializationContext.Result.Failed == false) 
						&& ((reader.EOF == false)
						&& (reader.NodeType == XmlNodeType.Element))))
			{
				// The relationship's domain class id and the Activities role player are passed in.
				// The Conditions serializer can then build a moniker relative to the source
				// activity and qualify short references the same way MonikerizeReference does.
				targetMoniker = xmlTargetClassSerializer.TryCreateMonikerInstance(serializationContext, reader, ((ActivitiesReferencesConditions)(element)).Activities, ActivitiesReferencesConditions.DomainClassId, element.Partition);
				if ((targetMoniker != null))
				{
					// Only a moniker is stored here, and the real Conditions element is bound
					// later when monikers are resolved. Until then the link holds a placeholder
					// for this role.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ActivitiesReferencesConditions.ConditionsDomainRoleId, targetMoniker);
					SerializationUtilities.Skip(reader);
					// Only the first recognised reference is taken. Any later sibling elements are
					// left for Read's loop, which reports them as unexpected.
					break;
				}
				else
				{
					// Elements before the reference that are not condition monikers are reported
					// and dropped rather than failing the load.
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}  
			}
		// This is reached when there were no child elements, or none was a recognised moniker. The
		// link is then reported as dangling and its Conditions role stays a placeholder.
		if ((targetMoniker == null))
		{
			TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesConditions");
		}
		
		}
		
		/// <summary>
		/// Reads properties from attributes
		/// </summary>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Casting with "as" gives null for an element of another type, and the property
			// setters below would then throw. Callers must pass an ActivitiesReferencesConditions
			// or a subclass of it.
			ActivitiesReferencesConditions customTypedInstance = (element as ActivitiesReferencesConditions);
			if ((serializationContext.Result.Failed == false))
			{
				
						// A missing attribute leaves the property at its current value. A present
						// attribute that cannot be parsed is reported as ignored, and loading
						// continues without it.
						string attribString = reader.GetAttribute("description");
				
						if (attribString != null)
						{
							string unescapedVal;
							if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attribString), out unescapedVal))
							{
								customTypedInstance.Description = unescapedVal;
							}
							else
							{
								TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), attribString);
							}
						}
			}
			if ((serializationContext.Result.Failed == false))
			{
				
						string attribString = reader.GetAttribute("idSttPetri");
				
						if (attribString != null)
						{
							int unescapedVal;
							// A value that is not an integer, such as "abc", is ignored with a
							// message instead of stopping the load, and IdSttPetri keeps its
							// default.
							if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attribString), out unescapedVal))
							{
								customTypedInstance.IdSttPetri = unescapedVal;
							}
							else
							{
								TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), attribString);
							}
						}
			}
			if ((serializationContext.Result.Failed == false))
			{
				
						string attribString = reader.GetAttribute("idSubProPetri");
				
						if (attribString != null)
						{
							int unescapedVal;
							// Same rule as idSttPetri: a value that does not parse is reported and
							// skipped, so IdSubProPetri keeps its current value.
							if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attribString), out unescapedVal))
							{
								customTypedInstance.IdSubProPetri = unescapedVal;
							}
							else
							{
								TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), attribString);
							}
						}
			}
		}
		
		/// <summary>
		/// Reads derived elements
		/// </summary>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		
		/// <summary>
		/// Creates a new instance of ActivitiesReferencesConditions.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='reader'>Xml reader</param>
		/// <param name='partition'>Partition</param>
		/// <returns>Instance or null if the Xml element does not match the ActivitiesReferencesConditions instance.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if ((serializationContext == null))
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((reader == null))
			{
				throw new System.ArgumentNullException("reader");
			}
			if ((partition == null))
			{
				throw new System.ArgumentNullException("partition");
			}
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		
		/// <summary>
		/// Creates a new instance of ActivitiesReferencesConditions or derived types.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='reader'>Xml reader</param>
		/// <param name='partition'>Partition</param>
		/// <returns>Instance or null if the Xml element does not match the ActivitiesReferencesConditions type or it's derived types.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if ((serializationContext == null))
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((reader == null))
			{
				throw new System.ArgumentNullException("reader");
			}
			if ((partition == null))
			{
				throw new System.ArgumentNullException("partition");
			}
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		
		/// <summary>
		/// Internal implementation for instance creation.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='reader'>Xml reader</param>
		/// <param name='partition'>Partition</param>
		/// <param name='derivedTypesOnly'>True to attempt to create derived types only.</param>
		/// <returns>Instance or null if the Xml element does not match the ActivitiesReferencesConditions instance.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			// Xml element exists and is not empty
			
			// It's a derivable type, so check the xml element name as well.
			ModelElement newInstance = null;
			if ((serializationContext.Result.Failed == false) && (reader.EOF == false) && (reader.NodeType == XmlNodeType.Element))
			{
				string elementName = reader.LocalName;
				// The tag comparison is culture-sensitive, and derived-type lookups use the same
				// CurrentCulture comparer. An exact tag match creates this type, and other names
				// are looked up among non-abstract descendants.
				if ((derivedTypesOnly == false) && String.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newInstance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built the first time it is needed, then cached on this
					// serializer instance for later reads.
					if ((this.derivedClasses == null))
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					if (this.derivedClasses.TryGetValue(elementName, out derivedClass) && derivedClass != null)
					{
						ActivitiesReferencesConditionsSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ActivitiesReferencesConditionsSerializer;
						// The serializer found for a derived class is assumed to be an
						// ActivitiesReferencesConditionsSerializer. The "as" cast gives null
						// otherwise, and this call would then throw.
						newInstance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
		}
		
		/// <summary>
		/// Creates an instance of the current type.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='reader'>Xml reader</param>
		/// <param name='partition'>Partition</param>
		/// <returns>DomainRelationship instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders. The Activities role is expected to be set by the
			// code that reads the parent element, and the Conditions role by ReadTargetRolePlayer
			// through a moniker.
			return new ActivitiesReferencesConditions(partition, new RoleAssignment[] {RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesConditions.ActivitiesDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesConditions.ConditionsDomainRoleId)});
		}
		
		/// <summary>
		/// Constructs a lookup table of derived class serializers.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='domainDataDirectory'>Domain store directory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo type = domainDataDirectory.GetDomainClass(ActivitiesReferencesConditions.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = type.AllDescendants;
			if ((derivedClassesCollection != null))
			{
				    foreach (DomainClassInfo derivedClass in derivedClassesCollection)
				{
					Type nativeType = derivedClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (nativeType.IsAbstract == false)
					{
						// Get serializer for the derived type, add it to the lookup
						DomainClassXmlSerializer classSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						Debug.Assert((classSerializer != null));
						if ((classSerializer != null))
						{
							string derivedClassName = classSerializer.XmlTagName;
							if (((derivedClassName == null) 
							            || (derivedClassName.Length == 0)))
							{
								// do nothing
							}
							else
							{
								// Dictionary.Add throws if two descendants share one XML tag name,
								// so tag names must be unique across the hierarchy.
								this.derivedClasses.Add(derivedClassName, derivedClass);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Attempts to create a moniker instance.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='reader'>Xml reader to read serialized data from</param>
		/// <param name='sourceRolePlayer'>Source role player.</param>
		/// <param name='relDomainClassId'>Relationship domain class id</param>
		/// <param name='partition'>Partition</param>
		/// <returns>Instance of Moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if ((serializationContext == null))
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((reader == null))
			{
				throw new System.ArgumentNullException("reader");
			}
			if ((sourceRolePlayer == null))
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			if ((partition == null))
			{
				throw new System.ArgumentNullException("partition");
			}
			// Xml element exists and is not empty
			
			// It's a derivable type, so check the xml element name as well.
			Moniker newInstance = null;
			if ((serializationContext.Result.Failed == false) && (reader.EOF == false) && (reader.NodeType == XmlNodeType.Element))
			{
				string elementName = reader.LocalName;
				// MonikerTagName is empty for this type, so no real element name matches it. Only
				// a derived class with its own moniker tag can produce a moniker here, and
				// otherwise the result is null.
				if (String.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newInstance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if ((this.derivedClassMonikers == null))
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(elementName, out derivedClass) && derivedClass != null)
					{
						ActivitiesReferencesConditionsSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ActivitiesReferencesConditionsSerializer;
						newInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newInstance;
		}
		
		/// <summary>
		/// Creates a moniker instance.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='reader'>Xml reader to read serialized data from</param>
		/// <param name='sourceRolePlayer'>Source role player.</param>
		/// <param name='relDomainClassId'>Relationship domain class id</param>
		/// <param name='partition'>Partition</param>
		/// <returns>Instance of Moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This link is never written as a moniker, because WriteMoniker only reports that, so
			// this base creation path is not supported.
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Constructs a lookup table of derived class monikers.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='domainDataDirectory'>Domain store directory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo type = domainDataDirectory.GetDomainClass(ActivitiesReferencesConditions.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = type.AllDescendants;
			if ((derivedClassesCollection != null))
			{
				    foreach (DomainClassInfo derivedClass in derivedClassesCollection)
				{
					// Get serializer for the derived type, add it to the lookup
					DomainClassXmlSerializer classSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					Debug.Assert((classSerializer != null));
					if ((classSerializer != null))
					{
						string derivedClassMonikerName = classSerializer.MonikerTagName;
						if (((derivedClassMonikerName == null) 
							        || (derivedClassMonikerName.Length == 0)))
						{
							// do nothing
						}
						else
						{
							// As with XML tags, a moniker tag shared by two descendants makes Add
							// throw.
							this.derivedClassMonikers.Add(derivedClassMonikerName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// This serializer does not support monikers.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ActivitiesReferencesConditions");
		}
		
		/// <summary>
		/// Writes the ActivitiesReferencesConditions to Xml.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='element'>Element to serialize</param>
		/// <param name='writer'>Xml writer to write serialized data to</param>
		/// <param name='rootElementSettings'>Root element settings. If not null, this element is serialized as a root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if ((serializationContext == null))
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((element == null))
			{
				throw new System.ArgumentNullException("element");
			}
			if ((writer == null))
			{
				throw new System.ArgumentNullException("writer");
			}
			// The namespace and dslVersion are written only when the link is serialized as a root
			// element. Nested links inherit the namespace of the document.
			if (((rootElementSettings != null)
						&& (string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) == false)))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (((rootElementSettings != null)
						&& (rootElementSettings.Version != null)))
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			ActivitiesReferencesConditions customTypedInstance = (element as ActivitiesReferencesConditions);
			// The Conditions role player must already be set, because it is used without a null
			// check beyond the debug assert. The target is written as a moniker relative to the
			// Activities source.
			ModelElement targetRolePlayer = customTypedInstance.Conditions;
			Debug.Assert((targetRolePlayer != null));
			DomainClassXmlSerializer xmlTargetClassSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			Debug.Assert((xmlTargetClassSerializer != null));
			xmlTargetClassSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, customTypedInstance.Activities, this);
			if ((serializationContext.Result.Failed == false))
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes properties as attributes
		/// </summary>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			ActivitiesReferencesConditions customTypedInstance = (element as ActivitiesReferencesConditions);
			if ((serializationContext.Result.Failed == false))
			{
				string propValue = customTypedInstance.Description;
				// A null or empty description writes no attribute, so after reading it back the
				// property keeps its default value.
				if (((serializationContext.Result.Failed == false)
							&& (string.IsNullOrEmpty(propValue) == false)))
				{
					writer.WriteAttributeString("description", propValue);
				}
			}
			if ((serializationContext.Result.Failed == false))
			{
				int propValue = customTypedInstance.IdSttPetri;
				string valueString = SerializationUtilities.GetString<int>(serializationContext, propValue);
				if ((serializationContext.Result.Failed == false))
				{
					// Zero is treated as the default and left out unless the context asks for
					// defaults to be written. On read, a missing attribute then leaves the
					// property at its default.
					if ((serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(valueString, "0") != 0)))
					{
						writer.WriteAttributeString("idSttPetri", valueString);
					}
				}
			}
			if ((serializationContext.Result.Failed == false))
			{
				int propValue = customTypedInstance.IdSubProPetri;
				string valueString = SerializationUtilities.GetString<int>(serializationContext, propValue);
				if ((serializationContext.Result.Failed == false))
				{
					if ((serializationContext.WriteOptionalPropertiesWithDefaultValue || (string.CompareOrdinal(valueString, "0") != 0)))
					{
						writer.WriteAttributeString("idSubProPetri", valueString);
					}
				}
			}
		}

		/// <summary>
		/// Writes any child elements
		/// </summary>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		
		/// <summary>
		/// Constructs a qualified name for the specified element.
		/// </summary>
		/// <param name='directory'>Serializer directory</param>
		/// <param name='element'>Element to serialize</param>
		/// <returns>Qualified name of the element</returns>
		public override String CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if ((directory == null))
			{
				throw new System.ArgumentNullException("directory");
			}
			if ((element == null))
			{
				throw new System.ArgumentNullException("element");
			}
			ActivitiesReferencesConditions customTypedInstance = (element as ActivitiesReferencesConditions);
			// The link has no name of its own. It takes the qualified name of its Activities role
			// player, or an empty string when that role is not yet set.
			ModelElement rolePlayer = customTypedInstance.Activities;
			if ((rolePlayer != null))
			{
				DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				return rolePlayerSerializer.CalculateQualifiedName(directory, rolePlayer);
			}
			return String.Empty;
		}
		
		/// <summary>
		/// Gets the moniker qualifier.
		/// </summary>
		/// <param name='directory'>Serializer directory.</param>
		/// <param name='element'>Element.</param>
		/// <returns>Monitor qualifier.</returns>
		public override String GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if ((directory == null))
			{
				throw new System.ArgumentNullException("directory");
			}
			if ((element == null))
			{
				throw new System.ArgumentNullException("element");
			}
			ActivitiesReferencesConditions customTypedInstance = (element as ActivitiesReferencesConditions);
			// The qualifier comes from the source activity, so references inside this link resolve
			// within that activity's scope.
			ModelElement rolePlayer = customTypedInstance.Activities;
			if ((rolePlayer != null))
			{
				DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				return rolePlayerSerializer.GetMonikerQualifier(directory, rolePlayer);
			}
			return String.Empty;
		}
		
		/// <summary>
		/// Make a moniker out of the string.
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='sourceElement'>Current root element.</param>
		/// <param name='domainClassId'>Domain class Id.</param>
		/// <param name='monikerString'></param>
		/// <param name='store'>Store containing element.</param>
		/// <returns></returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if ((serializationContext == null))
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((sourceElement == null))
			{
				throw new System.ArgumentNullException("sourceElement");
			}
			// An empty moniker string is rejected here with ArgumentNullException as well, not
			// only a null one.
			if (String.IsNullOrEmpty(monikerString))
			{
				throw new System.ArgumentNullException("monikerString");
			}
			if ((store == null))
			{
				throw new System.ArgumentNullException("store");
			}
			MonikerKey monikerKey = null;
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new MonikerKey(monikerString, ActivitiesReferencesConditions.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string monikerQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// A short reference is prefixed with the source element's qualifier. For example,
				// qualifier "P" and reference "C1" become "P/C1".
				monikerKey = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", monikerQualifier, monikerString), ActivitiesReferencesConditions.DomainClassId, domainClassId, store);
			}
			return new Moniker(monikerKey, store);
		}
		
		/// <summary>
		/// Returns Xml serialization string for a moniker
		/// </summary>
		/// <param name='serializationContext'>Serialization context</param>
		/// <param name='sourceElement'>Current root element.</param>
		/// <param name='targetElement'>Target element.</param>
		/// <returns>Serialization string.</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			if ((serializationContext == null))
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			if ((sourceElement == null))
			{
				throw new System.ArgumentNullException("sourceElement");
			}
			if ((targetElement == null))
			{
				throw new System.ArgumentNullException("targetElement");
			}
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string qualifiedName = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string monikerQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if ((String.IsNullOrEmpty(monikerQualifier) == false))
			{
				// Check to see what the source qualifier is.
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// When target and source share qualifier "P", a qualified name "P/C1" is shortened
				// to "C1" by cutting off the qualifier and the "/". This is the reverse of
				// MonikerizeReference.
				if ((String.Compare(monikerQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0))
				{
					string localMonikerName = qualifiedName.Substring((monikerQualifier.Length + 1));
					// The short form is kept only if it cannot be mistaken for a fully qualified
					// moniker. Otherwise the full name is written.
					if ((SimpleMonikerResolver.IsFullyQualified(localMonikerName) == false))
					{
						qualifiedName = localMonikerName;
					}
				}
			}
			return qualifiedName;
		}
		
		/// <summary>
		/// DomainRelationship should serialize id.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// No id attribute is written for the link. It is identified only by where it sits
				// and by its role players.
				return false;
			}
		}
		
		/// <summary>
		/// Use full form.
		/// This is used by other serializers to determine whether rolePlayer should
		/// be monikerized or use the shorthand form.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// The link is written as a full element holding its properties and a target
				// moniker, never in a shorthand form.
				return true;
			}
		}
	}
}
