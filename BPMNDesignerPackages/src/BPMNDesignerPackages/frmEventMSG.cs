/*
 * Edits a message event in a modal dialog whose title subclasses can change through Title.
 * EventMSGReturn is preset to the incoming name and description with an empty definition, so a
 * cancel returns those. OK replaces it with the trimmed name, the raw description and the
 * definition text, and also updates EventMSGType.
 */
using System;
using System.Windows.Forms;
using BPMNDesignerPackages.Base;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Configuración de un evento intermedio de mensaje. EventMSGReturn: nombre, descripción y definición
    /// (vacía si no cambia).
    /// </summary>
    public class frmEventMSG : DialogForm
    {
        public string EventMSGDESCRIPTION { get; set; }
        public string EventMSGID { get; set; }
        public string EventMSGNAME { get; set; }
        public string EventMSGSCRIPT { get; set; }
        public string EventMSGType { get; set; }
        public string[] EventMSGReturn { get; protected set; }

        protected virtual string Title { get { return "Configuración del evento de mensaje"; } }

        protected override void OnLoad(EventArgs e)
        {
            EventMSGReturn = new string[] { EventMSGNAME, EventMSGDESCRIPTION, "" };
            DialogLayout oLayout = new DialogLayout(this, Title);
            oLayout.AddText("Id", EventMSGID, false).ReadOnly = true;
            TextBox txtName = oLayout.AddText("Nombre", EventMSGNAME, false);
            TextBox txtDescription = oLayout.AddText("Descripción", EventMSGDESCRIPTION, true);
            ComboBox cboType = oLayout.AddCombo("Tipo", "EventIn", "EventMiddle", "EventOut");
            // A type outside the three listed items leaves nothing selected. The OK handler then
            // finds SelectedItem null and keeps the incoming EventMSGType unchanged.
            cboType.SelectedItem = string.IsNullOrEmpty(EventMSGType) ? "EventIn" : EventMSGType;
            TextBox txtScript = oLayout.AddText("Definición", EventMSGSCRIPT, true);
            oLayout.AddButtons(delegate
            {
                EventMSGType = (string)cboType.SelectedItem ?? EventMSGType;
                EventMSGReturn = new string[] { txtName.Text.Trim(), txtDescription.Text, txtScript.Text };
                DialogResult = DialogResult.OK;
            });
            base.OnLoad(e);
        }
    }
}
