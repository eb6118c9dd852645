using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace Jalrevik.TeldeRa
{
    // Summary:
    //     This class is responsible for serializing and deserializing an instance of the
    //     'cnnStartToConditions' relationship.
    public abstract class cnnStartToConditionsSerializerBase : BinaryLinkShapeSerializer
    {
        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
        //
        // Summary:
        //     Creates a new instance of the cnnStartToConditionsSerializerBase class.
        protected cnnStartToConditionsSerializerBase()
        {
        }

        //
        // Summary:
        //     Gets the Xml tag name to use to serialize the instance.
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get { return "cnnStartToConditions"; }
        }
        //
        // Summary:
        //     Gets the Xml tag name to use to serialize a moniker for an instance.
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get { return string.Empty; }
        }
        //
        // Summary:
        //     Gets the Xml attribute name to use to serialize a moniker for an instance.
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get { return string.Empty; }
        }

        //
        // Summary:
        //     Reads the serialized form of the instance.
        //
        // Parameters:
        //   serializationContext:
        //     The SerializationContext for this serialization operation.
        //
        //   element:
        //     The ModelElement instance to deserialize into.
        //
        //   reader:
        //     The XmlReaderwhich contains the serialized form.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     If any parameter is null.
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

            ReadPropertiesFromAttributes(serializationContext, element, reader);
            // An empty element such as <cnnStartToConditions ... /> has no children to move into.
            // Calling SkipToFirstChild on it would move the reader past this element altogether.
            if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
            {
                SerializationUtilities.SkipToFirstChild(reader);
                while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                {
                    this.ReadElements(serializationContext, element, reader);
                    // ReadElements returns when it meets a child it does not recognise. Without
                    // this report-and-skip step the loop would see the same unknown element on
                    // every pass and never advance. Skipping it keeps reading going after the
                    // warning has been logged.
                    if (!serializationContext.Result.Failed && (!reader.EOF && reader.NodeType == XmlNodeType.Element))
                    {
                        TeldeRaSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
            // Skipping here consumes the element's end tag, or the whole element when it is empty.
            // The reader is then left on the next sibling, which is where the caller's loop
            // expects it to be.
            SerializationUtilities.Skip(reader);
        }

        // Summary:
        //     Reads the properties serialized as Xml attributes. This method is rarely overridden.
        //     Authors of serializers should, normally, override HandleXmlAttribute instead.
        //
        // Parameters:
        //   serializationContext:
        //     The SerializationContext for this serialization operation.
        //
        //   element:
        //     The ModelElement instance to deserialize into.
        //
        //   reader:
        //     The XmlReaderwhich contains the serialized form.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     If any parameter is null.
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            // This is a plain 'as' cast, so an element of another type gives null, and the
            // property sets below would then throw NullReferenceException. Callers must pass a
            // cnnStartToConditions.
            cnnStartToConditions instance = element as cnnStartToConditions;
            if (!serializationContext.Result.Failed)
            {
                string xmlString = reader.GetAttribute("color");
                // A missing attribute keeps the value the element already has, usually its
                // default. Only a value that is present but cannot be parsed is reported, and that
                // report is a warning; the old value is kept and the load goes on.
                if (xmlString != null)
                {
                    Color color;
                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlString), out color))
                    {
                        instance.Color = color;
                    }
                    else
                    {
                       TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
                                        serializationContext, reader, "color", typeof(Color), xmlString);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                string xmlString = reader.GetAttribute("dashStyle");
                if (xmlString != null)
                {
                   DashStyle dashStyle;
                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlString), out dashStyle))
                    {
                        instance.DashStyle = dashStyle;
                    }
                    else
                    {
                       TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
                                        serializationContext, reader, "dashStyle", typeof(DashStyle), xmlString);
                    }
                }
            }
            if (!serializationContext.Result.Failed)
            {
                string xmlString = reader.GetAttribute("thickness");
                if (xmlString != null)
                {
                    float thickness;
                    // The thickness branch returns as soon as the value is applied, and it is the
                    // last step, so nothing after it is skipped. Any new attribute read added
                    // below this block would be silently bypassed whenever thickness parses, so
                    // new reads belong above it or the early return must go.
                    if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlString), out thickness))
                    {
                        instance.Thickness = thickness;
                        return;
                    }
                   TeldeRaSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
                                    serializationContext, reader, "thickness", typeof(float), xmlString);
                }
            }
        }

        //
        // Summary:
        //     Try to create an instance of the ModelElement based on the contents of the reader.
        //
        // Parameters:
        //   serializationContext:
        //     The SerializationContext for this serialization operation.
        //
        //   reader:
        //     An XmlReaderpositioned at the start of an element, whose contents may be used to
        //     determine the type of ModelElement to create.
        //
        //   partition:
        //     The Partition which will contain the ModelElement.
        //
        // Returns:
        //     A ModelElement instance if a suitable one could be determined from the contents
        //     of the reader, or nullotherwise.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     If any parameter is null.
        public override ModelElement TryCreateInstance(
            SerializationContext serializationContext,
            XmlReader reader,
            Partition partition)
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

            ModelElement element = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string tagName = reader.LocalName;
                // An exact tag match creates this class itself. Any other tag is looked up among
                // concrete subclasses that have their own serializers. If neither matches, null is
                // returned and the caller decides what that means.
                if (String.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    element = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The lookup table is built the first time it is needed and then kept for the
                    // life of this serializer instance. Domain classes or serializers registered
                    // after that point will not be found.
                    if (this.derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass;
                    if (this.derivedClasses.TryGetValue(tagName, out domainClass) && domainClass != null)
                    {
                        // This works only if every subclass serializer derives from this base. If
                        // one does not, the cast gives null and the next line throws.
                        cnnStartToConditionsSerializerBase derivedClassSerializer =
                           serializationContext.Directory.GetSerializer(domainClass.Id) as cnnStartToConditionsSerializerBase;
                        element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return element;
        }

        //
        // Summary:
        //     Constructs an instance of the element to deserialize into. The base implementation
        //     instantiates the relevant type from the Implementation Assembly.
        //
        // Parameters:
        //   serializationContext:
        //     The SerializationContext for this serialization operation.
        //
        //   reader:
        //     An XmlReaderpositioned on the element to deserialize from.
        //
        //   partition:
        //     The Partition which this element will be placed into.
        protected override ModelElement CreateInstance(
            SerializationContext serializationContext,
            XmlReader reader,
            Partition partition)
        {
            return new cnnStartToConditions(partition);
        }
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            // AllDescendants covers every level of subclass, not just direct children. Abstract
            // ones are left out because they cannot be created.
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(cnnStartToConditionsBase.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo childDomainClass in allDescendants)
                {
                    Type implementationClass = childDomainClass.ImplementationClass;
                    if (!implementationClass.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childDomainClass.Id);
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            if (!String.IsNullOrEmpty(xmlTagName))
                            {
                                // Dictionary.Add throws ArgumentException on a duplicate key, so
                                // two concrete subclasses that share an XmlTagName would stop the
                                // table from being built.
                                derivedClasses.Add(xmlTagName, childDomainClass);
                            }
                        }
                    }
                }
            }
        }
        public override Moniker TryCreateMonikerInstance(
            SerializationContext serializationContext,
            XmlReader reader,
            ModelElement sourceRolePlayer,
            Guid relDomainClassId,
            Partition partition)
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
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string tagName = reader.LocalName;
                // MonikerTagName is empty, and an XML element never has an empty local name. So
                // this branch never matches for this class, and only subclasses that declare a
                // moniker tag can produce a moniker.
                if (String.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    if (this.derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass;
                    if (this.derivedClassMonikers.TryGetValue(tagName, out domainClass) && domainClass != null)
                    {
                        cnnStartToConditionsSerializerBase derivedClassSerializer =
                           serializationContext.Directory.GetSerializer(domainClass.Id) as cnnStartToConditionsSerializerBase;
                        moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer,
                                                                                relDomainClassId, partition);
                    }
                }
            }
            return moniker;
        }
        protected override Moniker CreateMonikerInstance(
            SerializationContext serializationContext,
            XmlReader reader,
            ModelElement sourceRolePlayer,
            Guid relDomainClassId,
            Partition partition)
        {
            // Links of this kind are never written as monikers (see WriteMoniker), so reading one
            // is not supported either.
            throw new NotSupportedException();
        }
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Unlike the element table, this one does not leave out abstract subclasses. Any
            // subclass whose serializer has a non-empty MonikerTagName is entered, and a duplicate
            // tag makes Add throw.
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(cnnStartToConditionsBase.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo childDomainClass in allDescendants)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childDomainClass.Id);
                    if (serializer != null)
                    {
                        string monikerTagName = serializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(monikerTagName))
                        {
                            derivedClassMonikers.Add(monikerTagName, childDomainClass);
                        }
                    }
                }
            }
        }

        //
        // Summary:
        //     Serializes the specified element as a serialized Moniker (for example to represent
        //     cross-file links). This relationship cannot be monikerized, so an error is
        //     reported to the serialization context instead.
        //
        // Parameters:
        //   serializationContext:
        //     The SerializationContext for this serialization operation.
        //
        //   element:
        //     The element to serialize.
        //
        //   writer:
        //     The XmlWriterto write to.
        //
        //   sourceRolePlayer:
        //     For serializations performed from an element's perspective of a relationship,
        //     this is the source role player of the relationship. It is particularly important
        //     when the source element's model is not on the same file-system as the target.
        //
        //   relSerializer:
        //     For serializations performed from an element's perspective of a relationship,
        //     this is the serializer corresponding to the serialized relationship (not the serializer
        //     of the other element). It is guaranteed to be non-nullif sourcRolePlayer is non-null.
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // Only an error is recorded here and nothing is written, so these links cannot be
            // referenced from another file. Callers must check serializationContext.Result after
            // writing.
            TeldeRaSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "cnnStartToConditions");
        }

        //
        // Summary:
        //     Serializes the relate element.
        //
        // Parameters:
        //   serializationContext:
        //     The SerializationContext for this serialization operation.
        //
        //   element:
        //     The element to serialize.
        //
        //   writer:
        //     The XmlWriterto write to.
        //
        //   rootElementSettings:
        //     The RootElementSettings instance that specifies the Xml namespace used for the
        //     file.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     If serializationContext, element or writer is null.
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
            // The element goes into the schema's target namespace only when one is set. Otherwise
            // it is written with no namespace, and Read matches it by local name alone.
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
            WritePropertiesAsAttributes(serializationContext, element, writer);
            // Child elements are written only if every attribute converted cleanly.
            // WriteEndElement still runs either way, so the XML stays well formed even after a
            // failure.
            if (!serializationContext.Result.Failed)
            {
                this.WriteElements(serializationContext, element, writer);
            }
            writer.WriteEndElement();
        }

        //
        // Summary:
        //     Writes the properties serialized as Xml attributes. This method is rarely overridden.
        //     Authors of serializers should, normally, override WriteXmlAttributes instead.
        //
        // Parameters:
        //   serializationContext:
        //     The SerializationContext for this serialization operation.
        //
        //   element:
        //     The element to serialize.
        //
        //   writer:
        //     The XmlWriterto write to.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     Never. Argument validation is bypassed since this method is statically treatable
        //     as only being called internally.
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
            // As in reading, this is an 'as' cast without a null check, so a non-matching element
            // throws on first access.
            cnnStartToConditions instance = element as cnnStartToConditions;
            if (!serializationContext.Result.Failed)
            {
               Color color = instance.Color;
                string xmlString = SerializationUtilities.GetString(serializationContext, color);
                // An attribute is written only when its conversion did not fail. A failure in one
                // property stops all the properties written after it.
                if (!serializationContext.Result.Failed)
                {
                    writer.WriteAttributeString("color", xmlString);
                }
            }
            if (!serializationContext.Result.Failed)
            {
               DashStyle dashStyle = instance.DashStyle;
                string xmlString = SerializationUtilities.GetString(serializationContext, dashStyle);
                if (!serializationContext.Result.Failed)
                {
                    writer.WriteAttributeString("dashStyle", xmlString);
                }
            }
            if (!serializationContext.Result.Failed)
            {
                float thickness = instance.Thickness;
                string xmlString = SerializationUtilities.GetString(serializationContext, thickness);
                if (!serializationContext.Result.Failed)
                {
                    writer.WriteAttributeString("thickness", xmlString);
                }
            }
        }

        //
        // Summary:
        //     Calculates the "qualified name" of the serialized form. This information is used
        //     by navigation for finding the serialized element, and also for accessibility.
        //     For relationships, this method uses information from its embedding element, if
        //     one exists, otherwise an empty string is returned.
        //
        // Parameters:
        //   directory:
        //     The DomainXmlSerializerDirectory, which may be used to get serializers for other
        //     elements or relationships.
        //
        //   element:
        //     The element to calculate a qualified name for.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     If any parameter is null.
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
            cnnStartToConditions instance = element as cnnStartToConditions;
            // A link has no qualified name of its own. It borrows the name of the element that
            // embeds it, and it gets an empty string when nothing embeds it.
            ModelElement target = DomainClassInfo.FindEmbeddingElement(instance);
            if (target != null)
            {
                // This assumes that every embedding domain class has a registered serializer. If
                // it does not, GetSerializer returns null and the call on the next line throws.
                DomainClassXmlSerializer targetSerializer = directory.GetSerializer(target.GetDomainClass().Id);
                return targetSerializer.CalculateQualifiedName(directory, target);
            }
            return string.Empty;
        }
        //
        // Summary:
        //     Gets the qualifier part of the Xml serialized moniker to identify the type
        //     of class being serialized by a TryCreateMonikerInstance implementation of the
        //     appropriate serializer. For relationships, this method uses information from
        //     its embedding element, if one exists, otherwise an empty string is returned.
        //
        // Parameters:
        //   directory:
        //     The DomainXmlSerializerDirectory, which may be used to get serializers for other
        //     elements or relationships.
        //
        //   element:
        //     The element whose serialized moniker is being read.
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
            cnnStartToConditions instance = element as cnnStartToConditions;
            ModelElement target = DomainClassInfo.FindEmbeddingElement(instance);
            if (target != null)
            {
                DomainClassXmlSerializer targetSerializer = directory.GetSerializer(target.GetDomainClass().Id);
                return targetSerializer.GetMonikerQualifier(directory, target);
            }
            return string.Empty;
        }
    }

    //
    // Summary:
    //     This class is responsible for serializing and deserializing an instance of the
    //     'cnnStartToConditions' relationship.
    public class cnnStartToConditionsSerializer : cnnStartToConditionsSerializerBase
    {
        //
        // Summary:
        //     Creates a new instance of the cnnStartToConditionsSerializer class.
        public cnnStartToConditionsSerializer() { }
    }
}
