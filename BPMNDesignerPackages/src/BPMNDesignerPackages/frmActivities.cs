/*
 * Edits one activity in a modal dialog. OnLoad builds the fields from the ACT* input properties.
 * The OK handler validates them and writes ACTRESULT before closing. ACTRESULT holds description,
 * name, type, due XML and instructions XML, in that order.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BPMNDesignerPackages.Base;
using BPMNDesignerPackages.Service;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Configuración de una actividad. ACTRESULT: descripción, nombre, tipo, vencimiento e instrucciones;
    /// queda con valores null si se cancela. El vencimiento (ACTDUE) entra y sale como el elemento Due que lee
    /// el parser (DueTime, UnitDueTime, ...) y las instrucciones (ACTINSDESCRIPTION) como Languages con su
    /// entrada en español; una casilla vacía devuelve "".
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
            // Five null entries are what a caller finds after a cancel, since only the OK handler
            // replaces the array.
            ACTRESULT = new string[5];
        }

        protected override void OnLoad(EventArgs e)
        {
            SrvDesigner oService = new SrvDesigner();
            XmlDocument oDue = new XmlDocument();
            // Parse failures are swallowed. Only a Due root holding both DueTime and UnitDueTime
            // counts as a stored due; it fills the two boxes and keeps its other children when
            // saved.
            try { oDue.LoadXml(ACTDUE); } catch (Exception) { }
            bool bDue = oDue.SelectSingleNode("Due[DueTime and UnitDueTime]") != null;
            DialogLayout oLayout = new DialogLayout(this, "Configuración de la actividad");
            oLayout.AddText("Id", ACTID, false).ReadOnly = true;
            TextBox txtName = oLayout.AddText("Nombre", ACTNAME, false);
            TextBox txtDescription = oLayout.AddText("Descripción", ACTDESCRIPTION, true);
            ComboBox cboType = oLayout.AddCombo("Tipo", "Manual", "Automática");
            // Only "Automatic" selects the second entry; any other or null type starts as Manual.
            cboType.SelectedIndex = ACTTYPE == "Automatic" ? 1 : 0;
            TextBox txtDue = oLayout.AddText("Vencimiento", bDue ? oDue.SelectSingleNode("Due/DueTime").InnerText : "", false);
            TextBox txtDueUnit = oLayout.AddText("Unidad de vencimiento", bDue ? oDue.SelectSingleNode("Due/UnitDueTime").InnerText : "", false);
            TextBox txtInstructions = oLayout.AddText("Instrucciones", oService.GetMultiLanguageDescription("Spanish", ACTINSDESCRIPTION), true);
            oLayout.AddButtons(delegate
            {
                long lDue = 0, lDueUnit = 0;
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("El nombre de la actividad es obligatorio.", "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Blank boxes skip parsing and stay 0, so a due of "5" with an empty unit saves
                // UnitDueTime 0.
                if ((txtDue.Text.Trim() != "" && !long.TryParse(txtDue.Text, out lDue)) || (txtDueUnit.Text.Trim() != "" && !long.TryParse(txtDueUnit.Text, out lDueUnit)))
                {
                    MessageBox.Show("El vencimiento y su unidad deben ser números.", "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A unit typed without a due time is dropped, and an empty due box returns "" for
                // the due even if one was stored.
                if (txtDue.Text.Trim() != "")
                {
                    // Lo que el parser escribe cuando no hay vencimiento; uno guardado conserva sus días laborables.
                    if (!bDue)
                        oDue.LoadXml("<Due><DueTime>0</DueTime><UnitDueTime>0</UnitDueTime><WorkDays /><StartTime><DateValue /><TimeValue /></StartTime></Due>");
                    // Example: stored DueTime 3 and UnitDueTime 2 with the boxes changed to 5 and
                    // 1 save the same Due element holding 5 and 1, with every other child
                    // unchanged.
                    oDue.SelectSingleNode("Due/DueTime").InnerText = lDue.ToString();
                    oDue.SelectSingleNode("Due/UnitDueTime").InnerText = lDueUnit.ToString();
                }
                // The type leaves as "Manual" or "Automatica"; the description is kept untrimmed
                // while the name is trimmed.
                ACTRESULT = new string[] { txtDescription.Text, txtName.Text.Trim(), cboType.SelectedIndex == 0 ? "Manual" : "Automatica",
                    txtDue.Text.Trim() == "" ? "" : oDue.DocumentElement.OuterXml,
                    txtInstructions.Text == "" ? "" : "<Languages>" + oService.SetMultiLanguageDescription("Spanish", txtInstructions.Text) + "</Languages>" };
                DialogResult = DialogResult.OK;
            });
            base.OnLoad(e);
        }
    }
}
