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
        private const int MouseMove = 0x200, LeftDown = 0x201, LeftUp = 0x202, LeftDouble = 0x203, MouseEnter = 0x401, MouseLeave = 0x2A3;

        public static void Click(Control control, Point point, bool twice = false)
        {
            Send(control, MouseMove, point, 0);
            Send(control, LeftDown, point, 1);
            Send(control, LeftUp, point, 0);
            if (twice)
            {
                bool dialog = false;
                EventHandler disabled = (s, e) => dialog = true;
                control.EnabledChanged += disabled;
                Send(control, LeftDouble, point, 1);
                control.EnabledChanged -= disabled;
                if (!dialog)
                    Send(control, LeftUp, point, 0);   // else the button-up went to the dialog that the double-click opened
            }
            Application.DoEvents();
        }

        public static void Drag(Control control, Point from, Point to)
        {
            Send(control, MouseLeave, from, 0);
            Send(control, MouseEnter, from, 0);
            Send(control, MouseMove, from, 0);
            Send(control, LeftDown, from, 1);
            Send(control, MouseMove, to, 1);
            Send(control, LeftUp, to, 0);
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

        /// <summary>Answers the next open dialog of type T (with the caption given, if any) with <paramref name="answer"/>.</summary>
        public static Timer Answer<T>(Action<T> answer, string caption = null) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (caption == null || f.Text == caption));
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the next modal dialog by clicking its button that gives the result.</summary>
        public static void Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Button target = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == result || b.Text.Replace("&", "") == result.ToString());
                    if (target != null && form.Modal)
                    {
                        timer.Dispose();
                        target.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Answers every modal dialog, until disposed, with its first button that has one of these texts.</summary>
        public static Timer AnswerEach(params string[] texts)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    form.Controls.OfType<Button>().FirstOrDefault(b => texts.Contains(b.Text))?.PerformClick();
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the next message box with this caption with OK; the function returned stops waiting and tells whether it came.</summary>
        public static Func<bool> AcceptMessage(string caption)
        {
            bool shown = false;
            Timer timer = Answer<Form>(form =>
            {
                shown = true;
                foreach (Control behind in Application.OpenForms.Cast<Form>().ToArray().SelectMany(All))
                    behind.Refresh();   // the windows behind the message repaint, as on screen
                All(form).OfType<Button>().First().PerformClick();
            }, caption);
            return () =>
            {
                timer.Dispose();
                return shown;
            };
        }

        /// <summary>The input that follows the label <paramref name="label"/> in a dialog.</summary>
        public static T Field<T>(Control parent, string label) where T : Control
        {
            Control text = All(parent).First(c => c is Label && c.Text == label);
            return (T)text.Parent.Controls[text.Parent.Controls.GetChildIndex(text) + 1];
        }

        public static IEnumerable<Control> All(Control parent)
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
