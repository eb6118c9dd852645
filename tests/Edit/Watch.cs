using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BPMNDesigner.Tests.Edit
{
    public static class Watch
    {
        public static void Start()
        {
            Timer t = new Timer { Interval = 3000 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal)
                    {
                        File.AppendAllText("/tmp/scratch-Edit/watch.log", DateTime.Now + " modal " + f.GetType().FullName + " '" + f.Text + "' " + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f) + string.Join(" | ", All(f).Select(c => c.GetType().Name + ":" + c.Text)) + "\n" + string.Join("\n", Environment.StackTrace.Split('\n').Where(l => !l.Contains(" System.") && !l.Contains("Xunit") && !l.Contains("Watch"))) + "\n");
                        f.Close();
                    }
            };
            t.Start();
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }
    }
}
