using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.IO;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Serializer for the &quot;TeldeRa/ConditionsReferencesConditionSerializerBase&quot; relationship.
	/// </summary>
	public abstract class ConditionsReferencesConditionSerializerBase : DomainRelationshipXmlSerializer
	{
		#region Fields
		
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a serializer for the &quot;TeldeRa/ConditionsReferencesConditionSerializerBase&quot; relationship.
		/// </summary>
		protected ConditionsReferencesConditionSerializerBase()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the XML tag name used when serializing this class. This will be used as the
		/// name of the registered XmlSerializer.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This tag is both written as the element name and matched on read to pick this
				// serializer.
				return "conditionsReferencesCondition";
			}
		}

		/// <summary>
		/// Returns the XML tag name used when serializing a moniker for this relationship class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns the XML attribute name used to contain the moniker for this relationship class. To be omitted for non-reference monikers.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion

		#region Read methods
		/// <summary>
		/// Reads the specified element from the XmlReader.
		/// </summary>
		/// <remarks>
		/// The default does not call TryCreateRelationship.
		/// </remarks>
		/// <param name="serializationContext">Container to receive deserialization result.</param>
		/// <param name="element">Element to be deserialized.</param>
		/// <param name="reader">Reader to read serialization data.</param>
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
			
			// Retrieve properties stored in attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// After a failure while reading attributes, child elements are not read, but the
			// element is still skipped below.
			if (!serializationContext.Result.Failed)
			{
				// An empty element carries no target, so the link cannot be completed and is
				// reported as dangling instead.
				if (!reader.IsEmptyElement)
				{
					// The target role player must be the first child element. Any other content is
					// read only after it.
					SerializationUtilities.SkipToFirstChild(reader);
					
					// Try to read target role player.
					ReadTargetRolePlayer(serializationContext, element, reader);
					
					// Retrieve other elements as appropriate
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						// ReadElements reads nothing here, so any element still left after the
						// target is reported and skipped one at a time until a non-element or end
						// is reached.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
					// We are done with child elements
				}
				else
				{
					// The stuff that would be here is persisted assoc-inlined,
					// however there is no association specified at all.  Be it.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesCondition");
				}
				// Done reading embedded entities.
			}
			// And finish reading the top-level relationship element.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Reads target role player for the Source direction.
		/// </summary>
		/// <param name="serializationContext">SerializationContext of current operation.</param>
		/// <param name="element">Model element to read.</param>
		/// <param name="reader">XmlReader to use.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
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
			Moniker targetMoniker = null;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(Conditions.DomainClassId);
			// Only the first child element that yields a moniker is used. Each earlier child that
			// yields nothing is reported as unexpected and skipped.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The target is resolved by the Conditions serializer, not by this one. The link's
				// SourceConditions is passed as the source role player, so it must already be set
				// when this runs, or the call rejects the null.
				targetMoniker = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, ((global::Jalrevik.TeldeRa.ConditionsReferencesCondition)element).SourceConditions, ConditionsReferencesConditionBase.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.TargetConditionsDomainRoleId, targetMoniker);
					
					// And finish reading the top-level relationship element.
					SerializationUtilities.Skip(reader);
					break;
				}
				TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			
			// This covers both having no child elements and having no usable moniker. In either
			// case the link is reported as dangling and its target end stays a placeholder.
			if (targetMoniker == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesCondition");
			}
		}
		/// <summary>
		/// Reads properties of the implementation class stored in attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext of current operation.</param>
		/// <param name="element">Model element to read.</param>
		/// <param name="reader">XmlReader to use.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			global::Jalrevik.TeldeRa.ConditionsReferencesCondition instance = element as global::Jalrevik.TeldeRa.ConditionsReferencesCondition;
			// Each attribute is read only while no earlier failure is recorded, so the first
			// failure leaves every later property untouched.
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("description");
				// A missing attribute leaves the property at whatever value the new instance
				// already holds.
				if (attributeValue != null)
				{
					string monikerizedValue;
					// A value that cannot be converted is reported as ignored. It does not fail
					// the read, and the property keeps its prior value.
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out monikerizedValue))
					{
						instance.Description = monikerizedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("idSttPetri");
				if (attributeValue != null)
				{
					int monikerizedValue;
					// An integer that cannot be parsed, such as text or one out of Int32 range, is
					// ignored with a message rather than failing the load.
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeValue), out monikerizedValue))
					{
						instance.IdSttPetri = monikerizedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("idSubProPetri");
				if (attributeValue != null)
				{
					int monikerizedValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeValue), out monikerizedValue))
					{
						instance.IdSubProPetri = monikerizedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("sourceOrId");
				if (attributeValue != null)
				{
					string monikerizedValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out monikerizedValue))
					{
						instance.SourceOrId = monikerizedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceOrId", typeof(string), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("targetOrId");
				if (attributeValue != null)
				{
					string monikerizedValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeValue), out monikerizedValue))
					{
						instance.TargetOrId = monikerizedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetOrId", typeof(string), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attributeValue = reader.GetAttribute("idActPetri");
				if (attributeValue != null)
				{
					int monikerizedValue;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeValue), out monikerizedValue))
					{
						instance.IdActPetri = monikerizedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idActPetri", typeof(int), attributeValue);
					}
				}
			}
		}
		/// <summary>
		/// Read contained or outbound elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext of current operation.</param>
		/// <param name="element">Model element to read.</param>
		/// <param name="reader">XmlReader to use.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		/// <summary>
		/// Helper method attempts to create ModelElement using the reader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext of current operation.</param>
		/// <param name="reader">XmlReader to use.</param>
		/// <param name="partition">Target partition.</param>
		/// <returns>Instance of ModelElement type.</returns>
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
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		/// <summary>
		/// Helper method attempts to create derived ElementLink using the reader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext of current operation.</param>
		/// <param name="reader">XmlReader to use.</param>
		/// <param name="partition">Target partition.</param>
		/// <returns>Instance of ElementLink type.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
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
			return (InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink);
		}
		/// <summary>
		///  This method performs the type detection logic and corresponding delegation to create a requested instance.
		/// </summary>
		/// <param name="serializationContext">SerializationContext of current operation.</param>
		/// <param name="reader">XmlReader to use.</param>
		/// <param name="partition">Target partition.</param>
		/// <param name="derivedTypesOnly">Do not consider the base type.</param>
		/// <returns>Instance of ModelElement type.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// When derivedTypesOnly is true, the base tag is not accepted even if it matches,
				// so only a subclass tag can produce an element.
				if (!derivedTypesOnly && string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once per serializer instance on first need and then
					// reused. Classes added to the domain directory later are not seen.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					DomainClassInfo derivedClassInfo = null;
					// An unknown tag yields null rather than an error, leaving it to the caller to
					// report or skip the element.
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo) && (derivedClassInfo != null))
					{
						// The cast relies on every descendant's serializer deriving from this
						// base. A serializer of any other type would give null here and fail on
						// the next line.
						ConditionsReferencesConditionSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ConditionsReferencesConditionSerializerBase;
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		/// <summary>
		/// Create an instance of a model element.  For relationships where roles have been
		/// merged with their own IXmlSerializer, it is an implementation responsibility to create
		/// the model element instance, and subsequently associate it using
		/// SerializationContext.AssociateInstances (e.g. during relationship CreateInstance).
		/// </summary>
		/// <param name="serializationContext">Serialization state information.</param>
		/// <param name="reader">XML data received for instance creation.</param>
		/// <param name="partition">Partition to which this element belongs.</param>
		/// <returns></returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The link is created with placeholders for both roles, so it exists before either
			// condition is known. ReadTargetRolePlayer later sets the target end from a moniker.
			// Nothing shown sets the source end, so it is left for the caller to associate.
			return new global::Jalrevik.TeldeRa.ConditionsReferencesCondition(partition, new RoleAssignment[] {
				RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesConditionBase.SourceConditionsDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesConditionBase.TargetConditionsDomainRoleId),
				
			});
		}
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tags are matched with a current-culture, case-sensitive comparer, the same rule used
			// for the XmlTagName check in InternalTryCreateInstance.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ConditionsReferencesConditionBase.DomainClassId);
			IList<DomainClassInfo> typeHierarchy = baseClassInfo.AllDescendants;
			if (typeHierarchy != null)
			{
				foreach (DomainClassInfo classInfo in typeHierarchy)
				{
					Type implClass = classInfo.ImplementationClass;
					// Abstract classes are left out because they cannot be instantiated from a
					// tag.
					if (!implClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
						if (serializer != null)
						{
							string tag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tag))
							{
								// Add throws if two concrete descendants share a tag, so tags must
								// be unique across the hierarchy.
								derivedClasses.Add(tag, classInfo);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Moniker methods
		/// <summary>
		/// Attempts to instantiate a relationship moniker using the reader to create the
		/// rolePlayer. This method is meant to be handed off to the respective serializer of
		/// the rolePlayer to produce the desired moniker.
		/// </summary>
		/// <param name="serializationContext">Container to receive deserialization result.</param>
		/// <param name="reader">XmlReader to read data from.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">DomainClass Id representing the relationship.</param>
		/// <param name="partition">Partition in which the relationship lives.</param>
		/// <returns>
		/// newly created relationship moniker instance, or null if the provided reader 
		/// has no valid content from which to construct the moniker;
		/// </returns>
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
			
			Moniker monikerInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// MonikerTagName is always empty here. An element's local name is never empty, so
				// this branch cannot match for this class, and every moniker element goes to the
				// derived-class lookup instead.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					monikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && (derivedClassInfo != null))
					{
						ConditionsReferencesConditionSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ConditionsReferencesConditionSerializerBase;
						monikerInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return monikerInstance;
		}
		/// <summary>
		/// Create an instance of a model element moniker.  The default throws a NotSupportedException.
		/// </summary>
		/// <param name="serializationContext">Serialization state information.</param>
		/// <param name="reader">XML data received for instance creation.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">DomainClass Id representing the relationship.</param>
		/// <param name="partition">Partition to which this element belongs.</param>
		/// <returns>Instance of model element moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This relationship has no moniker form of its own. Reaching here means a derived
			// serializer registered a moniker tag but did not override this method.
			throw new NotSupportedException();
		}
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the instance table, this one includes abstract classes. It keys on
			// MonikerTagName, so this class, whose tag is empty, is never entered.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ConditionsReferencesConditionBase.DomainClassId);
			IList<DomainClassInfo> typeHierarchy = baseClassInfo.AllDescendants;
			if (typeHierarchy != null)
			{
				foreach (DomainClassInfo classInfo in typeHierarchy)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
					if (serializer != null)
					{
						string tag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tag))
						{
							// Add throws on a duplicate moniker tag among descendants.
							derivedClassMonikers.Add(tag, classInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes a relationship moniker to the provided XmlWriter. This can be overridden to provide
		/// custom writing operations for a moniker of this relationship type.
		/// </summary>
		/// <param name="serializationContext">Container to receive serialization results.</param>
		/// <param name="element">Relationship that will be moniker-ized.</param>
		/// <param name="writer">Xml representation of the relationship moniker.</param>
		/// <param name="sourceRolePlayer">Source role player of the relationship. </param>
		/// <param name="relSerializer">Relationship's serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Links of this kind are never written as monikers. Any attempt to do so is reported
			// through the serialization context rather than producing XML.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConditionsReferencesCondition");
		}
		#endregion

		#region Write methods
		/// <summary>
		/// Write out the element as child element with X to Y connection info in attributes
		/// </summary>
		/// <param name="serializationContext">Container to receive serialization results.</param>
		/// <param name="element">ModelElement to serialized.</param>
		/// <param name="writer">XmlWriter to use.</param>
		/// <param name="rootElementSettings">RootElementSettings to use.</param>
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
			// Write start tag of the relationship element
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
			
			// Write property values as attributes.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// The cast assumes the element is this relationship. Any other type gives null, which
			// fails on the next line.
			global::Jalrevik.TeldeRa.ConditionsReferencesCondition relationship = element as global::Jalrevik.TeldeRa.ConditionsReferencesCondition;
			
			// Write out TargetRolePlayer
			ModelElement targetRolePlayer = relationship.TargetConditions;
			// The target is written as a moniker by its own serializer, with the source passed so
			// that serializer can qualify the reference.
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			targetRolePlayerSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, relationship.SourceConditions, this);
			
			// Nested elements are skipped after a failure, but the end tag is still written so the
			// XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			// Write closing tag for relationship element
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes out the properties of the domain class as XML attribute, as appropriate.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to read.</param>
		/// <param name="writer">XmlWriter to use for writing.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			global::Jalrevik.TeldeRa.ConditionsReferencesCondition instance = element as global::Jalrevik.TeldeRa.ConditionsReferencesCondition;
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instance.Description;
				
				if (!serializationContext.Result.Failed)
				{
					// Null and empty descriptions are both omitted, so after a reload they come
					// back as whatever the property defaults to, not as a stored empty string.
					if (!string.IsNullOrEmpty(propertyValue))
					{
						writer.WriteAttributeString("description", propertyValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instance.IdSttPetri;
				
				// Integer properties are always written, even when 0, so a reload restores them
				// exactly.
				string monikerizedValue = SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("idSttPetri", monikerizedValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instance.IdSubProPetri;
				
				string monikerizedValue = SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("idSubProPetri", monikerizedValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instance.SourceOrId;
				
				if (!serializationContext.Result.Failed)
				{
					// As with description, an empty source id is not written at all.
					if (!string.IsNullOrEmpty(propertyValue))
					{
						writer.WriteAttributeString("sourceOrId", propertyValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instance.TargetOrId;
				
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(propertyValue))
					{
						writer.WriteAttributeString("targetOrId", propertyValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int propertyValue = instance.IdActPetri;
				
				string monikerizedValue = SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("idActPetri", monikerizedValue);
				}
			}
		}
		/// <summary>
		/// Writes out the elements contained or outbound from the domain class
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to read.</param>
		/// <param name="writer">XmlWriter to use for writing.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion
		
		#region CalculateQualifiedName
		/// <summary>
		/// Calculates the ModelElement's qualified name
		/// </summary>
		/// <param name="directory">The directory</param>
		/// <param name="element">The model element</param>
		/// <returns>The qualified name</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// The default implementation delegation to the mastering end
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			
			global::Jalrevik.TeldeRa.ConditionsReferencesCondition relationship = element as global::Jalrevik.TeldeRa.ConditionsReferencesCondition;
			// The link's name and qualifier come from its source condition, the end that holds the
			// reference.
			ModelElement referringElement = relationship.SourceConditions;
			
			if (referringElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(referringElement.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, referringElement);
			}
			// A link with no source condition has an empty qualified name.
			return string.Empty;
		}
		#endregion
		#region GetMonikerQualifier
		/// <summary>
		///  Gets back the moniker qualifier for the element 
		/// </summary>
		/// <param name="directory">The directory</param>
		/// <param name="element">The association element</param>
		/// <returns>The qualified name</returns>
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
			
			global::Jalrevik.TeldeRa.ConditionsReferencesCondition relationship = element as global::Jalrevik.TeldeRa.ConditionsReferencesCondition;
			ModelElement referringElement = relationship.SourceConditions;
			if (referringElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(referringElement.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, referringElement);
			}
			// As with the qualified name, a link without a source gives an empty qualifier.
			return string.Empty;
		}
		/// <summary>
		/// Monikerizes a reference at the current end.
		/// It interprets the monikerString argument to make a moniker key and creates the 
		/// idManager if necessary.
		/// </summary>
		/// <param name="serializationContext">Contains the serialization results, problem arrays etc.
		/// Will be set if loading fails.</param>
		/// <param name="sourceElement">Source/Owner of the relationship</param>
		/// <param name="domainClassId">Domain Class id of the relationship</param>
		/// <param name="monikerString">String that is used for the creation of the moniker</param>
		/// <param name="store">Store that is used for the creation of the moniker</param>
		/// <returns>A created target moniker</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			// An empty string is rejected the same way as null, with ArgumentNullException.
			if (string.IsNullOrEmpty(monikerString))
			{
				throw new ArgumentNullException("monikerString");
			}
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			MonikerKey monikerKey = null;
			// A fully qualified string is used as the key unchanged. Otherwise it is prefixed with
			// the source's qualifier. For example, qualifier "Model" and string "Cond1" give the
			// key "Model/Cond1".
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new MonikerKey(monikerString, ConditionsReferencesConditionBase.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string resolverKey = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				monikerKey = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", resolverKey, monikerString), ConditionsReferencesConditionBase.DomainClassId, domainClassId, store);
			}
			return new Moniker(monikerKey, store);
		}
		/// <summary>
		/// Serializes the reference data of the element.
		/// </summary>
		/// <param name="serializationContext">Container to receive serialization results.</param>
		/// <param name="sourceElement">Source element of the serializedReference</param>
		/// <param name="targetElement">TargetElement to serialize (can be in any other model)</param>
		/// <returns>qualifiedname</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			if (targetElement == null)
			{
				throw new ArgumentNullException("targetElement");
			}
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string qualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string qualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!string.IsNullOrEmpty(qualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The short form is used only when the source and target share the same qualifier
				// under a current-culture comparison. References across qualifiers keep the full
				// name.
				if (string.Compare(qualifier, sourceQualifier, StringComparison.CurrentCulture) == 0)
				{
					// This relies on qualifiedName starting with the qualifier followed by one
					// separator character. For example, qualifier "Model" and qualifiedName
					// "Model/Cond1" give "Cond1". A qualifiedName no longer than the qualifier
					// would make Substring throw.
					string fullPath = qualifiedName.Substring(qualifier.Length + 1);// +1 -> string the /
					// The shortened path is used only when it is not itself fully qualified.
					// Otherwise the full name is kept.
					if (!SimpleMonikerResolver.IsFullyQualified(fullPath))
					{
						qualifiedName = fullPath;
					}
				}
			}
			return qualifiedName;
		}
		#endregion
		// Properties
		/// <summary>
		/// Returns true of the serializer writes out ids.  Typcically relationships do not.
		/// </summary>
		/// <value>False in all cases.</value>
		public override bool SerializesId
		{
			get
			{
				// Links of this kind carry no id of their own in the XML.
				return false; // Reference returns false;
			}
		}
		/// <summary>
		/// Indicates whether or not the domain class requires a fully qualified reference when
		/// written to serialization data.  The default implementation always returns true,
		/// which is standard.
		/// <see cref="DomainClass.SerializesReferenceAsFullForm"/>
		/// </summary>
		/// <value>Always true.</value>
		public override bool UsesFullForm
		{
			get
			{
				// References are always written in full form.
				return true;
			}
			
		}
	}
}
