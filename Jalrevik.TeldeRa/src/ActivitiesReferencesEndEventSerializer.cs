/*
 * Reads and writes one kind of relationship link, ActivitiesReferencesEndEvent, as an XML element
 * in a DSL model file. The link connects an Activities source to an EndEvent target. On read, a
 * link with placeholder role players is created from the element's tag. Its three attributes are
 * then parsed onto it, and the first child that the EndEvent serializer turns into a moniker
 * becomes its target. On write, the attributes go out first, then the target's moniker through the
 * target's own serializer. Two lazily built dictionaries map XML tag names to descendant domain
 * classes, so tags of derived link types reach their own serializers, and the link's qualified
 * name and moniker qualifier are those of its Activities source.
 */
namespace Jalrevik.TeldeRa
{
	using System;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.IO;
	using System.Xml;
	
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Design.Serialization;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	
	using Microsoft.VisualStudio.Modeling.Shell;
	

    /// <summary>
    /// Tag names are compared with current-culture rules throughout, both in the lookup
    /// dictionaries and in the direct comparisons against XmlTagName and MonikerTagName.
    /// </summary>
    public class ActivitiesReferencesEndEventSerializer : DomainRelationshipXmlSerializer
    {
        #region Fields
        /// <summary>
        /// Maps element tag names of non-abstract descendant link classes to their class info. It
        /// stays null until the first tag that does not match this class's own tag, then is built
        /// once and reused by this serializer instance.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses;
        /// <summary>
        /// Maps moniker tag names of descendant classes to their class info. It is built on the
        /// first moniker lookup and, unlike derivedClasses, keeps abstract descendants too.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
        #endregion
        #region Constructor
        public ActivitiesReferencesEndEventSerializer() : base()
        {
        }
        #endregion
        #region DomainRelationshipXmlSerializer Members
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get
            {
                // Write uses this name for the link element, and InternalTryCreateInstance matches
                // it to create the base link rather than a derived one.
                return "activitiesReferencesEndEvent";
            }
        }
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get
            {
                return string.Empty; // We do not write the this relationship.
            }
        }
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get
            {
				return string.Empty; // We do not write the this relationship.
            }
        }
        #endregion
        #region Read Members
        /// <summary>
        /// Expects the reader on the link's start element and the element already created by
        /// TryCreateInstance. The final Skip runs unconditionally, so the reader always ends past
        /// this element, even after a failure.
        /// </summary>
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
            // (1) Read in all XML attributes that represent properties
    		this.ReadPropertiesFromAttributes(serializationContext, element, reader);
    		// When attribute parsing has marked the result failed, no children are read, but the
    		// closing Skip still consumes the whole element so the caller's reader stays aligned.
    		if (!serializationContext.Result.Failed)
    		{
    			// An empty element cannot carry the EndEvent child, so it is reported as dangling
    			// instead of being read.
    			if (!reader.IsEmptyElement)
    			{
                    // Skip to the first child of the current node.
                    SerializationUtilities.SkipToFirstChild(reader);
                    // (2) Read in the target role player from the child.
                    this.ReadTargetRolePlayer(serializationContext, element, reader);
                    // (3) Read all other XML children.
                    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                    {
                        // ReadElements consumes nothing here, so each remaining child element is
                        // reported as unexpected and skipped one at a time. The loop ends at the
                        // parent's end tag, where NodeType is no longer Element.
                        this.ReadElements(serializationContext, element, reader);
                        if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                        {
                            // Skip past any XML that we didn't know how to read.
                            TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
                else
                {
					// The link keeps the placeholder target assignment it was created with, since
					// nothing sets the EndEvent side on this path.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesEndEvent");
                }
			}
			// (5) Move past the end of the current element.
			SerializationUtilities.Skip(reader);
    	}
    	/// <summary>
    	/// Scans child elements in order until one yields a moniker from the EndEvent serializer;
    	/// elements after the match are left for Read's loop. Example: with children A, B, C where
    	/// only B is recognized, A gets an unexpected-element message, B sets the target, and C is
    	/// handled by Read.
    	/// </summary>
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
            Moniker targetRolePlayerMoniker = null;
            // (1) Read the target role player from the children elements.
            DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(EndEvent.DomainClassId);
            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // The Activities role player is passed as the source so the moniker can be
                // qualified relative to it. The cast requires that element is this link type.
                targetRolePlayerMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, ((ActivitiesReferencesEndEvent)element).Activities, ActivitiesReferencesEndEvent.DomainClassId, element.Partition);
                if (targetRolePlayerMoniker != null)
                {
                    // We got the moniker for the target role player.
                    // We need to set it without triggering a move,
                    // so we directly modify the role properties.
                    // Note that we cannot use SetRolePlayer because the source
                    // element hasn't been added to the store yet.
                    DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ActivitiesReferencesEndEvent.EndEventDomainRoleId, targetRolePlayerMoniker);
                    // Consumes the recognized moniker element before leaving the loop, so the
                    // reader ends on the next sibling or on the parent's end tag.
                    SerializationUtilities.Skip(reader);
                    break;
                }
                else
                {
                    // Skip past any XML that we didn't know how to read.
                    TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                    SerializationUtilities.Skip(reader);
                }
            }
            // If the role player moniker is null, then we didn't get the role
            // player specification, so that is an error.
            if (targetRolePlayerMoniker == null)
            {
                // Reached when there were no element children, when every child was unrecognized,
                // or when a failure stopped the loop before a match.
                TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ActivitiesReferencesEndEvent");
            }
        }
        /// <summary>
        /// Reads three optional attributes from the current start element. An absent attribute
        /// leaves its property unchanged. An unparsable one is reported and the property is left
        /// unchanged. Each block is skipped once the result has failed. Example: idSttPetri="12"
        /// sets IdSttPetri to 12, while idSttPetri="x" gives an ignored-value message and keeps the
        /// old value.
        /// </summary>
        protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            #pragma warning disable 219 // Disable unused local variable warning.
            ActivitiesReferencesEndEvent instance = element as ActivitiesReferencesEndEvent;
            #pragma warning restore 219
			if (!serializationContext.Result.Failed)
			{
				// Attribute text is XML-unescaped before conversion to the property's type.
				string valueAsString = reader.GetAttribute("description");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(valueAsString), out value))
					{
						instance.Description = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// The writer omits this attribute when its text is "0" unless default values are
				// requested. When it is missing, the property keeps the value the new link was
				// created with.
				string valueAsString = reader.GetAttribute("idSttPetri");
				if (valueAsString != null)
				{
					int value;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(valueAsString), out value))
					{
						instance.IdSttPetri = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = reader.GetAttribute("idSubProPetri");
				if (valueAsString != null)
				{
					int value;
					if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(valueAsString), out value))
					{
						instance.IdSubProPetri = value;
					}
					else
					{
						TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), valueAsString);
					}
				}
			}
        }
        /// <summary>
        /// A no-op extension point. An override must advance the reader past what it reads, or
        /// Read's loop reports and skips the element as unexpected.
        /// </summary>
        protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
			// This class does not have any children (third-party serializability = 'No')
        }
        /// <summary>
        /// Returns null unless the reader is on an element whose tag is this class's tag or a
        /// derived link class's tag. Creating the instance does not move the reader.
        /// </summary>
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
            return this.InternalTryCreateInstance(serializationContext, reader, partition, /*derivedTypesOnly*/false);
        }
        /// <summary>
        /// Uses the same lookup but ignores this class's own tag, so only descendants are created.
        /// A result that is not an ElementLink becomes null through the as-cast.
        /// </summary>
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
            return this.InternalTryCreateInstance(serializationContext, reader, partition, /*derivedTypesOnly*/true) as ElementLink;
        }
        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement newElement = null;
            // If we're already in the error state, return null
            // which will terminate the search algorithm.
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // With derivedTypesOnly false, an exact tag match creates the base link directly,
                // without building the lookup table.
                if (!derivedTypesOnly && string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0) // test this class
                {
                    newElement = this.CreateInstance(serializationContext, reader, partition);
                }
                else // test child classes
                {
                    // Built on the first miss; later calls on this instance reuse the same table.
                    if (derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo classInfo = null;
                    if (derivedClasses.TryGetValue(localName, out classInfo) && classInfo != null)
                    {
                        #pragma warning disable 219 // Disable unused local variable warning.
                        // The derived class's serializer is cast to this type so that its
                        // CreateInstance, which may be overridden, creates the derived link.
                        ActivitiesReferencesEndEventSerializer classSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)classInfo).Id) as ActivitiesReferencesEndEventSerializer;
                        newElement = classSerializer.CreateInstance(serializationContext, reader, partition);
                        #pragma warning restore 219
                    }
                }
            }
            return newElement;
        }
        /// <summary>
        /// Both role assignments are placeholders because the role players are not known while the
        /// element is being read. Read later fills in the EndEvent side by moniker.
        /// </summary>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            return new ActivitiesReferencesEndEvent(partition, 
                RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesEndEvent.ActivitiesDomainRoleId),
                RoleAssignment.CreatePlaceholderRoleAssignment(ActivitiesReferencesEndEvent.EndEventDomainRoleId));
        }
        /// <summary>
        /// Walks all descendants of the link class, skipping abstract implementation classes,
        /// classes without a registered serializer and classes with an empty tag name.
        /// Dictionary.Add throws on a duplicate key, so two descendants sharing a tag name make the
        /// build throw.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ActivitiesReferencesEndEvent.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = classInfo.AllDescendants;
            if (descendants != null)
            {
                Type classType;
                DomainClassXmlSerializer classSerializer;
                string xmlTagName;
                foreach (DomainClassInfo derivedClassInfo in descendants)
                {
                    classType = derivedClassInfo.ImplementationClass;
                    if (!classType.IsAbstract)
                    {
                        classSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)derivedClassInfo).Id);
                        if (classSerializer != null)
                        {
                            xmlTagName = classSerializer.XmlTagName;
                            if (!string.IsNullOrEmpty(xmlTagName))
                            {
                                derivedClasses.Add(xmlTagName, derivedClassInfo);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region CreateMonikerInstance Members
        /// <summary>
        /// Resolves a moniker element into a reference for this link type. It returns null on
        /// failure, at end of input or off an element node, and the reader is not moved.
        /// </summary>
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
            Moniker moniker = null;
            // If we're already in the error state, return null
            // which will terminate the search algorithm.
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // An element's LocalName is never empty, so this comparison with the empty
                // MonikerTagName does not match on element nodes. Such nodes always go to the
                // derived-class table instead of the throwing CreateMonikerInstance below.
                if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0) // test this class
                {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else // test child classes
                {
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo classInfo = null;
                    if (derivedClassMonikers.TryGetValue(localName, out classInfo) && classInfo != null)
                    {
                        #pragma warning disable 219 // Disable unused local variable warning.
                        // A descendant found by moniker tag must have a serializer of this type so
                        // that its own CreateMonikerInstance override produces the moniker.
                        ActivitiesReferencesEndEventSerializer classSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)classInfo).Id) as ActivitiesReferencesEndEventSerializer;
                        moniker = classSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                        #pragma warning restore 219
                    }
                }
            }
            return moniker;
        }

        // This method is needed to satisfy the protected abstract method in DomainRelationshipXmlSerializer
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // Throws whenever it is called, so a moniker read only succeeds through a derived
            // serializer that overrides it.
            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Only a registered serializer and a nonempty moniker tag are required here, so abstract
        /// descendants can be entered. As with the instance table, duplicate tags make Add throw.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ActivitiesReferencesEndEvent.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = classInfo.AllDescendants;
            if (descendants != null)
            {
                DomainClassXmlSerializer classSerializer;
                string monikerTagName;
                foreach (DomainClassInfo derivedClassInfo in descendants)
                {
                    classSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)derivedClassInfo).Id);
                    if (classSerializer != null)
                    {
                        monikerTagName = classSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(monikerTagName))
                        {
                            derivedClassMonikers.Add(monikerTagName, derivedClassInfo);
                        }
                    }
                }
            }
        }
        #endregion
        #region Write Members
        /// <summary>
        /// Writes nothing to the XML writer; it only reports through the context that this link
        /// cannot be referenced by moniker.
        /// </summary>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // This serializer can only serialize the full relationship - not just monikers.
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ActivitiesReferencesEndEvent");
        }
        /// <summary>
        /// Emits one element named by XmlTagName, with the properties as attributes and the
        /// EndEvent target as a moniker child. The dslVersion attribute appears only when the root
        /// settings carry a version, formatted with four components, for example 1.0.0.0.
        /// </summary>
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
    		// A nonempty schema target namespace puts the element in that namespace; otherwise the
    		// element is written without one.
    		if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
    		{
    			writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
    		}
    		else
    		{
    			writer.WriteStartElement(this.XmlTagName);
    		}
            if (rootElementSettings != null && rootElementSettings.Version != null)
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }
            // (1) Write all XML attributes that represent properties
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// (2a) Write the target role player as either an attribute or child element.
			ActivitiesReferencesEndEvent link = element as ActivitiesReferencesEndEvent;
			ModelElement targetRolePlayer = link.EndEvent;
			// The serializer is chosen from the target's actual domain class, so a derived
			// EndEvent type writes its own moniker form.
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)targetRolePlayer.GetDomainClass()).Id);
			// The Activities side is passed as the source role player, and this serializer is
			// passed as the relationship serializer, so the target's serializer can make the
			// reference relative to the source.
			targetRolePlayerSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, link.Activities, this);
			// (3) Write all other child elements.
			if (!serializationContext.Result.Failed)
			{
                // Child elements are skipped once an earlier step failed, but the end tag below is
                // still written so the element is closed.
                this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// A null or empty description is never written. Each integer is written when its text is
		/// not "0" or when WriteOptionalPropertiesWithDefaultValue is set. Example: IdSttPetri 0
		/// and IdSubProPetri 7 give only idSubProPetri="7" by default.
		/// </summary>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
            #pragma warning disable 219 // Disable unused local variable warning.
            ActivitiesReferencesEndEvent instance = element as ActivitiesReferencesEndEvent;
            #pragma warning restore 219
            if (!serializationContext.Result.Failed)
            {
                string description = instance.Description;
                if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(description))
                {
                    writer.WriteAttributeString("description", description);
                }
            }
            if (!serializationContext.Result.Failed)
            {
                int idSttPetri = instance.IdSttPetri;
                // Conversion to text can mark the result failed, so the result is checked again
                // before the attribute is written.
                string idSttPetriText = SerializationUtilities.GetString<int>(serializationContext, idSttPetri);
                if (!serializationContext.Result.Failed)
                {
                    if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(idSttPetriText, "0") != 0)
                    {
                        writer.WriteAttributeString("idSttPetri", idSttPetriText);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                int idSubProPetri = instance.IdSubProPetri;
                string idSubProPetriText = SerializationUtilities.GetString<int>(serializationContext, idSubProPetri);
                if (!serializationContext.Result.Failed)
                {
                    if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(idSubProPetriText, "0") != 0)
                    {
                        writer.WriteAttributeString("idSubProPetri", idSubProPetriText);
                    }
                }
            }
        }
        protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
			// This class does not have any children (third-party serializability = 'No')
        }
        #endregion
        #region QualifiedName Members
        /// <summary>
        /// The link takes the qualified name of its Activities source, computed by that element's
        /// own serializer. With no source, the result is an empty string.
        /// </summary>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null)
            {
                throw new ArgumentNullException("directory");
            }
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            ActivitiesReferencesEndEvent link = element as ActivitiesReferencesEndEvent;
            ModelElement sourceRolePlayer = link.Activities;
            if (sourceRolePlayer != null)
            {
                DomainClassXmlSerializer sourceRolePlayerSerializer = directory.GetSerializer(((DomainObjectInfo)sourceRolePlayer.GetDomainClass()).Id);
                return sourceRolePlayerSerializer.CalculateQualifiedName(directory, sourceRolePlayer);
            }
            return string.Empty;
        }
        /// <summary>
        /// The moniker qualifier is likewise delegated to the Activities source's serializer, and
        /// is empty when the link has no source.
        /// </summary>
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
            ActivitiesReferencesEndEvent link = element as ActivitiesReferencesEndEvent;
            ModelElement sourceRolePlayer = link.Activities;
            if (sourceRolePlayer != null)
            {
                DomainClassXmlSerializer sourceRolePlayerSerializer = directory.GetSerializer(((DomainObjectInfo)sourceRolePlayer.GetDomainClass()).Id);
                return sourceRolePlayerSerializer.GetMonikerQualifier(directory, sourceRolePlayer);
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds the key for a reference read from XML. A fully qualified string is used as is;
        /// any other string gets the source element's moniker qualifier and a slash in front.
        /// Example: qualifier Q and moniker string M give the key text "Q/M". An empty string is
        /// rejected with ArgumentNullException just like a null one.
        /// </summary>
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
            if (string.IsNullOrEmpty(monikerString))
            {
                throw new ArgumentNullException("monikerString");
            }
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }
            // If the moniker is a fully-qualified name,
            // we don't need to do anything more.
            MonikerKey key = null;
            if (SimpleMonikerResolver.IsFullyQualified(monikerString))
            {
                key = new MonikerKey(monikerString, ActivitiesReferencesEndEvent.DomainClassId, domainClassId, store);
            }
            else
            {
                // In this case, the moniker is not a fully-qualified name.
                // For now, we assume the source role player is the parent.
                // If this is not correct, then we will have to serialize
                // the role player schema ID in addition to the moniker.
                DomainClassXmlSerializer sourceRolePlayerSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)sourceElement.GetDomainClass()).Id);
                // The qualifier comes from the serializer for the source element's actual domain
                // class.
                string qualifier = sourceRolePlayerSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
                key = new MonikerKey(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), ActivitiesReferencesEndEvent.DomainClassId, domainClassId, store);
            }
            return new Moniker(key, store);
        }
        /// <summary>
        /// Returns the target's qualified name, shortened when source and target share the same
        /// nonempty moniker qualifier. The short form is kept only if it is not itself fully
        /// qualified. Example: target name Q/A with both qualifiers equal to Q gives A, unless A
        /// counts as fully qualified, in which case Q/A is kept.
        /// </summary>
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
            // Use qualified names for all references.
            DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)targetElement.GetDomainClass()).Id);
            string serializedString = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

            // If this reference is within the container, the target will have the same qualifier of its container target.
            string sourceQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
            if (!string.IsNullOrEmpty(sourceQualifier))
            {
                DomainClassXmlSerializer currentSerializer = serializationContext.Directory.GetSerializer(((DomainObjectInfo)sourceElement.GetDomainClass()).Id);
                string currentQualifier = currentSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
                if (string.Compare(sourceQualifier, currentQualifier, StringComparison.CurrentCulture) == 0)
                {
                    // Cuts the qualifier plus one separator character from the front of the
                    // qualified name, relying on the name beginning with the qualifier.
                    string nameWithoutSourceQualifier = serializedString.Substring(sourceQualifier.Length + 1);
                    if (!SimpleMonikerResolver.IsFullyQualified(nameWithoutSourceQualifier))
                    {
                        serializedString = nameWithoutSourceQualifier;
                    }
                }
            }
            return serializedString;
        }
        /// <summary>
        /// Write emits no id attribute for the link, consistent with this returning false.
        /// </summary>
        public override bool SerializesId
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Links are written as full elements with attributes and a target child, which matches
        /// WriteMoniker refusing to produce a moniker for them.
        /// </summary>
        public override bool UsesFullForm
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
