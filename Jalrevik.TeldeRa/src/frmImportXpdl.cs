using System;
using System.Text;
                using System.Windows.Forms;
using System.Resources;


namespace Jalrevik.TeldeRa
{
    public partial class frmImportXpdl : Form
    {
        #region --> Enumerator

        /// <summary>
        /// Every value except None is an image index in imgListIcons (0 OK, 1 Critical, 2 Warning,
        /// 3 Information), so keep both in the same order.
        /// </summary>
        public enum ResultIcon
        {
            /// <summary>
            /// -1 is the ListView index for no image, so the row shows no icon.
            /// </summary>
            None = -1,
            Ok = 0,
            Critical = 1,
            Warning = 2,
            Information = 3
        }


        #endregion

        #region --> Constructors

        /// <summary>
        /// Class Constructor
        /// </summary>
        public frmImportXpdl()
        {
            InitializeComponent();
            this.Text = global::TeldeRa.ResourceDSL.zTituloReporte;
        }


        #endregion

        public void UpdateResult(string psz_Detalle, ResultIcon po_resIcon)
        {
            System.Windows.Forms.ListViewItem lsvitem = new ListViewItem(psz_Detalle);
            lsvitem.ImageIndex = Convert.ToInt32(po_resIcon);
            lstViewResultado.Items.Add(lsvitem);
        }

        private void frmImportXpdl_Load(object sender, EventArgs e)
        {
            // The single column spans the window (the list fills it; room is left for its border and scroll bar), so
            // each step's text shows whole: -2, which .NET stretches to the list's edge, fits only the header under Mono.
            lstViewResultado.Columns.Add(global::TeldeRa.ResourceDSL.zDetalle, ClientSize.Width - 2 * SystemInformation.VerticalScrollBarWidth, HorizontalAlignment.Left);
        }

        private void lstViewResultado_KeyDown(object sender, KeyEventArgs e)
        {
            // The header row is copied even when no row is selected.
            if (e.KeyCode == Keys.C && e.Control)
            {
                // Build a string out of the sub-item values.
                StringBuilder sb = new StringBuilder();

                // Add the headers
                for (int loop = 0; loop < this.lstViewResultado.Columns.Count; loop++)
                {
                    sb.Append(this.lstViewResultado.Columns[loop].Text);
                    sb.Append("\t");
                }
                sb.Append(System.Environment.NewLine);

                // Loop through all selected items.
                for (int i = 0; i < lstViewResultado.Items.Count; i++)
                {
                    if (lstViewResultado.Items[i].Selected) //If SelectedItems
                    {
                        for (int loop = 0; loop < this.lstViewResultado.Columns.Count; loop++)
                        {
                            // Items from UpdateResult hold one sub-item, which matches the single
                            // column added on Load.
                            sb.Append(this.lstViewResultado.Items[i].SubItems[loop].Text);
                            sb.Append("\t");
                        }
                        sb.Append(System.Environment.NewLine);
                    }
                }

                // Copy the string to the clipboard.
                Clipboard.SetText(sb.ToString());
            }
        }
    }
}
