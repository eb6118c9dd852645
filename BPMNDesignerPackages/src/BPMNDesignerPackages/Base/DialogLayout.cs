/*
 * Builds the settings dialogs in code. DialogForm sets the border style and taskbar flag in its
 * constructor. DialogLayout then replaces the form's controls with a two-column table that grows
 * and shrinks with its content. Each Add call appends a label in the first column and its control
 * in the second, so rows follow call order. AddButtons must come last so the OK/Cancel row ends
 * the table.
 */
using System.Windows.Forms;

namespace BPMNDesignerPackages.Base
{
    /// <summary>
    /// Diálogo de configuración: borde fijo y fuera de la barra de tareas antes de crear su ventana
    /// (Mono la vuelve a crear si cambian después y deja la anterior en pantalla).
    /// </summary>
    public class DialogForm : Form
    {
        public DialogForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
        }
    }

    /// <summary>
    /// Disposición simple de los diálogos de configuración: un campo por fila y Aceptar/Cancelar.
    /// </summary>
    internal class DialogLayout
    {
        private readonly Form form;
        private readonly TableLayoutPanel panel;

        public DialogLayout(Form pForm, string pszTitle)
        {
            this.form = pForm;
            pForm.Text = pszTitle;
            pForm.MaximizeBox = false;
            pForm.MinimizeBox = false;
            pForm.StartPosition = FormStartPosition.CenterParent;
            pForm.AutoSize = true;
            pForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel = new TableLayoutPanel() { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            // Clearing first means a layout built on a form that already has controls discards
            // them.
            pForm.Controls.Clear();
            pForm.Controls.Add(this.panel);
        }

        public T Add<T>(string pszLabel, T pControl) where T : Control
        {
            this.panel.Controls.Add(new Label() { Text = pszLabel, AutoSize = true, Anchor = AnchorStyles.Left });
            pControl.Width = 360;
            this.panel.Controls.Add(pControl);
            return pControl;
        }

        public TextBox AddText(string pszLabel, string pszValue, bool pbMultiline)
        {
            TextBox oText = new TextBox() { Text = pszValue ?? "", Multiline = pbMultiline, ScrollBars = pbMultiline ? ScrollBars.Both : ScrollBars.None };
            if (pbMultiline) oText.Height = 120;
            return Add(pszLabel, oText);
        }

        public ComboBox AddCombo(string pszLabel, params object[] pItems)
        {
            ComboBox oCombo = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            oCombo.Items.AddRange(pItems);
            return Add(pszLabel, oCombo);
        }

        public Button AddButtons(System.EventHandler pOnAccept)
        {
            Button btnOK = new Button() { Text = "Aceptar" };
            // OK carries no DialogResult, so clicking it only runs pOnAccept. The dialog closes
            // only if the handler sets the form's DialogResult, which lets a handler reject input
            // by simply returning. Cancel closes with DialogResult.Cancel and, as CancelButton,
            // also answers Escape.
            Button btnCancel = new Button() { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            btnOK.Click += pOnAccept;
            FlowLayoutPanel oButtons = new FlowLayoutPanel() { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            // Right-to-left flow puts the first added button, Cancel, at the right edge with OK to
            // its left.
            oButtons.Controls.Add(btnCancel);
            oButtons.Controls.Add(btnOK);
            this.panel.Controls.Add(oButtons);
            this.panel.SetColumnSpan(oButtons, 2);
            this.form.AcceptButton = btnOK;
            this.form.CancelButton = btnCancel;
            return btnOK;
        }
    }
}
