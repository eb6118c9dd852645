/*
 * Reads and writes one subprocess-to-conditions link as an XML element, storing its description
 * and two integer ids as attributes and its conditions end as a nested moniker element. Reading
 * starts in TryCreateInstance, which turns a tag into a new link, either of this class or of a
 * derived class found through a lazily built tag table. Read then fills the attributes and
 * resolves the conditions moniker through the Conditions serializer. Write does the reverse,
 * emitting attributes before asking the conditions role player's serializer to write the moniker.
 * The qualified-name methods pass their work on to the serializers of the role players, so names
 * and qualifiers come from the subprocess end.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Jalrevik.TeldeRa;
namespace Jalrevik.TeldeRa
{
	/// <summary>Serializes a SubprocessReferencesConditions element.</summary>
    public abstract partial class SubprocessReferencesConditionsSerializerBase : DomainRelationshipXmlSerializer
    {
        #region Constructor
		/// <summary>Instantiate a SubprocessReferencesConditionsSerializerBase object.</summary>
		protected SubprocessReferencesConditionsSerializerBase()
		{
		}
		#endregion
        
        #region Properties
		/// <summary>Gets the XML tag name for SubprocessReferencesConditions relationships.</summary>
		public override string XmlTagName
		{
			// Local name of the start element; InternalTryCreateInstance compares incoming tags
			// against it with current-culture rules.
			[DebuggerStepThrough]
            get { return "subprocessReferencesConditions"; }
		}
		
		/// <summary>Gets the Moniker tag name for SubprocessReferencesConditions relationships.</summary>
		public override string MonikerTagName
		{
			// Empty, so this link has no moniker form of its own; because an XML element's local
			// name is never empty, TryCreateMonikerInstance can only succeed through a derived
			// class's moniker tag.
			[DebuggerStepThrough]
            get { return System.String.Empty; }
		}
		
		/// <summary>Gets the Moniker attribute name for SubprocessReferencesConditions relationships.</summary>
		public override string MonikerAttributeName
		{
			// Empty, matching the empty moniker tag name above.
			[DebuggerStepThrough]
            get { return System.String.Empty; }
		}
		#endregion
        
		#region Read Methods
		/// <summary>Read a SubprocessReferencesConditions element.</summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
            // Arguments are checked before any reader movement, so a null argument leaves the
            // reader where it was.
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
			// Attributes are read while the reader still sits on the start element, because
			// GetAttribute only sees the current element's attributes; after SkipToFirstChild they
			// would be out of reach.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
            // A failure raised while reading attributes skips all child processing, but the
            // closing Skip below still runs so the reader moves past this element.
            if (!serializationContext.Result.Failed)
            {
			    // A self-closing element has no child, so the required conditions moniker is
			    // absent and the link is reported as dangling instead.
			    if (!reader.IsEmptyElement)
			    {
					SerializationUtilities.SkipToFirstChild(reader);
					// The target moniker has to come first among the children;
					// ReadTargetRolePlayer consumes it before any other nested content is looked
					// at.
					this.ReadTargetRolePlayer(serializationContext, element, reader);
				    // The loop runs until the end tag, where the node type stops being Element, or
				    // until a failure or end of input.
				    while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
				    {
				        // ReadElements is empty in this class, so in this class each leftover
				        // child element reaches the unexpected-element branch below.
				        this.ReadElements(serializationContext, element, reader);
                        if (!serializationContext.Result.Failed)
                        {
					        if (!reader.EOF && (reader.NodeType == XmlNodeType.Element))
					        {
                                // Anything ReadElements did not consume is reported and skipped
                                // rather than aborting, so one stray child does not stop the rest
                                // of the file from loading.
                                TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						        SerializationUtilities.Skip(reader);
					        }
                        }
				    }
			    }
                else
                {
                    TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SubprocessReferencesConditions");
                }
            }
			// Runs on every path, including failure and self-closing elements, leaving the reader
			// just past this element for the caller.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>Reads target roles.</summary>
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
			// Stays null unless some child element yields a moniker; the null check after the loop
			// relies on this.
			Moniker monikerTarget = null;
			// The Conditions serializer decides which child tags count as a conditions moniker,
			// keeping this class independent of that format.
			DomainClassXmlSerializer serializerConditions = serializationContext.Directory.GetSerializer(Conditions.DomainClassId);
			// Each child element is tried in turn; the first one that produces a moniker ends the
			// search.
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
			{
				// The link's Subprocess is passed as the source role player and this
				// relationship's class id as context, so a relative moniker can be qualified from
				// the subprocess side; the cast throws InvalidCastException for any other element
				// type.
				monikerTarget = serializerConditions.TryCreateMonikerInstance(serializationContext, reader, ((global::Jalrevik.TeldeRa.SubprocessReferencesConditions)(element)).Subprocess, ((Guid)(global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase.DomainClassId)), element.Partition);
				if (monikerTarget != null)
				{
					// Only the moniker is stored on the Conditions role; the link is tied to the
					// actual element later, when the moniker is resolved.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, global::Jalrevik.TeldeRa.SubprocessReferencesConditionsBase.ConditionsDomainRoleId, monikerTarget);
					// Moves past the moniker element so the caller's loop starts at the next
					// sibling.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					// A child that is not a conditions moniker is reported and skipped, and the
					// search goes on with the next child.
					TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// Reached with null when no child produced a moniker, for example when every child had
			// an unrelated tag or the children ran out.
			if (monikerTarget == null)
			{
				TeldeRaSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SubprocessReferencesConditions");
			}
		}

        /// <summary>Reads properties from XML attributes.</summary>
        protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            // The as-cast gives null for any other element type; the property assignments below
            // assume the cast succeeded.
            global::Jalrevik.TeldeRa.SubprocessReferencesConditions instanceOfSubprocessReferencesConditions = element as global::Jalrevik.TeldeRa.SubprocessReferencesConditions;
            // Each attribute is guarded by the failure flag on its own, so an earlier failure
            // stops later attributes from being applied.
            if (!serializationContext.Result.Failed)
            {
                string attribValueDescription = reader.GetAttribute("description");
                // A missing attribute leaves the property at whatever value the new instance
                // already holds.
                if (attribValueDescription != null)
                {
                    string newValueDescription;
                    // The text is unescaped first and then converted; for a string property
                    // conversion is expected to succeed, so the ignore branch is mostly for
                    // completeness.
                    if (SerializationUtilities.TryGetValue<System.String>(SerializationUtilities.UnescapeXmlString(attribValueDescription), out newValueDescription))
                    {
                        instanceOfSubprocessReferencesConditions.Description = newValueDescription;
                    }
                    else
                    {
                        // A value that cannot be converted is reported as ignored and the property
                        // keeps its old value; reading carries on.
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(System.String), attribValueDescription);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                // Same pattern as description but parsed as Int32; for example idSttPetri="abc"
                // fails conversion, is reported through IgnoredPropertyValue, and IdSttPetri stays
                // unchanged.
                string attribValueIdSttPetri = reader.GetAttribute("idSttPetri");
                if (attribValueIdSttPetri != null)
                {
                    global::System.Int32 newValueIdSttPetri;
                    if (SerializationUtilities.TryGetValue<global::System.Int32>(SerializationUtilities.UnescapeXmlString(attribValueIdSttPetri), out newValueIdSttPetri))
                    {
                        instanceOfSubprocessReferencesConditions.IdSttPetri = newValueIdSttPetri;
                    }
                    else
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSttPetri", typeof(global::System.Int32), attribValueIdSttPetri);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                // Same Int32 handling as idSttPetri; a missing attribute leaves IdSubProPetri
                // unchanged.
                string attribValueIdSubProPetri = reader.GetAttribute("idSubProPetri");
                if (attribValueIdSubProPetri != null)
                {
                    global::System.Int32 newValueIdSubProPetri;
                    if (SerializationUtilities.TryGetValue<global::System.Int32>(SerializationUtilities.UnescapeXmlString(attribValueIdSubProPetri), out newValueIdSubProPetri))
                    {
                        instanceOfSubprocessReferencesConditions.IdSubProPetri = newValueIdSubProPetri;
                    }
                    else
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "idSubProPetri", typeof(global::System.Int32), attribValueIdSubProPetri);
                    }
                }
            }
        }
        
		/// <summary>Reads nested elements.</summary>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

        /// <summary>Tries to create a new element.</summary>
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
            // derivedTypesOnly is false here, so a tag equal to this class's own XmlTagName
            // creates this class directly.
            return InternalTryCreateInstance(serializationContext, reader, partition, false);
        }

        /// <summary>Tries to create a new element that is derived from the DomainClass associated with
        /// the current serializer instance.</summary>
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
            // With derivedTypesOnly true the own tag is never matched, so only a derived class's
            // tag can produce a link; the as-cast returns null for anything that is not an
            // ElementLink.
            return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }
        
        /// <summary>
        /// Returns null without moving the reader when the context has failed, input has ended, the
        /// node is not an element, or the tag is unknown.
        /// </summary>
        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement instance = null;
            if (!serializationContext.Result.Failed &&
                !reader.EOF &&
                (reader.NodeType == XmlNodeType.Element))
            {
                string elementName = reader.LocalName;
                // Current-culture comparison here matches the comparer used for the derived-class
                // table, so both lookups treat tag names alike.
                if (!derivedTypesOnly && (String.Compare(elementName, XmlTagName, StringComparison.CurrentCulture) == 0))
                {
                    instance = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The table is built on first need and then kept for this serializer instance,
                    // so later derived-class lookups reuse it.
                    if (null == derivedClasses)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo derivedClassInfo = null;
                    // A tag not in the table leaves instance null, which tells the caller this
                    // serializer does not handle the element.
                    if (derivedClasses.TryGetValue(elementName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        // The derived class's own serializer builds the instance so that its
                        // overridden CreateInstance is used.
                        SubprocessReferencesConditionsSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as SubprocessReferencesConditionsSerializerBase;
                        instance = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return instance;
        }

        /// <summary>Creates a new instance of this serializer's domain class.</summary>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
        {
			// Both roles get placeholder assignments so the link can exist before its role players
			// are known; ReadTargetRolePlayer later fills the Conditions role with a moniker.
			return new global::Jalrevik.TeldeRa.SubprocessReferencesConditions(partition, new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(SubprocessReferencesConditionsBase.SubprocessDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(SubprocessReferencesConditionsBase.ConditionsDomainRoleId) });
        }

        /// <summary>
        /// Maps each concrete descendant's XML tag to its class info, used by
        /// InternalTryCreateInstance to recognise derived-link tags.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Replaces any earlier table; the comparer matches the String.Compare call in
            // InternalTryCreateInstance.
            derivedClasses = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SubprocessReferencesConditionsBase.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if(null != allDescendants)
            {
                foreach(DomainClassInfo info in allDescendants)
                {
                    Type implementationClass = info.ImplementationClass;
                    // Abstract descendants are left out, since no instance of them can be created
                    // from a tag.
                    if(!implementationClass.IsAbstract)
                    {
                        DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(info.Id);
                        if(null != xmlSerializer)
                        {
                            string tagName = xmlSerializer.XmlTagName;
                            // Descendants whose serializer has no tag are left out; Dictionary.Add
                            // throws ArgumentException if two included descendants report the same
                            // tag.
                            if(!String.IsNullOrEmpty(tagName))
                            {
                                derivedClasses.Add(tagName, info);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lazily built tag-to-class cache for creating derived links; null until
        /// InternalTryCreateInstance first needs it.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses;        
        /// <summary>
        /// Lazily built moniker-tag-to-class cache; null until TryCreateMonikerInstance first needs
        /// it.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// <summary>Tries to create a new moniker.</summary>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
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
            // Stays null when the context has failed, input has ended, the node is not an element
            // or the tag is not recognised.
            Moniker moniker = null;
            if (!serializationContext.Result.Failed &&
                !reader.EOF &&
                (reader.NodeType == XmlNodeType.Element))
            {
                string elementName = reader.LocalName;
                // MonikerTagName is empty in this class, so an element with a real local name
                // never matches and control goes to the derived-class branch.
                if (String.Compare(elementName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    // CreateMonikerInstance throws NotSupportedException in this class, so this
                    // branch only works where a subclass overrides both members.
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    if (null == derivedClassMonikers)
                    {
                        // Built on first need and kept for the lifetime of this serializer
                        // instance.
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo derivedClassInfo = null;
                    if (derivedClassMonikers.TryGetValue(elementName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        SubprocessReferencesConditionsSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as SubprocessReferencesConditionsSerializerBase;
                        // The derived serializer builds the moniker so that its own moniker format
                        // is used.
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return moniker;
        }

        /// <summary>Creates an instance of a Moniker class.</summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
        {
            // This link has no moniker form here, so creating one is refused outright.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Unlike the class table, abstract descendants are not filtered out here; only an empty or
        /// missing moniker tag excludes a descendant.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SubprocessReferencesConditionsBase.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (null != allDescendants)
            {
                foreach (DomainClassInfo info in allDescendants)
                {
                    DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(info.Id);
                    if (null != xmlSerializer)
                    {
                        string monikerTagName = xmlSerializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(monikerTagName))
                        {
                            // Dictionary.Add throws ArgumentException if two descendants share a
                            // moniker tag.
                            derivedClassMonikers.Add(monikerTagName, info);
                        }
                    }
                }
            }
        }
		#endregion

		#region Write Methods
        /// <summary>Writes the element to the specified moniker targeting this relationship.</summary>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // Nothing is written; the problem is only reported through the serialization context.
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "SubprocessReferencesConditions");
        }

        /// <summary>Writes a SubprocessReferencesConditions element.</summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
            if (serializationContext == null)
			{
                throw new System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
                throw new System.ArgumentNullException("element");
			}
			if (writer == null)
			{
                throw new System.ArgumentNullException("writer");
			}
            // Compose start element.
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
				// The element is placed in the schema's target namespace only when one is given;
				// otherwise it is written without a namespace.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
				writer.WriteStartElement(XmlTagName);
            }
            // Write DSL version.
            if (rootElementSettings != null && rootElementSettings.Version != null)
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }
            // Write Properties.
            WritePropertiesAsAttributes(serializationContext, element, writer);
            // The as-cast gives null for any other element type, and the Conditions access below
            // needs a real instance.
            global::Jalrevik.TeldeRa.SubprocessReferencesConditions instanceOfSubprocessReferencesConditions = element as global::Jalrevik.TeldeRa.SubprocessReferencesConditions;
			// Write target roles;
			ModelElement rolePlayerOfConditions = instanceOfSubprocessReferencesConditions.Conditions;
			// The serializer is chosen by the role player's actual domain class, so a derived
			// Conditions type writes its own moniker format.
			DomainClassXmlSerializer serializerRolePlayer_rolePlayerOfConditions = serializationContext.Directory.GetSerializer(((DomainClassInfo)(rolePlayerOfConditions.GetDomainClass())).Id);
			// Attributes were written first because XmlWriter rejects attributes once child
			// content has started; Subprocess is passed as the source so the moniker can be
			// written relative to it.
			serializerRolePlayer_rolePlayerOfConditions.WriteMoniker(serializationContext, rolePlayerOfConditions, writer, ((ModelElement)(instanceOfSubprocessReferencesConditions.Subprocess)), this);
			// A failed moniker write suppresses nested elements, but the end tag below is still
			// written so the XML stays well-formed.
			if (!serializationContext.Result.Failed)
			{
                // Write other elements.
                WriteElements(serializationContext, element, writer);
			}
			// End the writing of the element.
			writer.WriteEndElement();
		}

        /// <summary>Writes properties as XML attributes.</summary>
        protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            global::Jalrevik.TeldeRa.SubprocessReferencesConditions instanceOfSubprocessReferencesConditions = element as global::Jalrevik.TeldeRa.SubprocessReferencesConditions;
            if (!serializationContext.Result.Failed)
            {
                string valueDescription = instanceOfSubprocessReferencesConditions.Description;
                if (!serializationContext.Result.Failed)
                {
                    // A null or empty description produces no attribute, so on reading the
                    // property keeps the new instance's value.
                    if (valueDescription != null && valueDescription != String.Empty)
                    {
                        writer.WriteAttributeString("description", valueDescription);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                global::System.Int32 valueIdSttPetri = instanceOfSubprocessReferencesConditions.IdSttPetri;
                string stringValueIdSttPetri = SerializationUtilities.GetString<global::System.Int32>(serializationContext, valueIdSttPetri);
                if (!serializationContext.Result.Failed)
                {
                    // Zero is treated as the default: a value of 0 is serialized as "0" and
                    // omitted unless the context asks for default values to be written, while 5
                    // always produces idSttPetri="5".
                    if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(stringValueIdSttPetri, "0") != 0)
                    {
                        writer.WriteAttributeString("idSttPetri", stringValueIdSttPetri);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                global::System.Int32 valueIdSubProPetri = instanceOfSubprocessReferencesConditions.IdSubProPetri;
                string stringValueIdSubProPetri = SerializationUtilities.GetString<global::System.Int32>(serializationContext, valueIdSubProPetri);
                if (!serializationContext.Result.Failed)
                {                    
                        // This attribute has no default check, so it is written for every value,
                        // including idSubProPetri="0".
                        writer.WriteAttributeString("idSubProPetri", stringValueIdSubProPetri);                    
                }
            }
        }

        /// <summary>Writes out nested elements.</summary>
        protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
        }
		#endregion

		#region SerializesId, UsesFullForm
		/// <summary>Returns false; SubprocessReferencesConditions elements don't contain Id attributes.</summary>
		public override bool SerializesId
		{
			// No id attribute is written or expected, so links of this kind cannot be found by id.
			get { return false; }
		}
		
		/// <summary>Returns true; SubprocessReferencesConditions elements always use the full form.</summary>
		public override bool UsesFullForm
		{
			// The link is always written as a full element carrying its own attributes and
			// moniker.
			get { return true; }
		}
		#endregion

		#region MonikerResolver methods
		/// <summary>Calculates the qualified name of the element.</summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
            // Both the qualified name and the moniker qualifier below are taken from the
            // Subprocess end, so the link shares that element's naming context.
            if (directory == null)
            {
                throw new System.ArgumentNullException("directory");
            }
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }
			global::Jalrevik.TeldeRa.SubprocessReferencesConditions instanceOfSubprocessReferencesConditions = element as global::Jalrevik.TeldeRa.SubprocessReferencesConditions;
			// The name is taken from the Subprocess role player even though the variable is named
			// after Conditions.
			ModelElement rolePlayerOfConditions = instanceOfSubprocessReferencesConditions.Subprocess;
			if (rolePlayerOfConditions != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerRolePlayerOfConditions = directory.GetSerializer(((DomainClassInfo)(rolePlayerOfConditions.GetDomainClass())).Id);
				// The role player's own serializer is used, chosen by its actual domain class.
				return serializerRolePlayerOfConditions.CalculateQualifiedName(directory, rolePlayerOfConditions);
			}
			// With no Subprocess the link has no qualified name and an empty string is returned.
			return string.Empty;
		}

		/// <summary>Gets the Moniker qualifier of the element.</summary>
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
            global::Jalrevik.TeldeRa.SubprocessReferencesConditions instanceOfSubprocessReferencesConditions = element as global::Jalrevik.TeldeRa.SubprocessReferencesConditions;
			ModelElement rolePlayerOfConditions = instanceOfSubprocessReferencesConditions.Subprocess;
			if (rolePlayerOfConditions != null)
			{
				DomainClassXmlSerializer serializerRolePlayerOfConditions = directory.GetSerializer(((DomainClassInfo)(rolePlayerOfConditions.GetDomainClass())).Id);
				// Delegates to the serializer of the Subprocess role player, chosen by its actual
				// domain class.
				return serializerRolePlayerOfConditions.GetMonikerQualifier(directory, rolePlayerOfConditions);
			}
			// An empty qualifier is returned when there is no Subprocess role player.
			return string.Empty;
		}
		/// <summary>Monikerizes the reference based on the format of the specified moniker string.</summary>
        public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
        {
            if (serializationContext == null)
            {
                throw new System.ArgumentNullException("serializationContext");
            }
            if (sourceElement == null)
            {
                throw new System.ArgumentNullException("sourceElement");
            }
            // An empty moniker string is refused with the same exception type as a null one.
            if (String.IsNullOrEmpty(monikerString))
            {
                throw new System.ArgumentNullException("monikerString");
            }
            if (store == null)
            {
                throw new System.ArgumentNullException("store");
            }
            MonikerKey key = null;
            // A fully qualified string is keyed as it stands; anything else is made absolute with
            // the source element's qualifier.
            if (SimpleMonikerResolver.IsFullyQualified(monikerString))
            {
                key = new MonikerKey(monikerString, SubprocessReferencesConditionsBase.DomainClassId, domainClassId, store);
            }
            else
            {
                DomainClassXmlSerializer serializerOfSourceElement = serializationContext.Directory.GetSerializer(((DomainClassInfo)(sourceElement.GetDomainClass())).Id);
                string monikerQualifier = serializerOfSourceElement.GetMonikerQualifier(serializationContext.Directory, sourceElement);
                // For example, a source qualifier of "pkg" and a moniker string "item" give the
                // key "pkg/item".
                key = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", monikerQualifier, monikerString), SubprocessReferencesConditionsBase.DomainClassId, domainClassId, store);
            }
            return new Moniker(key, store);
        }

        /// <summary>Serializes a reference to the specified target element.</summary>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
            if (serializationContext == null)
            {
                throw new System.ArgumentNullException("serializationContext");
            }
            if (sourceElement == null)
            {
                throw new System.ArgumentNullException("sourceElement");
            }
            if (targetElement == null)
            {
                throw new System.ArgumentNullException("targetElement");
            }
			// Both the qualified name and the qualifier come from the target's own serializer,
			// chosen by its actual domain class.
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(((DomainClassInfo)(targetElement.GetDomainClass())).Id);
			string qualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string monikerQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// With an empty target qualifier the full qualified name is returned unchanged.
			if(!String.IsNullOrEmpty(monikerQualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(((DomainClassInfo)(sourceElement.GetDomainClass())).Id);
				string monikerQualifierSourceSerializer = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The name is shortened only when source and target share a qualifier under a
				// current-culture comparison.
				if(String.Compare(monikerQualifier, monikerQualifierSourceSerializer, StringComparison.CurrentCulture) == 0)					
				{
					// Drops the qualifier and its separator; for example, qualifier "pkg" and name
					// "pkg/item" give "item".
					string monikerString = qualifiedName.Substring(monikerQualifier.Length + 1);
					// The shortened form is kept only if it no longer looks fully qualified, so
					// MonikerizeReference will add the source qualifier back when it reads the
					// reference.
					if (!SimpleMonikerResolver.IsFullyQualified(monikerString))
					{
						qualifiedName = monikerString;
					}
				}
			}
			return qualifiedName;
		}
		#endregion
    }
}
#pragma warning restore 1591
