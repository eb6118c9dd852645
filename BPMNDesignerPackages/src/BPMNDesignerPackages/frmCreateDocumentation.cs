/*
 * Runs a four-tab wizard that turns the BPMN process files of the open Visual Studio solution into
 * a Word document. On Load it starts Word late-bound only to read its version, then proposes a
 * .docx path beside PathAndProcessName. Next and Back move between tabs by index, and from the
 * path tab Next jumps straight to the language tab. The last Next calls GenDocumentation, which
 * collects the process files of the first project, hands them to DocumentationProvider and then
 * closes the form. Report filters live as gridFilters rows of id, name and filter XML, edited
 * through frmFilterDocumentation, and SetReportsFilters serializes them into XmlReportsFilters
 * whenever the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BPMNDesignerPackages.Base;
using System.Configuration;
using System.Globalization;
using EnvDTE;
using JALREVIK.BPMSuite.Common.Entities.DesignerDocumentation;
using JALREVIK.BPMSuite.Common.Entities.DesignerFilters;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using JALREVIK.BPMSuite.DigitalGate.SiteHelper;
using Elrevio.Jalrevik.GeneracionDoc;
using EnvDTE80;
using Jalrevik.TeldeRa.Parser;
namespace BPMNDesignerPackages
{
    public partial class frmCreateDocumentation : DesignerForm
    {
        #region Constants
        /// <summary>
        /// const_Activity, const_InitialActivity and const_State are the type names
        /// SetReportsFilters writes over designer element types in the filter XML it builds.
        /// </summary>
        private const string const_Activity = "Activity";
        private const string const_InitialActivity = "Initial_Activity";
        private const string const_Subprocess = "Subprocess";
        private const string const_State = "State";
        private const string const_OrganizationalFrame = "Organizational_Frame";
        /// <summary>
        /// Log file used by every catch block: the add-in base directory with each "PackagesToLoad"
        /// occurrence removed, followed by "\BPMNLOG.txt". It is computed once per form instance.
        /// </summary>
        private string const_LogPath = string.Concat(AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", ""), @"\BPMNLOG.txt");
        /// <summary>
        /// Resource manager for this form's own type, created in the constructor after the culture
        /// change, so GetString calls such as "zDocExist" or "zGenerar" resolve against the es-ES
        /// resources when they exist and fall back otherwise.
        /// </summary>
        private ComponentResourceManager m_oResources = null;
        /// <summary>
        /// Writer used by the catch blocks; each call passes the log path, a source name, a
        /// category, the failing method's name and the exception message.
        /// </summary>
        BPMNSaveLog oSaveLog = new BPMNSaveLog(); 
        

        /// <summary>
        /// Set to 1 only while btnNext_Click calls btnOpenDialogBrowser_Click after the user
        /// declines to reuse an existing file, so the save dialog opens pre-filled with a versioned
        /// name; it is put back to 0 right after that call.
        /// </summary>
        private int m_increaseVersion;
        /// <summary>
        /// Backing field of DocumentVersion. An empty string means no version suffix has been
        /// chosen yet; btnNext_Click turns it into "1", then "2", and so on.
        /// </summary>
        private string m_DocumentVersion = "";
        /// <summary>
        /// File name part of the proposed path, set in Load, e.g. "Order.docx"; the versioned name
        /// offered by the save dialog is derived from it.
        /// </summary>
        private string m_DocName = "";
        /// <summary>
        /// Either "Spanish" or "English", decided in the last wizard step from the summary label
        /// and passed to GenDocumentation.
        /// </summary>
        private string m_DocLanguage = "";
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmCreateDocumentation"/> class.
        /// </summary>
        public frmCreateDocumentation()
        {
            // The culture is set on the calling thread before the resource manager and
            // InitializeComponent run, so ApplyResources and GetString pick the es-ES resources.
            // The change stays on that thread after the form closes and also governs number
            // parsing, such as the decimal.TryParse of Word's version in Load.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            m_oResources = new ComponentResourceManager(GetType());
            InitializeComponent();
        }

        #endregion

        #region Properties



        /// <summary>
        /// Gets or sets the XML Definition.
        /// </summary>
        /// <value>The XML definition.</value>
        public XmlDocument XmlDefinition { get; set; }

        /// <summary>
        /// Gets or sets the XML reports filters.
        /// </summary>
        /// <value>The XML reports filters.</value>
        public string XmlReportsFilters { get; set; }

        /// <summary>
        /// Gets or sets the path and process name.
        /// </summary>
        /// <value>The path and process name.</value>
        public string PathAndProcessName { get; set; }

        /// <summary>
        /// Gets or sets the document version.
        /// </summary>
        /// <value>The document version.</value>
        public string DocumentVersion
        {
            get { return m_DocumentVersion; }
            set { m_DocumentVersion = value; }
        }

        #endregion

        /// <summary>
        /// Gets the position language.
        /// </summary>
        /// <returns></returns>
        private int getPositionLanguage()
        {
            // Returns the index of the first combo item whose text is exactly "Español", or 0 when
            // no item matches or the match is the first item. Index 0 is treated throughout this
            // form as no language chosen, so Next is enabled here only for a position above 0; for
            // example, if "Español" is the second item, 1 is returned and Next is enabled. This
            // method never disables Next.
            int position = 0, i = 0;

            foreach (var item in cboTemplateLanguages.Items)
            {
                if (item.ToString() == "Español")
                {
                    position = i;
                    break;
                }
                i++;
            }

            if (position > 0)
            {
                btnNext.Enabled = true;
            }

            return position;

        }

        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the frmCreateDocumentation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmCreateDocumentation_Load(object sender, EventArgs e)
        {
            // Word must report a version above 12 for the wizard to stay open. Otherwise, or when
            // Word cannot be started or any step in the try throws, the user sees the
            // "zOffice12Requerido" message and the form closes with DialogResult.OK.
            Type objTypeWord = null;
            Object objWord = null;
            object oVersionWord = null;

            decimal iVersionWord = 0;

            try
            {
                //Validacion de version de Word
                PropertyInfo versionProperty;

                // Word is reached late-bound through its ProgID. If Word.Application is not
                // registered, CreateObject throws. That lands
                // in the catch below, which shows the same Office message as a version that is too
                // old.
                objWord = Microsoft.VisualBasic.Interaction.CreateObject("Word.Application");
                objTypeWord = objWord.GetType();
                // The version is read through reflection because Word is only bound at run time;
                // GetValue with a null index array reads a plain property.
                versionProperty = objTypeWord.GetProperty("Version");
                oVersionWord = versionProperty.GetValue(objWord, null);

                // decimal.TryParse uses the thread culture set in the constructor, and any text it
                // cannot parse is handled the same way as a version that is too old.
                if (decimal.TryParse(oVersionWord.ToString(), out iVersionWord))
                {
                    // For example, a parsed 14 continues into the wizard, while 12 or 11 show the
                    // message and close the form.
                    if (iVersionWord > 12)
                    {
                        // Next and Back start disabled. The assignments that follow re-enable Next
                        // through the combo's SelectedIndexChanged handler, getPositionLanguage
                        // and the path TextChanged handler; Back stays disabled on the first tab.
                        btnNext.Enabled = false;
                        btnBack.Enabled = false;
                        this.cboTemplateLanguages.SelectedIndex = getPositionLanguage();
                        // An exception from this service or tool-window lookup also ends in the
                        // catch below and shows the Office message.
                        DTE dte = (DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(DTE));
                        BPMNDesignerPackages.TabDocumentation.WinDocumentation winDocument = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)dte.Windows.Item(BPMNDesignerPackages.Properties.Resources.Documentation).Object;
                        // The proposed path swaps ".pbpx" for ".docx", e.g. "C:\Proc\Order.pbpx"
                        // becomes "C:\Proc\Order.docx". Setting the text raises TextChanged, which
                        // enables Next. PathAndProcessName has to be set by the caller before the
                        // form loads; a null value throws here and lands in the catch.
                        txtPathSaveDoc.Text = PathAndProcessName.Replace(".pbpx", ".docx");
                        // Only the name, e.g. "Order.docx", is kept so btnOpenDialogBrowser_Click
                        // can insert a version number before the extension.
                        m_DocName = Path.GetFileName(txtPathSaveDoc.Text);
                    }
                    else
                    {
                        MessageBox.Show(m_oResources.GetString("zOffice12Requerido"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show(m_oResources.GetString("zOffice12Requerido"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    Close();
                }

            }
            catch (Exception ex)
            {
                // The real exception message goes only to the log; the user always sees the Office
                // requirement message, whatever the cause.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "Load", ex.Message);
                MessageBox.Show(m_oResources.GetString("zOffice12Requerido"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.OK;
                Close();
            }
            finally
            {
                // Quit is attempted on every path, success or failure, for the instance created
                // above. objTypeWord is set whenever objWord is, because it is assigned on the
                // very next line after creation.
                if (objWord != null)
                {
                    MethodInfo quitMethod;
                    Object[] pMissingValue;
                    Object pMissingValueObject = Type.Missing;
                    try
                    {
                        quitMethod = objTypeWord.GetMethod("Quit");
                        // Quit is invoked late-bound with three Type.Missing values so Word
                        // applies its defaults. Any error from Quit is swallowed so that this
                        // finally block cannot replace the outcome of the try or catch.
                        pMissingValue = new object[] { pMissingValueObject, pMissingValueObject, pMissingValueObject };
                        quitMethod.Invoke(objWord, pMissingValue);
                        pMissingValue = null;
                        quitMethod = null;
                    }
                    catch
                    {
                    }
                }

                objWord = null;
                objTypeWord = null;
            }
        }


        /// <summary>
        /// Handles the Click event of the btnAddFilter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAddFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter dialog receives the element and profile data of the current
                // definition. When it returns OK, its Filter is stored with id 0, which makes
                // SetFilterToLstReportFilter append it as a new row with a freshly generated id.
                frmFilterDocumentation frmFilter = new frmFilterDocumentation();

                //Inicializa DocumentationProcess del Diseñador y Elementos del proceso.
                DocumentationsDocumentation oDocumentationsDocumentationDesigner = GetDataProcess();
                frmFilter.ProcessDocumentation = oDocumentationsDocumentationDesigner;
                DialogResult dlgRes = frmFilter.ShowDialog();
               
                if (dlgRes == DialogResult.OK)
                {
                    SetFilterToLstReportFilter(0, frmFilter.Filter);
                }

              // Next follows the grid regardless of the dialog result: no rows disables it, and
              // one or more rows enable it.
              if(gridFilters.Rows.Count<1)
                    btnNext.Enabled = false;
                else
                    btnNext.Enabled = true;

            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "btnAddFilter_Click", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnEditFilter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnEditFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing acts only when exactly one row is selected; with none or several
                // selected the click does nothing.
                if (gridFilters.SelectedRows.Count == 1)
                {
                    frmFilterDocumentation frmFilter = new frmFilterDocumentation();

                    DialogResult dlgRes;
                    // The dialog's Filter is rebuilt from the selected row, the reverse of
                    // GenNodeFilterReport. Cell 1 holds the name and cell 2 the ReportFilter XML;
                    // the XML is parsed here, and LoadXml throws on malformed text, which is
                    // logged and rethrown.
                    JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilter pFilter = new FiltersFilter();
                    pFilter.Name = gridFilters.SelectedRows[0].Cells[1].Value.ToString();
                    JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentation[] lstDocumentation;
                    JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentation oDocumentation;

                    JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentationProcessElements[] lstProcessElements;
                    JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentationProcessElements oProcessElements;

                    JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentationProfiles[] lstProfiles;
                    JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentationProfiles oProfiles;
                    System.Xml.XmlDocument xmlFilterSelected = new System.Xml.XmlDocument();
                    xmlFilterSelected.LoadXml(gridFilters.SelectedRows[0].Cells[2].Value.ToString());
                    
                    // The rebuilt filter always has exactly one Documentation entry holding
                    // exactly one Process, which is the only shape GenNodeFilterReport reads, at
                    // index 0.
                    lstDocumentation = new JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentation[1];

                    oDocumentation = new JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentation();
                    oDocumentation.Process = new JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentationProcess[1];
                    oDocumentation.Process[0] = new JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentationProcess();
                    
                    // The arrays are sized by the number of matching nodes, so each Entity fills
                    // one slot in document order; for example, three Entity nodes give a
                    // three-element array. Each slot takes BPEntityId as Id and Type as Type.
                    lstProcessElements = new JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentationProcessElements[xmlFilterSelected.SelectNodes("ReportFilter/Nets/Net/Entities/Entity").Count];
                    int j = 0;
                    foreach (XmlNode oNodeElement in xmlFilterSelected.SelectNodes("ReportFilter/Nets/Net/Entities/Entity"))
                    {
                        oProcessElements = new FiltersFilterDocumentationProcessElements();
                        oProcessElements.Id = oNodeElement.SelectSingleNode("BPEntityId").InnerText;
                        oProcessElements.Type = oNodeElement.SelectSingleNode("Type").InnerText;

                        lstProcessElements[j] = oProcessElements;
                        j++;
                    }
                    oDocumentation.Process[0].Elements = lstProcessElements;

                    // Profiles are filled the same way, one slot per Profile node, taking its
                    // PfrId as IdProfile.
                    lstProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerFilters.FiltersFilterDocumentationProfiles[xmlFilterSelected.SelectNodes("ReportFilter/Profiles/Profile").Count];
                    int i = 0;
                    foreach (XmlNode oNodeProfile in xmlFilterSelected.SelectNodes("ReportFilter/Profiles/Profile"))
                    {
                        oProfiles = new FiltersFilterDocumentationProfiles();
                        oProfiles.IdProfile = oNodeProfile.SelectSingleNode("PfrId").InnerText;
                        lstProfiles[i] = oProfiles;
                        i++;
                    }

                    oDocumentation.Profiles = lstProfiles;
                    lstDocumentation[0] = oDocumentation;
                    pFilter.Documentation = lstDocumentation;

                    // GetDataProcess is rebuilt on every edit, so the dialog sees the current
                    // definition together with the filter's stored selections.
                    frmFilter.ProcessDocumentation = GetDataProcess();
                    frmFilter.Filter = pFilter;
                    dlgRes = frmFilter.ShowDialog();

                    if (dlgRes == DialogResult.OK)
                    {
                        // Cell 0 holds the filter id. Passing this non-zero id makes
                        // SetFilterToLstReportFilter replace the matching row in place instead of
                        // appending a new one.
                        SetFilterToLstReportFilter(int.Parse(gridFilters.SelectedRows[0].Cells[0].Value.ToString()), frmFilter.Filter);
                    }
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "btnEditFilter_Click", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDeleteFilter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnDeleteFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a single selected row is removed; afterwards Next is disabled if the grid
                // has become empty and enabled otherwise.
                if (gridFilters.SelectedRows.Count == 1)
                {
                    gridFilters.Rows.Remove(gridFilters.SelectedRows[0]);
                    if (gridFilters.Rows.Count < 1)
                        btnNext.Enabled = false;
                    else
                        btnNext.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "btnDeleteFilter_Click", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lstReportFilter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lstReportFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables Next whenever the grid has rows; it never disables it.
            if (gridFilters.Rows.Count > 0 && gridFilters.SelectedRows != null)
            {
                btnNext.Enabled = true;                
            }
        }

        /// <summary>
        /// Handles the Click event of the btnNext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // The wizard steps are tab indexes 0 to 3; Next reads the current index to decide
                // what to check and which tab comes next.
                switch (tabWizard.SelectedIndex)
                {
                    case 0:
                        // When the chosen file already exists, answering Yes accepts the path and
                        // moves on to the language tab. Answering No bumps the version and reopens
                        // the save dialog so another name can be picked, and the wizard stays on
                        // tab 0.
                        if (File.Exists(txtPathSaveDoc.Text))
                            if (MessageBox.Show(m_oResources.GetString("zDocExist"), m_oResources.GetString("zGeneratingDocumentation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                // Version numbering works as follows: "" becomes "1" and "1"
                                // becomes "2". int.Parse throws on any non-numeric value, which
                                // ends in the catch.
                                if (m_DocumentVersion == "")
                                    m_DocumentVersion = "1";
                                else
                                    m_DocumentVersion = (int.Parse(m_DocumentVersion) + 1).ToString();
                                // The flag is raised only around this call so the dialog pre-fills
                                // a versioned name; e.g. "Order.docx" with version "2" gives
                                // "Order2.docx".
                                m_increaseVersion = 1;
                                btnOpenDialogBrowser_Click(null, null);
                                m_increaseVersion = 0;
                            }
                            else
                            {
                                // Tab 1, the filters tab, is not visited on this path: the wizard
                                // goes from the path tab directly to the language tab. Next is
                                // disabled first and re-enabled by the language selection when its
                                // index is above 0.
                                btnBack.Enabled = true;
                                btnNext.Enabled = false;
                                this.tabWizard.SelectedIndex = 2;
                                this.cboTemplateLanguages.SelectedIndex = getPositionLanguage();
                            }
                        else
                        {
                            btnBack.Enabled = true;
                            btnNext.Enabled = false;
                            this.tabWizard.SelectedIndex = 2;
                            this.cboTemplateLanguages.SelectedIndex = getPositionLanguage();
                        }
                        
                        break;
                    case 1:
                        // On the filters tab, Next requires at least one filter row. The language
                        // is then reset to the first item, which the SelectedIndexChanged handler
                        // treats as no choice, so Next stays disabled.
                        if (gridFilters.Rows.Count > 0)
                        {
                            tabWizard.SelectedIndex = 2;
                            btnBack.Enabled = true;
                            btnNext.Enabled = false;
                            cboTemplateLanguages.SelectedIndex = 0;
                        }
                        else
                        {
                            btnNext.Enabled = false;
                        }
                        break;
                    case 2:
                        // Index 0 counts as no language chosen, so Next does nothing on this tab
                        // until another item is selected.
                        if (cboTemplateLanguages.SelectedIndex > 0)
                        {
                            string[] pathSplit = txtPathSaveDoc.Text.Split('\\');
                            // The summary labels carry the chosen values forward: case 3 reads
                            // lblSumaryPath.Text and lblSumaryLanguage.Text back when generating.
                            lblSumaryPath.Text = txtPathSaveDoc.Text;
                            lblSumaryLanguage.Text = cboTemplateLanguages.SelectedItem.ToString();

                            tabWizard.SelectedIndex = 3;
                            // The Next button is relabelled as the generate button; btnBack_Click
                            // restores its "zSiguiente" caption when the user leaves the summary.
                            btnNext.Text = m_oResources.GetString("zGenerar");
                            btnBack.Enabled = true;
                        }
                        break;
                    case 3:
                        btnBack.Enabled = true;
                        // The language is compared case-insensitively against "español" and
                        // "spanish". Any other text selects English, and the chosen value also
                        // names the template folder in GenDocumentation.
                        if (lblSumaryLanguage.Text.ToLower() == "español" || lblSumaryLanguage.Text.ToLower() == "spanish")
                            m_DocLanguage = "Spanish";
                        else
                            m_DocLanguage = "English";
                        // GenDocumentation closes the form in its finally block, whether
                        // generation succeeds, finds no scheme or throws.
                        GenDocumentation(lblSumaryPath.Text, m_DocLanguage, "");
                        DocumentVersion = DocumentVersion + 1;
                        break;

                }
            }
            catch (Exception ex)
            {
                // Errors here are logged, shown to the user in a message box and then rethrown.
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "btnNext_Click", ex.Message);
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnBack control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Back mirrors Next: tab 3 returns to tab 2, tabs 1 and 2 return to tab 0, and on
                // tab 0 Back only disables itself.
                switch (tabWizard.SelectedIndex)
                {
                    case 0:
                        btnBack.Enabled = false;
                        break;
                    case 1:
                        tabWizard.SelectedIndex = 0;
                        // Next is re-enabled on tab 0 only when a path is already present.
                        if (txtPathSaveDoc.Text != "")
                        {
                            btnNext.Enabled = true;
                        }
                        btnBack.Enabled = false;
                        break;
                    case 2:
                        tabWizard.SelectedIndex = 0;
                        
                        btnBack.Enabled = false;
                        btnNext.Enabled = true;
                        break;
                    case 3:
                        tabWizard.SelectedIndex = 2;
                        // Leaving the summary restores the Next caption that btnNext_Click changed
                        // to "zGenerar".
                        btnNext.Text = m_oResources.GetString("zSiguiente");
                        break;
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "btnBack_Click", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel still goes through FormClosed, so XmlReportsFilters is rebuilt from the grid
            // even when the wizard is abandoned.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Handles the FormClosed event of the frmCreateDocumentation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void frmCreateDocumentation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs whichever way the form closes, so XmlReportsFilters reflects the grid as it is
            // at closing time.
            SetReportsFilters();
        }

        /// <summary>
        /// Handles the Click event of the btnOpenDialogBrowser control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOpenDialogBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                // With the flag raised, the dialog is pre-filled with the versioned name;
                // otherwise it keeps whatever FileName it already holds.
                if (m_increaseVersion == 1)
                {
                    saveFileDialogPathSave.FileName = m_DocName.Replace(".docx", DocumentVersion + ".docx");
                }
                if (saveFileDialogPathSave.ShowDialog() == DialogResult.OK)
                {
                    // The extension check ignores case: "C:\Docs\Report" becomes
                    // "C:\Docs\Report.docx", while "Report.DOCX" is kept as typed. Cancelling the
                    // dialog leaves the path unchanged.
                    if (!saveFileDialogPathSave.FileName.EndsWith(".docx", StringComparison.OrdinalIgnoreCase))
                        txtPathSaveDoc.Text = saveFileDialogPathSave.FileName + ".docx";
                    else
                        txtPathSaveDoc.Text = saveFileDialogPathSave.FileName;
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "btnOpenDialogBrowser_Click", ex.Message);
                
                throw;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboTemplateLanguages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboTemplateLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is treated as no choice, so Next is disabled for it and for -1; any later
            // item enables Next.
            if (cboTemplateLanguages.SelectedIndex > 0)
            {
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtPathSaveDoc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtPathSaveDoc_TextChanged(object sender, EventArgs e)
        {
            // This handler only enables Next; clearing the text does not disable it. The box is
            // read-only, so its text changes only from Load and from the save dialog.
            if(txtPathSaveDoc.Text!="")
            {
                btnNext.Enabled=true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the LST report filter.
        /// </summary>
        private void FillLstReportFilter()
        {
            try
            {
                // Rows come from the styleDocument attribute of the definition's last child, an
                // XML string rooted at ReportsFilter, the same shape SetReportsFilters produces.
                // The grid is cleared only when that attribute exists.
                if (XmlDefinition != null && XmlDefinition.OuterXml != "" &&
                    XmlDefinition.LastChild.Attributes["styleDocument"] != null)
                {
                    gridFilters.Rows.Clear();

                    XmlDocument xmlStyleDocument = new XmlDocument();

                    xmlStyleDocument.LoadXml(
                        XmlDefinition.LastChild.Attributes["styleDocument"].Value.ToString());

                    foreach (XmlNode objFiltersReport in xmlStyleDocument.SelectNodes("ReportsFilter/ReportFilter"))
                    {
                        // Each row takes ReportId, Description and the full ReportFilter XML, in
                        // the grid's column order. A ReportFilter without ReportId or Description
                        // makes SelectSingleNode return null, and reading InnerText then throws.
                        gridFilters.Rows.Add(
                            objFiltersReport.SelectSingleNode("ReportId").InnerText,                            
                            objFiltersReport.SelectSingleNode("Description").InnerText,
                            objFiltersReport.OuterXml);
                    }
                }
                // The id column, the XML column and the headers are hidden even when no definition
                // was loaded, leaving only the filter name visible.
                gridFilters.Columns[0].Visible = false;
                gridFilters.Columns[2].Visible = false;
                this.gridFilters.ColumnHeadersVisible = false;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "FillLstReportFilter", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Sets the filter to LST report filter.
        /// </summary>
        /// <param name="pIdFilter">The p id filter.</param>
        /// <param name="pFilter">The p filter.</param>
        private void SetFilterToLstReportFilter(int pIdFilter, FiltersFilter pFilter)
        {
            try
            {
                if (pFilter != null)
                {
                    int rowIndex;

                    // An id of 0 means a new filter: GenIdFilter supplies the next free id and the
                    // row is appended. Any other id replaces the row holding that id at the same
                    // position, and an id with no matching row changes nothing. A null filter is
                    // ignored entirely.
                    if (pIdFilter == 0)
                    {
                        pIdFilter = GenIdFilter();
                       gridFilters.Rows.Add(
                            pIdFilter,
                            pFilter.Name,
                            GenNodeFilterReport(pIdFilter, pFilter));
                    }
                    else
                    {
                        foreach (DataGridViewRow dr in gridFilters.Rows)
                        {
                            if (dr.Cells["IdFilter"].Value.ToString() == pIdFilter.ToString())
                            {
                                rowIndex = dr.Index;
                                gridFilters.Rows.RemoveAt(rowIndex);
                                gridFilters.Rows.Insert(rowIndex,
                                                         pIdFilter,
                                                         pFilter.Name,
                                                         GenNodeFilterReport(pIdFilter, pFilter));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "SetFilterToLstReportFilter", ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Sets the reports filters.
        /// </summary>
        private void SetReportsFilters()
        {
            // Builds the ReportsFilter string from every grid row in order; for example, an empty
            // grid gives "<ReportsFilter></ReportsFilter>".
            string strXmlReportsFilters=string.Empty;
            try
            {
                strXmlReportsFilters = "<ReportsFilter>";
                XmlDocument xmlTemplateFilterReport;
                
                foreach (DataGridViewRow drRow in gridFilters.Rows)
                {
                    xmlTemplateFilterReport = new XmlDocument();
                    // Each row's XML is parsed into a fresh document, so the type renaming below
                    // changes only the output string, not the grid cell.
                    xmlTemplateFilterReport.LoadXml(drRow.Cells["DefinitionFilter"].Value.ToString());
                    foreach (XmlNode xnEntity in xmlTemplateFilterReport.SelectSingleNode("ReportFilter/Nets/Net/Entities").ChildNodes)
                    {
                        // Designer element types are matched in lower case and renamed.
                        // Activities, end and intermediate event types become "Activity";
                        // startnormal and startlink become "Initial_Activity"; conditionand and
                        // conditionor become "State". Any other type is copied unchanged.
                        switch (xnEntity.SelectSingleNode("Type").InnerText.ToLower())
                        {
                            case "activities":
                            case "endterminate":
                            case "endlink":
                            case "event":
                            case "eventintermediatemail":
                            case "eventintermediaterule":
                            case "eventintermediatemsg":
                                xnEntity.SelectSingleNode("Type").InnerText = const_Activity;
                                break;
                            case "startnormal":
                            case "startlink":
                                xnEntity.SelectSingleNode("Type").InnerText = const_InitialActivity;
                                break;
                            case "conditionand":
                            case "conditionor":
                                xnEntity.SelectSingleNode("Type").InnerText = const_State;
                                break;

                        }
                    }
                    // Rows are appended in grid order, one ReportFilter element per row.
                    strXmlReportsFilters += xmlTemplateFilterReport.OuterXml;
                }
                strXmlReportsFilters += "</ReportsFilter>";
                // The property is assigned only after every row has parsed. On an exception the
                // previous value stays, and the error is logged and rethrown.
                XmlReportsFilters = strXmlReportsFilters;
                
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "SetReportsFilters", ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Gets the id element.
        /// </summary>
        /// <param name="pGuidElement">The p GUID element.</param>
        /// <param name="pActivity">if set to <c>true</c> [p activity].</param>
        /// <returns></returns>
        private string GetIdElement(string pGuidElement, bool pActivity)
        {
            // Looks up an engine id for a designer GUID in the pBPScheme XML. Activities are
            // searched under Activities/Activity by Guid, returning ActId; states under
            // States/State, returning SttId. It returns "0" when the GUID is not found and an
            // empty string when the definition has no pBPScheme attribute.
            XmlDocument xmlTemplateFilterReport;
            string pId = string.Empty;
            try
            {
                if (XmlDefinition.OuterXml != "" && XmlDefinition.LastChild.Attributes["pBPScheme"] != null)
                {
                    xmlTemplateFilterReport = new XmlDocument();

                    xmlTemplateFilterReport.LoadXml(XmlDefinition.LastChild.Attributes["pBPScheme"].Value);
                    if (pActivity)
                    {
                        if (xmlTemplateFilterReport.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + pGuidElement + "']/ActId") != null)
                        {
                            pId = xmlTemplateFilterReport.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[Guid='" + pGuidElement + "']/ActId").InnerText;
                        }
                        else
                        {
                            pId = "0";
                        }
                    }
                    else
                    {
                        if (xmlTemplateFilterReport.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/States/State[Guid='" + pGuidElement + "']/SttId") != null)
                        {
                            pId = xmlTemplateFilterReport.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/States/State[Guid='" + pGuidElement + "']/SttId").InnerText;
                        }
                        else
                        {
                            pId = "0";
                        }
                    }
                }

                return pId;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "GetIdElement", ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Generates the id filter.
        /// </summary>
        /// <returns></returns>
        private int GenIdFilter()
        {
            // The next free id is one more than the highest id in the grid, or 1 when the grid is
            // empty. For example, ids 1, 3, 2 raise the value to 2 after the first row and 4 after
            // the second, and it stays 4 after the third.
            int pId = 1;
            try
            {
                foreach (DataGridViewRow ItemRow in gridFilters.Rows)
                {
                    if (int.Parse(ItemRow.Cells["IdFilter"].Value.ToString()) >= pId)
                    {
                        pId = int.Parse(ItemRow.Cells["IdFilter"].Value.ToString()) + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "GenIdFilter", ex.Message);
                throw;
            }

            return pId;
        }

        /// <summary>
        /// Generates the node filter report.
        /// </summary>
        /// <param name="pIdFilter">The p id filter.</param>
        /// <param name="pFilter">The p filter.</param>
        /// <returns></returns>
        private string GenNodeFilterReport(int pIdFilter, FiltersFilter pFilter)
        {
            string pNodeFilter = string.Empty;
            int pEntityId;
            try
            {
                // Returns an empty string for a null filter or an empty name. Otherwise it writes
                // a ReportFilter with one Net, whose Entities are followed by a Profiles list;
                // this is the layout that btnEditFilter_Click, FillLstReportFilter and
                // SetReportsFilters read back.
                if (pFilter != null && pFilter.Name != "")
                {
                    pNodeFilter = "<ReportFilter>";
                    // Only the name passes through SecurityElement.Escape, e.g. "A&B" is written
                    // as "A&amp;B".
                    pNodeFilter = pNodeFilter + "<ReportId>" + pIdFilter + "</ReportId><Description>" + System.Security.SecurityElement.Escape(pFilter.Name) + "</Description>";
                    pNodeFilter = pNodeFilter + "<Nets><Net><Entities>";
                    pEntityId = 1;
                    // Only Documentation[0] and its Process[0] are read, so both must exist for
                    // every filter passed in.
                    if (pFilter.Documentation[0].Process[0].Elements.Length > 0)
                    {
                        foreach (FiltersFilterDocumentationProcessElements itemElement in pFilter.Documentation[0].Process[0].Elements)
                        {
                            // EntityId and Order take the same running number in element order;
                            // two elements give 1 and 2 for both.
                            pNodeFilter = pNodeFilter + "<Entity><EntityId>" + pEntityId + "</EntityId><BPEntityId>" + itemElement.Id + "</BPEntityId><Type>"
                                            + itemElement.Type + "</Type><Order>" + pEntityId + "</Order></Entity>";
                            pEntityId = pEntityId + 1;
                        }
                    }
                    // NetId and the Net's own Order are always 1.
                    pNodeFilter = pNodeFilter + "</Entities><Order>1</Order><NetId>1</NetId>";
                    pNodeFilter = pNodeFilter + "</Net></Nets>";
                    pNodeFilter = pNodeFilter + "<Profiles>";
                    if (pFilter.Documentation[0].Profiles.Length > 0)
                    {
                        foreach (FiltersFilterDocumentationProfiles oProfile in pFilter.Documentation[0].Profiles)
                        {
                            // One Profile element is written per profile, carrying its IdProfile
                            // as PfrId.
                            pNodeFilter = pNodeFilter + "<Profile><PfrId>" + oProfile.IdProfile + "</PfrId></Profile>";
                        }
                    }
                    pNodeFilter = pNodeFilter + "</Profiles>";
                    pNodeFilter = pNodeFilter + "</ReportFilter>";
                }

                return pNodeFilter;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "GenNodeFilterReport", ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Recorre los nodos del proyecto y almacena la informacion de cada item en un objeto declarado en la capa logica.
        /// </summary>
        /// <param name="plstProcesos">objeto tipo Lista en logica</param>
        /// <param name="pProjectItems">nodos del proyecto</param>
        private void CargarProcesos(List<Proceso> plstProcesos, ProjectItems pProjectItems)
        {
            // Walks the project tree depth-first. Items whose runtime type name matches the
            // designer's process file item become Proceso entries, folder items are searched
            // recursively, and all other items are ignored. The list keeps the order of the
            // project items.
            foreach (ProjectItem poProjectItem in pProjectItems)
            {
                if (poProjectItem.GetType().ToString() == "BPMNDesignerPlatform.BPMNDesignerProjects.OABPMNDesignerProjectFileItem")
                {
                    XmlDocument pxmlPBPX = new XmlDocument();
                    Proceso pProceso = new Proceso();
                    string vProcessName = string.Empty;
                    // get_FileNames(1) gives the item's full path, and the .pbpx file is then
                    // loaded from disk at that path.
                    pProceso.FullPathPbpx = poProjectItem.get_FileNames(1);
                    pxmlPBPX.Load(pProceso.FullPathPbpx);
                    // Process attributes are read from the document's second child node. The name
                    // comes from its name attribute; without one, it is taken from the last
                    // segment of the BaseURI of its first attribute, e.g. ".../Proc/Order.pbpx"
                    // gives "Order".
                    if (pxmlPBPX.ChildNodes[1].Attributes["name"] != null)
                        vProcessName = pxmlPBPX.ChildNodes[1].Attributes["name"].Value;
                    else
                        vProcessName = pxmlPBPX.ChildNodes[1].Attributes[0].BaseURI.Split('/')[pxmlPBPX.ChildNodes[1].Attributes[0].BaseURI.Split('/').Length - 1].Replace(".pbpx", "");
                    // Without a subprocessId, or when it equals the GUID literal compared here,
                    // the item is a top-level process identified by its Id attribute; otherwise it
                    // is a subprocess identified by subprocessId.
                    if (pxmlPBPX.ChildNodes[1].Attributes["subprocessId"] == null ||
                        pxmlPBPX.ChildNodes[1].Attributes["subprocessId"].Value == "00000000-0000-0000-0000-000000000000")
                    {
                        pProceso.Id = pxmlPBPX.ChildNodes[1].Attributes["Id"].Value;
                        pProceso.Nombre = vProcessName;
                    }
                    else
                    {
                        pProceso.Id = pxmlPBPX.ChildNodes[1].Attributes["subprocessId"].Value;
                        // Subprocess names are split on '-': "12-Billing" gives Nombre "Billing"
                        // and IdSubProceso 12. "Billing" keeps its whole name and IdSubProceso
                        // becomes 0 because TryParse fails. "12-Billing-Old" gives "Billing".
                        if (vProcessName.Split('-').Length > 1)
                            pProceso.Nombre = vProcessName.Split('-')[1].ToString();
                        else
                            pProceso.Nombre = vProcessName;

                        int piIdProcessBuild;
                        int.TryParse(vProcessName.Split('-')[0], out piIdProcessBuild);
                        pProceso.IdSubProceso = piIdProcessBuild;
                        // The parent is this file's own Id when subprocessParentId equals the
                        // literal compared here, and the parent id otherwise. It stays unset when
                        // the attribute is absent.
                        if (pxmlPBPX.ChildNodes[1].Attributes["subprocessParentId"] != null)
                        {
                            if (pxmlPBPX.ChildNodes[1].Attributes["subprocessParentId"].Value ==
                                "00000000-0000-0000-0000-000000000000")
                                pProceso.IdProcesoPadre = pxmlPBPX.ChildNodes[1].Attributes["Id"].Value;
                            else
                                pProceso.IdProcesoPadre = pxmlPBPX.ChildNodes[1].Attributes["subprocessParentId"].Value;
                        }
                    }
                    // The image path swaps every "pbpx" in the full path for "bmp", e.g.
                    // "C:\Proc\Order.pbpx" gives "C:\Proc\Order.bmp".
                    pProceso.FullPathImage = pProceso.FullPathPbpx.Replace("pbpx", "bmp");
                    plstProcesos.Add(pProceso);
                }
                else if
                   (poProjectItem.GetType().ToString() == "Microsoft.VisualStudio.Package.Automation.OAFolderItem")
                {
                    CargarProcesos(plstProcesos, poProjectItem.ProjectItems);
                }



            }
        }

        /// <summary>
        /// Según el idioma seleccionado, ejecuta la generación de documentación.
        /// </summary>
        /// <param name="pPathSaveDoc">Ruta donde se guardará  el documento.</param>
        /// <param name="pLanguage">Español si el documento es en Español o Ingles en caso contrario.</param>
        /// <param name="pFilterId">Filtro.</param>
        private void GenDocumentation(string pPathSaveDoc, string pLanguage, string pFilterId)
        {
            try
            {
                // Nothing is generated without a pBPScheme attribute on the definition's last
                // child, but the finally block still resets the status bar and closes the form.
                if (XmlDefinition.OuterXml != "" && XmlDefinition.LastChild.Attributes["pBPScheme"] != null)
                {
                    SetStatusBarText(m_oResources.GetString("zGeneratingDocumentation"));
                    SetStatusBarAnimation(1, StatusBarIconAnimation.Build);
                    makeMouse(Cursors.WaitCursor);

                    XmlDocument xmlTemplateFilterReport = new XmlDocument();

                    // pGenOk holds the generator's result and is consulted only for the preview
                    // below.
                    bool pGenOk = false;
                    LenguajeDocumentacion pLenguageGen;
                    // "spanish" in any case selects Spanish; anything else selects English.
                    if (pLanguage.ToLower() == "spanish")
                        pLenguageGen = LenguajeDocumentacion.Spanish;
                    else
                        pLenguageGen = LenguajeDocumentacion.English;

                    DTE dte = (DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(DTE));

                    List<Proceso> lstProcesos = new List<Proceso>();

                    // Processes are collected from the first project of the solution, since DTE
                    // collections start at 1, rather than only from the definition shown in this
                    // form.
                    CargarProcesos(lstProcesos, ((Solution2)dte.Solution).Projects.Item(1).ProjectItems);

                    // The template folder is the pathDocumentation app setting plus "\Templates\"
                    // and the language, e.g. "...\Templates\Spanish".
                    DocumentationProvider objGeneration =
                        new DocumentationProvider(lstProcesos,
                                                    pLenguageGen, pPathSaveDoc, ConfigurationSettings.AppSettings["pathDocumentation"] + @"\Templates\" + pLanguage);


                    BPMNDesignerPackages.TabDocumentation.WinDocumentation winDocument = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)dte.Windows.Item(BPMNDesignerPackages.Properties.Resources.Documentation).Object;

                    pGenOk = objGeneration.GenerarDocumentacion();

                    MessageBox.Show(m_oResources.GetString("zDocumentGenerated"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // ChangeExtension replaces any existing extension with docx, so the preview
                    // opens the .docx path.
                    pPathSaveDoc = Path.ChangeExtension(pPathSaveDoc, "docx");


                    // The document is opened only when the preview box is checked and generation
                    // reported success.
                    if (chkPreviewDocument.Checked)
                    {
                        if (pGenOk)
                            System.Diagnostics.Process.Start(pPathSaveDoc);
                    }

                    // DialogResult.OK marks a completed run; the finally block closes the form on
                    // this path and also after an exception.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "GenDocumentation", ex.Message);
                throw;
            }
            finally
            {
                // Status text, animation and cursor are restored on every path, including when
                // generation throws.
                SetStatusBarText(m_oResources.GetString("zReady"));
                SetStatusBarAnimation(0, StatusBarIconAnimation.Build);
                makeMouse(Cursors.Default);
                Close();
            }

        }

        /// <summary>
        /// Gets the data process.
        /// </summary>
        /// <returns></returns>
        private DocumentationsDocumentation GetDataProcess()
        {
            DocumentationsDocumentation oDocumentationsDocumentationDesigner;
            DocumentationsDocumentationProcess oDocumentationsDocumentationProcess;
            List<DocumentationsDocumentationProcess> lstProcesses;

            DocumentationsDocumentationProcessElements oProcessElement;
            List<DocumentationsDocumentationProcessElements> lstElements;

            DocumentationsDocumentationProfiles oProfile;
            List<DocumentationsDocumentationProfiles> lstProfiles;

            try
            {
                // Builds the element and profile data for frmFilterDocumentation from
                // XmlDefinition. For each designerModel, the objects of every pool or lane become
                // elements, then the joins are added, and the participants become profiles. Each
                // element id comes from GetIdElement, so it is either the engine id or "0".
                oDocumentationsDocumentationDesigner = new DocumentationsDocumentation();
                lstProcesses = new List<DocumentationsDocumentationProcess>();
                lstProfiles = new List<DocumentationsDocumentationProfiles>();
                // The process object and the element list are created once, before the loop. With
                // several designerModel elements, names, documentation and elements accumulate on
                // this single object, which is added to lstProcesses once per model.
                oDocumentationsDocumentationProcess = new DocumentationsDocumentationProcess();

                lstElements = new List<DocumentationsDocumentationProcessElements>();
                foreach (XmlNode oDesignModel in XmlDefinition.GetElementsByTagName("designerModel"))
                {

                    if (oDesignModel.Attributes["name"] != null)
                        oDocumentationsDocumentationProcess.NameProcess = oDesignModel.Attributes["name"].Value;
                    else
                        oDocumentationsDocumentationProcess.NameProcess = "";
                    if (oDesignModel.Attributes["documentation"] != null)
                        oDocumentationsDocumentationProcess.Documentation = oDesignModel.Attributes["documentation"].Value;
                    else
                        oDocumentationsDocumentationProcess.Documentation = "";

                    // The first child of a designerModel holds the process types. In each one,
                    // ChildNodes[0] holds the pool and lane objects and ChildNodes[1] holds the
                    // joins.
                    foreach (XmlNode oDesignProcType in oDesignModel.ChildNodes[0]/*ApplicationDefinitionProcess*/.ChildNodes)
                    {
                        if (oDesignProcType.ChildNodes[0] != null)
                        {
                            ///Recorrido pool/carril
                            foreach (XmlNode oItemTypeObject in oDesignProcType.ChildNodes[0])/*pools or lanes*/
                            {
                                ///Recorrido de objetos del diagramas
                                if (oItemTypeObject.Name.ToLower() != "pools")
                                {
                                    // Pool containers are skipped. conditionor and conditionand
                                    // are looked up as states, and every other object is looked up
                                    // as an activity.
                                    string pId = string.Empty;
                                    if (oItemTypeObject.Name.ToLower() != "conditionor" && oItemTypeObject.Name.ToLower() != "conditionand")
                                        pId = GetIdElement(oItemTypeObject.Attributes["Id"].Value, true);
                                    else
                                        pId = GetIdElement(oItemTypeObject.Attributes["Id"].Value, false);

                                    oProcessElement = new DocumentationsDocumentationProcessElements();
                                    oProcessElement.Id = pId;
                                    if (oItemTypeObject.Attributes["name"] != null)
                                        oProcessElement.Name = oItemTypeObject.Attributes["name"].Value;
                                    else
                                        oProcessElement.Name = "";
                                    if (oItemTypeObject.Attributes["documentation"] != null)
                                        oProcessElement.Documentation = oItemTypeObject.Attributes["documentation"].Value;
                                    else
                                        oProcessElement.Documentation = "";
                                    // Type is the XML element name, e.g. "conditionand", which is
                                    // the value SetReportsFilters later renames.
                                    oProcessElement.Type = oItemTypeObject.Name;
                                    lstElements.Add(oProcessElement);
                                }
                            }
                        }
                    }
                    #region Joins

                    foreach (XmlNode oDesignProcType in oDesignModel.ChildNodes[0]/*ApplicationDefinitionProcess*/.ChildNodes)
                    {
                        // Joins are read only when a second child with children exists and the
                        // first child exists too; every join is looked up as an activity.
                        if (oDesignProcType.ChildNodes[1] != null &&
                            oDesignProcType.ChildNodes[1].ChildNodes.Count > 0)
                        {
                            if (oDesignProcType.ChildNodes[0] != null)//solo se asegura de que la definicion tanga nodos PoolLane y joins
                            {

                                foreach (XmlNode oItemTypeObject in oDesignProcType.ChildNodes[1])/*joins*/
                                {
                                    oProcessElement = new DocumentationsDocumentationProcessElements();
                                    oProcessElement.Id = GetIdElement(oItemTypeObject.Attributes["Id"].Value, true);
                                    if (oItemTypeObject.Attributes["name"] != null)
                                        oProcessElement.Name = oItemTypeObject.Attributes["name"].Value;
                                    else
                                        oProcessElement.Name = "";
                                    if (oItemTypeObject.Attributes["documentation"] != null)
                                        oProcessElement.Documentation = oItemTypeObject.Attributes["documentation"].Value;
                                    else
                                        oProcessElement.Documentation = "";
                                    oProcessElement.Type = oItemTypeObject.Name;
                                    lstElements.Add(oProcessElement);
                                }
                            }
                        }
                    }
                    #endregion
                    oDocumentationsDocumentationProcess.Elements = lstElements.ToArray();
                    lstProcesses.Add(oDocumentationsDocumentationProcess);
                    // participants is itself an XML string. Each Participants/Participant/Id
                    // becomes one profile, and duplicates across models are kept.
                    if (oDesignModel.Attributes["participants"] != null)
                    {
                        XmlDocument xmlParticipants = new XmlDocument();
                        xmlParticipants.LoadXml(oDesignModel.Attributes["participants"].Value);
                        foreach (XmlNode oParticipants in xmlParticipants.SelectNodes("Participants/Participant"))
                        {
                            oProfile = new DocumentationsDocumentationProfiles();
                            oProfile.IdProfile = oParticipants.SelectSingleNode("Id").InnerText;
                            lstProfiles.Add(oProfile);
                        }
                    }
                }
                // With no designerModel elements, both arrays are empty.
                oDocumentationsDocumentationDesigner.Process = lstProcesses.ToArray();
                oDocumentationsDocumentationDesigner.Profiles = lstProfiles.ToArray();
                return oDocumentationsDocumentationDesigner;
            }
            catch (Exception ex)
            {
                oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Generacion de Documentacion", "GetDataProcess", ex.Message);
                throw;
            }

        }

        #endregion
    }
}
