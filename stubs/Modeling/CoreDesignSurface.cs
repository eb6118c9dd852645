// Stand-in for the DSL Modeling SDK design-surface domain model and the shape, link and diagram serializers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0000")]
    public sealed class CoreDesignSurfaceDomainModel : DomainModel
    {
        public static readonly Guid DomainModelId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0000");
        public CoreDesignSurfaceDomainModel(Store store) : base(store, DomainModelId) { }
        protected override Type[] GetGeneratedDomainModelTypes() => new[]
        {
            typeof(PresentationElement), typeof(ShapeElement), typeof(NodeShape), typeof(ImageShape), typeof(SwimlaneShape), typeof(Port), typeof(DecoratorHostShape),
            typeof(LinkShape), typeof(BinaryLinkShape), typeof(Diagram), typeof(PresentationViewsSubject),
            typeof(ParentShapeContainsNestedChildShapes), typeof(ParentShapeHasRelativeChildShapes), typeof(LinkConnectsToNode), typeof(ShapeAddedRule)
        };
    }

    public sealed class CoreDesignSurfaceCopyClosure : IElementVisitorFilter
    {
        public VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
            => sourceRoleInfo.PropagatesCopy ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
        public VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
            => targetDomainRole.PropagatesCopy ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
    }

    public sealed class CoreDesignSurfaceDeleteClosure : IElementVisitorFilter
    {
        public VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
            => VisitorFilterResult.Yes;
        public VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
            => targetDomainRole.PropagatesDelete ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
    }

    public sealed class CoreDesignSurfaceSerializationBehavior : DomainXmlSerializationBehavior
    {
        public static readonly CoreDesignSurfaceSerializationBehavior Instance = new CoreDesignSurfaceSerializationBehavior();
        /// <summary>
        /// This stub returns an empty list, while the SDK's behavior lists serializers for its own
        /// shape and diagram classes, so a directory built from this behavior alone finds none of
        /// them.
        /// </summary>
        public override ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers => new List<DomainXmlSerializerDirectoryEntry>().AsReadOnly();
    }

    public sealed class CoreDesignSurfaceSerializationBehaviorMonikerResolver : SimpleMonikerResolver
    {
        private readonly DomainXmlSerializerDirectory directory;
        public CoreDesignSurfaceSerializationBehaviorMonikerResolver(Store store, DomainXmlSerializerDirectory directory) : base(store) { this.directory = directory; }
        protected override string CalculateQualifiedName(ModelElement mel)
            => directory.GetSerializer(mel.GetDomainClass().Id)?.CalculateQualifiedName(directory, mel) ?? base.CalculateQualifiedName(mel);
    }

    public abstract class ShapeElementSerializer : DomainClassXmlSerializer
    {
        private const string PendingKey = "Modeling.PendingConnections";

        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            string bounds = reader.GetAttribute("absoluteBounds");
            if (bounds != null && element is ShapeElement shape)
            {
                try { shape.AbsoluteBounds = RectangleD.Parse(bounds); }
                catch (FormatException ex) { SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Warning, ex); }
            }
        }

        /// <summary>
        /// Link shapes get no attributes here, while connectors in the SDK's diagram files also
        /// carry edgePoints and similar attributes, so a link's path is not kept over a save and
        /// reload.
        /// </summary>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            if (element is ShapeElement shape && !(shape is LinkShape))
                writer.WriteAttributeString("absoluteBounds", shape.AbsoluteBounds.ToString());
        }

        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            ShapeElement shape = (ShapeElement)element;
            bool stop = false;
            while (!stop && !serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                switch (reader.LocalName)
                {
                    case "subject":
                        ReadSubject(shape, reader);
                        SerializationUtilities.Skip(reader);
                        break;
                    case "nodes":
                        // Unlike the SDK, which writes the two ends as shape moniker elements
                        // inside nodes, the ends come from the from and to attributes. They are
                        // joined only when a Diagram finishes ReadElements, so a link read outside
                        // a diagram stays unconnected.
                        Pending(serializationContext).Add(new KeyValuePair<ShapeElement, string[]>(shape, new[] { reader.GetAttribute("from"), reader.GetAttribute("to") }));
                        SerializationUtilities.Skip(reader);
                        break;
                    case "nestedChildShapes":
                    case "relativeChildShapes":
                        bool nested = reader.LocalName == "nestedChildShapes";
                        if (reader.IsEmptyElement) { SerializationUtilities.Skip(reader); break; }
                        SerializationUtilities.SkipToFirstChild(reader);
                        while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                        {
                            DomainClassXmlSerializer s = serializationContext.Directory.FindByTag(reader.LocalName);
                            ShapeElement child = s?.TryCreateInstance(serializationContext, reader, shape.Partition) as ShapeElement;
                            if (child == null) { SerializationUtilities.Skip(reader); continue; }
                            if (nested) shape.NestedChildShapes.Add(child); else shape.RelativeChildShapes.Add(child);
                            s.Read(serializationContext, child, reader);
                        }
                        SerializationUtilities.Skip(reader);
                        break;
                    default:
                        stop = true;
                        break;
                }
            }
            if (shape is Diagram) ConnectPending(serializationContext, shape.Store);
        }

        /// <summary>
        /// The subject is looked up at read time, by Id or by relationship, end Ids and index among
        /// equal links, so it must already be in the store. The SDK instead writes a moniker
        /// element inside subject and resolves it after loading.
        /// </summary>
        private static void ReadSubject(ShapeElement shape, XmlReader reader)
        {
            Store store = shape.Store;
            ModelElement subject = null;
            if (Guid.TryParse(reader.GetAttribute("Id") ?? string.Empty, out Guid id)) subject = store.ElementDirectory.FindElement(id);
            else if (Guid.TryParse(reader.GetAttribute("relationship") ?? string.Empty, out Guid relId)
                && Guid.TryParse(reader.GetAttribute("source") ?? string.Empty, out Guid sourceId)
                && Guid.TryParse(reader.GetAttribute("target") ?? string.Empty, out Guid targetId))
            {
                int.TryParse(reader.GetAttribute("index") ?? "0", out int index);
                DomainRelationshipInfo rel = store.DomainDataDirectory.FindDomainRelationship(relId);
                ModelElement source = store.ElementDirectory.FindElement(sourceId);
                if (rel != null && source != null)
                    subject = rel.DomainRoles[0].GetElementLinks(source).Where(l => l.GetDomainClass() == rel && l.players[1]?.Id == targetId).Skip(index).FirstOrDefault();
            }
            if (subject != null) shape.Subject = subject;
        }

        private static List<KeyValuePair<ShapeElement, string[]>> Pending(SerializationContext context)
        {
            if (!context.ContextInfo.TryGetValue(PendingKey, out object list)) context.ContextInfo[PendingKey] = list = new List<KeyValuePair<ShapeElement, string[]>>();
            return (List<KeyValuePair<ShapeElement, string[]>>)list;
        }

        private static void ConnectPending(SerializationContext context, Store store)
        {
            foreach (KeyValuePair<ShapeElement, string[]> p in Pending(context))
            {
                NodeShape from = Guid.TryParse(p.Value[0] ?? string.Empty, out Guid f) ? store.ElementDirectory.FindElement(f) as NodeShape : null;
                NodeShape to = Guid.TryParse(p.Value[1] ?? string.Empty, out Guid t) ? store.ElementDirectory.FindElement(t) as NodeShape : null;
                if (p.Key is BinaryLinkShape link && from != null && to != null) link.Connect(from, to);
            }
            context.ContextInfo.Remove(PendingKey);
        }

        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            ShapeElement shape = (ShapeElement)element;
            ModelElement subject = shape.Subject;
            if (subject != null && !(shape is Diagram))
            {
                writer.WriteStartElement("subject");
                if (subject is ElementLink link && link.players[0] != null && link.players[1] != null)
                {
                    DomainRelationshipInfo rel = link.GetDomainRelationship();
                    int index = rel.DomainRoles[0].GetElementLinks(link.players[0]).Where(l => l.GetDomainClass() == rel && l.players[1] == link.players[1]).ToList().IndexOf(link);
                    writer.WriteAttributeString("relationship", rel.Id.ToString("D", CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("source", link.players[0].Id.ToString("D", CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("target", link.players[1].Id.ToString("D", CultureInfo.InvariantCulture));
                    if (index > 0) writer.WriteAttributeString("index", index.ToString(CultureInfo.InvariantCulture));
                }
                else writer.WriteAttributeString("Id", subject.Id.ToString("D", CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            if (shape is BinaryLinkShape bls && bls.FromShape != null && bls.ToShape != null)
            {
                writer.WriteStartElement("nodes");
                writer.WriteAttributeString("from", bls.FromShape.Id.ToString("D", CultureInfo.InvariantCulture));
                writer.WriteAttributeString("to", bls.ToShape.Id.ToString("D", CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            WriteChildren(serializationContext, "nestedChildShapes", shape.NestedChildShapes.OrderBy(s => s is LinkShape ? 1 : 0), writer);
            WriteChildren(serializationContext, "relativeChildShapes", shape.RelativeChildShapes.Where(c => !(c is DecoratorHostShape)), writer);
        }

        private static void WriteChildren(SerializationContext context, string tag, IEnumerable<ShapeElement> children, XmlWriter writer)
        {
            List<ShapeElement> list = children.ToList();
            if (list.Count == 0) return;
            writer.WriteStartElement(tag);
            foreach (ShapeElement child in list)
            {
                DomainClassXmlSerializer s = null;
                for (DomainClassInfo c = child.GetDomainClass(); c != null && s == null; c = c.BaseDomainClass) s = context.Directory.GetSerializer(c.Id);
                s?.Write(context, child, writer, null);
            }
            writer.WriteEndElement();
        }
    }

    public abstract class NodeShapeSerializer : ShapeElementSerializer { }
    public abstract class ImageShapeSerializer : NodeShapeSerializer { }
    public abstract class SwimlaneShapeSerializer : NodeShapeSerializer { }
    public abstract class PortSerializer : NodeShapeSerializer { }
    public abstract class DiagramSerializer : NodeShapeSerializer { }
    public abstract class LinkShapeSerializer : ShapeElementSerializer { }
    public abstract class BinaryLinkShapeSerializer : LinkShapeSerializer { }
}
