// Stand-in for the DSL Modeling SDK rules: RuleOn, Add/Change/Delete/RolePlayerChange rules, the rule manager and event args.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
    /// <summary>
    /// Registers one rule instance per RuleOn attribute on each non-abstract rule type of a domain
    /// model, copying that attribute's fire time, priority and initial enabled state onto it. A
    /// rule matches an element when the element is an instance of the type named in its RuleOn.
    /// Add, delete, property-change and role-player-change notifications queue each matching rule
    /// on the store's transaction manager and recheck IsEnabled when the queued call runs, while
    /// deleting rules are called at once. Enable and disable act on every registered rule that is
    /// an instance of the given type.
    /// </summary>
    public enum TimeToFire { TopLevelCommit, LocalCommit, Inline }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class RuleOnAttribute : Attribute
    {
        public RuleOnAttribute(Type typeRuleIsDefinedOn) { TypeRuleIsDefinedOn = typeRuleIsDefinedOn; }
        public Type TypeRuleIsDefinedOn { get; }
        public TimeToFire FireTime { get; set; } = TimeToFire.TopLevelCommit;
        public int Priority { get; set; }
        public bool InitiallyDisabled { get; set; }
    }

    public abstract class Rule
    {
        internal Type RuleOnType;
        public bool IsEnabled { get; set; } = true;
        public TimeToFire FireTime { get; set; } = TimeToFire.TopLevelCommit;
        public int Priority { get; set; }
    }

    public abstract class AddRule : Rule { public virtual void ElementAdded(ElementAddedEventArgs e) { } }
    public abstract class DeletingRule : Rule { public virtual void ElementDeleting(ElementDeletingEventArgs e) { } }
    public abstract class DeleteRule : Rule { public virtual void ElementDeleted(ElementDeletedEventArgs e) { } }
    public abstract class ChangeRule : Rule { public virtual void ElementPropertyChanged(ElementPropertyChangedEventArgs e) { } }
    public abstract class RolePlayerChangeRule : Rule { public virtual void RolePlayerChanged(RolePlayerChangedEventArgs e) { } }

    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(ModelElement element) { ModelElement = element; }
        public ModelElement ModelElement { get; }
    }
    public class ElementAddedEventArgs : ElementEventArgs { public ElementAddedEventArgs(ModelElement e) : base(e) { } }
    public class ElementDeletingEventArgs : ElementEventArgs { public ElementDeletingEventArgs(ModelElement e) : base(e) { } }
    public class ElementDeletedEventArgs : ElementEventArgs { public ElementDeletedEventArgs(ModelElement e) : base(e) { } }
    public class ElementPropertyChangedEventArgs : ElementEventArgs
    {
        public ElementPropertyChangedEventArgs(ModelElement element, DomainPropertyInfo property, object oldValue, object newValue) : base(element)
        { DomainProperty = property; OldValue = oldValue; NewValue = newValue; }
        public DomainPropertyInfo DomainProperty { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }
    public class RolePlayerChangedEventArgs : ElementEventArgs
    {
        public RolePlayerChangedEventArgs(ElementLink link, DomainRoleInfo role, ModelElement oldRolePlayer, ModelElement newRolePlayer) : base(link)
        { DomainRole = role; OldRolePlayer = oldRolePlayer; NewRolePlayer = newRolePlayer; }
        public ElementLink ElementLink => (ElementLink)ModelElement;
        public DomainRoleInfo DomainRole { get; }
        public Guid DomainRoleId => DomainRole.Id;
        public ModelElement OldRolePlayer { get; }
        public ModelElement NewRolePlayer { get; }
    }

    public class RuleManager
    {
        private readonly Store store;
        private readonly List<Rule> rules = new List<Rule>();
        internal RuleManager(Store store) { this.store = store; }

        internal void Register(DomainModel model)
        {
            foreach (Type t in model.AllModelTypes().Where(t => typeof(Rule).IsAssignableFrom(t) && !t.IsAbstract))
            {
                foreach (RuleOnAttribute on in t.GetCustomAttributes(typeof(RuleOnAttribute), false))
                {
                    Rule rule = (Rule)Activator.CreateInstance(t, true);
                    rule.RuleOnType = on.TypeRuleIsDefinedOn;
                    rule.FireTime = on.FireTime;
                    rule.Priority = on.Priority;
                    rule.IsEnabled = !on.InitiallyDisabled;
                    rules.Add(rule);
                }
            }
        }

        public void EnableRule(Type ruleType) { foreach (Rule r in rules.Where(r => ruleType.IsInstanceOfType(r))) r.IsEnabled = true; }
        public void DisableRule(Type ruleType) { foreach (Rule r in rules.Where(r => ruleType.IsInstanceOfType(r))) r.IsEnabled = false; }
        public bool IsRuleEnabled(Type ruleType) => rules.Any(r => ruleType.IsInstanceOfType(r) && r.IsEnabled);

        private IEnumerable<T> Matching<T>(ModelElement element) where T : Rule
            => rules.OfType<T>().Where(r => r.RuleOnType.IsInstanceOfType(element)).ToList();

        private void Fire<T>(ModelElement element, Action<T> call) where T : Rule
        {
            foreach (T r in Matching<T>(element))
            {
                T rule = r;
                store.TransactionManager.Enqueue(rule, () => { if (rule.IsEnabled) call(rule); });
            }
        }

        internal void ElementAdded(ModelElement e) => Fire<AddRule>(e, r => r.ElementAdded(new ElementAddedEventArgs(e)));
        internal void ElementDeleting(ModelElement e)
        {
            foreach (DeletingRule r in Matching<DeletingRule>(e)) if (r.IsEnabled) r.ElementDeleting(new ElementDeletingEventArgs(e));
        }
        internal void ElementDeleted(ModelElement e) => Fire<DeleteRule>(e, r => r.ElementDeleted(new ElementDeletedEventArgs(e)));
        internal void PropertyChanged(ModelElement e, DomainPropertyInfo p, object oldValue, object newValue)
            => Fire<ChangeRule>(e, r => r.ElementPropertyChanged(new ElementPropertyChangedEventArgs(e, p, oldValue, newValue)));
        internal void RolePlayerChanged(ElementLink link, DomainRoleInfo role, ModelElement oldPlayer, ModelElement newPlayer)
            => Fire<RolePlayerChangeRule>(link, r => r.RolePlayerChanged(new RolePlayerChangedEventArgs(link, role, oldPlayer, newPlayer)));
    }
}
