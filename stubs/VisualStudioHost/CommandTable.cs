// Stand-in for Visual Studio's command table: reads the designer's .vsct and builds its menus, toolbars and context menus, routed to the packages' commands.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace VisualStudioHost
{
    internal class CommandTable
    {
        private readonly Host host;
        private readonly Dictionary<string, Guid> guids = new Dictionary<string, Guid>();
        private readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        private readonly List<Node> nodes = new List<Node>();
        private readonly Dictionary<string, ToolStripMenuItem> hostMenus = new Dictionary<string, ToolStripMenuItem>();

        public CommandTable(Host host)
        {
            this.host = host;
        }

        private class Node
        {
            public string Kind;
            public string Type;
            public CommandID Id;
            public string IdName;
            public string Text;
            public string CommandName;
            public int Priority;
            public List<Tuple<CommandID, string>> Parents = new List<Tuple<CommandID, string>>();
        }

        public ToolStripMenuItem HostMenu(string text)
        {
            ToolStripMenuItem menu;
            if (!hostMenus.TryGetValue(text, out menu))
            {
                menu = new ToolStripMenuItem(text);
                menu.DropDownOpening += (s, e) => UpdateStatus(menu.DropDownItems);
                hostMenus[text] = menu;
                host.Form.Menu.Items.Add(menu);
            }
            return menu;
        }

        public void Load(XDocument vsct)
        {
            XNamespace ns = vsct.Root.Name.Namespace;
            foreach (XElement guidSymbol in vsct.Descendants(ns + "GuidSymbol"))
            {
                guids[(string)guidSymbol.Attribute("name")] = new Guid((string)guidSymbol.Attribute("value"));
                foreach (XElement idSymbol in guidSymbol.Elements(ns + "IDSymbol"))
                    ids[(string)guidSymbol.Attribute("name") + "." + (string)idSymbol.Attribute("name")] = Number((string)idSymbol.Attribute("value"));
            }
            // Only Menu, Group and Button elements become nodes here. Combo elements, bitmaps and
            // key bindings in the .vsct are skipped, whereas Visual Studio builds all of these
            // from its command table.
            foreach (XElement element in vsct.Descendants().Where(e => e.Name == ns + "Menu" || e.Name == ns + "Group" || e.Name == ns + "Button"))
            {
                CommandID id = Resolve(element);
                if (id == null)
                    continue;
                XElement strings = element.Element(ns + "Strings");
                Node node = new Node
                {
                    Kind = element.Name.LocalName,
                    Type = (string)element.Attribute("type") ?? "",
                    Id = id,
                    IdName = (string)element.Attribute("id"),
                    Text = (string)strings?.Element(ns + "ButtonText") ?? (string)element.Attribute("id"),
                    CommandName = (string)strings?.Element(ns + "CommandName") ?? (string)strings?.Element(ns + "CanonicalName"),
                    Priority = Number((string)element.Attribute("priority") ?? "0")
                };
                AddParent(node, element.Element(ns + "Parent"));
                nodes.Add(node);
            }
            foreach (XElement placement in vsct.Descendants(ns + "CommandPlacement"))
            {
                CommandID id = Resolve(placement);
                Node node = nodes.Find(n => id != null && n.Id.Equals(id));
                if (node != null)
                    AddParent(node, placement.Element(ns + "Parent"));
            }
        }

        private static int Number(string value)
        {
            value = value.Trim();
            return value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? int.Parse(value.Substring(2), NumberStyles.HexNumber) : int.Parse(value);
        }

        private CommandID Resolve(XElement element)
        {
            Guid guid;
            int id;
            if (element == null || !guids.TryGetValue((string)element.Attribute("guid") ?? "", out guid) || !ids.TryGetValue((string)element.Attribute("guid") + "." + (string)element.Attribute("id"), out id))
                return null;
            return new CommandID(guid, id);
        }

        private void AddParent(Node node, XElement parent)
        {
            if (parent != null)
                node.Parents.Add(Tuple.Create(Resolve(parent), (string)parent.Attribute("id")));
        }

        public void Build()
        {
            foreach (Node node in nodes.OrderBy(n => n.Priority))
            {
                if (node.Kind == "Menu" && node.Type == "Toolbar")
                {
                    ToolStrip strip = new ToolStrip { Text = node.Text, Visible = false };
                    Fill(strip.Items, node.Id);
                    host.Form.ToolBars.Join(strip);
                }
                foreach (Tuple<CommandID, string> parent in node.Parents.Where(p => p.Item1 == null || !nodes.Exists(n => n.Id.Equals(p.Item1))))
                {
                    ToolStripMenuItem menu = HostMenu(HostMenuText(parent.Item2));
                    if (node.Kind == "Group")
                    {
                        if (menu.DropDownItems.Count > 0)
                            menu.DropDownItems.Add(new ToolStripSeparator());
                        Fill(menu.DropDownItems, node.Id);
                    }
                    else if (node.Type != "Context" && node.Type != "Toolbar")
                        menu.DropDownItems.Add(Item(node));
                }
            }
        }

        /// <summary>
        /// A parent that is not a node of this table is mapped by a substring of its id onto one of
        /// three fixed top menus, and any other id falls to the last one; Visual Studio places the
        /// item under the shell menu or group that the id names.
        /// </summary>
        private static string HostMenuText(string parentId)
        {
            parentId = parentId ?? "";
            if (parentId.Contains("FILE"))
                return "Archivo";
            if (parentId.Contains("VIEW") || parentId.Contains("WNDO"))
                return "Ver";
            return "Herramientas";
        }

        private void Fill(ToolStripItemCollection items, CommandID container)
        {
            bool first = true;
            foreach (Node group in nodes.Where(n => n.Kind == "Group" && n.Parents.Exists(p => container.Equals(p.Item1))).OrderBy(n => n.Priority))
            {
                if (!first)
                    items.Add(new ToolStripSeparator());
                first = false;
                foreach (Node child in nodes.Where(n => n.Kind != "Group" && n.Parents.Exists(p => group.Id.Equals(p.Item1))).OrderBy(n => n.Priority))
                    items.Add(Item(child));
            }
        }

        private ToolStripItem Item(Node node)
        {
            // Ampersands are stripped from the text, so items get no access key, whereas Visual
            // Studio reads an ampersand in ButtonText as one.
            ToolStripMenuItem item = new ToolStripMenuItem(node.Text.Replace("&", "")) { Tag = node.Id };
            if (node.Kind == "Menu")
            {
                Fill(item.DropDownItems, node.Id);
                item.DropDownOpening += (s, e) => UpdateStatus(item.DropDownItems);
            }
            else
                item.Click += (s, e) => host.Invoke(node.Id);
            return item;
        }

        private void UpdateStatus(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                MenuCommand command = item.Tag is CommandID ? host.FindCommand((CommandID)item.Tag) : null;
                if (command == null)
                    continue;
                int status = command.OleStatus;
                item.Enabled = command.Enabled;
                item.Visible = command.Visible;
                ((ToolStripMenuItem)item).Checked = command.Checked;
            }
        }

        public CommandID Find(string name)
        {
            Node node = nodes.Find(n => n.Kind == "Button" && (n.CommandName == name || n.IdName == name || n.Text.Replace("&", "") == name));
            return node?.Id;
        }

        public void ShowContextMenu(Guid menuGuid, int menuId, Control control, System.Drawing.Point position)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            // An empty menu guid gathers every context menu in the table into one strip, with
            // separators between them; the shell's ShowContextMenu shows only the menu it is
            // given.
            foreach (Node node in nodes.Where(n => n.Type == "Context" && (menuGuid == Guid.Empty || n.Id.Equals(new CommandID(menuGuid, menuId)))))
            {
                if (menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                Fill(menu.Items, node.Id);
            }
            UpdateStatus(menu.Items);
            menu.Show(control, control.PointToClient(position));
        }
    }
}
