using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using BPMNDesignerPackages.TabDocumentation;
using BPMNDesignerPackages.TabProfiles;
using Bravenia.LorneZa.CommonControls;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;

namespace BPMNDesigner.Tests.Windows
{
    public class CommandSetTests
    {
        private static readonly Guid Align = new Guid("8eef4054-7e3e-4c19-806e-a1941f669b12");

        /// <summary>Opens a new process of a new project and draws two activities and an input entity in its pool.</summary>
        internal static TeldeRaDiagram Draw(DesignerHost host, out ShapeElement first, out ShapeElement second, out ShapeElement input)
        {
            string folder = SubprocessTests.NewProject();
            host.AddProject(Path.Combine(folder, "Proceso.pbdproj"));
            TeldeRaDocData doc = host.Open(Path.Combine(folder, "Proceso.pbpx"));
            // The toolbox drag over a pool leaves the task type in the Documentation window (PoolSwin.OnDragOver).
            ((WinDocumentation)host.Host.Dte.Windows.Item("Documentación").Object).TaskTypeSelected = "Activity";
            DesignerModel model = (DesignerModel)doc.RootElement;
            Activities one, two;
            InputEntity entity;
            using (Transaction tx = doc.Store.TransactionManager.BeginTransaction("draw"))
            {
                one = new Activities(doc.Store) { Identity = 1, Name = "Registrar" };
                two = new Activities(doc.Store) { Identity = 2, Name = "Aprobar" };
                entity = new InputEntity(doc.Store) { Name = "Entrada" };
                model.Pools[0].DesignerBPMNElements.Add(one);
                model.Pools[0].DesignerBPMNElements.Add(two);
                model.Pools[0].DesignerBPMNElements.Add(entity);
                tx.Commit();
            }
            first = PresentationViewsSubject.GetPresentation(one).OfType<ShapeElement>().Single();
            second = PresentationViewsSubject.GetPresentation(two).OfType<ShapeElement>().Single();
            input = PresentationViewsSubject.GetPresentation(entity).OfType<ShapeElement>().Single();
            using (Transaction tx = doc.Store.TransactionManager.BeginTransaction("place"))
            {
                first.AbsoluteBounds = new RectangleD(1, 0.5, 1.2, 0.5);
                second.AbsoluteBounds = new RectangleD(3, 0.8, 1.6, 0.7);
                tx.Commit();
            }
            return DesignerHost.DiagramOf(doc);
        }

        internal static void Select(TeldeRaDiagram diagram, params ShapeElement[] shapes)
        {
            diagram.ActiveDiagramView.Selection.Clear();
            diagram.ActiveDiagramView.Selection.AddRange(shapes.Select(s => new DiagramItem(s)));
        }

        /// <summary>Answers the next save dialog with the given file name, then the message box that follows.</summary>
        private static void SaveAs(string fileName)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && All(f).OfType<ComboBox>().Any());
                if (form == null)
                    return;
                timer.Dispose();
                All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                SubprocessTests.Answer(DialogResult.OK);
            };
            timer.Start();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static bool Run(DesignerHost host, Guid group, int id)
        {
            MenuCommand command = host.FindCommand(group, id);
            int status = command.OleStatus;
            if (command.Enabled)
                command.Invoke();
            return command.Enabled;
        }

        [Fact]
        public void ContextCommandsAlignResizeExportAndAddToProfile()
        {
            using (DesignerHost host = new DesignerHost())
            {
                ShapeElement first, second, input;
                TeldeRaDiagram diagram = Draw(host, out first, out second, out input);

                Select(diagram, first);
                Assert.False(Run(host, Align, 0x7900));
                Select(diagram, first, second);
                Assert.True(Run(host, Align, 0x7900));
                Assert.True(Run(host, Align, 0x7909));
                RectangleD a = first.AbsoluteBounds, b = second.AbsoluteBounds;
                Assert.Equal(new[] { 0.5, 1.2, 0.5, 1.0 }, new[] { a.Y, a.Width, a.Height, a.X });
                Assert.Equal(new[] { 0.5, 1.2, 0.5, 3.0 }, new[] { b.Y, b.Width, b.Height, b.X });

                Select(diagram, input);
                Assert.False(Run(host, StandardCommands.Delete.Guid, StandardCommands.Delete.ID));

                Select(diagram, first);
                Assert.True(Run(host, new Guid("EC120F9A-9E7F-469d-8D61-F4E2A97E5750"), 0x850));
                ucProfiles profiles = ((WinProfiles)host.Host.Dte.Windows.Item("Perfiles").Object).BraveniaDesignerProfiles;
                Assert.Contains("<ActivityGuid>" + first.ModelElement.Id + "</ActivityGuid>", profiles.GetAllProfiles().Items.Single().ProfXmlDefinition);

                string removed = first.ModelElement.Id.ToString();
                ToolWindowTests.Click(diagram, first);
                Assert.True(Run(host, StandardCommands.Delete.Guid, StandardCommands.Delete.ID));
                Assert.DoesNotContain(removed, profiles.GetAllProfiles().Items.Single().ProfXmlDefinition);

                Select(diagram, diagram);
                Assert.True(Run(host, new Guid("EC120F9A-9E7F-470d-8D61-F4E2A97E5614"), 0x812));
                Assert.True(diagram.ShowGrid);

                Clipboard.Clear();
                SubprocessTests.Answer(DialogResult.OK);
                Assert.True(Run(host, new Guid("AC340F9A-9E7F-690d-8D83-F4E2A97E5816"), 0x815));
                Assert.True(Clipboard.ContainsImage());

                string bitmap = Path.Combine(Path.GetTempPath(), "windows-" + Guid.NewGuid().ToString("N"));
                SaveAs(bitmap);
                Assert.True(Run(host, new Guid("AC230F9A-9E7F-580d-8D72-F4E2A97E5816"), 0x814));
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(bitmap + ".bmp"))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp, image.RawFormat);
            }
        }
    }
}
