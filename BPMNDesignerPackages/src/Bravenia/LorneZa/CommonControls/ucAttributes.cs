/*
 * A Windows Forms user control that keeps a grid of process attributes with one row per Id; each
 * row's Tag holds the full AttributesAttribute object. Callers load the grid with
 * FillDataGridAttributes and read it back with GetAllAttributes, which returns the Tag objects in
 * row order. The toolbar buttons and a cell double-click open frmAttributesProperties to add or
 * edit an attribute. They can also delete the current row, after the process XML from the
 * GetXmlBusinessProcess delegate is searched for rules and events that reference the attribute.
 * Each of these actions, once past its checks, sets HasChange to 1 and asks the designer service
 * to show a fixed window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BPMNDesignerPackages.MenuToolBar;
using System.Threading;
using Bravenia.LorneZa.CommonControls;
using System.Xml;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;

namespace Bravenia.LorneZa.CommonControls
{
    /// <summary>
    /// Clase UserControl que permitirá agregar, editar y eliminar los atributos de Datos Relevantes del Proceso de Negocio.
    /// </summary>
    public partial class ucAttributes : UserControl
    {
        #region Miembros
        private IServiceProvider serviceProvider;
        /// <summary>
        /// Resource manager for this control's type, used to look up message texts; only the
        /// constructor that takes a provider creates it.
        /// </summary>
        System.ComponentModel.ComponentResourceManager m_oResources;
        /// <summary>
        /// Signature of the callback that returns the business process XML searched before a
        /// delete.
        /// </summary>
        public delegate string GetXmlBusinessProcessDelegate();
        GetXmlBusinessProcessDelegate m_oGetXmlBusinessProcess = null;
        /// <summary>
        /// Change flag; this class only ever sets it to 1, so resetting it is left to callers
        /// through the HasChange setter.
        /// </summary>
        private int iHasChange = 0;

        /// <summary>
        /// Obtiene el XML del Proceso de Negocio.
        /// </summary>
        public GetXmlBusinessProcessDelegate GetXmlBusinessProcess
        {
            // Write-only: the control only calls the delegate, through GetBusinessProcessXml, and
            // never hands it back out.
            set 
            {
                m_oGetXmlBusinessProcess = value;
            }
        }

        public int HasChange
        {
            get { return iHasChange; }
            set { iHasChange = value; }
        }
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor inicial.
        /// </summary>
        public ucAttributes()
        {
            InitializeComponent();
        }

         /// <summary>
        /// Constructor.
        /// </summary>
        public ucAttributes(IServiceProvider provider)
        {
            this.serviceProvider = provider;
            // Switches the calling thread's culture and UI culture to Spanish (Spain) before the
            // resource manager and InitializeComponent run, so resources applied afterwards
            // resolve for that culture; this affects the whole thread, not only this control.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
            m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            InitializeComponent();
        }

        #endregion

        #region Funciones Privadas
        /// <summary>
        /// Limpia el control de todos los atributos existentes
        /// </summary>
        public void ClearAllAttributes()
        {
            // Rows are dropped together with their Tag objects; HasChange is not touched.
            this.grdAttributes.Rows.Clear();
        }

        /// <summary>
        /// Añade un atributo a la grilla
        /// </summary>
        /// <param name="pAttribute">Item (Atributo)</param>
        private bool AddAttribute(AttributesAttribute pAttribute)
        {
            try
            {

                // Stays true while no existing row has the same Id and becomes the return value,
                // so true means the row was added and false means a duplicate was skipped.
                bool blnNameExist = true;
                int intIndex;
                int intRow;
                // The default description is the first language's text, or empty when the
                // attribute has no languages.
                string strDescription = pAttribute.Description.Languages.Length > 0 ? pAttribute.Description.Languages[0].Description : string.Empty;
                foreach (DataGridViewRow drw in this.grdAttributes.Rows)
                {
                    if (drw.Cells["Id"].Value.ToString() == pAttribute.Id)
                    {
                        blnNameExist = false;
                        break;
                    }
                }
                if (blnNameExist)
                {
                    // A language whose IdLanguage equals "Spanish" ignoring case overrides the
                    // default; e.g. languages [English: "Amount", SPANISH: "Importe"] give
                    // "Importe".
                    for (intIndex = 0; intIndex < pAttribute.Description.Languages.Length; intIndex++)
                    {
                        if (pAttribute.Description.Languages[intIndex].IdLanguage.ToLower() == "Spanish".ToLower())
                        {
                            strDescription = pAttribute.Description.Languages[intIndex].Description;
                            break;
                        }
                    }
                    // The row is always added; intRow is the index of the row just added.
                    intRow = this.grdAttributes.Rows.Add(pAttribute.Id, strDescription);
                    // The Tag keeps the whole attribute; GetAllAttributes and the edit dialog read
                    // it back from here, so every row must carry one.
                    this.grdAttributes.Rows[intRow].Tag = pAttribute;
                    // Attributes owned by the process become read-only rows, which the delete
                    // button refuses and the edit dialog opens with OwnAtrProcess set.
                    this.grdAttributes.Rows[intRow].ReadOnly = pAttribute.OwnAttributeProcess;
                } 
                

                return blnNameExist;

            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Llena la grilla con todos los atributos pasados por parámetro
        /// </summary>
        /// <param name="pAttributes">Todos los Atributos</param>
        public void FillDataGridAttributes(JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes pAttributes)
        {
            try
            {
                // Clearing first makes the grid mirror pAttributes exactly; if two items share an
                // Id, only the first is shown because AddAttribute skips the rest.
                this.grdAttributes.Rows.Clear();
                foreach (AttributesAttribute currAttribute in pAttributes.Items)
                {
                    AddAttribute(currAttribute);
                }
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Obtiene TODOS los atributos
        /// </summary>
        /// <returns>TODOS los atributos</returns>
        public Attributes GetAllAttributes()
        {
            try
            {

                List<AttributesAttribute> lstAttributes = new List<AttributesAttribute>();
                foreach (DataGridViewRow drw in this.grdAttributes.Rows)
                {
                    // Cast back from the Tag set in AddAttribute; the resulting array follows the
                    // grid's current row order.
                    lstAttributes.Add((AttributesAttribute)drw.Tag);
                }
                Attributes oAttributes = new Attributes();
                oAttributes.Items = lstAttributes.ToArray();

                return oAttributes;
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Obtiene la cantidad de atributos.
        /// </summary>
        /// <returns>Cantidad de atributos.</returns>
        public int GetCantAttributes()
        {
            try
            {
                // AllowUserToAddRows is false in the designer, so no placeholder new row is
                // included in this count.
                return grdAttributes.Rows.Count;
            }
            catch 
            {
                throw;
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento de carga del control
        /// </summary>
        private void ucAttributes_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Evento que agrega un atributo a la infraestructura
        /// </summary>
        private void btnAddAttribute_Click(object sender, EventArgs e)
        {
            frmAttributesProperties frmDataProperties = null;
           
            try
            {
                // The add dialog is not opened once the grid already holds 106 rows; the user gets
                // an information message instead.
                if (this.grdAttributes.Rows.Count >= 106)
                {
                    MessageBox.Show(m_oResources.GetString("zMaxAttributeCountReached"),
                        "Business Process Designer BPMN",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                frmDataProperties = new frmAttributesProperties();
                frmDataProperties.InitializeOnMode = frmAttributesProperties.InitializeMode.Create;
                // Before opening, the dialog receives a snapshot of all current attributes built
                // from the row Tags.
                frmDataProperties.Attributes = this.GetAllAttributes();
                DialogResult res = frmDataProperties.ShowDialog(this);
                // Yes is accepted like OK, and afterwards it reopens this handler so another
                // attribute can be added straight away.
                if (res == DialogResult.OK || res == DialogResult.Yes)
                {
                    // An attribute whose Id is already in the grid is skipped by AddAttribute; the
                    // steps below run either way.
                    this.AddAttribute(frmDataProperties.Attribute);
                    HasChange = 1;
                    // Looks up the designer service through the Visual Studio global service
                    // provider and asks it to show a fixed window, passing false.
                    BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerPakage = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                    oSrvDesignerPakage.ShowWindow("028b6225-e1ac-41ec-9c93-883a724f5a50", false);
                    oSrvDesignerPakage = null;
                    if (res == DialogResult.Yes)
                    {
                        // Recursive call: each Yes nests another add dialog on the stack until the
                        // user answers OK or cancels.
                        this.btnAddAttribute_Click(sender, e);
                    }

                }
            }
            catch 
            {
                throw;
            }
            finally
            {
                frmDataProperties = null;
            }
        }

        /// <summary>
        /// Evento que edita un atributo de la infraestructura
        /// </summary>
        private void btnEditAttribute_Click(object sender, EventArgs e)
        {
            string strDescription = string.Empty;
            // With an empty grid the handler does nothing; otherwise it edits the grid's
            // CurrentRow.
            if (this.grdAttributes.Rows.Count > 0)
            {
                try
                { 
                    frmAttributesProperties frmDataProperties = new frmAttributesProperties();
                    frmDataProperties.InitializeOnMode = frmAttributesProperties.InitializeMode.Update;
                    // The dialog is given the row's own attribute object taken from the Tag.
                    frmDataProperties.Attribute = (AttributesAttribute)this.grdAttributes.CurrentRow.Tag;
                    // Read-only rows hold process-owned attributes, and the dialog is told so
                    // through OwnAtrProcess.
                    if (this.grdAttributes.CurrentRow.ReadOnly)
                    {
                        frmDataProperties.OwnAtrProcess = true;
                    }
                    DialogResult res = frmDataProperties.ShowDialog(this);
                    if (res == DialogResult.OK || res == DialogResult.Yes)
                    {
                        // The edited row is found again by matching the Id returned by the dialog
                        // against the Id cells, not through CurrentRow.
                        foreach (DataGridViewRow drw in this.grdAttributes.Rows)
                        {                            
                            if (drw.Cells["Id"].Value.ToString() == frmDataProperties.Attribute.Id)
                            {
                                drw.Tag = null;
                                drw.Tag = frmDataProperties.Attribute;
                                //Actualizo la Grilla.
                                strDescription = frmDataProperties.Attribute.Description.Languages[0].Description;
                                // Same choice as AddAttribute: the first language by default,
                                // replaced by the Spanish one when present.
                                for (int i =  0;  i <  frmDataProperties.Attribute.Description.Languages.Length;  i++)  
                                {  
                                    if  (frmDataProperties.Attribute.Description.Languages[i].IdLanguage.ToLower()  ==  "Spanish".ToLower())
                                    {
                                        strDescription = frmDataProperties.Attribute.Description.Languages[i].Description;
                                        break;
                                    }
                                }
                                drw.Cells["Description"].Value = strDescription;
                                // On either branch the row's ReadOnly flag ends as it was: a
                                // writable row breaks out here, and a read-only one is set to true
                                // again.
                                if (!drw.ReadOnly)
                                {
                                    break;
                                }
                                drw.ReadOnly = true;
                                break;
                            }
                        }
                        HasChange = 1;
                        BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerPakage = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                        oSrvDesignerPakage.ShowWindow("028b6225-e1ac-41ec-9c93-883a724f5a50", false);
                        oSrvDesignerPakage = null;
                        // A Yes answer from the edit dialog continues into the add flow, not into
                        // another edit.
                        if (res == DialogResult.Yes)
                        {
                            this.btnAddAttribute_Click(sender, e);
                        }
                    }
                }
                catch
                {
                    throw;
                }
                
            }
        }

        /// <summary>
        /// Returns an empty string when no delegate has been assigned.
        /// </summary>
        private string GetBusinessProcessXml()
        {
            string strXmlBusinessProcess = string.Empty;
            if (m_oGetXmlBusinessProcess != null)
            {
                strXmlBusinessProcess = m_oGetXmlBusinessProcess();
            }
            return strXmlBusinessProcess;
        }
        /// <summary>
        /// Returns false only when the attribute is found in the process and the user answers No to
        /// the warning; every other path, including XML that fails to load or parse, returns true.
        /// </summary>
        private bool WarnAttributeInProcess(string pszAttribute)
        {
            XmlDocument oXmlBusinessProcesQa = new XmlDocument();
            // With a null resolver, loading does not fetch external resources such as a DTD.
            oXmlBusinessProcesQa.XmlResolver = null;
            XmlNamespaceManager oXmlNamespaceManager = null;
            string pszNamespace = string.Empty;
            bool bFound = false;
            try
            {
                oXmlBusinessProcesQa.LoadXml(GetBusinessProcessXml());
                // The namespace is taken from the second child node, e.g. the root element after
                // an XML declaration; with a single child node it stays empty and no search runs.
                if (oXmlBusinessProcesQa.ChildNodes.Count > 1)
                {
                    pszNamespace = oXmlBusinessProcesQa.ChildNodes[1].NamespaceURI;
                }
                if (!String.IsNullOrEmpty(pszNamespace))
                {
                    oXmlNamespaceManager = new XmlNamespaceManager(oXmlBusinessProcesQa.NameTable);
                    oXmlNamespaceManager.AddNamespace("ns1", pszNamespace);
                    foreach (XmlNode xmlPool in oXmlBusinessProcesQa.SelectNodes("//ns1:designerModel/ns1:pools", oXmlNamespaceManager))
                    {
                        // Matches conditionOR elements whose rules text contains DataRiver("X"),
                        // where X is the attribute Id in quotes.
                        foreach (XmlNode xmlRulesOR in  xmlPool.SelectNodes("//ns1:designerBPMNElements/ns1:conditionOR", oXmlNamespaceManager))
                        {
                            if (xmlRulesOR.Attributes["rules"] != null && xmlRulesOR.Attributes["rules"].Value.Contains("DataRiver(\"" + pszAttribute + "\")"))
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            // Only if no rule matched are the activities' intermediate rule events
                            // checked for an eventDefinition containing <Attribute>X</Attribute>.
                            foreach (XmlNode xmlActivity in xmlPool.SelectNodes("//ns1:designerBPMNElements/ns1:activities", oXmlNamespaceManager))
                            {
                                foreach (XmlNode xmlActivityEventRULE in xmlActivity.SelectNodes("ns1:activityEvents/ns1:eventIntermediateRULE", oXmlNamespaceManager))
                                { 
                                    if (xmlActivityEventRULE.Attributes["eventDefinition"]  != null && xmlActivityEventRULE.Attributes["eventDefinition"].Value.Contains("<Attribute>" + pszAttribute + "</Attribute>"))
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                                if (bFound)
                                {
                                    break;
                                }
                            }
                        }
                        // Once a match is found, the flag breaks out of each nested loop in turn.
                        if (bFound)
                        {
                            break;
                        }
                    }
                    if (bFound)
                    {
                        // This is a warning rather than a block: answering Yes lets the delete go
                        // on to its own confirmation prompt.
                        if (MessageBox.Show(m_oResources.GetString("zAttributeBeingUsed"), "Business Process Designer BPMN", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }
                
            }
            catch (Exception) { }
            finally
            {
                oXmlBusinessProcesQa = null;
                oXmlNamespaceManager = null;
            }
            return true;
        }
        /// <summary>
        /// Evento que elimina un atributo de la infraestructura
        /// </summary>
        private void btnDeleteAttribute_Click(object sender, EventArgs e)
        {
            if (this.grdAttributes.Rows.Count > 0)
            {
                // Read-only, process-owned rows cannot be deleted; the user gets a message
                // instead.
                if (!this.grdAttributes.CurrentRow.ReadOnly)
                {
                    // The usage check runs before the confirmation, so a user deleting a
                    // referenced attribute is asked twice.
                    if (this.WarnAttributeInProcess(this.grdAttributes.CurrentRow.Cells["Id"].Value.ToString()))
                    {
                        if (MessageBox.Show(m_oResources.GetString("zConfirmDeleteAttribute"),
                        "Business Process Designer BPMN",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Removing the row also drops its Tag, so GetAllAttributes no longer
                            // returns that attribute.
                            this.grdAttributes.Rows.Remove(this.grdAttributes.CurrentRow);
                        }
                        HasChange = 1;
                        BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerPakage = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                        oSrvDesignerPakage.ShowWindow("028b6225-e1ac-41ec-9c93-883a724f5a50", false);
                        oSrvDesignerPakage = null;
                    }
                }
                else
                {
                    MessageBox.Show(m_oResources.GetString("zAttributeCannotDeleted"),
                        "Business Process Designer BPMN",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }


        /// <summary>
        /// Evento que edita un atributo de la infraestructura
        /// </summary>
        private void grdAttributes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking any cell edits the CurrentRow through the edit button's handler,
            // which uses the null sender and args only to pass them on to the add handler.
            this.btnEditAttribute_Click(null, null);
        }


        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Rebuilds the grid from the attributes stored in its own rows, re-deriving each row's
            // description and read-only flag.
            this.FillDataGridAttributes(this.GetAllAttributes());
        }


        #endregion


    }
}
