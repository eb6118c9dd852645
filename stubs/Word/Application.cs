// Stand-in for Microsoft Word's automation server (Microsoft.Office.Interop.Word Application, Documents, Selection): documents are handled with DocumentFormat.OpenXml, spelling with Hunspell and Debian's dictionaries.
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdUnits { wdStory = 6 }

    public enum WdBreakType { wdPageBreak = 7 }

    public interface _Application
    {
        Documents Documents { get; }
        Selection Selection { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    [ProgId("Word.Application")]
    public class Application : _Application
    {
        private readonly Documents documents;

        public Application()
        {
            documents = new Documents(this);
        }

        /// <summary>
        /// The version is fixed, whereas Word reports the version that is installed.
        /// </summary>
        public string Version => "16.0";

        public Documents Documents => documents;

        public Selection Selection { get; internal set; }

        public bool CheckSpelling(string Word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary,
            ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5,
            ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9,
            ref object CustomDictionary10)
        {
            // Every custom and main dictionary argument is ignored, and only IgnoreUppercase is
            // read.
            return WordLists.IsKnown(Word, IgnoreUppercase is bool ignore && ignore);
        }

        public SpellingSuggestions GetSpellingSuggestions(string Word, ref object CustomDictionary, ref object IgnoreUppercase,
            ref object MainDictionary, ref object SuggestionMode, ref object CustomDictionary2, ref object CustomDictionary3,
            ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7,
            ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10)
        {
            return new SpellingSuggestions(WordLists.IsKnown(Word, IgnoreUppercase is bool ignore && ignore) ? new string[0] : WordLists.Suggest(Word));
        }

        /// <summary>
        /// SaveChanges is ignored, and open documents are closed without saving; Word saves,
        /// discards or prompts according to that argument.
        /// </summary>
        public void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument)
        {
            documents.CloseAll();
            Selection = null;
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Documents
    {
        private readonly Application application;
        private readonly System.Collections.Generic.List<Document> opened = new System.Collections.Generic.List<Document>();

        internal Documents(Application application)
        {
            this.application = application;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Only FileName is read, so ReadOnly, passwords, Format and Visible have no effect
            // here.
            return Activate(new Document((string)FileName));
        }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // Template is ignored, and the new document holds one empty paragraph.
            return Activate(new Document(null));
        }

        private Document Activate(Document document)
        {
            opened.Add(document);
            application.Selection = new Selection(document);
            return document;
        }

        internal void CloseAll()
        {
            opened.ForEach(d => d.Close());
            opened.Clear();
        }
    }

    public class Selection
    {
        private readonly Document document;
        private bool atEnd;

        internal Selection(Document document)
        {
            this.document = document;
        }

        public void EndKey(ref object Unit, ref object Extend)
        {
            // Only wdStory is handled, and Extend is ignored, so nothing is ever selected.
            if ((WdUnits)Unit == WdUnits.wdStory)
                atEnd = true;
        }

        public void InsertBreak(ref object Type)
        {
            // Type is ignored, so a page break is always inserted, at the document's end after
            // EndKey and otherwise at its start rather than at the selection.
            var brk = new Run(new Break { Type = BreakValues.Page });
            if (atEnd)
            {
                document.LastParagraph().AppendChild(brk);
                document.Append(new Paragraph());
            }
            else
            {
                document.Body.PrependChild(new Paragraph(brk));
            }
        }
    }
}
