// Stand-in for Visual Studio's Solution Explorer: a tree of the solution's projects and items, and its automation object (EnvDTE.UIHierarchy).
using System;
using System.Collections;
using System.Collections.Generic;
using EnvDTE;

namespace VisualStudioHost
{
    /// <summary>
    /// Most members of EnvDTE.UIHierarchy throw NotImplementedException in this stub; in Visual
    /// Studio, GetItem finds an item by its path of names, the Select methods and DoDefaultAction
    /// act on the tree, and SelectedItems returns the selected items.
    /// </summary>
    internal class SolutionExplorer : UIHierarchy
    {
        private readonly Host host;

        public SolutionExplorer(Host host)
        {
            this.host = host;
            Tree = new System.Windows.Forms.TreeView();
            Tree.VisibleChanged += (s, e) => Refresh();
            Tree.NodeMouseDoubleClick += (s, e) =>
            {
                ProjectItem item = e.Node.Tag as ProjectItem;
                if (item != null && item.ProjectItems.Count == 0)
                    item.Open(Constants.vsViewKindPrimary);
            };
        }

        public System.Windows.Forms.TreeView Tree { get; }

        public UIHierarchyItems UIHierarchyItems => new HierarchyItems(new[] { new HierarchyItem("Solución " + System.IO.Path.GetFileNameWithoutExtension(host.Solution.FullName), host.Solution) });

        public void Refresh()
        {
            Tree.Nodes.Clear();
            Add(Tree.Nodes, UIHierarchyItems);
            Tree.ExpandAll();
        }

        private static void Add(System.Windows.Forms.TreeNodeCollection nodes, UIHierarchyItems items)
        {
            foreach (UIHierarchyItem item in items)
            {
                System.Windows.Forms.TreeNode node = nodes.Add(item.Name);
                node.Tag = item.Object;
                Add(node.Nodes, item.UIHierarchyItems);
            }
        }

        UIHierarchyItem UIHierarchy.GetItem(string Names) => throw new NotImplementedException();
        void UIHierarchy.SelectUp(vsUISelectionType How, int Count) => throw new NotImplementedException();
        void UIHierarchy.SelectDown(vsUISelectionType How, int Count) => throw new NotImplementedException();
        void UIHierarchy.DoDefaultAction() => throw new NotImplementedException();
        DTE UIHierarchy.DTE { get => throw new NotImplementedException(); }
        Window UIHierarchy.Parent { get => throw new NotImplementedException(); }
        object UIHierarchy.SelectedItems { get => throw new NotImplementedException(); }
    }

    internal class HierarchyItem : UIHierarchyItem
    {
        public HierarchyItem(string name, object item)
        {
            Name = name;
            Object = item;
        }

        public string Name { get; }

        public object Object { get; }

        public UIHierarchyItems UIHierarchyItems
        {
            get
            {
                List<HierarchyItem> children = new List<HierarchyItem>();
                IEnumerable items = Object is Solution ? ((Solution)Object).Projects : Object is Project ? ((Project)Object).ProjectItems : (IEnumerable)((ProjectItem)Object).ProjectItems;
                foreach (object child in items)
                    children.Add(new HierarchyItem(child is Project ? ((Project)child).Name : ((ProjectItem)child).Name, child));
                return new HierarchyItems(children.ToArray());
            }
        }

        /// <summary>
        /// Select, Collection and IsSelected throw here, while Visual Studio's UIHierarchyItem
        /// selects the node, returns its containing collection and reports whether it is selected.
        /// </summary>
        void UIHierarchyItem.Select(vsUISelectionType How) => throw new NotImplementedException();
        DTE UIHierarchyItem.DTE { get => throw new NotImplementedException(); }
        UIHierarchyItems UIHierarchyItem.Collection { get => throw new NotImplementedException(); }
        bool UIHierarchyItem.IsSelected { get => throw new NotImplementedException(); }
    }

    internal class HierarchyItems : UIHierarchyItems
    {
        private readonly HierarchyItem[] items;

        public HierarchyItems(HierarchyItem[] items)
        {
            this.items = items;
        }

        public int Count => items.Length;

        public UIHierarchyItem Item(object index) => index is int ? items[(int)index - 1] : Array.Find(items, i => i.Name == index.ToString());

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        DTE UIHierarchyItems.DTE { get => throw new NotImplementedException(); }
        object UIHierarchyItems.Parent { get => throw new NotImplementedException(); }
        bool UIHierarchyItems.Expanded { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    }
}
