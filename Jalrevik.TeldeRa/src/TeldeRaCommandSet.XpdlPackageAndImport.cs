/*
 * Converts a designer model to and from XPDL 2.1 inside Visual Studio. The export helpers build
 * XPDL objects: a process header, one main pool whose lanes come from pool shapes, start-event
 * activities for input entities, participants from designer profiles, and data fields from
 * designer attributes. Each helper either appends to arrays owned by the package or process passed
 * in, or hands its result back through a ref parameter. The import handler creates a new project,
 * feeds the chosen .xpdl file to ProcesarArchivo, then sends the collected attributes and profiles
 * to the designer service with activity GUIDs remapped, and force-saves every open document.
 */
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Jalrevik.TeldeRa.XPDL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using System.Xml.Serialization;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using BPMNDesignerPackages.Service;
using System.Windows.Forms;
using System.Xml;
using Jalrevik.TeldeRa.Parser;

namespace Jalrevik.TeldeRa
{
    internal partial class TeldeRaCommandSet : TeldeRaCommandSetBase
    {
        #region Métodos para exportar a XPDL

        /// <summary>
        /// Appends one activity to the process: a start event whose single "InputEntity" extended
        /// attribute holds the model element's XML as escaped element text rather than as child
        /// nodes. pProcess.Activities must already exist, as GetProcess creates it.
        /// </summary>
        private void AddInputEntity(ProcessType pProcess, ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY)
        {
            Activity oActivity = new Activity();
            oActivity.Id = pShape.ModelElement.Id.ToString();
            oActivity.Name = ((Jalrevik.TeldeRa.InputEntity)pShape.ModelElement).Name;

            Event oEvent = new Event();
            XPDL.StartEvent oStartEvent = new XPDL.StartEvent();
            oEvent.Item = oStartEvent;
            oActivity.Item = oEvent;

            // The lane and both DPI values are passed through so the node's position and size come
            // out in pixels relative to its lane.
            oActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY);
            oActivity.ExtendedAttributes = new ExtendedAttribute1[1];
            ExtendedAttribute1 oAttribute = new ExtendedAttribute1();
            oAttribute.Name = "InputEntity";
            System.Xml.XmlDocument oDocument = new System.Xml.XmlDocument();
            System.Xml.XmlElement oElem = oDocument.CreateElement("InputEntity");
            oElem.InnerText = pShape.ModelElement.GetXML();
            oAttribute.Items = new System.Xml.XmlElement[1];
            oAttribute.Items[0] = oElem;


            oActivity.ExtendedAttributes[0] = oAttribute;
            Activity[] arrActivities = pProcess.Activities.Activity;
            // Grows the array by one; a null array becomes length 1. For example, 3 existing
            // activities become 4, and the new one lands at index 3.
            System.Array.Resize(ref arrActivities, arrActivities == null ? 1 : arrActivities.Length + 1);
            arrActivities[arrActivities.Length - 1] = oActivity;
            pProcess.Activities.Activity = arrActivities;
        }

        /// <summary>
        /// Converts a pool shape into an XPDL lane on the given pool and returns it, so callers can
        /// place shapes inside it. Only the height is written, converted from the shape's inch
        /// bounding box using the vertical DPI. pPool.Lanes must be non-null, which AddMainPool
        /// ensures.
        /// </summary>
        private Lane AddLane(Pool pPool, ShapeElement pShape, float pfDpiY)
        {
            Lane oLane = new Lane();
            oLane.Id = ((Pools)pShape.ModelElement).Id.ToString();
            oLane.Name = ((Pools)pShape.ModelElement).Name;

            oLane.NodeGraphicsInfos = new NodeGraphicsInfos();
            oLane.NodeGraphicsInfos.NodeGraphicsInfo = new NodeGraphicsInfo[1];
            NodeGraphicsInfo oNodeGraphics = new NodeGraphicsInfo();
            oNodeGraphics.Height = ShapeHelper.InchesToPixel(pfDpiY, (float)pShape.BoundingBox.Height);
            oNodeGraphics.HeightSpecified = true;
            oLane.NodeGraphicsInfos.NodeGraphicsInfo[0] = oNodeGraphics;

            oLane.Object = new Jalrevik.TeldeRa.XPDL.Object();
            oLane.Object.Documentation = new Jalrevik.TeldeRa.XPDL.Documentation();
            oLane.Object.Documentation.Value = ((PoolsBase)pShape.ModelElement).Document;

            // Same grow-by-one append as for activities: a null lane array starts at length 1.
            Lane[] arrLane = pPool.Lanes.Lane;
            System.Array.Resize(ref arrLane, arrLane == null ? 1 : arrLane.Length + 1);
            arrLane[arrLane.Length - 1] = oLane;
            pPool.Lanes.Lane = arrLane;
            return oLane;
        }

        /// <summary>
        /// Replaces any existing pool list with exactly one pool tied to the given process id. The
        /// pool gets a fresh random id on every call and an empty Lanes object that AddLane later
        /// fills.
        /// </summary>
        private void AddMainPool(PackageType pPackage, string pProcessId)
        {
            Pool oPool = new Pool();
            oPool.Id = Guid.NewGuid().ToString();
            oPool.Name = "Main pool";
            oPool.Process = pProcessId;
            oPool.Lanes = new Lanes();
            pPackage.Pools = new XPDL.Pools();
            pPackage.Pools.Pool = new Pool[1];
            pPackage.Pools.Pool[0] = oPool;
        }

        /// <summary>
        /// Asks the designer service for every profile and turns each into a participant. pObj is
        /// assigned only when the profile list has items; otherwise it keeps whatever the caller
        /// passed in.
        /// </summary>
        private void AddProfiles(ref object pObj)
        {
            JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles oProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles();
            ISrvDesigner oIsrv = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
            oProfiles = oIsrv.GetAllProfilesNoDSL();
            if (oProfiles.Items != null)
            {
                Participants oParticipants = new Participants();
                oParticipants.Participant = new XPDL.Participant[oProfiles.Items.Length];
                int i = 0;
                foreach (ProfilesProfile oProfile in oProfiles.Items)
                {
                    XPDL.Participant oParticipant = new Participant();
                    // Id and Name both take ProfId, because a profile offers no separate display
                    // name here.
                    oParticipant.Id = oProfile.ProfId;
                    oParticipant.Name = oProfile.ProfId;
                    oParticipant.ExtendedAttributes = new ExtendedAttribute1[2];
                    XPDL.ExtendedAttribute1 oDocumentationAttribute = new ExtendedAttribute1();
                    oDocumentationAttribute.Name = "Documentation";
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(oProfile.Documentation.GetType());
                    // UTF8Encoding(false) writes no byte-order mark, so the decoded string does
                    // not start with an invisible BOM character.
                    System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(ms, new System.Text.UTF8Encoding(false));
                    xs.Serialize(xtw, oProfile.Documentation);
                    ms = (System.IO.MemoryStream)xtw.BaseStream;
                    System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
                    oDocumentationAttribute.Value = enc.GetString(ms.ToArray());

                    XPDL.ExtendedAttribute1 oDefinitionAttribute = new ExtendedAttribute1();
                    oDefinitionAttribute.Name = "ProfXmlDefinition";
                    // The stored definition is HTML-decoded so the attribute carries plain XML
                    // text, not entity-escaped markup.
                    oDefinitionAttribute.Value = HttpUtility.HtmlDecode(oProfile.ProfXmlDefinition);

                    oParticipant.ExtendedAttributes[0] = oDocumentationAttribute;
                    oParticipant.ExtendedAttributes[1] = oDefinitionAttribute;

                    // i follows the foreach position, so participant i matches profile i and the
                    // array has no gaps.
                    oParticipants.Participant[i] = oParticipant;
                    i++;
                }
                pObj = oParticipants;
            }
        }

        /// <summary>
        /// Asks the designer service for every attribute and turns each into an XPDL data field
        /// with five extended attributes. The result always replaces pObj, even when it holds no
        /// fields.
        /// </summary>
        private void AddAttributes(ref object pObj)
        {
            JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes oAttributes = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes();
            ISrvDesigner oIsrv = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
            oAttributes = oIsrv.GetAllAttributes();
            oIsrv = null;
            XPDL.DataFields oDataFields = new DataFields();
            oDataFields.DataField = new DataField[oAttributes.Items.Length];
            int i = 0;
            XPDL.DataField oDataField;
            foreach (AttributesAttribute oAttribute in oAttributes.Items)
            {
                oDataField = new DataField();
                oDataField.Id = oAttribute.Id;
                oDataField.Name = oAttribute.Id;

                XPDL.ExtendedAttribute1 oAttributeIdLanguageDesc = new ExtendedAttribute1();
                // Takes the first description whose language id equals "Spanish", ignoring case.
                // If none matches, the field gets no Description and the IdLanguage extended
                // attribute stays without name or value, although it is still added at index 3.
                foreach (AttributesAttributeDescriptionLanguage oDescLang in oAttribute.Description.Languages)
                {
                    if (oDescLang.IdLanguage.ToLower() == ("Spanish").ToLower())
                    {
                        oDataField.Description = new Description();
                        oDataField.Description.Value = oDescLang.Description;
                        oAttributeIdLanguageDesc.Name = "IdLanguage";
                        oAttributeIdLanguageDesc.Value = oDescLang.IdLanguage;
                        break;
                    }
                }

                XPDL.ExtendedAttribute1 oAttributeSaveLog = new ExtendedAttribute1();
                oAttributeSaveLog.Name = "SaveLog";
                // Booleans and flags are written with ToString, so an import must parse the same
                // textual form back.
                oAttributeSaveLog.Value = oAttribute.SaveLog.ToString();

                XPDL.ExtendedAttribute1 oAttributeVisibleFilterInBox = new ExtendedAttribute1();
                oAttributeVisibleFilterInBox.Name = "VisibleFilterInbox";
                oAttributeVisibleFilterInBox.Value = oAttribute.VisibleFilterInbox.ToString();

                XPDL.ExtendedAttribute1 oAttributeOwnAttributeProcess = new ExtendedAttribute1();
                oAttributeOwnAttributeProcess.Name = "OwnAttributeProcess";
                oAttributeOwnAttributeProcess.Value = oAttribute.OwnAttributeProcess.ToString();

                XPDL.ExtendedAttribute1 oAttributeDescription = new ExtendedAttribute1();
                oAttributeDescription.Name = "Description";
                // Serializing through a StringWriter produces a UTF-16 XML declaration, unlike the
                // UTF-8 bytes used for profile documentation.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(oAttribute.Description.GetType());
                using (StringWriter textWriter = new StringWriter())
                {
                    serializer.Serialize(textWriter, oAttribute.Description);
                    oAttributeDescription.Value = textWriter.ToString();
                }

                // The slot order is fixed: SaveLog, VisibleFilterInbox, OwnAttributeProcess,
                // IdLanguage, Description. Readers that index by position depend on it.
                oDataField.ExtendedAttributes = new ExtendedAttribute1[5];
                oDataField.ExtendedAttributes[0] = oAttributeSaveLog;
                oDataField.ExtendedAttributes[1] = oAttributeVisibleFilterInBox;
                oDataField.ExtendedAttributes[2] = oAttributeOwnAttributeProcess;
                oDataField.ExtendedAttributes[3] = oAttributeIdLanguageDesc;
                oDataField.ExtendedAttributes[4] = oAttributeDescription;

                BasicType oBasicType = new BasicType();
                // Maps the numeric data type: 1 gives INTEGER, 2 gives DATE, and any other value,
                // for example 0 or 3, falls back to STRING.
                switch (oAttribute.DataType)
                {
                    case 1:
                        oBasicType.Type = XPDL.BasicTypeType.INTEGER;
                        break;
                    case 2:
                        oBasicType.Type = XPDL.BasicTypeType.DATE;
                        break;
                    default:
                        oBasicType.Type = XPDL.BasicTypeType.STRING;
                        break;
                }

                oDataField.DataType = new DataType1 { Item = oBasicType };

                oDataFields.DataField[i] = oDataField;
                i++;
            }
            pObj = oDataFields;
        }

        /// <summary>
        /// Builds an empty process for the model, with Activities and Transitions ready for the
        /// append helpers. The model's own XML is embedded as the "DesignerModel" extended
        /// attribute. Items is sized for two entries and left null here.
        /// </summary>
        private ProcessType GetProcess(DesignerModel pDsgModel)
        {
            ProcessType oProcess = new ProcessType();
            oProcess.Id = pDsgModel.Id.ToString();
            oProcess.Name = pDsgModel.Name;
            oProcess.Activities = new XPDL.Activities();
            oProcess.Transitions = new XPDL.Transitions();
            oProcess.Items = new object[2];
            oProcess.ExtendedAttributes = new ExtendedAttribute1[1];
            ExtendedAttribute1 extAttribute = new ExtendedAttribute1();
            extAttribute.Name = "DesignerModel";
            System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
            // With no resolver, loading the model XML cannot fetch external DTDs or entities.
            oXmlDoc.XmlResolver = null;
            oXmlDoc.LoadXml( pDsgModel.GetXML());
            if (oXmlDoc.DocumentElement.Attributes["pBPScheme"]!=null)
            {
                // RemoveAll on an attribute clears its value but keeps the attribute, so pBPScheme
                // stays present and empty.
                oXmlDoc.DocumentElement.Attributes["pBPScheme"].RemoveAll();
            }
            XmlNode oXmlNode = oXmlDoc.SelectSingleNode(@"/designerModel/pools");
            if (oXmlNode != null)
                oXmlNode.RemoveAll();
            extAttribute.Items = new XmlElement[1];
            // The stored element still belongs to oXmlDoc; the serializer writes it as nested XML
            // under the attribute.
            extAttribute.Items[0] = oXmlDoc.DocumentElement;
            oProcess.ExtendedAttributes[0] = extAttribute;

            return oProcess;
        }

        /// <summary>
        /// Sets the header to XPDL version 2.1 with the vendor name and creation date. The date
        /// uses ToShortDateString, so its format follows the current culture of the exporting
        /// machine.
        /// </summary>
        private void AddPackageHeader(PackageType oPackage)
        {
            PackageHeader oPkgHeader = new Jalrevik.TeldeRa.XPDL.PackageHeader();
            oPkgHeader.XPDLVersion = new Jalrevik.TeldeRa.XPDL.XPDLVersion();
            oPkgHeader.XPDLVersion.Value = "2.1";

            oPkgHeader.Vendor = new Jalrevik.TeldeRa.XPDL.Vendor();
            oPkgHeader.Vendor.Value = "Jalrevik Technology Inc.";

            oPkgHeader.Created = new Jalrevik.TeldeRa.XPDL.Created();
            oPkgHeader.Created.Value = System.DateTime.Now.ToShortDateString();

            oPackage.PackageHeader = oPkgHeader;
        }

        #endregion

        #region Métodos para Importar desde Xpdl
        /// <summary>
        /// Menu handler for importing an .xpdl file into a newly created project. Nothing happens
        /// unless the user confirms the file dialog.
        /// </summary>
        internal void OnMenuImportFromXpdl(object sender, EventArgs e)        
        {         

            frmImportXpdl oFrmImport = new frmImportXpdl();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = global::TeldeRa.ResourceDSL.zImportFile;
            ofd.Filter = "xpdl File (*.xpdl)|*.xpdl";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bool hayError = false;
                try
                {                    
                    EnvDTE.DTE oApplication = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));

                    Microsoft.VisualStudio.Shell.Interop.IVsHierarchy pIVsHierarchy;
                    Microsoft.VisualStudio.Shell.Interop.IVsSolution pVsSolution = (Microsoft.VisualStudio.Shell.Interop.IVsSolution)Package.GetGlobalService(typeof(Microsoft.VisualStudio.Shell.Interop.SVsSolution));
                    // Records the GUID of the first project before the new-project command runs,
                    // so afterwards the code can tell whether a project was actually created.
                    Guid pNoProject = System.Guid.Empty;
                    if (oApplication.Solution.Projects.Count > 0)
                    {                        
                        pVsSolution.GetProjectOfUniqueName(oApplication.Solution.Projects.Item(1).FullName, out pIVsHierarchy);
                        if (pIVsHierarchy != null)                        
                            pVsSolution.GetGuidOfProject(pIVsHierarchy, out pNoProject);                        
                    }
                        
                    // Opens the standard New Project dialog; the user may cancel it, which leaves
                    // the solution unchanged.
                    oApplication.ExecuteCommand("File.NewProject", "");
                    
                    Guid pAfterProject = System.Guid.Empty;
                    
                    if (oApplication.Solution.Projects.Count > 0)
                    {
                        EnvDTE.Project oAfterProject = oApplication.Solution.Projects.Item(1);
                        pVsSolution.GetProjectOfUniqueName(oAfterProject.FullName, out pIVsHierarchy);
                        if (pIVsHierarchy != null)
                            pVsSolution.GetGuidOfProject(pIVsHierarchy, out pAfterProject);
                    }

                    // Import proceeds only when a first project exists now and its GUID differs
                    // from the earlier one. Otherwise hayError is set, so no message is shown and
                    // nothing is saved.
                    if (pAfterProject != System.Guid.Empty && pAfterProject != pNoProject)
                    {
                        // The code looks up the item "BusinessProcess1.pbpx" in the first project;
                        // the import then works against that document once it is opened.
                        EnvDTE.ProjectItem oProjectItem = oApplication.Solution.Projects.Item(1).ProjectItems.Item("BusinessProcess1.pbpx");
                        // Opening and activating the window makes this diagram the current
                        // document, which CurrentDocData depends on further down.
                        EnvDTE.Window oWindow = oProjectItem.Open("{00000000-0000-0000-0000-000000000000}");
                        oWindow.Activate();

                        m_FullName = oApplication.Solution.FullName;
                        // The progress form is shown before processing so UpdateResult can be
                        // invoked on it, both during the import and afterwards.
                        oFrmImport.Show();

                        // These collections are reset so entries from an earlier import are not
                        // reused; the code after ProcesarArchivo reads all three.
                        m_oListProfiles = new List<ProfilesProfile>();
                        m_oListArt = new List<AttributesAttribute>();                        
                        // Guid de anterior con el del nuevo actual
                        m_GuidsChanges = new Dictionary<string, string>();

                        string strProjectPath = System.IO.Path.GetDirectoryName(oProjectItem.Document.FullName);
                        // The source directory, target project directory and bare file name are
                        // passed separately; the last argument is null for this top-level call.
                        ProcesarArchivo(System.IO.Path.GetDirectoryName(ofd.FileName), strProjectPath, System.IO.Path.GetFileName(ofd.FileName), oFrmImport, null);

                        JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes oArtributes = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes();
                        oArtributes.Items = m_oListArt.ToArray();

                        ISrvDesigner oIsrv = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                        // Sends all collected attributes to the designer service in one batch.
                        oIsrv.FillDataGridAttributes(oArtributes);
                        oArtributes = null;

                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles oProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles();
                        oProfiles.Items = m_oListProfiles.ToArray();
                        
                        // Clears the service's documentation state before new profiles are loaded
                        // into its tree view.
                        oIsrv.ClearDocumentationVariables();

                        if (oProfiles.Items != null)
                        {
                            foreach (ProfilesProfile oProfile in oProfiles.Items)
                            {
                                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                                xmlDoc.XmlResolver = null;
                                xmlDoc.LoadXml(oProfile.ProfXmlDefinition);
                                // Each MenuItem may point at an activity by ActivityGuid; those
                                // GUIDs refer to the imported file and must be rewritten to the
                                // new model's ids.
                                System.Xml.XmlNodeList xmlNodes = xmlDoc.SelectNodes(@"/MenuItems/MenuItem");
                                if (xmlNodes != null)
                                {
                                    foreach (XmlNode oNode in xmlNodes)
                                    {
                                        XmlNode oNodeActGuid = oNode.SelectSingleNode(@"Activity/ActivityGuid");
                                        // Only GUIDs found in the map are replaced. For example,
                                        // with the map entry "A" to "B", an ActivityGuid of "A"
                                        // becomes "B", and any other value stays as it is.
                                        if (oNodeActGuid != null && m_GuidsChanges.ContainsKey(oNodeActGuid.InnerText))
                                        {
                                            oNodeActGuid.InnerText = m_GuidsChanges[oNodeActGuid.InnerText];
                                        }
                                    }
                                }
                                // The edited XML is written back into the profile, so the tree
                                // view below gets the remapped definitions.
                                oProfile.ProfXmlDefinition = xmlDoc.OuterXml;
                            }
                        }
                        oIsrv.FillTreeViewProfiles(oProfiles);
                        // Opens four designer tool windows by their GUIDs; the false argument is
                        // passed unchanged to the service.
                        oIsrv.ShowWindowInit("B6CCDEF8-ECC7-4FD5-B6F9-C04C7BAA3118", false);
                        oIsrv.ShowWindowInit("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
                        oIsrv.ShowWindowInit("F12EB551-B64D-4DE8-BA10-B3BC8B0C5DDE", false);
                        oIsrv.ShowWindowInit("593A0A12-C0CD-44C6-A267-9D96920DD5F4", false);
                        if (this.CurrentDocData != null)
                        {
                            ModelElement oRoot = this.CurrentDocData.RootElement;                                
                            // Shows the root model's documentation section, then clears the
                            // diagram selection so no shape stays selected after the import.
                            oIsrv.ShowDocumentatioSection(oRoot.Store, oRoot.Id, ((DesignerModel)oRoot).Documentation, "TeldeRaDiagram", 1, ((DesignerModel)oRoot).Name);                           
                            Diagram oDiagrama = oRoot.Store.ElementDirectory.AllElements.OfType<Diagram>().FirstOrDefault();
                            oDiagrama.ActiveDiagramView.Selection.Clear();
                        }
                        oIsrv = null;
                        
                    }
                    else
                        hayError = true;                    
                }
                catch (Exception ex)
                {
                    hayError = true;
                    // Control.Invoke needs a window handle, so the form is shown first if the
                    // failure came before it was ever displayed.
                    if (!oFrmImport.IsHandleCreated)
                        oFrmImport.Show();
                    oFrmImport.Invoke(new UpdateResultDelegate(oFrmImport.UpdateResult), string.Format(global::TeldeRa.ResourceDSL.zErrorDesconocido, ex.Message), frmImportXpdl.ResultIcon.Critical);                    
                    // The full stack trace goes to the event log, while the user sees only the
                    // exception message.
                    oSaveLog.SaveToEventLog(const_LogPath, GetType().FullName, "Importación de XPDL", "Error desconocido.", ex.Message + Environment.NewLine + ex.StackTrace);
                }
                finally
                {
                    // Runs only after a complete import; both the error path and the
                    // unchanged-project path skip the final message and the save.
                    if (!hayError)
                    {
                        oFrmImport.Invoke(new UpdateResultDelegate(oFrmImport.UpdateResult), global::TeldeRa.ResourceDSL.zFinImportacion, frmImportXpdl.ResultIcon.Information);
                        // Documentation saving is turned off before the forced save below writes
                        // the documents.
                        TeldeRaDiagram.SaveDocumentation = false;
                        EnvDTE.DTE oApplication = (EnvDTE.DTE)Package.GetGlobalService(typeof(EnvDTE.DTE));
                        ServiceProvider poServiceProvider = new ServiceProvider(oApplication as Microsoft.VisualStudio.OLE.Interop.IServiceProvider);
                        IVsRunningDocumentTable pRDT = (IVsRunningDocumentTable)Package.GetGlobalService(typeof(SVsRunningDocumentTable));
                        if (pRDT == null)
                        {
                            // This exception is thrown from inside finally, so it leaves the
                            // handler rather than reaching the catch block above.
                            throw new InvalidOperationException("Could not get the RDT Service");
                        }
                        // With a null hierarchy and cookie 0, ForceSave asks the running document
                        // table to save its open documents, which persists the imported model.
                        pRDT.SaveDocuments((uint)__VSRDTSAVEOPTIONS.RDTSAVEOPT_ForceSave, null, (uint)0, (uint)0);
                    }
                }
            }
        }
        #endregion
    }
}
