// Stand-in for the DSL Modeling SDK store: Store, Partition, ElementDirectory, transactions, undo state and rules.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
    public class Store : IServiceProvider, IDisposable
    {
        private readonly IServiceProvider serviceProvider;
        private readonly Dictionary<Guid, DomainModel> domainModels = new Dictionary<Guid, DomainModel>();
        private readonly Dictionary<Guid, IMonikerResolver> monikerResolvers = new Dictionary<Guid, IMonikerResolver>();
        private readonly Dictionary<Guid, Partition> partitions = new Dictionary<Guid, Partition>();

        public Store() : this((IServiceProvider)null) { }
        public Store(params Type[] domainModelTypes) : this(null, domainModelTypes) { }
        public Store(IServiceProvider serviceProvider, params Type[] domainModelTypes)
        {
            this.serviceProvider = serviceProvider;
            ElementDirectory = new ElementDirectory();
            DomainDataDirectory = new DomainDataDirectory(this);
            TransactionManager = new TransactionManager(this);
            UndoManager = new UndoManager();
            RuleManager = new RuleManager(this);
            ElementFactory = new ElementFactory(this);
            DefaultPartition = new Partition(this);
            LoadDomainModels(typeof(CoreDomainModel), typeof(Diagrams.CoreDesignSurfaceDomainModel));
            if (domainModelTypes != null && domainModelTypes.Length > 0) LoadDomainModels(domainModelTypes);
        }

        public Guid Id { get; } = Guid.NewGuid();
        public Partition DefaultPartition { get; }
        public IDictionary<Guid, Partition> Partitions => partitions;
        public ElementDirectory ElementDirectory { get; }
        public DomainDataDirectory DomainDataDirectory { get; }
        public TransactionManager TransactionManager { get; }
        public UndoManager UndoManager { get; }
        public RuleManager RuleManager { get; }
        public ElementFactory ElementFactory { get; }
        public bool Disposed { get; private set; }
        public bool ShuttingDown => Disposed;
        public bool InUndoRedoOrRollback { get; internal set; }
        public bool InSerializationTransaction => TransactionManager.InTransaction && TransactionManager.CurrentTransaction.TopLevelTransaction.IsSerializing;
        public bool TransactionActive => TransactionManager.InTransaction;
        public Dictionary<object, object> PropertyBag { get; } = new Dictionary<object, object>();
        public ICollection<DomainModel> DomainModels => domainModels.Values;

        public void LoadDomainModels(params Type[] domainModelTypes)
        {
            foreach (Type type in domainModelTypes)
            {
                if (type == null || domainModels.Values.Any(m => m.GetType() == type)) continue;
                foreach (DependsOnDomainModelAttribute dep in type.GetCustomAttributes(typeof(DependsOnDomainModelAttribute), true))
                    LoadDomainModels(dep.ExtendedDomainModelType);
                DomainModel model = (DomainModel)Activator.CreateInstance(type, this);
                domainModels[model.DomainModelId] = model;
                DomainDataDirectory.Register(model);
                RuleManager.Register(model);
            }
        }

        public T GetDomainModel<T>() where T : DomainModel => domainModels.Values.OfType<T>().FirstOrDefault();
        public DomainModel GetDomainModel(Guid domainModelId) { domainModels.TryGetValue(domainModelId, out DomainModel m); return m; }
        public DomainModel FindDomainModel(Guid domainModelId) => GetDomainModel(domainModelId);

        public IMonikerResolver FindMonikerResolver(Guid domainModelId) { monikerResolvers.TryGetValue(domainModelId, out IMonikerResolver r); return r; }
        public void AddMonikerResolver(Guid domainModelId, IMonikerResolver resolver) => monikerResolvers[domainModelId] = resolver;
        internal IEnumerable<KeyValuePair<Guid, IMonikerResolver>> MonikerResolvers => monikerResolvers;

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(Store)) return this;
            return serviceProvider?.GetService(serviceType);
        }

        internal void Register(ModelElement element)
        {
            ElementDirectory.Add(element);
            TransactionManager.Record(() => ElementDirectory.Remove(element.Id));
        }

        public void Dispose()
        {
            if (Disposed) return;
            while (TransactionManager.InTransaction) TransactionManager.CurrentTransaction.Rollback();
            Disposed = true;
            ElementDirectory.Clear();
        }
    }

    public class Partition
    {
        internal Partition(Store store) { Store = store; Id = Guid.NewGuid(); store.Partitions[Id] = this; }
        public Guid Id { get; }
        public Store Store { get; }
        public ElementDirectory ElementDirectory => Store.ElementDirectory;
        public DomainDataDirectory DomainDataDirectory => Store.DomainDataDirectory;
        public ElementFactory ElementFactory => Store.ElementFactory;
        /// <summary>
        /// Ignores alternateId and always returns the default partition, which is the only
        /// partition this stub's Store creates; the Modeling SDK instead looks up the partition
        /// whose alternate id matches the one given.
        /// </summary>
        public static Partition FindByAlternateId(Store store, object alternateId) => store.DefaultPartition;
    }

    public class ElementDirectory
    {
        private readonly Dictionary<Guid, ModelElement> elements = new Dictionary<Guid, ModelElement>();
        private readonly List<ModelElement> ordered = new List<ModelElement>();

        internal void Add(ModelElement element)
        {
            if (elements.ContainsKey(element.Id)) throw new InvalidOperationException("An element with id " + element.Id + " already exists in the store.");
            elements[element.Id] = element;
            ordered.Add(element);
        }
        internal void Remove(Guid id)
        {
            if (elements.TryGetValue(id, out ModelElement e)) { elements.Remove(id); ordered.Remove(e); }
        }
        internal void Clear() { elements.Clear(); ordered.Clear(); }

        public ReadOnlyCollection<ModelElement> AllElements => ordered.ToList().AsReadOnly();
        public ModelElement FindElement(Guid id) { elements.TryGetValue(id, out ModelElement e); return e; }
        public ModelElement GetElement(Guid id) => FindElement(id) ?? throw new ArgumentException("Element " + id + " not found.", "id");
        public T FindElement<T>(Guid id) where T : ModelElement => FindElement(id) as T;
        public ReadOnlyCollection<T> FindElements<T>() where T : ModelElement => FindElements<T>(true);
        public ReadOnlyCollection<T> FindElements<T>(bool includeDerivedTypes) where T : ModelElement
            => ordered.OfType<T>().Where(e => includeDerivedTypes || e.GetType() == typeof(T)).ToList().AsReadOnly();
        public ReadOnlyCollection<ModelElement> FindElements(DomainClassInfo domainClass) => FindElements(domainClass, true);
        public ReadOnlyCollection<ModelElement> FindElements(DomainClassInfo domainClass, bool includeDerivedTypes)
            => ordered.Where(e => { var c = e.GetDomainClass(); return c == domainClass || (includeDerivedTypes && c != null && c.IsDerivedFrom(domainClass)); }).ToList().AsReadOnly();
        public ReadOnlyCollection<ModelElement> FindElements(Guid domainClassId) => ordered.Where(e => e.GetDomainClass()?.IsDerivedFrom(domainClassId) == true).ToList().AsReadOnly();
    }

    public class TransactionManager
    {
        private readonly Store store;
        internal TransactionManager(Store store) { this.store = store; }
        public Store Store => store;
        public Transaction CurrentTransaction { get; internal set; }
        public bool InTransaction => CurrentTransaction != null;
        public event EventHandler<TransactionCommitEventArgs> TransactionCommitted;
        public event EventHandler<TransactionEventArgs> TransactionRolledBack;

        public Transaction BeginTransaction() => BeginTransaction(string.Empty, false);
        public Transaction BeginTransaction(string transactionName) => BeginTransaction(transactionName, false);
        public Transaction BeginTransaction(string transactionName, bool isSerializing)
        {
            if (store.Disposed) throw new ObjectDisposedException("Store");
            Transaction t = new Transaction(this, CurrentTransaction, transactionName, isSerializing);
            CurrentTransaction = t;
            return t;
        }

        internal void Record(Action undo)
        {
            if (store.InUndoRedoOrRollback) return;
            if (CurrentTransaction == null) throw new InvalidOperationException("The store can only be changed inside a transaction.");
            CurrentTransaction.UndoLog.Add(undo);
        }

        internal void Enqueue(Rule rule, Action fire)
        {
            if (store.InUndoRedoOrRollback || CurrentTransaction == null) return;
            // Only Inline rules fire at once. Every other rule, LocalCommit ones included, waits
            // in the current transaction and fires only when the outermost transaction commits, as
            // Commit shows. The SDK fires LocalCommit rules when the nested transaction itself
            // commits.
            if (rule.FireTime == TimeToFire.Inline) { fire(); return; }
            CurrentTransaction.PendingRules.Add(new KeyValuePair<Rule, Action>(rule, fire));
        }

        internal void OnCommitted(Transaction t) => TransactionCommitted?.Invoke(store, new TransactionCommitEventArgs(t));
        internal void OnRolledBack(Transaction t) => TransactionRolledBack?.Invoke(store, new TransactionEventArgs(t));
    }

    public class TransactionEventArgs : EventArgs
    {
        public TransactionEventArgs(Transaction transaction) { Transaction = transaction; }
        public Transaction Transaction { get; }
        public bool IsSerializing => Transaction.IsSerializing;
        public IDictionary<object, object> TransactionContext => Transaction.Context.ContextInfo;
    }
    public class TransactionCommitEventArgs : TransactionEventArgs
    {
        public TransactionCommitEventArgs(Transaction transaction) : base(transaction) { }
    }

    public class TransactionContext
    {
        public Dictionary<object, object> ContextInfo { get; } = new Dictionary<object, object>();
    }

    public class Transaction : IDisposable
    {
        private readonly TransactionManager manager;
        internal readonly List<Action> UndoLog = new List<Action>();
        internal readonly List<KeyValuePair<Rule, Action>> PendingRules = new List<KeyValuePair<Rule, Action>>();

        internal Transaction(TransactionManager manager, Transaction parent, string name, bool isSerializing)
        {
            this.manager = manager;
            Parent = parent;
            Name = name;
            IsSerializing = isSerializing || (parent != null && parent.IsSerializing);
            IsActive = true;
            Context = parent != null ? parent.Context : new TransactionContext();
        }

        public string Name { get; }
        public Transaction Parent { get; }
        public Transaction TopLevelTransaction => Parent == null ? this : Parent.TopLevelTransaction;
        public bool IsNested => Parent != null;
        public bool IsActive { get; private set; }
        public bool IsSerializing { get; }
        public bool HasPendingChanges => UndoLog.Count > 0;
        public TransactionContext Context { get; }
        public Store Store => manager.Store;

        public void Commit()
        {
            if (!IsActive) throw new InvalidOperationException("The transaction is not active.");
            if (manager.CurrentTransaction != this) throw new InvalidOperationException("A nested transaction is still active.");
            if (IsSerializing) SimpleMonikerResolver.ResolveAll(Store);
            if (Parent == null)
            {
                while (PendingRules.Count > 0)
                {
                    int best = 0;
                    for (int i = 1; i < PendingRules.Count; i++)
                        if (PendingRules[i].Key.Priority < PendingRules[best].Key.Priority) best = i;
                    Action fire = PendingRules[best].Value;
                    PendingRules.RemoveAt(best);
                    fire();
                }
            }
            IsActive = false;
            manager.CurrentTransaction = Parent;
            if (Parent != null)
            {
                Parent.UndoLog.AddRange(UndoLog);
                Parent.PendingRules.AddRange(PendingRules);
            }
            else manager.OnCommitted(this);
        }

        public void Rollback()
        {
            if (!IsActive) return;
            while (manager.CurrentTransaction != null && manager.CurrentTransaction != this) manager.CurrentTransaction.Rollback();
            Store store = Store;
            bool was = store.InUndoRedoOrRollback;
            store.InUndoRedoOrRollback = true;
            try
            {
                for (int i = UndoLog.Count - 1; i >= 0; i--) UndoLog[i]();
            }
            finally { store.InUndoRedoOrRollback = was; }
            UndoLog.Clear();
            PendingRules.Clear();
            IsActive = false;
            manager.CurrentTransaction = Parent;
            manager.OnRolledBack(this);
        }

        public void Dispose()
        {
            if (IsActive) Rollback();
        }
    }

    public enum UndoState { Enabled, Disabled, DisabledNoFlush }

    public enum MergeDisposition { None }

    public class UndoItemEventArgs : EventArgs { }

    /// <summary>
    /// Holds only the UndoState value, which nothing in these stubs reads. The SDK's UndoManager
    /// also records committed transactions on undo and redo stacks, and no such recording happens
    /// here.
    /// </summary>
    public class UndoManager
    {
        public UndoState UndoState { get; set; } = UndoState.Enabled;
    }
}
