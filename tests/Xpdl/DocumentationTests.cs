using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BPMNDesigner.Tests.Designer;
using BPMNDesigner.Tests.Edit;
using BPMNDesignerPackages;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace BPMNDesigner.Tests.Xpdl
{
    [Collection("Designer")]
    public class DocumentationTests
    {
        [Fact]
        public void CreateDocumentationWritesCoverSectionPerProcessAndTableOfContents()
        {
            // A new project (File.NewProject) with an activity dropped on its process and a sub-process quick-added from it, saved by the designer: definition and diagram images.
            string path;
            string activity, subprocess;
            using (EditSession session = new EditSession(true))
            {
                DesignerHost host = session.Host;
                path = session.DocData.FileName;
                TeldeRaDiagram diagram = session.Diagram;
                session.Host.SelectTool("Actividad");
                Ui.Click(session.Surface, new System.Drawing.Point(192, 38));
                session.Surface.Refresh();
                Activities dropped = session.Store.ElementDirectory.FindElements<Activities>().Single();
                Ui.ClickItem(session.OpenQuickAddMenu(dropped), "Sub-Process");
                activity = dropped.Identity + " - " + dropped.Name;
                subprocess = session.Store.ElementDirectory.FindElements<Subprocess>().Single().Name;
                diagram.CreateBitmap(new object[] { diagram }, Diagram.CreateBitmapPreference.FavorClarityOverSmallSize).Dispose();
                // A profile (named after the pool) with an activity, as the diagram's "new profile" command adds it.
                BPMNDesigner.Tests.Windows.CommandSetTests.Select(diagram, session.ShapeOf(dropped));
                host.FindCommand(new Guid("EC120F9A-9E7F-469d-8D61-F4E2A97E5750"), 0x850).Invoke();
                using (Transaction transaction = diagram.Store.TransactionManager.BeginTransaction("documentation"))
                {
                    ((DesignerModel)diagram.ModelElement).Documentation = "<Description><Languages><Language><LanguageId>Spanish</LanguageId><Description>{\\rtf1 Compra de materiales}</Description></Language></Languages></Description>";
                    transaction.Commit();
                }
                host.Host.DocumentTable.Find(path).Save();
                // The saved diagram image (made from the diagram's pool, inflated by 0.1 in) reaches below the sub-process quick-added below the template's 1.5 in pool.
                RectangleD below = session.ShapeOf(session.Store.ElementDirectory.FindElements<Subprocess>().Single()).AbsoluteBounds;
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(Path.ChangeExtension(path, ".bmp")))
                    Assert.True(below.Bottom > 1.5 && image.Height >= (below.Bottom + 0.1) * 96, below + " in " + image.Height + " px");
                // What the Documentation command hands the wizard behind its licence check: the main process.
                XmlDocument definition = new XmlDocument();
                definition.Load(path);
                using (frmCreateDocumentation form = new frmCreateDocumentation { XmlDefinition = definition, PathAndProcessName = path })
                {
                    Button next = (Button)XpdlTests.Controls(form).First(c => c.Name == "btnNext");
                    ((System.Windows.Forms.CheckBox)XpdlTests.Controls(form).First(c => c.Name == "chkPreviewDocument")).Checked = false;
                    Timer timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box != null)
                            box.Close();
                        else if (form.Visible)
                            form.BeginInvoke((Action)next.PerformClick);
                    };
                    timer.Start();
                    form.ShowDialog();
                    timer.Stop();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            using (WordprocessingDocument document = WordprocessingDocument.Open(Path.ChangeExtension(path, ".docx"), false))
            {
                Body body = document.MainDocumentPart.Document.Body;
                string[] texts = body.Elements<Paragraph>().Select(p => p.InnerText).ToArray();
                // The process takes its project's name.
                Assert.Equal("Proyecto1", texts[0]);
                Assert.Contains("Autor: Jalrevik Designer 6.0 SAVIA", texts);
                // The sub-process (made from the same blank model as the process) under "Redes", in its own section and in the process's Subprocesos table.
                Assert.Contains("- Proyecto1\n- " + subprocess + "\n", texts);
                string[] headings = body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "Heading1").Select(p => p.InnerText).ToArray();
                Assert.Contains("Subproceso: \"" + subprocess + "\"", headings);
                Assert.Equal(headings, body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "TOC1").Select(p => p.InnerText));
                Assert.Contains(body.Descendants<TableRow>(), r => r.Elements<TableCell>().Last().InnerText == subprocess);
                // "Perfiles y conectores": the profile's table lists its activity.
                Table profile = body.Descendants<Table>().Single(t => t.Elements<TableRow>().First().InnerText == "ActividadFunciones");
                Assert.Contains(profile.Elements<TableRow>(), r => r.InnerText.StartsWith(activity));
                // The process's and the sub-process's diagram images.
                Assert.Equal(2, document.MainDocumentPart.ImageParts.Count());
            }
        }
    }
}
