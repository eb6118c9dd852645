/*
 * Provides a documentation editor control that keeps a Spanish and an English rich-text editor
 * stacked on one tab and shows one at a time, chosen through the language combo box. Each toolbar
 * action (font, size, bold, italic, underline, alignment, color, spelling) tests
 * rtxtDocumentation.Visible to decide which editor it acts on, so that visibility flag is the
 * shared "current language" state. SetTexto reads a Description/Languages XML block and loads each
 * language's Description into its editor, and GetTextoRtf turns the editors back into Language
 * elements flagged with the current default language. The Load handler must run before the style,
 * font and language controls are usable, because it sets the button Tags, fills the font and
 * language lists and selects the initial editor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Xml;

using Microsoft.VisualStudio.Modeling;
using Bravenia.LorneZa.CommonControls.Documentation;

namespace Bravenia.LorneZa.CommonControls.Documentation
{
    public partial class BraveniaDesignerDocument : UserControl
   {
        /// <summary>
        /// Values double as item indexes in cboLanguages: the Load handler adds Spanish first
        /// (index 0) and English second (index 1), and GetLanguageSelected maps the indexes back
        /// through this enum.
        /// </summary>
        private enum DefaultLenguague : int { Spanish, English }
        private IServiceProvider serviceProvider = null;
        private Store store = null;
        private Guid guid = Guid.Empty;
       private System.ComponentModel.ComponentResourceManager m_oResources =null;
       private Bitmap m_BusinessProcessImage=  null;
       /// <summary>
       /// Language written with Default 1 by GetTextoRtf; it changes only through
       /// btnLanguageDefault_Click, and the parameterless constructor relies on this initializer.
       /// </summary>
       private string szLanguageDefault="Spanish";


       public Bitmap BusinessProcessImage
       {
           get { return m_BusinessProcessImage;}
           set { m_BusinessProcessImage = value; }
       }

       public string BusinessProcessName { get; set; }

        #region Propiedades
        public Store DesignerStore
        {
            get { return store; }
            set { store = value; }
        }

        public Guid DesignerGuid
        {
            get { return guid; }
            set { guid = value; }
        }
        #endregion

        #region Constructores
        /// <summary>
        /// Forces es-ES culture on the calling thread before the resource manager is built, so
        /// later m_oResources.GetString lookups without a culture resolve against the Spanish UI
        /// culture; this affects everything else running on that thread too.
        /// </summary>
        public BraveniaDesignerDocument(IServiceProvider provider)
        {//constructor
            this.serviceProvider = provider;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            szLanguageDefault = "Spanish";
            InitializeComponent(); 
        }
        public BraveniaDesignerDocument()
        {//constructor
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            InitializeComponent();
        
        }

        #endregion

        /// <summary>
        /// Setting SelectedIndex on the combo boxes below raises their SelectedIndexChanged
        /// handlers during Load, so the font, size and language handlers all run once here.
        /// </summary>
        private void JalrevikDesignerDocument_Load(object sender, EventArgs e)
        {
            btnBold.Tag = "0";
            btnItalic.Tag = "0";
            btnUnder.Tag = "0";

            cboFontSize.SelectedIndex = 3;
            foreach (FontFamily oFont in FontFamily.Families)
            { //Carga de la lista de fuentes
                cboFont.Items.Add(oFont.GetName(1));
            }
            // Index 2 needs at least three installed font families; the size index 3 was chosen
            // first so both combo texts are set before CambiarFuenteAltura is applied to both
            // editors.
            cboFont.SelectedIndex = 2;

            rtxtDocumentation.CambiarFuenteAltura(cboFont.Text, cboFontSize.Text);
            rtxtdocumentationENG.CambiarFuenteAltura(cboFont.Text, cboFontSize.Text);

            rtxtDocumentation.Visible =true;
            rtxtdocumentationENG.Visible =false;

            // Localized names come from the resources when present; otherwise the English keyword
            // is shown, and either way the item position, not its text, identifies the language.
            if (m_oResources.GetString("zSpanish") != null)
            {
                this.cboLanguages.Items.Add(m_oResources.GetString("zSpanish"));
            }
            else
            {
                this.cboLanguages.Items.Add("Spanish");
            }

            if (m_oResources.GetString("zEnglish") != null)
            {
                this.cboLanguages.Items.Add(m_oResources.GetString("zEnglish"));
            }
            else
            {
                this.cboLanguages.Items.Add("English");
            }


            // Selecting the default index fires cboLanguages_SelectedIndexChanged, which makes the
            // matching editor visible.
            if(szLanguageDefault.ToLower()=="Spanish".ToLower())
            {
                this.cboLanguages.SelectedIndex=(int)DefaultLenguague.Spanish;
            }
            else
            {
                this.cboLanguages.SelectedIndex=(int)DefaultLenguague.English;
            }
        }

        /// <summary>
        /// The new font is applied only when the visible editor already holds text; an empty editor
        /// is left unchanged, and any failure is shown as the zAvisoEstilos message.
        /// </summary>
        private void cboFont_SelectedIndexChanged(object sender, EventArgs e)
        {
           try
           {
              if (rtxtDocumentation.Visible)
              {
                 if (this.rtxtDocumentation.GetText() != "")
                 {
                    this.rtxtDocumentation.CambiarFuenteAltura(cboFont.Text, cboFontSize.Text);
                 }
              }
              else
              {
                 if (this.rtxtdocumentationENG.GetText() != "")
                 {
                    this.rtxtdocumentationENG.CambiarFuenteAltura(cboFont.Text, cboFontSize.Text);
                 }
              }
           }
           catch (Exception)
           {
              MessageBox.Show(m_oResources.GetString("zAvisoEstilos"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
           }
        }

        /// <summary>
        /// Mirrors cboFont_SelectedIndexChanged: both pass the current font name and size text
        /// together, so changing either combo reapplies both values.
        /// </summary>
        private void cboFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
           try
           {
              if (rtxtDocumentation.Visible)
              {
                 if (this.rtxtDocumentation.GetText() != "")
                 {
                    this.rtxtDocumentation.CambiarFuenteAltura(cboFont.Text, cboFontSize.Text);
                 }
              }
              else
              {
                 if (this.rtxtdocumentationENG.GetText() != "")
                 {
                    this.rtxtdocumentationENG.CambiarFuenteAltura(cboFont.Text, cboFontSize.Text);
                 }
              }
           }
           catch (Exception)
           {
              MessageBox.Show(m_oResources.GetString("zAvisoEstilos"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
           }
        }


		/// <summary>
		/// Swaps the button image with the hidden aux1 button so the pair of images alternates on
		/// each click, then flips Tag between "0" and "1" before toggling bold in the visible
		/// editor.
		/// </summary>
		private void btnBold_Click(object sender, EventArgs e)
		{
           try
           {
			// A new Bitmap copy is taken before aux1.Image is overwritten, so the old aux1 image
			// survives the swap.
			Bitmap swappedImage = new Bitmap(aux1.Image);
			aux1.Image =btnBold.Image;
			btnBold.Image = swappedImage;

            if (btnBold.Tag.ToString() == "0")
            {
               btnBold.Tag = "1";
            }
            else
            {
               btnBold.Tag = "0";
            }
            if (rtxtDocumentation.Visible)
               this.rtxtDocumentation.CambiarFuenteBOLD();
            else
                this.rtxtdocumentationENG.CambiarFuenteBOLD();
            
            }
           catch (Exception)
           {
              MessageBox.Show(m_oResources.GetString("zAvisoEstilos"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
           }
			

		}

		/// <summary>
		/// Same swap-and-toggle pattern as btnBold_Click, using aux2 as the image store for italic.
		/// </summary>
		private void btnItalic_Click(object sender, EventArgs e)
		{
           try
           {
              Bitmap swappedImage = new Bitmap(aux2.Image);
			aux2.Image =btnItalic.Image;
			btnItalic.Image = swappedImage;

            if (btnItalic.Tag.ToString() == "0")
            {
               btnItalic.Tag = "1";
            }
            else
            {
               btnItalic.Tag = "0";
            }

            if (rtxtDocumentation.Visible)
               this.rtxtDocumentation.CambiarFuenteITALIC();
            else
               this.rtxtdocumentationENG.CambiarFuenteITALIC();
            }
           catch (Exception)
           {
              MessageBox.Show(m_oResources.GetString("zAvisoEstilos"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
           }



		}

		/// <summary>
		/// Same swap-and-toggle pattern as btnBold_Click, using aux3 as the image store for
		/// underline.
		/// </summary>
		private void btnUnder_Click(object sender, EventArgs e)
		{
           try
           {
			Bitmap swappedImage = new Bitmap(aux3.Image);
			aux3.Image =btnUnder.Image;
			btnUnder.Image = swappedImage;
            if (btnUnder.Tag.ToString() == "0")
            {
               btnUnder.Tag = "1";
            }
            else
            {
               btnUnder.Tag = "0";
            }

            if (rtxtDocumentation.Visible)
                rtxtDocumentation.CambiarFuenteUNDERLINE();
            else
               rtxtdocumentationENG.CambiarFuenteUNDERLINE();
            }
           catch (Exception)
           {
              MessageBox.Show(m_oResources.GetString("zAvisoEstilos"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
           }

		}

		private void btnLeft_Click(object sender, EventArgs e)
		{
           if (rtxtDocumentation.Visible)
               rtxtDocumentation.AlinearTextoLEFT();
           else
               rtxtdocumentationENG.AlinearTextoLEFT();
        }

		private void btnCenter_Click(object sender, EventArgs e)
		{
           if (rtxtDocumentation.Visible)
               rtxtDocumentation.AlinearTextoCENTER();
           else
               rtxtdocumentationENG.AlinearTextoCENTER();

		}

		private void btnRight_Click(object sender, EventArgs e)
		{
           if (rtxtDocumentation.Visible)
               rtxtDocumentation.AlinearTextoRIGHT();
           else
               rtxtdocumentationENG.AlinearTextoRIGHT();

		}

		/// <summary>
		/// The dialog result is not checked, so on Cancel ColorDiag.Color keeps its previous value
		/// and that color is applied to the visible editor.
		/// </summary>
		private void btnColor_Click(object sender, EventArgs e)
		{
			ColorDiag.ShowDialog();
           if (rtxtDocumentation.Visible)
               rtxtDocumentation.CambiarColorFuente(ColorDiag.Color);
           else
               rtxtdocumentationENG.CambiarColorFuente(ColorDiag.Color);

		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
           if (rtxtDocumentation.Visible)
               rtxtDocumentation.CheckSpellingSuggestAll();
           else
               rtxtdocumentationENG.CheckSpellingSuggestAll();
		}

       /// <summary>
       /// Each editor gets the Description stored for its LanguageId; a missing language or bad XML
       /// yields the empty RTF from GetDocByLanguage.
       /// </summary>
       public void SetTexto(string szptexto)
       {
          this.rtxtDocumentation.SetText(GetDocByLanguage(szptexto, "Spanish"));
          this.rtxtdocumentationENG.SetText(GetDocByLanguage(szptexto, "English"));
       }

       /// <summary>
       /// Resets the three style buttons to off, then loads plain text into the Spanish editor
       /// only; the English editor is untouched.
       /// </summary>
       public void SetTextoNormal(string szptexto)
       {
           this.CheckStyleButtons();
           //Carga de la proriedad con el texto sin procesar de los nodos
           rtxtDocumentation.SetNormalText(szptexto);
       }

       /// <summary>
       /// Returns only the Language elements, without the Description/Languages wrapper that
       /// GetDocByLanguage searches for; an empty editor contributes no element.
       /// </summary>
       public string GetTextoRtf()
       {
          string szXml = GenNodeLanguages(rtxtDocumentation.GetRitchText(), "Spanish", this.szLanguageDefault)
              + GenNodeLanguages(rtxtdocumentationENG.GetRitchText(), "English", this.szLanguageDefault);

          return szXml;
       }

       public void SetTabDocDescription(string pszDescription)
       {

          this.tabDocument.Text = pszDescription;

       }

       /// <summary>
       /// Records the language currently shown as the default; the choice only shows up in the
       /// Default flags of the next GetTextoRtf call.
       /// </summary>
       private void btnLanguageDefault_Click(object sender, EventArgs e)
       {
          this.szLanguageDefault = this.GetLanguageSelected();

       }

       /// <summary>
       /// Compares the returned keyword, not the localized combo text, so any index other than 0
       /// shows the English editor.
       /// </summary>
       private void cboLanguages_SelectedIndexChanged(object sender, EventArgs e)
       {
          if (this.GetLanguageSelected().ToLower() == "spanish")
          {
             this.rtxtDocumentation.Visible=true;
             this.rtxtdocumentationENG.Visible = false;
          }
          else
          {
             this.rtxtDocumentation.Visible = false;
             this.rtxtdocumentationENG.Visible= true;
          }
       }

       #region metodos privados
       /// <summary>
       /// Example: GenNodeLanguages(rtf, "English", "Spanish") yields one Language element with
       /// LanguageId English, the rtf inside CDATA and Default 0; with pszLanguageDefault "english"
       /// the case-insensitive match gives Default 1. An empty first argument returns "".
       /// </summary>
       private string GenNodeLanguages(string pszInsDesSpanish, string pszLanguage, string pszLanguageDefault)
       {
          string pszxMLL = "";
          string pszxMLES = "";
          string pszDefault = "0";
          if (pszInsDesSpanish != "")
          {

             if (pszLanguage.ToLower() == pszLanguageDefault.ToLower())
             {
                pszDefault = "1";
             }
             pszxMLL = "<Language>" +
                                "\r\n\t\t\t\t\t\t\t\t" + "<LanguageId><![CDATA[" + pszLanguage + "]]></LanguageId>" +
                                "\r\n\t\t\t\t\t\t\t\t" + "<Description><![CDATA[" + pszInsDesSpanish + "]]></Description>" +
                                "\r\n\t\t\t\t\t\t\t\t" + "<Default>" + pszDefault + "</Default>" +
                    "\r\n\t\t\t\t\t\t\t" + "</Language>";
             pszxMLES = pszxMLL + pszxMLES;
          }
          return pszxMLES;

       }

       /// <summary>
       /// Example: for an XML block whose only Language has LanguageId English, asking for
       /// "English" returns its Description text, while asking for "Spanish" gets a null node,
       /// throws on InnerText, shows zBadLoadDoc and returns the empty RTF.
       /// </summary>
       private string GetDocByLanguage(string pszDescription, string pszLanguage)
       {
          string pszData = "";
          XmlDocument doc = new XmlDocument();
          // A null XmlResolver stops LoadXml from resolving external DTDs or entities.
          doc.XmlResolver = null;
          try
          {
             // An empty string or an empty Languages wrapper skips parsing and returns a minimal
             // empty RTF document.
             if (pszDescription != "" && pszDescription != "<Description><Languages></Languages></Description>")
             {

                doc.LoadXml(pszDescription);

                pszData = doc.SelectSingleNode("Description/Languages/Language[LanguageId='" + pszLanguage + "']/Description").InnerText;


                doc = null;
             }
             else
             {
                pszData = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082\\uc1 }\\r\\n";
             }
          }
          catch (Exception)
          {
             MessageBox.Show(m_oResources.GetString("zBadLoadDoc"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
             pszData = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082\\uc1 }\\r\\n";
          }
          return pszData;
       }


       /// <summary>
       /// Expects a single Language root element rather than the full Description wrapper; unlike
       /// GetDocByLanguage it has no try block, so parse errors and a missing node propagate to the
       /// caller.
       /// </summary>
       private string GetDescByLanguage(string pszDescription, string pszLanguage)
       {
          string pszData = "";
          XmlDocument doc = new XmlDocument();
          doc.XmlResolver = null;
          if (pszDescription != "")
          {
             doc.LoadXml(pszDescription);

             pszData = doc.SelectSingleNode("Language[LanguageId='" + pszLanguage + "']/Description").InnerText;

             doc = null;
          }
          else
          {
             pszData = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082\\uc1 }\\r\\n";
          }
          return pszData;
       }
       #endregion

       private void cboLanguages_Click(object sender, EventArgs e)
       {

       }

        /// <summary>
        /// Index 0 gives "Spanish", index 1 "English"; any other index, such as -1 when nothing is
        /// selected, falls back to szLanguageDefault.
        /// </summary>
        private string GetLanguageSelected()
        {
            switch (this.cboLanguages.SelectedIndex)
            {
                case (int)DefaultLenguague.Spanish:
                    return "Spanish";
                case (int)DefaultLenguague.English:
                    return "English";
                default:
                    return this.szLanguageDefault;
            }
        }
        /// <summary>
        /// Undoes any active style button by repeating its image swap with the matching aux button
        /// and setting Tag back to "0"; it only changes the buttons and does not touch the editors'
        /// formatting.
        /// </summary>
        private void CheckStyleButtons()
       {
           //BOLD
           if (this.btnBold.Tag.ToString() == "1")
           {
               Bitmap swappedImage = new Bitmap(aux1.Image);
               aux1.Image = btnBold.Image;
               btnBold.Image = swappedImage;
               btnBold.Tag = "0";
           }
           //Italic
           if (btnItalic.Tag.ToString() == "1")
           {
               Bitmap swappedImage = new Bitmap(aux2.Image);
               aux2.Image = btnItalic.Image;
               btnItalic.Image = swappedImage;
               btnItalic.Tag = "0";
           }
           //UNDERLINE
           if (btnUnder.Tag.ToString() == "1")
           {
               Bitmap swappedImage = new Bitmap(aux3.Image);
               aux3.Image = btnUnder.Image;
               btnUnder.Image = swappedImage;
               btnUnder.Tag = "0";
           }
       
       }

       private void rtxtDocumentation_KeyPress(object sender, KeyPressEventArgs e)
       {
       
       }

       private void btncopy_Click(object sender, EventArgs e)
       {
         
       }

       /// <summary>
       /// Runs the spelling check with suggestions on the visible editor, like
       /// toolStripButton1_Click.
       /// </summary>
       private void toolStripButton2_Click(object sender, EventArgs e)
       {
           if (rtxtDocumentation.Visible)
               rtxtDocumentation.CheckSpellingSuggestAll();
           else
               rtxtdocumentationENG.CheckSpellingSuggestAll();
       }

       private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
       {

       }
	}
}
