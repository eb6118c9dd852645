// Stand-in for the DSL Tools model explorer (ModelExplorerToolWindow and ModelExplorerTreeContainer): a tree of the current document's elements.
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Modeling.Shell
{
    public abstract class ModelExplorerToolWindow : Microsoft.VisualStudio.Shell.ToolWindowPane
    {
        private ModelExplorerTreeContainer treeContainer;

        protected ModelExplorerToolWindow(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            Caption = WindowTitle;
            base.BitmapResourceID = BitmapResource;
            base.BitmapIndex = BitmapIndex;
        }

        public abstract string WindowTitle { get; }

        protected virtual int BitmapResource
        {
            get { return 0; }
        }

        protected new virtual int BitmapIndex
        {
            get { return 0; }
        }

        public object PrimarySelection { get; private set; }

        protected IHelpService SelectionHelpService
        {
            get { return GetService(typeof(IHelpService)) as IHelpService; }
        }

        public override IWin32Window Window
        {
            get
            {
                if (treeContainer == null)
                {
                    treeContainer = CreateTreeContainer();
                    treeContainer.ObjectModelBrowser.AfterSelect += (s, e) =>
                    {
                        PrimarySelection = e.Node.Tag;
                        OnSelectionChanged(EventArgs.Empty);
                    };
                }
                return treeContainer;
            }
        }

        protected abstract ModelExplorerTreeContainer CreateTreeContainer();

        protected virtual void OnSelectionChanged(EventArgs e)
        {
        }
    }

    public class ModelExplorerTreeContainer : UserControl
    {
        private readonly IServiceProvider serviceProvider;

        public ModelExplorerTreeContainer(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            ObjectModelBrowser = new TreeView { Dock = DockStyle.Fill };
            Controls.Add(ObjectModelBrowser);
            VisibleChanged += (s, e) => RefreshBrowser();
        }

        public TreeView ObjectModelBrowser { get; }

        /// <summary>
        /// Lists every element of the store under the root, grouped by type name and labelled by a
        /// non-empty Name property or else the type name, skipping links and shapes; the DSL Tools
        /// model explorer instead builds its tree from the domain model's embedding relationships.
        /// </summary>
        public void RefreshBrowser()
        {
            ObjectModelBrowser.Nodes.Clear();
            ModelElement root = ModelingDocView.Current(serviceProvider)?.DocData?.RootElement;
            if (root == null)
                return;
            TreeNode rootNode = ObjectModelBrowser.Nodes.Add(NameOf(root));
            rootNode.Tag = root;
            foreach (ModelElement element in root.Store.ElementDirectory.AllElements)
            {
                if (element == root || element is ElementLink || element is Diagrams.PresentationElement)
                    continue;
                string group = element.GetType().Name;
                TreeNode groupNode = rootNode.Nodes[group] ?? rootNode.Nodes.Add(group, group);
                groupNode.Nodes.Add(NameOf(element)).Tag = element;
            }
            rootNode.Expand();
        }

        private static string NameOf(ModelElement element)
        {
            object name = element.GetType().GetProperty("Name")?.GetValue(element, null);
            return string.IsNullOrEmpty(name as string) ? element.GetType().Name : (string)name;
        }
    }
}
