// Stand-in for the DSL Modeling SDK design-time attributes (Microsoft.VisualStudio.Modeling.Design) and the namespaces only imported.
using System;

namespace Microsoft.VisualStudio.Modeling.Design
{
    /// <summary>
    /// These three attributes only store their arguments and derive straight from Attribute; the
    /// SDK ones derive from DisplayNameAttribute, DescriptionAttribute and CategoryAttribute and
    /// look up the localized text in the named resource.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class DisplayNameResourceAttribute : Attribute
    {
        public DisplayNameResourceAttribute(string resourceName, Type resourceType, string resourceBaseName)
        { ResourceName = resourceName; ResourceType = resourceType; ResourceBaseName = resourceBaseName; }
        public string ResourceName { get; }
        public Type ResourceType { get; }
        public string ResourceBaseName { get; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class DescriptionResourceAttribute : Attribute
    {
        public DescriptionResourceAttribute(string resourceName, Type resourceType, string resourceBaseName)
        { ResourceName = resourceName; ResourceType = resourceType; ResourceBaseName = resourceBaseName; }
        public string ResourceName { get; }
        public Type ResourceType { get; }
        public string ResourceBaseName { get; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class CategoryResourceAttribute : Attribute
    {
        public CategoryResourceAttribute(string resourceName, Type resourceType, string resourceBaseName)
        { ResourceName = resourceName; ResourceType = resourceType; ResourceBaseName = resourceBaseName; }
        public string ResourceName { get; }
        public Type ResourceType { get; }
        public string ResourceBaseName { get; }
    }
}

namespace Microsoft.VisualStudio.Modeling.Design.Serialization { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Diagnostics { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Integration { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Integration.Shell { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Integration.Design { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Diagrams.GraphObject { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Diagrams.DesignSurface { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Diagrams.ExtensionEnablement { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Diagrams.ShapeFields { internal static class NamespacePlaceholder { } }
namespace Microsoft.VisualStudio.Modeling.Immutability { internal static class NamespacePlaceholder { } }
