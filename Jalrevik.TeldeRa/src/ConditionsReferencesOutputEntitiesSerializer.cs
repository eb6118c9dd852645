namespace Jalrevik.TeldeRa
{
    #region Using directives

    using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Xml;

	using Microsoft.VisualStudio.Modeling;

    #endregion

    /// <summary>
    /// Provides XML serialization and deserialization for the <see cref="ConditionsReferencesOutputEntities"/> domain relationship.
    /// </summary>
    public class ConditionsReferencesOutputEntitiesSerializer : DomainRelationshipXmlSerializer
    {
		#region Constructor, State

		/// <summary>
		/// Initializes a new instance of <see cref="ConditionsReferencesOutputEntitiesSerializer"/>.
		/// </summary>
        public ConditionsReferencesOutputEntitiesSerializer()
		{
		}

        /// <summary>
        /// Key = XML tag name, Value = DomainClassInfo
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses;

        /// <summary>
        /// Key = moniker tag name, Value = DomainClassInfo
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Serializer config properties

		/// <summary>
		/// Gets the name of the relationship's tag in XML.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "conditionsReferencesOutputEntities"; }
		}

        /// <summary>
        /// Gets the name of the relationship's moniker tag.
        /// </summary>
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the name of the relationship's moniker attribute.
        /// </summary>
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get { return string.Empty; }
        }

		#endregion

		#region Deserialization Routines

        /// <summary>
        /// Reads an element from XML for non-root elements.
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

            // Attributes are read before any child element, because the reader still sits on the
            // relationship's start tag. Once SkipToFirstChild moves it onto the content, the
            // attribute values are no longer reachable. Each attribute is skipped once the context
            // has failed.
            ReadPropertiesFromAttributes(serializationContext, element, reader);

            if (!serializationContext.Result.Failed)
            {
				// Read the element contents.
				if (!reader.IsEmptyElement)
				{
					// Skip (and ignore) unrecognized contents.
					SerializationUtilities.SkipToFirstChild(reader);

					// The target role player has to be the first recognized child. ReadElements
					// runs only after the moniker for the output entity has been set or reported
					// as dangling.
					ReadTargetRolePlayer(serializationContext, element, reader);

					// The loop ends when the context fails, when the reader reaches end of file,
					// or when it stops on a non-element node such as the parent's end tag.
					// ReadElements is empty here, so each pass that is still on an element reports
					// it as unexpected and skips it.
					while (!serializationContext.Result.Failed && !(reader.EOF) && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !(reader.EOF) && reader.NodeType == XmlNodeType.Element)
						{
							// If we are here it means we were unable to read more serialized
							// elements in a loop. At this point skip this element and try
							// reading more elements afterwards.
							TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping after the report is what moves the reader forward. Without
							// it the loop would test the same element again and never end.
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// A self-closing relationship element has no child for the target, so the link
					// cannot be resolved. It is reported rather than thrown, and reading
					// continues.
					TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesOutputEntities");
				}
            }

            // This always runs, on success and on failure, so that the caller gets the reader past
            // this element. That includes the end tag, or a self-closing tag.
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Reads the target role player for this element from XML.
        /// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="element">Parent ModelElement</param>
        /// <param name="reader">XmlReader</param>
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
            // The output entity serializer is looked up once, before the loop. Each child is
            // offered to it as a possible moniker of the target.
            DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(TeldeRa.OutputEntity.DomainClassId);
            // Find an empty element, this is the target role player
            while (!serializationContext.Result.Failed && !(reader.EOF) && reader.NodeType == XmlNodeType.Element)
            {
				// The Conditions role player is passed as the source. Relative moniker strings are
				// then resolved against its qualifier, as MonikerizeReference shows.
				targetMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, ((ConditionsReferencesOutputEntities)(element)).Conditions, ConditionsReferencesOutputEntities.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
                    // Only the moniker is stored here. The real OutputEntity is bound later, when
                    // monikers are resolved, so a target that is missing surfaces then and not at
                    // this point.
                    DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ConditionsReferencesOutputEntities.OutputEntityDomainRoleId, targetMoniker);
					SerializationUtilities.Skip(reader);
					// Only the first child that matches is taken as the target. Further children
					// are left to the caller's loop.
					break;
				}
				else
				{
					// If we are here it means we were unable to read more serialized
					// elements in a loop. At this point skip this element and try
					// reading more elements afterwards.
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					// An unrecognized child is reported and skipped, and the next sibling is
					// tried. So one stray element in front of the target does not lose the link.
					SerializationUtilities.Skip(reader);
				}
            }

            // Check to see if the target role player was found, if not report an error
            if (targetMoniker == null)
            {
                // This is reached when no child yielded a moniker, including when the loop stopped
                // on a failed context. In that case a dangling report is added on top of the
                // earlier failure.
                TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConditionsReferencesOutputEntities");
            }
        }

        /// <summary>
        /// Reads zero or more element attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="element">Parent ModelElement</param>
        /// <param name="reader">XmlReader</param>
        protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            // The element is assumed to be this relationship type. Any other type gives null, and
            // the first attribute that is present then throws NullReferenceException.
            ConditionsReferencesOutputEntities elementLocal = element as ConditionsReferencesOutputEntities;

            if (!serializationContext.Result.Failed)
            {
                // A missing attribute leaves the property at its default. Only a value that is
                // present but cannot be converted is reported as ignored.
                string attributeString = reader.GetAttribute("description");
                if (attributeString != null)
                {
                    string valueLocal;
                    if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attributeString), out valueLocal))
                    {
                        elementLocal.Description = valueLocal;
                    }
                    else
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), attributeString);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                string attributeString = reader.GetAttribute("idSttPetri");
                if (attributeString != null)
                {
                    int valueLocal;
                    // The value is unescaped before it is parsed. A value that cannot be
                    // converted, for example "abc", is reported and the current IdSttPetri is
                    // kept; reading does not stop.
                    if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeString), out valueLocal))
                    {
                        elementLocal.IdSttPetri = valueLocal;
                    }
                    else
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(int), attributeString);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                string attributeString = reader.GetAttribute("idSubProPetri");
                if (attributeString != null)
                {
                    int valueLocal;
                    // This follows the same rule as idSttPetri: an unparseable value is reported
                    // as ignored and IdSubProPetri keeps its previous value.
                    if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(attributeString), out valueLocal))
                    {
                        elementLocal.IdSubProPetri = valueLocal;
                    }
                    else
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(int), attributeString);
                    }
                }
            }
            return;
        }

		/// <summary>
		/// Reads zero or more nested elements.
		/// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="element">Parent ModelElement</param>
        /// <param name="reader">XmlReader</param>
        protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

        /// <summary>
        /// Creates a new element instance to be deserialized into.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader positioned on an element that may be handled by this serializer.</param>
        /// <param name="partition">Current <see cref="Partition"/>.</param>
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
        /// Creates a new element instance to be deserialized into.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader positioned on an element that may be handled by this serializer.</param>
        /// <param name="partition">Current <see cref="Partition"/>.</param>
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

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }

		/// <summary>
		/// Creates a new element instance to be deserialized into.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader positioned on an element that may be handled by this serializer.</param>
		/// <param name="partition">Current <see cref="Partition"/>.</param>
		/// <param name="derivedTypesOnly">True to skip the check for exact XmlTagName matches.</param>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement returnElement = null;

			if (!serializationContext.Result.Failed && !(reader.EOF) && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// The tag is compared with the current culture and the comparison is
				// case-sensitive. Only the exact tag "conditionsReferencesOutputEntities" creates
				// this type directly.
				if (!derivedTypesOnly && string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// The exact type I can serialize.
					returnElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// This reader may contain a derived type. Check if any of 
					// the derived types I can serialize matches the reader.
					if (derivedClasses == null)
					{
						// Create a lookup table of derived classes
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo classInfoLocal;
					// The table is built lazily on first use and kept for the life of this
					// serializer. A tag that is unknown there yields null, and null means "not
					// mine" to the caller.
					if (derivedClasses.TryGetValue(localName, out classInfoLocal) && (classInfoLocal != null))
					{
						// The cast assumes that every serializer for a derived class derives from
						// this serializer. A serializer that does not gives null, and the next
						// line throws.
						ConditionsReferencesOutputEntitiesSerializer serializer = serializationContext.Directory.GetSerializer(classInfoLocal.Id) as ConditionsReferencesOutputEntitiesSerializer;
						returnElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return returnElement;
		}

        /// <summary>
        /// Create an instance of the requested domain relationship.
        /// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="reader">XmlReader positioned on the element.</param>
        /// <param name="partition">Partition to create the core in</param>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // Both role players start out as placeholders. The source is filled in by the reader
            // of the parent element, and the target is filled in by ReadTargetRolePlayer through a
            // moniker.
            return new ConditionsReferencesOutputEntities(partition, RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesOutputEntities.ConditionsDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ConditionsReferencesOutputEntities.OutputEntityDomainRoleId));
        }

        /// <summary>
		/// Constructs a look up table of the DomainClassInfo instances for all non-abstract
		/// derived types of this relationship keyed by their tag names.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// This is keyed by XmlTagName with a culture comparer, so it matches the lookup in
			// InternalTryCreateInstance. Two derived serializers that share a tag make Add throw
			// ArgumentException.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfoLocal = domainDataDirectory.GetDomainClass(ConditionsReferencesOutputEntities.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerived = classInfoLocal.AllDescendants;
			if (allDerived != null)
			{
				foreach (DomainClassInfo derivedClassInfo in allDerived)
				{
					Type type = derivedClassInfo.ImplementationClass;

					// Add non-abstract derived classes
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (domainClassSerializer != null)
						{
							string gatheredTag = domainClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(gatheredTag))
							{
								derivedClasses.Add(gatheredTag, derivedClassInfo);
							}
						}
					}
				}
			}
		}
        #endregion

        #region Monikerizing and XML Serialization Routines

        /// <summary>
        /// Create an instance of the DomainRelationship based on the Moniker.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader positioned on an element that may be handled by this serializer.</param>
        /// <param name="sourceRolePlayer">Connected role player</param>
		/// <param name="relDomainClassId">Relationship Id.</param>
        /// <param name="partition">Partition</param>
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

            Moniker returnMoniker = null;

			if (!serializationContext.Result.Failed && !(reader.EOF) && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// MonikerTagName is empty for this relationship, so an element only matches here
				// if its local name is empty. In practice, lookup falls through to the derived
				// table.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// The exact type I can serialize.
					returnMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// This reader may contain a derived type. Check if any of 
					// the derived types I can serialize matches the reader.
					if (derivedClassMonikers == null)
					{
						// Create a lookup table of derived moniker classes
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo classInfoLocal;
					// The moniker table, unlike the class table, also includes abstract
					// descendants, because only a moniker is made and no instance is created.
					if (derivedClassMonikers.TryGetValue(localName, out classInfoLocal) && (classInfoLocal != null))
					{
						ConditionsReferencesOutputEntitiesSerializer serializer = serializationContext.Directory.GetSerializer(classInfoLocal.Id) as ConditionsReferencesOutputEntitiesSerializer;
						returnMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return returnMoniker;
        }

        /// <summary>
        /// Creates a new moniker instance to be deserialized into.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader positioned on an element that may be handled by this serializer.</param>
        /// <param name="sourceRolePlayer">Connected role player</param>
		/// <param name="relDomainClassId">Relationship Id</param>
        /// <param name="partition">Partition</param>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // This relationship is never referenced by moniker, which matches the empty moniker
            // tag and attribute names.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Constructs a look up table of the DomainClassInfo instances for all non-abstract
        /// derived types of this relationship keyed by their monikertag names.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">Domain data directory.</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo classInfoLocal = domainDataDirectory.GetDomainClass(ConditionsReferencesOutputEntities.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> allDerived = classInfoLocal.AllDescendants;
            if (allDerived != null)
            {
                foreach (DomainClassInfo derivedClassInfo in allDerived)
                {
                    DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
                    if (domainClassSerializer != null)
                    {
                        string gatheredTag = domainClassSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(gatheredTag))
                        {
                            derivedClassMonikers.Add(gatheredTag, derivedClassInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports that this relationship cannot be written as a moniker. 
        /// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="element">Célula de relação</param>
        /// <param name="writer">XmlWriter ao qual grava-se o elemento</param>
        /// <param name="sourceRolePlayer">RolePlayer que vai ser a origem(source).</param>
        /// <param name="relSerializer">Serializador responsável para de fato fazer a serialização usando o texto do XmlWriter.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // This is reported through the context rather than thrown, so saving goes on and the
            // failure shows up in the serialization result.
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConditionsReferencesOutputEntities");
        }

        /// <summary>
        /// Writes the relationship element to XML.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element to write.</param>
        /// <param name="writer">XmlWriter.</param>
        /// <param name="rootElementSettings">Root element settings.</param>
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

            if (rootElementSettings != null
				&& !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(this.XmlTagName);
            }
            if (rootElementSettings != null && rootElementSettings.Version != null)
            {
                // ToString(4) writes all four parts of the version, for example 1.0.0.0.
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }

            // Attributes must be written before any child element. XmlWriter cannot add attributes
            // once content has started.
            WritePropertiesAsAttributes(serializationContext, element, writer);

            ConditionsReferencesOutputEntities elementLocal = element as ConditionsReferencesOutputEntities;

			// OutputEntity is assumed to be set. A link without a target throws
			// NullReferenceException on the next line.
			ModelElement targetRolePlayer = elementLocal.OutputEntity;

			DomainClassXmlSerializer xmls = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
            // The target is written as a moniker relative to Conditions. That mirrors
            // ReadTargetRolePlayer, which expects this moniker as the first child.
            xmls.WriteMoniker(serializationContext, targetRolePlayer, writer, elementLocal.Conditions, this);

			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// The element is closed even when the context has failed, so the XML written so far
			// stays well-formed.
			writer.WriteEndElement();
        }

        /// <summary>
        /// Writes zero or more element attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization Context</param>
        /// <param name="element">Element wherefrom it reads.</param>
        /// <param name="writer">XmlWritter to which we write the element.</param>
        protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            ConditionsReferencesOutputEntities elementLocal = element as ConditionsReferencesOutputEntities;
            // description attribute
            if (!serializationContext.Result.Failed)
            {
                string elementString = elementLocal.Description;
                // An empty or null description is never written. On reading, a missing attribute
                // keeps the default, so an empty description is not restored as empty.
                if (!serializationContext.Result.Failed
                    && !string.IsNullOrEmpty(elementString))
                {
                    writer.WriteAttributeString("description", elementString);
                }
            }
            // idSttPetri attribute
            if (!serializationContext.Result.Failed)
            {
                int elementLocalVal = elementLocal.IdSttPetri;
                // The two ids are always written, including the value 0, unlike the description.
                string elementString = SerializationUtilities.GetString<int>(serializationContext, elementLocalVal);
                if (!serializationContext.Result.Failed)
                {
                    writer.WriteAttributeString("idSttPetri", elementString);
                }
            }
            // idSubProPetri attribute
            if (!serializationContext.Result.Failed)
            {
                int elementLocalVal = elementLocal.IdSubProPetri;
                string elementString = SerializationUtilities.GetString<int>(serializationContext, elementLocalVal);
                if (!serializationContext.Result.Failed)
                {
                    writer.WriteAttributeString("idSubProPetri", elementString);
                }
            }
        }

		/// <summary>
		/// Writes zero or more nested elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer">XmlWriter.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		/// <summary>
		/// Returns the qualified name of the object instance.
		/// </summary>
		/// <param name="directory">Directory.</param>
		/// <param name="element">Element to serialize from.</param>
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

			ConditionsReferencesOutputEntities elementLocal = element as ConditionsReferencesOutputEntities;

			// The link's name is the name of its source role player. Without Conditions it is
			// empty.
			ModelElement sourceRolePlayer = elementLocal.Conditions;
			if (sourceRolePlayer != null)
			{
				DomainClassXmlSerializer xmls = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				return xmls.CalculateQualifiedName(directory, sourceRolePlayer);
			}
			return string.Empty;
		}

        /// <summary>
        /// Calculates the qualifying path from the root element to 
        /// the given model element, without including the element's name.
        /// This works for both root and non-root elements.
        /// </summary>
        /// <param name="directory">Directory.</param>
        /// <param name="element">Element to serialize from.</param>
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

            ConditionsReferencesOutputEntities elementLocal = element as ConditionsReferencesOutputEntities;

            ModelElement sourceRolePlayer = elementLocal.Conditions;
            if (sourceRolePlayer != null)
            {
                DomainClassXmlSerializer xmls = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
                return xmls.GetMonikerQualifier(directory, sourceRolePlayer);
            }
            return string.Empty;

        }

        /// <summary>
        /// Creates (or retrieves an existing) <see cref="Moniker"/> from the <see cref="MonikerKey"/> in the
        /// Store's <see cref="MonikerTable"/>.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="sourceElement">Source role player.</param>
        /// <param name="domainClassId">Role's domain class id.</param>
        /// <param name="monikerString">Moniker string to deserialize.</param>
        /// <param name="store">Store containing the <see cref="MonikerTable"/>.</param>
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
                // An empty string is rejected with ArgumentNullException, the same as null.
                throw new ArgumentNullException("monikerString");
            }
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }

            MonikerKey monikerKey = null;
            if (SimpleMonikerResolver.IsFullyQualified(monikerString))
            {
                monikerKey = new MonikerKey(monikerString, ConditionsReferencesOutputEntities.DomainClassId, domainClassId, store);
            }
            else
            {
                DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
                string qualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
                // A relative reference is prefixed with the source's qualifier and a slash. For
                // example, qualifier "Root/Process" and reference "Entity1" give
                // "Root/Process/Entity1".
                string fullyQualifiedMonikerString = string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString);
                monikerKey = new MonikerKey(fullyQualifiedMonikerString, ConditionsReferencesOutputEntities.DomainClassId, domainClassId, store);
            }
            return new Moniker(monikerKey, store);
        }

        /// <summary>
        /// Serializes the reference.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="sourceElement">Source element.</param>
        /// <param name="targetElement">Target element.</param>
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

            DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
            string targetQualifiedName = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

            // Strip the common qualifier from the target reference name.
            string targetQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);

            if (!string.IsNullOrEmpty(targetQualifier))
            {
                DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
                string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);

                // The qualifier is stripped only when source and target share one. That is the
                // inverse of the prefixing in MonikerizeReference.
                if (string.Compare(targetQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0)
                {
                    // The + 1 also removes the slash after the qualifier, so that
                    // "Root/Process/Entity1" becomes "Entity1" for the qualifier "Root/Process".
                    string strippedName = targetQualifiedName.Substring(targetQualifier.Length + 1);
                    // A stripped name that would still read as fully qualified is kept in full.
                    // Otherwise MonikerizeReference would not add the qualifier back when it reads
                    // the reference.
                    if (!SimpleMonikerResolver.IsFullyQualified(strippedName))
                    {
                        targetQualifiedName = strippedName;
                    }
                }
            }

            return targetQualifiedName;
        }

		/// <summary>
		/// Gets a value indicating whether the qualified name is serialized in the XML file.
		/// </summary>
		public override bool SerializesId
		{
			// No id attribute is written for this link. The link is identified only by its
			// position under the source and by its target moniker.
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the qualified name is based on FullyQualifiedName.
		/// If false, the qualified name is based on Name.
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}
        #endregion
    }
}
