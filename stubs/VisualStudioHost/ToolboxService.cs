// Stand-in for the Visual Studio toolbox: the IToolboxService the designer fills and reads, and its automation object (EnvDTE.ToolBox).
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing.Design;
using EnvDTE;

namespace VisualStudioHost
{
    internal class ToolboxService : IToolboxService, ToolBox, ToolBoxTab, ToolBoxItems
    {
        private readonly System.Windows.Forms.ListBox list;

        public ToolboxService(System.Windows.Forms.ListBox list)
        {
            this.list = list;
            list.DisplayMember = "DisplayName";
            list.MouseMove += (s, e) =>
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left && list.SelectedItem != null)
                    list.DoDragDrop(list.SelectedItem, System.Windows.Forms.DragDropEffects.Copy);
            };
        }

        public void AddToolboxItem(ToolboxItem toolboxItem)
        {
            list.Items.Add(toolboxItem);
        }

        /// <summary>
        /// The category is ignored, so every item lands in one flat list; the designer's
        /// IToolboxService files items under the named category.
        /// </summary>
        public void AddToolboxItem(ToolboxItem toolboxItem, string category)
        {
            list.Items.Add(toolboxItem);
        }

        public ToolboxItem GetSelectedToolboxItem()
        {
            return list.SelectedItem as ToolboxItem;
        }

        /// <summary>
        /// The host is not checked, so the selection is returned even for a designer that does not
        /// support the item.
        /// </summary>
        public ToolboxItem GetSelectedToolboxItem(IDesignerHost host)
        {
            return GetSelectedToolboxItem();
        }

        public void SetSelectedToolboxItem(ToolboxItem toolboxItem)
        {
            list.SelectedItem = toolboxItem;
        }

        public void SelectedToolboxItemUsed()
        {
            list.ClearSelected();
        }

        public ToolboxItemCollection GetToolboxItems()
        {
            ToolboxItem[] items = new ToolboxItem[list.Items.Count];
            list.Items.CopyTo(items, 0);
            return new ToolboxItemCollection(items);
        }

        /// <summary>
        /// The toolbox has a single tab here, which is this object, and that tab's items are also
        /// this object.
        /// </summary>
        ToolBoxTab ToolBox.ActiveTab => this;

        ToolBoxItems ToolBoxTab.ToolBoxItems => this;

        /// <summary>
        /// Each read builds a new entry that holds only the display name, and its Delete and Select
        /// throw; Visual Studio's ToolBoxItem acts on the real toolbox entry.
        /// </summary>
        ToolBoxItem ToolBoxItems.SelectedItem => GetSelectedToolboxItem() == null ? null : new Entry(GetSelectedToolboxItem().DisplayName);

        private class Entry : ToolBoxItem
        {
            public Entry(string name)
            {
                Name = name;
            }

            public string Name { get; set; }

    void ToolBoxItem.Delete() => throw new NotImplementedException();
    void ToolBoxItem.Select() => throw new NotImplementedException();
    ToolBoxItems ToolBoxItem.Collection { get => throw new NotImplementedException(); }
    DTE ToolBoxItem.DTE { get => throw new NotImplementedException(); }
        }

        /// <summary>
        /// Creators, linked items, serialization, removal, categories and Refresh all throw in this
        /// stub, as do enumeration, Count, Item and Add on the EnvDTE toolbox items, though Word's
        /// host counterparts implement them.
        /// </summary>
        void IToolboxService.AddCreator(ToolboxItemCreatorCallback creator, string format) => throw new NotImplementedException();
        void IToolboxService.AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) => throw new NotImplementedException();
        void IToolboxService.AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) => throw new NotImplementedException();
        void IToolboxService.AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) => throw new NotImplementedException();
        ToolboxItem IToolboxService.DeserializeToolboxItem(object serializedObject) => throw new NotImplementedException();
        ToolboxItem IToolboxService.DeserializeToolboxItem(object serializedObject, IDesignerHost host) => throw new NotImplementedException();
        ToolboxItemCollection IToolboxService.GetToolboxItems(IDesignerHost host) => throw new NotImplementedException();
        ToolboxItemCollection IToolboxService.GetToolboxItems(string category) => throw new NotImplementedException();
        ToolboxItemCollection IToolboxService.GetToolboxItems(string category, IDesignerHost host) => throw new NotImplementedException();
        bool IToolboxService.IsSupported(object serializedObject, IDesignerHost host) => throw new NotImplementedException();
        bool IToolboxService.IsSupported(object serializedObject, ICollection filterAttributes) => throw new NotImplementedException();
        bool IToolboxService.IsToolboxItem(object serializedObject) => throw new NotImplementedException();
        bool IToolboxService.IsToolboxItem(object serializedObject, IDesignerHost host) => throw new NotImplementedException();
        void IToolboxService.Refresh() => throw new NotImplementedException();
        void IToolboxService.RemoveCreator(string format) => throw new NotImplementedException();
        void IToolboxService.RemoveCreator(string format, IDesignerHost host) => throw new NotImplementedException();
        void IToolboxService.RemoveToolboxItem(ToolboxItem toolboxItem) => throw new NotImplementedException();
        void IToolboxService.RemoveToolboxItem(ToolboxItem toolboxItem, string category) => throw new NotImplementedException();
        object IToolboxService.SerializeToolboxItem(ToolboxItem toolboxItem) => throw new NotImplementedException();
        bool IToolboxService.SetCursor() => throw new NotImplementedException();
        CategoryNameCollection IToolboxService.CategoryNames { get => throw new NotImplementedException(); }
        string IToolboxService.SelectedCategory { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        DTE ToolBox.DTE { get => throw new NotImplementedException(); }
        Window ToolBox.Parent { get => throw new NotImplementedException(); }
        ToolBoxTabs ToolBox.ToolBoxTabs { get => throw new NotImplementedException(); }
        void ToolBoxTab.Activate() => throw new NotImplementedException();
        void ToolBoxTab.Delete() => throw new NotImplementedException();
        string ToolBoxTab.Name { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        ToolBoxTabs ToolBoxTab.Collection { get => throw new NotImplementedException(); }
        DTE ToolBoxTab.DTE { get => throw new NotImplementedException(); }
        bool ToolBoxTab.ListView { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        IEnumerator ToolBoxItems.GetEnumerator() => throw new NotImplementedException();
        ToolBoxItem ToolBoxItems.Item(object index) => throw new NotImplementedException();
        ToolBoxItem ToolBoxItems.Add(string Name, object Data, vsToolBoxItemFormat Format) => throw new NotImplementedException();
        ToolBoxTab ToolBoxItems.Parent { get => throw new NotImplementedException(); }
        DTE ToolBoxItems.DTE { get => throw new NotImplementedException(); }
        int ToolBoxItems.Count { get => throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() => throw new NotImplementedException();
    }
}
