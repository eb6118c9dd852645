// Stand-in for Visual Studio (devenv): a plain WinForms host that loads the designer's packages and runs them.
using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BPMNDesigner.Tests")]

namespace VisualStudioHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.ThreadException += (s, e) => Host.Report(e.Exception);
            MainForm form = new MainForm();
            Host host = new Host(form);
            form.Shown += (s, e) => host.Start(args);
            Application.Run(form);
        }
    }
}
