using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BPMNDesigner.Tests.Designer;
using BPMNDesignerPackages;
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
            // A two-process project: tests/Word/Data's process and sub-process, with their diagram images.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "doc-" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (string name in new[] { "Proceso", "Subproceso" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Word", "Data", name + ".pbpx"), Path.Combine(folder, name + ".pbpx"));
                using (Bitmap image = new Bitmap(4, 4))
                    image.Save(Path.Combine(folder, name + ".bmp"), ImageFormat.Bmp);
            }
            File.WriteAllText(Path.Combine(folder, "Compras.pbdproj"), "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><ItemGroup><Content Include=\"Proceso.pbpx\" /><Content Include=\"Subproceso.pbpx\" /></ItemGroup></Project>");
            using (DesignerHost host = new DesignerHost())
            {
                host.AddProject(Path.Combine(folder, "Compras.pbdproj"));
                // What the Documentation command hands the wizard behind its licence check: the main process.
                XmlDocument definition = new XmlDocument();
                definition.Load(Path.Combine(folder, "Proceso.pbpx"));
                using (frmCreateDocumentation form = new frmCreateDocumentation { XmlDefinition = definition, PathAndProcessName = Path.Combine(folder, "Proceso.pbpx") })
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
            using (WordprocessingDocument document = WordprocessingDocument.Open(Path.Combine(folder, "Proceso.docx"), false))
            {
                Body body = document.MainDocumentPart.Document.Body;
                string[] texts = body.Elements<Paragraph>().Select(p => p.InnerText).ToArray();
                Assert.Equal("Compras", texts[0]);
                Assert.Contains("Autor: Ana Pérez", texts);
                string[] headings = body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "Heading1").Select(p => p.InnerText).ToArray();
                Assert.Contains("Subproceso: \"Presupuesto\"", headings);
                Assert.Equal(headings, body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "TOC1").Select(p => p.InnerText));
                Assert.Contains(body.Descendants<TableCell>(), c => c.InnerText == "Revisar presupuesto");
                Assert.Equal(2, document.MainDocumentPart.ImageParts.Count());
            }
        }
    }
}
