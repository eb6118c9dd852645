/*
 * Provides a RichTextBox-based code editor that colors whole-word keyword matches blue, along with
 * enums and a Selection view for callers. CodeEditorSyntaxLoader hands the editor a keyword list,
 * and SetKeywords compiles it into one case-insensitive regex and recolors. After that, each text
 * change recolors again and copies the lines into the attached SyntaxDocument. Many properties are
 * plain storage with no behavior behind them.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Elrevio.LorneZa.Controls.CodeEditor.Syntax;

namespace Elrevio.LorneZa.Controls.CodeEditor
{
    public enum ActiveView { TopLeft, TopRight, BottomLeft, BottomRight }

    public enum SyntaxLanguage { VBScript }

    /// <summary>
    /// Selección actual del editor (posiciones de carácter).
    /// </summary>
    public class Selection
    {
        private readonly TextBoxBase owner;

        internal Selection(TextBoxBase pOwner)
        {
            this.owner = pOwner;
        }

        public int SelStart { get { return this.owner.SelectionStart; } }

        /// <summary>
        /// The end offset is exclusive: start 4 with length 3 gives 7.
        /// </summary>
        public int SelEnd { get { return this.owner.SelectionStart + this.owner.SelectionLength; } }
    }

    /// <summary>
    /// Editor de código con resaltado de las palabras clave del lenguaje asignado.
    /// </summary>
    public class CodeEditorControl : RichTextBox
    {
        private SyntaxDocument document;
        private Regex keywords;
        /// <summary>
        /// Reentrancy guard that stops a nested ColorKeywords call from starting while one is
        /// already recoloring.
        /// </summary>
        private bool coloring;

        public CodeEditorControl()
        {
            this.Font = new Font(FontFamily.GenericMonospace, 9f);
            this.WordWrap = false;
            this.AcceptsTab = true;
            // Selection reads live from this control, so it reflects the current selection rather
            // than a snapshot.
            this.Selection = new Selection(this);
            this.AutoListSelectedText = "";
        }

        public ActiveView ActiveView { get; set; }
        public object AutoListPosition { get; set; }
        public string AutoListSelectedText { get; set; }
        public bool AutoListVisible { get; set; }
        public bool CopyAsRTF { get; set; }
        public Color GutterMarginBorderColor { get; set; }
        public int InfoTipCount { get; set; }
        public object InfoTipPosition { get; set; }
        public int InfoTipSelectedIndex { get; set; }
        public bool InfoTipVisible { get; set; }
        public LineMarginRender LineMarginRender { get; set; }
        public bool LockCursorUpdate { get; set; }
        public bool Saved { get; set; }
        public bool ShowScopeIndicator { get; set; }
        public bool SmoothScroll { get; set; }
        public int SplitviewH { get; set; }
        public int SplitviewV { get; set; }
        public Color TabGuideColor { get; set; }
        public Color WhitespaceColor { get; set; }
        public Selection Selection { get; private set; }

        public SyntaxDocument Document
        {
            get { return this.document; }
            set
            {
                this.document = value;
                // Replaces the editor text with the document's lines; assigning null detaches the
                // document but keeps the current text.
                if (value != null) this.Lines = value.Lines;
            }
        }

        internal void SetKeywords(string[] pKeywords)
        {
            // Builds one pattern such as \b(And|Call|...)\b that matches whole words in any case,
            // so "dim" and "DIM" match but "Dimension" does not. Keywords are joined unescaped, so
            // each must be a valid regex fragment.
            this.keywords = new Regex(@"\b(" + string.Join("|", pKeywords) + @")\b", RegexOptions.IgnoreCase);
            ColorKeywords();
        }

        /// <summary>
        /// Inserta el texto elegido en la lista automática, si está visible, y la oculta.
        /// </summary>
        public void AutoListInsertSelectedText()
        {
            if (this.AutoListVisible) this.SelectedText = this.AutoListSelectedText;
            this.AutoListVisible = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Keeps the attached document in step with every edit and marks the content unsaved.
            if (this.document != null) this.document.Lines = this.Lines;
            this.Saved = false;
            ColorKeywords();
            base.OnTextChanged(e);
        }

        private void ColorKeywords()
        {
            // Does nothing until SetKeywords has run, and returns at once when reentered.
            if (this.keywords == null || this.coloring) return;
            this.coloring = true;
            // Coloring works by moving the selection, so the user's selection is saved here and
            // restored at the end.
            int iStart = this.SelectionStart, iLength = this.SelectionLength;
            this.SelectAll();
            // Resets all text to the default color first, so words that no longer match lose their
            // blue.
            this.SelectionColor = this.ForeColor;
            foreach (Match oMatch in this.keywords.Matches(this.Text))
            {
                this.Select(oMatch.Index, oMatch.Length);
                this.SelectionColor = Color.Blue;
            }
            this.Select(iStart, iLength);
            this.coloring = false;
        }
    }

    /// <summary>
    /// Asigna a un editor las palabras clave de un lenguaje.
    /// </summary>
    public static class CodeEditorSyntaxLoader
    {
        public static void SetSyntax(CodeEditorControl pEditor, SyntaxLanguage pLanguage)
        {
            // SyntaxLanguage has only VBScript, so this single keyword list serves every call.
            pEditor.SetKeywords(new string[] { "And", "Call", "Case", "Const", "Dim", "Do", "Each", "Else", "ElseIf", "End", "Exit", "False", "For", "Function", "If", "In", "Is", "Loop", "Mod", "Next", "Not", "Nothing", "Or", "Select", "Set", "Sub", "Then", "To", "True", "Wend", "While" });
        }
    }
}
