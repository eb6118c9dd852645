using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
	using System.Collections.Generic;
	using System.Linq;
	
	
	/// <summary>
	/// An instance of the StartEventReferencesEndEventSerializer is used to control the serialization of an instance of the StartEventReferencesEndEvent class.
	/// </summary>
	public class StartEventReferencesEndEventSerializer : DomainRelationshipXmlSerializer
	{
        /// <summary>
        /// Lookup table for derived classes that are also directly serialized.
        /// This provides constant time lookup, rather than sequential search through all the serializers.
        /// May contain duplicate entries for the same tag.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses = null;
        /// <summary>
        /// Lookup table for derived moniker classes.
        /// This provides constant time lookup, rather than sequential search through all the serializers.
        /// May contain duplicate entries for the same tag.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers = null;
        /// <summary>
        /// Standard constructor for the serializer.
        /// </summary>
        public StartEventReferencesEndEventSerializer()
            : base()
		{
		}
		
		#region Serialization
		#region Properties
        /// <summary>
        /// Gets the XML tag name for this relationship's element in serialized DomainModels.
        /// </summary>
        /// <value>Returns the name "startEventReferencesEndEvent".</value>
        public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return "startEventReferencesEndEvent"; }
		}
        /// <summary>
        /// Gets the XML tag name for any monikers for this relationship's element in Serialized DomainModels.
        /// </summary>
        /// <value>Returns String.Empty.</value>
        public override string MonikerTagName
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return string.Empty; }
        }
        /// <summary>
        /// Gets the attribute name for any monikers for this relationship's element in Serialized DomainModels.
        /// </summary>
        /// <value>Returns String.Empty.</value>
        public override string MonikerAttributeName
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return string.Empty; }
        }
		#endregion
		#region Reading
        /// <summary>
        /// Reads a relationship from the serialized DomainModel.
        /// Creates an element in the Store which corresponds to the serialized information.
        /// </summary>
        /// <param name="serializationContext">Context for serialization.</param>
        /// <param name="element">Element into which to read information from the serialized model.</param>
        /// <param name="reader">XmlReader positioned at the beginning of an element matching the XmlName
        /// for the referenced domain class generated with DomainModel, and at non-relationship elements
        /// matching the XmlName for the referenced domain relationship.
        /// Properties and attributes being available depend on the DomainModel contents and configuration.
        /// See the TraverseToRoles property.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null) {throw new ArgumentNullException("serializationContext");}
			if (element == null) {throw new ArgumentNullException("element");}
			if (reader == null) {throw new ArgumentNullException("reader");}
			
			// Attributes are read before the reader descends into children, because GetAttribute
			// only sees the attributes of the element the reader is positioned on.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// An empty element cannot carry the end event reference, so that case reports a
				// dangling link instead of trying to read children.
				if (!reader.IsEmptyElement)
				{
					// Get to the first nested element
					SerializationUtilities.SkipToFirstChild(reader);
					
					// Read target role information
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					
					// Read nested elements
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// Try to read child elements
						ReadElements(serializationContext, element, reader);
						
						// If it was not a nested element we expected, bail.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// If this is an empty element, any target information WAS expected.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "StartEventReferencesEndEvent");
				}
			}
			// Skip the traverse element
			SerializationUtilities.Skip(reader);
		}
        /// <summary>
        /// Reads the content of the TargetRolePlayer element and partial model.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="element">Element being created during deserialization.</param>
        /// <param name="reader">XmlReader positioned at the beginning of the source RolePlayer element.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null) {throw new ArgumentNullException("serializationContext");}
			if (element == null) {throw new ArgumentNullException("element");}
			if (reader == null) {throw new ArgumentNullException("reader");}
			
			Moniker moniker = null;
			DomainClassXmlSerializer endEventSerializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);
			// Elements that yield no moniker are reported and skipped one by one; the loop stops
			// at the first element that produces a moniker, so any later siblings are left for the
			// nested-element loop in Read.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// The end event is resolved through its own serializer's moniker reading, scoped
				// by this link's start event; until resolution the end role holds the placeholder
				// assigned in CreateInstance.
				moniker = endEventSerializer.TryCreateMonikerInstance(serializationContext, reader, ((StartEventReferencesEndEvent)element).StartEvent, Jalrevik.TeldeRa.StartEventReferencesEndEvent.DomainClassId, element.Partition);
				if (moniker != null)
				{
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, Jalrevik.TeldeRa.StartEventReferencesEndEvent.EndEventDomainRoleId, moniker);
					// The moniker element is skipped only after the moniker has been registered,
					// so the reader moves past it without reading its content a second time.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// If no child yields a moniker, the end role keeps its placeholder and the link is
			// reported as dangling rather than failing outright.
			if (moniker == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "StartEventReferencesEndEvent");
			}
		}
        /// <summary>
        /// Reads the custom serialized properties.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="element">The element being serialized.</param>
        /// <param name="reader">XmlReader positioned at the beginning of the element.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			// The cast assumes the element is a StartEventReferencesEndEvent; any other type gives
			// null and the first matching attribute then throws NullReferenceException.
			StartEventReferencesEndEvent customInstance = element as StartEventReferencesEndEvent;
			// Description
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("description");
				// A missing attribute leaves the property at its existing value; only an attribute
				// that is present but cannot be converted is reported as ignored.
				if (attribValue != null)
				{
					string convertedValue;
					if (attribValue != null && SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attribValue), out convertedValue))
					{
						customInstance.Description = convertedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(System.String), attribValue);
					}
				}
			}
			// IdSttPetri
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("idSttPetri");
				if (attribValue != null)
				{
					int convertedValue;
					// IdSttPetri is read as Int32, so text such as "3000000000" fails conversion
					// and is reported as ignored instead of being stored.
					if (attribValue != null && SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attribValue), out convertedValue))
					{
						customInstance.IdSttPetri = convertedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(System.Int32), attribValue);
					}
				}
			}
			// IdSubProPetri
			if (!serializationContext.Result.Failed)
			{
				string attribValue = reader.GetAttribute("idSubProPetri");
				if (attribValue != null)
				{
					long convertedValue;
					// IdSubProPetri is read as Int64, so values past Int32 range, e.g.
					// "3000000000", are accepted here while the same text is rejected for
					// idSttPetri.
					if (attribValue != null && SerializationUtilities.TryGetValue<long>(SerializationUtilities.UnescapeXmlString(attribValue), out convertedValue))
					{
						customInstance.IdSubProPetri = convertedValue;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(System.Int64), attribValue);
					}
				}
			}
		}
        /// <summary>
        /// Reads custom serialized elements.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="element">The element being serialized.</param>
        /// <param name="reader">XmlReader positioned at the beginning of the element.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
		}
        /// <summary>
        /// Attempts to create an element link if the incoming parameters actually specify an element link which can be created by this serializer.
        /// The return value will be specified if this serializer claims responsibility for deserialization,
        /// and should not be specified when not explicitly claiming responsibility.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="reader">XmlReader located at the beginning of the element.
        /// This reader position should not be modified when the return value is null.</param>
        /// <param name="partition">Partition to create the new ElementLink in.
        /// While this method does create an instance of an ElementLink, it is not initialized.</param>
        /// <returns>Null if the serializer cannot create the specified instance.
        /// If it can create the instance, returns an ElementLink derived from the ElementLink class for
        /// the current serializer.</returns>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			if (serializationContext == null) {throw new ArgumentNullException("serializationContext");}
			if (reader == null) {throw new ArgumentNullException("reader");}
			if (partition == null) {throw new ArgumentNullException("partition");}
			
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
        /// <summary>
        /// Attempts to create an element link only if the incoming parameters actually specify an element link of a type derived from the type for this serializer.
        /// The return value will be specified only if this serializer claims responsibility for deserialization
        /// of a derived element link.
        /// The reader position will be advanced only if this element link can be created.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="reader">XmlReader located at the beginning of the element.
        /// This reader position will be modified if this is a derived element link that this serializer can create.</param>
        /// <param name="partition">Partition to create the new ElementLink in.
        /// While this method does create an instance of an ElementLink, it is not initialized.</param>
        /// <returns>ElementLink derived from this serializer's class; otherwise null if there is no derived class.</returns>
        public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			if (serializationContext == null) {throw new ArgumentNullException("serializationContext");}
			if (reader == null) {throw new ArgumentNullException("reader");}
			if (partition == null) {throw new ArgumentNullException("partition");}
			
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
        /// <summary>
        /// Create an instance of an element link.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="reader">XmlReader located at the beginning of the element.
        /// This reader position should not be modified when the return value is null.</param>
        /// <param name="partition">Partition to create the new ElementLink in.
        /// While this method does create an instance of an ElementLink, it is not initialized.</param>
        /// <returns>Null if the serializer and derivedTypesOnly conditions cannot create the specified instance.
        /// If it can create the instance, returns a ModelElement derived from the ElementLink class for
        /// the current serializer or a derived serializer.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string nodeName = reader.LocalName;
				// A tag equal to XmlTagName means this exact relationship type; the ordinal tag
				// only goes to the derived-class table when it differs or when only derived types
				// are asked for.
				if (!derivedTypesOnly && String.Compare(nodeName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// This is a member of the DomainModel, it is an XmlNode for the DomainElement, and based on the
					// serializer registration we can deduce that this is exactly this Element in the DomainModel, not
					// a derived type.
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Construct the lookup table
					if (derivedClasses == null)
					{
						// The table is built lazily on first use and then reused for every later
						// call on this serializer instance.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo info = null;
					// A tag missing from the table leaves newElement null, which tells the caller
					// this serializer does not claim the element and the reader has not moved.
					if (derivedClasses.TryGetValue(nodeName, out info) && info != null)
					{
						// Get to our derived serializer
						StartEventReferencesEndEventSerializer derivedSerializer = serializationContext.Directory.GetSerializer(info.Id) as StartEventReferencesEndEventSerializer;
						
						// Note that this creates a new instance of the more derived class, but it does so by handing the reader
						// to the matched serializer, and that code then calls back into this CreateInstance with derivedTypesOnly set to false
						// again, which will then have a hard turn when we don't look for derived metadata again.
						newElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}
        /// <summary>
        /// Create a new instance of a StartEventReferencesEndEvent.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="reader">XmlReader positioned at the beginning of an element.</param>
        /// <param name="partition">Partition in which to create the new element.</param>
        /// <returns>New StartEventReferencesEndEvent instance, or null to continue processing without creating an instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			// Both role players start as placeholders; the end event is filled in later from its
			// moniker, and the start event from the element this link is nested in.
			return new StartEventReferencesEndEvent(partition, new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(StartEventReferencesEndEvent.StartEventDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(StartEventReferencesEndEvent.EndEventDomainRoleId) });
		}
        /// <summary>
        /// Constructs a Dictionary lookup table for the DomainClasses which implement this
        /// relationship and are serialized directly.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="domainDataDirectory">DomainDataDirectory to use when collecting information from the DomainModel.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// All of our derived classes
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			// Add tags for all derived classes we are aware of which are serialized
			DomainClassInfo domainOwner = domainDataDirectory.GetDomainClass(StartEventReferencesEndEvent.DomainClassId);
			// AllDescendants lists every subclass at any depth, not just direct children, so
			// deeper subclasses are also reachable by tag.
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedItems = domainOwner.AllDescendants;
			if (derivedItems != null)
			{
				foreach (DomainClassInfo item in derivedItems)
				{
					System.Type derivedType = item.ImplementationClass;
					// Ignore abstract classes
					if (!derivedType.IsAbstract)
					{
						// Don't use the IDomainSerializationProvider here, it returns serializers
						// for superclasses which serialize no content.
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(item.Id);
						// Not all serializers are for directly serialized classes or deserialized classes
						if (derivedSerializer != null)
						{
							string tag = derivedSerializer.XmlTagName;
							// The actual tag is empty for serializers that
							// are overridden by derived classes, but cannot
							// ever be serialized or deserialized on their own
							if (!String.IsNullOrEmpty(tag))
							{
								// Dictionary.Add throws if two serializable subclasses share one
								// tag, despite the summary saying duplicates may occur.
								derivedClasses.Add(tag, item);
							}
						}
					}
				}
			}
		}
        /// <summary>
        /// Attempts to create a target moniker instance if the incoming parameters actually specify a valid moniker instance of this serializer's element link type.
        /// The return value will be specified if this serializer claims responsibility for deserialization,
        /// and should not be specified when not explictly claiming responsibility.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="reader">XmlReader located at the beginning of the element node and not at the target or source RolePlayer elements.
        /// This reader position should not be modified when the return value is null.</param>
        /// <param name="sourceRolePlayer">Source ModelElement under which this element is nested, and to which the element and relationship are being added.
        /// This is used to populate the resulting moniker, so that this element and relationship pair can be deserialized even if the target does not yet exist.</param>
        /// <param name="relDomainClassId">Class identifier for this relationship class.</param>
        /// <param name="partition">Partition to allocate the new moniker in.</param>
        /// <returns>Null if the serializer cannot create the specified instance.
        /// If it can create the instance, returns a Moniker for this relationship.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) {throw new ArgumentNullException("serializationContext");}
			if (reader == null) {throw new ArgumentNullException("reader");}
			if (sourceRolePlayer == null) {throw new ArgumentNullException("sourceRolePlayer");}
			if (partition == null) {throw new ArgumentNullException("partition");}
			
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string nodeName = reader.LocalName;
				// MonikerTagName is empty here, and a read element always has a non-empty local
				// name, so in practice only the derived moniker table can match.
				if (String.Compare(nodeName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// This is a member of the DomainModel, it is an XmlNode for the DomainElement, and based on the
					// serializer registration we can deduce that this is exactly this Element in the DomainModel, not
					// a derived type.
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Construct the lookup table
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo info = null;
					if (derivedClassMonikers.TryGetValue(nodeName, out info) && info != null)
					{
						// Get to our derived serializer
						StartEventReferencesEndEventSerializer derivedSerializer = serializationContext.Directory.GetSerializer(info.Id) as StartEventReferencesEndEventSerializer;
						
						// Note that this creates a new instance of the more derived class, but it does so by handing the reader
						// to the matched serializer, and that code then calls back into this CreateInstance with derivedTypesOnly set to false
						// again, which will then have a hard turn when we don't look for derived metadata again.
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
        /// <summary>
        /// Create a moniker element.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="reader">XmlReader positioned at the beginning of an element.</param>
        /// <param name="sourceRolePlayer">Element which is the source of this serialization.</param>
        /// <param name="relDomainClassId">Identifier of relationship to be monikerized.</param>
        /// <param name="partition">Partition in which to create the moniker.</param>
        /// <returns>New moniker, or null to continue processing without creating a moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// We do not monikerize relationships
			throw new NotSupportedException();
		}
        /// <summary>
        /// Constructs a Dictionary lookup table for the DomainClasses which implement this
        /// relationship and are serialized directly.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="domainDataDirectory">DomainDataDirectory to use when collecting information from the DomainModel.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// All of our derived classes
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			// Add tags for all derived classes we are aware of which are serialized
			DomainClassInfo domainOwner = domainDataDirectory.GetDomainClass(StartEventReferencesEndEvent.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedItems = domainOwner.AllDescendants;
			if (derivedItems != null)
			{
				foreach (DomainClassInfo item in derivedItems)
				{
					// Don't use the IDomainSerializationProvider here, it returns serializers
					// for superclasses which serialize no content.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(item.Id);
					// Not all serializers are for directly serialized classes or deserialized classes
					if (derivedSerializer != null)
					{
						string tag = derivedSerializer.MonikerTagName;
						// The actual tag is empty for serializers that
						// are overridden by derived classes, but cannot
						// ever be serialized or deserialized on their own
						if (!String.IsNullOrEmpty(tag))
						{
							// Add throws ArgumentException when two derived serializers report the
							// same moniker tag.
							derivedClassMonikers.Add(tag, item);
						}
					}
				}
			}
		}
        /// <summary>
        /// Writes the moniker for an element link.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="element">Element link to write the moniker for.  This may not be an instance of the type serialized by this serializer.</param>
        /// <param name="writer">XmlWriter to write moniker information to.</param>
        /// <param name="sourceRolePlayer">Element in which this link is nested, and where this link is being serialized.</param>
        /// <param name="relSerializer">Serializer that matched the ModelElement, which may be this serializer or a serializer for a derived class.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// These are not monikerized
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "StartEventReferencesEndEvent");
		}
        /// <summary>
        /// Serializes the root element.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="element">The root DSL element for this serializer (an instance of the StartEventReferencesEndEvent class).</param>
        /// <param name="writer">XmlWriter to write serialized output to.</param>
        /// <param name="rootElementSettings">Settings for the content of the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) {throw new ArgumentNullException("serializationContext");}
			if (element == null) {throw new ArgumentNullException("element");}
			if (writer == null) {throw new ArgumentNullException("writer");}
			
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A non-empty target namespace places the root element in that namespace;
				// otherwise the element is written with no explicit namespace.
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
			// Attributes must be written right after the start element, before the end event
			// moniker adds child content, or XmlWriter cannot attach them.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			StartEventReferencesEndEvent customInstance = element as StartEventReferencesEndEvent;
			// A link is assumed to always have an end event; a null EndEvent throws on
			// GetDomainClass.
			ModelElement endEvent = customInstance.EndEvent;
			DomainClassXmlSerializer endEventSerializer = serializationContext.Directory.GetSerializer(endEvent.GetDomainClass().Id);
			// The end event's own serializer writes the reference, with this link's start event as
			// the source, mirroring ReadTargetRolePlayer.
			endEventSerializer.WriteMoniker(serializationContext, endEvent, writer, customInstance.StartEvent, this);
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
        /// <summary>
        /// Writes all custom serialized properties as element attributes.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="element">The element being serialized.</param>
        /// <param name="writer">XmlWriter to write serialized output to.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			StartEventReferencesEndEvent customInstance = element as StartEventReferencesEndEvent;
			// Description
			if (!serializationContext.Result.Failed)
			{
				string value = customInstance.Description;
				// Null and empty descriptions are both left out, so on reading either comes back
				// as the property's existing value.
				if (!serializationContext.Result.Failed && !String.IsNullOrEmpty(value))
				{
					// 'Primitive' attributes
					writer.WriteAttributeString("description", value);
				}
			}
			// IdSttPetri
			if (!serializationContext.Result.Failed)
			{
				int value = customInstance.IdSttPetri;
				string attrValue = SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// The value is compared as text: 0 is written as "0" and skipped unless the
					// context asks for default values to be written.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(attrValue, "0") != 0)
					{
						writer.WriteAttributeString("idSttPetri", attrValue);
					}
				}
			}
			// IdSubProPetri
			if (!serializationContext.Result.Failed)
			{
				long value = customInstance.IdSubProPetri;
				string attrValue = SerializationUtilities.GetString(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// Same default rule as idSttPetri; 0L becomes "0" and is left out.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(attrValue, "0") != 0)
					{
						writer.WriteAttributeString("idSubProPetri", attrValue);
					}
				}
			}
		}
        /// <summary>
        /// Writes all serialized elements of the element.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="element">The element being serialized.</param>
        /// <param name="writer">XmlWriter to write serialized output to.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
		}
        /// <summary>
        /// Calculates the fully qualified name, rooted at the Store.  This string is
        /// used when forming monikers, and shoud be consistent across sessions and stores.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory to use when calculating the name.</param>
        /// <param name="element">The element that the moniker is relative to.</param>
        /// <returns>String name for the element; this never returns null or an empty
        /// string, because the source Role player is always required when then monikerizing
        /// this relationship.</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) {throw new ArgumentNullException("directory");}
			if (element == null) {throw new ArgumentNullException("element");}
			
			StartEventReferencesEndEvent elementLink = element as StartEventReferencesEndEvent;
			ModelElement start = elementLink.StartEvent;
			// A link without a start event has no qualified name; the empty result contradicts the
			// summary, which assumes a start event is always present.
			if (start != null)
			{
				DomainClassXmlSerializer startSerializer = directory.GetSerializer(start.GetDomainClass().Id);
				return startSerializer.CalculateQualifiedName(directory, start);
			}
			return String.Empty;
		}
        /// <summary>
        /// Gets the qualifier to use when monikerizing this element link.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory to use when calculating the qualifier.</param>
        /// <param name="element">The ModelElement whose moniker qualifier is being retrieved.</param>
        /// <returns>String qualification information to use when monikerizing this
        /// element.  Can return empty string if all monikers should be fully qualified.</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) {throw new ArgumentNullException("directory");}
			if (element == null) {throw new ArgumentNullException("element");}
			
			StartEventReferencesEndEvent elementLink = element as StartEventReferencesEndEvent;
			ModelElement start = elementLink.StartEvent;
			if (start != null)
			{
				DomainClassXmlSerializer startSerializer = directory.GetSerializer(start.GetDomainClass().Id);
				return startSerializer.GetMonikerQualifier(directory, start);
			}
			return String.Empty;
		}
        /// <summary>
        /// Converts a string moniker reference into a full Moniker instance.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="sourceElement">The source element which owns the reference.</param>
        /// <param name="domainClassId">The id of the target class.</param>
        /// <param name="monikerString">The raw text contents of the moniker.</param>
        /// <param name="store">The Store containing the serialized DomainModel.</param>
        /// <returns>Full moniker instance.</returns>
        public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if (serializationContext == null) {throw new ArgumentNullException("serializationContext");}
			if (sourceElement == null) {throw new ArgumentNullException("sourceElement");}
			// An empty moniker string is reported as ArgumentNullException, the same as null.
			if (String.IsNullOrEmpty(monikerString)) {throw new ArgumentNullException("monikerString");}
			if (store == null) {throw new ArgumentNullException("store");}
			
			MonikerKey newKey;
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				// A fully qualified moniker is used unchanged; otherwise it is prefixed with the
				// source's qualifier, e.g. qualifier "a" and moniker "b" give "a/b".
				newKey = new MonikerKey(monikerString, Jalrevik.TeldeRa.StartEventReferencesEndEvent.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string qualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				newKey = new MonikerKey(String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), Jalrevik.TeldeRa.StartEventReferencesEndEvent.DomainClassId, domainClassId, store);
			}
			
			return new Moniker(newKey, store);
		}
        /// <summary>
        /// Generates the text string of a reference to a related element.
        /// </summary>
        /// <param name="serializationContext">Context for serialization operations.</param>
        /// <param name="sourceElement">The source element for this reference; may be null.</param>
        /// <param name="targetElement">The target element being referenced.</param>
        /// <returns>Reference string.</returns>
        public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			if (serializationContext == null) {throw new ArgumentNullException("serializationContext");}
			if (sourceElement == null) {throw new ArgumentNullException("sourceElement");}
			if (targetElement == null) {throw new ArgumentNullException("targetElement");}
			
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			string monikerString = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string targetQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// The target qualifier is removed only when it matches the source's, so references
			// inside the same qualifier come out shorter.
			if (!String.IsNullOrEmpty(targetQualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (String.Compare(targetQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0)
				{
					// The +1 also removes the "/" after the qualifier: "a/b" with qualifier "a"
					// becomes "b".
					string strippedName = monikerString.Substring(targetQualifier.Length + 1);
					// The short form is kept only if it no longer reads as fully qualified;
					// otherwise MonikerizeReference would take it as full and skip the qualifier
					// when reading it back.
					if (!SimpleMonikerResolver.IsFullyQualified(strippedName))
					{
						monikerString = strippedName;
					}
				}
			}
			
			return monikerString;
		}
        /// <summary>
        /// Returns true if Ids are serialized for this element.
        /// Most elements currently do not use ids.
        /// </summary>
        public override bool SerializesId
        {
            // No id attribute is written, so links are matched by position and role players rather
            // than by stored identity.
            get { return false; }
        }
        /// <summary>
        /// Returns true if this serializer writes fully qualified monikers.  If this is true, the
        /// monikers do not contain additional "/" separators.
        /// </summary>
        public override bool UsesFullForm
        {
            get { return true; }
        }
        #endregion
		#endregion
	}
}
