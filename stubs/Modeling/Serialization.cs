// Stand-in for the DSL Modeling SDK XML serialization framework: directory, behaviors, class and relationship serializers, context, result, monikers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling
{
    /// <summary>
    /// Reads and writes model elements as XML through a directory that maps domain class ids to
    /// serializers, creating each serializer from its registered type on first request and caching
    /// it. A class serializer reads attributes, then walks child elements through ReadElements,
    /// stopping once the shared SerializationResult has failed, and any Error message added to that
    /// result sets Failed. Writing emits the start tag, attributes and child elements in that
    /// order, and a moniker is written as an element whose attribute holds a qualified name, by
    /// default the element id. After loading, each Moniker placeholder held by a link is looked up
    /// first as a GUID element id, then by matching qualified names. Its links are then reattached
    /// to the element found, or deleted when nothing is found or when the relationship forbids
    /// duplicates and the link would repeat one. SerializationUtilities moves the XmlReader between
    /// elements and converts values to and from strings with type converters and the invariant
    /// culture.
    /// </summary>
    public enum SerializationMessageKind { Info, Warning, Error }

    public class SerializationMessage
    {
        public SerializationMessage(SerializationMessageKind kind, string message, string location, int line, int column, Exception exception)
        { Kind = kind; Message = message; Location = location; Line = line; Column = column; Exception = exception; }
        public SerializationMessageKind Kind { get; }
        public string Message { get; }
        public string Location { get; }
        public int Line { get; }
        public int Column { get; }
        public Exception Exception { get; }
        public override string ToString() => Kind + ": " + Message + (Location != null ? " (" + Location + ":" + Line + "," + Column + ")" : "");
    }

    public class SerializationResult : IEnumerable<SerializationMessage>
    {
        private readonly List<SerializationMessage> messages = new List<SerializationMessage>();
        public bool Failed { get; set; }
        public void AddMessage(SerializationMessage message)
        {
            messages.Add(message);
            if (message.Kind == SerializationMessageKind.Error) Failed = true;
        }
        public IEnumerator<SerializationMessage> GetEnumerator() => messages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SerializationException : Exception
    {
        public SerializationException(SerializationResult result) : base(string.Join(Environment.NewLine, result.Select(m => m.ToString()))) { Result = result; }
        public SerializationException(string message) : base(message) { }
        public SerializationResult Result { get; }
    }

    public class SerializationContext
    {
        public SerializationContext(DomainXmlSerializerDirectory directory) : this(directory, string.Empty, new SerializationResult()) { }
        public SerializationContext(DomainXmlSerializerDirectory directory, string location, SerializationResult result)
        { Directory = directory; Location = location; Result = result ?? new SerializationResult(); }
        public DomainXmlSerializerDirectory Directory { get; }
        public string Location { get; }
        public SerializationResult Result { get; }
        public bool WriteOptionalPropertiesWithDefaultValue { get; set; }
        public Dictionary<object, object> ContextInfo { get; } = new Dictionary<object, object>();
    }

    public class RootElementSettings
    {
        public string SchemaTargetNamespace { get; set; }
        public Version Version { get; set; }
    }

    public interface ISchemaResolver
    {
        IList<string> ResolveSchema(string targetNamespace);
    }

    public sealed class DomainXmlSerializerDirectoryEntry
    {
        public DomainXmlSerializerDirectoryEntry(Guid domainClassId, Type serializerType) { DomainClassId = domainClassId; SerializerType = serializerType; }
        public Guid DomainClassId { get; }
        public Type SerializerType { get; }
    }

    public abstract class DomainXmlSerializationBehavior
    {
        public abstract ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers { get; }
    }

    public class DomainXmlSerializerDirectory
    {
        private readonly Dictionary<Guid, DomainClassXmlSerializer> serializers = new Dictionary<Guid, DomainClassXmlSerializer>();
        private readonly Dictionary<Guid, Type> types = new Dictionary<Guid, Type>();

        public void AddBehavior(DomainXmlSerializationBehavior behavior)
        {
            foreach (DomainXmlSerializerDirectoryEntry e in behavior.AllSerializers)
                if (e.SerializerType != null && !e.SerializerType.IsAbstract) { types[e.DomainClassId] = e.SerializerType; serializers.Remove(e.DomainClassId); }
        }
        public void AddSerializer(Guid domainClassId, DomainClassXmlSerializer serializer) => serializers[domainClassId] = serializer;
        public DomainClassXmlSerializer GetSerializer(Guid domainClassId)
        {
            if (serializers.TryGetValue(domainClassId, out DomainClassXmlSerializer s)) return s;
            if (!types.TryGetValue(domainClassId, out Type t)) return null;
            return serializers[domainClassId] = (DomainClassXmlSerializer)Activator.CreateInstance(t, true);
        }
        internal IEnumerable<DomainClassXmlSerializer> Serializers => types.Keys.Concat(serializers.Keys).Distinct().ToList().Select(GetSerializer);
        internal DomainClassXmlSerializer FindByTag(string tag) => Serializers.FirstOrDefault(s => s.XmlTagName == tag);
        internal DomainClassXmlSerializer FindByMonikerTag(string tag) => string.IsNullOrEmpty(tag) ? null : Serializers.FirstOrDefault(s => s.MonikerTagName == tag);
    }

    public abstract class DomainClassXmlSerializer
    {
        public virtual string XmlTagName => string.Empty;
        public virtual string MonikerTagName => string.Empty;
        public virtual string MonikerAttributeName => string.Empty;

        public virtual void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            ReadPropertiesFromAttributes(serializationContext, element, reader);
            if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
            {
                SerializationUtilities.SkipToFirstChild(reader);
                while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                {
                    ReadElements(serializationContext, element, reader);
                    if (!reader.EOF && reader.NodeType == XmlNodeType.Element) SerializationUtilities.Skip(reader);
                }
            }
            SerializationUtilities.Skip(reader);
        }
        public virtual void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, ISchemaResolver schemaResolver)
            => Read(serializationContext, element, reader);
        protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader) { }
        protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader) { }

        public virtual ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
            => reader.NodeType == XmlNodeType.Element && reader.LocalName == XmlTagName ? CreateInstance(serializationContext, reader, partition) : null;
        protected virtual ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) => null;
        public virtual Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
            => reader.NodeType == XmlNodeType.Element && reader.LocalName == MonikerTagName ? CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition) : null;
        protected virtual Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) => null;

        public virtual void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            writer.WriteStartElement(XmlTagName);
            WritePropertiesAsAttributes(serializationContext, element, writer);
            WriteElements(serializationContext, element, writer);
            writer.WriteEndElement();
        }
        public void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer) => Write(serializationContext, element, writer, null);
        public virtual void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
            => Write(serializationContext, element, writer, new RootElementSettings());
        public virtual void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            writer.WriteStartElement(MonikerTagName);
            writer.WriteAttributeString(MonikerAttributeName, CalculateQualifiedName(serializationContext.Directory, element));
            writer.WriteEndElement();
        }
        protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) { }
        protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer) { }

        public virtual string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) => element.Id.ToString("D", CultureInfo.CurrentCulture);
        public virtual string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) => string.Empty;
    }

    public abstract class DomainRelationshipXmlSerializer : DomainClassXmlSerializer
    {
        public virtual bool UsesFullForm => false;
        public virtual bool SerializesId => false;
        public virtual ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) => null;
        protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader) { }
        public virtual Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store) => null;
        public virtual string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement) => null;
    }

    public sealed class MonikerKey
    {
        public MonikerKey(string monikerId, Guid domainRelationshipId, Guid domainClassId, Store store)
        { MonikerId = monikerId; DomainRelationshipId = domainRelationshipId; DomainClassId = domainClassId; Store = store; }
        public string MonikerId { get; }
        public Guid DomainRelationshipId { get; }
        public Guid DomainClassId { get; }
        public Store Store { get; }
        public override string ToString() => MonikerId;
    }

    public sealed class Moniker : ModelElement
    {
        public Moniker(MonikerKey key, Store store) : base(store, Guid.NewGuid()) { Key = key; }
        public MonikerKey Key { get; }
        public string MonikerName => Key.MonikerId;
        public string Location { get; set; }
        public int Line { get; set; }
        public int Column { get; set; }
        public ReadOnlyCollection<ElementLink> Links => AllLinks().ToList().AsReadOnly();
        public override string ToString() => Key.MonikerId;
    }

    public class AmbiguousMonikerException : Exception
    {
        public AmbiguousMonikerException(string moniker, ModelElement element1, ModelElement element2)
            : base("Ambiguous moniker " + moniker) { Moniker = moniker; Element1 = element1; Element2 = element2; }
        public string Moniker { get; }
        public ModelElement Element1 { get; }
        public ModelElement Element2 { get; }
        public ModelElement Element => Element1;
    }

    public interface IMonikerResolver
    {
        ModelElement ResolveMoniker(Moniker moniker);
    }

    public class SimpleMonikerResolver : IMonikerResolver, IDisposable
    {
        public SimpleMonikerResolver(Store store) { Store = store; }
        public Store Store { get; }
        public bool IsDisposed { get; private set; }
        public SerializationContext SerializationContext { get; set; }
        public void Dispose() => IsDisposed = true;

        public static bool IsFullyQualified(string moniker) => !string.IsNullOrEmpty(moniker) && moniker.StartsWith("/", StringComparison.Ordinal);

        protected virtual bool CanBeMonikerized(DomainClassInfo domainClassInfo) => domainClassInfo != null;
        protected virtual string CalculateQualifiedName(ModelElement mel) => mel.Id.ToString("D", CultureInfo.CurrentCulture);
        protected virtual void OnUnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
            => serializationResult?.AddMessage(new SerializationMessage(SerializationMessageKind.Warning, "Unresolved moniker " + moniker, moniker.Location, moniker.Line, moniker.Column, null));
        protected virtual void OnMonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker) { }
        protected virtual void OnAmbiguousMoniker(SerializationContext context, string moniker, ModelElement element1, ModelElement element2) { }
        protected virtual string UnresolvedMonikerExceptionMessage => "Unresolved moniker";

        private readonly Dictionary<string, ModelElement> processed = new Dictionary<string, ModelElement>();
        public void ProcessAddedElement(ModelElement element)
        {
            if (!CanBeMonikerized(element.GetDomainClass())) return;
            string name = CalculateQualifiedName(element);
            if (string.IsNullOrEmpty(name)) return;
            if (processed.TryGetValue(name, out ModelElement other) && other != element) throw new AmbiguousMonikerException(name, other, element);
            processed[name] = element;
        }

        public virtual ModelElement ResolveMoniker(Moniker moniker)
        {
            DomainClassInfo target = Store.DomainDataDirectory.FindDomainClass(moniker.Key.DomainClassId);
            Guid id;
            if (Guid.TryParse(moniker.Key.MonikerId, out id))
            {
                ModelElement byId = Store.ElementDirectory.FindElement(id);
                if (byId != null && (target == null || byId.GetDomainClass().IsDerivedFrom(target))) return byId;
            }
            if (target == null || !CanBeMonikerized(target)) return null;
            ModelElement found = null;
            foreach (ModelElement e in Store.ElementDirectory.FindElements(target, true))
            {
                string name = CalculateQualifiedName(e);
                if (string.IsNullOrEmpty(name)) continue;
                if (name == moniker.Key.MonikerId || name.EndsWith("/" + moniker.Key.MonikerId, StringComparison.Ordinal) || moniker.Key.MonikerId.EndsWith("/" + name, StringComparison.Ordinal))
                {
                    if (found != null && found != e) { OnAmbiguousMoniker(SerializationContext, moniker.Key.MonikerId, found, e); continue; }
                    found = e;
                }
            }
            return found;
        }

        internal static void ResolveAll(Store store)
        {
            List<Moniker> monikers = store.ElementDirectory.AllElements.OfType<ElementLink>()
                .SelectMany(l => l.players.OfType<Moniker>()).Distinct().ToList();
            foreach (Moniker m in monikers)
            {
                DomainRelationshipInfo rel = store.DomainDataDirectory.FindDomainRelationship(m.Key.DomainRelationshipId);
                DomainClassInfo target = store.DomainDataDirectory.FindDomainClass(m.Key.DomainClassId);
                Guid modelId = (target ?? rel)?.Model?.DomainModelId ?? Guid.Empty;
                IMonikerResolver resolver = store.FindMonikerResolver(modelId) ?? store.MonikerResolvers.Select(kv => kv.Value).FirstOrDefault();
                SimpleMonikerResolver simple = resolver as SimpleMonikerResolver;
                ModelElement resolved = resolver?.ResolveMoniker(m);
                foreach (ElementLink link in m.AllLinks().ToList())
                {
                    int index = link.players[0] == m ? 0 : 1;
                    if (resolved == null)
                    {
                        simple?.OnUnresolvedMoniker(simple.SerializationContext?.Result, m);
                        link.Delete();
                        continue;
                    }
                    ModelElement other = link.players[1 - index];
                    bool duplicate = other != null && !(link.GetDomainRelationship()?.AllowsDuplicates ?? true)
                        && resolved.LinksOf(link.GetDomainRelationship().DomainRoles[index].Id).Any(l => l != link && l.GetType() == link.GetType() && l.players[1 - index] == other);
                    if (duplicate)
                    {
                        simple?.OnMonikerResolvedToDuplicateLink(simple.SerializationContext?.Result, m);
                        link.Delete();
                        continue;
                    }
                    link.Detach(index);
                    link.Attach(index, resolved);
                }
            }
        }
    }

    public static class SerializationUtilities
    {
        public static void Skip(XmlReader reader)
        {
            if (reader.EOF) return;
            if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement) reader.Skip();
            else reader.Read();
            reader.MoveToContent();
        }

        public static void SkipToFirstChild(XmlReader reader)
        {
            reader.Read();
            while (!reader.EOF && reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) reader.Read();
        }

        public static void SkipToNextElement(XmlReader reader)
        {
            while (!reader.EOF && reader.NodeType != XmlNodeType.Element) reader.Read();
        }

        public static string UnescapeXmlString(string value) => value;
        public static string EscapeXmlString(string value) => value;

        public static bool TryGetValue<T>(string value, out T result) => TryGetValue(null, value, out result);
        public static bool TryGetValue<T>(SerializationContext serializationContext, string value, out T result)
        {
            result = default(T);
            if (value == null) return false;
            try
            {
                Type t = typeof(T);
                if (t == typeof(string)) { result = (T)(object)value; return true; }
                if (t == typeof(Guid)) { result = (T)(object)new Guid(value); return true; }
                TypeConverter converter = TypeDescriptor.GetConverter(t);
                result = (T)converter.ConvertFromInvariantString(value);
                return true;
            }
            catch (Exception) { return false; }
        }

        public static string GetString<T>(T value) => GetString(null, value);
        public static string GetString<T>(SerializationContext serializationContext, T value)
        {
            if (value == null) return null;
            if (value is string s) return s;
            if (value is bool b) return b ? "true" : "false";
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
            return converter.ConvertToInvariantString(value);
        }

        public static string GetElementName(ModelElement element)
        {
            if (element == null) return string.Empty;
            DomainPropertyInfo p = element.GetDomainClass()?.AllDomainProperties.FirstOrDefault(x => x.IsElementName) ?? element.GetDomainClass()?.AllDomainProperties.FirstOrDefault(x => x.Name == "Name");
            return p?.GetValue(element) as string ?? element.Id.ToString();
        }

        public static void AddMessage(SerializationContext serializationContext, SerializationMessageKind kind, Exception ex)
            => serializationContext.Result.AddMessage(new SerializationMessage(kind, ex.Message, serializationContext.Location, 0, 0, ex));
        public static void AddMessage(SerializationContext serializationContext, SerializationMessageKind kind, string message, IXmlLineInfo lineInfo)
            => serializationContext.Result.AddMessage(new SerializationMessage(kind, message, serializationContext.Location,
                lineInfo?.LineNumber ?? 0, lineInfo?.LinePosition ?? 0, null));
        public static void AddMessage(SerializationContext serializationContext, SerializationMessageKind kind, string message, int line, int column)
            => serializationContext.Result.AddMessage(new SerializationMessage(kind, message, serializationContext.Location, line, column, null));
        public static void AddMessage(SerializationResult serializationResult, string location, SerializationMessageKind kind, string message, int line, int column)
            => serializationResult.AddMessage(new SerializationMessage(kind, message, location, line, column, null));

        public static void AddValidationMessage(SerializationResult serializationResult, Validation.ValidationMessage validationMessage)
        {
            SerializationMessageKind kind = validationMessage.Type == Validation.ViolationType.Error ? SerializationMessageKind.Error
                : validationMessage.Type == Validation.ViolationType.Warning ? SerializationMessageKind.Warning : SerializationMessageKind.Info;
            serializationResult.AddMessage(new SerializationMessage(kind, validationMessage.Description, validationMessage.File, validationMessage.Line, validationMessage.Column, null));
        }
    }
}
