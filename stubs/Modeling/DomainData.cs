// Stand-in for the DSL Modeling SDK domain data: attributes, DomainModel, the domain data directory built by reflection, property value handlers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.Modeling
{
    public enum DomainRoleOrder { Source = 0, Target = 1 }
    public enum Multiplicity { ZeroOne, One, ZeroMany, OneMany }
    public enum DomainPropertyKind { Normal, Calculated, CustomStorage }
    public enum ClosureType { CopyClosure, DeleteClosure }

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class DomainObjectIdAttribute : Attribute
    {
        public DomainObjectIdAttribute(string id) { Id = new Guid(id); }
        public Guid Id { get; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class DomainRelationshipAttribute : Attribute
    {
        public bool IsEmbedding { get; set; }
        public bool AllowsDuplicates { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class DomainRoleAttribute : Attribute
    {
        public DomainRoleAttribute(DomainRoleOrder order) { Order = order; }
        public DomainRoleOrder Order { get; }
        public string PropertyName { get; set; }
        public string PropertyDisplayNameKey { get; set; }
        public Multiplicity Multiplicity { get; set; } = Multiplicity.ZeroMany;
        public bool PropagatesDelete { get; set; }
        public bool PropagatesCopy { get; set; }
        public bool IsPropertyGenerator { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class DomainPropertyAttribute : Attribute
    {
        public DomainPropertyKind Kind { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class ElementNameAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class DependsOnDomainModelAttribute : Attribute
    {
        public DependsOnDomainModelAttribute(Type extendedDomainModelType) { ExtendedDomainModelType = extendedDomainModelType; }
        public Type ExtendedDomainModelType { get; }
    }

    public sealed class DomainMemberInfo
    {
        public DomainMemberInfo(Type implementationClass, string propertyName, Guid domainPropertyId, Type propertyHandlerType)
        { ImplementationClass = implementationClass; PropertyName = propertyName; DomainPropertyId = domainPropertyId; PropertyHandlerType = propertyHandlerType; }
        public Type ImplementationClass { get; }
        public string PropertyName { get; }
        public Guid DomainPropertyId { get; }
        public Type PropertyHandlerType { get; }
    }

    public sealed class DomainRolePlayerInfo
    {
        public DomainRolePlayerInfo(Type implementationClass, string propertyName, Guid domainRoleId)
        { ImplementationClass = implementationClass; PropertyName = propertyName; DomainRoleId = domainRoleId; }
        public Type ImplementationClass { get; }
        public string PropertyName { get; }
        public Guid DomainRoleId { get; }
    }

    public abstract class DomainModel
    {
        protected DomainModel(Store store, Guid id) { Store = store; DomainModelId = id; }
        public Store Store { get; }
        public Guid DomainModelId { get; }
        public virtual System.Resources.ResourceManager ResourceManager => null;
        protected virtual Type[] GetGeneratedDomainModelTypes() => Type.EmptyTypes;
        protected virtual DomainMemberInfo[] GetGeneratedDomainProperties() => new DomainMemberInfo[0];
        protected virtual DomainRolePlayerInfo[] GetGeneratedDomainRoles() => new DomainRolePlayerInfo[0];
        protected virtual Type[] GetCustomDomainModelTypes() => Type.EmptyTypes;
        public virtual ModelElement CreateElement(Partition partition, Type elementType, PropertyAssignment[] propertyAssignments)
            => (ModelElement)Activator.CreateInstance(elementType, partition, propertyAssignments);
        public virtual ElementLink CreateElementLink(Partition partition, Type elementLinkType, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            => (ElementLink)Activator.CreateInstance(elementLinkType, partition, roleAssignments, propertyAssignments);
        public virtual IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements) => null;

        internal IEnumerable<Type> AllModelTypes() => GetGeneratedDomainModelTypes().Concat(GetCustomDomainModelTypes());
        internal DomainMemberInfo[] Properties() => GetGeneratedDomainProperties();
        internal DomainRolePlayerInfo[] Roles() => GetGeneratedDomainRoles();
    }

    public class DomainObjectInfo
    {
        internal DomainObjectInfo(Guid id, string name) { Id = id; Name = name; }
        public Guid Id { get; }
        public string Name { get; }
        /// <summary>
        /// The display name here is just the class or member name; the SDK looks display names up
        /// in the domain model's resources, so localized names never appear in this stub.
        /// </summary>
        public virtual string DisplayName => Name;
        internal DomainModel Model;
        public DomainModelInfo DomainModel => Model == null ? null : new DomainModelInfo(Model);
        public override string ToString() => Name;
    }

    public class DomainModelInfo : DomainObjectInfo
    {
        internal DomainModelInfo(DomainModel model) : base(model.DomainModelId, model.GetType().Name) { Model = model; }
        public Type ImplementationType => Model.GetType();
    }

    public class DomainClassInfo : DomainObjectInfo
    {
        private readonly DomainDataDirectory directory;
        internal readonly List<DomainPropertyInfo> localProperties = new List<DomainPropertyInfo>();
        internal readonly List<DomainRoleInfo> localRolesPlayed = new List<DomainRoleInfo>();

        internal DomainClassInfo(DomainDataDirectory directory, Guid id, Type type) : base(id, type.Name)
        { this.directory = directory; ImplementationClass = type; }

        public Type ImplementationClass { get; }
        public DomainClassInfo BaseDomainClass
        {
            get
            {
                for (Type t = ImplementationClass.BaseType; t != null; t = t.BaseType)
                {
                    DomainClassInfo c = directory.FindDomainClass(t);
                    if (c != null && c != this) return c;
                }
                return null;
            }
        }
        public ReadOnlyCollection<DomainPropertyInfo> LocalDomainProperties => localProperties.AsReadOnly();
        public ReadOnlyCollection<DomainPropertyInfo> AllDomainProperties
            => (BaseDomainClass == null ? localProperties : BaseDomainClass.AllDomainProperties.Concat(localProperties)).ToList().AsReadOnly();
        public ReadOnlyCollection<DomainRoleInfo> LocalDomainRolesPlayed => localRolesPlayed.AsReadOnly();
        public ReadOnlyCollection<DomainRoleInfo> AllDomainRolesPlayed
            => (BaseDomainClass == null ? localRolesPlayed : BaseDomainClass.AllDomainRolesPlayed.Concat(localRolesPlayed)).ToList().AsReadOnly();
        public ReadOnlyCollection<DomainClassInfo> LocalDescendants => directory.DomainClasses.Where(c => c.BaseDomainClass == this).ToList().AsReadOnly();
        public ReadOnlyCollection<DomainClassInfo> AllDescendants => directory.DomainClasses.Where(c => c != this && c.IsDerivedFrom(this)).ToList().AsReadOnly();
        public bool IsDerivedFrom(DomainClassInfo domainClass)
        {
            for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass) if (c == domainClass) return true;
            return false;
        }
        public bool IsDerivedFrom(Guid domainClassId)
        {
            for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass) if (c.Id == domainClassId) return true;
            return false;
        }
        public DomainPropertyInfo FindDomainProperty(string name, bool findInBaseClasses)
            => (findInBaseClasses ? AllDomainProperties : LocalDomainProperties).FirstOrDefault(p => p.Name == name);

        private static DomainPropertyInfo NameProperty(ModelElement element)
        {
            DomainClassInfo c = element.GetDomainClass();
            return c?.AllDomainProperties.FirstOrDefault(p => p.IsElementName) ?? c?.AllDomainProperties.FirstOrDefault(p => p.Name == "Name" && p.PropertyType == typeof(string));
        }
        public static bool HasNameProperty(ModelElement element) => NameProperty(element) != null;
        public static void SetUniqueName(ModelElement element)
        {
            DomainPropertyInfo p = NameProperty(element);
            if (p == null) return;
            HashSet<string> used = new HashSet<string>(element.Store.ElementDirectory.AllElements
                .Where(e => e != element && e.GetDomainClass()?.AllDomainProperties.Contains(p) == true)
                .Select(e => p.GetValue(e) as string).Where(n => n != null));
            string baseName = element.GetDomainClass().Name;
            int i = 1;
            while (used.Contains(baseName + i)) i++;
            p.SetValue(element, baseName + i);
        }

        public static ModelElement FindEmbeddingElement(ModelElement element)
        {
            ElementLink link = FindEmbeddingElementLink(element);
            return link == null ? null : DomainRoleInfo.GetSourceRolePlayer(link);
        }
        public static ElementLink FindEmbeddingElementLink(ModelElement element)
        {
            foreach (ElementLink link in element.AllLinks())
            {
                DomainRelationshipInfo rel = link.GetDomainRelationship();
                if (rel != null && rel.IsEmbedding && DomainRoleInfo.GetTargetRolePlayer(link) == element) return link;
            }
            return null;
        }
    }

    public class DomainRelationshipInfo : DomainClassInfo
    {
        internal DomainRelationshipInfo(DomainDataDirectory directory, Guid id, Type type, bool isEmbedding, bool allowsDuplicates)
            : base(directory, id, type) { IsEmbedding = isEmbedding; AllowsDuplicates = allowsDuplicates; }
        internal readonly DomainRoleInfo[] roles = new DomainRoleInfo[2];
        public bool IsEmbedding { get; }
        public bool AllowsDuplicates { get; }
        public ReadOnlyCollection<DomainRoleInfo> DomainRoles
        {
            get
            {
                if (roles[0] != null) return roles.ToList().AsReadOnly();
                DomainRelationshipInfo b = BaseDomainClass as DomainRelationshipInfo;
                return b != null ? b.DomainRoles : roles.Where(r => r != null).ToList().AsReadOnly();
            }
        }
    }

    public class DomainPropertyInfo : DomainObjectInfo
    {
        internal DomainPropertyInfo(Guid id, string name, DomainClassInfo domainClass, DomainPropertyValueHandler handler, PropertyInfo clrProperty)
            : base(id, name) { DomainClass = domainClass; handlerObject = handler; PropertyInfo = clrProperty; }
        private readonly DomainPropertyValueHandler handlerObject;
        public DomainClassInfo DomainClass { get; }
        public PropertyInfo PropertyInfo { get; }
        public Type PropertyType => PropertyInfo != null ? PropertyInfo.PropertyType : handlerObject.ValueType;
        public DomainPropertyKind Kind => PropertyInfo?.GetCustomAttribute<DomainPropertyAttribute>()?.Kind ?? DomainPropertyKind.Normal;
        public bool IsElementName => PropertyInfo?.GetCustomAttribute<ElementNameAttribute>() != null;
        public object DefaultValue => PropertyInfo?.GetCustomAttribute<System.ComponentModel.DefaultValueAttribute>()?.Value;
        public object GetValue(ModelElement element) => handlerObject.GetValueAsObject(element);
        public void SetValue(ModelElement element, object value) => handlerObject.SetValueAsObject(element, value);
    }

    public class DomainDataDirectory
    {
        private readonly Store store;
        private readonly Dictionary<Guid, DomainClassInfo> classes = new Dictionary<Guid, DomainClassInfo>();
        private readonly Dictionary<Type, DomainClassInfo> byType = new Dictionary<Type, DomainClassInfo>();
        private readonly Dictionary<Guid, DomainPropertyInfo> properties = new Dictionary<Guid, DomainPropertyInfo>();
        private readonly Dictionary<Guid, DomainRoleInfo> roles = new Dictionary<Guid, DomainRoleInfo>();
        internal DomainDataDirectory(Store store) { this.store = store; }

        public Store Store => store;
        public ICollection<DomainClassInfo> DomainClasses => classes.Values;
        public ICollection<DomainRelationshipInfo> DomainRelationships => classes.Values.OfType<DomainRelationshipInfo>().ToList();
        public ICollection<DomainPropertyInfo> DomainProperties => properties.Values;
        public ICollection<DomainRoleInfo> DomainRoles => roles.Values;

        internal void Register(DomainModel model)
        {
            List<Type> types = model.AllModelTypes().Where(t => typeof(ModelElement).IsAssignableFrom(t)).ToList();
            foreach (Type t in types)
            {
                DomainObjectIdAttribute id = t.GetCustomAttribute<DomainObjectIdAttribute>(true);
                if (id == null || byType.ContainsKey(t)) continue;
                DomainRelationshipAttribute rel = t.GetCustomAttribute<DomainRelationshipAttribute>(true);
                DomainClassInfo info = rel != null && typeof(ElementLink).IsAssignableFrom(t)
                    ? new DomainRelationshipInfo(this, id.Id, t, rel.IsEmbedding, rel.AllowsDuplicates)
                    : new DomainClassInfo(this, id.Id, t);
                info.Model = model;
                if (!classes.ContainsKey(id.Id)) classes[id.Id] = info;
                byType[t] = classes[id.Id];
            }
            foreach (DomainRelationshipInfo rel in types.Select(FindDomainClass).OfType<DomainRelationshipInfo>().Distinct().ToList())
            {
                if (rel.roles[0] != null) continue;
                for (Type t = rel.ImplementationClass; t != null && t != typeof(ElementLink); t = t.BaseType)
                {
                    foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        DomainRoleAttribute ra = p.GetCustomAttribute<DomainRoleAttribute>(true);
                        DomainObjectIdAttribute rid = p.GetCustomAttribute<DomainObjectIdAttribute>(true);
                        if (ra == null || rid == null || rel.roles[(int)ra.Order] != null) continue;
                        DomainRoleInfo role = new DomainRoleInfo(this, rid.Id, p.Name, rel, ra, p.PropertyType);
                        role.Model = model;
                        rel.roles[(int)ra.Order] = role;
                        roles[rid.Id] = role;
                    }
                    if (rel.roles[0] != null && rel.roles[1] != null) break;
                }
                foreach (DomainRoleInfo role in rel.roles.Where(r => r != null))
                    FindDomainClass(role.RolePlayerType)?.localRolesPlayed.Add(role);
            }
            foreach (DomainMemberInfo m in model.Properties())
            {
                DomainClassInfo owner = FindDomainClass(m.ImplementationClass);
                if (owner == null || properties.ContainsKey(m.DomainPropertyId)) continue;
                DomainPropertyValueHandler handler = (DomainPropertyValueHandler)m.PropertyHandlerType
                    .GetField("Instance", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                PropertyInfo clr = null;
                for (Type t = m.ImplementationClass; t != null && clr == null; t = t.BaseType)
                    clr = t.GetProperty(m.PropertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                DomainPropertyInfo p = new DomainPropertyInfo(m.DomainPropertyId, m.PropertyName, owner, handler, clr);
                p.Model = model;
                owner.localProperties.Add(p);
                properties[p.Id] = p;
            }
        }

        public DomainClassInfo FindDomainClass(Guid id) { classes.TryGetValue(id, out DomainClassInfo c); return c; }
        public DomainClassInfo FindDomainClass(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (byType.TryGetValue(t, out DomainClassInfo c)) return c;
            return null;
        }
        public DomainClassInfo FindDomainClass(string fullName) => classes.Values.FirstOrDefault(c => c.ImplementationClass.FullName == fullName);
        public DomainClassInfo GetDomainClass(Guid id) => FindDomainClass(id) ?? throw new ArgumentException("Unknown domain class " + id);
        public DomainClassInfo GetDomainClass(Type type) => FindDomainClass(type) ?? throw new ArgumentException("Unknown domain class " + type);
        public DomainRelationshipInfo FindDomainRelationship(Guid id) => FindDomainClass(id) as DomainRelationshipInfo;
        public DomainRelationshipInfo GetDomainRelationship(Guid id) => FindDomainRelationship(id) ?? throw new ArgumentException("Unknown domain relationship " + id);
        public DomainRelationshipInfo GetDomainRelationship(Type type) => GetDomainClass(type) as DomainRelationshipInfo ?? throw new ArgumentException("Unknown domain relationship " + type);
        public DomainPropertyInfo FindDomainProperty(Guid id) { properties.TryGetValue(id, out DomainPropertyInfo p); return p; }
        public DomainPropertyInfo GetDomainProperty(Guid id) => FindDomainProperty(id) ?? throw new ArgumentException("Unknown domain property " + id);
        public DomainRoleInfo FindDomainRole(Guid id) { roles.TryGetValue(id, out DomainRoleInfo r); return r; }
        public DomainRoleInfo GetDomainRole(Guid id) => FindDomainRole(id) ?? throw new ArgumentException("Unknown domain role " + id);
    }

    public abstract class DomainPropertyValueHandler
    {
        public abstract Guid DomainPropertyId { get; }
        public abstract Type ValueType { get; }
        public abstract object GetValueAsObject(ModelElement element);
        public abstract void SetValueAsObject(ModelElement element, object value);
    }

    public abstract class DomainPropertyValueHandler<TElement, TValue> : DomainPropertyValueHandler where TElement : ModelElement
    {
        public abstract TValue GetValue(TElement element);
        public abstract void SetValue(TElement element, TValue newValue);
        public override Type ValueType => typeof(TValue);
        public override object GetValueAsObject(ModelElement element) => GetValue((TElement)element);
        public override void SetValueAsObject(ModelElement element, object value)
        {
            if (value != null && !(value is TValue))
                value = typeof(TValue).IsEnum ? Enum.ToObject(typeof(TValue), value) : Convert.ChangeType(value, typeof(TValue), System.Globalization.CultureInfo.InvariantCulture);
            SetValue((TElement)element, value == null ? default(TValue) : (TValue)value);
        }

        protected virtual void OnValueChanging(TElement element, TValue oldValue, TValue newValue) { }
        protected virtual void OnValueChanged(TElement element, TValue oldValue, TValue newValue) { }

        protected void ValueChanging(TElement element, TValue oldValue, TValue newValue)
        {
            Store store = element.Store;
            if (store == null || store.InUndoRedoOrRollback) return;
            OnValueChanging(element, oldValue, newValue);
            store.TransactionManager.Record(() => SetValue(element, oldValue));
        }

        protected void ValueChanged(TElement element, TValue oldValue, TValue newValue)
        {
            Store store = element.Store;
            if (store == null || store.InUndoRedoOrRollback) return;
            OnValueChanged(element, oldValue, newValue);
            if (!element.Constructing)
            {
                DomainPropertyInfo p = store.DomainDataDirectory.FindDomainProperty(DomainPropertyId);
                if (p != null) store.RuleManager.PropertyChanged(element, p, oldValue, newValue);
                element.RaisePropertyChanged(p, oldValue, newValue);
            }
        }
    }
}
