/*
 * Shows a one-field modal prompt and returns the typed text when accepted; an accepted empty box
 * also yields "", so callers cannot tell it from a cancel.
 */
using System.Windows.Forms;

namespace BPMNDesignerPackages.Base
{
    /// <summary>
    /// Pide un texto al usuario; devuelve "" si se cancela.
    /// </summary>
    public static class Inputbox
    {
        public enum TextBoxDataType { Text, Password }

        public static string Show(string pszTitle, string pszPrompt, FormStartPosition pPosition, TextBoxDataType pDataType)
        {
            using (Form frm = new DialogForm())
            {
                DialogLayout oLayout = new DialogLayout(frm, pszTitle);
                // Set after DialogLayout, which would otherwise leave CenterParent in place.
                frm.StartPosition = pPosition;
                TextBox txtValue = oLayout.AddText(pszPrompt, "", false);
                txtValue.UseSystemPasswordChar = pDataType == TextBoxDataType.Password;
                oLayout.AddButtons(delegate { frm.DialogResult = DialogResult.OK; });
                return frm.ShowDialog() == DialogResult.OK ? txtValue.Text : "";
            }
        }
    }
}
