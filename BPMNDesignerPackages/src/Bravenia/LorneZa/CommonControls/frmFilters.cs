/*
 * Edits a list of inbox filters as grid rows of three combo cells: attribute id (column 0),
 * operator (column 1) and value (column 2). Load first builds the columns, then turns each Filter
 * node of XmlInboxFilters into a row. OK validates the rows and replaces XmlInboxFilters with a
 * freshly built Filters document, while Cancel keeps the input. Column 2 accepts free text through
 * EditingControlShowing and CellValidating, which grow its item lists as values are typed.
 * CellClick, KeyUp and the delete button share iRowSelected and bRowSelected to decide which row
 * is removed.
 */
#region

using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BPMNDesignerPackages.Base;
using BPMNDesignerPackages.Service;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Jalrevik.TeldeRa.Parser;
using BPMNDesignerPackages.Properties;

#endregion

namespace Bravenia.LorneZa.CommonControls
{
    public partial class frmFilters : DesignerForm
    {
        #region Private variables
        /// <summary>
        /// Created after the culture switch in the constructor, so headers and messages come back
        /// as the Spanish entries.
        /// </summary>
        private ComponentResourceManager m_oResources;

        /// <summary>
        /// Holds the row index from the last CellClick, or the index reset after a deletion;
        /// btnDelete_Click reads it only while bRowSelected is set.
        /// </summary>
        private int iRowSelected;

        private BPMNSaveLog oSaveLog = new BPMNSaveLog();

        /// <summary>
        /// Removes every "PackagesToLoad" from the base directory, so when the assembly runs from
        /// that subfolder the log lands in the folder above it.
        /// </summary>
        private string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") +
                                       "\\BPMNLOG.txt";


        private string szLogMessage = string.Empty;

        /// <summary>
        /// These are the operator choices for column 1; the chosen text is saved unchanged as
        /// EvalType.
        /// </summary>
        private String[] szEvalType = new string[] { "=", "<", ">", "<=", ">=", "<>", "LIKE", "LIKER", "LIKEL" };
        /// <summary>
        /// These names are offered in column 2. On OK, a value equal to one of them is saved nested
        /// in a PECTRAATTRIBUTES element instead of as plain CDATA.
        /// </summary>
        private String[] szDefaultValues = new string[]
            {
                "DATE",
                "TIME",
                "NOW",
                "PNGID",
                "ACTID",
                "SUBPROID",
                "ORGID",
                "PRFID",
                "UOID",
                "USRID",
                "VERSIONID"
            };
        #endregion

        #region Public Properties
        /// <summary>
        /// Lista de filtros de bandeja - XML
        /// </summary>
        public XmlDocument XmlInboxFilters { get; set; }


        /// <summary>
        /// Identificador del proceso seleccionado
        /// </summary>
        public string FullPath { get; set; }
        #endregion

        #region Constructores
        /// <summary>
        /// Culture must be set before the resource manager and InitializeComponent, so designer
        /// resources and later lookups resolve in Spanish.
        /// </summary>
        public frmFilters()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            m_oResources = new ComponentResourceManager(GetType());
            InitializeComponent();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The Insert key also runs this. Rows.Add appends at the end because the grid has no
        /// new-row placeholder, and EliminarAgregados relies on that.
        /// </summary>
        private void btnNewFilter_Click(object sender, EventArgs e)
        {
            gridFilters.Rows.Add();
            EliminarAgregados();
        }

        private void EliminarAgregados()
        {
            try
            {
                // Works on the last row, the one just added, and resets its value-cell list to the
                // default names only.
                var cbAttributes =
                    (DataGridViewComboBoxCell)gridFilters.Rows[gridFilters.Rows.Count - 1].Cells[2];
                cbAttributes.Items.Clear();
                foreach (var oDefaultValues in szDefaultValues)
                {
                    cbAttributes.Items.Add(oDefaultValues);
                }

                cbAttributes = (DataGridViewComboBoxCell)gridFilters.Rows[gridFilters.Rows.Count - 1].Cells[1];
                cbAttributes = (DataGridViewComboBoxCell)gridFilters.Rows[gridFilters.Rows.Count - 1].Cells[0];
                
                {
                    SrvDesigner oService = new SrvDesigner();
                    oService.GetAllAttributes();
                    oService = null;
                }
            }
            catch (Exception ex)
            {
                // Logs the message with this method's name and rethrows, so the caller still
                // receives the exception; the other try blocks in this form end the same way.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                        "Formulario de configuracion de filtros de bandeja", "EliminarAgregados",
                                        ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Builds the three columns in the order that fixes Cells[0], [1] and [2] everywhere else.
        /// Each call appends three more columns, so it runs once, from Load.
        /// </summary>
        private void AddColumnGrid()
        {
            try
            {
                DataGridViewComboBoxColumn orcellAttributeID = new DataGridViewComboBoxColumn();
                
                SrvDesigner oService = new SrvDesigner();
                // The designer service supplies the attribute ids. Only ids listed here survive
                // the reload in frmFilters_Load.
                Attributes oAttributes = oService.GetAllAttributes();
                foreach (AttributesAttribute oAttribute in oAttributes.Items)
                {
                    orcellAttributeID.Items.Add(oAttribute.Id);
                }
                oService = null;
                oAttributes = null;
                orcellAttributeID.HeaderText = m_oResources.GetString("zAttributeId");
                orcellAttributeID.ToolTipText = orcellAttributeID.DisplayMember;
                gridFilters.Columns.Add(orcellAttributeID);
                orcellAttributeID = null;

                DataGridViewComboBoxColumn orcellEvalType = new DataGridViewComboBoxColumn();
                foreach (var oEvalType in szEvalType)
                {
                    orcellEvalType.Items.Add(oEvalType);
                }
                orcellEvalType.HeaderText = m_oResources.GetString("zEvalType");
                gridFilters.Columns.Add(orcellEvalType);
                orcellEvalType = null;

                DataGridViewComboBoxColumn orcellValues = new DataGridViewComboBoxColumn();
                foreach (String oDefaultValues in szDefaultValues)
                {
                    orcellValues.Items.Add(oDefaultValues);
                }
                orcellValues.HeaderText = m_oResources.GetString("zFilterValue");
                orcellValues.ToolTipText = orcellValues.DisplayMember;
                gridFilters.Columns.Add(orcellValues);


                // Narrows the operator column, whose entries are at most five characters long.
                gridFilters.Columns[1].Width = 65;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                        "Formulario de configuracion de filtros de bandeja", "AddColumnGrid",
                                        ex.Message);
                throw;
            }
        }
        #endregion

        #region Events

        private void frmFilters_Load(object sender, EventArgs e)
        {
            try
            {
                // The columns must exist before any row is added, because new rows take their
                // cells from them.
                AddColumnGrid();

                if (XmlInboxFilters != null)
                {
                    // "//Filter" matches Filter elements at any depth. If a node lacks AtrId,
                    // EvalType or AtrValue, SelectSingleNode returns null and the access throws;
                    // the catch logs and rethrows it.
                    XmlNodeList oFilters = XmlInboxFilters.SelectNodes("//Filter");
                    foreach (XmlNode xNodeFilter in oFilters)
                    {
                        gridFilters.Rows.Add();
                        EliminarAgregados();

                        // Cells 0 and 1 are read from the new row, while the value column is taken
                        // as a column so its item list can be extended.
                        var cbAttributes =
                            (DataGridViewComboBoxCell)
                            gridFilters.Rows[gridFilters.Rows.Count - 1].Cells[0];

                        var cbEvalType =
                            (DataGridViewComboBoxCell)
                            gridFilters.Rows[gridFilters.Rows.Count - 1].Cells[1];

                        var cbValue =
                            (DataGridViewComboBoxColumn)
                            gridFilters.Columns[2];

                        // A filter whose attribute the service no longer offers is dropped: the
                        // else branch removes its row.
                        if (cbAttributes.Items.Contains(xNodeFilter.SelectSingleNode("AtrId")
                                                                   .InnerText))
                        {
                            cbAttributes.Value =
                                xNodeFilter.SelectSingleNode("AtrId").InnerText;
                            cbEvalType.Value =
                                xNodeFilter.SelectSingleNode("EvalType").InnerText;
                            // InnerText flattens both saved forms of AtrValue, so a value stored
                            // as PECTRAATTRIBUTES containing DATE reads back as "DATE". That text
                            // is added to the column list if missing and then assigned to the
                            // row's value cell.
                            if (
                                !cbValue.Items.Contains(
                                    xNodeFilter.SelectSingleNode("AtrValue").InnerText))
                            {
                                cbValue.Items.Add(xNodeFilter.SelectSingleNode("AtrValue").
                                                      InnerText);
                            }

                            var decELLValue =
                                (DataGridViewComboBoxCell)
                                gridFilters.Rows[gridFilters.Rows.Count - 1].Cells[2];

                            decELLValue.Value = xNodeFilter.SelectSingleNode("AtrValue").InnerText;
                            decELLValue.Dispose();
                        }
                        else
                        {
                            // Removes the last row, the one created for this node.
                            gridFilters.Rows.RemoveAt(gridFilters.Rows.Count - 1);
                        }

                        cbValue = null;
                        cbAttributes = null;
                        cbEvalType = null;

                    }

                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                        "Formulario de configuracion de filtros de bandeja", "Load",
                                        ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Runs when a cell enters edit mode. The check compares the current column with column 2's
        /// DisplayIndex, which equals its index while the columns keep their built order.
        /// </summary>
        private void gridFilters_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewComboBoxColumn cbValue = (DataGridViewComboBoxColumn)gridFilters.Columns[2];
                if (gridFilters.CurrentCellAddress.X == cbValue.DisplayIndex)
                {

                    // Rebuilds the editor's list from the default names plus whatever the cell
                    // shows now, so a custom value such as "ABC" stays selectable.
                    var cb = (ComboBox)e.Control;
                    var oSelectedCol = cb.Text;

                    cb.Items.Clear();
                    foreach (var oDefaultValues in szDefaultValues)
                    {
                        cb.Items.Add(oDefaultValues);
                    }
                    if (!cb.Items.Contains(oSelectedCol))
                    {
                        cb.Items.Add(oSelectedCol);
                    }
                    cb.Text = oSelectedCol;


                    // DropDown style lets the user type text that is not in the list;
                    // CellValidating then stores it.
                    if (cb != null) cb.DropDownStyle = ComboBoxStyle.DropDown;
                    cb = null;

                }
                cbValue = null;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                        "Formulario de configuracion de filtros de bandeja", "gridFilters_EditingControlShowing",
                                        ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Fires before a value is committed. For column 2 it registers a typed value so the combo
        /// cell can hold it.
        /// </summary>
        private void gridFilters_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                DataGridViewComboBoxColumn cb = (DataGridViewComboBoxColumn)gridFilters.Columns[2];
                if (e.ColumnIndex == cb.DisplayIndex)
                {
                    // New text, such as "ABC", is added to the column list and written into this
                    // row's cell. Text the column already knows is added to this row's own cell
                    // list only when missing there.
                    if (!cb.Items.Contains(e.FormattedValue))
                    {
                        cb.Items.Add(e.FormattedValue);
                        var cbToUpdate = (DataGridViewComboBoxCell)gridFilters.Rows[e.RowIndex].Cells[2];
                        cbToUpdate.Value = e.FormattedValue;
                        cbToUpdate.Dispose();
                    }
                    else
                    {
                        var cbToUpdate = (DataGridViewComboBoxCell)gridFilters.Rows[e.RowIndex].Cells[2];
                        if (!cbToUpdate.Items.Contains(e.FormattedValue))
                        {
                            cbToUpdate.Items.Add(e.FormattedValue);
                            cbToUpdate.Value = e.FormattedValue;
                        }
                    }

                }
                cb = null;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                        "Formulario de configuracion de filtros de bandeja", "gridFilters_CellValidating",
                                        ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Runs from the button and from the Delete key, and does nothing on an empty grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string oMessage = string.Empty;
            if (gridFilters.Rows.Count > 0)
            {
                try
                {
                    // Set only by the Delete key path. The row then comes from the last CellClick,
                    // or is the current row after an earlier delete;
                    // otherwise it is the single selected row (MultiSelect is off).
                    if (bRowSelected)
                    {
                        oMessage = " " + gridFilters.Rows[iRowSelected].Cells[0].Value.ToString() + " " +
                                    gridFilters.Rows[iRowSelected].Cells[1].Value.ToString() + " " +
                                   gridFilters.Rows[iRowSelected].Cells[2].Value.ToString();
                    }
                    else
                    {
                        oMessage = " " + gridFilters.SelectedRows[0].Cells[0].Value.ToString() + " " +
                                    gridFilters.SelectedRows[0].Cells[1].Value.ToString() + " " +
                                   gridFilters.SelectedRows[0].Cells[2].Value.ToString();
                    }
                }
                catch
                {
                    // An empty cell value or a missing selection makes the summary fail, and the
                    // question is then asked without it.
                    oMessage = "";
                }

                // A row X, =, DATE yields the localized text, '?', then " -  X = DATE". Only Yes
                // removes the row.
                if (MessageBox.Show(m_oResources.GetString("zDeleteFilter") + '?' + " - " + oMessage,
                    this.Text, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question)
                == DialogResult.Yes)
                {
                    if (bRowSelected)
                    {
                        gridFilters.Rows.RemoveAt(iRowSelected);
                        // Cleared so a later button click falls back to the selected row.
                        bRowSelected = false;
                    }
                    else
                    {
                        gridFilters.Rows.RemoveAt(gridFilters.SelectedRows[0].Index);
                    }
                    // After removal the grid's current cell marks the row that the next Delete key
                    // targets; with no current cell it falls back to 0.
                    iRowSelected = gridFilters.CurrentCell != null ? gridFilters.CurrentCell.RowIndex : 0;
                }
            }
        }


        /// <summary>
        /// Evento del boton aceptar
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                #region Validar Grid
                // Every row needs all three cells non-null and non-empty. The first bad row shows
                // the error and leaves the dialog open.
                foreach (DataGridViewRow oRow in gridFilters.Rows)
                {
                    // Null is tested first because ToString on a null cell value would throw in
                    // the emptiness test below.
                    if (oRow.Cells[0].Value == null || oRow.Cells[1].Value == null || oRow.Cells[2].Value == null)
                    {
                        MessageBox.Show(m_oResources.GetString("zFilterError"), this.Text, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }

                    if (String.IsNullOrEmpty(oRow.Cells[0].Value.ToString()) ||
                        String.IsNullOrEmpty(oRow.Cells[1].Value.ToString()) ||
                        String.IsNullOrEmpty(oRow.Cells[2].Value.ToString()))
                    {
                        MessageBox.Show(m_oResources.GetString("zFilterError"), this.Text, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }

                }
                #endregion

                #region Verificación de filtros duplicados

                // Compares every pair of distinct rows on all three texts; the checks above have
                // ruled out nulls. Rows 0 and 2 both reading X, =, 5 raise the duplicate message.
                // Rows with the same attribute and operator but different values pass.
                foreach (DataGridViewRow oFilterKey in gridFilters.Rows)
                {
                    foreach (DataGridViewRow oRow in gridFilters.Rows)
                    {
                        if (oFilterKey.Index != oRow.Index)
                        {
                            if (oFilterKey.Cells[0].Value.ToString() ==
                                oRow.Cells[0].Value.ToString() &&
                                oFilterKey.Cells[1].Value.ToString() ==
                                oRow.Cells[1].Value.ToString() &&
                                oFilterKey.Cells[2].Value.ToString() ==
                                oRow.Cells[2].Value.ToString())
                            {

                                MessageBox.Show(m_oResources.GetString("zFilterDuplicate"), this.Text, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return;

                            }
                        }
                    }
                }
                #endregion

                bool oIsDefaultValue = false;

                // Lista de filtros de bandeja
                XmlDocument oFilters = new XmlDocument();
                // The result goes into a new document, so XmlInboxFilters changes only if every
                // row below is written without error.
                oFilters.LoadXml("<Filters></Filters>");
                foreach (DataGridViewRow oRow in gridFilters.Rows)
                {
                    oIsDefaultValue = false;

                    var oFilter = oFilters.CreateNode(XmlNodeType.Element, "Filter", "");
                    
                    oFilter.AppendChild(oFilters.CreateNode(XmlNodeType.Element,
                                                            "FilterId", ""));
                    // FilterId is the 1-based row position, so ids are renumbered on each save.
                    oFilter.SelectSingleNode("//FilterId").InnerText = (oRow.Index + 1).ToString();
                    
                    oFilter.AppendChild(oFilters.CreateNode(XmlNodeType.Element,
                                                            "FullPath", ""));
                    oFilter.SelectSingleNode("//FullPath").InnerText = FullPath;

                    oFilter.AppendChild(oFilters.CreateNode(XmlNodeType.Element,
                                                            "AtrId", ""));
                    oFilter.SelectSingleNode("//AtrId").AppendChild(
                        oFilters.CreateNode(XmlNodeType.CDATA, "AtrId", ""))
                        .InnerText = oRow.Cells[0].Value.ToString();

                    oFilter.AppendChild(oFilters.CreateNode(XmlNodeType.Element,
                                                            "EvalType", ""));
                    oFilter.SelectSingleNode("//EvalType").AppendChild(
                        oFilters.CreateNode(XmlNodeType.CDATA, "EvalType", ""))
                        .InnerText = oRow.Cells[1].Value.ToString();

                    // Validar si es un valor por defecto
                    foreach (var oDefaultValues in szDefaultValues)
                    {
                        // The match is exact and case-sensitive, so "date" is saved as a plain
                        // value.
                        if (oRow.Cells[2].Value.ToString() == oDefaultValues)
                        {
                            oIsDefaultValue = true;
                            break;
                        }
                    }

                    if (oIsDefaultValue)
                    {
                        // DATE becomes AtrValue > PECTRAATTRIBUTES > CDATA "DATE", whereas "ABC"
                        // in the else branch becomes AtrValue > CDATA "ABC".
                        oFilter.AppendChild(oFilters.CreateNode(XmlNodeType.Element,
                                                                "AtrValue", ""));
                        oFilter.SelectSingleNode("AtrValue").AppendChild(
                            oFilters.CreateNode(XmlNodeType.Element, "PECTRAATTRIBUTES", ""));
                        oFilter.SelectSingleNode("//PECTRAATTRIBUTES").AppendChild(
                            oFilters.CreateNode(XmlNodeType.CDATA, "PECTRAATTRIBUTES", "")).InnerText =
                            oRow.Cells[2].Value.ToString();
                    }
                    else
                    {
                        oFilter.AppendChild(oFilters.CreateNode(XmlNodeType.Element,
                                                                "AtrValue", ""));
                        oFilter.SelectSingleNode("//AtrValue").AppendChild(
                            oFilters.CreateNode(XmlNodeType.CDATA, "AtrValue", ""))
                            .InnerText = oRow.Cells[2].Value.ToString();
                    }

                    // Until this append oFilter is detached, so the '//' lookups above search only
                    // its own subtree. Appending it earlier would make them find the children of
                    // the first Filter already in the document.
                    oFilters.SelectSingleNode("//Filters").AppendChild(oFilter);
                    oFilter = null;

                }
                // An empty grid yields an empty Filters element here, unlike Cancel.
                XmlInboxFilters = oFilters;

                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                        "Formulario de configuracion de filtros de bandeja", "btnOk_Click",
                                        ex.Message);
                throw;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With no rows, Cancel clears XmlInboxFilters; otherwise the document passed in stays
            // as it was.
            if (gridFilters.Rows.Count == 0)
            {
                XmlInboxFilters = null;
            }
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void gridFilters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1 and are ignored.
            if (e.RowIndex != -1) iRowSelected = e.RowIndex;
        }
        /// <summary>
        /// Variable interna utilizada para validar cuales eventos son invocados desde el control o desde el boton eliminar
        /// </summary>
        private bool bRowSelected = false;
        private void gridFilters_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release clears the flag, so it is set only on the Delete path. Delete
            // removes the last clicked row, and Insert adds a row as the add button does.
            bRowSelected = false;
            switch (e.KeyValue)
            {
                #region Eventos del Grid
                case (int)Keys.Delete:
                    {
                        bRowSelected = true;
                        btnDelete_Click(null, null);
                        break;
                    }
                case (int)Keys.Insert:
                    {
                        btnNewFilter_Click(null, null);
                        break;
                    }
                #endregion

            }
        }
        

        /// <summary>
        /// An empty handler still counts as handling the event, which stops the grid from showing
        /// its default error dialog when a value is not in a combo list.
        /// </summary>
        private void gridFilters_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        #endregion
    }
}
