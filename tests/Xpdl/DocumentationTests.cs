using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BPMNDesigner.Tests.Designer;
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
            // The test project (process and sub-process) saved by the designer: definition and diagram images.
            string path;
            using (DesignerHost host = new DesignerHost())
            {
                TeldeRaDiagram diagram = BPMNDesigner.Tests.Windows.CommandSetTests.OpenProcess(host, out path);
                diagram.CreateBitmap(new object[] { diagram }, Diagram.CreateBitmapPreference.FavorClarityOverSmallSize).Dispose();
                // A profile (named after the pool) with an activity, as the diagram's "new profile" command adds it.
                BPMNDesigner.Tests.Windows.CommandSetTests.Select(diagram, BPMNDesigner.Tests.Windows.CommandSetTests.ShapeOf(diagram, "Registrar pedido"));
                host.FindCommand(new Guid("EC120F9A-9E7F-469d-8D61-F4E2A97E5750"), 0x850).Invoke();
                using (Transaction transaction = diagram.Store.TransactionManager.BeginTransaction("documentation"))
                {
                    ((DesignerModel)diagram.ModelElement).Documentation = "<Description><Languages><Language><LanguageId>Spanish</LanguageId><Description>{\\rtf1 Compra de materiales}</Description></Language></Languages></Description>";
                    transaction.Commit();
                }
                host.Host.DocumentTable.Find(path).Save();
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
                Assert.Equal("Proceso", texts[0]);
                Assert.Contains("Autor: Jalrevik Designer 6.0 SAVIA", texts);
                string[] headings = body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "Heading1").Select(p => p.InnerText).ToArray();
                Assert.Contains("Subproceso: \"Revision\"", headings);
                Assert.Equal(headings, body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "TOC1").Select(p => p.InnerText));
                Assert.Contains(body.Descendants<TableCell>(), c => c.InnerText == "Revisar");
                // "Perfiles y conectores": the profile's table lists its activity.
                Table profile = body.Descendants<Table>().Single(t => t.Elements<TableRow>().First().InnerText == "ActividadFunciones");
                Assert.Contains(profile.Elements<TableRow>(), r => r.InnerText.StartsWith("2 - Registrar pedido"));
                Assert.Equal(2, document.MainDocumentPart.ImageParts.Count());
            }
        }
    }
}
