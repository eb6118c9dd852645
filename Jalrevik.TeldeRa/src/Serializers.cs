/*
 * Reads and writes EventInterMSG model elements as XML in a modeling store. On load,
 * TryCreateInstance creates the element either from its own tag or through the serializer of a
 * concrete descendant whose tag matches, and Read then fills in attributes and child elements,
 * reporting and skipping any child it does not recognize. References to elements follow the same
 * route through TryCreateMonikerInstance and CreateMonikerInstance, which turn an Id attribute
 * into a Moniker. On save, Write emits the tag, the Id, attributes and children, and WriteMoniker
 * emits a moniker tag holding the Id. Two tag lookup tables are built on first need and kept per
 * serializer instance.
 */
namespace Jalrevik.TeldeRa
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;

    /// <summary>
    /// Base class for serializer for EventInterMSG instances.
    /// </summary>
    public abstract class EventInterMSGSerializerBase : ActivityEventComponenteSerializer
    {
        /// <summary>
        /// Maps an XML element tag to a non-abstract descendant class of EventInterMSG. It stays
        /// null until TryCreateInstance first meets a tag other than XmlTagName, and is then reused
        /// for the life of this serializer.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses;
        /// <summary>
        /// Maps a moniker tag to a descendant class of EventInterMSG. It is filled the first time
        /// TryCreateMonikerInstance meets a tag other than MonikerTagName.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// <summary>
        /// Called to ReadXml() for EventInterMSG (class EventInterMSG).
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
            
            // Attributes are read before children, so a failure they record stops all child
            // reading below. The reader is still moved past the element at the end.
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);
            
            // read child elements
            if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
            {
                // After this the reader should sit on the first child, and the loop runs only
                // while it stays on an element node.
                SerializationUtilities.SkipToFirstChild(reader);
                
                while (!serializationContext.Result.Failed && (!reader.EOF && reader.NodeType == XmlNodeType.Element))
                {
                    // ReadElements is expected to consume the children it recognizes. Any element
                    // the reader is still on afterwards is treated as unknown by the check below.
                    this.ReadElements(serializationContext, element, reader);
                    
                    // If a nested element was skipped, the reader could be positioned at another child element
                    // that needs to be processed. Otherwise, continue with the next child.
                    if (!serializationContext.Result.Failed && (!reader.EOF && reader.NodeType == XmlNodeType.Element))
                    {
                        // Each unknown child is reported and skipped, so the loop moves on to its
                        // siblings. Without the Skip, the loop would keep finding the same
                        // element.
                        TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
            
            // skip reading to end element (or beyond if on an attribute).
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Tries to create an instance of the domain class that the serializer handles, taking
        /// into account the possibility of using an XML tag for a derived class.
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
            
            // Stays null if the result has already failed, if the reader is not on an element, or
            // if the tag matches neither this class nor any registered descendant. Callers receive
            // null in those cases.
            ModelElement createdElement = null;
            
            // WARNING: This is not thread-safe, should an Extension manager ever manifest itself.
            if (!serializationContext.Result.Failed && (!reader.EOF && (reader.NodeType == XmlNodeType.Element)))
            {
                string qname = reader.LocalName;
                // The tag is compared under current-culture rules, so it must equal
                // "eventInterMSG" under those rules to create the base type directly.
                if (string.Compare(qname, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    createdElement = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    if (this.derivedClasses == null)
                    {
                        // The table is built only once, when the first non-matching tag arrives,
                        // and the field stays non-null afterwards.
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    
                    DomainClassInfo derivedClass = null;
                    // For example, a descendant whose serializer reports the tag "x" is found
                    // under "x". Tags that are absent from the table leave createdElement null.
                    if (this.derivedClasses.TryGetValue(qname, out derivedClass))
                    {
                        if (derivedClass != null)
                        {
                            // Creation goes to the descendant's own serializer so that the new
                            // element has the derived type. The as-cast expects that serializer to
                            // derive from EventInterMSGSerializerBase.
                            EventInterMSGSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as EventInterMSGSerializerBase;
                            createdElement = serializer.CreateInstance(serializationContext, reader, partition);
                        }
                    }
                }
            }
            
            return createdElement;
        }

        /// <summary>
        /// Called from TryCreateInstance() when this EventInterMSGSerializerBase can actually create the instance or
        /// one that she derives from.
        /// </summary>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            string idAttr = reader.GetAttribute("Id");
            try
            {
                Guid id;
                // A missing or empty Id does not stop loading. A fresh Guid is generated and a
                // MissingId message is recorded, so the element gets a new identity.
                if (String.IsNullOrEmpty(idAttr))
                {
                    id = Guid.NewGuid();
                    TeldeRaSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
                }
                else
                {
                    // A malformed Id throws here. The catch blocks below report it as an invalid
                    // Guid value, and the method then returns null.
                    id = new Guid(idAttr);
                }
                // The Id is assigned at construction, so the element lives in the partition under
                // the identity read from the file. That is the same value CalculateQualifiedName
                // writes into monikers.
                return new EventInterMSG(partition,
                    new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
            }
            catch (ArgumentNullException argNullExcp)
            {
                TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAttr);
            }
            catch (FormatException formatExcp)
            {
                TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAttr);
            }
            catch (OverflowException overflowExcp)
            {
                TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAttr);
            }
            return null; 
        }
        
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // A new table replaces any previous one. Its current-culture comparer matches the
            // comparison TryCreateInstance uses for the base tag.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(EventInterMSG.DomainClassId);
            // With no descendants, the table stays empty and every non-matching tag yields null.
            if (baseClass.AllDescendants != null)
            {
                foreach (DomainClassInfo derivedClass in baseClass.AllDescendants)
                {
                    Type derivedType = derivedClass.ImplementationClass;
                    
                    // don't put abstract classes into the lookup table.
                    if (derivedType.IsAbstract)
                    {
                        continue;
                    }
                    
                    // GetSerializer() will make sure the EventInterMSGSerializer is available to
                    // open up serialization of EventInterMSG types & subTypes
                    DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    // Descendants without a serializer, or whose serializer has an empty tag, are
                    // left out of the table.
                    if (xmlSerializer != null)
                    {
                        string derivedXmlTag = xmlSerializer.XmlTagName;
                        if (!String.IsNullOrEmpty(derivedXmlTag))
                        {
                            // Dictionary.Add throws ArgumentException if two descendants report
                            // the same tag.
                            this.derivedClasses.Add(derivedXmlTag, derivedClass);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries to create a Moniker for an instance of a domain class that
        /// the serializer handles, taking into account the possibility of
        /// using an XML tag for a derived class. Normally the SourceRolePlayer
        /// passed in would match the SourceDomainClass of the DomainRelationship
        /// this serializer handles, but for the case of inheritance of 
        /// DomainRelationships, the SourceRolePlayer could be a derived type. 
        /// </summary>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // validate input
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
            
            // Stays null under the same conditions as in TryCreateInstance, but here the check is
            // against moniker tags.
            Moniker moniker = null;
            // WARNING: This is not thread-safe, should an Extension manager ever manifest itself.
            if (!serializationContext.Result.Failed && (!reader.EOF && (reader.NodeType == XmlNodeType.Element)))
            {
                string qname = reader.LocalName;
                if (string.Compare(qname, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    if (this.derivedClassMonikers == null)
                    {
                        // The moniker table is built once, on the first non-matching moniker tag.
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    
                    DomainClassInfo derivedClass = null;
                    if (this.derivedClassMonikers.TryGetValue(qname, out derivedClass))
                    {
                        if (derivedClass != null)
                        {
                            EventInterMSGSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as EventInterMSGSerializerBase;
                            // The descendant's serializer builds the moniker, and relDomainClassId
                            // and sourceRolePlayer are passed through unchanged.
                            moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                        }
                    }
                }
            }
            return moniker;
        }

        /// <summary>
        /// Called to CreateMonikerInstance() for the EventInterMSG type, or one of the Types that
        /// derives from EventInterMSGSerializerBase
        /// </summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // The attribute value is unescaped before parsing. If the attribute is absent, the
            // empty check below reports a missing moniker and returns null.
            string id = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
            if (String.IsNullOrEmpty(id))
            {
                TeldeRaSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
                return null;
            }
            try
            {
                Guid guid = new Guid(id);
                // Reformatting to "D" gives lowercase, hyphenated, 36-character text. An Id
                // written with braces or uppercase hex therefore yields the same key string that
                // CalculateQualifiedName produces on save.
                id = guid.ToString("D", CultureInfo.CurrentCulture);
                // The key combines the normalized id, the relationship class id and
                // EventInterMSG's own domain class id. It is not a derived class id.
                Moniker createdMoniker = new Moniker(new MonikerKey(id, relDomainClassId, EventInterMSG.DomainClassId, partition.Store), partition.Store);
                // Location, line and column are recorded so that later resolution messages can
                // point into the file. Line and column are set only when the reader exposes
                // IXmlLineInfo.
                createdMoniker.Location = serializationContext.Location;
                IXmlLineInfo lineInfo = reader as IXmlLineInfo;
                if (lineInfo != null)
                {
                    createdMoniker.Line = lineInfo.LineNumber;
                    createdMoniker.Column = lineInfo.LinePosition;
                }
                return createdMoniker;
            }
            catch (FormatException formatExcp)
            {
                TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), id);
            }
            catch (OverflowException overflowExcp)
            {
                TeldeRaSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), id);
            }
            return null;
        }

        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Unlike the element table, abstract descendants are not filtered out here. They can
            // therefore be found by their moniker tag.
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(EventInterMSG.DomainClassId);
            if (baseClass.AllDescendants != null)
            {
                foreach (DomainClassInfo derivedClass in baseClass.AllDescendants)
                {
                    // GetSerializer() will make sure the EventInterMSGSerializer is available to
                    // open up serialization of EventInterMSG types & subTypes
                    DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if (xmlSerializer != null)
                    {
                        string derivedMonikerTag = xmlSerializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(derivedMonikerTag))
                        {
                            // As in the element table, two descendants with the same moniker tag
                            // make Add throw.
                            this.derivedClassMonikers.Add(derivedMonikerTag, derivedClass);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called to WriteMonikerXml() for EventInterMSG.
        /// </summary>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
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
            
            if (sourceRolePlayer == null)
            {
                throw new ArgumentNullException("sourceRolePlayer");
            }

            if (relSerializer == null)
            {
                throw new ArgumentNullException("relSerializer");
            }
            
            // The qualified name is the element's Id in "D" format. CreateMonikerInstance parses
            // it back from this attribute.
            string id = this.CalculateQualifiedName(serializationContext.Directory, element);
            // Writes an empty element whose only attribute is the Id, for example
            // eventInterMSGMoniker Id="..." with no children.
            writer.WriteStartElement(this.MonikerTagName);
            writer.WriteAttributeString(this.MonikerAttributeName, id);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Called to WriteXml() for EventInterMSG.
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
            
            // The namespace is written only when root settings are given and name a non-empty
            // target namespace.
            if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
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
            
            // The Id is written first, in the same "D" format that CreateInstance parses when
            // reading.
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
            this.WritePropertiesAsAttributes(serializationContext, element, writer);
            // Children are skipped if writing attributes failed, but the end element below is
            // still written so that the start tag is closed.
            if (!serializationContext.Result.Failed)
            {
                this.WriteElements(serializationContext, element, writer);
            }
            
            writer.WriteEndElement();
        }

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
            
            EventInterMSG TypedElement = element as EventInterMSG;
            // Uses the same "D" format as Write and as the normalized key built in
            // CreateMonikerInstance, so written monikers and stored Ids compare equal.
            return TypedElement.Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Override to provide the model file reference name of the model file where the given element is
        /// stored. Most DSLs will return null for this as there is only one model file in the DSL's model.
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
            
            // An empty qualifier means that monikers carry no model-file reference beyond the Id.
            return string.Empty;
        }
        
        /// <summary>
        /// Tag name to use to serialize a EventInterMSG instance.
        /// </summary>
        public override string XmlTagName
        {
            [DebuggerStepThrough()]
            get
            {
                // TryCreateInstance and Write both use this tag. Descendant serializers need
                // distinct tags to be registered in the lookup table.
                return "eventInterMSG";
            }
        }

        /// <summary>
        /// Tag name to use to serialize a reference to a EventInterMSG instance.
        /// </summary>
        public override string MonikerTagName
        {
            [DebuggerStepThrough()]
            get
            {
                // TryCreateMonikerInstance compares incoming tags against this name, and
                // WriteMoniker uses it as the element name.
                return "eventInterMSGMoniker";
            }
        }

        /// <summary>
        /// Name to use for attribute that references a EventInterMSG instance.
        /// </summary>
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough()]
            get
            {
                // Monikers use the same attribute name, "Id", that Write uses for the element's
                // own identity.
                return "Id";
            }
        }
    }

    /// <summary>
    /// Serializer for EventInterMSG instances.
    /// </summary>
    public class EventInterMSGSerializer : EventInterMSGSerializerBase
    {
    }
}
