/*
 * Runs a four-page Windows Forms wizard that maps a workflow connector's arguments to process
 * attributes and builds a VBScript Sub Main that calls wfg.AddCommand. Load fills a result combo
 * and a drag-source grid from the attributes returned by the designer service, and ImgBuscar_Click
 * loads the chosen connector's XML into m_XmlCnnParameter and m_iPngId. Leaving the behavior page
 * turns that XML into parameter rows, which the user maps by clicking a row and then dragging an
 * attribute onto it. On the last page Next acts as Finish: ContarTipos counts the mapped rows per
 * type, GenerarScript writes m_sbScript from those counts and the grid, and the form closes with
 * DialogResult OK. Pages change only when btnNext_Click and btnBack_Click set SelectedIndex, and
 * tabWFDispatcher_SelectedIndexChanged responds by updating the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BPMNDesignerPackages.Properties;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Microsoft.VisualStudio.Shell;
using System.Xml;
using Bravenia.LorneZa.CommonControls;
using System.Threading;
using System.Globalization;
using Jalrevik.TeldeRa.Parser;
using BPMNDesignerPackages.Base;
using BPMNDesignerPackages.Service;

namespace BPMNDesignerPackages
{


    /// <summary>
    /// A four-page wizard that maps workflow connector arguments to process attributes and produces
    /// the script that launches the workflow.
    /// </summary>
    public class FrmWWFLaunch : DesignerForm
    {

        #region Constantes

        /// <summary>
        /// The member order must match the order in which the pages are added to tabWFDispatcher,
        /// because SelectedIndex is cast straight to this enum.
        /// </summary>
        enum swWizardTabs
        {
            tabWFConnector,
            tabWFBehavior,
            tabWFInOut,
            tabWFResult
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// 1 means synchronous and 2 asynchronous. It is written as the third argument of
        /// AddCommand in the script.
        /// </summary>
        int m_iWfSyncAsync = 1;
        /// <summary>
        /// The log file sits in the base directory with any "PackagesToLoad" segment removed from
        /// the path.
        /// </summary>
        private string const_LogPath = System.AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
        /// <summary>
        /// Shared logger. Each catch block in this form writes the exception message to
        /// const_LogPath through it and then rethrows, so callers still see the failure.
        /// </summary>
        BPMNSaveLog oSaveLog = new BPMNSaveLog();
        /// <summary>
        /// Row index of the last clicked cell in the parameter grid, used as the drop target.
        /// </summary>
        private int RowToXmit;
        /// <summary>
        /// Per-type counts of parameter rows that have an attribute mapped. ContarTipos fills them
        /// and GenerarScript turns them into array bounds. ContarTipos zeroes only m_iCountIN
        /// before counting, so the other two start from the field default of 0.
        /// </summary>
        private int m_iCountIN;
        private int m_iCountOUT;
        private int m_iCountINOUT;
        /// <summary>
        /// Connector Id from the definition XML, emitted into the AddCommand call.
        /// </summary>
        private int m_iPngId;
        /// <summary>
        /// One buffer reused for the whole script. GenerarScript empties it before writing, and
        /// ScriptWF reads it as a string.
        /// </summary>
        StringBuilder m_sbScript = new StringBuilder();
        /// <summary>
        /// This is built in the constructor after the culture is set, so column names, captions and
        /// message texts come from the es-ES resources. It is separate from the local resources
        /// object that InitializeComponent uses.
        /// </summary>
        private ComponentResourceManager m_oResources;
        /// <summary>
        /// Stays null until ImgBuscar_Click loads a connector definition. CargarDatosParametros
        /// reads its argument lists when the user leaves the behavior page.
        /// </summary>
        XmlDataDocument m_XmlCnnParameter;
        private bool m_bShowWizard;
        /// <summary>
        /// Set only on the Finish path of btnNext_Click and exposed through ConectorName. It stays
        /// null if the wizard is cancelled.
        /// </summary>
        private string m_conectorName;
        /// <summary>
        /// Set only on the Finish path together with m_conectorName and exposed through
        /// DescripcionConector.
        /// </summary>
        private string m_descripcionConector;
        /// <summary>
        /// Holds the generated VBScript. It stays empty until Finish runs GenerarScript.
        /// </summary>
        public string ScriptWF
        {
            get
            {
                return m_sbScript.ToString();
            }
        }
        #endregion

        #region Constructor y carga del wizard

        /// <summary>
        /// Prepares the resources and controls. Back starts hidden because the wizard opens on the
        /// first page, and the arrow captions are composed in code around the translated words.
        /// </summary>
        public FrmWWFLaunch()
        {
            try
            {
                // The culture is set before the resource manager and InitializeComponent, so
                // resource lookups and ApplyResources resolve against es-ES.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                // The culture change applies to the whole calling thread, not only to this form,
                // and it stays in effect after the form closes.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                m_oResources = new ComponentResourceManager(this.GetType());
                InitializeComponent();
                btnBack.Visible = false;
                // The resource entries hold only the words "zNext" and "zBack". The arrows and
                // spacing are added here and again in tabWFDispatcher_SelectedIndexChanged.
                btnNext.Text = string.Format("{0} >", m_oResources.GetString("zNext")); ;
                btnBack.Text = string.Format("< {0}", m_oResources.GetString("zBack")); ;
            }
            catch (Exception Ex)
            {
                // Logged before rethrowing, so a failed construction still leaves a line in
                // BPMNLOG.txt.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                                      "Formulario de configuracion de WWF",
                                                      "Carga de atributos, parametros  y configuracion inicial",
                                                      Ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Loads every attribute from the designer service into two tables with the same two
        /// columns. dtable feeds the result combo and leaves out process-owned attributes.
        /// dTableNames feeds the drag grid and keeps all of them.
        /// </summary>
        private void FrmWWFLaunch_Load(object sender, EventArgs e)
        {
            // Shifts the tab control up so its tab strip sits above the visible area. Pages then
            // change only through Back and Next.
            tabWFDispatcher.Top = -25;
            try
            {
                Attributes oAttributes = new Attributes();
                // If the service is not registered, the as-cast yields null. The next line then
                // throws, and the catch block logs the exception and rethrows it.
                Service.ISrvDesigner srvDesigner = Package.GetGlobalService(typeof(Service.SSrvDesigner)) as Service.ISrvDesigner;
                oAttributes = srvDesigner.GetAllAttributes();
                srvDesigner = null;
                // With no attributes, neither the combo nor the grid is bound. Finish is then
                // stopped by the empty-combo check.
                if (oAttributes.Items.Length > 0)
                {
                    // Each attribute produces two separate rows because a DataRow can belong to
                    // only one table.
                    DataTable dtable = new DataTable();
                    DataTable dTableNames = new DataTable();
                    dtable.Columns.Add(m_oResources.GetString("zAtrId"));
                    dtable.Columns.Add(m_oResources.GetString("zAtrDescription"));
                    dTableNames.Columns.Add(m_oResources.GetString("zAtrId"));
                    dTableNames.Columns.Add(m_oResources.GetString("zAtrDescription"));
                    DataRow row;
                    DataRow rowNames;
                    foreach (AttributesAttribute oAtr in oAttributes.Items)
                    {
                        row = dtable.NewRow();
                        rowNames = dTableNames.NewRow();
                        row[m_oResources.GetString("zAtrId")] = oAtr.Id;
                        // The description defaults to an empty string, so an attribute with no
                        // non-empty language description still gets a row that shows only its Id.
                        row[m_oResources.GetString("zAtrDescription")] = "";
                        rowNames[m_oResources.GetString("zAtrId")] = oAtr.Id;
                        rowNames[m_oResources.GetString("zAtrDescription")] = "";

                        // A later language with a non-empty description overwrites an earlier one,
                        // so the last non-empty description wins.
                        foreach (AttributesAttributeDescriptionLanguage oLgDescrip in oAtr.Description.Languages)
                        {
                            if (oLgDescrip.Description != "")
                            {
                                row[m_oResources.GetString("zAtrDescription")] = oLgDescrip.Description;
                                rowNames[m_oResources.GetString("zAtrDescription")] = oLgDescrip.Description;
                            }
                        }
                        //Con este if filtramos los atributos de sistema
                        if (!oAtr.OwnAttributeProcess)
                        {
                            // Process-owned attributes are kept out of the result combo but still
                            // appear in the drag grid, so they can be mapped to parameters.
                            dtable.Rows.Add(row);
                        }
                        // Every attribute, system or not, is added to the drag grid.
                        dTableNames.Rows.Add(rowNames);
                        row = null;
                        rowNames = null;
                    }
                    //Cargo el combo de resultados
                    if (dtable.Rows.Count > 0)
                    {
                        // With SelectedIndex set to 0, the first non-process attribute is
                        // preselected, so Finish has a SelectedValue whenever the combo has items.
                        CboAtrResult.DataSource = dtable;
                        // Binding by "Id" works only while the zAtrId resource text is exactly
                        // "Id", since the columns are named from resources.
                        CboAtrResult.DisplayMember = "Id";
                        CboAtrResult.ValueMember = "Id";
                        CboAtrResult.SelectedIndex = 0;
                    }
                    //Cargo la grilla de atributos
                    grAttributes.DataSource = dTableNames;
                    dtable = null;
                    dTableNames = null;
                }
                oAttributes = null;
            }
            catch (Exception Ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                                      "Formulario de configuracion de WWF",
                                                      "Carga de atributos, parametros  y configuracion inicial",
                                                      Ex.Message);
                throw;
            }
        }

        /// <summary>
        /// The drag begins as soon as the mouse button goes down on a row, so a plain click on an
        /// attribute also starts and ends a drag.
        /// </summary>
        private void grAttributes_MouseDown(object sender, MouseEventArgs e)
        {
            //Obtenemos el indice de la fila de la grilla para realizar el muevo del atributo a la grilla de parametros
            int RowIndex = grAttributes.HitTest(e.X, e.Y).RowIndex;
            // The drag payload is the source row index boxed as Int32, which
            // grdParameters_DragDrop reads back by that type.
            if (RowIndex > -1)
            {
                // DoDragDrop returns only after the drop or cancel completes.
                // grdParameters_DragDrop runs while this call is still in progress.
                grAttributes.DoDragDrop(RowIndex, DragDropEffects.Move);
            }
        }
        /// <summary>
        /// Shows a hand cursor while over the attribute grid, hinting that its rows can be dragged.
        /// </summary>
        private void grAttributes_MouseMove(object sender, MouseEventArgs e)
        {
            grAttributes.Cursor = Cursors.Hand;

        }

        /// <summary>
        /// Accepts any dragged data as a move. The type of the payload is checked only when the
        /// drop reads it as Int32.
        /// </summary>
        private void grdParameters_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Writes the dragged attribute Id into the attribute column of the target row and tints
        /// that row to show it is mapped.
        /// </summary>
        private void grdParameters_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Convert.ToInt32 turns a missing Int32 payload (null) into 0, which would select
                // the first attribute row.
                int rowFrom = Convert.ToInt32(e.Data.GetData(typeof(System.Int32)));
                // Column 0 of both grids is the designer's image column, so bound data starts at
                // index 1. Here Cells[1] is the attribute Id. In the parameter grid, 1 is the
                // parameter, 2 the type and 3 the mapped attribute.
                string attributeName = grAttributes.Rows[rowFrom].Cells[1].Value.ToString();
                // Guards against an empty parameter grid. For example, a connector with no
                // arguments gives Rows.Count 0, and RowToXmit 0 is not below it, so the drop is
                // ignored.
                if (RowToXmit >= grdParametersInOut.Rows.Count)
                {
                    return;
                }
                // The drop writes to the row last clicked (RowToXmit), not the row under the
                // cursor. Before any click, that is row 0.
                grdParametersInOut.Rows[RowToXmit].Cells[3].Value = attributeName;
                //Pintamos la row
                grdParametersInOut.Rows[RowToXmit].Cells[1].Style.BackColor = Color.LightSteelBlue;
                // All three data cells are tinted so the mapped row stands out.
                // grdParameters_KeyDown restores White when the mapping is cleared.
                grdParametersInOut.Rows[RowToXmit].Cells[2].Style.BackColor = Color.LightSteelBlue;
                grdParametersInOut.Rows[RowToXmit].Cells[3].Style.BackColor = Color.LightSteelBlue;
            }
            catch (Exception Ex)
            {
                // The drop failure is logged under its own form and step names and then rethrown.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                                      "Formulario de Evento de WF",
                                                      "Suelto Atributo en la grilla de parametros",
                                                      Ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Remembers the row that the next drop will write to. Clicks on the column header report
        /// RowIndex -1 and leave the stored row unchanged.
        /// </summary>
        private void grdParameters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
                RowToXmit = e.RowIndex;
        }

        /// <summary>
        /// Delete removes the mapping from the current row and restores its colors. Because the
        /// cell is set back to "", ContarTipos and the GenerarScript loops skip that row.
        /// </summary>
        private void grdParameters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && grdParametersInOut.CurrentRow != null)
            {
                // Attribute cells start as "" from CargarDatosParametros, so the Value is never
                // read as null here.
                if (grdParametersInOut.CurrentRow.Cells[3].Value.ToString() != "")
                {
                    grdParametersInOut.CurrentRow.Cells[3].Value = "";
                    //Pintamos la row
                    grdParametersInOut.CurrentRow.Cells[1].Style.BackColor = Color.White;
                    grdParametersInOut.CurrentRow.Cells[2].Style.BackColor = Color.White;
                    grdParametersInOut.CurrentRow.Cells[3].Style.BackColor = Color.White;
                }
            }
        }

        //Seleccion de conector
        private void ImgBuscar_Click(object sender, EventArgs e)
        {
            // Opens the connector picker in workflow mode. The returned definition XML is read
            // only when the dialog ends with OK.
            frmConnectors frm = new frmConnectors();
            frm.WWFConectors = true;

            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Each OK replaces the previously loaded document, even when the new definition
                // turns out to be empty.
                m_XmlCnnParameter = new XmlDataDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                m_XmlCnnParameter.XmlResolver = null;
                // An empty definition leaves txtConector and m_iPngId as they were.
                if (frm.WWFDefinition != "")
                {
                    try
                    {
                        m_XmlCnnParameter.LoadXml(frm.WWFDefinition);
                        // The connector Id must parse as an integer. It becomes the second
                        // argument of AddCommand. A parse or XPath failure shows the warning, logs
                        // and rethrows.
                        m_iPngId = int.Parse(m_XmlCnnParameter.SelectSingleNode("//Function/Properties/Id").InnerText);
                        // Shows the connector as "Id - Description", for example "12 - Invoice".
                        // This text also lets the first page pass its check and becomes
                        // ConectorName on Finish.
                        txtConector.Text = m_XmlCnnParameter.SelectSingleNode("//Function/Properties/Id").InnerText + " - " + m_XmlCnnParameter.SelectSingleNode("//Function/Properties/Description").InnerText;
                    }
                    catch (Exception Ex)
                    {
                        // The warning is shown before logging, so the user sees it even though the
                        // exception is then rethrown.
                        MessageBox.Show(m_oResources.GetString("zConectorError"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages",
                                                              "carga de la definicion del conector de WWF",
                                                              "carga de xml de definicion del conector",
                                                              Ex.Message);
                        throw;
                    }
                }
            }
            frm = null;
        }

        /// <summary>
        /// Shows a hand cursor over the search image to mark it as clickable.
        /// </summary>
        private void ImgBuscar_MouseMove(object sender, MouseEventArgs e)
        {
            ImgBuscar.Cursor = Cursors.Hand;
        }
        #endregion

        #region Control de tabs del wizard

        /// <summary>
        /// Each case checks its page before moving forward. Setting SelectedIndex then raises
        /// tabWFDispatcher_SelectedIndexChanged, which updates the buttons.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch ((swWizardTabs)tabWFDispatcher.SelectedIndex)
            {
                case swWizardTabs.tabWFConnector:
                    // The text box is filled only after a connector definition loads, so an empty
                    // box means no connector was chosen.
                    if (string.IsNullOrEmpty(txtConector.Text))
                    {
                        MessageBox.Show(m_oResources.GetString("zChooseOneWF"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    //Vamos con el segundo formulario
                    tabWFDispatcher.SelectedIndex = 1;
                    break;
                case swWizardTabs.tabWFBehavior:
                    // The mode is read when leaving the behavior page, so the value at that moment
                    // decides both the grid rows and the script.
                    m_iWfSyncAsync = 1;
                    if (rbtAsinc.Checked)
                    {
                        m_iWfSyncAsync = 2;
                    }
                    //Llenamos la tabla con la definicion del comando
                    CargarDatosParametros(rbtAsinc.Checked, m_XmlCnnParameter);
                    tabWFDispatcher.SelectedIndex = 2;
                    break;
                case swWizardTabs.tabWFInOut:
                    // The mapping page has no check, so Next moves on even when no parameters are
                    // mapped. Unmapped rows are left out of the script.
                    tabWFDispatcher.SelectedIndex = 3;
                    break;
                case swWizardTabs.tabWFResult:
                    // An empty combo means no non-system attribute exists to receive the result.
                    if (CboAtrResult.Items.Count == 0)
                    {
                        MessageBox.Show(m_oResources.GetString("zChooseOneAtr"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Taken from the text box at the moment of Finish, for example "12 - Invoice".
                    m_conectorName = txtConector.Text;
                    string comportamiento = rbtAsinc.Checked ? "Async" : "Sync";
                    // For example, an asynchronous run with result attribute "Total" gives "WF
                    // Async Total".
                    m_descripcionConector = string.Format("WF {0} {1}", comportamiento, CboAtrResult.SelectedValue.ToString());
                    //Damos vuelta el formulario con los datos
                    GenerarScript();
                    // DialogResult is set before Close so the caller sees OK. ScriptWF,
                    // ConectorName and DescripcionConector are filled only on this path.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Llenamos el datagridView con los datos del parametros de la definicion del comando wwf
        /// </summary>
        /// <param name="piComportamientoAsync"></param>
        /// <param name="pszXmlFnc"></param>
        private void CargarDatosParametros(bool piComportamientoAsync, XmlDocument pszXmlFnc)
        {
            //Preparamos el datagridview
            grdParametersInOut.DataSource = null;
            // Reset because a row index from an earlier grid could point past the rows of the new
            // one.
            RowToXmit = 0;
            // The three columns are named from resources and bind after the image column, giving
            // the 1, 2 and 3 cell indexes used elsewhere.
            DataTable dtParameters = new DataTable();
            dtParameters.Columns.Add(m_oResources.GetString("zParametro"));
            dtParameters.Columns.Add(m_oResources.GetString("zTipo"));
            dtParameters.Columns.Add(m_oResources.GetString("zAtributo"));
            DataRow dr;
            // The rows appear in the order input, output, in-out, and each arg node's InnerText
            // becomes the parameter name.
            foreach (XmlNode oArgInNode in pszXmlFnc.SelectNodes("//Function/Definition/argsIn/arg"))
            {
                //Creo una instancia
                dr = dtParameters.NewRow();
                dr[m_oResources.GetString("zParametro")] = oArgInNode.InnerText;
                // The type cell holds a translated label, not a code. ContarTipos and
                // GenerarScript later compare it in upper case against fixed Spanish and English
                // words.
                dr[m_oResources.GetString("zTipo")] = m_oResources.GetString("zParamEntrada");
                dr[m_oResources.GetString("zAtributo")] = "";
                dtParameters.Rows.Add(dr);
                dr = null;
            }
            // Asynchronous execution lists only argsIn. Output and in-out arguments are offered
            // only for synchronous runs.
            if (!piComportamientoAsync)
            {
                foreach (XmlNode oArgOutputNode in pszXmlFnc.SelectNodes("//Function/Definition/argsOut/arg"))
                {
                    dr = dtParameters.NewRow();
                    dr[m_oResources.GetString("zParametro")] = oArgOutputNode.InnerText;
                    dr[m_oResources.GetString("zTipo")] = m_oResources.GetString("zParamSalida");
                    dr[m_oResources.GetString("zAtributo")] = "";
                    dtParameters.Rows.Add(dr);
                    dr = null;
                }
                foreach (XmlNode oArgInOut in pszXmlFnc.SelectNodes("//Function/Definition/argsInOut/arg"))
                {
                    dr = dtParameters.NewRow();
                    dr[m_oResources.GetString("zParametro")] = oArgInOut.InnerText;
                    dr[m_oResources.GetString("zTipo")] = m_oResources.GetString("zParamEntSal");
                    dr[m_oResources.GetString("zAtributo")] = "";
                    dtParameters.Rows.Add(dr);
                    dr = null;
                }
            }
            //Cargamos la grilla
            grdParametersInOut.DataSource = dtParameters;
            dtParameters = null;
        }


        /// <summary>
        /// Counts the rows of each parameter type that have an attribute in column 3. Column 2
        /// holds the zParamEntrada, zParamSalida or zParamEntSal resource text, so those resources
        /// must upper-case to one of the Spanish or English labels matched here. Any other label is
        /// neither counted nor emitted.
        /// </summary>
        private void ContarTipos()
        {
            // Rows that have an empty attribute cell, or whose type label matches none of the
            // cases, do not change any count.
            m_iCountIN = 0;
            foreach (DataGridViewRow row in grdParametersInOut.Rows)
            {
                // ToUpper uses the current culture, which the constructor sets to es-ES. The
                // labels matched here contain only ASCII letters and hyphens.
                switch (row.Cells[2].Value.ToString().ToUpper())
                {
                    case "ENTRADA":
                    case "IN":
                        if (row.Cells[3].Value.ToString() != "")
                        {
                            m_iCountIN++;
                        }
                        break;
                    case "SALIDA":
                    case "OUT":
                        if (row.Cells[3].Value.ToString() != "")
                        {
                            m_iCountOUT++;
                        }
                        break;
                    case "ENTRADA-SALIDA":
                    case "IN-OUT":
                        if (row.Cells[3].Value.ToString() != "")
                        {
                            m_iCountINOUT++;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Emits a VBScript Sub Main that builds three argument arrays and calls AddCommand. Each
        /// array is declared with upper bound count-1, and the loops below fill it. The loops must
        /// use the same type and non-empty filter as ContarTipos, or an index will overrun the
        /// declared bound. For example, 3 mapped input rows give Dim Array_ArgsIn(2), filled as
        /// indexes 0, 1 and 2. A count of 0 gives an empty Array() instead.
        /// </summary>
        private void GenerarScript()
        {
            // The counts must be ready before the Dim lines are written, because they set each
            // array's upper bound.
            ContarTipos();
            // Clears any script from an earlier Finish so the text is never appended twice.
            m_sbScript.Remove(0, m_sbScript.Length);
            // The header creates the WFGenerator.Engine object in the script, and the marker
            // comment on the Sub Main line is emitted as part of the script text.
            m_sbScript.Append("Sub Main '//Don´t Clear" + @"

'-----------------------------------------------------------------------------------
'Si ha utilizado el wizard de WorkFlow Fundation, NO modifique ni borre este script.
'-----------------------------------------------------------------------------------
'If you used the wizard WorkFlow Foundation, NOT modify or delete this script.
'-----------------------------------------------------------------------------------

Dim wfg
Set wfg = CreateObject(""WFGenerator.Engine"")

'declaración de las 3 listas de argumentos del wf.  (0): indica que tienen 1 solo elemento.");
            // For example, with 0 inputs this writes Array_ArgsIn = Array(), and with 2 inputs it
            // writes Dim Array_ArgsIn(1). The two blocks that follow use the same rule for the
            // output and in-out arrays.
            if (m_iCountIN == 0)
            {
                m_sbScript.Append(@"

Array_ArgsIn = Array()");
            }
            else
            {
                m_sbScript.Append(@"
Dim Array_ArgsIn(" + (m_iCountIN - 1) + ")");
            }
            if (m_iCountOUT == 0)
            {
                m_sbScript.Append(@"

Array_ArgsOut = Array()");
            }
            else
            {
                m_sbScript.Append(@"
Dim Array_ArgsOut(" + (m_iCountOUT - 1) + ")");
            }
            if (m_iCountINOUT == 0)
            {
                m_sbScript.Append(@"

Array_ArgsInOut = Array()");
            }
            else
            {
                m_sbScript.Append(@"
Dim Array_ArgsInOut(" + (m_iCountINOUT - 1) + ")");
            }

            // res holds the combo's displayed text, which is the attribute Id because
            // DisplayMember is "Id". It is written between double quotes as a VBScript string.
            m_sbScript.Append(@"
'en caso de no tener argumentos crear el array vacio. Ej.:
'Array_ArgsInOut = Array()

'atributo jalrevik donde se registra la ejecución OK o no del wf.
Dim res
res = """ + CboAtrResult.Text + @"""
");
            // Each array is indexed from 0 independently, so the counter restarts before every
            // loop.
            int i = 0;

            //Bucle IN
            foreach (DataGridViewRow row in grdParametersInOut.Rows)
            {
                // The type and non-empty test here is the same as the ENTRADA or IN case in
                // ContarTipos, so i stays within the declared bound.
                if (row.Cells[2].Value.ToString().ToUpper() == "ENTRADA" || row.Cells[2].Value.ToString().ToUpper() == "IN")
                {
                    if (row.Cells[3].Value.ToString() != "")
                    {
                        // Each mapped row becomes one ItemMap. WF takes the parameter name from
                        // cell 1, and Jalrevik takes the mapped attribute Id from cell 3.
                        m_sbScript.Append(@"  

'Mapeo de argumentos con atributos de entrada
  Set Array_ArgsIn(" + i + @") = CreateObject(""WFGenerator.ItemMap"")
      Array_ArgsIn(" + i + @").WF = """ + row.Cells[1].Value.ToString() + @"""
      Array_ArgsIn(" + i + @").Jalrevik = """ + row.Cells[3].Value.ToString() + @"""");
                        i++;
                    }
                }
            }
            //Bucle OUT
            i = 0;
            foreach (DataGridViewRow row in grdParametersInOut.Rows)
            {
                // This uses the same SALIDA or OUT filter as ContarTipos, so the indexes run up to
                // m_iCountOUT - 1.
                if (row.Cells[2].Value.ToString().ToUpper() == "SALIDA" || row.Cells[2].Value.ToString().ToUpper() == "OUT")
                {
                    if (row.Cells[3].Value.ToString() != "")
                    {
                        m_sbScript.Append(@"  

'Mapeo de argumentos con atributos de salida
  Set Array_ArgsOut(" + i + @") = CreateObject(""WFGenerator.ItemMap"")
      Array_ArgsOut(" + i + @").WF = """ + row.Cells[1].Value.ToString() + @"""
      Array_ArgsOut(" + i + @").Jalrevik = """ + row.Cells[3].Value.ToString() + @"""");
                        i++;
                    }
                }
            }

            //Bucle IN_OUT
            i = 0;
            foreach (DataGridViewRow row in grdParametersInOut.Rows)
            {
                // This uses the same ENTRADA-SALIDA or IN-OUT filter as ContarTipos. The hyphen
                // must match the resource label exactly.
                if (row.Cells[2].Value.ToString().ToUpper() == "ENTRADA-SALIDA" || row.Cells[2].Value.ToString().ToUpper() == "IN-OUT")
                {
                    if (row.Cells[3].Value.ToString() != "")
                    {
                        m_sbScript.Append(@"  

'Mapeo de argumentos con atributos de entrada-salida
  Set Array_ArgsInOut(" + i + @") = CreateObject(""WFGenerator.ItemMap"")
      Array_ArgsInOut(" + i + @").WF = """ + row.Cells[1].Value.ToString() + @"""
      Array_ArgsInOut(" + i + @").Jalrevik = """ + row.Cells[3].Value.ToString() + @"""");
                        i++;
                    }
                }
            }

            // Wrapping each array in parentheses makes VBScript pass it by value. TrxId is not
            // declared in this script and must come from the environment that runs it.
            m_sbScript.Append(@"

'método para agregar el comando
  wfg.AddCommand TrxId, " + m_iPngId + @", " + m_iWfSyncAsync + @", (Array_ArgsIn), (Array_ArgsOut), (Array_ArgsInOut), res 
  
End Sub");
        }

        /// <summary>
        /// Moves back one page without any checks and keeps the entered state. The connector page
        /// has no case because Back is hidden there.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            switch ((swWizardTabs)tabWFDispatcher.SelectedIndex)
            {
                case swWizardTabs.tabWFBehavior:
                    tabWFDispatcher.SelectedIndex = 0;
                    break;
                case swWizardTabs.tabWFInOut:
                    tabWFDispatcher.SelectedIndex = 1;
                    break;
                case swWizardTabs.tabWFResult:
                    tabWFDispatcher.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// Runs for every page change made by Back or Next. On each page it sets which buttons are
        /// visible and what Next shows.
        /// </summary>
        private void tabWFDispatcher_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((swWizardTabs)tabWFDispatcher.SelectedIndex)
            {
                case swWizardTabs.tabWFConnector:
                    btnBack.Visible = false;
                    btnNext.Visible = true;
                    btnNext.Text = string.Format("{0} >", m_oResources.GetString("zNext"));
                    break;
                case swWizardTabs.tabWFBehavior:
                    btnBack.Visible = true;
                    btnNext.Visible = true;
                    btnNext.Text = string.Format("{0} >", m_oResources.GetString("zNext"));
                    break;
                case swWizardTabs.tabWFInOut:
                    btnBack.Visible = true;
                    btnNext.Visible = true;
                    btnNext.Text = string.Format("{0} >", m_oResources.GetString("zNext"));
                    break;
                case swWizardTabs.tabWFResult:
                    btnBack.Visible = true;
                    btnNext.Visible = true;
                    // The last page turns Next into Finish, which validates and generates the
                    // script.
                    btnNext.Text = m_oResources.GetString("zFinish");
                    break;
            }
        }
        #endregion  
        /// <summary>
        /// Only stores the flag. No code in this class reads it.
        /// </summary>
        public bool ShowWizardAtLoad
        {
            get
            {
                return m_bShowWizard;
            }
            set
            {
                m_bShowWizard = value;
            }
        }
        /// <summary>
        /// Null until the wizard finishes through Next on the last page.
        /// </summary>
        public string ConectorName
        {
            get
            {
                return m_conectorName;
            }
        }
        /// <summary>
        /// Built on Finish from the mode and the result attribute, for example "WF Sync Total". It
        /// stays null if the wizard is cancelled.
        /// </summary>
        public string DescripcionConector
        {
            get
            {
                return m_descripcionConector;
            }
        }

        #region Diseñador

        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose skips it and only base.Dispose
        /// runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabWFDispatcher;
        private System.Windows.Forms.TabPage tabWFConnector;
        private System.Windows.Forms.TabPage tabWFBehavior;
        private System.Windows.Forms.TabPage tabWFInOut;
        private System.Windows.Forms.TabPage tabWFResult;
        private System.Windows.Forms.Label lbltituloConector;
        private System.Windows.Forms.PictureBox ImgConector;
        private System.Windows.Forms.Label lblTituloComportamiento;
        private System.Windows.Forms.PictureBox ImgComportamiento;
        private System.Windows.Forms.GroupBox grpParametro;
        private System.Windows.Forms.DataGridView grdParametersInOut;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.GroupBox grpAtributos;
        private System.Windows.Forms.DataGridView grAttributes;
        private System.Windows.Forms.DataGridViewImageColumn imgatr;
        private System.Windows.Forms.PictureBox ImgWF;
        private System.Windows.Forms.Label lblTituloParametros;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTituloResultado;
        private System.Windows.Forms.ComboBox CboAtrResult;
        private System.Windows.Forms.PictureBox ImgResultado;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox ImgBuscar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtConector;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtAsinc;
        private System.Windows.Forms.Label lblSinc;
        private System.Windows.Forms.RadioButton rbtSinc;
        private System.Windows.Forms.Panel panel4;

        /// <summary>
        /// Disposes the container when one exists and then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies the resources for the current culture. Cancel closes the
        /// dialog with DialogResult.Cancel, leaving the script empty. Both grids can be edited only
        /// from code. Only the parameter grid accepts drops, and it is wired to the drag, click and
        /// Delete handlers. The order in which the four tab pages are added must match
        /// swWizardTabs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWWFLaunch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabWFDispatcher = new System.Windows.Forms.TabControl();
            this.tabWFConnector = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtConector = new System.Windows.Forms.TextBox();
            this.ImgBuscar = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbltituloConector = new System.Windows.Forms.Label();
            this.ImgConector = new System.Windows.Forms.PictureBox();
            this.tabWFBehavior = new System.Windows.Forms.TabPage();
            this.lblTituloComportamiento = new System.Windows.Forms.Label();
            this.ImgComportamiento = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtAsinc = new System.Windows.Forms.RadioButton();
            this.lblSinc = new System.Windows.Forms.Label();
            this.rbtSinc = new System.Windows.Forms.RadioButton();
            this.tabWFInOut = new System.Windows.Forms.TabPage();
            this.grpParametro = new System.Windows.Forms.GroupBox();
            this.grdParametersInOut = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.grpAtributos = new System.Windows.Forms.GroupBox();
            this.grAttributes = new System.Windows.Forms.DataGridView();
            this.imgatr = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImgWF = new System.Windows.Forms.PictureBox();
            this.lblTituloParametros = new System.Windows.Forms.Label();
            this.tabWFResult = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.CboAtrResult = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTituloResultado = new System.Windows.Forms.Label();
            this.ImgResultado = new System.Windows.Forms.PictureBox();
            this.tabWFDispatcher.SuspendLayout();
            this.tabWFConnector.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBuscar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgConector)).BeginInit();
            this.tabWFBehavior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgComportamiento)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabWFInOut.SuspendLayout();
            this.grpParametro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParametersInOut)).BeginInit();
            this.grpAtributos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgWF)).BeginInit();
            this.tabWFResult.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgResultado)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tabWFDispatcher
            // 
            resources.ApplyResources(this.tabWFDispatcher, "tabWFDispatcher");
            this.tabWFDispatcher.Controls.Add(this.tabWFConnector);
            this.tabWFDispatcher.Controls.Add(this.tabWFBehavior);
            this.tabWFDispatcher.Controls.Add(this.tabWFInOut);
            this.tabWFDispatcher.Controls.Add(this.tabWFResult);
            this.tabWFDispatcher.Name = "tabWFDispatcher";
            this.tabWFDispatcher.SelectedIndex = 0;
            this.tabWFDispatcher.SelectedIndexChanged += new System.EventHandler(this.tabWFDispatcher_SelectedIndexChanged);
            // 
            // tabWFConnector
            // 
            this.tabWFConnector.Controls.Add(this.panel2);
            this.tabWFConnector.Controls.Add(this.lbltituloConector);
            this.tabWFConnector.Controls.Add(this.ImgConector);
            resources.ApplyResources(this.tabWFConnector, "tabWFConnector");
            this.tabWFConnector.Name = "tabWFConnector";
            this.tabWFConnector.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtConector);
            this.panel2.Controls.Add(this.ImgBuscar);
            this.panel2.Controls.Add(this.label2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // txtConector
            // 
            resources.ApplyResources(this.txtConector, "txtConector");
            this.txtConector.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtConector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConector.Name = "txtConector";
            // 
            // ImgBuscar
            // 
            this.ImgBuscar.Image = global::BPMNDesignerPackages.Properties.Resources.buscar;
            resources.ApplyResources(this.ImgBuscar, "ImgBuscar");
            this.ImgBuscar.Name = "ImgBuscar";
            this.ImgBuscar.TabStop = false;
            this.ImgBuscar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImgBuscar_MouseMove);
            this.ImgBuscar.Click += new System.EventHandler(this.ImgBuscar_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lbltituloConector
            // 
            resources.ApplyResources(this.lbltituloConector, "lbltituloConector");
            this.lbltituloConector.Name = "lbltituloConector";
            // 
            // ImgConector
            // 
            this.ImgConector.Image = global::BPMNDesignerPackages.Properties.Resources.WfWizard;
            resources.ApplyResources(this.ImgConector, "ImgConector");
            this.ImgConector.Name = "ImgConector";
            this.ImgConector.TabStop = false;
            // 
            // tabWFBehavior
            // 
            this.tabWFBehavior.Controls.Add(this.lblTituloComportamiento);
            this.tabWFBehavior.Controls.Add(this.ImgComportamiento);
            this.tabWFBehavior.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabWFBehavior, "tabWFBehavior");
            this.tabWFBehavior.Name = "tabWFBehavior";
            this.tabWFBehavior.UseVisualStyleBackColor = true;
            // 
            // lblTituloComportamiento
            // 
            resources.ApplyResources(this.lblTituloComportamiento, "lblTituloComportamiento");
            this.lblTituloComportamiento.Name = "lblTituloComportamiento";
            // 
            // ImgComportamiento
            // 
            this.ImgComportamiento.Image = global::BPMNDesignerPackages.Properties.Resources.comportamiento;
            resources.ApplyResources(this.ImgComportamiento, "ImgComportamiento");
            this.ImgComportamiento.Name = "ImgComportamiento";
            this.ImgComportamiento.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.rbtAsinc);
            this.panel3.Controls.Add(this.lblSinc);
            this.panel3.Controls.Add(this.rbtSinc);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbtAsinc
            // 
            resources.ApplyResources(this.rbtAsinc, "rbtAsinc");
            this.rbtAsinc.Name = "rbtAsinc";
            this.rbtAsinc.UseVisualStyleBackColor = true;
            // 
            // lblSinc
            // 
            resources.ApplyResources(this.lblSinc, "lblSinc");
            this.lblSinc.Name = "lblSinc";
            // 
            // rbtSinc
            // 
            this.rbtSinc.Checked = true;
            resources.ApplyResources(this.rbtSinc, "rbtSinc");
            this.rbtSinc.Name = "rbtSinc";
            this.rbtSinc.TabStop = true;
            this.rbtSinc.UseVisualStyleBackColor = true;
            // 
            // tabWFInOut
            // 
            this.tabWFInOut.Controls.Add(this.grpParametro);
            this.tabWFInOut.Controls.Add(this.grpAtributos);
            this.tabWFInOut.Controls.Add(this.ImgWF);
            this.tabWFInOut.Controls.Add(this.lblTituloParametros);
            resources.ApplyResources(this.tabWFInOut, "tabWFInOut");
            this.tabWFInOut.Name = "tabWFInOut";
            this.tabWFInOut.UseVisualStyleBackColor = true;
            // 
            // grpParametro
            // 
            this.grpParametro.Controls.Add(this.grdParametersInOut);
            resources.ApplyResources(this.grpParametro, "grpParametro");
            this.grpParametro.Name = "grpParametro";
            this.grpParametro.TabStop = false;
            // 
            // grdParametersInOut
            // 
            this.grdParametersInOut.AllowDrop = true;
            this.grdParametersInOut.AllowUserToAddRows = false;
            this.grdParametersInOut.AllowUserToDeleteRows = false;
            this.grdParametersInOut.AllowUserToResizeRows = false;
            this.grdParametersInOut.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdParametersInOut.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdParametersInOut.BackgroundColor = System.Drawing.SystemColors.ActiveBorder;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdParametersInOut.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdParametersInOut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdParametersInOut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdParametersInOut.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdParametersInOut.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.grdParametersInOut, "grdParametersInOut");
            this.grdParametersInOut.Name = "grdParametersInOut";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdParametersInOut.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdParametersInOut.RowHeadersVisible = false;
            this.grdParametersInOut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdParametersInOut.DragOver += new System.Windows.Forms.DragEventHandler(this.grdParameters_DragOver);
            this.grdParametersInOut.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdParameters_CellClick);
            this.grdParametersInOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdParameters_KeyDown);
            this.grdParametersInOut.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdParameters_DragDrop);
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.FillWeight = 35F;
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // grpAtributos
            // 
            this.grpAtributos.Controls.Add(this.grAttributes);
            resources.ApplyResources(this.grpAtributos, "grpAtributos");
            this.grpAtributos.Name = "grpAtributos";
            this.grpAtributos.TabStop = false;
            // 
            // grAttributes
            // 
            this.grAttributes.AllowUserToAddRows = false;
            this.grAttributes.AllowUserToDeleteRows = false;
            this.grAttributes.AllowUserToResizeRows = false;
            this.grAttributes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grAttributes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grAttributes.BackgroundColor = System.Drawing.SystemColors.ActiveBorder;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grAttributes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imgatr});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grAttributes.DefaultCellStyle = dataGridViewCellStyle5;
            this.grAttributes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.grAttributes, "grAttributes");
            this.grAttributes.Name = "grAttributes";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grAttributes.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.grAttributes.RowHeadersVisible = false;
            this.grAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grAttributes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grAttributes_MouseDown);
            this.grAttributes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grAttributes_MouseMove);
            // 
            // imgatr
            // 
            this.imgatr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.imgatr.FillWeight = 35F;
            resources.ApplyResources(this.imgatr, "imgatr");
            this.imgatr.Image = ((System.Drawing.Image)(resources.GetObject("imgatr.Image")));
            this.imgatr.Name = "imgatr";
            this.imgatr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ImgWF
            // 
            this.ImgWF.Image = global::BPMNDesignerPackages.Properties.Resources.entrada;
            resources.ApplyResources(this.ImgWF, "ImgWF");
            this.ImgWF.Name = "ImgWF";
            this.ImgWF.TabStop = false;
            // 
            // lblTituloParametros
            // 
            resources.ApplyResources(this.lblTituloParametros, "lblTituloParametros");
            this.lblTituloParametros.Name = "lblTituloParametros";
            // 
            // tabWFResult
            // 
            this.tabWFResult.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabWFResult, "tabWFResult");
            this.tabWFResult.Name = "tabWFResult";
            this.tabWFResult.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.lblTituloResultado);
            this.panel1.Controls.Add(this.ImgResultado);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.CboAtrResult);
            this.panel4.Controls.Add(this.label3);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // CboAtrResult
            // 
            this.CboAtrResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboAtrResult.FormattingEnabled = true;
            resources.ApplyResources(this.CboAtrResult, "CboAtrResult");
            this.CboAtrResult.Name = "CboAtrResult";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblTituloResultado
            // 
            resources.ApplyResources(this.lblTituloResultado, "lblTituloResultado");
            this.lblTituloResultado.Name = "lblTituloResultado";
            // 
            // ImgResultado
            // 
            this.ImgResultado.Image = global::BPMNDesignerPackages.Properties.Resources.salida;
            resources.ApplyResources(this.ImgResultado, "ImgResultado");
            this.ImgResultado.Name = "ImgResultado";
            this.ImgResultado.TabStop = false;
            // 
            // FrmWWFLaunch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.tabWFDispatcher);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmWWFLaunch";
            this.Load += new System.EventHandler(this.FrmWWFLaunch_Load);
            this.tabWFDispatcher.ResumeLayout(false);
            this.tabWFConnector.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBuscar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgConector)).EndInit();
            this.tabWFBehavior.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgComportamiento)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabWFInOut.ResumeLayout(false);
            this.grpParametro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParametersInOut)).EndInit();
            this.grpAtributos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgWF)).EndInit();
            this.tabWFResult.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgResultado)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
