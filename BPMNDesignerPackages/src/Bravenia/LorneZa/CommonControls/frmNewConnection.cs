/*
 * Shows a dialog that takes a server name, user and password, checks them with the server through
 * a proxy call, and on success fills a ServersServer object and saves the server list to user
 * settings. Before the controls are built, the constructor reads a license file, checks it through
 * a COM component and tests its dates. If that check fails, the constructor shows an activation
 * dialog, may relaunch the program elevated, or kills the designer's processes. At load the combo
 * is filled from the saved list, whose entries are three-string arrays of name, user and encrypted
 * password. The caller sets ServersAdded before showing the form and reads Server after an OK
 * result.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BPMNDesignerPackages;
using BPMNDesignerPackages.Base;
using BPMNDesignerPackages.Service;
using Microsoft.Win32;
using JALREVIK.BPMSuite.Common.Entities.DesignerServers;
using Jalrevik.TeldeRa.Parser;
using BPMNDesignerPackages.Properties;
using System.IO;

#endregion

namespace Bravenia.LorneZa.CommonControls
{
    /// <summary>
    /// Clase que muestra el formulario para introducir la conexión al servidor.
    /// </summary>
    public class frmNewConnection : DesignerForm
    {
        /// <summary>
        /// Clave para cifrar las contraseñas guardadas.
        /// </summary>
        private const string SettingsPasswordKey = "<SETTINGS_ENCRYPTION_KEY>";

        /// <summary>
        /// Necesario para el diseñador.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Label de Servidor.
        /// </summary>
        private Label lblUrl;

        /// <summary>
        /// Combo de Servidores.
        /// </summary>
        private ComboBox cboServer;
        
        /// <summary>
        /// Label de usuario.
        /// </summary>
        private Label lblUser;
        
        /// <summary>
        /// Textbox del password.
        /// </summary>
        private TextBox txtPassword;
        
        /// <summary>
        /// Label de password.
        /// </summary>
        private Label lblPassword;
        
        /// <summary>
        /// Textbox del usuario.
        /// </summary>
        private TextBox txtUser;
        
        /// <summary>
        /// Imagen.
        /// </summary>
        private PictureBox picURL;
        
        /// <summary>
        /// Botón OK
        /// </summary>
        private Button btnOK;
        
        /// <summary>
        /// Botón Cancel.
        /// </summary>
        private Button btnCancel;
        
        /// <summary>
        /// Label de conexión.
        /// </summary>
        private Label lblConnectionSettings;
        
        /// <summary>
        /// Checkbox del password.
        /// </summary>
        private CheckBox ChkRememberPwd;

        /// <summary>
        /// Barra de porcentaje
        /// </summary>
        private ProgressBar pgrbConnection;

        /// <summary>
        /// Objeto Server
        /// </summary>
        private ServersServer server;

        /// <summary>
        /// Variable para los recursos
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_oResources;

        /// <summary>
        /// Variable con los Servidores
        /// </summary>
        private Servers m_oServersAdded;

        /// <summary>
        /// Libera los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">verdadero si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form must still release its own handle and controls, so this runs whether
            // or not there were components.
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewConnection));
            this.picURL = new System.Windows.Forms.PictureBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblUrl = new System.Windows.Forms.Label();
            this.cboServer = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblConnectionSettings = new System.Windows.Forms.Label();
            this.ChkRememberPwd = new System.Windows.Forms.CheckBox();
            this.pgrbConnection = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.picURL)).BeginInit();
            this.SuspendLayout();
            // 
            // picURL
            // 
            this.picURL.Image = global::BPMNDesignerPackages.Properties.Resources.NewConnection;
            resources.ApplyResources(this.picURL, "picURL");
            this.picURL.Name = "picURL";
            this.picURL.TabStop = false;
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtUser
            // 
            resources.ApplyResources(this.txtUser, "txtUser");
            this.txtUser.Name = "txtUser";
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // lblUrl
            // 
            resources.ApplyResources(this.lblUrl, "lblUrl");
            this.lblUrl.Name = "lblUrl";
            // 
            // cboServer
            // 
            this.cboServer.FormattingEnabled = true;
            resources.ApplyResources(this.cboServer, "cboServer");
            this.cboServer.Name = "cboServer";
            this.cboServer.SelectedIndexChanged += new System.EventHandler(this.cboServer_SelectedIndexChanged);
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblConnectionSettings
            // 
            resources.ApplyResources(this.lblConnectionSettings, "lblConnectionSettings");
            this.lblConnectionSettings.Name = "lblConnectionSettings";
            // 
            // ChkRememberPwd
            // 
            resources.ApplyResources(this.ChkRememberPwd, "ChkRememberPwd");
            this.ChkRememberPwd.Name = "ChkRememberPwd";
            this.ChkRememberPwd.UseVisualStyleBackColor = true;
            // 
            // pgrbConnection
            // 
            resources.ApplyResources(this.pgrbConnection, "pgrbConnection");
            this.pgrbConnection.Name = "pgrbConnection";
            this.pgrbConnection.Step = 100;
            // 
            // frmNewConnection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pgrbConnection);
            this.Controls.Add(this.ChkRememberPwd);
            this.Controls.Add(this.lblConnectionSettings);
            this.Controls.Add(this.picURL);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.cboServer);
            this.Controls.Add(this.lblUrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "frmNewConnection";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmNewConnection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picURL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Propiedad que asigna y obtiene el objeto de Server que el usuario selecciona.
        /// </summary>
        public ServersServer Server
        {
            // Null until a successful OK click builds a new object, so callers should read it only
            // after an OK dialog result.
            get { return server; }
            set { server = value; }
        }

        /// <summary>
        /// Propiedad que asigna o devuelve el objeto que contiene los servidores agregados.
        /// </summary>
        public Servers ServersAdded
        {
            // Supplied by the caller; Valid rejects any name already in its Items list, ignoring
            // case and surrounding spaces, and skips the check when this is null.
            get { return m_oServersAdded; }
            set { m_oServersAdded = value; }
        }

        #endregion
        /// <summary>
        /// Metodo para Validar permiso de Administrador
        /// </summary>
        /// <returns>Validacion de permiso</returns>
        private Boolean ValidarPermisoAdministrador()
        {
            // Starts true, and the catch turns it false if any step of the registry read throws.
            Boolean bInicialRegistryIsOK = true;

            RegistryKey oRkW = null;
            try
            {
                // The second argument asks for write access under LocalMachine. OpenSubKey returns
                // null when the key is missing, so GetValue then throws. A missing Version value
                // makes ToString throw too, and both cases land in the catch.
                oRkW = Registry.LocalMachine.OpenSubKey("Software\\Jalrevik Technology\\Suite\\Licenses\\DSG6000", true);
                string sVersion = oRkW.GetValue("Version").ToString();
            }
            catch
            {
                bInicialRegistryIsOK = false;
            }

            // A key that opens writable and holds a Version value counts as enough permission, and
            // no relaunch happens.
            if (bInicialRegistryIsOK)
            {
                return true;
            }

            bool result = false;

            System.Diagnostics.ProcessStartInfo processStartInfo =
                new System.Diagnostics.ProcessStartInfo();
            // ShellExecute is required for the runas verb, which asks the shell to start the same
            // executable with elevation.
            processStartInfo.UseShellExecute = true;
            // The following properties run the new process as administrator
            processStartInfo.WorkingDirectory = Environment.CurrentDirectory;
            processStartInfo.FileName = Application.ExecutablePath;
            processStartInfo.Verb = "runas";
            try
            {
                // Start the new process
                System.Diagnostics.Process.Start(processStartInfo);
                // Indicate that the launcher can close itself
                result = true;
            }
            catch
            {
                // Reached when the start fails, for example when the user declines the elevation
                // prompt; the caller then kills the designer processes.
                return false;
            }
            finally
            {
                // Close the existing process
                if (result)
                {
                    // After a successful start the current process ends here, so the elevated copy
                    // is the one that carries on.
                    Environment.Exit(0);
                    Application.Exit();
                }
            }

            // Control comes here only if the finally block did not end the process.
            return false;
        }
        /// <summary>
        /// Field initializers run before the constructor body. Removing "PackagesToLoad" from the
        /// base folder makes a package loaded from that subfolder log to the parent folder.
        /// </summary>
        private string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
        private BPMNSaveLog oSaveLog = new BPMNSaveLog();
        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public frmNewConnection()
        {
            // The culture is set before the resource manager and InitializeComponent run, so
            // ApplyResources and every later GetString resolve Spanish resources.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

            this.m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            InitializeComponent();

            try
            {
                string sLicenseInfo = string.Empty;
                object[] args = new object[1];

                // A missing or unreadable license file throws here and goes to the outer catch,
                // which treats it like a bad signature.
                FileStream fPxPlanSWD = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\DSG6000.bin", FileMode.Open, FileAccess.Read);

                StreamReader drHsWD = new StreamReader(fPxPlanSWD);
                sLicenseInfo = drHsWD.ReadToEnd();
                drHsWD.Close();
                fPxPlanSWD.Close();

                args[0] = sLicenseInfo;
                // Late binding through the ProgID: if the COM class isn't registered, the type is
                // null and CreateInstance throws, which also reaches the outer catch.
                Type t = Type.GetTypeFromProgID("JalrevikSDE60.Encoder");
                object t1 = Activator.CreateInstance(t);
                // The file contents are passed as the single argument, and the returned string
                // replaces the raw contents. A null return makes ToString throw into the outer
                // catch.
                sLicenseInfo = t.InvokeMember("SingValidate", System.Reflection.BindingFlags.InvokeMethod, null, t1, args).ToString();

                Boolean bExpired = false;
                Boolean bCorrupted = false;

                if (!string.IsNullOrEmpty(sLicenseInfo.Trim()))
                {
                    try
                    {
                        int nEndPos = 0;

                        // The text after the closing Licenses tag is dropped. If the tag starts at
                        // index 500, Substring(0, 511) keeps exactly through its '>', since the
                        // tag is 11 characters long.
                        nEndPos = sLicenseInfo.IndexOf("</Licenses>");

                        XmlDocument oXmlDoc = new XmlDocument();
                        oXmlDoc.LoadXml(sLicenseInfo.Substring(0, nEndPos + 11));

                        // An EnabledCount of "-1" skips the date checks, so the license is taken
                        // as valid with no due date.
                        if (oXmlDoc.SelectSingleNode("//Services/Service[SvcId='DUEDATE']/EnabledCount").InnerText != "-1")
                        {
                            // Both values are read as OLE Automation day numbers, so the XML holds
                            // them as doubles rather than formatted dates.
                            DateTime dtSetupInstallationDate = DateTime.FromOADate(Double.Parse(oXmlDoc.SelectSingleNode("//MachineData/InstallDate").InnerText));
                            DateTime dtSetupDueDate = DateTime.FromOADate(Double.Parse(oXmlDoc.SelectSingleNode("//Services/Service[SvcId='DUEDATE']/EnabledCount").InnerText));

                            // Expired when today is later than the due date; a license due today
                            // still passes.
                            bExpired = (DateTime.Compare(DateTime.Today, dtSetupDueDate) > 0);
                            // An install date later than today is treated as a sign the clock or
                            // the data was changed.
                            bCorrupted = (DateTime.Compare(dtSetupInstallationDate, DateTime.Today) > 0);
                        }
                    }
                    catch
                    {
                    }
                }
                t = null;
                t1 = null;
                args = null;
                // Any parse failure above is swallowed and leaves both flags false, so only an
                // empty string from the COM call or a real date result gets here.
                if ((sLicenseInfo == "") || bExpired || bCorrupted)
                {
                    string sMessage = string.Empty;
                    // The checks go in this order, so an empty string shows only the
                    // activation-data message even if a flag is set.
                    if (sLicenseInfo == "")
                    {
                        sMessage = m_oResources.GetString("zActivationDataInvalid");
                    }
                    else if (bExpired)
                    {
                        sMessage = m_oResources.GetString("zExpired");
                    }
                    else if (bCorrupted)
                    {
                        sMessage = m_oResources.GetString("zCorrupted");
                    }

                    MessageBox.Show(sMessage, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    FrmActivation oActivation = new FrmActivation();
                    oActivation.ShowDialog();
                    // Declining or failing activation kills every process on the machine whose
                    // name starts with the prefix in the code, not only this one.
                    if (oActivation.ProductActive == false)
                    {
                        foreach (System.Diagnostics.Process oProcess in System.Diagnostics.Process.GetProcesses())
                        {
                            if (oProcess.ProcessName.StartsWith("BPMNDesigner"))
                            {
                                oProcess.Kill();
                            }
                        }
                    }
                    oActivation = null;
                }
            }
            catch (Exception)
            {
                // Any exception from the file read, the COM call or the first XML step lands here,
                // whatever its real cause.
                MessageBox.Show(m_oResources.GetString("zActivationBadSignature"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A false result means the writable registry key was not available and elevation
                // could not start. A successful relaunch never returns here, because
                // ValidarPermisoAdministrador ends the process.
                if (!ValidarPermisoAdministrador())
                {
                    foreach (System.Diagnostics.Process oProcess in System.Diagnostics.Process.GetProcesses())
                    {
                        if (oProcess.ProcessName.StartsWith("BPMNDesigner"))
                        {
                            oProcess.Kill();
                        }
                    }
                }
                else
                {
                    FrmActivation oActivation = new FrmActivation();
                    oActivation.ShowDialog();
                    if (oActivation.ProductActive == false)
                    {
                        foreach (System.Diagnostics.Process oProcess in System.Diagnostics.Process.GetProcesses())
                        {
                            if (oProcess.ProcessName.StartsWith("BPMNDesigner"))
                            {
                                oProcess.Kill();
                            }
                        }
                    }
                    oActivation = null;
                }
            }
        }

        /// <summary>
        /// Evento del form al cargar.
        /// </summary>
        /// <param name="sender">Objeto al que se le lanza el evento.</param>
        /// <param name="e">Parametros del evento.</param>
        private void frmNewConnection_Load(object sender, EventArgs e)
        {
            //Llama al método para asignar los valores del combo de servidores.
            FillSettingsListServers();
        }

        /// <summary>
        /// Evento del botón Ok.
        /// </summary>
        /// <param name="sender">Objeto al que se le lanza el evento.</param>
        /// <param name="e">Parametros del evento.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The short sleep and DoEvents let the bar repaint before the blocking work that
            // follows.
            pgrbConnection.Value = 5;
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();

            string strResponse = string.Empty;

            // On failure Valid has already shown its messages, so the click ends quietly with the
            // bar left at 5.
            if (Valid())
            {
                Cursor = Cursors.WaitCursor;
                pgrbConnection.Visible = true;
                pgrbConnection.Value = 10;

                //Connectar con el WebService.
                try
                {
                    try
                    {
                        SetStatusBarText(m_oResources.GetString("zConnecting"));
                        SetStatusBarAnimation(1, StatusBarIconAnimation.Synch);
                        pgrbConnection.Value = 30;
                        Application.DoEvents();

                        // The server text is lowercased and trimmed for the proxy, but the
                        // untouched text is what gets stored as ServerName further down.
                        PxyService oPxyService = new PxyService(cboServer.Text.ToLower().Trim());
                        strResponse = oPxyService.ConnectServer(txtUser.Text, txtPassword.Text);

                        pgrbConnection.Value = 50;
                        Application.DoEvents();

                        // Any "Error" or "error" anywhere in the reply counts as failure. The
                        // reply is then logged and shown rather than parsed as XML.
                        if (!strResponse.Contains("Error") && !strResponse.Contains("error"))
                        {
                            XmlDocument xmlProperties = new XmlDocument();
                            // A reply that passes the text check but isn't well-formed XML throws
                            // here and goes to the catch below.
                            xmlProperties.LoadXml(strResponse);                        

                            //Carga el XML que se creo en el servicio y que contiene las propiedades del usuario logueado.
                            pgrbConnection.Value = 60;
                            Application.DoEvents();

                            // SelectSingleNode returns null if the root isn't UsrProperties.
                            // Reading InnerText then throws into the catch, so the dialog stays
                            // open.
                            if (xmlProperties.SelectSingleNode("UsrProperties").InnerText != null)
                            {
                                Server = new ServersServer();

                                Server.ServerName = cboServer.Text;
                                // The user id comes from the server reply, not from the typed
                                // text, while the password is the typed one.
                                Server.User = xmlProperties.SelectSingleNode("UsrProperties/UsrId").InnerText;

                                if (ChkRememberPwd.Checked)
                                {
                                    Server.Password = txtPassword.Text;
                                }
                                else
                                {
                                    Server.Password = txtPassword.Text;
                                }
                                Server.FirstName = xmlProperties.SelectSingleNode("UsrProperties/FirstName").InnerText;
                                Server.LastName = xmlProperties.SelectSingleNode("UsrProperties/LastName").InnerText;
                                Server.Gender = xmlProperties.SelectSingleNode("UsrProperties/Gender").InnerText;
                                Server.EMail = xmlProperties.SelectSingleNode("UsrProperties/EMail").InnerText;
                                pgrbConnection.Value = 80;
                                Application.DoEvents();

                                //Guarda el servidor, usuario, contraseña en los Setting.
                                SaveSettingsListServers();
                            }

                            Application.DoEvents();
                            pgrbConnection.Value = 90;
                            pgrbConnection.Value = 95;
                            Application.DoEvents();
                            pgrbConnection.Value = 100;
                            // Setting DialogResult together with Close ends a modal ShowDialog
                            // with OK; the finally block below still runs afterwards and resets
                            // the bar and status.
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                            SetStatusBarText(m_oResources.GetString("zReady"));
                        }
                        else
                        {
                            // The failure reply is appended to the log file under the form and
                            // handler labels before it is shown to the user.
                            oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Conexion a Servidor", "btnOk Click", strResponse);

                            SetStatusBarText("Error");
                            MessageBox.Show(strResponse + m_oResources.GetString("zServerStatus"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtUser.Focus();
                        }
                    }
                    catch (Exception ex)
                    {
                        oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario Conexion a Servidor", "btnOk Click", ex.Message);
                        MessageBox.Show(ex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                finally
                {
                    // Runs on success, failure and exception alike, so the bar, status animation
                    // and cursor are never left in the busy state.
                    pgrbConnection.Value = 0;
                    pgrbConnection.Visible = false;
                    SetStatusBarText(m_oResources.GetString("zReady"));
                    SetStatusBarAnimation(0, StatusBarIconAnimation.Synch);
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Evento del botón Cancel.
        /// </summary>
        /// <param name="sender">Objeto al que se le lanza el evento.</param>
        /// <param name="e">Parametros del evento.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Evento del cboServer que al seleccionar un server obtiene el usuario y la contraseña.
        /// </summary>
        /// <param name="sender">Objeto al que se le lanza el evento.</param>
        /// <param name="e">Parametros del evento.</param>
        private void cboServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the text is typed rather than picked, and then the fields
            // are left as they are.
            if (cboServer.SelectedIndex != -1)
            {
                // Cleared first so that a server with no stored password shows the box unchecked.
                ChkRememberPwd.Checked = false;

                for (int i = 0; i < Settings.Default.SettingUsrListServer.Count; i++)
                {
                    // Matching is exact and case-sensitive. Entries that aren't three-element
                    // arrays are skipped, and the user and password boxes keep their previous text
                    // when nothing matches.
                    if (Settings.Default.SettingUsrListServer[i][0] == cboServer.SelectedItem.ToString() && Settings.Default.SettingUsrListServer[i].Length == 3)
                    {
                        if (Settings.Default.SettingUsrListServer[i][1] != null)
                        {
                            txtUser.Text = Settings.Default.SettingUsrListServer[i][1];
                        }

                        if (!string.IsNullOrEmpty(Settings.Default.SettingUsrListServer[i][2]))
                        {
                            // A non-empty third element is the encrypted password written by
                            // SaveSettingsListServers, so it is decrypted with the same key here.
                            txtPassword.Text = DesignerSecurity.DecryptString(Settings.Default.SettingUsrListServer[i][2], SettingsPasswordKey);
                            ChkRememberPwd.Checked = true;
                        }

                        // Focus moves to OK, so the user can confirm with one key press.
                        btnOK.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Evento del txtPassword que presiona enter y lanza el evento del btnOk.
        /// </summary>
        /// <param name="sender">Objeto al que se le lanza el evento.</param>
        /// <param name="e">Parametros del evento.</param>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; the handler is called directly, which is why it must not rely
            // on its sender or event arguments.
            if (e.KeyValue == 13)
            {
                btnOK_Click(null, null);
            }
        }

        /// <summary>
        /// Valida si los datos ingresados son validos o no.
        /// </summary>
        /// <returns>Valor de tipo boolean, 1 si cumple con todas las validaciones y 0 si no.</returns>
        private bool Valid()
        {
            bool isValid = true;

            // Only letters, digits and the listed symbols are allowed, with at least one
            // character. Inside the brackets the '|' characters are themselves allowed symbols, so
            // "my.server_1" passes and "my server" fails on the space.
            if(!System.Text.RegularExpressions.Regex.IsMatch(cboServer.Text.Trim(), @"^[a-zA-Z0-9|.|_|,|!|@|#|$|%|&|^|(|)|-]+$"))
            {
                MessageBox.Show(m_oResources.GetString("zConnectionNameNotValid"), "Business Process Designer BPMN",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboServer.Focus();
                isValid = false;
            }

            // Both checks always run, so one click can show the invalid-name message and one
            // duplicate message for every matching entry.
            if (m_oServersAdded != null)
            {
                foreach (ServersServer oServer in this.ServersAdded.Items)
                {
                    if (oServer != null)
                    {
                        if (oServer.ServerName.ToLower().Trim().Equals(cboServer.Text.ToLower().Trim()))
                        {
                            MessageBox.Show(m_oResources.GetString("zServerAlreadyAdded"), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            cboServer.Focus();
                            isValid = false;
                        }
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Guarda los settings de los servidores.
        /// </summary>
        private void SaveSettingsListServers()
        {
            bool exists = false;
            try
            {
                // A first run may have no stored list, so an empty one is made before the loop
                // adds to it.
                if (Settings.Default.SettingUsrListServer == null)
                {
                    Settings.Default.SettingUsrListServer = new List<string[]>();
                }

                // Every entry whose name equals the combo text exactly has its user and password
                // overwritten, so duplicate names in settings all get the new values.
                for (int i = 0; i < Settings.Default.SettingUsrListServer.Count; i++)
                {
                    if (Settings.Default.SettingUsrListServer[i][0] == cboServer.Text)
                    {
                        Settings.Default.SettingUsrListServer[i][1] = txtUser.Text;
                        // The password is encrypted first and then blanked when Remember is
                        // unchecked, so an unchecked box clears any password stored earlier.
                        Settings.Default.SettingUsrListServer[i][2] = DesignerSecurity.EncryptString(txtPassword.Text, SettingsPasswordKey);
                        if (!ChkRememberPwd.Checked)
                        {
                            Settings.Default.SettingUsrListServer[i][2] = string.Empty;
                        }
                        exists = true;
                    }
                }

                if (!exists)
                {
                    string cryptPwd = string.Empty;
                    if (ChkRememberPwd.Checked)
                    {
                        cryptPwd = DesignerSecurity.EncryptString(txtPassword.Text, SettingsPasswordKey);
                    }
                    // The new entry has the same three-element shape that
                    // cboServer_SelectedIndexChanged requires before it reads a user and password
                    // back.
                    Settings.Default.SettingUsrListServer.Add(new string[] { cboServer.Text, txtUser.Text, cryptPwd });
                }

                // Save writes the user settings to disk; until then the changes exist only in
                // memory.
                Settings.Default.Save();
            }
            catch
            {
                // The exception is rethrown unchanged, so btnOK_Click's catch logs it and keeps
                // the form open.
                throw;
            }
        }

        /// <summary>
        /// Carga el combo de servidores.
        /// </summary>
        private void FillSettingsListServers()
        {
            try
            {
                // A missing or empty list simply leaves the combo empty for free typing.
                if (Settings.Default.SettingUsrListServer != null && Settings.Default.SettingUsrListServer.Count > 0)
                {
                    for (int i = 0; i < Settings.Default.SettingUsrListServer.Count; i++)
                    {
                        // Only the name element is added; user and password are looked up again on
                        // selection. Since this runs on each Load, reopening the same instance
                        // would add the names again.
                        cboServer.Items.Add(Settings.Default.SettingUsrListServer[i][0]);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
