/*
 * Edits one script task in a modal dialog: the caller sets STId, STName, STDescription and
 * XmlDispatchers, shows the form, and reads STResult after it closes. On load the dispatcher XML
 * is parsed into rows of moTable, the DataTable that grdDispatchers is bound to, and every later
 * change is made on that table or through its bound grid rows: adding, editing through one of
 * three interface-specific dialogs, deleting, and moving up or down. OK walks moTable.Rows in
 * their current order and writes them out as a new XML string, so the table's row order is the
 * saved dispatcher order. Cancel returns the name and XML the form was given.
 */
using System;
using JALREVIK.BPMSuite.Common.Entities.DesignerConnectors;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using EnvDTE;
using System.ServiceModel;
using JALREVIK.BPMSuite.Common.Entities.DesignerServers;
using System.Xml;
using Microsoft.Win32;
using BPMNDesignerPackages.Base;

namespace BPMNDesignerPackages
{
    /// <summary>
    /// Dialog for a script task. It loads the dispatcher list from XmlDispatchers, edits it in
    /// grdDispatchers through moTable, and returns the result in STResult when it closes.
    /// </summary>
    public class frmScriptTask : DesignerForm
    {
        /// <summary>
        /// Four-slot buffer behind STResult. The getter hands out this same array, so a caller that
        /// keeps the reference sees what OK or Cancel writes into it.
        /// </summary>
        private String[] mszReturn = new String[4];
        #region "Propiedades"
        /// <summary>
        /// Shown in the read-only txtIdentity and never returned in STResult, so the dialog cannot
        /// change it.
        /// </summary>
        private String szSTId = "";
        public String STId
        {
            set { szSTId = value; }
            get { return szSTId; }
        }

        /// <summary>
        /// Shown in txtName. Cancel returns this original value in STResult[1], while OK returns
        /// the edited text.
        /// </summary>
        private String szSTName = "";
        public String STName
        {
            set { szSTName = value; }
            get { return szSTName; }
        }

        private String szSTGuid = "";
        public String STGUID
        {
            set { szSTGuid = value; }
            get { return szSTGuid; }
        }

        /// <summary>
        /// Shown in txtDescription. Only OK returns text in STResult[0], and it is the edited text
        /// box value, not this field.
        /// </summary>
        private String szSTDescription = "";
        public String STDescription
        {
            get { return szSTDescription; }
            set { szSTDescription = value; }
        }

        /// <summary>
        /// Input only. OK puts the rebuilt XML in STResult[2] and leaves this property as it was.
        /// Null or empty means the grid starts with no dispatchers.
        /// </summary>
        private String szXmlDispatchers = "";
        public String XmlDispatchers
        {
            get { return szXmlDispatchers; }
            set { szXmlDispatchers = value; }
        }

        /// <summary>
        /// A replacement array must have at least four elements, because Cancel writes index 3 and
        /// OK writes indexes 0 to 2.
        /// </summary>
        public String[] STResult
        {
            set { mszReturn = value; }
            get { return mszReturn; }
        }

        #endregion

        #region "Eventos"
        public frmScriptTask()
        {
            // This sets the culture of the calling thread, not just of this form, and it stays
            // after the form closes. It runs before InitializeComponent so the resources load for
            // es-ES.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            // Used by the delete handler to read the zDelete confirmation text from this form's
            // resources.
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            InitializeComponent();
        }

        private void frmScriptTask_Load(object sender, EventArgs e)
        {
            // These column names must match the DataPropertyName of the grid columns, or the cells
            // show nothing.
            moTable = new DataTable();
            moTable.Columns.Add("Id");
            moTable.Columns.Add("Name");
            moTable.Columns.Add("Description");
            moTable.Columns.Add("Interface");
            moTable.Columns.Add("Script");
            moTable.Columns.Add("Condition");

            // The table is bound while it is still empty. Rows added later by the loader or the
            // Add handler show up through the binding with no rebinding.
            grdDispatchers.DataSource = moTable;

            txtIdentity.Text = STId;
            txtName.Text = STName;
            txtDescription.Text = STDescription;

            // XmlDispatchers and the ST properties must be set before the form is shown, because
            // they are only read here.
            CargarGrillaDispatchers(XmlDispatchers);
        }

        /// <summary>
        /// Appends one row per dispatcher node to moTable and never clears it. The only call is
        /// from Load, when the table has just been created empty.
        /// </summary>
        private void CargarGrillaDispatchers(String pszXmlDispatchers)
        {
            if (!string.IsNullOrEmpty(pszXmlDispatchers))
            {
                // A parse or read error is shown and OK is disabled, so the list that could not be
                // read whole is not written back; Cancel returns it unchanged.
                try
                {
                    string pszId = string.Empty;
                    string pszName = string.Empty;
                    string pszDescription = string.Empty;
                    string pszInterface = string.Empty;
                    string pszScript = string.Empty;
                    string pszCondition = string.Empty;

                    System.Xml.XmlDocument poXmlDocument = new System.Xml.XmlDocument();
                    // With no resolver, external DTDs and entities in the stored XML are not
                    // fetched.
                    poXmlDocument.XmlResolver = null;
                    // LoadXml throws on malformed text, and the catch below handles that.
                    poXmlDocument.LoadXml(pszXmlDispatchers);

                    // Expects a ScriptTaskDispatchers root with ScriptTaskDispatcher children.
                    // Other elements are ignored.
                    foreach (XmlNode poTask in poXmlDocument.SelectNodes("ScriptTaskDispatchers/ScriptTaskDispatcher"))
                    {
                        // Reset for each node, so a missing child element gives an empty cell
                        // instead of the previous dispatcher's value.
                        pszId = string.Empty;
                        pszName = string.Empty;
                        pszDescription = string.Empty;
                        pszInterface = string.Empty;
                        pszScript = string.Empty;
                        pszCondition = string.Empty;

                        // SelectSingleNode takes the first matching child, so a duplicated element
                        // contributes only its first value. InnerText returns the contents of a
                        // CDATA section as plain text, so <Name><![CDATA[a<b]]></Name>, as written
                        // by btnOK_Click, loads back as a<b.
                        if (poTask.SelectSingleNode("Id") != null)
                        {
                            pszId = string.Format("{0}", poTask.SelectSingleNode("Id").InnerText);
                        }

                        if (poTask.SelectSingleNode("Name") != null)
                        {
                            pszName = string.Format("{0}", poTask.SelectSingleNode("Name").InnerText);
                        }

                        if (poTask.SelectSingleNode("Description") != null)
                        {
                            pszDescription = string.Format("{0}", poTask.SelectSingleNode("Description").InnerText);
                        }

                        if (poTask.SelectSingleNode("Interface") != null)
                        {
                            pszInterface = string.Format("{0}", poTask.SelectSingleNode("Interface").InnerText);
                        }

                        if (poTask.SelectSingleNode("Script") != null)
                        {
                            pszScript = string.Format("{0}", poTask.SelectSingleNode("Script").InnerText);
                        }

                        if (poTask.SelectSingleNode("Condition") != null)
                        {
                            pszCondition = string.Format("{0}", poTask.SelectSingleNode("Condition").InnerText);
                        }

                        // Rows are added in document order, so the saved dispatcher order is
                        // restored in the grid.
                        DataRow dr = moTable.NewRow();
                        {
                            dr["Id"] = pszId;
                            dr["Name"] = pszName;
                            dr["Description"] = pszDescription;
                            dr["Interface"] = pszInterface;
                            dr["Script"] = pszScript;
                            dr["Condition"] = pszCondition;

                            moTable.Rows.Add(dr);
                        }
                    }
                }
                catch (Exception oEx)
                {
                    // Rows added before the failing point stay in the grid, but with OK disabled
                    // they can't be saved.
                    MessageBox.Show(oEx.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnOK.Enabled = false;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // On cancel, [1] and [2] give back the name and XML the form was opened with, while
            // [0] and [3] are emptied.
            mszReturn[0] = "";
            // STName here is the property value set by the caller, not txtName, so edits to the
            // name are dropped.
            mszReturn[1] = STName;
            mszReturn[2] = XmlDispatchers;
            mszReturn[3] = "";
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            // STResult layout: [0] description, [1] name, [2] dispatcher XML. [3] is not set here,
            // so it keeps whatever value it had before.
            mszReturn[0] = txtDescription.Text;
            mszReturn[1] = txtName.Text;

            // Built by string concatenation, not through an XML writer. The element names and
            // nesting match what CargarGrillaDispatchers reads.
            StringBuilder pszXmlDispatchers = new StringBuilder();

            pszXmlDispatchers.Append("<ScriptTaskDispatchers>");
            {
                // Walks moTable.Rows, not the grid. A sort from a column header only changes
                // DefaultView, so it does not change the saved order. Only the up and down buttons
                // and Add change the order.
                foreach (DataRow dr in moTable.Rows)
                {
                    pszXmlDispatchers.Append("<ScriptTaskDispatcher>");

                    // Id and Interface are written as plain text, and the other fields are written
                    // in CDATA so that text such as < or & in them loads back the same way.
                    pszXmlDispatchers.Append(string.Format("<Id>{0}</Id>", dr["Id"].ToString()));
                    pszXmlDispatchers.Append(string.Format("<Name><![CDATA[{0}]]></Name>", dr["Name"].ToString()));
                    pszXmlDispatchers.Append(string.Format("<Description><![CDATA[{0}]]></Description>", dr["Description"].ToString()));
                    pszXmlDispatchers.Append(string.Format("<Interface>{0}</Interface>", dr["Interface"].ToString()));
                    pszXmlDispatchers.Append(string.Format("<Script><![CDATA[{0}]]></Script>", dr["Script"].ToString()));
                    pszXmlDispatchers.Append(string.Format("<Condition><![CDATA[{0}]]></Condition>", dr["Condition"].ToString()));

                    pszXmlDispatchers.Append("</ScriptTaskDispatcher>");
                }
            }
            pszXmlDispatchers.Append("</ScriptTaskDispatchers>");
            // Example for one row with Id 1 and Name x:
            // <ScriptTaskDispatchers><ScriptTaskDispatcher><Id>1</Id><Name><![CDATA[x]]></Name>…
            // and the rest of the fields in the same order. With no rows it is just the empty root
            // pair.
            mszReturn[2] = pszXmlDispatchers.ToString();
            this.Close();
        }

        /// <summary>
        /// Double-clicking a row does the same as the Edit button.
        /// </summary>
        private void grdDispatchers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Null sender and args are fine because the Edit handler reads only the grid's current
            // row.
            btnDispatcherEdit_Click(null, null);
        }

        private void btnDispatcherEdit_Click(object sender, EventArgs e)
        {
            BPMNDesignerPackages.ServersExplorer.WinServersExplorer moWinServersExplorer;
            ServersServer pSelectedCurrentServer;

            // CurrentRow is null when the grid has no rows, so every case below can index the
            // current row's cells.
            if (grdDispatchers.CurrentRow == null) return;

            // The edit dialog is chosen by the exact Interface text. Any value other than these
            // three does nothing.
            switch (grdDispatchers.CurrentRow.Cells["colInterface"].Value.ToString())
            {
                case "WorkFlow Foundation":
                    if (grdDispatchers.Rows.Count == 0 &&
                        grdDispatchers.CurrentRow == null) return;

                    // For this interface the Script cell holds the workflow definition given to
                    // the editor.
                    frmWWFEdit moWwfEdit = new frmWWFEdit();
                    moWwfEdit.EventMSGSCRIPT = grdDispatchers.CurrentRow.Cells["colScript"].Value.ToString();
                    if (moWwfEdit.ShowDialog() == DialogResult.OK)
                    {
                        // Only the script comes back from the workflow editor.
                        grdDispatchers.CurrentRow.Cells["colScript"].Value = moWwfEdit.EventMSGReturn;
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here after its values have been read.
                    moWwfEdit.Dispose();
                    break;

                case "Robot Script":
                    if (grdDispatchers.Rows.Count == 0 &&
                        grdDispatchers.CurrentRow == null) return;

                    frmScriptLaunch moScriptLaunch = new frmScriptLaunch();
                    moScriptLaunch.EventMSGSCRIPT = grdDispatchers.CurrentRow.Cells["colScript"].Value.ToString();
                    moScriptLaunch.EventMSGCONDITION = grdDispatchers.CurrentRow.Cells["colCondition"].Value.ToString();
                    moScriptLaunch.EventMSGNAME = grdDispatchers.CurrentRow.Cells["colName"].Value.ToString();
                    moScriptLaunch.EventMSGDESCRIPTION = grdDispatchers.CurrentRow.Cells["colDescription"].Value.ToString();
                    // The Id is passed to the dialog but is not written back.
                    moScriptLaunch.EventMSGID = grdDispatchers.CurrentRow.Cells["colId"].Value.ToString();
                    // The cells are bound to moTable columns through DataPropertyName, so the
                    // values written here are the ones btnOK_Click serializes.
                    if (moScriptLaunch.ShowDialog() == DialogResult.OK)
                    {
                        grdDispatchers.CurrentRow.Cells["colScript"].Value = moScriptLaunch.EventMSGSCRIPT;
                        grdDispatchers.CurrentRow.Cells["colName"].Value = moScriptLaunch.EventMSGNAME;
                        grdDispatchers.CurrentRow.Cells["colDescription"].Value = moScriptLaunch.EventMSGDESCRIPTION;
                        grdDispatchers.CurrentRow.Cells["colCondition"].Value = moScriptLaunch.EventMSGCONDITION;
                    }
                    moScriptLaunch.Dispose();

                    break;

                case "Business Rule":
                    try
                    {
                        // Business rules need the server explorer tool window from the Visual
                        // Studio environment. If it can't be reached, a warning is shown and the
                        // row is left unchanged.
                        EnvDTE.DTE moEnv = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));

                        // Any failure in the service lookup, the window lookup or the cast lands
                        // in the catch below.
                        moWinServersExplorer = (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)moEnv.Windows.Item(BPMNDesignerPackages.Properties.Resources.zServerExplorer).Object;
                        moEnv = null;
                    }
                    catch
                    {
                        // The break leaves the switch, so no business rule dialog opens.
                        MessageBox.Show(BPMNDesignerPackages.Properties.Resources.NoConnection, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                    pSelectedCurrentServer = new ServersServer();  //Obtenemos el servidor para cargar las reglas de negocio
                    // Business rules are only edited while a server is selected in the server
                    // explorer.
                    pSelectedCurrentServer = moWinServersExplorer.DesignerServerExplorer.SelectedCurrentServer;

                    if (pSelectedCurrentServer != null)
                    {
                        if ((grdDispatchers.Rows.Count == 0 &&
                        grdDispatchers.CurrentRow == null)) return;

                        // For this interface the Script cell holds the rule configuration, and the
                        // Name cell holds the rule name.
                        frmScriptBusinessRules moBusinessRule = new frmScriptBusinessRules();
                        moBusinessRule.BRuleConfiguration = grdDispatchers.CurrentRow.Cells["colScript"].Value.ToString();
                        moBusinessRule.Name = grdDispatchers.CurrentRow.Cells["colName"].Value.ToString();
                        if (moBusinessRule.ShowDialog() == DialogResult.OK)
                        {
                            grdDispatchers.CurrentRow.Cells["colScript"].Value = moBusinessRule.BRuleConfiguration;
                            grdDispatchers.CurrentRow.Cells["colName"].Value = moBusinessRule.Name;
                            // The description is overwritten with the rule name.
                            grdDispatchers.CurrentRow.Cells["colDescription"].Value = moBusinessRule.Name;
                        }
                        // Disposed here for the same reason as the other modal dialogs.
                        moBusinessRule.Dispose();
                    }
                    else
                    {
                        // Shown when the explorer window exists but no server is selected in it.
                        // The row is not changed.
                        MessageBox.Show(BPMNDesignerPackages.Properties.Resources.NoConnection, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }

        /// <summary>
        /// Delete is only handled while the grid has focus.
        /// </summary>
        private void grdDispatchers_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's own KeyDown only acts on Insert, so Delete handled here runs once even
            // with KeyPreview on.
            if (e.KeyCode == Keys.Delete)
            {
                btnDispatcherDelete_Click(null, null);
            }
        }

        private void btnDispatcherDelete_Click(object sender, EventArgs e)
        {
            if (grdDispatchers.Rows.Count == 0 &&
                        grdDispatchers.CurrentRow == null) return;

            // The row is removed only after a Yes answer. No answers and closing the box leave the
            // grid unchanged.
            if (MessageBox.Show(m_oResources.GetString("zDelete"),
                                "Business Process Designer BPMN",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The grid is bound to moTable, so removing the grid row also removes its DataRow,
                // and the row is left out of the XML built on OK.
                grdDispatchers.Rows.Remove(this.grdDispatchers.CurrentRow);
            }
        }

        /// <summary>
        /// Insert is caught at form level because KeyPreview is on, whatever control has focus.
        /// </summary>
        private void frmScriptTask_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                btnDispatcherAdd_Click(null, null);
            }
        }

        private void btnDispatcherAdd_Click(object sender, EventArgs e)
        {
            int pliCount = 0;
            // pliCount is only 0 or 1: it flags whether any WorkFlow Foundation row exists. It is
            // not a count.
            foreach (DataGridViewRow poDataRow in grdDispatchers.Rows)
            {
                // Only this exact text counts. The flag is handed to the selection dialog below.
                if (poDataRow.Cells["colInterface"].Value.ToString() == "WorkFlow Foundation")
                {
                    pliCount = 1;
                    break;
                }
            }

            frmDispatcherSelection moFrmMessageSelection = new frmDispatcherSelection();
            moFrmMessageSelection.DispatcherWWCount = pliCount;


            DialogResult lResult = moFrmMessageSelection.ShowDialog();
            if (lResult == DialogResult.OK)
            {
                DataRow dr = moTable.NewRow();

                int index;
                // Example: with Ids 1, 3 and x the loop gives max(1, 2, 4) = 4. Gaps are not
                // filled, and after deleting the highest Id the next row reuses that number.
                if (moTable.Rows.Count == 0)
                {
                    index = 1;
                }
                else
                {
                    // The new Id is the highest Id in the table plus one. Ids that do not parse
                    // as an integer are skipped.
                    index = 1;
                    foreach (DataRow poRow in moTable.Rows)
                    {
                        int pliId;
                        if (int.TryParse(poRow["Id"].ToString(), out pliId))
                        {
                            index = Math.Max(index, pliId + 1);
                        }
                    }
                }

                String[] Result;

                Result = moFrmMessageSelection.Result;

                // The int is stored in a column created without a type, which makes it a string
                // column, so it is kept as its text, such as "4".
                dr["Id"] = index;
                // Result layout used here: [0] name, [1] description, [2] interface, [3] script,
                // [5] condition. The interface text decides which editor the Edit handler opens
                // later, so only its three known values can be edited.
                dr["Name"] = Result[0];
                dr["Description"] = Result[1];
                dr["Interface"] = Result[2];
                dr["Script"] = Result[3];
                // Condition is read from the sixth element, so Result must hold at least six
                // entries. The fifth is not read here.
                dr["Condition"] = Result[5];

                // Rows.Add appends, so a new dispatcher is saved last until it is moved.
                moTable.Rows.Add(dr);

                //Liberamos recursos
                dr = null;
            }
            moFrmMessageSelection = null;
        }

        /// <summary>
        /// Moves the current dispatcher up one place. Row order in moTable is the order btnOK_Click
        /// writes, so this sets the saved dispatcher order. Row 0 is left as it is.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (grdDispatchers.CurrentCell == null) return;

            // The new table is thrown away at once, because the grid's DataSource is moTable
            // itself. Every change below is made on moTable.
            DataTable miTablaFiltrada = new DataTable();
            miTablaFiltrada = (DataTable)grdDispatchers.DataSource;
            DataGridViewRow dr = grdDispatchers.CurrentRow;
            List<object> items = new System.Collections.Generic.List<object>();
            // A sort set from a column header is cleared first, so the grid row index matches
            // the table row index.
            DataRow poCurrentRow = ((DataRowView)dr.DataBoundItem).Row;
            miTablaFiltrada.DefaultView.Sort = string.Empty;
            // This is the row's position in moTable.Rows, which is also the order OK writes.
            int currentRow = miTablaFiltrada.Rows.IndexOf(poCurrentRow);

            if (currentRow != 0)
            {
                DataRow row = miTablaFiltrada.NewRow();
                // Starts at 1 because grid column 0 is the image column imgatr, which has no table
                // column. The values come out in grid column order Id, Name, Description,
                // Interface, Script, Condition, and must match the order of the DataTable columns
                // made in frmScriptTask_Load.
                for (int i = 1; i < grdDispatchers.ColumnCount; i++)
                {
                    // The indexer uses each column's Index, not its DisplayIndex, so columns
                    // dragged into a new order on screen (AllowUserToOrderColumns is on) still
                    // give the values in table column order.
                    items.Add(grdDispatchers[i, currentRow].Value);
                }
                // The copy is a new DataRow holding the same six values. The original row object
                // is removed below.
                row.ItemArray = items.ToArray();

                // The copy is inserted above first, which pushes the original down by two places.
                // Example: moving row 2 puts the copy at 1 and the original at 3, so index 3 is
                // removed.
                miTablaFiltrada.Rows.InsertAt(row, currentRow - 1);
                miTablaFiltrada.Rows.RemoveAt(currentRow + 1);

                // The source is the same table, so this assignment and Refresh only redraw it.
                grdDispatchers.DataSource = miTablaFiltrada;
                grdDispatchers.Refresh();
                grdDispatchers.Rows[currentRow - 1].Selected = true;
                // The current cell moves with the row to its new index, so pressing up again keeps
                // moving the same dispatcher.
                grdDispatchers.CurrentCell = grdDispatchers.Rows[currentRow - 1].Cells[0];

            }
            dr.Dispose();
            miTablaFiltrada.Dispose();
        }

        /// <summary>
        /// Moves the current dispatcher down one place. The last row is left as it is.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (grdDispatchers.CurrentCell == null) return;

            DataTable miTablaFiltrada = new DataTable();
            miTablaFiltrada = (DataTable)grdDispatchers.DataSource;
            DataGridViewRow dr = grdDispatchers.CurrentRow;
            List<object> items = new System.Collections.Generic.List<object>();
            DataRow poCurrentRow = ((DataRowView)dr.DataBoundItem).Row;
            miTablaFiltrada.DefaultView.Sort = string.Empty;
            int currentRow = miTablaFiltrada.Rows.IndexOf(poCurrentRow);

            // RowCount equals the number of table rows here because the grid does not allow the
            // user to add rows, so there is no extra new row.
            if (currentRow != grdDispatchers.RowCount - 1)
            {
                DataRow row = miTablaFiltrada.NewRow();
                // Same copy as in button1_Click. Column 0 is the unbound image column, and the
                // indexer reads by column Index.
                for (int i = 1; i < grdDispatchers.ColumnCount; i++)
                {
                    items.Add(grdDispatchers[i, currentRow].Value);
                }
                row.ItemArray = items.ToArray();

                // Here the original is removed first and the copy is inserted after. Example: for
                // A, B, C with A current, removing index 0 leaves B, C, and inserting at 1 gives
                // B, A, C.
                miTablaFiltrada.Rows.RemoveAt(currentRow);
                miTablaFiltrada.Rows.InsertAt(row, currentRow + 1);

                grdDispatchers.DataSource = miTablaFiltrada;
                grdDispatchers.Refresh();
                grdDispatchers.Rows[currentRow].Selected = true;
                // The current cell ends on the moved row at currentRow + 1. Example: A moved from
                // 0 is now at 1, so pressing down again keeps moving A.
                grdDispatchers.CurrentCell = grdDispatchers.Rows[currentRow + 1].Cells[0];

            }
            dr.Dispose();
            miTablaFiltrada.Dispose();
        }

        #endregion
#region " Código generado por el Diseñador de Windows Forms "

        /// <summary>
        /// Created in the constructor after the culture is set, and read only by the delete
        /// confirmation.
        /// </summary>
        private ComponentResourceManager m_oResources;

        //Form reemplaza a Dispose para limpiar la lista de componentes.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTA: el Diseñador de Windows Forms necesita el siguiente procedimiento
        //Puede modificarse utilizando el Diseñador de Windows Forms. 
        //No lo modifique con el editor de código.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabGeneral;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblIdentity;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtDescription;
        /// <summary>
        /// Set read-only in InitializeComponent, which is why STId cannot be edited here.
        /// </summary>
        private System.Windows.Forms.TextBox txtIdentity;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Disabled when the stored XML fails to load, so OK cannot write back a list that was only
        /// partly read.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDispatcherAdd;
        private System.Windows.Forms.Button btnDispatcherDelete;
        private System.Windows.Forms.Button btnDispatcherEdit;
        /// <summary>
        /// Read-only, edited only from code, with no user add or delete rows and full-row
        /// selection. Every change to it goes through this form's handlers.
        /// </summary>
        private System.Windows.Forms.DataGridView grdDispatchers;

        /// <summary>
        /// Created in the Load handler with six string columns in the order Id, Name, Description,
        /// Interface, Script, Condition. It is the single store behind the grid and the source of
        /// the XML written on OK.
        /// </summary>
        private DataTable moTable;
        /// <summary>
        /// Move-up button handled by button1_Click.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Move-down button handled by button2_Click.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Grid column 0. It is not bound to moTable and shows the column's image in every row,
        /// which is why the move handlers start their column loop at 1.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn imgatr;
        /// <summary>
        /// Each text column's Name is the key the handlers use to read and write cells, and its
        /// DataPropertyName binds it to the moTable column of the same name without the col prefix.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInterface;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScript;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCondition;

        //NOTA: el procedimiento siguiente es necesario para el Diseñador de Windows Forms
        //Se puede modificar usando el Diseñador de Windows Forms.  
        //No se pueden modificar en el editor de código.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScriptTask));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabGeneral = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDispatcherAdd = new System.Windows.Forms.Button();
            this.btnDispatcherDelete = new System.Windows.Forms.Button();
            this.btnDispatcherEdit = new System.Windows.Forms.Button();
            this.grdDispatchers = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblIdentity = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtIdentity = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imgatr = new System.Windows.Forms.DataGridViewImageColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInterface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScript = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCondition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabGeneral.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDispatchers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabGeneral
            // 
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Controls.Add(this.tabPage2);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.btnDispatcherAdd);
            this.tabPage2.Controls.Add(this.btnDispatcherDelete);
            this.tabPage2.Controls.Add(this.btnDispatcherEdit);
            this.tabPage2.Controls.Add(this.grdDispatchers);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.lblDescription);
            this.tabPage2.Controls.Add(this.lblName);
            this.tabPage2.Controls.Add(this.lblIdentity);
            this.tabPage2.Controls.Add(this.txtName);
            this.tabPage2.Controls.Add(this.txtDescription);
            this.tabPage2.Controls.Add(this.txtIdentity);
            this.tabPage2.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Image = global::BPMNDesignerPackages.Properties.Resources.down;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Image = global::BPMNDesignerPackages.Properties.Resources.up;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnDispatcherAdd
            // 
            resources.ApplyResources(this.btnDispatcherAdd, "btnDispatcherAdd");
            this.btnDispatcherAdd.Name = "btnDispatcherAdd";
            this.btnDispatcherAdd.UseVisualStyleBackColor = true;
            this.btnDispatcherAdd.Click += new System.EventHandler(this.btnDispatcherAdd_Click);
            // 
            // btnDispatcherDelete
            // 
            resources.ApplyResources(this.btnDispatcherDelete, "btnDispatcherDelete");
            this.btnDispatcherDelete.Name = "btnDispatcherDelete";
            this.btnDispatcherDelete.UseVisualStyleBackColor = true;
            this.btnDispatcherDelete.Click += new System.EventHandler(this.btnDispatcherDelete_Click);
            // 
            // btnDispatcherEdit
            // 
            resources.ApplyResources(this.btnDispatcherEdit, "btnDispatcherEdit");
            this.btnDispatcherEdit.Name = "btnDispatcherEdit";
            this.btnDispatcherEdit.UseVisualStyleBackColor = true;
            this.btnDispatcherEdit.Click += new System.EventHandler(this.btnDispatcherEdit_Click);
            // 
            // grdDispatchers
            // 
            this.grdDispatchers.AllowUserToAddRows = false;
            this.grdDispatchers.AllowUserToDeleteRows = false;
            this.grdDispatchers.AllowUserToOrderColumns = true;
            this.grdDispatchers.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grdDispatchers, "grdDispatchers");
            this.grdDispatchers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdDispatchers.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdDispatchers.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDispatchers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdDispatchers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDispatchers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imgatr,
            this.colId,
            this.colName,
            this.colDescription,
            this.colInterface,
            this.colScript,
            this.colCondition});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdDispatchers.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdDispatchers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdDispatchers.Name = "grdDispatchers";
            this.grdDispatchers.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDispatchers.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdDispatchers.RowHeadersVisible = false;
            this.grdDispatchers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDispatchers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDispatchers_CellDoubleClick);
            this.grdDispatchers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDispatchers_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblIdentity
            // 
            resources.ApplyResources(this.lblIdentity, "lblIdentity");
            this.lblIdentity.Name = "lblIdentity";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // txtIdentity
            // 
            resources.ApplyResources(this.txtIdentity, "txtIdentity");
            this.txtIdentity.Name = "txtIdentity";
            this.txtIdentity.ReadOnly = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BPMNDesignerPackages.Properties.Resources.Actividad_General;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imgatr
            // 
            this.imgatr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.imgatr, "imgatr");
            this.imgatr.Image = ((System.Drawing.Image)(resources.GetObject("imgatr.Image")));
            this.imgatr.Name = "imgatr";
            this.imgatr.ReadOnly = true;
            this.imgatr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colId
            // 
            this.colId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colId.DataPropertyName = "Id";
            resources.ApplyResources(this.colId, "colId");
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colInterface
            // 
            this.colInterface.DataPropertyName = "Interface";
            resources.ApplyResources(this.colInterface, "colInterface");
            this.colInterface.Name = "colInterface";
            this.colInterface.ReadOnly = true;
            // 
            // colScript
            // 
            this.colScript.DataPropertyName = "Script";
            resources.ApplyResources(this.colScript, "colScript");
            this.colScript.Name = "colScript";
            this.colScript.ReadOnly = true;
            // 
            // colCondition
            // 
            this.colCondition.DataPropertyName = "Condition";
            resources.ApplyResources(this.colCondition, "colCondition");
            this.colCondition.Name = "colCondition";
            this.colCondition.ReadOnly = true;
            // 
            // frmScriptTask
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScriptTask";
            this.Load += new System.EventHandler(this.frmScriptTask_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmScriptTask_KeyDown);
            this.tabGeneral.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDispatchers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
