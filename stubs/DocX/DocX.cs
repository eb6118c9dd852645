// Stand-in for the Novacode DocX library (DocX, Table, Row, Cell, Paragraph, Alignment): the members 013 calls, on DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public enum Alignment { left, center, right, both }

    public class DocX : IDisposable
    {
        private string fileName;
        private readonly MemoryStream stream = new MemoryStream();
        private readonly WordprocessingDocument package;

        private DocX(string fileName)
        {
            this.fileName = fileName;
            byte[] bytes = File.ReadAllBytes(fileName);
            stream.Write(bytes, 0, bytes.Length);
            package = WordprocessingDocument.Open(stream, true);
        }

        public static DocX Load(string filename)
        {
            return new DocX(filename);
        }

        public List<Table> Tables => package.MainDocumentPart.Document.Body.Descendants<W.Table>().Select(t => new Table(t)).ToList();

        // Body, headers and footers; a text split over several runs is found too.
        public void ReplaceText(string searchValue, string newValue, bool trackChanges)
        {
            // The trackChanges argument is ignored in this stub, unlike DocX, where true records
            // each replacement as a tracked deletion and insertion.
            MainDocumentPart main = package.MainDocumentPart;
            var roots = new List<OpenXmlElement> { main.Document.Body };
            roots.AddRange(main.HeaderParts.Select(h => (OpenXmlElement)h.Header));
            roots.AddRange(main.FooterParts.Select(f => (OpenXmlElement)f.Footer));
            foreach (W.Paragraph paragraph in roots.SelectMany(r => r.Descendants<W.Paragraph>()).ToList())
            {
                List<W.Text> texts = paragraph.Descendants<W.Text>().ToList();
                int index = -newValue.Length;
                while ((index = string.Concat(texts.Select(t => t.Text)).IndexOf(searchValue, index + newValue.Length, StringComparison.Ordinal)) >= 0)
                {
                    int offset = 0;
                    bool placed = false;
                    foreach (W.Text text in texts)
                    {
                        int length = text.Text.Length;
                        int from = Math.Max(index, offset), to = Math.Min(index + searchValue.Length, offset + length);
                        if (from < to)
                        {
                            text.Text = text.Text.Remove(from - offset, to - from).Insert(from - offset, placed ? "" : newValue);
                            text.Space = SpaceProcessingModeValues.Preserve;
                            placed = true;
                        }
                        offset += length;
                    }
                }
            }
        }

        public void Save()
        {
            using (package.Clone(fileName))
            {
            }
        }

        public void SaveAs(string filename)
        {
            fileName = filename;
            Save();
        }

        public void Dispose()
        {
            package.Dispose();
            stream.Dispose();
        }
    }

    public class Table
    {
        private readonly W.Table table;

        internal Table(W.Table table)
        {
            this.table = table;
        }

        // A new last row with as many empty cells as the first row has.
        public Row InsertRow()
        {
            var row = new W.TableRow(table.Elements<W.TableRow>().First().Elements<W.TableCell>().Select(c => new W.TableCell(new W.Paragraph())));
            table.AppendChild(row);
            return new Row(row);
        }
    }

    public class Row
    {
        internal Row(W.TableRow row)
        {
            Cells = row.Elements<W.TableCell>().Select(c => new Cell(c)).ToList();
        }

        public List<Cell> Cells { get; }
    }

    public class Cell
    {
        private readonly W.TableCell cell;

        internal Cell(W.TableCell cell)
        {
            this.cell = cell;
        }

        public Paragraph Paragraph => new Paragraph(cell.Elements<W.Paragraph>().First());
    }

    public class Paragraph
    {
        private readonly W.Paragraph paragraph;

        internal Paragraph(W.Paragraph paragraph)
        {
            this.paragraph = paragraph;
        }

        public Alignment Alignment
        {
            set
            {
                if (paragraph.ParagraphProperties == null)
                    paragraph.PrependChild(new W.ParagraphProperties());
                paragraph.ParagraphProperties.Justification = new W.Justification { Val = (W.JustificationValues)Enum.Parse(typeof(W.JustificationValues), value.ToString(), true) };
            }
        }

        // Line breaks in the text become breaks in the run.
        public Paragraph InsertText(string value, bool trackChanges)
        {
            // The trackChanges argument is ignored here too, while DocX marks the inserted run as
            // a tracked insertion when it is true.
            var run = new W.Run();
            string[] lines = value.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                    run.AppendChild(new W.Break());
                run.AppendChild(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
            }
            paragraph.AppendChild(run);
            return this;
        }
    }
}
