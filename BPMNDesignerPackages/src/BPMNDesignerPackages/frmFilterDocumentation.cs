/*
 * Shows a process's elements and profiles in two check-box grids so the user can build or edit a
 * named documentation filter, with a read-only preview of the documentation text. On load,
 * ProcessDocumentation fills a DataTable of elements and binds the profiles. If Filter was set,
 * SetFilter then reorders and checks the rows to match it. The move buttons reorder rows directly
 * in that DataTable, and saving walks the grids in their displayed order. Saving creates a new
 * FiltersFilter in Filter and closes with OK, so callers read the result from Filter after the
 * dialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Data;

using System.Drawing;

using System.Windows.Forms;

using System.Xml;
using System.Globalization;
using System.Threading;
using JALREVIK.BPMSuite.Common.Entities.DesignerFilters;
using JALREVIK.BPMSuite.Common.Entities.DesignerDocumentation;


namespace BPMNDesignerPackages
{
    public partial class frmFilterDocumentation : Form
    {
       
        /// <summary>
        /// Loads localized strings for this form type, such as the message shown when the filter
        /// name is empty.
        /// </summary>
        private ComponentResourceManager m_oResources;
        /// <summary>
        /// Backs gvElements. Its column 0 is the check flag, and its row order is the order shown
        /// in the grid and the order saved.
        /// </summary>
        DataTable dtElements = null;
        private FiltersFilter filter = null;
        private DocumentationsDocumentation processdocumentation = null;

        public FiltersFilter Filter
        {
            set { filter = value; }
            get { return filter; }
        }

        public DocumentationsDocumentation ProcessDocumentation
        {
            set { processdocumentation = value; }
            get { return processdocumentation; }
        }

        /// <summary>
        /// The thread cultures are set to Spanish before the resource manager and
        /// InitializeComponent run, so every resources.ApplyResources call in the designer code
        /// picks the Spanish resource set for this thread.
        /// </summary>
        public frmFilterDocumentation()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            m_oResources = new ComponentResourceManager(this.GetType());
            InitializeComponent();
        }
        /// <summary>
        /// Order matters here: SetFilter clones the schema of dtElements and scans gvProfiles rows,
        /// so FillProcessElements and FillProfiles must run first. Any exception is swallowed into
        /// a generic message box.
        /// </summary>
        private void frmFilterDocumentation_Load(object sender, EventArgs e)
        {
            try
            {
                // A filter given before showing means edit mode, so the edit picture shows instead
                // of the new-filter picture.
                if (Filter != null)
                {
                    picEditFilter.Visible = true;
                    picNewFilter.Visible = false;
                }
                else
                {
                    picEditFilter.Visible = false;
                    picNewFilter.Visible = true;
                }
                FillProcessElements();
                FillProfiles();
                SetFilter();

                // The link's Tag holds the whole process's documentation XML, set in
                // FillProcessElements, so the preview starts with the process text.
                if (lnkNameProcess.Tag != null)
                {
                    richtxtPreviewDocumentation.Rtf = GetXmlDocumentation(lnkNameProcess.Tag.ToString());
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error");
            }
        }

        /// <summary>
        /// Swaps the selected row with the one above it by rebuilding it in dtElements. The grid
        /// row index is used directly as the DataTable row index, which holds because the grid is
        /// bound to that table and its columns are not sortable. Example: rows A,B,C with B
        /// selected (index 1): B is copied, removed and inserted at 0, giving B,A,C with the
        /// current cell on row 0.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            int iRow = -1;
            bool oChecki = false;
            try
            {
                // Needs exactly one selected row that is not the first. The top row fails the
                // check because its index minus one is negative.
                if (gvElements.SelectedRows.Count == 1 && gvElements.Rows.Count > 1 &&
                    gvElements.SelectedRows[0].Index - 1 >= 0)
                {
                    iRow = gvElements.SelectedRows[0].Index;
                    // The check state is read from the grid cell rather than the DataRow, so the
                    // value shown on screen is the one carried to the moved copy. An empty cell
                    // counts as unchecked.
                    if (gvElements.SelectedRows[0].Cells[0].Value != null)
                        oChecki = (bool)gvElements.SelectedRows[0].Cells[0].Value;
                    else
                        oChecki = false;

                    // The grid is unbound while the table is rearranged and rebound afterwards so
                    // it redraws from the new row order.
                    gvElements.DataSource = null;
                    
                    DataRow oRowInsert = null;
                    oRowInsert = dtElements.NewRow();
                    // A removed DataRow cannot be reinserted, so a new row is filled with a copy
                    // of the old values before the old one is removed.
                    oRowInsert.ItemArray = (object[])dtElements.Rows[iRow].ItemArray.Clone();
                    oRowInsert[0] = oChecki;
                    dtElements.Rows.Remove(dtElements.Rows[iRow]);
                    dtElements.Rows.InsertAt(oRowInsert, iRow - 1);

                    gvElements.DataSource = dtElements;
                    // Setting the current cell moves the selection with the row, so repeated
                    // clicks keep moving the same element.
                    gvElements.CurrentCell = gvElements.Rows[iRow - 1].Cells[0];
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Mirror of btnMoveUp_Click: the selected row is copied with its on-screen check state and
        /// reinserted one position lower. The selection then follows it.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            int iRow = -1;
            bool oChecki = false;
            try
            {
                // The upper bound excludes the last row. Example: with 3 rows, index 1 passes (2
                // <= 2) and index 2 fails (3 > 2).
                if (gvElements.SelectedRows.Count == 1 && gvElements.Rows.Count > 1 &&
                    gvElements.SelectedRows[0].Index + 1 <= gvElements.Rows.Count - 1)
                {
                    iRow = gvElements.SelectedRows[0].Index;
                    if (gvElements.SelectedRows[0].Cells[0].Value != null)
                        oChecki = (bool)gvElements.SelectedRows[0].Cells[0].Value;
                    else
                        oChecki = false;
                    gvElements.DataSource = null;
                  
                   
                  DataRow oRowInsert = dtElements.NewRow();
                  oRowInsert.ItemArray = (object[])dtElements.Rows[iRow].ItemArray.Clone();
                    oRowInsert[0] = oChecki;
                    dtElements.Rows.Remove(dtElements.Rows[iRow]);
                    dtElements.Rows.InsertAt(oRowInsert, iRow + 1);

                    gvElements.DataSource = dtElements;
                    gvElements.CurrentCell = gvElements.Rows[iRow + 1].Cells[0];
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Clicking the process name puts the process-level documentation back in the preview after
        /// an element's text was shown.
        /// </summary>
        private void lnkNameProcess_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lnkNameProcess.Tag != null)
            {
                richtxtPreviewDocumentation.Rtf = GetXmlDocumentation(lnkNameProcess.Tag.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Builds a fresh filter from whatever is checked on screen. It replaces any Filter passed
        /// in, so edits do not modify the caller's original object.
        /// </summary>
        private void btnSaveFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtFilterName.Text != "")
                {
                    Filter = new FiltersFilter();
                    Filter.Name = txtFilterName.Text;

                    // The filter always gets exactly one Documentation entry holding exactly one
                    // Process entry. SetFilter reads these same [0] positions when a saved filter
                    // is loaded again.
                    Filter.Documentation = new FiltersFilterDocumentation[1]{ new FiltersFilterDocumentation() };

                    //Process Elements
                    FiltersFilterDocumentationProcessElements FilterProcessElement;
                    List<FiltersFilterDocumentationProcessElements> lstFiltersFilterDocumentationProcessElements = new List<FiltersFilterDocumentationProcessElements>();
                    
                    // Rows are walked in displayed order, so the order set with the move buttons
                    // is the order of Elements in the saved filter. Unchecked or empty check cells
                    // are skipped.
                    foreach (DataGridViewRow r in gvElements.Rows)
                    {
                        if (r.Cells[0].Value != null)
                            if ((bool)r.Cells[0].Value)
                            {
                                FilterProcessElement = new FiltersFilterDocumentationProcessElements();
                                // Id and Type are read by grid column name, so they do not depend
                                // on the column positions.
                                FilterProcessElement.Id = r.Cells["IdAtt"].Value.ToString();
                                FilterProcessElement.Type = r.Cells["TypeAtt"].Value.ToString();
                                lstFiltersFilterDocumentationProcessElements.Add(FilterProcessElement);
                            }
                    }
                    Filter.Documentation[0].Process = new FiltersFilterDocumentationProcess[1]{ new  FiltersFilterDocumentationProcess()};
                    Filter.Documentation[0].Process[0].Elements = lstFiltersFilterDocumentationProcessElements.ToArray();


                    //Profiles
                    FiltersFilterDocumentationProfiles FilterDocumentationProfiles;
                    List<FiltersFilterDocumentationProfiles> lstFilterDocumentationProfiles = new List<FiltersFilterDocumentationProfiles>();

                    // Profiles are kept by the text in the Profile column, which is bound to
                    // idProfile, and only when the SeleccionarProf cell is true.
                    foreach (DataGridViewRow r in gvProfiles.Rows)
                    {
                        if (r.Cells["SeleccionarProf"].Value != null)
                            if ((bool)r.Cells["SeleccionarProf"].Value)
                            {
                                FilterDocumentationProfiles = new FiltersFilterDocumentationProfiles();
                                FilterDocumentationProfiles.IdProfile = r.Cells["Profile"].Value.ToString();
                                lstFilterDocumentationProfiles.Add(FilterDocumentationProfiles);
                            }
                    }
                    Filter.Documentation[0].Profiles = lstFilterDocumentationProfiles.ToArray();

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // With an empty name, nothing is built and the form stays open.
                    MessageBox.Show(m_oResources.GetString("zFilterName"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Returns focus to the name box, which matters when validation failed and the form
                // is still open.
                txtFilterName.Focus();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Grid column 4 is DocumentationAtt, so selecting a single element shows that element's
        /// documentation in the preview.
        /// </summary>
        private void gvElements_SelectionChanged(object sender, EventArgs e)
        {
            if (gvElements.SelectedRows.Count == 1)
            {
                richtxtPreviewDocumentation.Rtf = GetXmlDocumentation(gvElements.SelectedRows[0].Cells[4].Value.ToString());
            }
        }
    
        #region Methods
        /// <summary>
        /// Binds the profile objects straight to the grid. The designer columns map their
        /// Seleccionar and idProfile properties by DataPropertyName. Without ProcessDocumentation
        /// the grid stays empty.
        /// </summary>
        private void FillProfiles()
        {
            try
            {
               
                if (ProcessDocumentation != null)
                {

                    gvProfiles.DataSource = ProcessDocumentation.Profiles;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Only the first Process entry is used. Its name and documentation XML go to the link
        /// label, and each of its elements becomes one DataTable row.
        /// </summary>
        private void FillProcessElements()
        {
            try
            {
               
                if (ProcessDocumentation != null)
                {
                    lnkNameProcess.Text = ProcessDocumentation.Process[0].NameProcess;
                    lnkNameProcess.Tag = ProcessDocumentation.Process[0].Documentation;

                    dtElements = new DataTable();
                    // Column order is relied on elsewhere: index 0 must stay the Boolean check
                    // flag, because the move and select-all handlers write column 0 by position.
                    dtElements.Columns.Add("Seleccionar", Type.GetType("System.Boolean")); 
                    dtElements.Columns.Add("Type");
                    dtElements.Columns.Add("TypeImage", typeof(Image));
                    dtElements.Columns.Add("Name"); 
                    dtElements.Columns.Add("Documentation");
                    dtElements.Columns.Add("Id");
                    

                    DataRow dRElements;
                    foreach (DocumentationsDocumentationProcessElements Element in ProcessDocumentation.Process[0].Elements)
                    {
                        // Start events are left out of the table, so they can never be checked or
                        // saved in a filter. The comparison ignores case.
                        if (Element.Type.ToLower() != "startnormal" && Element.Type.ToLower() != "startlink")
                        {
                            dRElements = dtElements.NewRow();
                            dRElements["Seleccionar"] = false;
                            dRElements["Type"] = Element.Type;
                            // A type that matches no case gets a blank image (Mono's image cell can't paint an empty one).
                            switch (dRElements["Type"].ToString().ToLower())
                            {
                                case "startnormal":
                                    dRElements["TypeImage"] = new Bitmap(Properties.Resources.StartEventNormal);
                                    break;
                                case "startlink":
                                    dRElements["TypeImage"] = new Bitmap(Properties.Resources.StartEventLink);
                                    break;
                                case "activities":
                                    dRElements["TypeImage"] = new Bitmap(Properties.Resources.Activity);
                                    break;
                                case "conditionor":
                                    dRElements["TypeImage"] = new Bitmap(Properties.Resources.OR);
                                    break;
                                case "conditionand":
                                    dRElements["TypeImage"] = new Bitmap(Properties.Resources.AND);
                                    break;
                                case "endlink":
                                    dRElements["TypeImage"] = new Bitmap(Properties.Resources.EndLink);
                                    break;
                                case "endterminate":
                                    dRElements["TypeImage"] = new Bitmap(Properties.Resources.EndTerminate);
                                    break;
                                default:
                                    dRElements["TypeImage"] = new Bitmap(16, 16);
                                    break;

                            }
                            dRElements["Name"] = Element.Name;
                            dRElements["Documentation"] = Element.Documentation;
                            dRElements["Id"] = Element.Id;
                            dtElements.Rows.Add(dRElements);
                        }
                    }
                    
                    // Turning off auto-generation keeps only the designer columns. These find
                    // their data through DataPropertyName, so table columns are matched by name,
                    // not position.
                    this.gvElements.AutoGenerateColumns = false;
                    this.gvElements.DataSource = dtElements;
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Reorders dtElements so the filter's elements come first, checked and in the filter's
        /// order, followed by every other element unchecked and in its original order. Example:
        /// elements A,B,C,D and a filter listing C then A gives C(checked), A(checked), B, D.
        /// Filter ids with no matching element are dropped.
        /// </summary>
        private void SetFilter()
        {
            DataTable dtElementsSelected;
            try
            {

                if (Filter != null)
                {
                    txtFilterName.Text = Filter.Name;
                    #region Elements
                    this.gvElements.DataSource = null;
                    dtElementsSelected = new DataTable();
                    // Clone copies only the column schema, so the new table starts empty with the
                    // same columns and types.
                    dtElementsSelected = dtElements.Clone();
                    DataRow DRElements;
                    foreach (FiltersFilterDocumentationProcessElements FilterElement in Filter.Documentation[0].Process[0].Elements)
                    {
                        foreach (DataRow DRBusinessElement in dtElements.Rows)
                        {
                            if (DRBusinessElement["Id"].ToString() == FilterElement.Id)
                            {
                                DRElements = dtElementsSelected.NewRow();
                                DRElements.ItemArray = (object[])DRBusinessElement.ItemArray.Clone();
                                DRElements[0] = true;
                                dtElementsSelected.Rows.Add(DRElements);
                                break;
                            }
                        }
                    }
                    // Second pass: each row whose Id was not already added is appended, keeping
                    // the check value it had before.
                    bool oFind = false;
                    foreach (DataRow r in dtElements.Rows)
	                    {
                            oFind = false;
                            foreach (DataRow dr in dtElementsSelected.Rows)
                            {
                                if (r["Id"].ToString() == dr["Id"].ToString())
                                {
                                    oFind = true;
                                    break;
                                }
                            }
                            if (!oFind)
                            {
                                DRElements = dtElementsSelected.NewRow();
                                DRElements.ItemArray = (object[])r.ItemArray.Clone();
                                dtElementsSelected.Rows.Add(DRElements);
                            }
                                
	                    }
                    // The reordered table replaces dtElements, so the move buttons and saving work
                    // on the new order.
                    dtElements.Clear();
                    dtElements = dtElementsSelected;
                
                    this.gvElements.DataSource = dtElements;

                    #endregion
                    #region Profiles
                    // Checks every profile row whose Profile text equals a saved IdProfile.
                    // Profiles not in the filter keep their bound value.
                    foreach (FiltersFilterDocumentationProfiles FilterProfile in Filter.Documentation[0].Profiles)
                    {
                        foreach (DataGridViewRow iRow in this.gvProfiles.Rows)
                        {
                            if (iRow.Cells["Profile"].Value.ToString() == FilterProfile.IdProfile)
                            {
                                iRow.Cells[0].Value = true;
                            }
	                    }
                    }
                    #endregion
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                dtElementsSelected = null;
            }
        }

      

        #endregion

        /// <summary>
        /// Returns the text of the first Description under a Language whose Default child equals 1,
        /// inside a root Description/Languages. Example: a Language with Default 1 and Description
        /// "Text" yields "Text". Empty input, input without such a node, or XML that fails to parse
        /// all give an empty string. The result is assigned to RichTextBox.Rtf by the callers.
        /// </summary>
        private string GetXmlDocumentation(string pXMlDocumentation)
        {
            XmlDocument xmlDOM;
            string strDocumentation = string.Empty;
            try
            {
                if (pXMlDocumentation != "")
                {
                    xmlDOM = new XmlDocument();
                    // With no resolver, loading does not fetch external entities or DTDs
                    // referenced by the XML.
                    xmlDOM.XmlResolver = null;
                    xmlDOM.LoadXml(pXMlDocumentation);

                    if (xmlDOM.SelectSingleNode("Description/Languages/Language[Default=1]/Description") != null)
                        strDocumentation = xmlDOM.SelectSingleNode("Description/Languages/Language[Default=1]/Description").InnerText;

                }
                return strDocumentation;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Writes the box's state into column 0 of every profile row, overwriting individual
        /// checks.
        /// </summary>
        private void chkAllProfiles_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gvProfiles.Rows)
            {
                r.Cells[0].Value = chkAllProfiles.Checked;
            }
        }

        /// <summary>
        /// Same as chkAllProfiles_CheckedChanged for elements. Column 0 is Seleccionar, so the
        /// values flow into dtElements through the binding.
        /// </summary>
        private void chkAllElements_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gvElements.Rows)
            {
                r.Cells[0].Value = chkAllElements.Checked;
            }
        }
    }
}
