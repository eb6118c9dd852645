/*
 * Runs the application's licence workflow through one dialog whose three tabs share the user name
 * and password boxes above them. The offline tab builds a SOAP request file from the registry
 * serial, the local licence file in the system folder and the encrypted password. The manual tab
 * decrypts a licence file picked by the user and overwrites the local licence with it. The online
 * tab sends the same fields through WsProxy and stores the decrypted reply. Encryption, decryption
 * and signature checks are late-bound COM calls, failures are logged through oSaveLog, and closing
 * the window always runs SingValidate to set ProductActive.
 */
namespace BPMNDesignerPackages
{
    using BPMNDesignerPackages.Base;
    using BPMNDesignerPackages.Properties;
    using Microsoft.Win32;
    using Jalrevik.TeldeRa.Parser;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Security;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Licence activation window with three tabs: building an offline request file, applying a
    /// licence file from the vendor, and online activation, update or deactivation. All three read
    /// or write the same licence file in the system folder. The stored licence is checked when the
    /// window closes.
    /// </summary>
    public class FrmActivation : DesignerForm
    {
        /// <summary>
        /// "PackagesToLoad" is removed from the base directory before the log name is appended. For
        /// example, "X\PackagesToLoad\" becomes "X\\BPMNLOG.txt".
        /// </summary>
        private string const_LogPath = (AppDomain.CurrentDomain.BaseDirectory.Replace(@"PackagesToLoad", "") + @"\BPMNLOG.txt");
        /// <summary>
        /// Container that owns the tooltip created in InitializeComponent, so Dispose releases it
        /// with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Logger shared by SingValidate and every action handler; each entry goes to the file in
        /// const_LogPath.
        /// </summary>
        private BPMNSaveLog oSaveLog = new BPMNSaveLog();
        /// <summary>
        /// Group outside the tab control, so the user name and password boxes stay visible on all
        /// three tabs and each action reads the same two boxes.
        /// </summary>
        private GroupBox grpDestinos;
        private TextBox txtUsrPwd;
        private TextBox txtUsrId;
        private Label lblUsrPwd;
        private Label lblUsrID;
        private Label lblSubTituloUsrPwd;
        private GroupBox grpSave;
        private Button btnCancelar;
        /// <summary>
        /// Tabs are added in InitializeComponent as offline request, manual licence file and online
        /// activation; Load selects by index, so this order matters.
        /// </summary>
        private TabControl tabActivacion;
        private TabPage tabGeneral;
        private TabPage tabManual;
        private TabPage tabAuto;
        private Button btnGenActFile;
        private TextBox txtActFiletarget;
        private Label lblActFileTarget;
        
        private Label lblMakeFileAction;
        /// <summary>
        /// Action choice for the offline request file. Only the Checked states are read, in the
        /// order activation, update, deactivation, and activation starts checked.
        /// </summary>
        private RadioButton rbtDesactivacion;
        private RadioButton rbtActualizacion;
        private RadioButton rbtActivacion;
        private PictureBox ImgRemovePath;
        private PictureBox ImgChoosePath;
        private PictureBox ImgRemoveBINFile;
        private PictureBox ImgLoadBINFile;
        private Button btnActivation;
        private TextBox txtChooseBINFile;
        private Label lblChooseBINFile;
        /// <summary>
        /// Action choice for the online call. The deactivation button also matters outside that
        /// call: SingValidate checks it to decide whether to show its error box.
        /// </summary>
        private RadioButton rbtDesactivacionAuto;
        private RadioButton rbtActualizacionAuto;
        private RadioButton rbtActivacionAuto;
        /// <summary>
        /// Result area of the online tab. It is cleared before each write, so it shows only the
        /// outcome of the most recent online attempt.
        /// </summary>
        private TextBox txtActDetalle;
        private Button btnActivationAuto;
        private PictureBox pctLogo;
        private ToolTip toolTipActivacion;
        /// <summary>
        /// Supplies every message, title, filter and tooltip text by resource key. It is built from
        /// the runtime type in the constructor and again in Load.
        /// </summary>
        private ComponentResourceManager m_oResources;
        /// <summary>
        /// Path of the licence file chosen in the manual tab. Only ImgLoadBINFile_Click sets it;
        /// clearing the text box leaves it unchanged, and btnActivation_Click tests the text box
        /// but loads this path.
        /// </summary>
        private string strBINFile;
        /// <summary>
        /// Backing field of ProductActive. It keeps its default of false until OnClosing writes it.
        /// </summary>
        private bool m_bActive;

        /// <summary>
        /// Sets the thread to Spanish before InitializeComponent applies localized resources to
        /// every control.
        /// </summary>
        public FrmActivation()
        {
            // The culture is set before InitializeComponent so the resource manager loads the
            // Spanish resources. Load sets it again on the thread that runs the handler.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            this.m_oResources = new ComponentResourceManager(base.GetType());
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once when the form is first shown. It attaches tooltips to the four image buttons
        /// from resource keys, puts focus on the user name box and opens the online tab.
        /// </summary>
        private void FrmActivation_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            this.m_oResources = new ComponentResourceManager(base.GetType());
            this.toolTipActivacion.SetToolTip(this.ImgChoosePath, this.m_oResources.GetString("zChoosePath"));
            this.toolTipActivacion.SetToolTip(this.ImgRemovePath, this.m_oResources.GetString("zCleanPath"));
            this.toolTipActivacion.SetToolTip(this.ImgLoadBINFile, this.m_oResources.GetString("zLoadBinFile"));
            this.toolTipActivacion.SetToolTip(this.ImgRemoveBINFile, this.m_oResources.GetString("zCleanBinFile"));
            this.txtUsrId.Focus();
            // Index 2 is the third tab added in InitializeComponent, the online activation tab,
            // which is shown first.
            this.tabActivacion.SelectedTab = this.tabActivacion.TabPages[2];
        }

        /// <summary>
        /// Suggests a request file name built from a fixed prefix and the localized caption of the
        /// checked offline action, then stores the chosen path for btnGenActFile_Click. Cancelling
        /// leaves the previous path as it was.
        /// </summary>
        private void ImgChoosePath_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // Activation and update are tested first; the last branch covers deactivation and any
            // state where neither of the first two is checked.
            if (this.rbtActivacion.Checked)
            {
                dialog.FileName = "BPMNDesignerLicDataFor" + this.rbtActivacion.Text;
            }
            else if (this.rbtActualizacion.Checked)
            {
                dialog.FileName = "BPMNDesignerLicDataFor" + this.rbtActualizacion.Text;
            }
            else
            {
                dialog.FileName = "BPMNDesignerLicDataFor" + this.rbtDesactivacion.Text;
            }
            dialog.Title = this.m_oResources.GetString("zMakeFileTitle");
            dialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory.ToString();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // ".BIN" is always appended to the name returned by the dialog, even if it already
                // ends that way.
                this.txtActFiletarget.Text = dialog.FileName + ".BIN";
            }
            dialog = null;
        }

        /// <summary>
        /// This handler and the MouseMove handler give the image a hover highlight: grey while the
        /// pointer moves over it, white once it leaves.
        /// </summary>
        private void ImgChoosePath_MouseLeave(object sender, EventArgs e)
        {
            this.ImgChoosePath.BackColor = Color.White;
        }

        private void ImgChoosePath_MouseMove(object sender, MouseEventArgs e)
        {
            this.ImgChoosePath.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Lets the user pick the licence file for manual activation. On OK the path goes both into
        /// strBINFile and into the text box; cancelling changes neither.
        /// </summary>
        private void ImgLoadBINFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = "";
            dialog.Title = this.m_oResources.GetString("zLoadFileTitle");
            dialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory.ToString();
            // The filter string comes from resources, so the file types offered depend on the
            // localized text.
            dialog.Filter = this.m_oResources.GetString("zLoadFileFilter");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.strBINFile = dialog.FileName;
                this.txtChooseBINFile.Text = dialog.FileName;
            }
        }

        private void ImgLoadBINFile_MouseLeave(object sender, EventArgs e)
        {
            this.ImgLoadBINFile.BackColor = Color.White;
        }

        private void ImgLoadBINFile_MouseMove(object sender, MouseEventArgs e)
        {
            this.ImgLoadBINFile.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Clears only the visible path. With the box empty, btnActivation_Click refuses to run
        /// even though strBINFile still holds the old path.
        /// </summary>
        private void ImgRemoveBINFile_Click(object sender, EventArgs e)
        {
            this.txtChooseBINFile.Text = "";
        }

        /// <summary>
        /// Clears the request file path, which makes btnGenActFile_Click refuse to build a file
        /// until a new path is chosen.
        /// </summary>
        private void ImgRemovePath_Click(object sender, EventArgs e)
        {
            this.txtActFiletarget.Text = "";
        }

        private void ImgRemovePath_MouseLeave(object sender, EventArgs e)
        {
            this.ImgRemovePath.BackColor = Color.White;
        }

        private void ImgRemovePath_MouseMove(object sender, MouseEventArgs e)
        {
            this.ImgRemovePath.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Builds the layout from the form's resources and wires every event handler. Layout is
        /// suspended on each container until all children are added, and the order in which the tab
        /// pages are added fixes the indices that Load relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmActivation));
            this.grpDestinos = new GroupBox();
            this.pctLogo = new PictureBox();
            this.txtUsrPwd = new TextBox();
            this.txtUsrId = new TextBox();
            this.lblUsrPwd = new Label();
            this.lblUsrID = new Label();
            this.lblSubTituloUsrPwd = new Label();
            this.grpSave = new GroupBox();
            this.btnCancelar = new Button();
            this.tabActivacion = new TabControl();
            this.tabGeneral = new TabPage();
            this.ImgRemovePath = new PictureBox();
            this.ImgChoosePath = new PictureBox();
            this.rbtDesactivacion = new RadioButton();
            this.rbtActualizacion = new RadioButton();
            this.rbtActivacion = new RadioButton();
            this.btnGenActFile = new Button();
            this.txtActFiletarget = new TextBox();
            this.lblActFileTarget = new Label();
            this.lblMakeFileAction = new Label();
            this.tabManual = new TabPage();
            this.ImgRemoveBINFile = new PictureBox();
            this.ImgLoadBINFile = new PictureBox();
            this.btnActivation = new Button();
            this.txtChooseBINFile = new TextBox();
            this.lblChooseBINFile = new Label();
            this.tabAuto = new TabPage();
            this.rbtDesactivacionAuto = new RadioButton();
            this.rbtActualizacionAuto = new RadioButton();
            this.rbtActivacionAuto = new RadioButton();
            this.txtActDetalle = new TextBox();
            this.btnActivationAuto = new Button();
            this.toolTipActivacion = new ToolTip(this.components);
            this.grpDestinos.SuspendLayout();
            ((ISupportInitialize) this.pctLogo).BeginInit();
            this.grpSave.SuspendLayout();
            this.tabActivacion.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((ISupportInitialize) this.ImgRemovePath).BeginInit();
            ((ISupportInitialize) this.ImgChoosePath).BeginInit();
            this.tabManual.SuspendLayout();
            ((ISupportInitialize) this.ImgRemoveBINFile).BeginInit();
            ((ISupportInitialize) this.ImgLoadBINFile).BeginInit();
            this.tabAuto.SuspendLayout();
            base.SuspendLayout();
            this.grpDestinos.Controls.Add(this.pctLogo);
            this.grpDestinos.Controls.Add(this.txtUsrPwd);
            this.grpDestinos.Controls.Add(this.txtUsrId);
            this.grpDestinos.Controls.Add(this.lblUsrPwd);
            this.grpDestinos.Controls.Add(this.lblUsrID);
            this.grpDestinos.Controls.Add(this.lblSubTituloUsrPwd);
            manager.ApplyResources(this.grpDestinos, "grpDestinos");
            this.grpDestinos.Name = "grpDestinos";
            this.grpDestinos.TabStop = false;
            manager.ApplyResources(this.pctLogo, "pctLogo");
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.TabStop = false;
            this.txtUsrPwd.BackColor = Color.White;
            manager.ApplyResources(this.txtUsrPwd, "txtUsrPwd");
            this.txtUsrPwd.Name = "txtUsrPwd";
            this.txtUsrId.BackColor = Color.White;
            manager.ApplyResources(this.txtUsrId, "txtUsrId");
            this.txtUsrId.Name = "txtUsrId";
            manager.ApplyResources(this.lblUsrPwd, "lblUsrPwd");
            this.lblUsrPwd.BackColor = Color.Transparent;
            this.lblUsrPwd.Name = "lblUsrPwd";
            manager.ApplyResources(this.lblUsrID, "lblUsrID");
            this.lblUsrID.BackColor = Color.Transparent;
            this.lblUsrID.Name = "lblUsrID";
            manager.ApplyResources(this.lblSubTituloUsrPwd, "lblSubTituloUsrPwd");
            this.lblSubTituloUsrPwd.BackColor = Color.Transparent;
            this.lblSubTituloUsrPwd.Name = "lblSubTituloUsrPwd";
            this.grpSave.Controls.Add(this.btnCancelar);
            manager.ApplyResources(this.grpSave, "grpSave");
            this.grpSave.Name = "grpSave";
            this.grpSave.TabStop = false;
            this.btnCancelar.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.btnCancelar.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            manager.ApplyResources(this.btnCancelar, "btnCancelar");
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.tabActivacion.Controls.Add(this.tabGeneral);
            this.tabActivacion.Controls.Add(this.tabManual);
            this.tabActivacion.Controls.Add(this.tabAuto);
            manager.ApplyResources(this.tabActivacion, "tabActivacion");
            this.tabActivacion.Name = "tabActivacion";
            this.tabActivacion.SelectedIndex = 0;
            this.tabGeneral.Controls.Add(this.ImgRemovePath);
            this.tabGeneral.Controls.Add(this.ImgChoosePath);
            this.tabGeneral.Controls.Add(this.rbtDesactivacion);
            this.tabGeneral.Controls.Add(this.rbtActualizacion);
            this.tabGeneral.Controls.Add(this.rbtActivacion);
            this.tabGeneral.Controls.Add(this.btnGenActFile);
            this.tabGeneral.Controls.Add(this.txtActFiletarget);
            this.tabGeneral.Controls.Add(this.lblActFileTarget);
            this.tabGeneral.Controls.Add(this.lblMakeFileAction);
            manager.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            this.ImgRemovePath.BackColor = Color.Transparent;
            this.ImgRemovePath.Cursor = Cursors.Hand;
            this.ImgRemovePath.Image = Resources.RemovePath;
            manager.ApplyResources(this.ImgRemovePath, "ImgRemovePath");
            this.ImgRemovePath.Name = "ImgRemovePath";
            this.ImgRemovePath.TabStop = false;
            this.ImgRemovePath.MouseLeave += new EventHandler(this.ImgRemovePath_MouseLeave);
            this.ImgRemovePath.MouseMove += new MouseEventHandler(this.ImgRemovePath_MouseMove);
            this.ImgRemovePath.Click += new EventHandler(this.ImgRemovePath_Click);
            this.ImgChoosePath.BackColor = Color.Transparent;
            this.ImgChoosePath.Cursor = Cursors.Hand;
            this.ImgChoosePath.Image = Resources.ChoosePath;
            manager.ApplyResources(this.ImgChoosePath, "ImgChoosePath");
            this.ImgChoosePath.Name = "ImgChoosePath";
            this.ImgChoosePath.TabStop = false;
            this.ImgChoosePath.MouseLeave += new EventHandler(this.ImgChoosePath_MouseLeave);
            this.ImgChoosePath.MouseMove += new MouseEventHandler(this.ImgChoosePath_MouseMove);
            this.ImgChoosePath.Click += new EventHandler(this.ImgChoosePath_Click);
            manager.ApplyResources(this.rbtDesactivacion, "rbtDesactivacion");
            this.rbtDesactivacion.Name = "rbtDesactivacion";
            this.rbtDesactivacion.UseVisualStyleBackColor = true;
            this.rbtDesactivacion.CheckedChanged += new EventHandler(this.rbtDesactivacion_CheckedChanged);
            manager.ApplyResources(this.rbtActualizacion, "rbtActualizacion");
            this.rbtActualizacion.Name = "rbtActualizacion";
            this.rbtActualizacion.UseVisualStyleBackColor = true;
            this.rbtActualizacion.CheckedChanged += new EventHandler(this.rbtActualizacion_CheckedChanged);
            manager.ApplyResources(this.rbtActivacion, "rbtActivacion");
            this.rbtActivacion.Checked = true;
            this.rbtActivacion.Name = "rbtActivacion";
            this.rbtActivacion.TabStop = true;
            this.rbtActivacion.UseVisualStyleBackColor = true;
            this.rbtActivacion.CheckedChanged += new EventHandler(this.rbtActivacion_CheckedChanged);
            this.btnGenActFile.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.btnGenActFile.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            manager.ApplyResources(this.btnGenActFile, "btnGenActFile");
            this.btnGenActFile.Name = "btnGenActFile";
            this.btnGenActFile.UseVisualStyleBackColor = true;
            this.btnGenActFile.Click += new EventHandler(this.btnGenActFile_Click);
            this.txtActFiletarget.BackColor = Color.White;
            manager.ApplyResources(this.txtActFiletarget, "txtActFiletarget");
            this.txtActFiletarget.Name = "txtActFiletarget";
            this.txtActFiletarget.TabStop = false;
            manager.ApplyResources(this.lblActFileTarget, "lblActFileTarget");
            this.lblActFileTarget.BackColor = Color.Transparent;
            this.lblActFileTarget.Name = "lblActFileTarget";
            manager.ApplyResources(this.lblMakeFileAction, "lblMakeFileAction");
            this.lblMakeFileAction.BackColor = Color.Transparent;
            this.lblMakeFileAction.Name = "lblMakeFileAction";
            this.tabManual.Controls.Add(this.ImgRemoveBINFile);
            this.tabManual.Controls.Add(this.ImgLoadBINFile);
            this.tabManual.Controls.Add(this.btnActivation);
            this.tabManual.Controls.Add(this.txtChooseBINFile);
            this.tabManual.Controls.Add(this.lblChooseBINFile);
            manager.ApplyResources(this.tabManual, "tabManual");
            this.tabManual.Name = "tabManual";
            this.tabManual.UseVisualStyleBackColor = true;
            this.ImgRemoveBINFile.BackColor = Color.Transparent;
            this.ImgRemoveBINFile.Cursor = Cursors.Hand;
            this.ImgRemoveBINFile.Image = Resources.RemovePath;
            manager.ApplyResources(this.ImgRemoveBINFile, "ImgRemoveBINFile");
            this.ImgRemoveBINFile.Name = "ImgRemoveBINFile";
            this.ImgRemoveBINFile.TabStop = false;
            this.ImgRemoveBINFile.Click += new EventHandler(this.ImgRemoveBINFile_Click);
            this.ImgLoadBINFile.BackColor = Color.Transparent;
            this.ImgLoadBINFile.Cursor = Cursors.Hand;
            this.ImgLoadBINFile.Image = Resources.ChoosePath;
            manager.ApplyResources(this.ImgLoadBINFile, "ImgLoadBINFile");
            this.ImgLoadBINFile.Name = "ImgLoadBINFile";
            this.ImgLoadBINFile.TabStop = false;
            this.ImgLoadBINFile.MouseLeave += new EventHandler(this.ImgLoadBINFile_MouseLeave);
            this.ImgLoadBINFile.MouseMove += new MouseEventHandler(this.ImgLoadBINFile_MouseMove);
            this.ImgLoadBINFile.Click += new EventHandler(this.ImgLoadBINFile_Click);
            this.btnActivation.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.btnActivation.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            manager.ApplyResources(this.btnActivation, "btnActivation");
            this.btnActivation.Name = "btnActivation";
            this.btnActivation.UseVisualStyleBackColor = true;
            this.btnActivation.Click += new EventHandler(this.btnActivation_Click);
            this.txtChooseBINFile.BackColor = Color.White;
            manager.ApplyResources(this.txtChooseBINFile, "txtChooseBINFile");
            this.txtChooseBINFile.Name = "txtChooseBINFile";
            this.txtChooseBINFile.TabStop = false;
            manager.ApplyResources(this.lblChooseBINFile, "lblChooseBINFile");
            this.lblChooseBINFile.BackColor = Color.Transparent;
            this.lblChooseBINFile.Name = "lblChooseBINFile";
            this.tabAuto.Controls.Add(this.rbtDesactivacionAuto);
            this.tabAuto.Controls.Add(this.rbtActualizacionAuto);
            this.tabAuto.Controls.Add(this.rbtActivacionAuto);
            this.tabAuto.Controls.Add(this.txtActDetalle);
            this.tabAuto.Controls.Add(this.btnActivationAuto);
            manager.ApplyResources(this.tabAuto, "tabAuto");
            this.tabAuto.Name = "tabAuto";
            this.tabAuto.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.rbtDesactivacionAuto, "rbtDesactivacionAuto");
            this.rbtDesactivacionAuto.Name = "rbtDesactivacionAuto";
            this.rbtDesactivacionAuto.UseVisualStyleBackColor = true;
            this.rbtDesactivacionAuto.CheckedChanged += new EventHandler(this.rbtDesactivacionAuto_CheckedChanged);
            manager.ApplyResources(this.rbtActualizacionAuto, "rbtActualizacionAuto");
            this.rbtActualizacionAuto.Name = "rbtActualizacionAuto";
            this.rbtActualizacionAuto.UseVisualStyleBackColor = true;
            this.rbtActualizacionAuto.CheckedChanged += new EventHandler(this.rbtActualizacionAuto_CheckedChanged);
            manager.ApplyResources(this.rbtActivacionAuto, "rbtActivacionAuto");
            this.rbtActivacionAuto.Checked = true;
            this.rbtActivacionAuto.Name = "rbtActivacionAuto";
            this.rbtActivacionAuto.TabStop = true;
            this.rbtActivacionAuto.UseVisualStyleBackColor = true;
            this.rbtActivacionAuto.CheckedChanged += new EventHandler(this.rbtActivacionAuto_CheckedChanged);
            this.txtActDetalle.BackColor = Color.White;
            manager.ApplyResources(this.txtActDetalle, "txtActDetalle");
            this.txtActDetalle.Name = "txtActDetalle";
            this.txtActDetalle.TabStop = false;
            this.btnActivationAuto.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.btnActivationAuto.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            manager.ApplyResources(this.btnActivationAuto, "btnActivationAuto");
            this.btnActivationAuto.Name = "btnActivationAuto";
            this.btnActivationAuto.UseVisualStyleBackColor = true;
            this.btnActivationAuto.Click += new EventHandler(this.btnActivationAuto_Click);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tabActivacion);
            base.Controls.Add(this.grpSave);
            base.Controls.Add(this.grpDestinos);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmActivation";
            base.Load += new EventHandler(this.FrmActivation_Load);
            this.grpDestinos.ResumeLayout(false);
            this.grpDestinos.PerformLayout();
            ((ISupportInitialize) this.pctLogo).EndInit();
            this.grpSave.ResumeLayout(false);
            this.tabActivacion.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((ISupportInitialize) this.ImgRemovePath).EndInit();
            ((ISupportInitialize) this.ImgChoosePath).EndInit();
            this.tabManual.ResumeLayout(false);
            this.tabManual.PerformLayout();
            ((ISupportInitialize) this.ImgRemoveBINFile).EndInit();
            ((ISupportInitialize) this.ImgLoadBINFile).EndInit();
            this.tabAuto.ResumeLayout(false);
            this.tabAuto.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Overriding the method keeps the licence check inside the form, so it runs however the
        /// window is closed, whether by the cancel button, the title-bar button or a caller's
        /// Close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // This runs after the Closing event has been raised, whether or not a handler set
            // Cancel. ProductActive is only set here, so callers should read it after the window
            // has closed. Validation can show message boxes during close.
            if (this.SingValidate() == "")
            {
                this.ProductActive = false;
            }
            else
            {
                this.ProductActive = true;
            }
        }

        /// <summary>
        /// The six CheckedChanged handlers wired in InitializeComponent have empty bodies. The
        /// action handlers read the chosen option straight from each radio button's Checked
        /// property when they run.
        /// </summary>
        private void rbtActivacion_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbtActivacionAuto_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbtActualizacion_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbtActualizacionAuto_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbtDesactivacion_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbtDesactivacionAuto_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the validated licence text, or "" when the file, the signature check, the expiry
        /// or the install date fails. Each failure is logged.
        /// </summary>
        private string SingValidate()
        {
            // Any exception while reading the file, creating the COM object or calling it lands in
            // the outer catch, which logs it and returns "".
            try
            {
                // InvokeMember takes the single COM argument as a one-element array.
                object[] objArgs = new object[] { null };
                // Holds the raw licence file text first and is then replaced by the text returned
                // from the COM check, which is what gets returned on success.
                string str2 = string.Empty;
                // The file is opened for reading only. If it is missing, FileMode.Open throws and
                // the outer catch reports an invalid signature.
                FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DSG6000.bin", FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(stream);
                str2 = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                objArgs[0] = str2;
                // Late binding by ProgID: an unregistered class gives a null type, CreateInstance
                // then throws, and the outer catch returns "".
                Type type = Type.GetTypeFromProgID("JalrevikSDE60.Encoder");
                object target = Activator.CreateInstance(type);
                // The whole licence file is passed in. A null result makes ToString throw, which
                // the outer catch handles.
                str2 = type.InvokeMember("SingValidate", BindingFlags.InvokeMethod, null, target, objArgs).ToString();
                // flag marks an expired licence; flag2 marks corrupted data or an install date in
                // the future.
                bool flag = false;
                bool flag2 = false;
                // A result that is only whitespace skips the date checks; since it is not exactly
                // "", it is returned as it is.
                if (!string.IsNullOrEmpty(str2.Trim()))
                {
                    try
                    {
                        int num = 0;
                        num = str2.IndexOf("</Licenses>");
                        XmlDocument document = new XmlDocument();
                        // Adding 11, the length of "</Licenses>", keeps the closing tag. If the
                        // tag is missing, IndexOf gives -1 and only 10 characters are parsed, so
                        // LoadXml fails and the catch marks the data as corrupted.
                        document.LoadXml(str2.Substring(0, num + 11));
                        // An EnabledCount of "-1" on the DUEDATE service skips both date checks.
                        // Any other value is read with the install date as an OLE Automation date
                        // number.
                        if (document.SelectSingleNode("//Services/Service[SvcId='DUEDATE']/EnabledCount").InnerText != "-1")
                        {
                            // Both numbers are parsed with double.Parse under the current thread
                            // culture, which this form sets to Spanish.
                            DateTime time = DateTime.FromOADate(double.Parse(document.SelectSingleNode("//MachineData/InstallDate").InnerText));
                            // For example, an EnabledCount of 45000 gives day 45000 as the due
                            // date. On that day Today compares equal and passes; on day 45001 it
                            // compares greater and the licence counts as expired.
                            DateTime time2 = DateTime.FromOADate(double.Parse(document.SelectSingleNode("//Services/Service[SvcId='DUEDATE']/EnabledCount").InnerText));
                            // The licence counts as expired only from the day after the due date;
                            // the due date itself still passes.
                            flag = DateTime.Compare(DateTime.Today, time2) > 0;
                            // An install date later than today is treated the same as unreadable
                            // data.
                            flag2 = DateTime.Compare(time, DateTime.Today) > 0;
                        }
                    }
                    catch
                    {
                        // Any failure while parsing the licence XML or its date numbers counts as
                        // corrupted, not as expired.
                        flag2 = true;
                    }
                }
                target = null;
                type = null;
                objArgs = null;
                // Only one message is shown, in this order: empty result first, then expired, then
                // corrupted. Every failure returns "", which OnClosing turns into an inactive
                // product.
                if (((str2 == "") || flag) || flag2)
                {
                    // Holds the message for the first failing check. The same text goes to the log
                    // and to the message box.
                    string text = string.Empty;
                    if (str2 == "")
                    {
                        text = this.m_oResources.GetString("zDataInvalid");
                    }
                    else if (flag)
                    {
                        text = this.m_oResources.GetString("zExpired");
                    }
                    else if (flag2)
                    {
                        text = this.m_oResources.GetString("zCorrupted");
                    }
                    // The log entry records the source, the form, the step and the localized
                    // message.
                    this.oSaveLog.SaveToEventLog(this.const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Activacion", "validacion de Firma Digital", text);
                    MessageBox.Show(text, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The message box appears even while the window is closing, because OnClosing
                    // calls this method.
                    return "";
                }
                return str2;
            }
            catch (Exception exception)
            {
                // The exception message itself is logged, but the user only sees a generic
                // invalid-signature message.
                this.oSaveLog.SaveToEventLog(this.const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Activacion", "validacion de Firma Digital", exception.Message);
                // When the online deactivation option is selected, no message box is shown, but
                // the error is still logged.
                if (!this.rbtDesactivacionAuto.Checked)
                {
                    MessageBox.Show(this.m_oResources.GetString("zInvalidSignature"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return "";
            }
        }

        /// <summary>
        /// Decrypts a licence file chosen by the user and replaces the local licence with the
        /// result. The user name and password are required here but are not sent anywhere.
        /// </summary>
        private void btnActivation_Click(object sender, EventArgs e)
        {
            // Holds the message of the current stage. The catch shows it, so the user learns how
            // far the process got.
            string errorDescription = string.Empty;
            // The licence file path, the user name and the password are all required, even though
            // only the file is used below.
            if (((this.txtChooseBINFile.Text == "") || (this.txtUsrId.Text == "")) || (this.txtUsrPwd.Text == ""))
            {
                MessageBox.Show(this.m_oResources.GetString("zManualActDataNeed"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                XmlDocument document = new XmlDocument();
                // No external DTDs or entities are resolved while the vendor's file is loaded.
                document.XmlResolver = null;
                try
                {
                    // errorDescription is set before each step, so the catch reports the last
                    // stage that was reached.
                    errorDescription = this.m_oResources.GetString("zActFileBad");
                    // Loads from strBINFile, not from the text box, so the path that was last
                    // picked is the one used.
                    document.Load(this.strBINFile);
                    object[] objArgs = new object[] { null };
                    string str3 = string.Empty;
                    // ChildNodes[1] assumes the XML declaration is node 0. "/" selects the
                    // document node, so the text of the whole document is passed to Decrypt.
                    objArgs[0] = document.ChildNodes[1].SelectSingleNode("/").InnerText;
                    // If the ProgID is not registered, the type is null and CreateInstance throws.
                    // Since errorDescription still holds zActFileBad, the user is told the file is
                    // bad.
                    Type type = Type.GetTypeFromProgID("JALREVIKDataEncode60.Encode");
                    object target = Activator.CreateInstance(type);
                    errorDescription = this.m_oResources.GetString("zActFileBad2");
                    // The decrypted text is written to disk exactly as returned. It is not parsed
                    // or checked here, and SingValidate only checks it on close.
                    str3 = type.InvokeMember("Decrypt", BindingFlags.InvokeMethod, null, target, objArgs).ToString();
                    // FileMode.Create truncates the licence file. It is only opened after Decrypt
                    // has succeeded, so a failed decrypt leaves the old licence in place.
                    FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DSG6000.bin", FileMode.Create, FileAccess.ReadWrite);
                    // Closing the writer also closes the stream underneath it.
                    StreamWriter writer = new StreamWriter(stream);
                    errorDescription = this.m_oResources.GetString("zActFileBad3");
                    // If the write or close fails, the zActFileBad3 message is shown. By then the
                    // licence file has already been truncated.
                    writer.Write(str3);
                    writer.Close();
                    // Success only means the new text was written. ProductActive is still decided
                    // when the window closes.
                    MessageBox.Show(this.m_oResources.GetString("zActDone"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (Exception exception)
                {
                    // The stage message is added to the logged action name, so the log shows which
                    // step failed.
                    this.oSaveLog.SaveToEventLog(this.const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Activacion", "Activacion Manual " + errorDescription, exception.Message);
                    MessageBox.Show(errorDescription, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Encrypts the local licence and the password, calls the activation web service, and
        /// stores the decrypted reply as the new licence unless it reports an error.
        /// </summary>
        private void btnActivationAuto_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the input check. Each branch below sets it back to the
            // default.
            this.Cursor = Cursors.WaitCursor;
            string errorDescription = string.Empty;
            if ((this.txtUsrId.Text == "") || (this.txtUsrPwd.Text == ""))
            {
                MessageBox.Show(this.m_oResources.GetString("zAutoActDataNeed"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Cursor = Cursors.Default;
            }
            else
            {
                object[] parameters;
                // Proxy that makes the single SOAP call below. It gets the endpoint, service name,
                // method name and the seven parameters.
                WsProxy proxy = new WsProxy();
                // This order must match the web method's parameters and the SOAP fields built in
                // btnGenActFile_Click. The order is serial, encrypted licence, action, encrypted
                // flag, user, encrypted password, product.
                parameters = new object[7];
                try
                {
                    // One single-element array is reused as the argument list for each COM call:
                    // the licence payload, then the password, then the reply.
                    object[] args = null;
                    errorDescription = this.m_oResources.GetString("zErrorReadReg");
                    // A missing key makes OpenSubKey return null, and the next line then throws.
                    // The catch reports this with the zErrorReadReg message.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Jalrevik Technology\Suite\Licenses\DSG6000", true);
                    // A key that exists but has no Serial value also throws here, through ToString
                    // on null, and is reported with zErrorReadReg.
                    parameters[0] = key.GetValue("Serial").ToString();
                    key = null;
                    errorDescription = this.m_oResources.GetString("zErrorReadBin");
                    XmlDocument document = new XmlDocument();
                    FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DSG6000.bin", FileMode.Open, FileAccess.Read);
                    StreamReader reader = new StreamReader(stream);
                    // text ends up as the first content line and str3 as the whole file. ReadLine
                    // drops the line breaks after the lines it reads.
                    string text = reader.ReadLine();
                    string str3 = text;
                    // With no XML declaration on the first line, that line is the first content
                    // line. Otherwise the second line is. An empty file makes ReadLine return
                    // null, and IndexOf then throws into the catch below.
                    if (str3.IndexOf("<?xml") == -1)
                    {
                        text = str3;
                        // For example, "<Licenses>\r\n<A/>\r\n</Licenses>" gives text "<Licenses>"
                        // and str3 "<Licenses><A/>\r\n</Licenses>". Only the first line break is
                        // lost.
                        str3 = str3 + reader.ReadToEnd();
                    }
                    else
                    {
                        text = reader.ReadLine();
                        // For example, a declaration line followed by "<Licenses>" gives text
                        // "<Licenses>" and str3 starting with the declaration followed directly by
                        // "<Licenses>". The cut below therefore keeps the declaration.
                        str3 = str3 + text + reader.ReadToEnd();
                    }
                    reader.Close();
                    stream.Close();
                    args = new object[] { null };
                    // When the first content line is exactly "<Licenses>", the payload is cut just
                    // after the matching closing tag. "<Licenses>" becomes "Licenses>", then
                    // "</Licenses>", which is 11 characters long. So if the closing tag starts at
                    // index 200, the first 211 characters are sent and anything after the tag is
                    // dropped. Any other first line is sent on its own.
                    if (text != "<Licenses>")
                    {
                        args[0] = text;
                    }
                    else
                    {
                        text = text.Replace("<", "");
                        text = "</" + text;
                        // If the closing tag is missing, IndexOf gives -1, so index is 10 and only
                        // the first 10 characters are encrypted. No exception is raised.
                        int index = str3.IndexOf(text) + text.Length;
                        args[0] = str3.Substring(0, index);
                    }
                    // The type comes from an object created by name, not from a ProgID lookup. If
                    // that name cannot be created, this line throws, and the user sees
                    // zErrorReadBin because errorDescription has not yet changed.
                    Type type = Microsoft.VisualBasic.Interaction.CreateObject("JALREVIKDataEncode60.Encode").GetType();
                    object target = Activator.CreateInstance(type);
                    // The encrypted licence payload goes into the second slot, after the serial.
                    parameters[1] = type.InvokeMember("Encrypt", BindingFlags.InvokeMethod, null, target, args).ToString();
                    document = null;
                    if (this.rbtActivacionAuto.Checked)
                    {
                        parameters[2] = "Activacion";
                    }
                    else if (this.rbtActualizacionAuto.Checked)
                    {
                        parameters[2] = "Actualizacion";
                    }
                    else
                    {
                        parameters[2] = "Desactivacion";
                    }
                    // The value 1 matches the intEncrypted field written in the offline request
                    // file.
                    parameters[3] = short.Parse("1");
                    parameters[4] = this.txtUsrId.Text;
                    // From here on, a failure is reported as a password encryption error until the
                    // settings file has been loaded.
                    errorDescription = this.m_oResources.GetString("zErrorEncrPwd");
                    args[0] = this.txtUsrPwd.Text;
                    type = Microsoft.VisualBasic.Interaction.CreateObject("JALREVIKDataEncode60.Encode").GetType();
                    target = Activator.CreateInstance(type);
                    // The password is encrypted the same way as the licence payload. The user name
                    // in the slot before it is sent as plain text.
                    parameters[5] = type.InvokeMember("Encrypt", BindingFlags.InvokeMethod, null, target, args).ToString();
                    // Fixed product field. It matches the value written into the offline request
                    // file.
                    parameters[6] = "Designer";
                    document = new XmlDocument();
                    document.XmlResolver = null;
                    // The SOAP endpoint is read from the WebServiceActivation/SOAPUrl node of a
                    // settings file in the Windows directory.
                    document.Load(Environment.GetEnvironmentVariable("windir").ToString() + @"\BPSettings60.xml");
                    errorDescription = this.m_oResources.GetString("zErrorCallWS");
                    // The method name matches the SOAP element used in the offline request file. A
                    // null reply makes ToString throw while zErrorCallWS is still the stage
                    // message.
                    object obj2 = proxy.CallWebService(document.ChildNodes[1].SelectSingleNode("//WebServiceActivation/SOAPUrl").InnerText, "Service", "JalrevikActivation", parameters);
                    args[0] = obj2.ToString();
                    type = Microsoft.VisualBasic.Interaction.CreateObject("JALREVIKDataEncode60.Encode").GetType();
                    target = Activator.CreateInstance(type);
                    errorDescription = this.m_oResources.GetString("zErrorReadResult");
                    // The reply is decrypted before it is inspected, so error replies are expected
                    // to be encrypted too.
                    string str4 = type.InvokeMember("Decrypt", BindingFlags.InvokeMethod, null, target, args).ToString();
                    // A decrypted reply containing "ErrorData" is shown as error XML, and the
                    // local licence file is left untouched. Any other reply replaces the licence
                    // file in full.
                    if (str4.IndexOf("ErrorData") != -1)
                    {
                        // Reuses the settings document. LoadXml replaces its content with the
                        // error reply, and each SelectSingleNode below expects its node to be
                        // there or throws into the catch.
                        document.LoadXml(str4);
                        MessageBox.Show(this.m_oResources.GetString("zErrorCatch"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtActDetalle.Text = "";
                        this.txtActDetalle.AppendText("Error: " + document.SelectSingleNode("//ErrorNumber").InnerText + "\r\n");
                        // Both sides are constants, so this is always true and the Spanish
                        // description is always shown.
                        if ("es-ES".ToLower() == "es-es")
                        {
                            this.txtActDetalle.AppendText("Message: " + document.SelectSingleNode("//ErrorDescriptionSpanish").InnerText + "\r\n");
                        }
                        else
                        {
                            this.txtActDetalle.AppendText("Message: " + document.SelectSingleNode("//ErrorDescriptionEnglish").InnerText + "\r\n");
                        }
                        this.txtActDetalle.AppendText("Source: " + document.SelectSingleNode("//ErrorSource").InnerText + "\r\n");
                    }
                    else
                    {
                        // FileMode.Create truncates the licence file before the reply is written,
                        // so the old content is lost even if the write then fails.
                        FileStream stream2 = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DSG6000.bin", FileMode.Create, FileAccess.ReadWrite);
                        StreamWriter writer2 = new StreamWriter(stream2);
                        writer2.Write(str4);
                        writer2.Close();
                        // The same resource text is shown both in the message box and in the
                        // result area.
                        MessageBox.Show(this.m_oResources.GetString("zDone"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtActDetalle.Text = "";
                        this.txtActDetalle.AppendText(this.m_oResources.GetString("zDone"));
                    }
                    document = null;
                    parameters = null;
                    target = null;
                    type = null;
                }
                catch (Exception exception)
                {
                    // The exception goes to the log. The dialog shows the general activation error
                    // followed by the message of the stage that failed.
                    this.oSaveLog.SaveToEventLog(this.const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Activacion", "Activacion Automatica", exception.Message);
                    MessageBox.Show(this.m_oResources.GetString("zErrorActivation") + errorDescription, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtActDetalle.Text = "";
                    // The result area shows the exception's source and message, not the localized
                    // stage text.
                    this.txtActDetalle.AppendText("Error: " + exception.Source + "\r\n");
                    this.txtActDetalle.AppendText("Message: " + exception.Message + "\r\n");
                    this.Cursor = Cursors.Default;
                }
                proxy = null;
                parameters = null;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Closing from this button still runs OnClosing, so the signature check and its message
        /// boxes run on cancel too.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            GC.Collect();
            base.Close();
        }

        /// <summary>
        /// Writes a SOAP request file with the same fields the online path sends, so it can be
        /// submitted to the vendor offline.
        /// </summary>
        private void btnGenActFile_Click(object sender, EventArgs e)
        {
            // Needs a target path from the path picker, plus the user name and password.
            if (((this.txtActFiletarget.Text == "") || (this.txtUsrId.Text == "")) || (this.txtUsrPwd.Text == ""))
            {
                MessageBox.Show(this.m_oResources.GetString("zMakeFileDataNeed"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                try
                {
                    // The envelope is built as text. The serial and the encoder output go in
                    // without escaping, so they must not contain markup characters or LoadXml
                    // below throws.
                    string str = string.Empty;
                    XmlDocument document = new XmlDocument();
                    new XmlDocument();
                    str = str + "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                    str = str + "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"  xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">";
                    str = str + "<soap:Body>";
                    // The element name and the tempuri namespace match the web method that
                    // btnActivationAuto_Click calls online.
                    str = str + "<JalrevikActivation xmlns=\"http://tempuri.org/\">";
                    // Same registry read as the online path. A missing key or value throws, and
                    // the catch below logs it and rethrows.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Jalrevik Technology\Suite\Licenses\DSG6000", true);
                    str = str + "<strSerial>" + key.GetValue("Serial").ToString() + "</strSerial>";
                    key = null;
                    object[] args = null;
                    object obj2 = null;
                    FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DSG6000.bin", FileMode.Open, FileAccess.Read);
                    StreamReader reader = new StreamReader(stream);
                    // Reads the licence file the same way as the online path: text becomes the
                    // first content line and str3 the whole file, without the first line breaks.
                    string text = reader.ReadLine();
                    string str3 = text;
                    if (str3.IndexOf("<?xml") == -1)
                    {
                        text = str3;
                        str3 = str3 + reader.ReadToEnd();
                    }
                    else
                    {
                        text = reader.ReadLine();
                        str3 = str3 + text + reader.ReadToEnd();
                    }
                    reader.Close();
                    stream.Close();
                    reader.Close();
                    stream.Close();
                    args = new object[] { null };
                    // Same cut as in the online path: a "<Licenses>" first line sends everything
                    // up to and including "</Licenses>", otherwise only that line is sent.
                    if (text != "<Licenses>")
                    {
                        args[0] = text;
                    }
                    else
                    {
                        text = text.Replace("<", "");
                        text = "</" + text;
                        int index = str3.IndexOf(text) + text.Length;
                        args[0] = str3.Substring(0, index);
                    }
                    Type type = Microsoft.VisualBasic.Interaction.CreateObject("JALREVIKDataEncode60.Encode").GetType();
                    obj2 = Activator.CreateInstance(type);
                    // One encoder instance, obj2, is reused for both the licence and the password
                    // in this handler.
                    str = str + "<strBinFile>" + type.InvokeMember("Encrypt", BindingFlags.InvokeMethod, null, obj2, args).ToString() + "</strBinFile>";
                    if (this.rbtActivacion.Checked)
                    {
                        str = str + "<strAction>Activacion</strAction>";
                    }
                    else if (this.rbtActualizacion.Checked)
                    {
                        str = str + "<strAction>Actualizacion</strAction>";
                    }
                    else
                    {
                        str = str + "<strAction>Desactivacion</strAction>";
                    }
                    str = str + "<intEncrypted>1</intEncrypted>";
                    // The user name is escaped so characters such as & or < keep the envelope
                    // well-formed for LoadXml below.
                    str = str + "<strUser>" + SecurityElement.Escape(this.txtUsrId.Text) + "</strUser>";
                    // The password slot of the shared argument array is overwritten, and the same
                    // encoder object encrypts it.
                    args[0] = this.txtUsrPwd.Text;
                    str = str + "<strpwd>" + type.InvokeMember("Encrypt", BindingFlags.InvokeMethod, null, obj2, args).ToString() + "</strpwd>";
                    str = str + "<strproduct>Designer</strproduct>";
                    str = str + "</JalrevikActivation></soap:Body></soap:Envelope>";
                    // The envelope is parsed before it is saved, so malformed text throws before
                    // any request file is written.
                    document.LoadXml(str);
                    // Writes the request to the chosen path, replacing any file already there.
                    document.Save(this.txtActFiletarget.Text);
                    document = null;
                    type = null;
                    args = null;
                    obj2 = null;
                    // Deactivation also sets the last child of InstallStatus to "0" in the local
                    // licence. It then ends every process whose name starts with "BPMNDesigner".
                    if (this.rbtDesactivacion.Checked)
                    {
                        // The local licence file is read again here because the request has
                        // already been saved.
                        stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DSG6000.bin", FileMode.Open, FileAccess.Read);
                        reader = new StreamReader(stream);
                        text = reader.ReadLine();
                        str3 = text;
                        if (str3.IndexOf("<?xml") == -1)
                        {
                            text = str3;
                            str3 = str3 + reader.ReadToEnd();
                        }
                        else
                        {
                            text = reader.ReadLine();
                            str3 = str3 + text + reader.ReadToEnd();
                        }
                        reader.Close();
                        stream.Close();
                        reader.Close();
                        stream.Close();
                        args = new object[] { null };
                        // The local licence is re-read and cut the same way, so only the text up
                        // to "</Licenses>" is parsed and saved back below.
                        if (text != "<Licenses>")
                        {
                            args[0] = text;
                        }
                        else
                        {
                            text = text.Replace("<", "");
                            text = "</" + text;
                            int num2 = str3.IndexOf(text) + text.Length;
                            args[0] = str3.Substring(0, num2);
                        }
                        document = new XmlDocument();
                        // When the first content line is not "<Licenses>", only that single line
                        // is parsed, so this succeeds only if that line is a complete XML element.
                        document.LoadXml(args[0].ToString());
                        // A missing InstallStatus node, or one with no children, throws here, and
                        // the licence file is left unchanged.
                        document.SelectSingleNode("//InstallStatus").LastChild.InnerText = "0";
                        // Saving the parsed document rewrites the licence file with the cut text
                        // and the changed status, not with the file's original bytes.
                        document.Save(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DSG6000.bin");
                        // With deactivation, this message and the one after the try block both
                        // appear.
                        MessageBox.Show(this.m_oResources.GetString("zMakeFileMsg1") + this.txtActFiletarget.Text + this.m_oResources.GetString("zMakeFileMsg2"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The name match uses StartsWith, so it is case-sensitive. Every process
                        // with that prefix is ended, including this one if its name matches, and a
                        // Kill that fails is rethrown by the catch.
                        foreach (Process process in Process.GetProcesses())
                        {
                            if (process.ProcessName.StartsWith("BPMNDesigner"))
                            {
                                process.Kill();
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Every failure, including one while ending processes, is logged under the
                    // file generation step before it is rethrown.
                    this.oSaveLog.SaveToEventLog(this.const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Activacion", "Generacion de archivo de activacion", exception.Message);
                    // The exception is logged and rethrown, so the success message below is shown
                    // only when every step completed.
                    throw;
                }
                MessageBox.Show(this.m_oResources.GetString("zMakeFileMsg1") + this.txtActFiletarget.Text + this.m_oResources.GetString("zMakeFileMsg2"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Set only in OnClosing from the signature check; false until the window closes.
        /// </summary>
        public bool ProductActive
        {
            get
            {
                return this.m_bActive;
            }
            set
            {
                this.m_bActive = value;
            }
        }
    }
}
