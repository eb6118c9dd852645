/*
 * Edits a VBScript condition for a process element and hands the results back through the CondOr*
 * properties. The caller sets those properties before showing the form, Load copies them into the
 * controls, and the OK or Cancel handlers write them back before closing. The attribute grid is
 * filled from the designer service, and dragging one of its rows into the editor inserts a
 * DataRiver("...") call. Validate compiles the script with MSScriptControl against stub functions.
 * Wizard and BRule open other dialogs whose output replaces the editor text, and BRule also sets
 * the rule id.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;
using BPMNDesignerPackages.Base;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using ServersEx = JALREVIK.BPMSuite.Common.Entities.DesignerServers;
using BPMNDesignerPackages.ServersExplorer;
using BPMNDesignerPackages.Service;
using Microsoft.VisualStudio.Shell.Interop;
using System.Data;
using Elrevio.LorneZa.Controls.CodeEditor;
using Elrevio.LorneZa.Controls.CodeEditor.Syntax; 
using MSScriptControl;

namespace BPMNDesignerPackages
{
    public partial class frmORConfiguration : DesignerForm
    {
       /// <summary>
       /// When true, Load hides the description box and its label and does not fill the box; OK
       /// still copies the box's text into CondOrDESCRIPTION.
       /// </summary>
       public bool hideDescription
       {
           get;
           set;
       }

        /// <summary>
        /// The CondOr* properties wrap the private fields below; the caller sets them before
        /// ShowDialog and reads them after the form closes.
        /// </summary>
        public string CondOrID
        {
            get { return szId; }
            set { szId = value; }
        }

        /// <summary>
        /// OK sets this from the "'*Rule Id =" marker in the script, BRule sets it from the rule
        /// dialog, and Cancel and Wizard clear it to "".
        /// </summary>
        public string CondOr_BRuleId
        {
            get { return m_BRuleId; }
            set { m_BRuleId = value; }
        }

        public string CondOrNAME
        {
            get { return szName; }
            set { szName = value; }
        }

        public string CondOrGUID
        {
            get { return szGuid; }
            set { szGuid = value; }
        }

        public string CondOrTYPE
        {
            get { return szType; }
            set { szType = value; }
        }

        public string CondOrDESCRIPTION
        {
            get { return szDescription; }
            set { szDescription = value; }
        }

        /// <summary>
        /// Script text in and out: an empty value on entry makes Load show the default
        /// EvalCondition function, and Cancel resets it to "".
        /// </summary>
        public string CondOrReturn
        {
            get { return szReturn; }
            set { szReturn = value; }
        }

        /// <summary>
        /// Every field starts as "", so a property the caller never sets leads to the default icon
        /// and the default script instead of a null.
        /// </summary>
        string szId = "";
        string szName = "";
        string szType = "";
        string szDescription = "";
        string szReturn = "";
        string szGuid = "";
        string m_BRuleId = "";


        //Constants
        string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";

        /// <summary>
        /// Shared by every handler's catch block to write the exception message to const_LogPath.
        /// </summary>
        Jalrevik.TeldeRa.Parser.BPMNSaveLog oSaveLog = new Jalrevik.TeldeRa.Parser.BPMNSaveLog();

        /// <summary>
        /// The culture is set to es-ES before the resource manager and InitializeComponent run, so
        /// ApplyResources and m_oResources.GetString resolve Spanish resources.
        /// </summary>
        public frmORConfiguration()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);          
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            InitializeComponent();
        }

        /// <summary>
        /// Fills the header fields and icon, loads the attribute grid from the designer service,
        /// then prepares the script editor.
        /// </summary>
        private void frmORConfiguration_Load(object sender, EventArgs e)
        {
            try
            {
                 txtId_RO.Text = CondOrID;
                 txtName_RO.Text = CondOrNAME;

                if(hideDescription)
                {
                    txtDes_RO.Visible = false;
                    label3.Visible = false;
                }
                else
                {
                    txtDes_RO.Text = CondOrDESCRIPTION;
                }


                pictureBox3.Image = this.GetImageByType(CondOrTYPE);


                //Service Data
                JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes ObjAttributes = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes();

                //Get Service
                ISrvDesigner srvDesigner = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

                // The service comes from GetGlobalService with "as", so if it is not registered
                // the call fails here and the catch below logs the error and rethrows it.
                ObjAttributes = srvDesigner.GetAllAttributes();

                srvDesigner = null;

                // The table is built only when there is at least one attribute; otherwise the grid
                // keeps no data source.
                if (ObjAttributes.Items.Length > 0)
                {
                    //Crear Tabla Requerida
                    DataTable objDt = new DataTable();

                    // The generated columns are placed after the designer's imgatr column at index
                    // 0, so Id sits at cell index 1, which DragOver reads.
                    objDt.Columns.Add("Id");
                    objDt.Columns.Add("Description");

                    DataRow objDr;

                    foreach (JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute objItem in ObjAttributes.Items)
                    {

                        objDr = objDt.NewRow();
                        objDr["Id"] = objItem.Id;
                        objDr["Description"] = "";

                        // Keeps the last non-empty description among the languages; for
                        // descriptions "", "Cliente" and "Customer" the row gets "Customer", and
                        // if all are empty it keeps "".
                        foreach (JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttributeDescriptionLanguage objDescription in objItem.Description.Languages)
                        {
                            if (objDescription.Description != "")
                            {
                                objDr["Description"] = objDescription.Description;
                            }
                        }

                        objDt.Rows.Add(objDr);
                        objDr = null;

                    }

                    this.grAttributes.DataSource = objDt;
                    objDt = null;

                }


                ObjAttributes = null;


                // VBScript highlighting matches the language that btnValidate compiles with.
                Elrevio.LorneZa.Controls.CodeEditor.CodeEditorSyntaxLoader.SetSyntax(this.oCodeEditor, Elrevio.LorneZa.Controls.CodeEditor.SyntaxLanguage.VBScript);
                if(CondOrReturn =="")
                {
                    this.oCodeEditor.Text = "Function EvalCondition\r\n    EvalCondition = True\r\nEnd Function";
                }
                else
                {
                    this.oCodeEditor.Text = CondOrReturn;
                }


            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so a failure while loading reaches
                // whoever shows the form.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "carga de datos iniciales", ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Matching ignores case because of ToLower, and an unknown type falls back to the Activity
        /// image. Each call returns a new Bitmap.
        /// </summary>
        private Bitmap GetImageByType(string sztype)
        {
            Bitmap bitObj;

            switch (sztype.ToLower())
            {
                case "activity":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.Activity);
                    return bitObj;
                case "conditionor":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.XOR);
                    return bitObj;
                case "conditionand":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.AND);
                    return bitObj;
                case "endlink":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.EndLink);
                    return bitObj;
                case "endterminate":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.EndTerminate);
                    return bitObj;
                case "eventintermediaterule":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.InterRule);
                    return bitObj;
                case "eventintermediatemsg":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.InterMsg);
                    return bitObj;
                // The mail event reuses the message image.
                case "eventintermediatemail":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.InterMsg);
                    return bitObj;
                case "eventintermediatetimer":
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.InterTimer);
                    return bitObj;
                default:
                    bitObj = new Bitmap(global::BPMNDesignerPackages.Properties.Resources.Activity);
                    return bitObj;
            }
        }

        /// <summary>
        /// Cancel clears the rule id and the script, so a caller reading CondOrReturn after Cancel
        /// gets "".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CondOr_BRuleId = "";
            szReturn = "";
            this.Close();
        }

        /// <summary>
        /// Saves the editor text, the description and any rule id found in the script, then closes
        /// with OK.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;

                //Revisar el codigo si contiene BRULE de ser asi agregar Evento el ID de la regla
                if(this.oCodeEditor.Text.IndexOf("BRULE") == -1)
                {
                    CondOr_BRuleId = "";
                }
                else
                {
                    string szrulxml = string.Empty;
                    // The marker is 11 characters long, and the next 10 characters are taken and
                    // stripped of "*", "'/", whitespace, line breaks and "/". For example, "
                    // 12345*'/\r" becomes "12345". If the script contains BRULE but no marker, the
                    // id becomes "".
                    int inipos = this.oCodeEditor.Text.IndexOf("'*Rule Id =");                       
                    szrulxml = inipos == -1 ? "" : this.oCodeEditor.Text.Substring(inipos + 11, 10);
                    szrulxml = szrulxml.Replace("*", "").Replace("'/","").Trim();
                    szrulxml = szrulxml.Replace("\r", "").Replace("\n", "").Replace("/", "");                    
                    CondOr_BRuleId = szrulxml;                    
                }

                // An empty editor is saved as a default function that always returns True.
                if(this.oCodeEditor.Text == "")
                {
                  this.oCodeEditor.Text = "Function EvalCondition\r\n        EvalCondition = True\r\n    End Function";
                }

                szReturn = this.oCodeEditor.Text;
                CondOrDESCRIPTION = txtDes_RO.Text;
                this.Close();
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "guardo la configuracion", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Starts a drag whose payload is the clicked row index as an Int32. DoDragDrop does not
        /// return until the drag ends, so iAdd is reset afterwards, ready for the next drag.
        /// </summary>
        private void grAttributes_MouseDown(object sender, MouseEventArgs e)
        {
            int i = this.grAttributes.HitTest(e.X, e.Y).RowIndex;
            if (i > -1)
            {
                this.grAttributes.DoDragDrop(i, DragDropEffects.Move);
                iAdd = 0;
            }
        }

        private void grAttributes_MouseMove(object sender, MouseEventArgs e)
        {
            this.grAttributes.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 0 means the current drag has not inserted text yet; DragOver sets it to 1 after it
        /// inserts once.
        /// </summary>
        int iAdd = 0;
        private void oCodeEditor_DragDrop(object sender, DragEventArgs e)
        {
          
        }

        /// <summary>
        /// Inserts the text on the first DragOver that carries an Int32, not on drop. For example,
        /// with row 2 holding Id "ATR05" and the caret at offset 10, DataRiver("ATR05") replaces
        /// the selection at offset 10. Later DragOver events during the same drag only set the
        /// effect.
        /// </summary>
        private void oCodeEditor_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.iAdd == 0 && e.Data.GetDataPresent(Type.GetType("System.Int32")))
                {
                    int i = Convert.ToInt32(e.Data.GetData(Type.GetType("System.Int32")));
                    string sztext = "DataRiver(\"" + this.grAttributes.Rows[i].Cells[1].Value.ToString() + "\")";
                    this.oCodeEditor.Text = this.oCodeEditor.Text.Substring(0, this.oCodeEditor.Selection.SelStart) + sztext + this.oCodeEditor.Text.Substring(this.oCodeEditor.Selection.SelEnd);
                    this.iAdd = 1; //dESDE AQUI NO SE AGREGA OTRA VEZ AL TEXTO
                    this.oCodeEditor.AutoListInsertSelectedText();                 
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "oCodeEditor DragOver", ex.Message);
                throw;
            }
            // Setting Move tells the drag source that the editor accepts the drop.
            e.Effect = DragDropEffects.Move;
        }

        private void oCodeEditor_DragEnter(object sender, DragEventArgs e)
        {
           
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            this.oCodeEditor.Copy();
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            this.oCodeEditor.Paste();
        }

        private void btnCut_Click(object sender, EventArgs e)
        {
            this.oCodeEditor.Cut();
        }
        /// <summary>
        /// The BRULE, DataRiver, BRULEOPE and cLng stubs are added first, so the user's script can
        /// call them and still compile. AddCode throws on a syntax error, and the catch then
        /// reports it through sc.Error. Scripts that contain BRULEOPE are not added; only the stubs
        /// are.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            MSScriptControl.ScriptControlClass sc = new MSScriptControl.ScriptControlClass();           
            try
            {
            sc.Language = "vbscript";
            string scriptText = this.oCodeEditor.Text;
            sc.AddCode("Function BRULE(AtrId):BRULE=\"\":End Function");
            sc.AddCode("Function DataRiver(AtrId):DataRiver=\"\":End Function");
            sc.AddCode("Function BRULEOPE(AtrId):BRULEOPE=\"\":End Function");
            sc.AddCode("Function cLng(AtrId):cLng=0:End Function");
            if (scriptText.IndexOf("BRULEOPE") == -1)
            {
                sc.AddCode(this.oCodeEditor.Text);            
            }
            MessageBox.Show(m_oResources.GetString("zScriptCodeCorrect"), m_oResources.GetString("zJalrevikMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch(Exception ep)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "btnValidate Click", ep.Message);
                string sztext = "";

                // Details are shown only when the script engine recorded an error number; any
                // other exception is only logged.
                if (sc.Error.Number != 0)
                {

                    sztext = "Error:\r\nNumber: " + sc.Error.Number.ToString() + "\r\nDesc: "+ sc.Error.Description +
                        "\r\nColumn: " + sc.Error.Column.ToString() + "\r\nLine: " + sc.Error.Line.ToString() +
                        "\r\nText: " + sc.Error.Text + "\r\nSource: " + sc.Error.Source;
                    MessageBox.Show(sztext, "Jalrevik Designer - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            sc = null;
        }

        /// <summary>
        /// Opens the wizard as a modal dialog. A non-empty result replaces the script and clears
        /// the rule id, because wizard output is not tied to a business rule.
        /// </summary>
        private void btnWizard_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try 
	        {	        
                frmConditionWizard oWizard = new frmConditionWizard();
                oWizard.ShowDialog();

                if (oWizard.CondOrReturn != "")
                {
                    this.oCodeEditor.Text = oWizard.CondOrReturn;
                    CondOr_BRuleId = "";
                }
                oWizard = null;
	        }
	        catch (Exception ex)
	        {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "btnWizard Click", ex.Message);
                throw;
	        }

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Finds the Server Explorer tool window through DTE and returns false if that lookup
        /// throws. If no server is selected, it tries to open a connection and returns that result;
        /// otherwise it returns true.
        /// </summary>
        private bool checkConnection()
        {           
            PxyService oSrvPxy = new PxyService();
            WinServersExplorer ObjWSE;

            try
            {
                EnvDTE.DTE objDte = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));
                ObjWSE = (WinServersExplorer)objDte.Windows.Item(BPMNDesignerPackages.Properties.Resources.zServerExplorer).Object;

            }
            catch
            {               
                return false;
            }

            ServersEx.ServersServer CurrentServer = ObjWSE.DesignerServerExplorer.SelectedCurrentServer;

            if (CurrentServer == null)
            {
                return ObjWSE.DesignerServerExplorer.abrirConexion();
            }

            return true;
        }

        /// <summary>
        /// Requires a server connection first. A non-empty rule configuration replaces the script
        /// and stores the chosen rule id. Errors are logged and shown in a message box instead of
        /// being rethrown.
        /// </summary>
        private void btnBRule_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                //Valida que exista conexion con Servidor
                if (!checkConnection())
                {
                    return;
                }
                frmBRules oBRules = new frmBRules();
                oBRules.ShowDialog();
                if (oBRules.BRuleConfiguration != "")
                {
                    this.oCodeEditor.Text = oBRules.BRuleConfiguration;
                    this.CondOr_BRuleId = oBRules.BRuleId;
                }
                oBRules = null;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de configuracion OR", "btnBRule Click", ex.Message);
                MessageBox.Show(ex.Message, "Business Process Designer BPMN",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
            }
            this.Cursor = Cursors.Default;
        }

    }
}
