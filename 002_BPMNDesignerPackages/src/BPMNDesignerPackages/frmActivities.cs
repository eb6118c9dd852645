using System;
using System.Windows.Forms;
using BPMNDesignerPackages.Base;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Configuración de una actividad. ACTRESULT: descripción, nombre, tipo, vencimiento e instrucciones;
    /// queda con valores null si se cancela.
    /// </summary>
    public class frmActivities : DialogForm
    {
        public string ACTDESCRIPTION { get; set; }
        public string ACTID { get; set; }
        public string ACTNAME { get; set; }
        public string ACTGUID { get; set; }
        public string ACTTYPE { get; set; }
        public string ACTDUE { get; set; }
        public string ACTINSDESCRIPTION { get; set; }
        public string ACTINIT { get; set; }
        public string[] ACTRESULT { get; private set; }

        public frmActivities()
        {
            ACTRESULT = new string[5];
        }

        protected override void OnLoad(EventArgs e)
        {
            DialogLayout oLayout = new DialogLayout(this, "Configuración de la actividad");
            oLayout.AddText("Id", ACTID, false).ReadOnly = true;
            TextBox txtName = oLayout.AddText("Nombre", ACTNAME, false);
            TextBox txtDescription = oLayout.AddText("Descripción", ACTDESCRIPTION, true);
            ComboBox cboType = oLayout.AddCombo("Tipo", "Manual", "Automática");
            cboType.SelectedIndex = ACTTYPE == "Automatic" ? 1 : 0;
            TextBox txtDue = oLayout.AddText("Vencimiento", ACTDUE, false);
            TextBox txtInstructions = oLayout.AddText("Instrucciones", ACTINSDESCRIPTION, true);
            oLayout.AddButtons(delegate
            {
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("El nombre de la actividad es obligatorio.", "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ACTRESULT = new string[] { txtDescription.Text, txtName.Text.Trim(), cboType.SelectedIndex == 0 ? "Manual" : "Automatica", txtDue.Text, txtInstructions.Text };
                DialogResult = DialogResult.OK;
            });
            base.OnLoad(e);
        }
    }
}
