namespace Jalrevik.TeldeRa
{
    using System;
    using Microsoft.VisualStudio.Modeling;

    /// <summary>
    /// Serializer for Jalrevik.TeldeRa.ActivitiesHasActivityEvents.
    /// </summary>
    public class ActivitiesHasActivityEventsSerializer : DomainRelationshipXmlSerializer
    {
        /// <summary>
        /// Tag-name lookup of the concrete descendants of this relationship. It is built the first
        /// time a tag other than XmlTagName arrives, and then kept for the life of this serializer
        /// instance.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;
        /// <summary>
        /// Moniker-tag lookup for descendants, built once on first use like derivedClasses. The two
        /// tables are separate because a descendant may have an element tag and no moniker tag, or
        /// the reverse.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// <summary>
        /// ActivitiesHasActivityEventsSerializer Constructor
        /// </summary>
        public ActivitiesHasActivityEventsSerializer()
        {
        }

        #region overrides
        /// <summary>
        /// Qualified xml element name for this element.
        /// </summary>
        public override string XmlTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Matched against reader.LocalName with a culture-sensitive, case-sensitive
                // comparison, so the casing in the file must be exactly this.
                return "activitiesHasActivityEvents";
            }
        }

        /// <summary>
        /// Qualified xml element name for the Moniker corresponding to this element.
        /// </summary>
        public override string MonikerTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Empty means this relationship has no moniker form.
                // ConstructDerivedClassMonikersLookupTable drops serializers with an empty
                // MonikerTagName, so this class never enters any moniker table.
                return String.Empty;
            }
        }

        /// <summary>
        /// Deserialized Moniker Attribute Name .
        /// </summary>
        public override string MonikerAttributeName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Empty for the same reason as MonikerTagName: no moniker attribute is read or
                // written for this link.
                return String.Empty;
            }
        }

        /// <summary>
        /// Main entry point for reading xml.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Model element that acts as the starting point for deserialization. Can be null. If null, the deserialization needs to create a new model element itself.</param>
        /// <param name="reader">XmlReader to read the xml from.</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
        {
            // Unlike the parameter description, element must not be null here. The link has to
            // exist already, because its role players are set on it.
            if (serializationContext == null)
            {
                throw new System.ArgumentNullException("serializationContext");
            }
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            // Attributes are read while the reader still sits on the link's own start tag, before
            // it moves into the children. Changing this order would read attributes from the wrong
            // node.
            ReadPropertiesFromAttributes(serializationContext, element, reader);

            // If attribute reading failed, the children are not read at all. Control goes straight
            // to the final Skip.
            if (!serializationContext.Result.Failed)
            {
                if (!reader.IsEmptyElement)
                {
                    // Moves onto the first child element, which must be the ActivityEvent target
                    // role player. ReadTargetRolePlayer expects to start on it.
                    SerializationUtilities.SkipToFirstChild(reader);
                    // The target role player must come first. Only the elements after it are
                    // offered to ReadElements.
                    ReadTargetRolePlayer(serializationContext, element, reader);

                    // The loop ends on failure, end of input, or a non-element node such as the
                    // end tag. Each pass either consumes an element or skips one, so the loop
                    // always advances.
                    while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
                    {
                        ReadElements(serializationContext, element, reader);

                        // If this is not one of our valid elements, report a message
                        if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
                        {
                            // Whatever ReadElements left unconsumed is reported and then skipped.
                            // Skipping is what keeps the loop from spinning on the same element.
                            TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
                else
                {
                    // A self-closing link element has no child and therefore no ActivityEvent. It
                    // is reported as dangling instead of being read.
                    TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesHasActivityEvents");
                }
            }
            // Runs in every case (success, empty element, or failure) so the reader ends past this
            // link element. The caller then continues at the next sibling.
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Reads the TargetRolePlayer element. Called before any other elements are read.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Model element that acts as the starting point for deserialization. Can be null. If null, the deserialization needs to create a new model element itself.</param>
        /// <param name="reader">XmlReader to read the xml from. The Reader is assumed to be positioned on an element corresponding to the TargetRolePlayer.</param>
        protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
        {
            // Like Read, this requires an existing link, because element is cast to ElementLink to
            // receive the role player.
            if (serializationContext == null)
            {
                throw new System.ArgumentNullException("serializationContext");
            }
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }

            ModelElement targetRolePlayer = null;
            // Only the ActivityEvent serializer is asked to recognise children. That serializer
            // decides which tags, including descendants of ActivityEvent, can start a target role
            // player.
            DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(ActivityEvent.DomainClassId);

            // Leading elements that are not an ActivityEvent are reported and skipped one by one
            // until a match is found or the children run out.
            while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                // A null result means this child is not one the ActivityEvent serializer can
                // create.
                targetRolePlayer = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
                if (targetRolePlayer != null)
                {
                    // The first accepted child becomes the ActivityEvent role player of this link.
                    // The break below stops the loop, so any later child that could also be an
                    // ActivityEvent is left for Read's loop.
                    DomainRoleInfo.SetRolePlayer(element as ElementLink, ActivitiesHasActivityEvents.ActivityEventDomainRoleId, targetRolePlayer);
                    // The event's content is read by the serializer of its actual domain class,
                    // which may be a descendant of ActivityEvent. The ActivityEvent serializer
                    // itself is not used for this.
                    DomainClassXmlSerializer logicalClassSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
                    logicalClassSerializer.Read(serializationContext, targetRolePlayer, reader);
                    break;
                }

                // If this is not one of our valid elements, report a message
                TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                SerializationUtilities.Skip(reader);
            }

            // Reached when the children ran out, a non-element node came up, or a failure occurred
            // before any ActivityEvent was created. The link is then reported as dangling.
            if (targetRolePlayer == null)
            {
                TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesHasActivityEvents");
            }
        }

        /// <summary>
        /// Reads all the properties that are serialized as xml attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Model element that acts as the starting point for deserialization. Can be null. If null, the deserialization needs to create a new model element itself.</param>
        /// <param name="reader">XmlReader to read the xml from.</param>
        protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
        {
        }

        /// <summary>
        /// Reads all elements. Called as soon as a new element is being processed.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Model element that acts as the starting point for deserialization. Can be null. If null, the deserialization needs to create a new model element itself.</param>
        /// <param name="reader">XmlReader to read the xml from.</param>
        protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
        {
        }

        /// <summary>
        /// Calls TryCreateInstance for all the appropriate child serializers.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read the xml from.</param>
        /// <param name="partition">The partition in which the ModelElement in question is to be created.</param>
        /// <returns>Instance of the object that is created.</returns>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
        {
            if (serializationContext == null)
            {
                throw new System.ArgumentNullException("serializationContext");
            }
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }
            if (partition == null)
            {
                throw new System.ArgumentNullException("partition");
            }

            // false lets an exact XmlTagName match create this relationship, and also lets a tag
            // belonging to a descendant create that descendant.
            return InternalTryCreateInstance(serializationContext, reader, partition, false);
        }

        /// <summary>
        /// Calls TryCreateDerivedInstance for all the appropriate child serializers.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read the xml from.</param>
        /// <param name="partition">The partition in which the ModelElement in question is to be created.</param>
        /// <returns>Instance of the object that is created. Returns null unless the serializer can create an instance of the a derived type corresponding the the xml tag name.</returns>
        public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
        {
            if (serializationContext == null)
            {
                throw new System.ArgumentNullException("serializationContext");
            }
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }
            if (partition == null)
            {
                throw new System.ArgumentNullException("partition");
            }

            // true excludes the base tag, so only a descendant's tag can yield a link here. Any
            // other tag yields null.
            return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }

        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement element = null;

            // Returns null without touching the reader when the context has failed or the reader
            // is not on an element.
            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                string currentLocalName = reader.LocalName;

                // Uses the same culture-sensitive comparison as the lookup table, so both paths
                // agree on which tags match.
                if (!derivedTypesOnly && String.Compare(currentLocalName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    element = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // Built lazily and only once. Descendants registered in the directory after
                    // the first call are not picked up by this instance.
                    if (derivedClasses == null)
                    {
                        // When dynamically determining which derived type is the correct type to instantiate,
                        // construct a lookup table based on the tag name and the DomainClassInfo for the derived classes. 
                        // This allows for faster lookup for any subsequent derived types.
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    DomainClassInfo derivedDomainClassInfo = null;
                    // An unknown tag, or an entry with no class info, leaves element null. The
                    // caller then handles the tag as unrecognised.
                    if (derivedClasses.TryGetValue(currentLocalName, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
                    {
                        // The serializer registered for the descendant class creates the instance,
                        // so the link gets its concrete type.
                        ActivitiesHasActivityEventsSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as ActivitiesHasActivityEventsSerializer;
                        element = derivedTypeSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return element;
        }

        /// <summary>
        /// If no serializer is found for a particular element, this method gets called to create the an 
        /// instance of this element. Each element has atleast one such element. this needs to be overridden by subclasses.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read the xml from. This <paramref name="reader"/> could also support multiple root elements concept, in this case.</param>
        /// <param name="partition">The partition in which the ModelElement in question is to be created.</param>
        /// <returns>Instance of the object that is created.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
        {
            // Both roles start as placeholders so the link can exist before its role players are
            // known. ReadTargetRolePlayer later fills the ActivityEvent role; the Activities role
            // is not set here.
            return new ActivitiesHasActivityEvents(partition, new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesHasActivityEvents.ActivitiesDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesHasActivityEvents.ActivityEventDomainRoleId) });
        }

        /// <summary>
        /// Creates a lookup table containing the derived DomainClassInfo keyed off the Xml Tag name.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">The domain directory of all the domain classes.</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // StringComparer.CurrentCulture keeps table lookups consistent with the String.Compare
            // check on XmlTagName in InternalTryCreateInstance.
            this.derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ActivitiesHasActivityEvents.DomainClassId);
            // AllDescendants covers every level of derivation, not just direct subclasses.
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClassInfo.AllDescendants;
            if (derivedClasses != null)
            {
                foreach (DomainClassInfo derivedClassInfo in derivedClasses)
                {
                    Type derivedClassType = derivedClassInfo.ImplementationClass;

                    // If this class were best represented by an XML tag, we wouldn't be marking it abstract.
                    if (!derivedClassType.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            // Descendants whose serializer has a null or empty tag name cannot be
                            // matched from XML and are left out.
                            if (!String.IsNullOrEmpty(xmlTagName))
                            {
                                // Dictionary.Add throws ArgumentException if two descendants
                                // report the same tag name, so tag names must be unique across the
                                // hierarchy.
                                this.derivedClasses.Add(xmlTagName, derivedClassInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Main entry point for reading xml Monikers.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read the Moniker xml from.</param>
        /// <param name="sourceRolePlayer">The source role player of the ModelElement corresponding to the Relationship being reconnected.</param>
        /// <param name="relDomainClassId">The relationship id.</param>
        /// <param name="partition">The partition in which the ModelElement in question is to be created.</param>
        /// <returns>Moniker instance.</returns>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            if (serializationContext == null)
            {
                throw new System.ArgumentNullException("serializationContext");
            }
            if (reader == null)
            {
                throw new System.ArgumentNullException("reader");
            }
            if (sourceRolePlayer == null)
            {
                throw new System.ArgumentNullException("sourceRolePlayer");
            }
            if (partition == null)
            {
                throw new System.ArgumentNullException("partition");
            }

            Moniker moniker = null;

            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                string currentLocalName = reader.LocalName;

                // MonikerTagName is empty here and an element's local name is never empty, so this
                // branch never matches for this class. Only tags in the derived table can produce
                // a moniker.
                if (0 == String.Compare(currentLocalName, MonikerTagName, StringComparison.CurrentCulture))
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Built once on first use, like derivedClasses, and not refreshed afterwards.
                    if (derivedClassMonikers == null)
                    {
                        // When dynamically determining which derived type is the correct type to instantiate,
                        // construct a lookup table based on the tag name and the DomainClassInfo for the derived classes. 
                        // This allows for faster lookup for any subsequent derived types.
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    DomainClassInfo derivedDomainClassInfo = null;
                    // An unknown moniker tag leaves moniker null for the caller to handle.
                    if (derivedClassMonikers.TryGetValue(currentLocalName, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
                    {
                        ActivitiesHasActivityEventsSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as ActivitiesHasActivityEventsSerializer;
                        moniker = derivedTypeSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return moniker;
        }

        /// <summary>
        /// Create an instance of the default moniker for this relationship.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read the Moniker xml from.</param>
        /// <param name="sourceRolePlayer">The source role player of the ModelElement corresponding to the Relationship being reconnected.</param>
        /// <param name="relDomainClassId">The relationship id.</param>
        /// <param name="partition">The partition in which the ModelElement in question is to be created.</param>
        /// <returns>Moniker instance.</returns>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // Monikers are not supported for this relationship. Any call that reaches this throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates a lookup table containing the DomainClassInfo of a derived moniker keyed off the XML Tag name.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">The domain directory of all the domain classes.</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Keyed with the same culture-sensitive comparer used for the MonikerTagName
            // comparison.
            this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo monikerDomainClassInfo = domainDataDirectory.GetDomainClass(ActivitiesHasActivityEvents.DomainClassId);

            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = monikerDomainClassInfo.AllDescendants;
            if (derivedClasses != null)
            {
                foreach (DomainClassInfo derivedClassInfo in derivedClasses)
                {
                    // Unlike the element table, abstract descendants are not filtered out here.
                    // Only an empty moniker tag name excludes a class.
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                    if (serializer != null)
                    {
                        string monikerTagName = serializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(monikerTagName))
                        {
                            // Add throws on a duplicate moniker tag name among descendants.
                            this.derivedClassMonikers.Add(monikerTagName, derivedClassInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write a Moniker
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Model element that is being monikered.</param>
        /// <param name="writer">XmlWriter to write the xml to.</param>
        /// <param name="sourceRolePlayer">Role player in which this Relationship is an element of.</param>
        /// <param name="relSerializer">Relationship Serializer.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // Nothing is written. The attempt is recorded as a serialization message in the
            // context, and the writer is left unchanged.
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ActivitiesHasActivityEvents");
        }

        /// <summary>
        /// Write the element as xml.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Model element that acts as the starting point for serialization.</param>
        /// <param name="writer">XmlWriter to write the xml to.</param>
        /// <param name="rootElementSettings">Root Element settings that determine the namespace information of the root element that is getting serialized.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
        {
            // This link is never written on its own. Any direct Write call throws.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Writes all the properties that are written as xml attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Model element that acts as the starting point for serialization.</param>
        /// <param name="writer">XmlWriter to write the xml to.</param>
        protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
        {
        }

        /// <summary>
        /// Write all other elements.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Model element that acts as the starting point for serialization.</param>
        /// <param name="writer">XmlWriter to write the xml to.</param>
        protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
        {
        }

        /// <summary>
        /// This is usually called by the serializers of referring relationships that refer to this ModelElement.        
        /// </summary>
        /// <param name="directory">Directory containing all the serializers.</param>
        /// <param name="element">Model element that is being serialized.</param>
        /// <returns>Qualified name of the ModelElement</returns>
        /// <remarks>This method returns either the Moniker or the pointer path (absolute or relative) 
        /// for an element. If an Element's container refers to it then this method needs to return the pointer path. If instead relationship(s)
        /// refer to it (such as a link), then this method needs to return the Moniker.</remarks>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null)
            {
                throw new System.ArgumentNullException("directory");
            }
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }
            ActivitiesHasActivityEvents relationship = element as ActivitiesHasActivityEvents;

            // The qualified name is the one of the Activities role player, computed by that
            // player's own serializer. The result is empty when no Activities player is set.
            ModelElement roleElement = relationship.Activities;
            if (roleElement != null)
            {
                DomainClassXmlSerializer targetRolePlayerSerializer = directory.GetSerializer(roleElement.GetDomainClass().Id);
                return targetRolePlayerSerializer.CalculateQualifiedName(directory, roleElement);
            }
            // Empty signals that there is no qualified name to report.
            return String.Empty;
        }

        /// <summary>
        /// This is usually called by the serializers of referring relationships that refer to this ModelElement.
        /// </summary>
        /// <param name="directory">Directory containing all the serializers.</param>
        /// <param name="element">Model element that is being serialized.</param>
        /// <returns>Qualified name of the ModelElement .</returns>
        /// <remarks>This method returns either the Moniker or the pointer path (absolute or relative) 
        /// for an element. If an Element's container refers to it then this method needs to return the pointer path. If instead relationship(s)
        /// refer to it (such as a link), then this method needs to return the Moniker.</remarks>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null)
            {
                throw new System.ArgumentNullException("directory");
            }
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }

            ActivitiesHasActivityEvents relationship = element as ActivitiesHasActivityEvents;

			// The moniker qualifier is taken from the Activities role player in the same way as
			// CalculateQualifiedName, and is empty when that role is not set.
			ModelElement roleElement = relationship.Activities;
            if (roleElement != null)
            {
                DomainClassXmlSerializer targetRolePlayerSerializer = directory.GetSerializer(roleElement.GetDomainClass().Id);
                return targetRolePlayerSerializer.GetMonikerQualifier(directory, roleElement);
            }
            return String.Empty;
        }

		/// <summary>
		/// Whether this element supports serialization of Ids. Is true, if any properties are explicitly marked with UsesFullform. This will be set as soon as the serializer is constructed.
		/// </summary>
		public override bool SerializesId { get { return false; }}

		/// <summary>
		/// Whether the element uses full form when serializing itself. Is true, if any properties of this element are explicitly marked to be serialized in the fullform. This will be set as soon as the serializer is constructed.
		/// </summary>
		/// <remarks> If this property is true, then by default other elements pointing to this element will use the FullForm</remarks>
		public override bool UsesFullForm { get { return false; }}
		#endregion // overrides
    }
}
