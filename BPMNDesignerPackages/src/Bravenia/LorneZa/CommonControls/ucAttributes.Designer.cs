namespace Bravenia.LorneZa.CommonControls
{
    partial class ucAttributes
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAttributes));
            this.tsAttributes = new System.Windows.Forms.ToolStrip();
            this.btnAddAttribute = new System.Windows.Forms.ToolStripButton();
            this.btnEditAttribute = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteAttribute = new System.Windows.Forms.ToolStripButton();
            this.grdAttributes = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttributes)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAttributes
            // 
            this.tsAttributes.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAttributes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddAttribute,
            this.btnEditAttribute,
            this.btnDeleteAttribute});
            resources.ApplyResources(this.tsAttributes, "tsAttributes");
            this.tsAttributes.Name = "tsAttributes";
            // 
            // btnAddAttribute
            // 
            this.btnAddAttribute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnAddAttribute, "btnAddAttribute");
            this.btnAddAttribute.Name = "btnAddAttribute";
            this.btnAddAttribute.Click += new System.EventHandler(this.btnAddAttribute_Click);
            // 
            // btnEditAttribute
            // 
            this.btnEditAttribute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnEditAttribute, "btnEditAttribute");
            this.btnEditAttribute.Name = "btnEditAttribute";
            this.btnEditAttribute.Click += new System.EventHandler(this.btnEditAttribute_Click);
            // 
            // btnDeleteAttribute
            // 
            this.btnDeleteAttribute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnDeleteAttribute, "btnDeleteAttribute");
            this.btnDeleteAttribute.Name = "btnDeleteAttribute";
            this.btnDeleteAttribute.Click += new System.EventHandler(this.btnDeleteAttribute_Click);
            // 
            // grdAttributes
            // 
            this.grdAttributes.AllowUserToAddRows = false;
            this.grdAttributes.AllowUserToDeleteRows = false;
            this.grdAttributes.AllowUserToResizeRows = false;
            this.grdAttributes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdAttributes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdAttributes.BackgroundColor = System.Drawing.Color.White;
            this.grdAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Description});
            resources.ApplyResources(this.grdAttributes, "grdAttributes");
            this.grdAttributes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdAttributes.MultiSelect = false;
            this.grdAttributes.Name = "grdAttributes";
            this.grdAttributes.RowHeadersVisible = false;
            this.grdAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdAttributes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAttributes_CellDoubleClick);
            // 
            // Id
            // 
            resources.ApplyResources(this.Id, "Id");
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // ucAttributes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdAttributes);
            this.Controls.Add(this.tsAttributes);
            this.Name = "ucAttributes";
            this.Load += new System.EventHandler(this.ucAttributes_Load);
            this.tsAttributes.ResumeLayout(false);
            this.tsAttributes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttributes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsAttributes;
        private System.Windows.Forms.ToolStripButton btnAddAttribute;
        private System.Windows.Forms.ToolStripButton btnEditAttribute;
        private System.Windows.Forms.ToolStripButton btnDeleteAttribute;
        private System.Windows.Forms.DataGridView grdAttributes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
    }
}
