/*
 * Shows a dialog that loads the connector catalogue from a proxy service on a background worker,
 * lists it in a bound grid and returns the rows the user checks. FillDataGrid runs on the worker
 * thread and parses the service's XML into the shared dsConnectors field. The completion handler
 * then binds its Properties table to the grid and removes rows by type: it keeps only "WF" rows in
 * workflow mode and only non-"WF" rows otherwise. On OK the checked rows become LstConnectors; in
 * workflow mode exactly one must be checked, and its definition is fetched into WWFDefinition.
 * Callers set WWFConectors before showing the form and read both results after it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Bravenia.LorneZa.CommonControls
{
	/// <summary>
	/// Interaction logic
	/// </summary>
	public class frmConnectors : BPMNDesignerPackages.Base.DesignerForm
	{
        /// <summary>
        /// Built in the constructor for this form's type and used by FillDataGrid to look up the
        /// status bar strings.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_oResources;
		#region Append BPM Resources and variables
		/// <summary>
		/// Backing field for LstConnectors; it is replaced with the checked rows on OK and set to
		/// null on Cancel.
		/// </summary>
		private JALREVIK.BPMSuite.Common.Entities.DesignerConnectors.Functions oConnectors;
		/// <summary>
		/// Written by FillDataGrid on the worker thread and read by the completion handler on the
		/// UI thread; if loading fails it stays null or lacks a Properties table, and the handler
		/// then shows a count of 0.
		/// </summary>
		private System.Data.DataSet dsConnectors;
        private bool m_bWWF;
		#endregion
		// '--------------------------------

		#region Public Procedures
		public JALREVIK.BPMSuite.Common.Entities.DesignerConnectors.Functions LstConnectors
		{
			get { return oConnectors; }
			// The net effect is that the stored list becomes exactly the value assigned, null
			// included; the object created when the field is null is overwritten at once.
			set
			{
				if (oConnectors == null)
				{
					oConnectors = new JALREVIK.BPMSuite.Common.Entities.DesignerConnectors.Functions();
				}
				oConnectors = value;
			}
		}
		/// <summary>
		/// Selects workflow mode. It is read when the completion handler filters the grid and again
		/// when OK is pressed, so it should be set before the form is shown.
		/// </summary>
		public bool WWFConectors
		{
			get { return m_bWWF; }
			set
			{
				m_bWWF = value;
			}
		}
		/// <summary>
		/// Holds the definition fetched on OK in workflow mode; it is empty when no record came
		/// back or its content is not well-formed XML.
		/// </summary>
		public string WWFDefinition
		{
			get { return szWFDefinition; }
			set
			{
				szWFDefinition = value;
			}
		}
		#endregion
		Jalrevik.TeldeRa.Parser.BPMNSaveLog oSaveLog = new Jalrevik.TeldeRa.Parser.BPMNSaveLog();
		/// <summary>
		/// Every occurrence of "PackagesToLoad" is cut from the base directory, so code running
		/// from that subfolder writes its log in the parent folder.
		/// </summary>
		string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
		/// <summary>
		/// Names the step under way; the worker's catch puts it in front of the exception text in
		/// the log entry.
		/// </summary>
		string szLogMessage = string.Empty;
		string szWFDefinition = string.Empty;

		public frmConnectors()
		{            
            // '' FORCE CULTURE
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            // The culture is forced before InitializeComponent because ApplyResources reads
            // CurrentUICulture, so the Spanish resources are the ones applied to the controls.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
			//Required for Windows Form Designer support
			InitializeComponent();
		}

		//<summary>
		// Event : Load Window Form.
		// <//summary>
		// <param name="sender">Object sender.</param>
		// <param name="e">Evenargs event.</param>	
		private void frmConnectors_Load(System.Object sender, System.EventArgs e)
		{
			//Set fields
			lblTotalFunctionsCount.Text = "";
			// OK stays disabled until the completion handler finds a Properties table to bind.
			btnOk.Enabled = false;

			//Start Background Procedure
			bgWorkerFillConnectors.RunWorkerAsync();
		}


		/// <summary>
		/// Event : Create a new list of custom server and close this form
		/// </summary>
		/// <param name="sender">Object sender.</param>
		/// <param name="e">Evenargs event.</param>
		private void btnOk_Click(object sender, System.EventArgs e)
		{			
            // *****************CONNECTORS
            JALREVIK.BPMSuite.Common.Entities.DesignerConnectors.FunctionsFunction rFunction;
            // Collects one FunctionsFunction per checked row; cell indexes follow the designer
            // column order Select, Id, Description, Type, Category, Version, Remarks,
            // TypeVertical.
            List<JALREVIK.BPMSuite.Common.Entities.DesignerConnectors.FunctionsFunction> lstConnectors = new List<JALREVIK.BPMSuite.Common.Entities.DesignerConnectors.FunctionsFunction>();
            
            //Read Selected Rows and save objects
            foreach (DataGridViewRow row in gridConnectors.Rows)
            {
                // A checkbox cell the user never touched holds null, so the null test skips it
                // before bool.Parse reads "True" or "False".
                if (row.Cells[0].Value != null && bool.Parse(row.Cells[0].Value.ToString()))
                {
					rFunction = new JALREVIK.BPMSuite.Common.Entities.DesignerConnectors.FunctionsFunction();
                    rFunction.Id = row.Cells[1].Value.ToString();
					rFunction.Description = row.Cells[2].Value.ToString();
					rFunction.TypeId = row.Cells[3].Value.ToString();
					rFunction.Category = row.Cells[4].Value.ToString();
					rFunction.Version = row.Cells[5].Value.ToString();
					rFunction.Remarks = row.Cells[6].Value.ToString();
                    
                    // TipoVertical is left unset when its cell is empty.
                    if (row.Cells[7].Value != null)
                    {
                        rFunction.TipoVertical = row.Cells[7].Value.ToString(); 
                    }

                    lstConnectors.Add(rFunction);
                }
            }

            // The result is stored before the workflow check, so a refused OK still leaves
            // LstConnectors holding the current selection.
            LstConnectors = new JALREVIK.BPMSuite.Common.Entities.DesignerConnectors.Functions();
            LstConnectors.Items = lstConnectors.ToArray();
			// *****************CONNECTORS			

			if (WWFConectors)
			{
				// Anything other than exactly one checked workflow is refused and the dialog stays open.
				if (lstConnectors.Count != 1)
				{
					MessageBox.Show(BPMNDesignerPackages.Properties.Resources.zOnlyOneWF, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// 'GET DEFINITION OF WWF
				BPMNDesignerPackages.Service.PxyService oPxySvc = new BPMNDesignerPackages.Service.PxyService();
				// This local shadows the field of the same name, so the lookup leaves the grid's
				// bound data alone.
				System.Data.DataSet dsConnectors = new System.Data.DataSet();
				// The Id came from grid column 1 as text and must parse as an int for the service
				// call.
				dsConnectors = oPxySvc.ConnectorsGetOne(int.Parse(LstConnectors.Items[0].Id));

				szWFDefinition = "";
				if (dsConnectors.Tables.Count > 0 && dsConnectors.Tables[0].Rows.Count > 0)
				{
					System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

					// Column 5 of the first returned row is cast to a byte array and decoded as
					// UTF-16 little-endian text.
					string szRecord = Encoding.Unicode.GetString((byte[])dsConnectors.Tables[0].Rows[0][5]);

					try
					{
						xmlDoc.LoadXml(szRecord);
						// OuterXml is the document re-serialised after a successful parse.
						szWFDefinition = xmlDoc.OuterXml;
					}
					catch (Exception ex)
					{
						// A parse failure is not reported; the caller just sees an empty
						// definition.
						szWFDefinition = "";
					}

					xmlDoc = null;
				}
				dsConnectors = null;
				oPxySvc = null;
				// 'GET DEFINITION OF WWF
			}

			DialogResult = DialogResult.OK;
			Close();
		}


		/// <summary>
		/// Event : Cancel connectors window.
		/// </summary>
		/// <param name="sender">Object sender.</param>
		/// <param name="e">Evenargs event.</param>		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Null tells the caller that nothing was chosen.
			LstConnectors = null;



			DialogResult = DialogResult.Cancel;

			Close();
			
		}

		#region BackgroundWorkers
		/// <summary>
		/// Background Worker to Show DataGrid
		/// </summary>
		/// <param name="sender">Object Sender.</param>
		/// <param name="e">Event.</param>
		private void bgWorkerFillConnectors_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            try
            {
                //Forcing CULTURE for all
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                makeMouse(Cursors.WaitCursor);
                szLogMessage = "Llenando grilla de conectores";
                FillDataGrid();
                makeMouse(Cursors.Default);
            }
            catch (Exception ex)
            {
                makeMouse(Cursors.Default);
                // FillDataGrid handles FunctionalException itself, so every other exception from
                // it lands here. It is logged and shown, and the completion handler still runs
                // with whatever dsConnectors holds.
                oSaveLog.SaveToEventLog(const_LogPath, "frmConnectors", "Conectores", "bgWorkerFillConectors_DoWork", szLogMessage + " " + ex.Message);
                MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                makeMouse(Cursors.Default);
            }
		}

        /// <summary>
        /// Background Worker to Show DataGrid Completed
        /// </summary>
		/// <param name="sender">Object Sender.</param>
		/// <param name="e">Event.</param>
        private void bgWorkerFillConnectors_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iTotalConWWF = 0;			

			// With auto-generation off, the grid shows only the designer columns, each bound
			// through its DataPropertyName, so the cell indexes used elsewhere stay fixed.
			gridConnectors.AutoGenerateColumns = false;

			makeMouse(Cursors.Default);

			gridConnectors.DataSource = dsConnectors != null ? dsConnectors.Tables["Properties"] : null;

            if (dsConnectors != null && dsConnectors.Tables["Properties"] != null)
            {
                lblTotalFunctionsCount.Text = dsConnectors.Tables["Properties"].Rows.Count.ToString();
                btnOk.Enabled = true;

                //---------------------------WWF--------------------------
                string szWFConnectors = string.Empty;
                if (WWFConectors)
                {
                    // Workflow mode collects the Ids of non-"WF" rows for removal. For Ids 3, 4, 5
                    // with types "WF", "X", "WF" the string becomes "4|", and two rows remain.
                    for (int i = 0; i < gridConnectors.Rows.Count; i++)
                    {
                        if (gridConnectors.Rows[i].Cells[3].Value.ToString() != "WF")
                        {
                            iTotalConWWF = iTotalConWWF + 1;
                            szWFConnectors = szWFConnectors + gridConnectors.Rows[i].Cells[1].Value.ToString() + "|";
                        }
                    }
                }
                else
                {
                    // Otherwise the "WF" rows are collected, so only ordinary connectors remain.
                    for (int i = 0; i < gridConnectors.Rows.Count; i++)
                    {
                        if (gridConnectors.Rows[i].Cells[3].Value.ToString() == "WF")
                        {
                            iTotalConWWF = iTotalConWWF + 1;
                            szWFConnectors = szWFConnectors + gridConnectors.Rows[i].Cells[1].Value.ToString() + "|";
                        }
                    }
                }

                // Each listed Id removes only its first matching row, and the scan restarts for
                // every Id, so index shifts after a removal do no harm. The trailing "|" leaves an
                // empty last element: "12|15|" splits to "12", "15", "".
                if (szWFConnectors != "")
                {
                    string[] lstWF = szWFConnectors.Split(char.Parse("|"));
                    foreach (string InWf in lstWF)
                    {
                        for (int i = 0; i < gridConnectors.Rows.Count; i++)
                        {
                            if (gridConnectors.Rows[i].Cells[1].Value.ToString() == InWf)
                            {
                                // The grid is bound: its row goes with the bound row (Mono's Rows.RemoveAt leaves the data in place).
                                ((System.Data.DataRowView)gridConnectors.Rows[i].DataBoundItem).Delete();
                                break;
                            }
                        }
                    }
                }
                // The count is taken after removal, so it covers only rows of the chosen kind.
                lblTotalFunctionsCount.Text = gridConnectors.Rows.Count.ToString();
                //-------------------------------WWF------------------------------
            }
            else
            {
                lblTotalFunctionsCount.Text = "0";
            }
			
			makeMouse(Cursors.Default);
		}
		#endregion

		// '---------------------------------------------------------------
		// ' // FUNCTIONS
		// '---------------------------------------------------------------

		#region Routine to Fill DataGrid
		/// <summary>
		/// Fill DataGrid Properties from the custom server
		/// </summary>
		private void FillDataGrid()
		{			
			try
			{				
				// ConnectorsGetAll returns XML text, which is read through a StringReader into a
				// new DataSet; the completion handler expects that DataSet to hold a Properties
				// table.
				BPMNDesignerPackages.Service.PxyService oPxySvc = new BPMNDesignerPackages.Service.PxyService();

				//---------------THREAD SAFE
                try 
                {
                    // Status bar failures are swallowed so they cannot stop the load.
                    SetStatusBarText(m_oResources.GetString("zGettingConnectors")); 
                    SetStatusBarAnimation(1, BPMNDesignerPackages.Base.DesignerForm.StatusBarIconAnimation.Synch);
                }
				catch(Exception oEx)
				{
				}
				//--------------------------------------

                System.IO.StringReader sr = new System.IO.StringReader(oPxySvc.ConnectorsGetAll());				
				dsConnectors = new System.Data.DataSet();
				dsConnectors.ReadXml(sr);
			}
			catch(Elrevio.LorneZa.Helpers.Exeptions.FunctionalException ex)
			{				
				// A FunctionalException is shown here and not rethrown, so DoWork never logs it.
				makeMouse(Cursors.Default);
				MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch
			{
				// Every other exception goes up to DoWork's catch.
				throw ;
			}
			finally
			{
				//---------------THREAD SAFE
                try 
                {
                    // Runs on success and on failure alike, putting the status bar back into its
                    // ready state.
                    SetStatusBarText(m_oResources.GetString("zReady")); 
                    SetStatusBarAnimation(0, BPMNDesignerPackages.Base.DesignerForm.StatusBarIconAnimation.Synch);
                }
				catch(Exception oEx)
				{
				}
				//--------------------------------------
			}
			
		}
		#endregion

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.DataGridView gridConnectors;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblTotalFunctions;
		private System.Windows.Forms.Label lblTotalFunctionsCount;
		private System.ComponentModel.BackgroundWorker bgWorkerFillConnectors;
		/// <summary>
		/// This column order sets the cell indexes read by btnOk_Click and the completion handler.
		/// Select is unbound; the other columns bind to fields of the Properties table.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
		private System.Windows.Forms.DataGridViewTextBoxColumn Id;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn Category;
		private System.Windows.Forms.DataGridViewTextBoxColumn Version;
		private System.Windows.Forms.DataGridViewTextBoxColumn Remarks;
		private System.Windows.Forms.DataGridViewTextBoxColumn TypeVertical;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnectors));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.gridConnectors = new System.Windows.Forms.DataGridView();
			this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TypeVertical = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblTotalFunctions = new System.Windows.Forms.Label();
			this.lblTotalFunctionsCount = new System.Windows.Forms.Label();
			this.bgWorkerFillConnectors = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridConnectors)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// gridConnectors
			// 
			this.gridConnectors.AllowUserToAddRows = false;
			this.gridConnectors.AllowUserToDeleteRows = false;
			this.gridConnectors.AllowUserToResizeRows = false;
			this.gridConnectors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridConnectors.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.gridConnectors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridConnectors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Select,
				this.Id,
				this.Description,
				this.Type,
				this.Category,
				this.Version,
				this.Remarks,
				this.TypeVertical});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridConnectors.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.gridConnectors, "gridConnectors");
			this.gridConnectors.MultiSelect = false;
			this.gridConnectors.Name = "gridConnectors";
			this.gridConnectors.RowHeadersVisible = false;
			this.gridConnectors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// Select
			// 
			this.Select.FillWeight = 25F;
			resources.ApplyResources(this.Select, "Select");
			this.Select.Name = "Select";
			this.Select.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// Id
			// 
			this.Id.DataPropertyName = "Id";
			this.Id.FillWeight = 71.75191F;
			resources.ApplyResources(this.Id, "Id");
			this.Id.Name = "Id";
			this.Id.ReadOnly = true;
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 71.75191F;
			resources.ApplyResources(this.Description, "Description");
			this.Description.Name = "Description";
			this.Description.ReadOnly = true;
			// 
			// Type
			// 
			this.Type.DataPropertyName = "TypeId";
			this.Type.FillWeight = 71.75191F;
			resources.ApplyResources(this.Type, "Type");
			this.Type.Name = "Type";
			this.Type.ReadOnly = true;
			// 
			// Category
			// 
			this.Category.DataPropertyName = "Category";
			this.Category.FillWeight = 71.75191F;
			resources.ApplyResources(this.Category, "Category");
			this.Category.Name = "Category";
			this.Category.ReadOnly = true;
			// 
			// Version
			// 
			this.Version.DataPropertyName = "Version";
			this.Version.FillWeight = 71.75191F;
			resources.ApplyResources(this.Version, "Version");
			this.Version.Name = "Version";
			this.Version.ReadOnly = true;
			// 
			// Remarks
			// 
			this.Remarks.DataPropertyName = "Remarks";
			resources.ApplyResources(this.Remarks, "Remarks");
			this.Remarks.Name = "Remarks";
			this.Remarks.ReadOnly = true;
			// 
			// TypeVertical
			// 
			this.TypeVertical.DataPropertyName = "TipoVertical";
			resources.ApplyResources(this.TypeVertical, "TypeVertical");
			this.TypeVertical.Name = "TypeVertical";
			this.TypeVertical.ReadOnly = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// lblTotalFunctions
			// 
			resources.ApplyResources(this.lblTotalFunctions, "lblTotalFunctions");
			this.lblTotalFunctions.Name = "lblTotalFunctions";
			// 
			// lblTotalFunctionsCount
			// 
			resources.ApplyResources(this.lblTotalFunctionsCount, "lblTotalFunctionsCount");
			this.lblTotalFunctionsCount.Name = "lblTotalFunctionsCount";
			// 
			// bgWorkerFillConnectors
			// 
			this.bgWorkerFillConnectors.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerFillConnectors_DoWork);
			this.bgWorkerFillConnectors.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerFillConnectors_RunWorkerCompleted);
			// 
			// frmConnectors
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.lblTotalFunctionsCount);
			this.Controls.Add(this.lblTotalFunctions);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gridConnectors);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConnectors";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmConnectors_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridConnectors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
