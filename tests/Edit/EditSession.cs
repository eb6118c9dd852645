using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace BPMNDesigner.Tests.Edit
{
    /// <summary>The host stand-in showing the test process (tests/Designer/Data/Proceso.pbpx), or the process of a new project, in its diagram view, driven with the mouse.</summary>
    internal sealed class EditSession : IDisposable
    {
        public EditSession(bool newProject = false)
        {
            Host = new DesignerHost();
            Host.Form.Show();
            string path = newProject ? Path.Combine(Path.GetDirectoryName(Host.NewProject()), "BusinessProcess1.pbpx") : DesignerHost.CopyProcess();
            if (!newProject)
                Host.AddProject(Path.ChangeExtension(path, ".pbdproj"));
            DocData = Host.Open(path);
            Surface = Host.Host.Frames.Single(f => f.HostDocument != null).Control;
            Application.DoEvents();
        }

        public DesignerHost Host { get; }

        public TeldeRaDocData DocData { get; }

        public Store Store => DocData.Store;

        public Control Surface { get; }

        public TeldeRaDiagram Diagram => DesignerHost.DiagramOf(DocData);

        public T Element<T>(string name) where T : ModelElement
        {
            return Store.ElementDirectory.FindElements<T>().Single(e => (string)e.GetType().GetProperty("Name").GetValue(e) == name);
        }

        public ShapeElement ShapeOf(ModelElement element)
        {
            return PresentationViewsSubject.GetPresentation(element).OfType<ShapeElement>().First();
        }

        public Point PixelOf(ShapeElement shape)
        {
            RectangleD bounds = shape.AbsoluteBounds;
            return new Point((int)((bounds.X + bounds.Width / 2) * 96), (int)((bounds.Y + bounds.Height / 2) * 96));
        }

        public void Click(ModelElement element, bool twice = false)
        {
            Ui.Click(Surface, PixelOf(ShapeOf(element)), twice);
            Surface.Refresh();
        }

        /// <summary>Draws a transition with the toolbox's connect tool from one element's shape to another's.</summary>
        public void Connect(ModelElement source, ModelElement target)
        {
            Host.SelectTool("Transiciones");
            Ui.Drag(Surface, PixelOf(ShapeOf(source)), PixelOf(ShapeOf(target)));
        }

        /// <summary>Renames an element as the Properties window does (one transaction) and tells whether the program's name error came up.</summary>
        public bool RenameRefused(DesignerBPMNElement element, string name)
        {
            Application.DoEvents();
            Func<bool> refused = Ui.AcceptMessage("Jalrevik Designer Error");
            using (Transaction rename = Store.TransactionManager.BeginTransaction("Rename"))
            {
                element.Name = name;
                rename.Commit();
            }
            Application.DoEvents();
            return refused();
        }

        /// <summary>Clicks the add handle beside an element's shape and returns the menu it opens.</summary>
        public ContextMenuStrip OpenQuickAddMenu(ModelElement element)
        {
            ShapeElement handle = ShapeOf(element).RelativeChildShapes.OfType<DecoratorHostShape>().Single();
            return Ui.MenuShownBy(() => Ui.Click(Surface, PixelOf(handle)));
        }

        public void Dispose()
        {
            Host.Dispose();
        }
    }
}
