using System;
using System.Windows.Forms;
using BPMNDesignerPackages.Base;
using BPMNDesignerPackages.Service;
using JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules;

namespace BPMNDesignerPackages
{
    using BusinessRules = JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules.BusinessRules;

    /// <summary>
    /// Elige una regla de negocio del servidor para una condición OR. BRuleConfiguration es la función
    /// VBScript que evalúa la regla (marcada con "'*Rule Id ="), BRuleId su id; vacíos si se cancela.
    /// </summary>
    public class frmBRules : DialogForm
    {
        public string BRuleConfiguration { get; private set; }
        public string BRuleId { get; private set; }

        public frmBRules()
        {
            BRuleConfiguration = "";
            BRuleId = "";
        }

        protected override void OnLoad(EventArgs e)
        {
            BusinessRules oRules = new PxyService().BusinessRulesGetAll();
            DialogLayout oLayout = new DialogLayout(this, "Reglas de negocio");
            ComboBox cboRules = oLayout.AddCombo("Regla", oRules.BusinessRule ?? new BusinessRulesBusinessRule[0]);
            cboRules.DisplayMember = "Name";
            if (cboRules.Items.Count > 0) cboRules.SelectedIndex = 0;
            oLayout.AddButtons(delegate
            {
                BusinessRulesBusinessRule oRule = cboRules.SelectedItem as BusinessRulesBusinessRule;
                if (oRule == null) return;
                BRuleId = oRule.code.ToString();
                BRuleConfiguration = "'*Rule Id = " + BRuleId.PadRight(9, '*') + "'/\r\n    Function EvalCondition\r\n        EvalCondition = BRULE(" + BRuleId + ")\r\n    End Function";
                DialogResult = DialogResult.OK;
            });
            base.OnLoad(e);
        }
    }
}
