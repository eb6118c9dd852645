/*
 * Tests MsWordHelper.Merge on small .docx files built here with the Open XML SDK, each holding one
 * paragraph of text, all kept in a new temporary folder. The first test checks the paragraph order
 * and that the only page break comes between the two inserted files. The second checks that
 * paragraphs with several sentences are copied whole.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocxEjemploUso;
using Xunit;

namespace BPMNDesigner.Tests.Word
{
    public class MsWordHelperTests
    {
        /// <summary>
        /// Creates a document at folder/name whose body is one paragraph with one run of text, and
        /// returns its path.
        /// </summary>
        private static string NewDocx(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            using (var document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                document.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text(text)))));
            return path;
        }

        [Fact]
        public void MergeJoinsTheFilesWithAPageBreakBetweenThem()
        {
            // Uses a random folder name, so runs never share or overwrite each other's files.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string output = Path.Combine(folder, "salida.docx");
            // The SortedList keys, 1 and 2, set the order in which the files follow the cover.
            var files = new SortedList<int, string> { { 1, NewDocx(folder, "a.docx", "Parte A") }, { 2, NewDocx(folder, "b.docx", "Parte B") } };

            MsWordHelper.Merge(NewDocx(folder, "portada.docx", "Portada"), files, output, true);

            using (var merged = WordprocessingDocument.Open(output, false))
            {
                List<Paragraph> paragraphs = merged.MainDocumentPart.Document.Body.Elements<Paragraph>().ToList();
                // Empty paragraphs are filtered out, so only the text order is compared: cover,
                // then A, then B.
                Assert.Equal(new[] { "Portada", "Parte A", "Parte B" }, paragraphs.Select(p => p.InnerText).Where(t => t != "").ToArray());
                int a = paragraphs.FindIndex(p => p.InnerText == "Parte A"), b = paragraphs.FindIndex(p => p.InnerText == "Parte B");
                // Skip(a).Take(b - a) covers the paragraphs from "Parte A" up to, but not
                // including, "Parte B"; exactly one page break must lie in that range. For
                // example, with a = 2 and b = 4, paragraphs 2 and 3 are searched.
                Assert.Single(paragraphs.Skip(a).Take(b - a).SelectMany(p => p.Descendants<Break>()), br => br.Type.Value == BreakValues.Page);
                // No break may appear before "Parte A", so the cover runs straight into the first
                // file.
                Assert.Empty(paragraphs.Take(a).SelectMany(p => p.Descendants<Break>()));
            }
        }

        [Fact]
        public void MergeKeepsTheLastSentenceBeforeEachInsertedFile()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string output = Path.Combine(folder, "salida.docx");
            var files = new SortedList<int, string> { { 1, NewDocx(folder, "a.docx", "Parte A. Revisada por calidad.") }, { 2, NewDocx(folder, "b.docx", "Parte B.") } };

            // With false as the last argument, the check is that texts with several sentences, in
            // the cover and in each file, come through complete.
            MsWordHelper.Merge(NewDocx(folder, "portada.docx", "Compras. Versión 2."), files, output, false);

            using (var merged = WordprocessingDocument.Open(output, false))
                Assert.Equal(new[] { "Compras. Versión 2.", "Parte A. Revisada por calidad.", "Parte B." }, merged.MainDocumentPart.Document.Body.Elements<Paragraph>().Select(p => p.InnerText).Where(t => t != "").ToArray());
        }
    }
}
