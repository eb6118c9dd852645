/*
 * A WinForms user control wraps a RichTextBox and checks its spelling one word at a time through
 * an automated Microsoft Word instance. The Word instance is started in OnLoad and quit when the
 * control is disposed. CheckSpelling() marks every misspelled word with strike-through in a single
 * pass and stores the result in SpellingOK. CheckSpellingSuggestAll walks the text from an offset,
 * stops at the first misspelled word and opens a context menu of Word's suggestions. Picking an
 * item runs Menu_Click, which clears the mark, substitutes the choice and resumes the walk after
 * it, so the text is corrected one error at a time until Terminar is picked or no error remains.
 * Right-clicking a word offers the same menu for that word, and the other public members set
 * fonts, colours, alignment, text and a read-only look on the inner box.
 */
namespace Bravenia.TalviVan.CommonControls.Corrector
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [DesignerGenerated]
    public class BraveniaTextCorrector : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Menu rebuilt for every suggestion prompt: Suggerir and the right-click handler clear it
        /// and refill it with Word's suggestions followed by fixed command items.
        /// </summary>
        [AccessedThroughProperty("ctxMenu")]
        private ContextMenu _ctxMenu;
        /// <summary>
        /// The inner text box; assign it only through the txtText property so its MouseDown, Enter
        /// and Leave handlers move with it.
        /// </summary>
        [AccessedThroughProperty("txtText")]
        private RichTextBox _txtText;
        /// <summary>
        /// Created in OnLoad and stays null if construction throws; every spelling call goes
        /// through it.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application wApp;
        private Font mErrorFont;
        /// <summary>
        /// Colour re-applied to each checked word. Both check loops overwrite it with the word's
        /// own current colour before restyling, so a value set through ErrorFontColor does not
        /// survive a check.
        /// </summary>
        private Color mErrorFontColor;
        /// <summary>
        /// Missing.Value, passed by reference for every optional Word argument that is left at its
        /// default.
        /// </summary>
        private object wMissing;
        /// <summary>
        /// Kept as a boxed bool so it can be passed by reference as Word's IgnoreUppercase
        /// argument; the IgnoreUpperCase property converts it back.
        /// </summary>
        private object wIgnoreUpper;
        /// <summary>
        /// One handler instance shared by every clickable menu item; the Sin sugerencias
        /// placeholder is added without it and so does nothing when clicked.
        /// </summary>
        private EventHandler wMenuHandler;
        /// <summary>
        /// Result of the last CheckSpelling() call; false after an exception.
        /// </summary>
        private bool mSpellingOK;
        /// <summary>
        /// Background colour saved on Enter and put back on Leave.
        /// </summary>
        private Color m_BackColor;
        /// <summary>
        /// Holds the LanguajeDictionary value as its underlying int.
        /// </summary>
        private int m_Languaje;

        /// <summary>
        /// Disposes the designer container when present and runs the base disposal even if that
        /// throws; Word itself is quit by the Disposed handler, not here.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Places the box 2 px in from the top-left of a 216 x 150 control and sizes it 210 x 143.
        /// This leaves a strip of the control's own background showing as a border: 2 px on the
        /// left and top, 4 px on the right and 5 px at the bottom. Anchoring all four sides keeps
        /// those margins on resize, and assigning through the txtText property hooks the box's
        /// events.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.ctxMenu = new ContextMenu();
            this.SuspendLayout();
            this.txtText = new RichTextBox
            {
                Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                AutoWordSelection = true,
                BorderStyle = BorderStyle.None,
                Location = new Point(2, 2),
                Name = "txtText",
                ScrollBars = RichTextBoxScrollBars.ForcedBoth,
                Size = new Size(210, 143),
                TabIndex = 1,
                Text = ""
            };
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.txtText);
            this.Name = "BraveniaTextCorrector";
            this.Size = new Size(216, 150);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Plain accessor pair; the setter locks on the control instance through
        /// MethodImplOptions.Synchronized.
        /// </summary>
        private ContextMenu ctxMenu
        {
            [DebuggerNonUserCode]
            get
            {
                return this._ctxMenu;
            }
            [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ctxMenu = value;
            }
        }

        /// <summary>
        /// The setter moves the MouseDown, Enter and Leave handlers from the old box to the new
        /// one. Newly created delegates can remove the earlier ones because delegates compare equal
        /// by target and method, so setting the same box twice still leaves each handler attached
        /// once.
        /// </summary>
        private RichTextBox txtText
        {
            [DebuggerNonUserCode]
            get
            {
                return this._txtText;
            }
            [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler mouseDownHandler = new MouseEventHandler(this.txtText_MouseDown);
                EventHandler leaveHandler = new EventHandler(this.BraveniaTextCorrector_Leave);
                EventHandler enterHandler = new EventHandler(this.BraveniaTextCorrector_Enter);
                if (this._txtText != null)
                {
                    this._txtText.MouseDown -= mouseDownHandler;
                    this._txtText.Leave -= leaveHandler;
                    this._txtText.Enter -= enterHandler;
                }
                this._txtText = value;
                if (this._txtText != null)
                {
                    this._txtText.MouseDown += mouseDownHandler;
                    this._txtText.Leave += leaveHandler;
                    this._txtText.Enter += enterHandler;
                }
            }
        }

        /// <summary>
        /// Reads and writes the control's own BackColor, which is visible only in the margin around
        /// the inner box, so it serves as the border colour.
        /// </summary>
        [Category("BraveniaTextCorrector"), Browsable(true)]
        public Color BorderColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
            }
        }

        /// <summary>
        /// Forwards to the inner box's Font, which covers the whole text; per-selection styling
        /// goes through the CambiarFuente methods.
        /// </summary>
        [Category("BraveniaTextCorrector"), Browsable(true)]
        public Font NormalFont
        {
            get
            {
                return this.txtText.Font;
            }
            set
            {
                this.txtText.Font = value;
            }
        }

        /// <summary>
        /// Defaults to Tahoma 8 pt underlined, set in the constructor.
        /// </summary>
        [Category("BraveniaTextCorrector"), Browsable(true)]
        public Font ErrorFont
        {
            get
            {
                return this.mErrorFont;
            }
            set
            {
                this.mErrorFont = value;
            }
        }

        /// <summary>
        /// Converts between the enum and the int in m_Languaje, so EnglishUS is stored as 0 and
        /// Spanish as 1.
        /// </summary>
        [Category("BraveniaTextCorrector"), Browsable(true)]
        public LanguajeDictionary LanguajeCorrector
        {
            get
            {
                return (LanguajeDictionary) this.m_Languaje;
            }
            set
            {
                this.m_Languaje = (int) value;
            }
        }

        /// <summary>
        /// Defaults to red; see mErrorFontColor for how the spelling checks overwrite it.
        /// </summary>
        [Browsable(true), Category("BraveniaTextCorrector")]
        public Color ErrorFontColor
        {
            get
            {
                return this.mErrorFontColor;
            }
            set
            {
                this.mErrorFontColor = value;
            }
        }

        [Browsable(true), Category("BraveniaTextCorrector")]
        public Color NormalFontColor
        {
            get
            {
                return this.txtText.ForeColor;
            }
            set
            {
                this.txtText.ForeColor = value;
            }
        }

        /// <summary>
        /// Converted from the boxed field with the Visual Basic runtime; whatever is set here is
        /// what Word receives on the next check.
        /// </summary>
        [Category("BraveniaTextCorrector"), Browsable(true)]
        public bool IgnoreUpperCase
        {
            get
            {
                return Conversions.ToBoolean(this.wIgnoreUpper);
            }
            set
            {
                this.wIgnoreUpper = value;
            }
        }

        /// <summary>
        /// Exposes the inner box itself, so callers and EsConsulta can change any of its properties
        /// directly.
        /// </summary>
        [Browsable(true), Category("BraveniaTextCorrector")]
        public RichTextBox TextBox
        {
            get
            {
                return this.txtText;
            }
        }

        /// <summary>
        /// Returns RTF for the current selection only; GetRitchText returns the whole document.
        /// </summary>
        [Category("BraveniaTextCorrector"), Browsable(true)]
        public string TextRft
        {
            get
            {
                return this.txtText.SelectedRtf;
            }
        }

        /// <summary>
        /// Only CheckSpelling() updates this; the suggestion-driven checks leave it as it was.
        /// </summary>
        public bool SpellingOK
        {
            get
            {
                return this.mSpellingOK;
            }
        }

        /// <summary>
        /// The fields are set before InitializeComponent, so m_BackColor captures the control's
        /// default BackColor, not the White assigned by the designer code. The control's own Enter
        /// and Leave use the same handlers that the inner box's setter wires.
        /// </summary>
        public BraveniaTextCorrector()
        {
            this.Enter += new EventHandler(this.BraveniaTextCorrector_Enter);
            this.Leave += new EventHandler(this.BraveniaTextCorrector_Leave);
            this.Disposed += new EventHandler(this.BraveniaTextCorrector_Disposed);
            this.mErrorFont = new Font("Tahoma", 8f, FontStyle.Underline);
            this.mErrorFontColor = Color.Red;
            this.wMissing = Missing.Value;
            this.wIgnoreUpper = false;
            this.m_BackColor = this.BackColor;
            this.InitializeComponent();
            this.wMenuHandler = new EventHandler(this.Menu_Click);
        }

        /// <summary>
        /// Starts Word after the base Load event has run and opens one blank document with every
        /// argument at its default; that instance lives until the Disposed handler quits it.
        /// Failures are shown to the user and swallowed, so the control still loads. Later spelling
        /// calls then throw, and their own catch blocks report the error.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                this.wApp = new Microsoft.Office.Interop.Word.Application();
                this.wApp.Documents.Add(ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing);
            }
            catch (COMException exception)
            {
                // Mirrors the exception into the Visual Basic Err object while it is handled and
                // clears it afterwards.
                ProjectData.SetProjectError(exception);
                // One specific COM error code gets a short warning that Word is required; any
                // other COM error shows its full details.
                if (exception.ErrorCode == -2147221164)
                {
                    MessageBox.Show("Esta aplicación requiere Microsoft Word para la verificación de ortografía.", "Advertencia");
                }
                else
                {
                    MessageBox.Show("Error de inicialización inesperado. " + exception.Message + "\n\nDetalle:\n" + exception.ToString(), "Error de inicialización inesperado", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                ProjectData.ClearProjectError();
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                MessageBox.Show("Error de inicialización inesperado. " + exception.Message + "\n\nDetalle:\n" + exception.ToString(), "Error de inicialización inesperado", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Asks Word whether a single word is spelled correctly, passing wIgnoreUpper as
        /// IgnoreUppercase and Missing for the main and custom dictionary arguments.
        /// </summary>
        private bool CheckSpelling(string pword)
        {
            return this.wApp.CheckSpelling(pword, ref this.wMissing, ref this.wIgnoreUpper, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing);
        }

        /// <summary>
        /// Same argument layout as the check, plus Word's SuggestionMode left at its default;
        /// Suggerir and the right-click handler enumerate the collection it returns.
        /// </summary>
        private Microsoft.Office.Interop.Word.SpellingSuggestions GetSpellingSuggestions(string pword)
        {
            return this.wApp.GetSpellingSuggestions(pword, ref this.wMissing, ref this.wIgnoreUpper, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing, ref this.wMissing);
        }

        /// <summary>
        /// Returns Color.Empty boxed; CambiarColorFondo unboxes it as the background used while
        /// focused.
        /// </summary>
        private object GetBackColorFromForm()
        {
            return Color.Empty;
        }

        /// <summary>
        /// Walks the whitespace-separated words, skips those that start below indice, and checks
        /// the rest in order. Each correct word loses its strike-through and gets its own colour
        /// back. The first misspelled word is left selected, without trailing punctuation, and
        /// handed to Suggerir to open the menu, and the walk stops there. Returns true only if no
        /// error was found from indice on; an exception is reported and gives false.
        /// </summary>
        private bool CheckSpellingSugerencia(int indice)
        {
            bool flag;
            try
            {
                int errorCount = 0;
                int selectionStart = 0;
                // An empty separator array splits on every whitespace character, and runs of
                // whitespace yield empty strings, so adding Length + 1 per entry keeps
                // selectionStart on each word's true offset. Example: "a  b" splits into "a", ""
                // and "b", at offsets 0, 2 and 3.
                foreach (string word in this.txtText.Text.Split(new char[0]))
                {
                    // Example: with indice 6 in "hello world", "hello" starts at 0 and is skipped,
                    // which moves selectionStart to 6, so "world" is the first word checked. A
                    // word that starts below indice is skipped even if indice falls inside it.
                    if (selectionStart < indice)
                    {
                        selectionStart += word.Length + 1;
                    }
                    else
                    {
                        this.txtText.SelectionStart = selectionStart;
                        this.txtText.SelectionLength = word.Length;
                        // Saves the word's current colour so the restyling below hands it back
                        // unchanged.
                        this.mErrorFontColor = this.txtText.SelectionColor;
                        // Only the selection is trimmed of trailing punctuation, so only that
                        // narrower range gets restyled. The word passed to Word is still word
                        // exactly as split.
                        while ((this.txtText.SelectionLength > 0) && char.IsPunctuation(this.txtText.Text.ToCharArray()[(selectionStart + this.txtText.SelectionLength) - 1]))
                        {
                            this.txtText.SelectionLength -= 1;
                        }
                        // The misspelled word stays selected for Suggerir, and break ends the
                        // walk, so at most one menu opens per call.
                        if (!this.CheckSpelling(word))
                        {
                            errorCount++;
                            this.Suggerir();
                            break;
                        }
                        // Rebuilding the font with Strikeout masked out clears a mark left by an
                        // earlier CheckSpelling() and keeps bold, italic and underline.
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, this.txtText.SelectionFont.Style & ~FontStyle.Strikeout);
                        this.txtText.SelectionColor = this.mErrorFontColor;
                        selectionStart += word.Length + 1;
                    }
                }
                if (errorCount > 0)
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                MessageBox.Show("Imposible verificar la ortografía. " + exception.Message + "\n\nDetalle:\n" + exception.ToString(), "Imposible verificar la ortografía.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                flag = false;
                ProjectData.ClearProjectError();
            }
            return flag;
        }

        /// <summary>
        /// Starts the suggestion walk at offset 0, so every word is eligible. It returns false as
        /// soon as a menu opens for an error, and the rest of the text is then checked as
        /// Menu_Click resumes the walk.
        /// </summary>
        public bool CheckSpellingSuggestAll()
        {
            bool flag = false;
            try
            {
                flag = this.CheckSpellingSugerencia(0);
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                MessageBox.Show("Imposible verificar la ortografía. " + exception.Message + "\n\nDetalle:\n" + exception.ToString(), "Imposible verificar la ortografía.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                flag = false;
                ProjectData.ClearProjectError();
            }
            return flag;
        }

        /// <summary>
        /// Checks every word in one pass without prompting. Misspelled words gain strike-through,
        /// correct ones lose it, and each keeps its own colour. Example: "Hola, mundo." gives
        /// "Hola," at 0 and "mundo." at 6; after trimming, the selections are 4 and 5 characters
        /// long, so the comma and the full stop are never restyled. The result is true only when no
        /// word failed, and it is stored in SpellingOK as well as returned.
        /// </summary>
        public bool CheckSpelling()
        {
            bool flag;
            try
            {
                int errorCount = 0;
                this.txtText.SelectionStart = 0;
                this.txtText.SelectionLength = this.txtText.Text.Length;
                int selectionStart = 0;
                foreach (string word in this.txtText.Text.Split(new char[0]))
                {
                    this.txtText.SelectionStart = selectionStart;
                    this.txtText.SelectionLength = word.Length;
                    this.mErrorFontColor = this.txtText.SelectionColor;
                    while ((this.txtText.SelectionLength > 0) && char.IsPunctuation(this.txtText.Text.ToCharArray()[(selectionStart + this.txtText.SelectionLength) - 1]))
                    {
                        this.txtText.SelectionLength -= 1;
                    }
                    if (this.CheckSpelling(word))
                    {
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, this.txtText.SelectionFont.Style & ~FontStyle.Strikeout);
                        this.txtText.SelectionColor = this.mErrorFontColor;
                    }
                    else
                    {
                        // Adds Strikeout to whatever style the word already has, so bold, italic
                        // and underline survive the mark.
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, this.txtText.SelectionFont.Style | FontStyle.Strikeout);
                        this.txtText.SelectionColor = this.mErrorFontColor;
                        errorCount++;
                    }
                    selectionStart += word.Length + 1;
                }
                if (errorCount > 0)
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                MessageBox.Show("Imposible verificar la ortografía. " + exception.Message + "\n\nDetalle:\n" + exception.ToString(), "Imposible verificar la ortografía.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                flag = false;
                ProjectData.ClearProjectError();
            }
            this.mSpellingOK = flag;
            return flag;
        }

        /// <summary>
        /// Switches between a read-only look and an editable look. In the read-only look the box
        /// and the border share one colour and the control leaves the tab order. In the editable
        /// look the box is white with a distinct border colour. Calling it with no argument selects
        /// the read-only look.
        /// </summary>
        public void EsConsulta(bool pEsconsulta = true)
        {
            if (pEsconsulta)
            {
                this.TextBox.BackColor = Color.FromArgb(230, 0xe7, 0xfd);
                this.BorderColor = Color.FromArgb(230, 0xe7, 0xfd);
                this.TextBox.ReadOnly = true;
                this.TabStop = false;
            }
            else
            {
                this.TextBox.BackColor = Color.White;
                this.BorderColor = Color.FromArgb(0x66, 0x99, 0xcc);
                this.TextBox.ReadOnly = false;
                this.TabStop = true;
            }
        }

        /// <summary>
        /// On Enter it saves the box's background and swaps in the value from GetBackColorFromForm;
        /// on Leave it restores the saved colour. Each Enter overwrites m_BackColor, so Enter and
        /// Leave must alternate for the original colour to come back.
        /// </summary>
        private void CambiarColorFondo(bool pActive)
        {
            if (pActive)
            {
                this.m_BackColor = this.txtText.BackColor;
                this.txtText.BackColor = (Color) this.GetBackColorFromForm();
            }
            else
            {
                this.txtText.BackColor = this.m_BackColor;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Colours the selected text, or the text typed next at the caret when nothing is selected.
        /// </summary>
        public void CambiarColorFuente(Color pColor)
        {
            this.txtText.SelectionColor = pColor;
        }

        /// <summary>
        /// pSize is parsed with the current culture, so a fractional size must use that culture's
        /// decimal separator, and an unparsable string throws. The selection's style is kept, and
        /// the selection must carry a single font because SelectionFont is null otherwise.
        /// </summary>
        public void CambiarFuenteAltura(string pFontName, string pSize)
        {
            this.txtText.SelectionFont = new Font(pFontName, float.Parse(pSize), this.txtText.SelectionFont.Style);
        }

        public string GetText()
        {
            return this.txtText.Text;
        }

        /// <summary>
        /// Expects RTF markup; SetNormalText takes plain text.
        /// </summary>
        public void SetText(string strpTexto)
        {
            this.txtText.Rtf = strpTexto;
        }

        public void SetNormalText(string strpTexto)
        {
            this.txtText.Text = strpTexto;
        }

        public string GetRitchText()
        {
            return this.txtText.Rtf;
        }

        /// <summary>
        /// Toggles Bold on the selection and keeps Italic and Underline. Each branch builds the
        /// style from those three flags alone, so Strikeout is not carried over. Example:
        /// Bold|Underline becomes Underline, and Italic becomes Bold|Italic.
        /// </summary>
        public void CambiarFuenteBOLD()
        {
            if (this.txtText.SelectionFont.Bold)
            {
                if (this.txtText.SelectionFont.Italic)
                {
                    if (this.txtText.SelectionFont.Underline)
                    {
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Italic | FontStyle.Underline);
                    }
                    else
                    {
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Italic);
                    }
                }
                else if (this.txtText.SelectionFont.Underline)
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Underline);
                }
                else
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Regular);
                }
            }
            else if (this.txtText.SelectionFont.Italic)
            {
                if (this.txtText.SelectionFont.Underline)
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, (FontStyle.Bold | FontStyle.Italic) | FontStyle.Underline);
                }
                else
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold | FontStyle.Italic);
                }
            }
            else if (this.txtText.SelectionFont.Underline)
            {
                this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold | FontStyle.Underline);
            }
            else
            {
                this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Toggles Italic in the same way, keeping Bold and Underline. Example: Bold|Italic becomes
        /// Bold, and Underline becomes Italic|Underline.
        /// </summary>
        public void CambiarFuenteITALIC()
        {
            if (this.txtText.SelectionFont.Italic)
            {
                if (this.txtText.SelectionFont.Bold)
                {
                    if (this.txtText.SelectionFont.Underline)
                    {
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold | FontStyle.Underline);
                    }
                    else
                    {
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold);
                    }
                }
                else if (this.txtText.SelectionFont.Underline)
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Underline);
                }
                else
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Regular);
                }
            }
            else if (this.txtText.SelectionFont.Bold)
            {
                if (this.txtText.SelectionFont.Underline)
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, (FontStyle.Bold | FontStyle.Italic) | FontStyle.Underline);
                }
                else
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold | FontStyle.Italic);
                }
            }
            else if (this.txtText.SelectionFont.Underline)
            {
                this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Italic | FontStyle.Underline);
            }
            else
            {
                this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Italic);
            }
        }

        /// <summary>
        /// Toggles Underline in the same way, keeping Bold and Italic. Example: Underline becomes
        /// Regular, and Bold becomes Bold|Underline.
        /// </summary>
        public void CambiarFuenteUNDERLINE()
        {
            if (this.txtText.SelectionFont.Underline)
            {
                if (this.txtText.SelectionFont.Bold)
                {
                    if (this.txtText.SelectionFont.Italic)
                    {
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold | FontStyle.Italic);
                    }
                    else
                    {
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold);
                    }
                }
                else if (this.txtText.SelectionFont.Italic)
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Italic);
                }
                else
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Regular);
                }
            }
            else if (this.txtText.SelectionFont.Bold)
            {
                if (this.txtText.SelectionFont.Italic)
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, (FontStyle.Bold | FontStyle.Italic) | FontStyle.Underline);
                }
                else
                {
                    this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold | FontStyle.Underline);
                }
            }
            else if (this.txtText.SelectionFont.Italic)
            {
                this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Italic | FontStyle.Underline);
            }
            else
            {
                this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Underline);
            }
        }

        /// <summary>
        /// Removes Strikeout from the current selection and keeps Bold, Italic and Underline; the
        /// font is rebuilt only when Strikeout is set.
        /// </summary>
        private void CambiarFuenteStrikeLine()
        {
            foreach (string word in this.txtText.Text.Split(new char[0]))
            {
                if (this.txtText.SelectionFont.Strikeout)
                {
                    if (this.txtText.SelectionFont.Bold)
                    {
                        if (this.txtText.SelectionFont.Italic)
                        {
                            if (this.txtText.SelectionFont.Underline)
                            {
                                this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, (FontStyle.Bold | FontStyle.Italic) | FontStyle.Underline);
                            }
                            else
                            {
                                this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold | FontStyle.Italic);
                            }
                        }
                        else if (this.txtText.SelectionFont.Underline)
                        {
                            this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold | FontStyle.Underline);
                        }
                        else
                        {
                            this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Bold);
                        }
                    }
                    else if (this.txtText.SelectionFont.Italic)
                    {
                        if (this.txtText.SelectionFont.Underline)
                        {
                            this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Italic | FontStyle.Underline);
                        }
                        else
                        {
                            this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Italic);
                        }
                    }
                    else if (this.txtText.SelectionFont.Underline)
                    {
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, FontStyle.Underline);
                    }
                    else
                    {
                        // With no other style set, the two-argument Font constructor gives a
                        // regular font.
                        this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size);
                    }
                }
            }
        }

        /// <summary>
        /// Applies to every paragraph the selection touches, or to the caret's paragraph.
        /// </summary>
        public void AlinearTextoLEFT()
        {
            this.txtText.SelectionAlignment = HorizontalAlignment.Left;
        }

        public void AlinearTextoRIGHT()
        {
            this.txtText.SelectionAlignment = HorizontalAlignment.Right;
        }

        public void AlinearTextoCENTER()
        {
            this.txtText.SelectionAlignment = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Fills the menu with Word's suggestions for the selected text, then adds separators and
        /// the Ignorar and Terminar commands. It is shown 10 px to the right of the point just
        /// after the selection, so it sits beside the flagged word.
        /// </summary>
        private bool Suggerir()
        {
            this.ctxMenu.MenuItems.Clear();
            bool flag = false;
            foreach (Microsoft.Office.Interop.Word.SpellingSuggestion suggestion in this.GetSpellingSuggestions(this.txtText.SelectedText))
            {
                this.ctxMenu.MenuItems.Add(suggestion.Name, this.wMenuHandler);
            }
            // Tested before the separators are added, so zero here means Word returned no
            // suggestions; the placeholder has no handler and does nothing when clicked.
            if (this.ctxMenu.MenuItems.Count == 0)
            {
                this.ctxMenu.MenuItems.Add("Sin sugerencias.");
            }
            this.ctxMenu.MenuItems.Add("-");
            this.ctxMenu.MenuItems.Add("Ignorar.", this.wMenuHandler);
            this.ctxMenu.MenuItems.Add("-");
            this.ctxMenu.MenuItems.Add("Terminar.", this.wMenuHandler);
            Point pos = this.txtText.GetPositionFromCharIndex(this.txtText.SelectionStart + this.txtText.SelectionLength);
            pos.X = pos.X + 10;
            this.ctxMenu.Show(this.txtText, pos);
            return flag;
        }

        /// <summary>
        /// On a right-click over text that is not all whitespace, selects the word under the
        /// pointer and shows Word's suggestions for it at the pointer; a click on whitespace shows
        /// nothing. This menu has no Terminar item, so picking a suggestion or Ignorar also resumes
        /// the suggestion walk after this word through Menu_Click.
        /// </summary>
        private void txtText_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button == MouseButtons.Right) && (Operators.CompareString(this.txtText.Text.Trim(), string.Empty, false) != 0))
                {
                    int selectionStart;
                    int selectionLength;
                    Point pos = new Point(e.X, e.Y);
                    selectionStart = this.txtText.GetCharIndexFromPosition(pos);
                    selectionLength = 1;
                    // The left scan stops only at whitespace, while the right scan also stops at
                    // punctuation other than an apostrophe. Example: in "hola mundo, bien", a
                    // click on the "u" at index 6 moves left to the "m" at 5 and right up to the
                    // comma at 10, selecting "mundo".
                    if (!char.IsWhiteSpace(this.txtText.Text.ToCharArray()[selectionStart]))
                    {
                        while ((selectionStart > 0) && !char.IsWhiteSpace(this.txtText.Text.ToCharArray()[selectionStart - 1]))
                        {
                            selectionStart--;
                            selectionLength++;
                        }
                        while (((selectionStart + selectionLength) < this.txtText.Text.Length) && !char.IsWhiteSpace(this.txtText.Text.ToCharArray()[selectionStart + selectionLength]) && (!char.IsPunctuation(this.txtText.Text.ToCharArray()[selectionStart + selectionLength]) || (this.txtText.Text.ToCharArray()[selectionStart + selectionLength] == '\'')))
                        {
                            selectionLength++;
                        }
                        this.txtText.SelectionStart = selectionStart;
                        this.txtText.SelectionLength = selectionLength;
                        this.ctxMenu.MenuItems.Clear();
                        foreach (Microsoft.Office.Interop.Word.SpellingSuggestion suggestion in this.GetSpellingSuggestions(this.txtText.SelectedText))
                        {
                            this.ctxMenu.MenuItems.Add(suggestion.Name, this.wMenuHandler);
                        }
                        if (this.ctxMenu.MenuItems.Count == 0)
                        {
                            this.ctxMenu.MenuItems.Add("Sin sugerencias.");
                        }
                        this.ctxMenu.MenuItems.Add("-");
                        this.ctxMenu.MenuItems.Add("Ignorar.", this.wMenuHandler);
                        this.ctxMenu.Show(this.txtText, pos);
                    }
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                MessageBox.Show("No se pudieron obtener sugerencias. " + exception.Message + "\n\nDetalle:\n" + exception.ToString(), "No se pudieron obtener sugerencias.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Clears strike-through on the selection, then replaces the selection with the clicked
        /// text unless it is Ignorar or Terminar. Any item except Terminar resumes the walk one
        /// character past the end of the selection. Example: "helo world" with "helo" selected and
        /// "hello" picked becomes "hello world" with the caret at 5, so the walk resumes at 6 and
        /// checks "world" next.
        /// </summary>
        private void Menu_Click(object sender, EventArgs e)
        {
            this.txtText.SelectionFont = new Font(this.txtText.SelectionFont.Name, this.txtText.SelectionFont.Size, this.txtText.SelectionFont.Style);
            this.CambiarFuenteStrikeLine();
            if (!(Operators.CompareString(((MenuItem) sender).Text, "Ignorar.", false) == 0) && !(Operators.CompareString(((MenuItem) sender).Text, "Terminar.", false) == 0))
            {
                this.txtText.SelectedText = ((MenuItem) sender).Text;
            }
            if (Operators.CompareString(((MenuItem) sender).Text, "Terminar.", false) != 0)
            {
                this.CheckSpellingSugerencia((this.txtText.SelectionStart + this.txtText.SelectionLength) + 1);
            }
        }

        /// <summary>
        /// Quits Word with saveChanges, originalFormat and routeDocument left at their defaults,
        /// and does so only if OnLoad created the instance. The cast to _Application selects the
        /// Quit method, because Application also exposes a Quit event.
        /// </summary>
        private void BraveniaTextCorrector_Disposed(object sender, EventArgs e)
        {
            object saveChanges = Missing.Value;
            object originalFormat = Missing.Value;
            object routeDocument = Missing.Value;
            if (this.wApp != null)
            {
                ((Microsoft.Office.Interop.Word._Application) this.wApp).Quit(ref saveChanges, ref originalFormat, ref routeDocument);
            }
        }

        /// <summary>
        /// Reached from both the control's and the inner box's Enter event.
        /// </summary>
        private void BraveniaTextCorrector_Enter(object sender, EventArgs e)
        {
            this.CambiarColorFondo(true);
        }

        /// <summary>
        /// Reached from both the control's and the inner box's Leave event.
        /// </summary>
        private void BraveniaTextCorrector_Leave(object sender, EventArgs e)
        {
            this.CambiarColorFondo(false);
        }

        /// <summary>
        /// Its values 0 and 1 are what m_Languaje stores.
        /// </summary>
        public enum LanguajeDictionary
        {
            EnglishUS,
            Spanish
        }
    }
}
