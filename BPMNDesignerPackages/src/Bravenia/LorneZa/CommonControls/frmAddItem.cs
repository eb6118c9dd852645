/*
 * Collects one item name in a small modal dialog used both to create an item and to rename one, as
 * chosen by InitializeOnMode before the form loads. Keystrokes and pasted text are filtered
 * against the same character pattern. The OK path trims the text and rejects an empty result. On
 * success it leaves the name in NameItem with DialogResult.OK for the caller.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using BPMNDesignerPackages.Properties;
using System.ComponentModel;
using System.Text;

namespace Bravenia.LorneZa.CommonControls
{
    public partial class frmAddItem : Form
    {
        #region Resources
        /// <summary>
        /// Each character is tested alone against this class. It allows ASCII letters and digits,
        /// lowercase á é í ó ú, ñ, Ñ and whitespace. The '|' separators are also literal members
        /// inside the brackets. Uppercase accented vowels do not match.
        /// </summary>
        private const string REGEX_NAME = "^[a-zA-Z0-9|á|é|í|ó|ú|ñ|Ñ|\\s]+$";

        #endregion

        #region Enums
        public enum InitializeMode
        {
            Create,
            Update
        }
        #endregion

        #region Private Variables
        private String nameItem;
        private InitializeMode initializeMode;
        private ComponentResourceManager m_oResources;
        #endregion

        #region Public Properties
        public string NameItem
        {
            get { return nameItem; }
            set { nameItem = value; }
        }

        /// <summary>
        /// Load reads this, so it must be set before the form is shown; if it is never set it keeps
        /// the default Create.
        /// </summary>
        public InitializeMode InitializeOnMode
        {
            get { return initializeMode; }
            set { initializeMode = value; }
        }
        #endregion

        #region Constructors
        public frmAddItem()
        {
            // The culture is switched before the resource manager and InitializeComponent run, so
            // the designer resources and later GetString calls resolve the Spanish entries.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            m_oResources = new ComponentResourceManager(GetType());

            InitializeComponent();
        }
        #endregion

        #region Events
        private void frmAddItem_Load(object sender, EventArgs e)
        {
            switch (initializeMode)
            {
                case InitializeMode.Create:
                    {
                        Text = m_oResources.GetString("zCrearNuevoItem");
                        btnCreate.Text = m_oResources.GetString("zCrear");
                        break;
                    }
                case InitializeMode.Update:
                    {
                        Text = m_oResources.GetString("zEditarItem");
                        btnCreate.Text = m_oResources.GetString("zGuardar");
                        // The caller's NameItem is shown fully selected, so typing replaces it.
                        txtNameItem.Text = NameItem;
                        txtNameItem.SelectAll();
                        break;
                    }
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // NameItem is overwritten before validation, so a rejected attempt still changes it; a
            // whitespace-only entry trims to empty and fails.
            NameItem = txtNameItem.Text.Trim();           
            if (!ValidName())
                return;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private bool ValidName()
        {
            bool oIsValid = true;
            if (String.IsNullOrEmpty(txtNameItem.Text.Trim()))
            {
                MessageBox.Show(m_oResources.GetString("zFaltaNombre"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNameItem.Focus();
                oIsValid = false;
            }
            
            return oIsValid;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void txtNameItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter and Escape press the dialog buttons directly, and the character still falls
            // through to the filter below.
            if (e.KeyChar == ((char)Keys.Enter))
            {
                btnCreate_Click(null, null);
            }

            if (e.KeyChar == ((char)Keys.Escape))
            {
                btnCancel_Click(null, null);
            }

            // These control characters return before the pattern test, so deleting and clipboard
            // shortcuts keep working.
            if (e.KeyChar == ((char)Keys.Back)) return; //Retroceso
            if (e.KeyChar == ((char)24)) return; //Cortar
            if (e.KeyChar == ((char)22)) return; //Pegar
            if (e.KeyChar == ((char)3)) return; //Copiar

            // Any other failing character, such as '-' or '.', is swallowed.
            if (!Regex.IsMatch(e.KeyChar.ToString(), REGEX_NAME))
            {
                e.Handled = true;
            }

        }

        private void txtNameItem_TextChanged(object sender, EventArgs e)
        {
            // Paste bypasses KeyPress, so the whole text is rebuilt from matching characters only;
            // pasting "Año-1" leaves "Año1".
            StringBuilder oStr = new StringBuilder();
            
            for (int i = 0; i < txtNameItem.Text.Length; i++)
			{
			    char oChar = txtNameItem.Text[i];
                if (Regex.IsMatch(oChar.ToString(), REGEX_NAME))
			    {
			        oStr.Append(txtNameItem.Text[i].ToString ());
			    }
			}

            txtNameItem.Text = oStr.ToString();
        }
        #endregion
    }
}
