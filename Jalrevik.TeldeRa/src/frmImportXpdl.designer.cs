using System;
namespace Jalrevik.TeldeRa
{
    partial class frmImportXpdl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportXpdl));
            this.lstViewResultado = new System.Windows.Forms.ListView();
            this.imgListIcons = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lstViewResultado
            // 
            resources.ApplyResources(this.lstViewResultado, "lstViewResultado");
            this.lstViewResultado.GridLines = true;
            this.lstViewResultado.Name = "lstViewResultado";
            this.lstViewResultado.ShowItemToolTips = true;
            this.lstViewResultado.SmallImageList = this.imgListIcons;
            this.lstViewResultado.UseCompatibleStateImageBehavior = false;
            this.lstViewResultado.View = System.Windows.Forms.View.Details;
            this.lstViewResultado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewResultado_KeyDown);
            // 
            // imgListIcons
            // 
            this.imgListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcons.ImageStream")));
            this.imgListIcons.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgListIcons.Images.SetKeyName(0, "OK.bmp");
            this.imgListIcons.Images.SetKeyName(1, "Critical.bmp");
            this.imgListIcons.Images.SetKeyName(2, "Warning.bmp");
            this.imgListIcons.Images.SetKeyName(3, "Information.bmp");
            // 
            // frmImportXpdl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstViewResultado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmImportXpdl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmImportXpdl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstViewResultado;
        private System.Windows.Forms.ImageList imgListIcons;
    }
}
