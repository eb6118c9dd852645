/*
 * Defines the designer's Visual Studio project node and makes the automation model use its own
 * file item type. When the base ProjectNode builds a file's automation object through
 * CreateFileItem, it receives an OABPMNDesignerProjectFileItem.
 */
namespace BPMNDesignerPlatform.BPMNDesignerProjects
{
    using System.Runtime.InteropServices;
    using BPMNDesignerPackages;
    using Microsoft.VisualStudio.Package;
    using Microsoft.VisualStudio.Package.Automation;

    /// <summary>
    /// Nodo del proyecto del disenador del proceso
    /// </summary>
    [Guid("E5984305-B121-4139-93ED-A48961FF872A")]
    public class BPMNDesignerProjectNode : ProjectNode
    {
        private VsPackage package;

        public BPMNDesignerProjectNode(VsPackage package)
        {
            this.package = package;
        }

        protected override OAFileItem CreateFileItem(OAProject project, OAProjectItems collection, string path)
        {
            // The override is the only change from ProjectNode's behavior shown here.
            return new OABPMNDesignerProjectFileItem(project, collection, path);
        }
    }

    /// <summary>
    /// Elemento de archivo del proyecto del disenador del proceso
    /// </summary>
    public class OABPMNDesignerProjectFileItem : OAFileItem
    {
        /// <summary>
        /// Passes every argument to OAFileItem unchanged and adds no behavior; its role is to be
        /// the type returned above.
        /// </summary>
        public OABPMNDesignerProjectFileItem(OAProject project, OAProjectItems collection, string fullPath)
            : base(project, collection, fullPath)
        {
        }
    }
}
