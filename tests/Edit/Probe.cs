using System;
using System.IO;
using System.Linq;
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
            using (DesignerHost host = new DesignerHost())
            {
                TeldeRaDocData doc = host.Open(path);
                TeldeRaDiagram diagram = DesignerHost.DiagramOf(doc);
                foreach (ShapeElement s in diagram.AllShapes) output.WriteLine(s.GetType().Name + " " + s.AbsoluteBounds);
                diagram.CreateBitmap(new object[] { diagram }, Diagram.CreateBitmapPreference.FavorClarityOverSmallSize);
                foreach (var f in host.Host.Frames) output.WriteLine("frame " + f.Caption);
            }
        }
    }
}
