/*
 * Builds a VBScript EvalCondition function that compares one named attribute, wrapped in
 * DataRiver(...), with a value using the chosen operator, and stores it in CondOrReturn when
 * accepted.
 */
using System;
using System.Windows.Forms;
using BPMNDesignerPackages.Base;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Asistente de condición OR: arma la función VBScript EvalCondition sobre un atributo.
    /// CondOrReturn queda vacío si se cancela.
    /// </summary>
    public class frmConditionWizard : DialogForm
    {
        public string CondOrReturn { get; private set; }

        public frmConditionWizard()
        {
            CondOrReturn = "";
        }

        protected override void OnLoad(EventArgs e)
        {
            DialogLayout oLayout = new DialogLayout(this, "Asistente de condiciones");
            TextBox txtAttribute = oLayout.AddText("Atributo", "", false);
            ComboBox cboOperator = oLayout.AddCombo("Operador", "=", "<>", ">", ">=", "<", "<=");
            cboOperator.SelectedIndex = 0;
            TextBox txtValue = oLayout.AddText("Valor", "", false);
            oLayout.AddButtons(delegate
            {
                // An empty attribute leaves the dialog open with nothing returned.
                if (txtAttribute.Text.Trim() == "") return;
                // The value is always quoted and its quotes are doubled: attribute Amount,
                // operator > and value 5"x give (DataRiver("Amount") > "5""x").
                CondOrReturn = "Function EvalCondition\r\n        EvalCondition = (DataRiver(\"" + txtAttribute.Text.Trim() + "\") " + cboOperator.SelectedItem + " \"" + txtValue.Text.Replace("\"", "\"\"") + "\")\r\n    End Function";
                DialogResult = DialogResult.OK;
            });
            base.OnLoad(e);
        }
    }
}
