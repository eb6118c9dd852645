using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Design;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;


namespace Jalrevik.TeldeRa
{
	#region cnnSubproToActivity

	/// <summary>
	/// The base class for serializing cnnSubproToActivity
	/// </summary>
	public abstract class cnnSubproToActivitySerializerBase : cnnSubprocessSerializer
	{
		/// <summary>
		/// Tag-to-class cache for concrete descendants. It stays null until the first unrecognised
		/// tag is read.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Moniker-tag-to-class cache, built lazily in the same way as derivedClasses.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Default constructor
		/// </summary>
		protected cnnSubproToActivitySerializerBase()
			: base()
		{
		}

		#region DomainClassXmlSerializer Methods

		/// <summary>
		/// Gets the XML tag name to use for serializing instances of cnnSubproToActivity.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "cnnSubproToActivity"; }
		}

		/// <summary>
		/// Gets the XML tag name to use for serializing monikers of instances of cnnSubproToActivity.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}

		/// <summary>
		/// Gets the name of the XML attribute to use for serializing monikers of instances of cnnSubproToActivity.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}

		/// <summary>
		/// Reads an element from the XmlReader and sets properties on the ModelElement
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to read</param>
		/// <param name="reader">XmlReader to use for reading</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
            if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }

            // Attributes must be read before moving to the children, because an XmlReader only
            // exposes attributes while it is positioned on the start tag.
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);

            // Read child elements 
            if (!serializationContext.Result.Failed && 
                !reader.IsEmptyElement)
            {
                // Moves onto the first child node. This only runs for a non-empty element, because
                // an empty element has no children to step into.
                SerializationUtilities.SkipToFirstChild(reader);

                // The loop keeps going only while the reader sits on a start element and no error
                // has been recorded. Text, comments or the parent's end tag all stop it.
                while (!(serializationContext.Result.Failed ||
                        reader.EOF ||
                        reader.NodeType != XmlNodeType.Element)) 
                {
                    // ReadElements consumes the child elements it recognises. If the reader is
                    // still on an element afterwards, that element was not recognised.
                    ReadElements(serializationContext, element, reader);

                    if (!serializationContext.Result.Failed &&
                        !reader.EOF &&
                        reader.NodeType == XmlNodeType.Element)
                    {
                        // An unknown child is reported and skipped rather than aborting the load.
                        // Without the Skip the loop would see the same element again and never
                        // end.
                        TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
            
			// Runs in every case, including after a failure or an empty element, so the reader
			// always ends up past this element's end tag and the caller's loop can continue with
			// the next sibling.
			SerializationUtilities.Skip(reader);
        }

		/// <summary>
		/// Tries to create a ModelElement from the current XmlReader
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to use for reading</param>
		/// <param name="partition">Partition to use when creating the ModelElement</param>
		/// <returns>The newly created ModelElement</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
            if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }

			ModelElement modelElement = null;

			// Create an instance of the element.
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				string name = reader.LocalName;

				// The tag match is culture-sensitive and case-sensitive, the same as the lookup
				// table's comparer, so a tag spelled with different case falls through to the
				// derived-class search and then yields null.
				if (String.Compare(name, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElement = CreateInstance(serializationContext, reader, partition);
				}
				else // See if it is an derived class
				{
					// Lazily construct a lookup table from all child derived classes
					// to their serializers, indexed by the serializer xml tag.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					// An unknown tag leaves modelElement null. Callers treat a null result as "not
					// an instance of this class" rather than as an error.
					if (derivedClasses.TryGetValue(name, out domainClass) && domainClass != null)
					{
						// Creation is delegated to the derived class's own serializer, so that the
						// element gets the concrete derived type and not the base connector type.
						cnnSubproToActivitySerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as cnnSubproToActivitySerializerBase;
						modelElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return modelElement;
		}

        /// <summary>
        /// Factory method called by CreateInstance to create an instance of the element.
        /// </summary>
        /// <param name="serializationContext">Context to use for serialization</param>
        /// <param name="reader">XmlReader to use for reading</param>
        /// <param name="partition">Partition to use when creating the ModelElement</param>
        /// <returns>The newly created instance of the ModelElement</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Creates the connector in the given partition. Its role players are linked later by
			// the relationship-reading code, not here.
			return new cnnSubproToActivity(partition);
		}

		/// <summary>
		/// Creates a lookup table that maps the serialized xml tag of derived classes
		/// to the corresponding DomainClassInfo.
		/// </summary>
        /// <param name="serializationContext">Context to use for serialization</param>
        /// <param name="domainDataDirectory">The DomainDataDirectory used to look up DomainClassInfos.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
		    // The comparer matches the one used in TryCreateInstance, so a tag found here is
		    // compared under the same culture rules as the direct match.
		    this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo baseDomainClassInfo = domainDataDirectory.GetDomainClass(cnnSubproToActivity.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = baseDomainClassInfo.AllDescendants;

			if (allDerivedDomainClasses != null)
			{
				foreach (DomainClassInfo domainClass in allDerivedDomainClasses)
				{
					// If the domain class cannot be instantiated (i.e. it is abstract)
					// we should not include it in the lookup.
					Type implementationClass = domainClass.ImplementationClass;
					// Abstract descendants are left out because their serializer could not
					// construct an instance from a tag.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
                            // Serializers with no tag name are skipped, because they cannot appear
                            // as element names in a file.
                            if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Add throws ArgumentException if two concrete descendants report
								// the same tag name, so tag names must be unique across the
								// hierarchy.
								this.derivedClasses.Add(xmlTagName, domainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tries to create a Moniker from the current XmlReader
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to use for reading</param>
		/// <param name="sourceRolePlayer">Source role player for the relationship</param>
		/// <param name="relDomainClassId">DomainRelationship from the embedding relationship</param>
		/// <param name="partition">Partition to use</param>
		/// <returns>The newly created Moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
            if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }

			Moniker moniker = null;

			// Create an instance of the moniker.
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				string name = reader.LocalName;

				// MonikerTagName is empty for this class, so this branch is not taken for a real
				// element. Any moniker creation has to come through a derived serializer that
				// declares its own moniker tag.
				if (String.Compare(name, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else // See if it is an derived class
				{
					// Lazily construct a lookup table from all child derived classes
					// to their serializers, indexed by the serializer moniker tag.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(name, out domainClass) && domainClass != null)
					{
						cnnSubproToActivitySerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as cnnSubproToActivitySerializerBase;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Factory method called by CreateMonikerInstance to create an instance
		/// of the moniker.
		/// </summary>
		/// <param name="serializationContext">Context to use for serialization</param>
		/// <param name="reader">XmlReader to use for reading</param>
		/// <param name="sourceRolePlayer">Source role player for the relationship</param>
		/// <param name="relDomainClassId">DomainRelationship from the embedding relationship</param>
		/// <param name="partition">Partition to use when creating the moniker</param>
		/// <returns>The newly created instance of the moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
            // These connectors have no moniker form, so resolving one by moniker is never
            // supported. Any path that reaches this point throws.
            throw new NotSupportedException();
		}

		/// <summary>
		/// Creates a lookup table that maps the serialized moniker tag of derived classes
		/// to the corresponding DomainClassInfo.
		/// </summary>
        /// <param name="serializationContext">Context to use for serialization</param>
        /// <param name="domainDataDirectory">The DomainDataDirectory used to look up DomainClassInfos.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo baseDomainClassInfo = domainDataDirectory.GetDomainClass(cnnSubproToActivity.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = baseDomainClassInfo.AllDescendants;

			if (allDerivedDomainClasses != null)
			{
				foreach (DomainClassInfo domainClass in allDerivedDomainClasses)
				{
					// Unlike the element-tag table, abstract descendants are not filtered out
					// here. A moniker only refers to an existing element, so it does not require
					// an instantiable class.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(monikerTagName))
						{
							// As with the element tags, a duplicate moniker tag among descendants
							// makes Add throw.
							this.derivedClassMonikers.Add(monikerTagName, domainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Write a moniker to the current XmlWriter
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">element whose Moniker is being written</param>
		/// <param name="writer">XmlWriter to use for reading</param>
		/// <param name="sourceRolePlayer">Source role player for the relationship</param>
		/// <param name="relSerializer">The serializer for the relationship</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Instead of writing a moniker, an error is recorded in the serialization context.
			// Nothing is written to the writer, so the save reports failure rather than producing
			// an unresolvable reference.
			TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnSubproToActivity");
		}

		/// <summary>
		/// Write a cnnSubproToActivity to the current XmlWriter
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">element to write</param>
		/// <param name="writer">XmlWriter to use for writing</param>
        /// <param name="rootElementSettings">Settings for the root element.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (writer == null) { throw new ArgumentNullException("writer"); }

            // Start the element
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(this.XmlTagName);
            }

            // Write the DSL version attribute in the case of a root element write
            if (rootElementSettings != null && rootElementSettings.Version != null)
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }

            this.WritePropertiesAsAttributes(serializationContext, element, writer);

            // Child elements are skipped once attribute writing has failed, but WriteEndElement
            // below still runs so that the XML stays well formed.
            if (!serializationContext.Result.Failed)
            {
                this.WriteElements(serializationContext, element, writer);
            }

            writer.WriteEndElement();
        }

		/// <summary>
		/// Calculate the qualified name for a given element
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use for getting serializers</param>
		/// <param name="element">element to calculate the name for</param>
		/// <returns>The calculated qualified file name</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (element == null) throw new ArgumentNullException("element");

			// The qualified name of a connector is that of the element embedding it. A connector
			// with no embedding parent yields an empty name.
			cnnSubproToActivity instance = element as cnnSubproToActivity;
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(instance);
			if (embeddingElement != null)
			{
				// The embedding element's own serializer is looked up by its runtime domain class,
				// so derived parents supply their own naming rules.
				DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, embeddingElement);
			}
			return String.Empty;
		}

		/// <summary>
		/// Produces the qualifier, if any, that disambiguates the localname in symbol monikers.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use for getting serializers</param>
		/// <param name="element">ModelElement whose qualifier is requested</param>
		/// <returns>The qualifier of the element, or null if none.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (element == null) throw new ArgumentNullException("element");

			// The qualifier is taken from the embedding element in the same way, and is empty when
			// the connector is not embedded.
			cnnSubproToActivity instance = element as cnnSubproToActivity;
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(instance);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, embeddingElement);
			}
			return String.Empty;
		}
		#endregion
	}
	#endregion

	#region cnnSubproToActivitySerializer

	/// <summary>
	/// The standard class for serializing cnnSubproToActivity
    /// </summary>
	public class cnnSubproToActivitySerializer : cnnSubproToActivitySerializerBase
	{
	}
	#endregion

    #region cnnActivityToSubproSerializer

    /// <summary>
    /// The class for serializing cnnActivityToSubpro
    /// </summary>
    public class cnnActivityToSubproSerializer : cnnSubprocessSerializer
    {
        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// <summary>
        /// Default constructor
        /// </summary>
        public cnnActivityToSubproSerializer()
            : base()
        {
        }

        #region DomainClassXmlSerializer Methods

        /// <summary>
        /// Gets the XML tag name to use for serializing instances of cnnActivityToSubpro.
        /// </summary>
        public override string XmlTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "cnnActivityToSubpro"; }
        }

        /// <summary>
        /// Gets the XML tag name to use for serializing monikers of instances of cnnActivityToSubpro.
        /// </summary>
        public override string MonikerTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return String.Empty; }
        }

        /// <summary>
        /// Gets the name of the XML attribute to use for serializing monikers of instances of cnnActivityToSubpro.
        /// </summary>
        public override string MonikerAttributeName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return String.Empty; }
        }

        /// <summary>
        /// Reads an element from the XmlReader and sets properties on the ModelElement
        /// </summary>
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="element">ModelElement to read</param>
        /// <param name="reader">XmlReader to use for reading</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
            if (element == null) { throw new ArgumentNullException("element"); }
            if (reader == null) { throw new ArgumentNullException("reader"); }

            this.ReadPropertiesFromAttributes(serializationContext, element, reader);

            // Read child elements 
            if (!serializationContext.Result.Failed &&
                !reader.IsEmptyElement)
            {
                SerializationUtilities.SkipToFirstChild(reader);

                // The loop stops on anything other than a start element, or once a failure has
                // been recorded.
                while (!(serializationContext.Result.Failed ||
                        reader.EOF ||
                        reader.NodeType != XmlNodeType.Element))
                {
                    ReadElements(serializationContext, element, reader);

                    if (!serializationContext.Result.Failed &&
                        !reader.EOF &&
                        reader.NodeType == XmlNodeType.Element)
                    {
                        // Unrecognised children are reported and skipped so that reading can
                        // continue with the next sibling.
                        TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }

            // Always leaves the reader past this element, for the same reason as in the other
            // serializer's Read.
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Tries to create a ModelElement from the current XmlReader
        /// </summary>
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">XmlReader to use for reading</param>
        /// <param name="partition">Partition to use when creating the ModelElement</param>
        /// <returns>The newly created ModelElement</returns>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
            if (reader == null) { throw new ArgumentNullException("reader"); }
            if (partition == null) { throw new ArgumentNullException("partition"); }

            ModelElement modelElement = null;

            // Create an instance of the element.
            if (!serializationContext.Result.Failed &&
                !reader.EOF &&
                reader.NodeType == XmlNodeType.Element)
            {
                string name = reader.LocalName;

                // Culture-sensitive and case-sensitive comparison, consistent with the lookup
                // table's comparer.
                if (String.Compare(name, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    modelElement = CreateInstance(serializationContext, reader, partition);
                }
                else // See if it is an derived class
                {
                    // Lazily construct a lookup table from all child derived classes
                    // to their serializers, indexed by the serializer xml tag.
                    if (derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass = null;
                    if (derivedClasses.TryGetValue(name, out domainClass) && domainClass != null)
                    {
                        // The cast targets this concrete serializer class, so a derived
                        // connector's serializer must derive from cnnActivityToSubproSerializer to
                        // be used here.
                        cnnActivityToSubproSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as cnnActivityToSubproSerializer;
                        modelElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }

            return modelElement;
        }

        /// <summary>
        /// Factory method called by CreateInstance to create an instance of the element.
        /// </summary>
        /// <param name="serializationContext">Context to use for serialization</param>
        /// <param name="reader">XmlReader to use for reading</param>
        /// <param name="partition">Partition to use when creating the ModelElement</param>
        /// <returns>The newly created instance of the ModelElement</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            return new cnnActivityToSubpro(partition);
        }

        /// <summary>
        /// Creates a lookup table that maps the serialized xml tag of derived classes
        /// to the corresponding DomainClassInfo.
        /// </summary>
        /// <param name="serializationContext">Context to use for serialization</param>
        /// <param name="domainDataDirectory">The DomainDataDirectory used to look up DomainClassInfos.</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo baseDomainClassInfo = domainDataDirectory.GetDomainClass(cnnActivityToSubpro.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = baseDomainClassInfo.AllDescendants;

            if (allDerivedDomainClasses != null)
            {
                foreach (DomainClassInfo domainClass in allDerivedDomainClasses)
                {
                    // If the domain class cannot be instantiated (i.e. it is abstract)
                    // we should not include it in the lookup.
                    Type implementationClass = domainClass.ImplementationClass;
                    // Only instantiable descendants can be created from a tag.
                    if (!implementationClass.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            if (!string.IsNullOrEmpty(xmlTagName))
                            {
                                // Throws if two concrete descendants share a tag name.
                                this.derivedClasses.Add(xmlTagName, domainClass);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries to create a Moniker from the current XmlReader
        /// </summary>
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">XmlReader to use for reading</param>
        /// <param name="sourceRolePlayer">Source role player for the relationship</param>
        /// <param name="relDomainClassId">DomainRelationship from the embedding relationship</param>
        /// <param name="partition">Partition to use</param>
        /// <returns>The newly created Moniker</returns>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
            if (reader == null) { throw new ArgumentNullException("reader"); }
            if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
            if (partition == null) { throw new ArgumentNullException("partition"); }

            Moniker moniker = null;

            // Create an instance of the moniker.
            if (!serializationContext.Result.Failed &&
                !reader.EOF &&
                reader.NodeType == XmlNodeType.Element)
            {
                string name = reader.LocalName;

                if (String.Compare(name, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else // See if it is an derived class
                {
                    // Lazily construct a lookup table from all child derived classes
                    // to their serializers, indexed by the serializer moniker tag.
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass = null;
                    if (derivedClassMonikers.TryGetValue(name, out domainClass) && domainClass != null)
                    {
                        cnnActivityToSubproSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as cnnActivityToSubproSerializer;
                        moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return moniker;
        }

        /// <summary>
        /// Factory method called by CreateMonikerInstance to create an instance
        /// of the moniker.
        /// </summary>
        /// <param name="serializationContext">Context to use for serialization</param>
        /// <param name="reader">XmlReader to use for reading</param>
        /// <param name="sourceRolePlayer">Source role player for the relationship</param>
        /// <param name="relDomainClassId">DomainRelationship from the embedding relationship</param>
        /// <param name="partition">Partition to use when creating the moniker</param>
        /// <returns>The newly created instance of the moniker</returns>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // cnnActivityToSubpro has no moniker form, so this always throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates a lookup table that maps the serialized moniker tag of derived classes
        /// to the corresponding DomainClassInfo.
        /// </summary>
        /// <param name="serializationContext">Context to use for serialization</param>
        /// <param name="domainDataDirectory">The DomainDataDirectory used to look up DomainClassInfos.</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo baseDomainClassInfo = domainDataDirectory.GetDomainClass(cnnActivityToSubpro.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = baseDomainClassInfo.AllDescendants;

            if (allDerivedDomainClasses != null)
            {
                foreach (DomainClassInfo domainClass in allDerivedDomainClasses)
                {
                    // Abstract descendants are kept here, because monikers do not require
                    // instantiation.
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
                    if (serializer != null)
                    {
                        string monikerTagName = serializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(monikerTagName))
                        {
                            this.derivedClassMonikers.Add(monikerTagName, domainClass);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write a moniker to the current XmlWriter
        /// </summary>
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="element">element whose Moniker is being written</param>
        /// <param name="writer">XmlWriter to use for reading</param>
        /// <param name="sourceRolePlayer">Source role player for the relationship</param>
        /// <param name="relSerializer">The serializer for the relationship</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // Records an error instead of writing a moniker, so saving a reference to this
            // connector fails visibly.
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnActivityToSubpro");
        }

        /// <summary>
        /// Write a cnnActivityToSubpro to the current XmlWriter
        /// </summary>
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="element">element to write</param>
        /// <param name="writer">XmlWriter to use for writing</param>
        /// <param name="rootElementSettings">Settings for the root element.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
            if (element == null) { throw new ArgumentNullException("element"); }
            if (writer == null) { throw new ArgumentNullException("writer"); }

            // Start the element
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(this.XmlTagName);
            }

            // Write the DSL version attribute in the case of a root element write
            if (rootElementSettings != null && rootElementSettings.Version != null)
            {
                // Emitted only for a root element write. It always has four version parts.
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }

            this.WritePropertiesAsAttributes(serializationContext, element, writer);

            // Children are skipped after a failure, but the end tag is still written to keep the
            // output well formed.
            if (!serializationContext.Result.Failed)
            {
                this.WriteElements(serializationContext, element, writer);
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Calculate the qualified name for a given element
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory to use for getting serializers</param>
        /// <param name="element">element to calculate the name for</param>
        /// <returns>The calculated qualified file name</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null) throw new ArgumentNullException("directory");
            if (element == null) throw new ArgumentNullException("element");

            // Naming is delegated to the embedding parent. The result is empty when there is none.
            cnnActivityToSubpro instance = element as cnnActivityToSubpro;
            ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(instance);
            if (embeddingElement != null)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
                return serializer.CalculateQualifiedName(directory, embeddingElement);
            }
            return String.Empty;
        }

        /// <summary>
        /// Produces the qualifier, if any, that disambiguates the localname in symbol monikers.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory to use for getting serializers</param>
        /// <param name="element">ModelElement whose qualifier is requested</param>
        /// <returns>The qualifier of the element, or null if none.</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            if (directory == null) throw new ArgumentNullException("directory");
            if (element == null) throw new ArgumentNullException("element");

            // The qualifier likewise comes from the embedding parent, and is empty when there is
            // none.
            cnnActivityToSubpro instance = element as cnnActivityToSubpro;
            ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(instance);
            if (embeddingElement != null)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
                return serializer.GetMonikerQualifier(directory, embeddingElement);
            }
            return String.Empty;
        }
        #endregion
    }
    #endregion
}
