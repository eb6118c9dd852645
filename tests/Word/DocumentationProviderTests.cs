/*
 * Tests DocumentationProvider.GenerarDocumentacion by pointing Proceso objects at .pbpx
 * definitions in the test output's Word/Data folder, plus tiny generated bitmaps, all in a fresh
 * temp folder. Each test then opens the resulting Compras.docx read-only with the Open XML SDK and
 * checks its paragraphs, heading styles, table cells and image parts. Two tests first edit a
 * definition with XmlDocument and save the copy in the temp folder, so the shared data file stays
 * untouched. The Spanish templates come from Templates/Spanish under the test output directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Elrevio.Jalrevik.GeneracionDoc;
using Xunit;

namespace BPMNDesigner.Tests.Word
{
    public class DocumentationProviderTests
    {
        /// <summary>
        /// Writes a 4×4 bitmap next to nowhere but the given folder, named after the definition
        /// file: "Subproceso.pbpx" becomes folder/Subproceso.bmp. The returned Proceso reads its
        /// definition from the output directory's Word/Data folder.
        /// </summary>
        private static Proceso NewProceso(string folder, string id, string nombre, string padre, string file)
        {
            string image = Path.Combine(folder, Path.ChangeExtension(file, "bmp"));
            using (var bitmap = new Bitmap(4, 4))
                bitmap.Save(image, ImageFormat.Bmp);
            // A null parent marks the main process (IdSubProceso 0); any parent id gives 1.
            return new Proceso { Id = id, Nombre = nombre, IdProcesoPadre = padre, IdSubProceso = padre == null ? 0 : 1, FullPathPbpx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Word", "Data", file), FullPathImage = image };
        }

        [Fact]
        public void GenerarDocumentacionWritesCoverSectionsAndTableOfContents()
        {
            // A random folder per test keeps the generated .docx and .bmp files of concurrent or
            // repeated runs apart.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var procesos = new List<Proceso> { NewProceso(folder, "P1", "Compras", null, "Proceso.pbpx"), NewProceso(folder, "S1", "Presupuesto", "P1", "Subproceso.pbpx") };
            string templates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "Spanish");

            // The output path ends in .pbpx here, yet the document is read back as Compras.docx,
            // so the test expects the generator to swap the extension.
            Assert.True(new DocumentationProvider(procesos, LenguajeDocumentacion.Spanish, Path.Combine(folder, "Compras.pbpx"), templates).GenerarDocumentacion());

            using (var document = WordprocessingDocument.Open(Path.Combine(folder, "Compras.docx"), false))
            {
                Body body = document.MainDocumentPart.Document.Body;
                string[] texts = body.Elements<Paragraph>().Select(p => p.InnerText).ToArray();
                Assert.Equal("Compras", texts[0]);
                // The cover date is expected in the long "D" pattern of the es-AR culture.
                Assert.Contains(DateTime.Now.ToString("D", new CultureInfo("es-AR")), texts);
                Assert.Contains("Autor: Ana Pérez", texts);
                // Paragraphs without properties or a style yield null through the ?. chain and are
                // left out.
                string[] headings = body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "Heading1").Select(p => p.InnerText).ToArray();
                Assert.Contains("Proceso", headings);
                Assert.Contains("Subproceso: \"Presupuesto\"", headings);
                string[] contents = body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "TOC1").Select(p => p.InnerText).ToArray();
                // Every Heading1 section must appear as a TOC1 entry with the same text and in the
                // same order.
                Assert.Equal(headings, contents);
                Assert.Contains(body.Descendants<TableCell>(), c => c.InnerText == "Revisar presupuesto");
                // Two processes with one bitmap each should give exactly two image parts, both
                // stored as BMP.
                Assert.Equal(new[] { "image/bmp", "image/bmp" }, document.MainDocumentPart.ImageParts.Select(i => i.ContentType));
            }
        }

        [Fact]
        public void IntermediateEventOfATypeNotDocumentedIsSkippedAndTheNextOneDocumented()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Proceso proceso = NewProceso(folder, "P1", "Compras", null, "Proceso.pbpx");
            var xml = new XmlDocument();
            // The loaded definition is edited in memory; only the saved copy in the temp folder is
            // passed to the generator.
            xml.Load(proceso.FullPathPbpx);
            ((XmlElement)xml.GetElementsByTagName("activities")[0]).InnerXml = "<activityEvents><eventIntermediateMSG identity=\"5\" name=\"Adjunto\" type=\"Attached\" />"
                + "<eventIntermediateMSG identity=\"6\" name=\"Aviso\" type=\"EventIn\" /></activityEvents>";
            proceso.FullPathPbpx = Path.Combine(folder, "Proceso.pbpx");
            xml.Save(proceso.FullPathPbpx);

            Assert.True(new DocumentationProvider(new List<Proceso> { proceso }, LenguajeDocumentacion.Spanish, Path.Combine(folder, "Compras.docx"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "Spanish")).GenerarDocumentacion());

            using (var document = WordprocessingDocument.Open(Path.Combine(folder, "Compras.docx"), false))
            {
                TableCell[] cells = document.MainDocumentPart.Document.Body.Descendants<TableCell>().ToArray();
                Assert.Contains(cells, c => c.InnerText == "Aviso");
                Assert.DoesNotContain(cells, c => c.InnerText == "Adjunto");
            }
        }

        [Fact]
        public void ProcessWithoutSchemeDocumentationOrAttributesStillGetsItsSections()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Proceso proceso = NewProceso(folder, "P1", "Compras", null, "Proceso.pbpx");
            var xml = new XmlDocument();
            xml.Load(proceso.FullPathPbpx);
            // Stripping these three root attributes checks that the generator copes with their
            // absence.
            xml.DocumentElement.RemoveAttribute("pBPScheme");
            xml.DocumentElement.RemoveAttribute("documentation");
            xml.DocumentElement.RemoveAttribute("attributes");
            proceso.FullPathPbpx = Path.Combine(folder, "Proceso.pbpx");
            xml.Save(proceso.FullPathPbpx);

            Assert.True(new DocumentationProvider(new List<Proceso> { proceso }, LenguajeDocumentacion.Spanish, Path.Combine(folder, "Compras.docx"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "Spanish")).GenerarDocumentacion());

            using (var document = WordprocessingDocument.Open(Path.Combine(folder, "Compras.docx"), false))
            {
                string[] texts = document.MainDocumentPart.Document.Body.Elements<Paragraph>().Select(p => p.InnerText).ToArray();
                // Without these attributes the cover title paragraph is expected to be empty,
                // while the process section still appears and no author line is written.
                Assert.Equal("", texts[0]);
                Assert.Contains("Proceso", texts);
                Assert.DoesNotContain(texts, t => t.StartsWith("Autor"));
            }
        }
    }
}
