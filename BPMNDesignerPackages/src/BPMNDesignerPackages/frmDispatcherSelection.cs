/*
 * Shows a modal picker for a dispatcher kind and returns the user's choice through a six-slot
 * string array. Load fills a three-row grid. The OK button, a cell double-click and the Enter key
 * all go to onAceptar, which branches on the selected row's Interface text. Each branch opens its
 * own launcher dialog and copies that dialog's values into the array. The Business Rule and
 * WorkFlow Foundation branches first need a server selected in the Server Explorer tool window,
 * which they reach through the Visual Studio DTE. The caller sets DispatcherWWCount before showing
 * the form and reads Result once ShowDialog returns OK.
 */
namespace BPMNDesignerPackages
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using JALREVIK.BPMSuite.Common.Entities.DesignerServers;

    /// <summary>
    /// The state callers use is szReturn, exposed as Result, plus the DispatcherWWCount gate. The
    /// string properties further down only hold what is assigned to them.
    /// </summary>
    public class frmDispatcherSelection : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Backs DispatcherWWCount and starts at 0, so the workflow launcher is allowed unless the
        /// caller sets the count to 1.
        /// </summary>
        private int szDispatcherWWCount;
        private string m_conectorName;
        /// <summary>
        /// Result layout: 0 name, 1 description, 2 interface text, 3 script or configuration, 4
        /// type code, 5 condition. Only the Robot Script path writes slot 5.
        /// </summary>
        private string[] szReturn = new string[6];

        /// <summary>
        /// Only builds the controls here. The grid gets its rows in the Load handler, just before
        /// the form is first shown.
        /// </summary>
        public frmDispatcherSelection()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent never assigns components, so this check is skipped. The grid,
        /// buttons and label are in Controls and are disposed through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel clears slots 0 to 4 only, so slot 5 keeps whatever an earlier Robot Script
            // selection or a Result assignment put there.
            base.DialogResult = DialogResult.Cancel;
            this.szReturn[0] = "";
            this.szReturn[1] = "";
            this.szReturn[2] = "";
            this.szReturn[3] = "";
            this.szReturn[4] = "";
            base.Close();
        }

        /// <summary>
        /// Does not close the form by itself. The form closes only when onAceptar's launcher
        /// returns OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.onAceptar();
        }

        /// <summary>
        /// Builds a new DataTable on every Load. The grid columns bind to it by DataPropertyName,
        /// so the names Type, Interface and Description must stay in step with InitializeComponent.
        /// </summary>
        private void frmDispatcherSelection_Load(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Type");
            table.Columns.Add("Interface");
            table.Columns.Add("Description");
            // onAceptar branches on the Interface text, so these strings must match its literals
            // exactly. Type cannot be used to tell rows apart because two rows share "RBT".
            table.Rows.Add(new object[] { "RBT", "Robot Script", "Script Launcher" });
            table.Rows.Add(new object[] { "RUL", "Business Rule", "BR Launcher" });
            table.Rows.Add(new object[] { "RBT", "WorkFlow Foundation", "WorkFlow Launcher" });
            this.grdDispatchersType.DataSource = table;
        }

        /// <summary>
        /// Uses CurrentRow rather than e.RowIndex. A double-click on a header cell, where RowIndex
        /// is -1, still acts on whatever row is current.
        /// </summary>
        private void grdDispatchersType_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.onAceptar();
        }

        /// <summary>
        /// Neither handler reads its sender or event arguments, so passing null for both works.
        /// Enter therefore takes the same path as the OK button, and Escape the same path as
        /// Cancel.
        /// </summary>
        private void grdDispatchersType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Sets up the grid layout. colTipo, colInterface and colDescripcion bind to the table's
        /// Type, Interface and Description columns. imgatr is unbound and shows one image from
        /// resources on every row. onAceptar finds cells by the column Names colInterface and
        /// colTipo, so renaming these columns breaks its lookups.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDispatcherSelection));
            this.grdDispatchersType = new System.Windows.Forms.DataGridView();
            this.imgatr = new System.Windows.Forms.DataGridViewImageColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInterface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdDispatchersType)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDispatchersType
            // 
            this.grdDispatchersType.AllowUserToAddRows = false;
            this.grdDispatchersType.AllowUserToDeleteRows = false;
            this.grdDispatchersType.AllowUserToOrderColumns = true;
            this.grdDispatchersType.AllowUserToResizeRows = false;
            this.grdDispatchersType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdDispatchersType.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdDispatchersType.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDispatchersType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdDispatchersType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDispatchersType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imgatr,
            this.colTipo,
            this.colInterface,
            this.colDescripcion});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdDispatchersType.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdDispatchersType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.grdDispatchersType, "grdDispatchersType");
            this.grdDispatchersType.Name = "grdDispatchersType";
            this.grdDispatchersType.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDispatchersType.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdDispatchersType.RowHeadersVisible = false;
            this.grdDispatchersType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDispatchersType.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDispatchersType_CellDoubleClick);
            this.grdDispatchersType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDispatchersType_KeyDown);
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
            // colTipo
            // 
            this.colTipo.DataPropertyName = "Type";
            resources.ApplyResources(this.colTipo, "colTipo");
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            // 
            // colInterface
            // 
            this.colInterface.DataPropertyName = "Interface";
            resources.ApplyResources(this.colInterface, "colInterface");
            this.colInterface.Name = "colInterface";
            this.colInterface.ReadOnly = true;
            // 
            // colDescripcion
            // 
            this.colDescripcion.DataPropertyName = "Description";
            resources.ApplyResources(this.colDescripcion, "colDescripcion");
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmDispatcherSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grdDispatchersType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDispatcherSelection";
            this.Load += new System.EventHandler(this.frmDispatcherSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDispatchersType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs for OK, double-click and Enter. It opens the follow-up dialog for the selected row
        /// and closes this form with OK only when that dialog returns OK. Any other outcome leaves
        /// this form open.
        /// </summary>
        private void onAceptar()
        {
            // With no current row, nothing happens and the form stays open.
            if (this.grdDispatchersType.CurrentRow != null)
            {
                // These locals are declared once and used by both the Business Rule and workflow
                // branches.
                ServersExplorer.WinServersExplorer service;
                ServersServer selectedCurrentServer;
                FrmWWFLaunch launch;
                string dispatcherInterface;
                // Reads the Interface text through the grid column Name, not the table column
                // name. For the first row this yields "Robot Script".
                dispatcherInterface = this.grdDispatchersType.CurrentRow.Cells["colInterface"].Value.ToString();
                if (dispatcherInterface != null)
                {
                    frmScriptBusinessRules businessRules;
                    EnvDTE.DTE rulesDte;
                    frmScriptLaunch scriptLaunch;
                    // WorkFlow Foundation is tested first and everything else goes to this branch.
                    // Text that matches neither Robot Script nor Business Rule does nothing and
                    // leaves the form open.
                    if (dispatcherInterface != "WorkFlow Foundation")
                    {
                        if (dispatcherInterface == "Robot Script")
                        {
                            scriptLaunch = new frmScriptLaunch();
                            if (scriptLaunch.ShowDialog() == DialogResult.OK)
                            {
                                // Values are read before Dispose below. Reading them after
                                // disposal would depend on how the launcher keeps its state.
                                this.szReturn[0] = scriptLaunch.EventMSGNAME;
                                this.szReturn[1] = scriptLaunch.EventMSGDESCRIPTION;
                                // Slots 2 and 4 are read again from the current row. For the Robot
                                // Script row they become "Robot Script" and "RBT".
                                this.szReturn[2] = this.grdDispatchersType.CurrentRow.Cells["colInterface"].Value.ToString();
                                this.szReturn[3] = scriptLaunch.EventMSGSCRIPT;
                                this.szReturn[4] = this.grdDispatchersType.CurrentRow.Cells["colTipo"].Value.ToString();
                                this.szReturn[5] = scriptLaunch.EventMSGCONDITION;
                                base.DialogResult = DialogResult.OK;
                                base.Close();
                            }
                            // The launcher is disposed whether or not it returned OK.
                            scriptLaunch.Dispose();
                        }
                        else if (dispatcherInterface == "Business Rule")
                        {
                            try
                            {
                                // If the DTE service or the server explorer window cannot be
                                // obtained, the user is warned and the form stays open without a
                                // result.
                                rulesDte = (EnvDTE.DTE) Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
                                // The tool window is looked up by a resource string and its Object
                                // is cast. A null service or a failed cast throws and ends up in
                                // the catch below, the same as any other failure.
                                service = (ServersExplorer.WinServersExplorer) rulesDte.Windows.Item(BPMNDesignerPackages.Properties.Resources.zServerExplorer).Object;
                            }
                            catch
                            {
                                MessageBox.Show(BPMNDesignerPackages.Properties.Resources.NoConnection, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            selectedCurrentServer = new ServersServer();
                            // A null selection means no server is chosen yet, which sends the flow
                            // to the connection branch.
                            selectedCurrentServer = service.DesignerServerExplorer.SelectedCurrentServer;
                            if (selectedCurrentServer != null)
                            {
                                businessRules = new frmScriptBusinessRules();
                                // This dialog is modal over the picker, so the picker stays open
                                // underneath while the user edits the rule.
                                if (businessRules.ShowDialog() == DialogResult.OK)
                                {
                                    // Business rules supply one name, so slots 0 and 1 both hold
                                    // it.
                                    this.szReturn[0] = businessRules.Name;
                                    this.szReturn[1] = businessRules.Name;
                                    this.szReturn[2] = this.grdDispatchersType.CurrentRow.Cells["colInterface"].Value.ToString();
                                    this.szReturn[3] = businessRules.BRuleConfiguration;
                                    this.szReturn[4] = this.grdDispatchersType.CurrentRow.Cells["colTipo"].Value.ToString();
                                    base.DialogResult = DialogResult.OK;
                                    base.Close();
                                }
                                // Disposed on both outcomes, after its values have been copied.
                                businessRules.Dispose();
                            }
                            else
                            {
                                // If no server is selected, a connection is opened. When that
                                // succeeds, onAceptar runs again, so the check is repeated against
                                // the new selection. When it fails, nothing more happens.
                                if (service.DesignerServerExplorer.abrirConexion())
                                {
                                    // The selection is checked again from the top of onAceptar,
                                    // including reading the current row's Interface text once
                                    // more.
                                    this.onAceptar();
                                }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // This is the same DTE and tool-window lookup as the Business Rule
                            // branch. Any failure here shows the same NoConnection warning and
                            // returns.
                            EnvDTE.DTE workflowDte = (EnvDTE.DTE) Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
                            service = (ServersExplorer.WinServersExplorer) workflowDte.Windows.Item(BPMNDesignerPackages.Properties.Resources.zServerExplorer).Object;
                        }
                        catch
                        {
                            MessageBox.Show(BPMNDesignerPackages.Properties.Resources.NoConnection, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        selectedCurrentServer = new ServersServer();
                        selectedCurrentServer = service.DesignerServerExplorer.SelectedCurrentServer;
                        if (selectedCurrentServer != null)
                        {
                            // Only the exact value 1 blocks another workflow dispatcher. The
                            // caller sets the count before showing the form.
                            if (this.DispatcherWWCount == 1)
                            {
                                // After this warning the form stays open and no result slots
                                // change.
                                MessageBox.Show(BPMNDesignerPackages.Properties.Resources.zConectorWFConfigurado, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // With a count of 0 or 2 this launcher opens. Only 1 shows the
                                // warning above.
                                launch = new FrmWWFLaunch();
                                if (launch.ShowDialog() == DialogResult.OK)
                                {
                                    this.szReturn[0] = launch.ConectorName;
                                    this.szReturn[1] = launch.DescripcionConector;
                                    this.szReturn[2] = this.grdDispatchersType.CurrentRow.Cells["colInterface"].Value.ToString();
                                    // This branch does not write slot 5, so it keeps any value
                                    // left by an earlier Robot Script selection or a Result
                                    // assignment.
                                    this.szReturn[3] = launch.ScriptWF;
                                    this.szReturn[4] = this.grdDispatchersType.CurrentRow.Cells["colTipo"].Value.ToString();
                                    base.DialogResult = DialogResult.OK;
                                    base.Close();
                                }
                                // Disposed on both outcomes, like the other launchers.
                                launch.Dispose();
                            }
                        }
                        else
                        {
                            // Works the same as the Business Rule branch. If the connection opens,
                            // the whole selection is processed again. If it does not open, the
                            // form stays as it was.
                            if (service.DesignerServerExplorer.abrirConexion())
                            {
                                this.onAceptar();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This hides the inherited Control.Name. Inside this class, this.Name reaches this
        /// property, including the assignment in InitializeComponent. onAceptar does not fill this
        /// property or the ones below it; selections come back only through Result.
        /// </summary>
        public string Name
        {
            get
            {
                return this.szName;
            }
            set
            {
                this.szName = value;
            }
        }

        /// <summary>
        /// Description, Interface, Script and DispatcherType only store what a caller assigns.
        /// Nothing in this form reads them.
        /// </summary>
        public string Description
        {
            get
            {
                return this.szDescription;
            }
            set
            {
                this.szDescription = value;
            }
        }

        public string Interface
        {
            get
            {
                return this.szInterface;
            }
            set
            {
                this.szInterface = value;
            }
        }

        public string Script
        {
            get
            {
                return this.szScript;
            }
            set
            {
                this.szScript = value;
            }
        }

        public string DispatcherType
        {
            get
            {
                return this.szDispatcherType;
            }
            set
            {
                this.szDispatcherType = value;
            }
        }

        /// <summary>
        /// Read only in the workflow branch of onAceptar, where it is compared with exactly 1.
        /// </summary>
        public int DispatcherWWCount
        {
            get
            {
                return this.szDispatcherWWCount;
            }
            set
            {
                this.szDispatcherWWCount = value;
            }
        }

        /// <summary>
        /// The setter replaces the array outright. A replacement needs at least six slots, or the
        /// Robot Script path will fail when it writes slot 5.
        /// </summary>
        public string[] Result
        {
            get
            {
                return this.szReturn;
            }
            set
            {
                this.szReturn = value;
            }
        }

        public string ConectorName
        {
            get
            {
                return this.m_conectorName;
            }
        }

        /// <summary>
        /// The grid is the only data source onAceptar reads. Its rows are fixed by the Load handler
        /// and cannot be added, deleted or edited.
        /// </summary>
        private System.Windows.Forms.DataGridView grdDispatchersType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewImageColumn imgatr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInterface;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        /// <summary>
        /// The fields start as empty strings, so the getters return "" until something is assigned.
        /// szName is the exception: the constructor's InitializeComponent assigns this.Name =
        /// "frmDispatcherSelection" through the hiding property. Name therefore returns that text
        /// after construction unless a caller changes it.
        /// </summary>
        private string szName = "";
        private string szDescription = "";
        private string szInterface = "";
        private string szDispatcherType = "";
        private string szScript = "";
    }
}
