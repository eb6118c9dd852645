using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using Xunit;
using Xunit.Abstractions;

namespace BPMNDesigner.Tests.Xpdl
{
    public class Explore
    {
        private readonly ITestOutputHelper output;
        public Explore(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Export()
        {
            string folder = Path.Combine(Path.GetTempPath(), "xpdl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xpdl", "Data", "Compras.pbdproj"), Path.Combine(folder, "Compras.pbdproj"));
            File.Copy(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Designer", "Data", "Proceso.pbpx")) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Designer", "Data", "Proceso.pbpx") : "/work/main/tests/Word/Data/Proceso.pbpx", Path.Combine(folder, "Proceso.pbpx"));
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Designer", "Data", "Proceso.pbpx.diagram")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Designer", "Data", "Proceso.pbpx.diagram"), Path.Combine(folder, "Proceso.pbpx.diagram"));
            using (var host = new DesignerHost())
            {
                output.WriteLine("packages " + host.Packages.Count);
                host.AddProject(Path.Combine(folder, "Compras.pbdproj"));
                var doc = host.Open(Path.Combine(folder, "Proceso.pbpx"));
                output.WriteLine("opened " + doc.RootElement);
                var t = new Timer { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        output.WriteLine("form " + f.GetType().FullName + " " + f.Text);
                    }
                };
                t.Start();
                host.Host.ExecuteCommand("Exportar a XPDL", "");
                t.Stop();
                foreach (var f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories)) output.WriteLine(f);
            }
        }
    }
}
