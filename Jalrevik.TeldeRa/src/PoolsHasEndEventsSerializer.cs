namespace Jalrevik.TeldeRa
{
    using System;
    using Microsoft.VisualStudio.Modeling;

    /// <summary>
    /// Serializer for Jalrevik.TeldeRa.PoolsHasEndEvents.
    /// </summary>
    public class PoolsHasEndEventsSerializer : DomainRelationshipXmlSerializer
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
        /// PoolsHasEndEventsSerializer Constructor
        /// </summary>
        public PoolsHasEndEventsSerializer()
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
                return "poolsHasEndEvents";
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

            ReadPropertiesFromAttributes(serializationContext, element, reader);

            if (!serializationContext.Result.Failed)
            {
                if (!reader.IsEmptyElement)
                {
                    SerializationUtilities.SkipToFirstChild(reader);
                    ReadTargetRolePlayer(serializationContext, element, reader);

                    while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
                    {
                        ReadElements(serializationContext, element, reader);

                        if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
                        {
                            TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
                else
                {
                    TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "PoolsHasEndEvents");
                }
            }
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
            DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);

            while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                targetRolePlayer = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
                if (targetRolePlayer != null)
                {
                    DomainRoleInfo.SetRolePlayer(element as ElementLink, PoolsHasEndEvents.EndEventDomainRoleId, targetRolePlayer);
                    DomainClassXmlSerializer logicalClassSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
                    logicalClassSerializer.Read(serializationContext, targetRolePlayer, reader);
                    break;
                }

                TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                SerializationUtilities.Skip(reader);
            }

            if (targetRolePlayer == null)
            {
                TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "PoolsHasEndEvents");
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

            return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }

        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement element = null;

            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                string currentLocalName = reader.LocalName;

                if (!derivedTypesOnly && String.Compare(currentLocalName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    element = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    if (derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    DomainClassInfo derivedDomainClassInfo = null;
                    if (derivedClasses.TryGetValue(currentLocalName, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
                    {
                        PoolsHasEndEventsSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as PoolsHasEndEventsSerializer;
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
            return new PoolsHasEndEvents(partition, new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(PoolsHasEndEvents.PoolsDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(PoolsHasEndEvents.EndEventDomainRoleId) });
        }

        /// <summary>
        /// Creates a lookup table containing the derived DomainClassInfo keyed off the Xml Tag name.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">The domain directory of all the domain classes.</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            this.derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(PoolsHasEndEvents.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClassInfo.AllDescendants;
            if (derivedClasses != null)
            {
                foreach (DomainClassInfo derivedClassInfo in derivedClasses)
                {
                    Type derivedClassType = derivedClassInfo.ImplementationClass;

                    if (!derivedClassType.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            if (!String.IsNullOrEmpty(xmlTagName))
                            {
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

                if (0 == String.Compare(currentLocalName, MonikerTagName, StringComparison.CurrentCulture))
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    DomainClassInfo derivedDomainClassInfo = null;
                    if (derivedClassMonikers.TryGetValue(currentLocalName, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
                    {
                        PoolsHasEndEventsSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as PoolsHasEndEventsSerializer;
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
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates a lookup table containing the DomainClassInfo of a derived moniker keyed off the XML Tag name.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">The domain directory of all the domain classes.</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo monikerDomainClassInfo = domainDataDirectory.GetDomainClass(PoolsHasEndEvents.DomainClassId);

            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClasses = monikerDomainClassInfo.AllDescendants;
            if (derivedClasses != null)
            {
                foreach (DomainClassInfo derivedClassInfo in derivedClasses)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                    if (serializer != null)
                    {
                        string monikerTagName = serializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(monikerTagName))
                        {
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
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "PoolsHasEndEvents");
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
            PoolsHasEndEvents relationship = element as PoolsHasEndEvents;

            ModelElement roleElement = relationship.Pools;
            if (roleElement != null)
            {
                DomainClassXmlSerializer targetRolePlayerSerializer = directory.GetSerializer(roleElement.GetDomainClass().Id);
                return targetRolePlayerSerializer.CalculateQualifiedName(directory, roleElement);
            }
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

            PoolsHasEndEvents relationship = element as PoolsHasEndEvents;

			ModelElement roleElement = relationship.Pools;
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
