namespace BPMNDesignerPackages
{
    partial class frmBusinessProcess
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusinessProcess));
            this.tvProcesses = new System.Windows.Forms.TreeView();
            this.imageListProcess = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.txtName_RO = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tvProcesses
            // 
            this.tvProcesses.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tvProcesses, "tvProcesses");
            this.tvProcesses.ImageList = this.imageListProcess;
            this.tvProcesses.ItemHeight = 18;
            this.tvProcesses.Name = "tvProcesses";
            this.tvProcesses.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvProcesses_AfterSelect);
            // 
            // imageListProcess
            // 
            this.imageListProcess.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListProcess.ImageStream")));
            this.imageListProcess.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListProcess.Images.SetKeyName(0, "cog.png");
            this.imageListProcess.Images.SetKeyName(1, "versionactive.png");
            this.imageListProcess.Images.SetKeyName(2, "version.png");
            this.imageListProcess.Images.SetKeyName(3, "descriptions.png");
            this.imageListProcess.Images.SetKeyName(4, "description.png");
            this.imageListProcess.Images.SetKeyName(5, "calendar.png");
            this.imageListProcess.Images.SetKeyName(6, "User.png");
            this.imageListProcess.Images.SetKeyName(7, "folderOrganizations.png");
            this.imageListProcess.Images.SetKeyName(8, "house.png");
            this.imageListProcess.Images.SetKeyName(9, "OrgProfile.png");
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtName_RO
            // 
            resources.ApplyResources(this.txtName_RO, "txtName_RO");
            this.txtName_RO.Name = "txtName_RO";
            // 
            // lblServer
            // 
            resources.ApplyResources(this.lblServer, "lblServer");
            this.lblServer.Name = "lblServer";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::BPMNDesignerPackages.Properties.Resources.Proceso_general;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            this.treeView1.ItemHeight = 18;
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            // 
            // frmBusinessProcess
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.tvProcesses);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtName_RO);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBusinessProcess";
            this.Load += new System.EventHandler(this.frmBusinessProcess_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tvProcesses;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtName_RO;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ImageList imageListProcess;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TreeView treeView1;
    }
}
