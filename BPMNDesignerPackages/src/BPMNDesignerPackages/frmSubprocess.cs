/*
 * A modal dialog that shows a subprocess's id read-only and lets the user rename it; ACTNAME is
 * replaced only when the accepted name is not blank.
 */
using System;
using System.Windows.Forms;
using BPMNDesignerPackages.Base;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Configuración de un subproceso: su nombre.
    /// </summary>
    public class frmSubprocess : DialogForm
    {
        public string ACTID { get; set; }
        public string ACTNAME { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            DialogLayout oLayout = new DialogLayout(this, "Configuración del subproceso");
            // The id is shown for reference only, so this dialog never changes ACTID.
            oLayout.AddText("Id", ACTID, false).ReadOnly = true;
            TextBox txtName = oLayout.AddText("Nombre", ACTNAME, false);
            oLayout.AddButtons(delegate
            {
                // Whitespace-only input is rejected without touching ACTNAME or setting
                // DialogResult.
                if (txtName.Text.Trim() == "") return;
                ACTNAME = txtName.Text.Trim();
                DialogResult = DialogResult.OK;
            });
            base.OnLoad(e);
        }
    }
}
