// Stand-in for the Managed Package Framework's package registration attributes (kept as plain data; the host reads them).
using System;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell
{
    /// <summary>
    /// Unlike the Managed Package Framework, where these attributes derive from
    /// RegistrationAttribute and write registry entries in their Register methods, each class here
    /// derives straight from Attribute and only keeps its arguments as properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class PackageRegistrationAttribute : Attribute
    {
        public bool UseManagedResourcesOnly { get; set; }

        public RegistrationMethod RegisterUsing { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class DefaultRegistryRootAttribute : Attribute
    {
        public DefaultRegistryRootAttribute(string root)
        {
            Root = root;
        }

        public string Root { get; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class InstalledProductRegistrationAttribute : Attribute
    {
        public InstalledProductRegistrationAttribute(bool useInterface, string productName, string productDetails, string productId)
        {
            ProductName = productName;
            ProductDetails = productDetails;
            ProductId = productId;
        }

        public string ProductName { get; }

        public string ProductDetails { get; }

        public string ProductId { get; }

        public int IconResourceID { get; set; }

        public string LanguageIndependentName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideMenuResourceAttribute : Attribute
    {
        public ProvideMenuResourceAttribute(int resourceID, int version)
            : this(resourceID.ToString(), version)
        {
        }

        public ProvideMenuResourceAttribute(string resourceID, int version)
        {
            ResourceID = resourceID;
            Version = version;
        }

        public string ResourceID { get; }

        public int Version { get; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ProvideLoadKeyAttribute : Attribute
    {
        public ProvideLoadKeyAttribute(string minimumEdition, string productVersion, string productName, string companyName, short resourceId)
        {
            MinimumEdition = minimumEdition;
            ProductVersion = productVersion;
            ProductName = productName;
            CompanyName = companyName;
            ResourceId = resourceId;
        }

        public string MinimumEdition { get; }

        public string ProductVersion { get; }

        public string ProductName { get; }

        public string CompanyName { get; }

        public short ResourceId { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideToolWindowAttribute : Attribute
    {
        public ProvideToolWindowAttribute(Type toolType)
        {
            ToolType = toolType;
        }

        public Type ToolType { get; }

        public bool MultiInstances { get; set; }

        public ToolWindowOrientation Orientation { get; set; }

        public VsDockStyle Style { get; set; }

        public bool Transient { get; set; }

        public string Window { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideToolWindowVisibilityAttribute : Attribute
    {
        public ProvideToolWindowVisibilityAttribute(Type toolWindow, string commandUIGuid)
        {
            ToolWindow = toolWindow;
            CommandUIGuid = new Guid(commandUIGuid);
        }

        public Type ToolWindow { get; }

        public Guid CommandUIGuid { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideAutoLoadAttribute : Attribute
    {
        public ProvideAutoLoadAttribute(string cmdUiContextGuid)
        {
            LoadGuid = new Guid(cmdUiContextGuid);
        }

        public Guid LoadGuid { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideServiceAttribute : Attribute
    {
        public ProvideServiceAttribute(Type serviceType)
        {
            Service = serviceType;
        }

        public Type Service { get; }

        public string ServiceName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideEditorFactoryAttribute : Attribute
    {
        public ProvideEditorFactoryAttribute(Type factoryType, short nameResourceID)
        {
            FactoryType = factoryType;
            NameResourceID = nameResourceID;
        }

        public Type FactoryType { get; }

        public short NameResourceID { get; }

        public __VSEDITORTRUSTLEVEL TrustLevel { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideEditorExtensionAttribute : Attribute
    {
        public ProvideEditorExtensionAttribute(Type factoryType, string extension, int priority)
        {
            Factory = factoryType.GUID;
            Extension = extension;
            Priority = priority;
        }

        public Guid Factory { get; }

        public string Extension { get; }

        public int Priority { get; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ProvideToolboxItemsAttribute : Attribute
    {
        public ProvideToolboxItemsAttribute(int version)
        {
            Version = version;
        }

        public int Version { get; }
    }
}
