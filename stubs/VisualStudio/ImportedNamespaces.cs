// Stand-in for the Visual Studio editor and component-model assemblies whose namespaces the designer imports but whose types it does not use.
namespace Microsoft.VisualStudio.ComponentModelHost
{
    internal static class ImportedOnly
    {
    }
}

namespace Microsoft.VisualStudio.Editor
{
    internal static class ImportedOnly
    {
    }
}

namespace Microsoft.VisualStudio.Text.Editor
{
    internal static class ImportedOnly
    {
    }
}

namespace Microsoft.VisualStudio.Shell.Design.Serialization
{
    internal static class ImportedOnly
    {
    }
}
