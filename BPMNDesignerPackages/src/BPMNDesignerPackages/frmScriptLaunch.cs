/*
 * A modal dialog that edits a Robot Script dispatcher's name, description, script and condition.
 * Callers fill the EventMSG properties, show the form, and read the properties back; they are
 * overwritten only when the accept handler runs with a non-blank name.
 */
using System;
using System.Windows.Forms;
using BPMNDesignerPackages.Base;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Configuración de un despachador Robot Script: nombre, descripción, script y condición.
    /// </summary>
    public class frmScriptLaunch : DialogForm
    {
        public string EventMSGID { get; set; }
        public string EventMSGNAME { get; set; }
        public string EventMSGDESCRIPTION { get; set; }
        public string EventMSGSCRIPT { get; set; }
        public string EventMSGCONDITION { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            DialogLayout oLayout = new DialogLayout(this, "Robot Script");
            TextBox txtName = oLayout.AddText("Nombre", EventMSGNAME, false);
            TextBox txtDescription = oLayout.AddText("Descripción", EventMSGDESCRIPTION, false);
            TextBox txtScript = oLayout.AddText("Script", EventMSGSCRIPT, true);
            TextBox txtCondition = oLayout.AddText("Condición", EventMSGCONDITION, true);
            oLayout.AddButtons(delegate
            {
                // A blank or whitespace-only name cancels the accept. No property is written and
                // DialogResult is left unset, so every value stays as the caller passed it in.
                if (txtName.Text.Trim() == "") return;
                // Only the name is trimmed; description, script and condition are stored exactly
                // as typed.
                EventMSGNAME = txtName.Text.Trim();
                EventMSGDESCRIPTION = txtDescription.Text;
                EventMSGSCRIPT = txtScript.Text;
                EventMSGCONDITION = txtCondition.Text;
                DialogResult = DialogResult.OK;
            });
            // base.OnLoad raises the Load event, so it runs after the layout is built and Load
            // handlers see the finished controls.
            base.OnLoad(e);
        }
    }
}
