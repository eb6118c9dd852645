/*
 * A modal dialog that edits a Workflow Foundation dispatcher's script; EventMSGReturn holds the
 * original script until the user accepts, then the edited text.
 */
using System;
using System.Windows.Forms;
using BPMNDesignerPackages.Base;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Edita el script de un despachador Workflow Foundation; EventMSGReturn es el script aceptado.
    /// </summary>
    public class frmWWFEdit : DialogForm
    {
        public string EventMSGSCRIPT { get; set; }
        public string EventMSGReturn { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            // Seeding the result with the incoming script means a cancelled dialog returns the
            // original script instead of null.
            EventMSGReturn = EventMSGSCRIPT;
            DialogLayout oLayout = new DialogLayout(this, "WorkFlow Foundation");
            TextBox txtScript = oLayout.AddText("Script", EventMSGSCRIPT, true);
            oLayout.AddButtons(delegate
            {
                // No validation here: empty text is accepted as the new script.
                EventMSGReturn = txtScript.Text;
                DialogResult = DialogResult.OK;
            });
            base.OnLoad(e);
        }
    }
}
