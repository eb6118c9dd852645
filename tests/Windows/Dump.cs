using System;
using System.Linq;
using System.Windows.Forms;

namespace BPMNDesigner.Tests.Windows
{
    internal static class Dump
    {
        internal static void Start()
        {
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.Modal)
                    {
                        System.IO.File.AppendAllText("/tmp/scratch-Windows/dump.txt", form.GetType().FullName + ": " + form.Text + " | " + form.Modal + " " + string.Join(",", form.Controls.Cast<Control>().Select(c => c.GetType().Name + ":" + c.Text + ":" + ((c as Button)?.DialogResult))) + " " + string.Join(" / ", form.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))) + "\n");
                        form.Close();
                    }
            };
            timer.Start();
        }
    }
}
