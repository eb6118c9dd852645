/*
 * Lets the user pick one business rule from the list returned by BusinessRulesGetAll. On OK it
 * sets Name and BRuleConfiguration from that rule; a cancel leaves both as the caller set them.
 * Name hides Form.Name, so setting it does not rename the form.
 */
using System;
using System.Windows.Forms;
using BPMNDesignerPackages.Base;
using BPMNDesignerPackages.Service;
using JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules;

namespace BPMNDesignerPackages
{
    using BusinessRules = JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules.BusinessRules;

    /// <summary>
    /// Elige la regla de negocio de un despachador: Name es su nombre y BRuleConfiguration
    /// "&lt;BusinessRule&gt;&lt;Id/&gt;&lt;Definition/&gt;&lt;/BusinessRule&gt;".
    /// </summary>
    public class frmScriptBusinessRules : DialogForm
    {
        public string BRuleConfiguration { get; set; }
        public new string Name { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            BusinessRules oRules = new PxyService().BusinessRulesGetAll();
            DialogLayout oLayout = new DialogLayout(this, "Regla de negocio");
            ComboBox cboRules = oLayout.AddCombo("Regla", oRules.BusinessRule ?? new BusinessRulesBusinessRule[0]);
            cboRules.DisplayMember = "Name";
            // The rule whose Name equals the incoming Name is preselected, the last one if several
            // match; otherwise the first rule is selected.
            foreach (BusinessRulesBusinessRule oRule in cboRules.Items)
            {
                if (oRule.Name == Name) cboRules.SelectedItem = oRule;
            }
            if (cboRules.SelectedIndex < 0 && cboRules.Items.Count > 0) cboRules.SelectedIndex = 0;
            oLayout.AddButtons(delegate
            {
                BusinessRulesBusinessRule oRule = cboRules.SelectedItem as BusinessRulesBusinessRule;
                // With an empty list nothing is selected, so OK leaves the dialog open.
                if (oRule == null) return;
                Name = oRule.Name;
                // A rule with code 12 gives
                // <BusinessRule><Id>12</Id><Definition></Definition></BusinessRule>.
                BRuleConfiguration = "<BusinessRule><Id>" + oRule.code + "</Id><Definition></Definition></BusinessRule>";
                DialogResult = DialogResult.OK;
            });
            base.OnLoad(e);
        }
    }
}
