using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;
using Xunit.Abstractions;

namespace BPMNDesigner.Tests.Edit
{
    public class Probe
    {
        private readonly ITestOutputHelper output;
        public Probe(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Open()
        {
            string folder = Path.Combine(Path.GetTempPath(), "edit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "P.pbpx");
            File.WriteAllText(path, "");
            Watch.Start();
            using (DesignerHost host = new DesignerHost())
            {
                host.Form.Show();
                TeldeRaDocData doc = host.Open(path);
                Application.DoEvents();
                TeldeRaDiagram diagram = DesignerHost.DiagramOf(doc);
                Control surface = host.Host.Frames.Single(f => f.HostDocument != null).Control;
                foreach (ToolboxItem t in host.Form.ToolboxList.Items) output.WriteLine("tool " + t.DisplayName);
                foreach (string tool in new[] { "Activity", "OR" })
                {
                host.Form.ToolboxList.SelectedItem = host.Form.ToolboxList.Items.Cast<ToolboxItem>().First(t => t.DisplayName.Contains(tool));
                Ui.Click(surface, new Point(200, 60));
                surface.Refresh(); Application.DoEvents();
                }
                foreach (ShapeElement s in diagram.AllShapes) output.WriteLine(s.GetType().Name + " " + s.AbsoluteBounds);
                foreach (DesignerBPMNElement el in doc.Store.ElementDirectory.FindElements<DesignerBPMNElement>()) output.WriteLine(el.GetType().Name + " " + el.Name + " " + el.Identity + " " + el.IdActPetri+ " " + el.IdSttPetri);
            }
        }
    }
}
