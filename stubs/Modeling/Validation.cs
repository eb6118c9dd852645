// Stand-in for the DSL Modeling SDK validation: ValidationController running [ValidationMethod] methods of [ValidationState(Enabled)] classes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.Modeling.Validation
{
    [Flags]
    public enum ValidationCategories { None = 0, Open = 1, Save = 2, Menu = 4, Custom = 8, Load = 16 }
    public enum ValidationState { Inherited, Enabled, Disabled }
    public enum ViolationType { Error, Warning, Message }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ValidationStateAttribute : Attribute
    {
        public ValidationStateAttribute(ValidationState state) { ValidationState = state; }
        public ValidationState ValidationState { get; }
    }

    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class ValidationMethodAttribute : Attribute
    {
        public ValidationMethodAttribute(ValidationCategories categories) { Categories = categories; }
        public ValidationMethodAttribute(string customCategory) { Categories = ValidationCategories.Custom; CustomCategory = customCategory; }
        public ValidationCategories Categories { get; }
        public string CustomCategory { get; }
    }

    public class ValidationMessage
    {
        public ValidationMessage(string code, string description, ViolationType type, IEnumerable<ModelElement> elements)
        { Code = code; Description = description; Type = type; ReferencedModelElements = elements.ToList().AsReadOnly(); }
        public string Code { get; }
        public string Description { get; }
        public ViolationType Type { get; }
        public string File { get; set; }
        public int Line { get; set; }
        public int Column { get; set; }
        public IList<ModelElement> ReferencedModelElements { get; }
        public override string ToString() => Type + " " + Code + ": " + Description;
    }

    public class ValidationMessageObserver
    {
        protected virtual void OnValidationMessageAdded(ValidationMessage addedMessage) { }
        protected virtual void OnValidationMessagesCleared() { }
        internal void Added(ValidationMessage m) => OnValidationMessageAdded(m);
        internal void Cleared() => OnValidationMessagesCleared();
    }

    public class ValidationContext
    {
        private readonly List<ValidationMessage> messages = new List<ValidationMessage>();
        private readonly ValidationController controller;
        internal ValidationContext(ValidationController controller, ValidationCategories categories, IEnumerable<ModelElement> elements)
        { this.controller = controller; Categories = categories; ValidationSubjects = elements.ToList().AsReadOnly(); }
        public ValidationContext(ValidationCategories categories, ModelElement element) : this(null, categories, new[] { element }) { }
        public ValidationContext(ValidationCategories categories, IEnumerable<ModelElement> elements) : this(null, categories, elements) { }
        public ValidationCategories Categories { get; }
        public IList<ModelElement> ValidationSubjects { get; }
        public IList<ValidationMessage> CurrentViolations => messages.AsReadOnly();
        public ValidationMessage LogError(string description, string code, params ModelElement[] elements) => Log(description, code, ViolationType.Error, elements);
        public ValidationMessage LogWarning(string description, string code, params ModelElement[] elements) => Log(description, code, ViolationType.Warning, elements);
        public ValidationMessage LogMessage(string description, string code, ViolationType type, params ModelElement[] elements) => Log(description, code, type, elements);
        private ValidationMessage Log(string description, string code, ViolationType type, ModelElement[] elements)
        {
            ValidationMessage m = new ValidationMessage(code, description, type, elements ?? new ModelElement[0]);
            messages.Add(m);
            controller?.Add(m);
            return m;
        }
    }

    public class ValidationController
    {
        private readonly List<ValidationMessageObserver> observers = new List<ValidationMessageObserver>();
        private readonly List<ValidationMessage> messages = new List<ValidationMessage>();

        public IList<ValidationMessage> ValidationMessages => messages.AsReadOnly();
        public IEnumerable<ValidationMessage> ErrorMessages => messages.Where(m => m.Type == ViolationType.Error);
        public void AddObserver(ValidationMessageObserver observer) { if (!observers.Contains(observer)) observers.Add(observer); }
        public void RemoveObserver(ValidationMessageObserver observer) => observers.Remove(observer);
        internal void Add(ValidationMessage m) { messages.Add(m); foreach (ValidationMessageObserver o in observers.ToList()) o.Added(m); }
        public void ClearMessages() { messages.Clear(); foreach (ValidationMessageObserver o in observers.ToList()) o.Cleared(); }

        public bool Validate(Store store, ValidationCategories categories) => Validate(store.ElementDirectory.AllElements, categories);
        public bool Validate(Partition partition, ValidationCategories categories) => Validate(partition.ElementDirectory.AllElements, categories);
        public bool Validate(ModelElement element, ValidationCategories categories) => Validate(new[] { element }, categories);
        public bool Validate(IEnumerable<ModelElement> elements, ValidationCategories categories)
        {
            ClearMessages();
            List<ModelElement> list = elements.Where(e => !e.IsDeleted).ToList();
            ValidationContext context = new ValidationContext(this, categories, list);
            foreach (ModelElement e in list)
            {
                if (!Enabled(e.GetType())) continue;
                foreach (MethodInfo m in Methods(e.GetType()))
                {
                    ValidationMethodAttribute a = m.GetCustomAttribute<ValidationMethodAttribute>(true);
                    // A method declared with a custom category name carries only the Custom flag,
                    // so it runs on any validation that asks for Custom, whatever the name. The
                    // SDK runs such methods through ValidateCustom with the matching category
                    // name, which this stub lacks.
                    if ((a.Categories & categories) == 0) continue;
                    try { m.Invoke(e, new object[] { context }); }
                    catch (TargetInvocationException ex) { throw ex.InnerException; }
                }
            }
            return !messages.Any(m => m.Type == ViolationType.Error);
        }

        private static bool Enabled(Type t)
        {
            ValidationStateAttribute a = t.GetCustomAttribute<ValidationStateAttribute>(true);
            // A class whose nearest ValidationState attribute says Inherited counts as disabled
            // here; in the SDK, Inherited takes the validation state of the base class instead.
            return a != null && a.ValidationState == ValidationState.Enabled;
        }

        private static IEnumerable<MethodInfo> Methods(Type type)
        {
            HashSet<MethodInfo> seen = new HashSet<MethodInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.GetCustomAttribute<ValidationMethodAttribute>(true) == null || m.GetParameters().Length != 1) continue;
                    MethodInfo b = m.GetBaseDefinition();
                    if (seen.Add(b)) yield return m;
                }
        }
    }
}
