namespace Bravenia.LorneZa.CommonControls
{
    partial class frmFilters
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilters));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupFilters = new System.Windows.Forms.GroupBox();
            this.gridFilters = new System.Windows.Forms.DataGridView();
            this.imgFiltros = new System.Windows.Forms.PictureBox();
            this.btnNewFilter = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFiltros)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupFilters
            // 
            this.groupFilters.Controls.Add(this.gridFilters);
            resources.ApplyResources(this.groupFilters, "groupFilters");
            this.groupFilters.Name = "groupFilters";
            this.groupFilters.TabStop = false;
            // 
            // gridFilters
            // 
            this.gridFilters.AllowUserToAddRows = false;
            this.gridFilters.AllowUserToDeleteRows = false;
            this.gridFilters.AllowUserToResizeRows = false;
            this.gridFilters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridFilters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridFilters.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.gridFilters, "gridFilters");
            this.gridFilters.MultiSelect = false;
            this.gridFilters.Name = "gridFilters";
            this.gridFilters.RowHeadersVisible = false;
            this.gridFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridFilters.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridFilters_CellValidating);
            this.gridFilters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFilters_CellClick);
            this.gridFilters.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridFilters_EditingControlShowing);
            this.gridFilters.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridFilters_DataError);
            this.gridFilters.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridFilters_KeyUp);
            // 
            // imgFiltros
            // 
            this.imgFiltros.Image = global::BPMNDesignerPackages.Properties.Resources.InboxFiltersLarge;
            resources.ApplyResources(this.imgFiltros, "imgFiltros");
            this.imgFiltros.Name = "imgFiltros";
            this.imgFiltros.TabStop = false;
            // 
            // btnNewFilter
            // 
            this.btnNewFilter.BackColor = System.Drawing.Color.Transparent;
            this.btnNewFilter.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnNewFilter, "btnNewFilter");
            this.btnNewFilter.Image = global::BPMNDesignerPackages.Properties.Resources.add;
            this.btnNewFilter.Name = "btnNewFilter";
            this.btnNewFilter.UseVisualStyleBackColor = false;
            this.btnNewFilter.Click += new System.EventHandler(this.btnNewFilter_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Image = global::BPMNDesignerPackages.Properties.Resources.delete;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmFilters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNewFilter);
            this.Controls.Add(this.imgFiltros);
            this.Controls.Add(this.groupFilters);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilters";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmFilters_Load);
            this.groupFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFiltros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupFilters;
        private System.Windows.Forms.DataGridView gridFilters;
        private System.Windows.Forms.PictureBox imgFiltros;
        private System.Windows.Forms.Button btnNewFilter;
        private System.Windows.Forms.Button btnDelete;
    }
}
