// Stand-in for the Visual Studio main window: menus, toolbars, tool window panes, document tabs and toolbox.
using System.Drawing;
using System.Windows.Forms;

namespace VisualStudioHost
{
    internal class MainForm : Form
    {
        public MainForm()
        {
            Text = "Business Process Designer BPMN";
            Size = new Size(1200, 800);
            Documents = new TabControl { Dock = DockStyle.Fill };
            ToolWindows = new TabControl { Dock = DockStyle.Fill };
            ToolboxList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            SplitContainer right = new SplitContainer { Dock = DockStyle.Fill };
            right.Panel1.Controls.Add(Documents);
            right.Panel2.Controls.Add(ToolboxList);
            SplitContainer main = new SplitContainer { Dock = DockStyle.Fill };
            main.Panel1.Controls.Add(ToolWindows);
            main.Panel2.Controls.Add(right);
            Controls.Add(main);
            Status = new StatusStrip();
            Controls.Add(Status);
            ToolBars = new ToolStripPanel { Dock = DockStyle.Top };
            Controls.Add(ToolBars);
            Menu = new MenuStrip { Dock = DockStyle.Top };
            Controls.Add(Menu);
            MainMenuStrip = Menu;
            Load += (s, e) =>
            {
                main.SplitterDistance = 280;
                right.SplitterDistance = right.Width - 220;
            };
        }

        public new MenuStrip Menu { get; }

        public ToolStripPanel ToolBars { get; }

        public TabControl Documents { get; }

        public TabControl ToolWindows { get; }

        public ListBox ToolboxList { get; }

        /// <summary>A further tool window tab group, below the others on the left.</summary>
        public TabControl AddToolWindowGroup()
        {
            TabControl group = new TabControl { Dock = DockStyle.Bottom, Height = 200 };
            ToolWindows.Parent.Controls.Add(new Splitter { Dock = DockStyle.Bottom });
            ToolWindows.Parent.Controls.Add(group);
            ToolWindows.BringToFront();
            return group;
        }

        public StatusStrip Status { get; }
    }
}
