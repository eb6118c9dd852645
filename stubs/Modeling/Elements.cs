// Stand-in for the DSL Modeling SDK elements: ModelElement, ElementLink, DomainRoleInfo, LinkedElementCollection, factory, element groups and closures.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
    public sealed class PropertyAssignment
    {
        public PropertyAssignment(Guid propertyId, object value) { PropertyId = propertyId; Value = value; }
        public Guid PropertyId { get; }
        public object Value { get; }
    }

    public sealed class RoleAssignment
    {
        public RoleAssignment(Guid domainRoleId, ModelElement rolePlayer) { DomainRoleId = domainRoleId; RolePlayer = rolePlayer; }
        public Guid DomainRoleId { get; }
        public ModelElement RolePlayer { get; }
        public static RoleAssignment CreatePlaceholderRoleAssignment(Guid domainRoleId) => new RoleAssignment(domainRoleId, null);
    }

    [DomainObjectId("9d1a3c1e-3b6e-4f0c-9a51-0b1f6e1c0001")]
    public abstract class ModelElement
    {
        public static readonly Guid DomainClassId = new Guid("9d1a3c1e-3b6e-4f0c-9a51-0b1f6e1c0001");
        internal readonly Dictionary<Guid, List<ElementLink>> links = new Dictionary<Guid, List<ElementLink>>();
        private DomainClassInfo domainClass;

        internal ModelElement(Store store, Guid id) { Store = store; Partition = store.DefaultPartition; Id = id; }

        protected ModelElement(Store store, params PropertyAssignment[] propertyAssignments) : this(store?.DefaultPartition, propertyAssignments) { }

        protected ModelElement(Partition partition, params PropertyAssignment[] propertyAssignments)
        {
            if (partition == null) throw new ArgumentNullException("partition");
            Partition = partition;
            Store = partition.Store;
            PropertyAssignment idAssignment = propertyAssignments?.FirstOrDefault(p => p != null && p.PropertyId == ElementFactory.IdPropertyAssignment);
            Id = idAssignment?.Value is Guid g && g != Guid.Empty ? g : Guid.NewGuid();
            Store.Register(this);
            Constructing = true;
            try
            {
                if (propertyAssignments != null)
                    foreach (PropertyAssignment pa in propertyAssignments.Where(p => p != null && p.PropertyId != ElementFactory.IdPropertyAssignment))
                        Store.DomainDataDirectory.GetDomainProperty(pa.PropertyId).SetValue(this, pa.Value);
            }
            finally { Constructing = false; }
            Store.RuleManager.ElementAdded(this);
        }

        internal bool Constructing;
        public Guid Id { get; }
        public Store Store { get; }
        public Partition Partition { get; }
        public bool IsDeleted { get; private set; }
        public bool IsDeleting { get; private set; }
        public bool IsActive => !IsDeleted && !IsDeleting;

        public DomainClassInfo GetDomainClass() => domainClass ?? (domainClass = Store?.DomainDataDirectory.FindDomainClass(GetType()));

        internal IEnumerable<ElementLink> AllLinks() => links.Values.SelectMany(l => l);
        internal List<ElementLink> LinksOf(Guid roleId)
        {
            if (!links.TryGetValue(roleId, out List<ElementLink> list)) links[roleId] = list = new List<ElementLink>();
            return list;
        }

        public event EventHandler<ElementPropertyChangedEventArgs> PropertyChanged;
        internal void RaisePropertyChanged(DomainPropertyInfo p, object oldValue, object newValue)
            => PropertyChanged?.Invoke(this, new ElementPropertyChangedEventArgs(this, p, oldValue, newValue));

        public void Delete() => DeleteCore();
        public void Remove() => DeleteCore();
        /// <summary>
        /// The list of roles is ignored here and deletion propagates along every role marked
        /// PropagatesDelete; the SDK leaves the listed roles out of delete propagation.
        /// </summary>
        public void Delete(params Guid[] domainRolesToNotPropagate) => DeleteCore();

        internal void DeleteCore()
        {
            if (IsDeleted || IsDeleting) return;
            IsDeleting = true;
            try
            {
                OnDeleting();
                Store.RuleManager.ElementDeleting(this);
                // The links of the roles the element's own class plays go before those its base classes play (PresentationViewsSubject,
                // played by any ModelElement, last): connectors go before the element's shape, as the designer's delete code expects.
                foreach (ElementLink link in links.OrderByDescending(r => Depth(Store.DomainDataDirectory.FindDomainRole(r.Key)?.RolePlayerType)).SelectMany(r => r.Value).ToList()) link.DeleteCore();
                ElementLink self = this as ElementLink;
                List<ModelElement> propagate = new List<ModelElement>();
                if (self != null)
                {
                    DomainRelationshipInfo rel = self.GetDomainRelationship();
                    for (int i = 0; i < 2; i++)
                        if (self.players[i] != null && rel != null && rel.DomainRoles.Count > i && rel.DomainRoles[i].PropagatesDelete) propagate.Add(self.players[i]);
                    // The players deleted with the link still reach each other through it in their OnDeleting, as in the SDK.
                    foreach (ModelElement p in propagate) p.DeleteCore();
                    self.Detach(0);
                    self.Detach(1);
                }
                if (!(this is Moniker))
                {
                    Store.ElementDirectory.Remove(Id);
                    Store.TransactionManager.Record(() => { Store.ElementDirectory.Add(this); IsDeleted = false; });
                }
                IsDeleted = true;
            }
            finally { IsDeleting = false; }
            OnDeleted();
            Store.RuleManager.ElementDeleted(this);
        }

        private static int Depth(Type type) => type == null ? 0 : 1 + Depth(type.BaseType);

        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }

        protected virtual bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype) => false;
        protected virtual void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup) { }
        protected virtual void MergeDisconnect(ModelElement sourceElement) { }
        protected virtual ModelElement ChooseMergeTarget(ElementGroupPrototype elementGroupPrototype) => this;
        internal bool CallCanMerge(ProtoElementBase root, ElementGroupPrototype p) => CanMerge(root, p);
        internal void CallMergeRelate(ModelElement source, ElementGroup group) => MergeRelate(source, group);
        internal void CallMergeDisconnect(ModelElement source) => MergeDisconnect(source);
        internal ModelElement CallChooseMergeTarget(ElementGroupPrototype p) => ChooseMergeTarget(p);

        public override string ToString() => GetType().Name + " " + Id;
    }

    public abstract class ElementLink : ModelElement
    {
        internal readonly ModelElement[] players = new ModelElement[2];

        protected ElementLink(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
            if (roleAssignments == null) return;
            foreach (RoleAssignment ra in roleAssignments)
            {
                int index = RoleIndex(ra.DomainRoleId);
                if (ra.RolePlayer != null) Attach(index, ra.RolePlayer);
            }
        }

        protected ElementLink(Partition partition, params RoleAssignment[] roleAssignments) : this(partition, roleAssignments, null) { }

        public DomainRelationshipInfo GetDomainRelationship() => GetDomainClass() as DomainRelationshipInfo;

        internal int RoleIndex(Guid roleId)
        {
            DomainRoleInfo role = Store.DomainDataDirectory.FindDomainRole(roleId);
            if (role == null) throw new ArgumentException("Unknown domain role " + roleId);
            return role.Index;
        }

        internal void Attach(int index, ModelElement player)
        {
            DomainRoleInfo role = GetDomainRelationship().DomainRoles[index];
            players[index] = player;
            player.LinksOf(role.Id).Add(this);
            Store.TransactionManager.Record(() => { player.LinksOf(role.Id).Remove(this); players[index] = null; });
        }

        internal void Detach(int index)
        {
            ModelElement player = players[index];
            if (player == null) return;
            DomainRoleInfo role = GetDomainRelationship().DomainRoles[index];
            List<ElementLink> list = player.LinksOf(role.Id);
            int at = list.IndexOf(this);
            list.Remove(this);
            players[index] = null;
            Store.TransactionManager.Record(() => { players[index] = player; list.Insert(Math.Max(0, Math.Min(at, list.Count)), this); });
        }

        public ReadOnlyCollection<ModelElement> LinkedElements => players.Where(p => p != null).ToList().AsReadOnly();
    }

    public class DomainRoleInfo : DomainObjectInfo
    {
        private readonly DomainDataDirectory directory;
        private readonly DomainRoleAttribute attribute;

        internal DomainRoleInfo(DomainDataDirectory directory, Guid id, string name, DomainRelationshipInfo relationship, DomainRoleAttribute attribute, Type rolePlayerType)
            : base(id, name)
        { this.directory = directory; DomainRelationship = relationship; this.attribute = attribute; RolePlayerType = rolePlayerType; }

        internal Type RolePlayerType;
        internal int Index => (int)attribute.Order;
        public DomainRelationshipInfo DomainRelationship { get; }
        public DomainClassInfo RolePlayer => directory.FindDomainClass(RolePlayerType);
        public DomainRoleInfo OppositeDomainRole => DomainRelationship.DomainRoles[1 - Index];
        public bool IsSource => Index == 0;
        public bool PropagatesDelete => attribute.PropagatesDelete;
        public bool PropagatesCopy => attribute.PropagatesCopy;
        public bool IsEmbedding => DomainRelationship.IsEmbedding && IsSource;
        public bool IsEmbedded => DomainRelationship.IsEmbedding && !IsSource;
        public Multiplicity Multiplicity => attribute.Multiplicity;
        public bool IsMany => Multiplicity == Multiplicity.ZeroMany || Multiplicity == Multiplicity.OneMany;
        public string PropertyName => attribute.PropertyName;

        public ReadOnlyCollection<ElementLink> GetElementLinks(ModelElement rolePlayer) => rolePlayer.LinksOf(Id).ToList().AsReadOnly();
        public ReadOnlyCollection<ModelElement> GetLinkedElements(ModelElement rolePlayer) => rolePlayer.LinksOf(Id).Select(l => l.players[1 - Index]).Where(p => p != null).ToList().AsReadOnly();
        public ModelElement GetRolePlayer(ElementLink link) => link.players[Index];

        private static DomainRoleInfo Role(ModelElement e, Guid roleId) => e.Store.DomainDataDirectory.GetDomainRole(roleId);

        public static ModelElement GetRolePlayer(ElementLink link, Guid domainRoleId) => link.players[link.RoleIndex(domainRoleId)];
        public static ModelElement GetSourceRolePlayer(ElementLink link) => link.players[0];
        public static ModelElement GetTargetRolePlayer(ElementLink link) => link.players[1];

        public static void SetRolePlayer(ElementLink link, Guid domainRoleId, ModelElement rolePlayer)
        {
            int index = link.RoleIndex(domainRoleId);
            ModelElement old = link.players[index];
            if (old == rolePlayer) return;
            link.Detach(index);
            if (rolePlayer != null) link.Attach(index, rolePlayer);
            if (old != null && !(old is Moniker))
                link.Store.RuleManager.RolePlayerChanged(link, link.GetDomainRelationship().DomainRoles[index], old, rolePlayer);
        }

        public static void SetRolePlayerMoniker(ElementLink link, Guid domainRoleId, Moniker moniker) => SetRolePlayer(link, domainRoleId, moniker);

        public static ModelElement GetLinkedElement(ModelElement element, Guid sourceRoleId)
        {
            foreach (ElementLink link in element.LinksOf(sourceRoleId))
            {
                ModelElement other = link.players[1 - link.RoleIndex(sourceRoleId)];
                if (other != null) return other;
            }
            return null;
        }

        public static void SetLinkedElement(ModelElement element, Guid sourceRoleId, ModelElement newRolePlayer)
        {
            DomainRoleInfo role = Role(element, sourceRoleId);
            ElementLink existing = element.LinksOf(sourceRoleId).FirstOrDefault();
            if (existing != null && newRolePlayer != null)
            {
                SetRolePlayer(existing, role.OppositeDomainRole.Id, newRolePlayer);
                return;
            }
            if (existing != null) existing.Delete();
            if (newRolePlayer != null)
                element.Store.ElementFactory.CreateElementLink(element.Partition, role.DomainRelationship,
                    new RoleAssignment(sourceRoleId, element), new RoleAssignment(role.OppositeDomainRole.Id, newRolePlayer));
        }

        public static ReadOnlyCollection<T> GetElementLinks<T>(ModelElement element, Guid domainRoleId) where T : ElementLink
            => element.LinksOf(domainRoleId).OfType<T>().ToList().AsReadOnly();
        public static ReadOnlyCollection<ElementLink> GetAllElementLinks(ModelElement element) => element.AllLinks().ToList().AsReadOnly();
        public static ReadOnlyCollection<ModelElement> GetLinkedElements(ModelElement element, Guid sourceRoleId)
            => Role(element, sourceRoleId).GetLinkedElements(element);
    }

    public class LinkedElementCollection<T> : IList<T>, IList where T : ModelElement
    {
        private readonly ModelElement source;
        private readonly Guid sourceRoleId;

        public LinkedElementCollection(ModelElement sourceElement, Guid sourceDomainRoleId) { source = sourceElement; sourceRoleId = sourceDomainRoleId; }

        public ModelElement SourceElement => source;
        public DomainRoleInfo SourceDomainRole => source.Store.DomainDataDirectory.GetDomainRole(sourceRoleId);
        private List<T> Items => SourceDomainRole.GetLinkedElements(source).OfType<T>().ToList();

        public int Count => Items.Count;
        public bool IsReadOnly => false;
        public T this[int index] { get => Items[index]; set { RemoveAt(index); Insert(index, value); } }

        public void Add(T item)
        {
            DomainRoleInfo role = SourceDomainRole;
            source.Store.ElementFactory.CreateElementLink(source.Partition, role.DomainRelationship,
                new RoleAssignment(sourceRoleId, source), new RoleAssignment(role.OppositeDomainRole.Id, item));
        }
        public void Insert(int index, T item)
        {
            Add(item);
            List<ElementLink> list = source.LinksOf(sourceRoleId);
            ElementLink link = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            list.Insert(Math.Min(index, list.Count), link);
        }
        public bool Remove(T item)
        {
            ElementLink link = source.LinksOf(sourceRoleId).FirstOrDefault(l => l.players[1 - l.RoleIndex(sourceRoleId)] == item);
            if (link == null) return false;
            link.Delete();
            return true;
        }
        public void RemoveAt(int index) => Remove(this[index]);
        public void Clear() { foreach (ElementLink l in source.LinksOf(sourceRoleId).ToList()) l.Delete(); }
        public bool Contains(T item) => Items.Contains(item);
        public int IndexOf(T item) => Items.IndexOf(item);
        public void CopyTo(T[] array, int arrayIndex) => Items.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void ForEach(Action<T> action) => Items.ForEach(action);
        public bool Exists(Predicate<T> match) => Items.Exists(match);
        public T Find(Predicate<T> match) => Items.Find(match);
        public List<T> FindAll(Predicate<T> match) => Items.FindAll(match);
        public T[] ToArray() => Items.ToArray();

        int IList.Add(object value) { Add((T)value); return Count - 1; }
        bool IList.Contains(object value) => value is T t && Contains(t);
        int IList.IndexOf(object value) => value is T t ? IndexOf(t) : -1;
        void IList.Insert(int index, object value) => Insert(index, (T)value);
        void IList.Remove(object value) { if (value is T t) Remove(t); }
        object IList.this[int index] { get => this[index]; set => this[index] = (T)value; }
        bool IList.IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;
    }

    public class ElementFactory
    {
        public static readonly Guid IdPropertyAssignment = new Guid("9d1a3c1e-3b6e-4f0c-9a51-0b1f6e1c00ff");
        private readonly Store store;
        internal ElementFactory(Store store) { this.store = store; }

        public ModelElement CreateElement(DomainClassInfo domainClass, params PropertyAssignment[] propertyAssignments)
            => CreateElement(store.DefaultPartition, domainClass, propertyAssignments);
        public ModelElement CreateElement(Guid domainClassId, params PropertyAssignment[] propertyAssignments)
            => CreateElement(store.DomainDataDirectory.GetDomainClass(domainClassId), propertyAssignments);
        internal ModelElement CreateElement(Partition partition, DomainClassInfo domainClass, PropertyAssignment[] propertyAssignments)
        {
            if (domainClass is DomainRelationshipInfo rel) return CreateElementLink(partition, rel, new RoleAssignment[0], propertyAssignments);
            return domainClass.Model.CreateElement(partition, domainClass.ImplementationClass, propertyAssignments)
                ?? (ModelElement)Activator.CreateInstance(domainClass.ImplementationClass, partition, propertyAssignments);
        }
        public ElementLink CreateElementLink(DomainRelationshipInfo relationship, params RoleAssignment[] roleAssignments)
            => CreateElementLink(store.DefaultPartition, relationship, roleAssignments);
        internal ElementLink CreateElementLink(Partition partition, DomainRelationshipInfo relationship, params RoleAssignment[] roleAssignments)
            => CreateElementLink(partition, relationship, roleAssignments, null);
        internal ElementLink CreateElementLink(Partition partition, DomainRelationshipInfo relationship, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            => relationship.Model.CreateElementLink(partition, relationship.ImplementationClass, roleAssignments, propertyAssignments)
                ?? (ElementLink)Activator.CreateInstance(relationship.ImplementationClass, partition, roleAssignments, propertyAssignments);
    }

    public enum VisitorFilterResult { Yes, No, DoNotCare, Never }

    public interface IElementVisitorFilter
    {
        VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship);
        VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer);
    }

    /// <summary>
    /// It has no members in this stub; the SDK class walks an element graph and reports the
    /// elements and links it visits.
    /// </summary>
    public class ElementWalker { }

    public class ChainingElementVisitorFilter : IElementVisitorFilter
    {
        private readonly List<IElementVisitorFilter> filters = new List<IElementVisitorFilter>();
        public void AddFilter(IElementVisitorFilter filter) => filters.Add(filter);
        /// <summary>
        /// The atEnd argument is ignored here and the filter always goes last; the SDK puts the
        /// filter at the front of the chain when atEnd is false.
        /// </summary>
        public void AddFilter(IElementVisitorFilter filter, bool atEnd) => filters.Add(filter);
        public VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
            => Combine(f => f.ShouldVisitRelationship(walker, sourceElement, sourceRoleInfo, domainRelationshipInfo, targetRelationship));
        public VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
            => Combine(f => f.ShouldVisitRolePlayer(walker, sourceElement, elementLink, targetDomainRole, targetRolePlayer));
        private VisitorFilterResult Combine(Func<IElementVisitorFilter, VisitorFilterResult> ask)
        {
            VisitorFilterResult result = VisitorFilterResult.DoNotCare;
            foreach (IElementVisitorFilter f in filters)
            {
                VisitorFilterResult r = ask(f);
                if (r == VisitorFilterResult.Never) return r;
                if (r == VisitorFilterResult.Yes) result = r;
            }
            return result;
        }
    }

    public abstract class ProtoElementBase
    {
        public Guid DomainClassId { get; protected set; }
        public Guid ElementId { get; protected set; }
    }

    public sealed class ProtoElement : ProtoElementBase
    {
        internal ProtoElement(ModelElement element)
        {
            DomainClassId = element.GetDomainClass().Id;
            ElementId = element.Id;
            foreach (DomainPropertyInfo p in element.GetDomainClass().AllDomainProperties)
                Properties[p.Id] = p.GetValue(element);
        }
        internal readonly Dictionary<Guid, object> Properties = new Dictionary<Guid, object>();
    }

    public sealed class ProtoLink
    {
        internal Guid RelationshipId, SourceId, TargetId;
    }

    public class ElementGroup
    {
        private readonly List<ModelElement> elements = new List<ModelElement>();
        private readonly List<ModelElement> roots = new List<ModelElement>();
        public ElementGroup(Store store) : this(store.DefaultPartition) { }
        public ElementGroup(Partition partition) { Partition = partition; }
        public Partition Partition { get; }
        public Store Store => Partition.Store;
        public ReadOnlyCollection<ModelElement> Elements => elements.AsReadOnly();
        public ReadOnlyCollection<ModelElement> RootElements => roots.AsReadOnly();

        public void Add(ModelElement element) { if (!elements.Contains(element)) elements.Add(element); }
        public void AddRange(IEnumerable<ModelElement> items) { foreach (ModelElement e in items) Add(e); }
        public void MarkAsRoot(ModelElement element) { Add(element); if (!roots.Contains(element)) roots.Add(element); }
        public void AddGraph(ModelElement element) => AddGraph(element, false);
        /// <summary>
        /// This follows only embedding links where element is the source; the SDK's AddGraph walks
        /// the copy closure, which also follows roles marked PropagatesCopy.
        /// </summary>
        public void AddGraph(ModelElement element, bool isRoot)
        {
            if (isRoot) MarkAsRoot(element); else Add(element);
            foreach (ElementLink link in element.AllLinks().ToList())
            {
                DomainRelationshipInfo rel = link.GetDomainRelationship();
                if (rel.IsEmbedding && link.players[0] == element && link.players[1] != null)
                {
                    Add(link);
                    AddGraph(link.players[1], false);
                }
            }
        }

        public ElementGroupPrototype CreatePrototype() => CreatePrototype(roots.FirstOrDefault());
        public ElementGroupPrototype CreatePrototype(ModelElement rootElement) => new ElementGroupPrototype(Partition, this);
    }

    [Serializable]
    public class ElementGroupPrototype
    {
        internal readonly List<ProtoElement> protoElements = new List<ProtoElement>();
        internal readonly List<ProtoElement> rootProtoElements = new List<ProtoElement>();
        internal readonly List<ProtoLink> protoLinks = new List<ProtoLink>();

        public ElementGroupPrototype(Partition partition, ICollection<ModelElement> rootElements, ICollection<ModelElement> elements)
            : this(partition, Group(partition, rootElements, elements)) { }

        internal ElementGroupPrototype(Partition partition, ElementGroup group)
        {
            foreach (ModelElement e in group.Elements)
            {
                if (e is ElementLink link)
                {
                    if (link.players[0] != null && link.players[1] != null)
                        protoLinks.Add(new ProtoLink { RelationshipId = link.GetDomainClass().Id, SourceId = link.players[0].Id, TargetId = link.players[1].Id });
                    continue;
                }
                ProtoElement p = new ProtoElement(e);
                protoElements.Add(p);
                if (group.RootElements.Contains(e)) rootProtoElements.Add(p);
            }
        }

        private static ElementGroup Group(Partition partition, ICollection<ModelElement> roots, ICollection<ModelElement> elements)
        {
            ElementGroup g = new ElementGroup(partition);
            foreach (ModelElement e in elements) g.Add(e);
            foreach (ModelElement r in roots) g.MarkAsRoot(r);
            return g;
        }

        public ReadOnlyCollection<ProtoElementBase> RootProtoElements => rootProtoElements.Cast<ProtoElementBase>().ToList().AsReadOnly();
        public ReadOnlyCollection<ProtoElementBase> ProtoElements => protoElements.Cast<ProtoElementBase>().ToList().AsReadOnly();

        internal ElementGroup Instantiate(Partition partition)
        {
            ElementGroup group = new ElementGroup(partition);
            Dictionary<Guid, ModelElement> made = new Dictionary<Guid, ModelElement>();
            DomainDataDirectory dir = partition.DomainDataDirectory;
            foreach (ProtoElement p in protoElements)
            {
                ModelElement e = partition.ElementFactory.CreateElement(partition, dir.GetDomainClass(p.DomainClassId), p.Properties
                    .Where(kv => dir.FindDomainProperty(kv.Key) != null)
                    .Select(kv => new PropertyAssignment(kv.Key, kv.Value)).ToArray());
                made[p.ElementId] = e;
                if (rootProtoElements.Contains(p)) group.MarkAsRoot(e); else group.Add(e);
            }
            foreach (ProtoLink l in protoLinks)
            {
                DomainRelationshipInfo rel = dir.GetDomainRelationship(l.RelationshipId);
                if (made.TryGetValue(l.SourceId, out ModelElement s) && made.TryGetValue(l.TargetId, out ModelElement t))
                    group.Add(partition.ElementFactory.CreateElementLink(partition, rel,
                        new RoleAssignment(rel.DomainRoles[0].Id, s), new RoleAssignment(rel.DomainRoles[1].Id, t)));
            }
            return group;
        }
    }

    [DomainObjectId("9d1a3c1e-3b6e-4f0c-9a51-0b1f6e1c0000")]
    public sealed class CoreDomainModel : DomainModel
    {
        public static readonly Guid DomainModelId = new Guid("9d1a3c1e-3b6e-4f0c-9a51-0b1f6e1c0000");
        public CoreDomainModel(Store store) : base(store, DomainModelId) { }
        protected override Type[] GetGeneratedDomainModelTypes() => new[] { typeof(ModelElement) };
    }
}
