using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using BPMNDesigner.Tests.Edit;
using BPMNDesignerPackages.ServersExplorer;
using BPMNDesignerPackages.TabProfiles;
using Bravenia.LorneZa.CommonControls;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;

namespace BPMNDesigner.Tests.Windows
{
    [Collection("Designer")]
    public class CommandSetTests
    {
        private static readonly Guid Align = new Guid("8eef4054-7e3e-4c19-806e-a1941f669b12");

        /// <summary>Opens the test process of the test project, as the project factory leaves the solution behind its licence check.</summary>
        internal static TeldeRaDiagram OpenProcess(DesignerHost host, out string path)
        {
            path = DesignerHost.CopyProcess();
            host.AddProject(Path.ChangeExtension(path, ".pbdproj"));
            // BPMNDesignerProjectFactory.CreateProject resets the Server Explorer this way before creating the project.
            WinServersExplorer servers = (WinServersExplorer)host.Host.Dte.Windows.Item("Explorador de servidores").Object;
            servers.GetNodeServers = "";
            servers.IsFullProcessOpening = true;
            return DesignerHost.DiagramOf(host.Open(path));
        }

        internal static ShapeElement ShapeOf(TeldeRaDiagram diagram, string name)
        {
            ModelElement element = diagram.Store.ElementDirectory.AllElements.OfType<DesignerBPMNElement>().Single(e => e.Name == name);
            return PresentationViewsSubject.GetPresentation(element).OfType<ShapeElement>().Single();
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
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && Ui.All(f).OfType<ComboBox>().Any());
                if (form == null)
                    return;
                timer.Dispose();
                Ui.All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                Ui.All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                Ui.Answer(DialogResult.OK);
            };
            timer.Start();
        }

        private static bool Run(DesignerHost host, Guid group, int id)
        {
            MenuCommand command = host.FindCommand(group, id);
            _ = command.OleStatus;
            if (command.Enabled)
                command.Invoke();
            return command.Enabled;
        }

        [Fact]
        public void ContextCommandsAlignResizeExportAndAddToProfile()
        {
            using (DesignerHost host = new DesignerHost())
            {
                string path;
                TeldeRaDiagram diagram = OpenProcess(host, out path);
                ShapeElement first = ShapeOf(diagram, "Registrar pedido"), second = ShapeOf(diagram, "Comprar");
                using (Transaction tx = diagram.Store.TransactionManager.BeginTransaction("resize"))
                {
                    second.AbsoluteBounds = new RectangleD(4.5, 0.4, 1.6, 0.7);
                    tx.Commit();
                }

                Select(diagram, first);
                Assert.False(Run(host, Align, 0x7900));
                Select(diagram, first, second);
                Assert.True(Run(host, Align, 0x7900));
                Assert.True(Run(host, Align, 0x7909));
                RectangleD a = first.AbsoluteBounds, b = second.AbsoluteBounds;
                Assert.Equal(new[] { 0.4, 1.22, 0.55, 1.5 }, new[] { a.Y, a.Width, a.Height, a.X });
                Assert.Equal(new[] { 0.4, 1.22, 0.55, 4.5 }, new[] { b.Y, b.Width, b.Height, b.X });

                Select(diagram, first);
                Assert.True(Run(host, new Guid("EC120F9A-9E7F-469d-8D61-F4E2A97E5750"), 0x850));
                ucProfiles profiles = ((WinProfiles)host.Host.Dte.Windows.Item("Perfiles").Object).BraveniaDesignerProfiles;
                Assert.Contains("<ActivityGuid>" + first.ModelElement.Id + "</ActivityGuid>", profiles.GetAllProfiles().Items.Single().ProfXmlDefinition);

                // Business rule: offered on a rule event only; running it needs a server connection (frmNewConnection's licence check).
                MenuCommand rule = host.FindCommand(new Guid("AC230F9A-9E7F-580d-8D61-F4E2A97E5715"), 0x813);
                Select(diagram, diagram.AllShapes.OfType<EventInterRULE>().Single());
                _ = rule.OleStatus;
                Assert.True(rule.Visible);

                string removed = first.ModelElement.Id.ToString();
                ToolWindowTests.Click(diagram, first);
                Select(diagram, first);
                Assert.True(Run(host, StandardCommands.Delete.Guid, StandardCommands.Delete.ID));
                Assert.DoesNotContain(removed, profiles.GetAllProfiles().Items.Single().ProfXmlDefinition);
                Assert.DoesNotContain(diagram.ActiveDiagramView.Selection, i => i.Shape == first);   // the deleted shape leaves the view's selection

                Select(diagram, diagram);
                bool grid = diagram.ShowGrid;
                Assert.True(Run(host, new Guid("EC120F9A-9E7F-470d-8D61-F4E2A97E5614"), 0x812));
                Assert.NotEqual(grid, diagram.ShowGrid);

                Clipboard.Clear();
                Ui.Answer(DialogResult.OK);
                Assert.True(Run(host, new Guid("AC340F9A-9E7F-690d-8D83-F4E2A97E5816"), 0x815));
                Assert.True(Clipboard.ContainsImage());

                string bitmap = Path.Combine(Path.GetTempPath(), "windows-" + Guid.NewGuid().ToString("N"));
                SaveAs(bitmap);
                Assert.True(Run(host, new Guid("AC230F9A-9E7F-580d-8D72-F4E2A97E5816"), 0x814));
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(bitmap + ".bmp"))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp, image.RawFormat);

                TeldeRaDiagram child = DesignerHost.DiagramOf(host.Open(Path.Combine(Path.GetDirectoryName(path), "Sub-Processes", "5-Revision.pbpx")));
                Select(child, child.AllShapes.OfType<InputEntityShape>().Single());
                Assert.False(Run(host, StandardCommands.Delete.Guid, StandardCommands.Delete.ID));
                BPMNDesigner.Tests.BusinessRules.Ui.Raise(child.ActiveDiagramView.Control, "KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Single(child.AllShapes.OfType<InputEntityShape>());
            }
        }
    }
}
