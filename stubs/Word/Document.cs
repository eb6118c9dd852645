// Stand-in for Microsoft Word's documents (Microsoft.Office.Interop.Word Document, Sentences, Range, TablesOfContents): a .docx opened, merged and saved with DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public interface _Document
    {
        Range Content { get; }
        Sentences Sentences { get; }
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
        void Save();
    }

    public class Document : _Document
    {
        private string fullName;
        private readonly MemoryStream stream = new MemoryStream();
        private readonly WordprocessingDocument package;

        internal Document(string fileName)
        {
            fullName = fileName;
            if (fileName == null)
            {
                package = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document);
                package.AddMainDocumentPart().Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new Body(new Paragraph()));
            }
            else
            {
                byte[] bytes = File.ReadAllBytes(fileName);
                stream.Write(bytes, 0, bytes.Length);
                package = WordprocessingDocument.Open(stream, true);
            }
        }

        internal MainDocumentPart Main => package.MainDocumentPart;

        internal Body Body => Main.Document.Body;

        // Only its end is used: the range reaches from the last paragraph to the end of the document.
        public Range Content => new Range(this, LastParagraph(), 0);

        public Sentences Sentences => new Sentences(this);

        public TablesOfContents TablesOfContents => new TablesOfContents(this);

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat and the other options are ignored, so the file is always written as a
            // .docx package.
            fullName = (string)FileName;
            Save();
        }

        public void Save()
        {
            using (package.Clone(fullName))
            {
            }
        }

        internal void Close()
        {
            package.Dispose();
            stream.Dispose();
        }

        internal void Append(OpenXmlElement element)
        {
            SectionProperties section = Body.GetFirstChild<SectionProperties>();
            if (section != null)
                Body.InsertBefore(element, section);
            else
                Body.AppendChild(element);
        }

        // Word always ends a document with a paragraph.
        internal Paragraph LastParagraph()
        {
            OpenXmlElement last = Body.Elements().LastOrDefault(e => !(e is SectionProperties));
            if (!(last is Paragraph))
            {
                last = new Paragraph();
                Append(last);
            }
            return (Paragraph)last;
        }
    }

    public class Sentences
    {
        private readonly Document document;

        internal Sentences(Document document)
        {
            this.document = document;
        }

        public Range Last
        {
            get
            {
                Paragraph paragraph = document.LastParagraph();
                // Sentence ends are found only within the last paragraph, by punctuation followed
                // by whitespace and more text; for "Hi there. Bye" the match ". " at index 8 with
                // length 2 makes the range start at 10.
                Match end = Regex.Match(paragraph.InnerText, @"[.!?]+\s+(?=\S)", RegexOptions.RightToLeft);
                return new Range(document, paragraph, end.Success ? end.Index + end.Length : 0);
            }
        }
    }

    public class Range
    {
        private const string RelationshipsNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private readonly Document document;
        private Paragraph paragraph;
        private readonly int start;

        internal Range(Document document, Paragraph paragraph, int start)
        {
            this.document = document;
            this.paragraph = paragraph;
            this.start = start;
        }

        // A sentence that is a whole paragraph ends with its paragraph mark: the text then starts a new paragraph.
        public void InsertAfter(string Text)
        {
            var run = new Run(new Text(Text) { Space = SpaceProcessingModeValues.Preserve });
            if (start == 0 && paragraph.InnerText.Length > 0)
                paragraph = paragraph.InsertAfterSelf(new Paragraph(run));
            else
                paragraph.AppendChild(run);
        }

        public void InsertParagraphAfter()
        {
            paragraph = paragraph.InsertAfterSelf(new Paragraph());
        }

        // The file's body replaces the range's text; an emptied paragraph is replaced whole.
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            // Range, ConfirmConversions, Link and Attachment are not read, so the whole file is
            // always copied in as content; Word can insert just a bookmarked range or a linked
            // field.
            using (WordprocessingDocument source = WordprocessingDocument.Open(FileName, false))
            {
                Delete();
                CopyStyles(source.MainDocumentPart);
                Insert(source.MainDocumentPart.Document.Body.Elements().Where(e => !(e is SectionProperties))
                    .Select(e => Import(source.MainDocumentPart, e.CloneNode(true))).ToList());
            }
        }

        /// <summary>
        /// RTF is reduced to its lines of plain text, so fonts, tables and pictures from the
        /// clipboard are lost; Word pastes with formatting.
        /// </summary>
        public void Paste()
        {
            var elements = new List<OpenXmlElement>();
            if (Clipboard.ContainsText(TextDataFormat.Rtf))
            {
                using (var box = new RichTextBox { Rtf = Clipboard.GetText(TextDataFormat.Rtf) })
                    elements.AddRange(box.Lines.Select(l => new Paragraph(new Run(new Text(l) { Space = SpaceProcessingModeValues.Preserve }))));
            }
            else if (Clipboard.ContainsText())
            {
                elements.AddRange(Clipboard.GetText().Split('\n').Select(l => new Paragraph(new Run(new Text(l.TrimEnd('\r')) { Space = SpaceProcessingModeValues.Preserve }))));
            }
            Delete();
            Insert(elements);
        }

        private void Delete()
        {
            int offset = 0;
            foreach (Text text in paragraph.Descendants<Text>().ToList())
            {
                int length = text.Text.Length;
                if (offset + length > start)
                    text.Text = text.Text.Substring(0, Math.Max(0, start - offset));
                offset += length;
            }
            foreach (Run run in paragraph.Elements<Run>().Where(r => r.ChildElements.All(c => c is RunProperties || (c is Text t && t.Text.Length == 0))).ToList())
                run.Remove();
        }

        private void Insert(List<OpenXmlElement> elements)
        {
            OpenXmlElement anchor = paragraph;
            foreach (OpenXmlElement element in elements)
                anchor = anchor.InsertAfterSelf(element);
            if (paragraph.ChildElements.All(c => c is ParagraphProperties) && elements.Count > 0)
                paragraph.Remove();
        }

        private void CopyStyles(MainDocumentPart source)
        {
            if (source.StyleDefinitionsPart == null)
                return;
            StyleDefinitionsPart target = document.Main.StyleDefinitionsPart;
            if (target == null)
            {
                target = document.Main.AddNewPart<StyleDefinitionsPart>();
                target.Styles = new Styles();
            }
            var known = new HashSet<string>(target.Styles.Elements<Style>().Select(s => s.StyleId?.Value));
            foreach (Style style in source.StyleDefinitionsPart.Styles.Elements<Style>().Where(s => !known.Contains(s.StyleId?.Value)))
                target.Styles.AppendChild(style.CloneNode(true));
        }

        // Pictures and other parts the content points at are copied into this document.
        private OpenXmlElement Import(MainDocumentPart source, OpenXmlElement element)
        {
            foreach (OpenXmlElement child in element.Descendants().ToList())
            {
                foreach (OpenXmlAttribute attribute in child.GetAttributes().Where(a => a.NamespaceUri == RelationshipsNamespace))
                {
                    IdPartPair pair = source.Parts.FirstOrDefault(p => p.RelationshipId == attribute.Value);
                    if (pair.OpenXmlPart != null)
                    {
                        string id = document.Main.GetIdOfPart(document.Main.AddPart(pair.OpenXmlPart));
                        child.SetAttribute(new OpenXmlAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceUri, id));
                    }
                }
            }
            return element;
        }
    }

    public class TablesOfContents
    {
        private readonly Document document;

        internal TablesOfContents(Document document)
        {
            this.document = document;
        }

        public TableOfContents this[int index]
        {
            get
            {
                FieldCode code = document.Body.Descendants<FieldCode>().Where(c => c.Text.TrimStart().StartsWith("TOC")).ElementAt(index - 1);
                return new TableOfContents(document, code);
            }
        }
    }

    public class TableOfContents
    {
        private readonly Document document;
        private readonly FieldCode code;

        internal TableOfContents(Document document, FieldCode code)
        {
            this.document = document;
            this.code = code;
        }

        // Rebuilds the field's result from the headings in the body (outline levels of the \o switch); no page numbers are laid out.
        public void Update()
        {
            // Only the \o switch is read, so switches such as \t and \h have no effect, unlike
            // Word, which adds styled headings or hyperlinks for them.
            Match levels = Regex.Match(code.Text, "\\\\o\\s+\"(\\d)-(\\d)\"");
            int first = levels.Success ? int.Parse(levels.Groups[1].Value) : 1;
            int last = levels.Success ? int.Parse(levels.Groups[2].Value) : 9;
            var entries = new List<Paragraph>();
            foreach (Paragraph heading in document.Body.Elements<Paragraph>())
            {
                int level = OutlineLevel(heading) + 1;
                if (level >= first && level <= last && heading.InnerText.Trim().Length > 0)
                    entries.Add(new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "TOC" + level }), new Run(new Text(heading.InnerText))));
            }

            List<OpenXmlElement> all = document.Body.Descendants().ToList();
            int depth = 1;
            FieldChar separate = null, end = null;
            for (int i = all.IndexOf(code) + 1; i < all.Count && end == null; i++)
            {
                if (!(all[i] is FieldChar mark))
                    continue;
                if (mark.FieldCharType == FieldCharValues.Begin)
                    depth++;
                else if (mark.FieldCharType == FieldCharValues.Separate && depth == 1)
                    separate = mark;
                else if (mark.FieldCharType == FieldCharValues.End && --depth == 0)
                    end = mark;
            }

            Run separateRun = separate.Ancestors<Run>().First(), endRun = end.Ancestors<Run>().First();
            Paragraph begin = separateRun.Ancestors<Paragraph>().First();
            Paragraph endParagraph = endRun.Ancestors<Paragraph>().First();
            if (endParagraph == begin)
            {
                endParagraph = new Paragraph();
                foreach (OpenXmlElement run in endRun.ElementsAfter().Prepend(endRun).ToList())
                {
                    run.Remove();
                    endParagraph.AppendChild(run);
                }
                begin.InsertAfterSelf(endParagraph);
            }
            foreach (OpenXmlElement old in separateRun.ElementsAfter().Concat(endRun.ElementsBefore().Where(e => !(e is ParagraphProperties)))
                .Concat(begin.ElementsAfter().TakeWhile(e => e != endParagraph)).ToList())
                old.Remove();
            foreach (Paragraph entry in entries)
                endParagraph.InsertBeforeSelf(entry);
        }

        private int OutlineLevel(Paragraph paragraph)
        {
            OutlineLevel own = paragraph.ParagraphProperties?.OutlineLevel;
            string styleId = paragraph.ParagraphProperties?.ParagraphStyleId?.Val;
            Style style = document.Main.StyleDefinitionsPart?.Styles.Elements<Style>().FirstOrDefault(s => s.StyleId?.Value == styleId);
            OutlineLevel level = own ?? style?.StyleParagraphProperties?.OutlineLevel;
            return level == null ? 9 : level.Val.Value;
        }
    }
}
