using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BPMNDesigner.Tests.Edit
{
    /// <summary>Drives the host's windows as a user does: mouse messages to a control, the menu or dialog that a click opens.</summary>
    internal static class Ui
    {
        private const int MouseMove = 0x200, LeftDown = 0x201, LeftUp = 0x202, LeftDouble = 0x203;

        public static void Click(Control control, Point point, bool twice = false)
        {
            Send(control, MouseMove, point, 0);
            Send(control, LeftDown, point, 1);
            Send(control, LeftUp, point, 0);
            if (twice)
            {
                Send(control, LeftDouble, point, 1);
                Send(control, LeftUp, point, 0);
            }
            Application.DoEvents();
        }

        private static void Send(Control control, int message, Point point, int keys)
        {
            Message m = Message.Create(control.Handle, message, (IntPtr)keys, (IntPtr)((point.Y << 16) | (point.X & 0xffff)));
            control.WindowTarget.OnMessage(ref m);
        }

        /// <summary>Runs <paramref name="open"/> and returns the context menu it shows.</summary>
        public static ContextMenuStrip MenuShownBy(Action open)
        {
            MenuFilter filter = new MenuFilter();
            Application.AddMessageFilter(filter);
            try
            {
                open();
                Application.DoEvents();
            }
            finally
            {
                Application.RemoveMessageFilter(filter);
            }
            return filter.Menu;
        }

        public static void ClickItem(ToolStrip menu, string text)
        {
            Rectangle bounds = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text).Bounds;
            Click(menu, new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
        }

        /// <summary>Answers the next modal dialog of type T with <paramref name="answer"/> once it is open.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>The input that follows the label <paramref name="label"/> in a dialog.</summary>
        public static T Field<T>(Control parent, string label) where T : Control
        {
            Control text = All(parent).First(c => c is Label && c.Text == label);
            return (T)text.Parent.Controls[text.Parent.Controls.GetChildIndex(text) + 1];
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private class MenuFilter : IMessageFilter
        {
            public ContextMenuStrip Menu;

            public bool PreFilterMessage(ref Message m)
            {
                Menu = Menu ?? Control.FromHandle(m.HWnd) as ContextMenuStrip;
                return false;
            }
        }
    }
}
