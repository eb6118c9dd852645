using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;

using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Modeling.Diagrams.ShapeFields;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.TextTemplating;

using BPMNDesignerPackages;
using EnvDTE;
using System.Xml;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using System.Globalization;
using Microsoft.VisualStudio.Shell;
using System.Threading;
using System.IO;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using System.Xml.Linq;

namespace Jalrevik.TeldeRa
{
    public partial class TeldeRaDiagram : TeldeRaDiagramBase
    {
        /// <summary>
        /// Runs on every repaint of the diagram, so everything below must tolerate being called
        /// many times. The fields it tests and sets decide which of the loading branches run on a
        /// given paint.
        /// </summary>
        public override void OnPaintShape(Microsoft.VisualStudio.Modeling.Diagrams.DiagramPaintEventArgs e)
        {
            // Serializes whole paints on balanceLock, so two threads entering at once do not
            // interleave reads and writes of the shared fields and the store.
            lock (balanceLock)
            {
                // The DTE automation object is used throughout to reach tool windows by caption or
                // index, the active document and the open solution.
                EnvDTE.DTE tDTE = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));

                // The cast sits outside the try block, so a ModelElement that is not a
                // DesignerModel throws out of the paint instead of being swallowed below.
                DesignerModel oDesignerModel = (DesignerModel)ModelElement;

                // oXml and oAttributes are shared by the attribute-loading code in all three final
                // branches, which reload oXml and replace oAttributes.Items rather than creating
                // new objects.
                XmlDocument oXml = new XmlDocument();
                JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes oAttributes = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes();

                //***** Al terminar de pintar las formas en el diagrama asi como abrir o cambiar de tab 
                //***** de procesos o de insertar objetos para pegar los pathways se debe realizar la persistencia
                //***** del diagrams ya hecha, lo siguiente es guardar c/u de los modelos en el store.
                if (this.Store.TransactionManager.CurrentTransaction != null)
                {
                    // Commits whatever transaction is open on the diagram's store before painting
                    // and restores undo, so the later sync steps start from a store with no open
                    // transaction.
                    this.Store.TransactionManager.CurrentTransaction.Commit();
                    this.Store.UndoManager.UndoState = UndoState.Enabled;
                }

                // The base paint only happens when HasExport is 0; any other value skips drawing
                // the shapes, but the sync and loading steps below still run.
                if (HasExport == 0)
                {
                    // Draws the diagram's shapes through the DSL base implementation.
                    base.OnPaintShape(e);
                }

                #region Sincronizar Servidores
                // Any exception in the server, documentation, profile, attribute or
                // server-explorer sync is swallowed by the empty catch. The rest of that sync is
                // then skipped for this paint, but the loading branches after the catch still run.
                try
                {
                    // The es-ES culture stays set on the UI thread after this method returns. It
                    // also governs the culture-sensitive int.Parse calls made later in this
                    // method.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                    // Fails in synchronize Servers when there are more than one diagram open and files are separate
                    if (oSrvExp == null)
                    {
                        // EnvDTE window collections are 1-based, so the loop runs from 1 to Count
                        // inclusive; with 3 windows it checks items 1, 2 and 3.
                        int iIndex = 1;
                        for (iIndex = 1; iIndex <= tDTE.Windows.Count; iIndex++)
                        {
                            //check object kind guid
                            if (tDTE.Windows.Item(iIndex).ObjectKind.ToString() == "{F12EB551-B64D-4DE8-BA10-B3BC8B0C5DDE}")
                            {
                                // Caches the first window whose ObjectKind matches the fixed GUID,
                                // cast to the servers explorer. Later paints reuse it until it is
                                // set back to null.
                                oSrvExp = (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)tDTE.Windows.Item(iIndex).Object;//WinServersExplorer
                                break;
                            }
                        }
                    }

                    // When the solution differs from the one recorded at the last first-opening,
                    // the explorer's pending server list is emptied and the cache dropped. The
                    // sync below is then skipped, and on the next paint the window is found again
                    // with an empty GetNodeServers.
                    if (!String.IsNullOrEmpty(solutionFullName) && solutionFullName != tDTE.Solution.FullName)
                    {
                        if (oSrvExp != null)
                            oSrvExp.GetNodeServers = "";
                        // The null means the next paint repeats the window search above.
                        oSrvExp = null;
                    }
                    // Si no se esta abriendo todo el proceso completo no hacer la sincronizacion
                    if (oSrvExp != null && oSrvExp.GetNodeServers != null && oSrvExp.GetNodeServers != "")
                    {
                        // oProjItem, tTempStore and tTrans stay null unless a .pbpx item is found
                        // in the first project. The save-and-reopen step further down is guarded
                        // by tTrans for that reason.
                        ProjectItem oProjItem = null;
                        Microsoft.VisualStudio.Modeling.Store tTempStore = null;
                        Transaction tTrans = null;
                        bool bFileInSolution = false;

                        string fileName = string.Empty;
                        // Se deben cerrar los modelos para evitar el dirty bit del designer y preguntar por salvar
                        base.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
                        // This transaction is committed through CurrentTransaction once the server
                        // edits are done.
                        this.Store.TransactionManager.BeginTransaction("diagram - on paint");

                        // Starts as the diagram's own model. For a sub-process the lines below may
                        // swap it for the main process model loaded from disk.
                        DesignerModel tProcessModel = (DesignerModel)ModelElement;
                        // A ParentLevel other than 0 means this diagram is not the top-level
                        // process, so the server data must be written into the .pbpx file of the
                        // first project instead of this diagram's model.
                        if (tProcessModel.ParentLevel != 0) // Se debe controlar que el proceso este salvado completamente
                        {
                            bFileInSolution = true;
                            if (tDTE != null)
                            {
                                // Only the solution's first project is searched, and the loop
                                // stops at the first item whose full path has the .pbpx extension.
                                Project tProject = tDTE.Solution.Projects.Item(1);
                                // Se debe controlar por el tipo de archivo asi como tambien cuando se cambia el proceso
                                foreach (ProjectItem tProjectItem in tProject.ProjectItems)
                                {
                                    // FullPath is read for every project item, before the
                                    // extension test, because the extension check is made on the
                                    // full path.
                                    fileName = tProjectItem.Properties.Item("FullPath").Value.ToString();
                                    if (Path.GetExtension(fileName) == ".pbpx")
                                    {
                                        oProjItem = tProjectItem;
                                        // A separate store with the core design-surface and
                                        // TeldeRa domain models is needed so the file can be
                                        // loaded and edited without touching the open designer's
                                        // store.
                                        tTempStore = new Microsoft.VisualStudio.Modeling.Store(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
                                        // This transaction belongs to the temporary store and is
                                        // committed only after the model has been saved back to
                                        // the file.
                                        tTrans = tTempStore.TransactionManager.BeginTransaction();
                                        // From here on tProcessModel refers to the loaded file's
                                        // model, not to this diagram.
                                        tProcessModel = TeldeRaSerializationHelper.Instance.LoadModel(tTempStore, fileName, null, null);
                                        break;
                                    }
                                }
                            }
                        }

                        // If PBPScheme is empty, this document stays empty. Its InnerXml is then
                        // "" and PBPScheme ends up "".
                        XmlDocument oXmlScheme = new XmlDocument();
                        // GetSyncrhonyzeServers receives the explorer's server list and the
                        // model's current ServersInfo. Its result replaces ServersInfo on
                        // whichever model tProcessModel points to at this moment.
                        tProcessModel.ServersInfo = GetSyncrhonyzeServers(oSrvExp.GetNodeServers, tProcessModel.ServersInfo.ToString());
                        if (tProcessModel.PBPScheme != null && tProcessModel.PBPScheme != "")
                        {
                            oXmlScheme.LoadXml(tProcessModel.PBPScheme);
                            // An empty ServersInfo leaves the Synchronize node untouched.
                            // Otherwise its InnerXml is overwritten with the merged server XML, on
                            // a path resolved from the document root.
                            if (tProcessModel.ServersInfo != "")
                                oXmlScheme.SelectSingleNode("BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize").InnerXml = tProcessModel.ServersInfo;
                        }
                        // Writing the scheme back serializes the possibly edited Synchronize node.
                        // With an empty scheme it writes "".
                        tProcessModel.PBPScheme = oXmlScheme.InnerXml;

                        // Only a model loaded into the temporary store is saved to disk here. For
                        // a top-level diagram the edits above stay in the diagram's own store.
                        if (bFileInSolution && tTrans != null)
                        {
                            // Captured before the .pbpx editor is closed and reopened, so focus
                            // can be handed back to the document the user was on.
                            string activeDocumentName = tDTE.ActiveDocument.FullName;
                            // An open editor on the .pbpx would hold its own copy of the model. It
                            // is closed with its changes saved before SaveModel overwrites the
                            // file.
                            if (oProjItem.get_IsOpen(EnvDTE.Constants.vsViewKindPrimary))
                            {
                                oProjItem.Document.Close(EnvDTE.vsSaveChanges.vsSaveChangesYes);
                            }
                            // Writes the temporary store's model, now carrying the merged servers
                            // and scheme, to the same full path it was loaded from.
                            TeldeRaSerializationHelper.Instance.SaveModel(new Microsoft.VisualStudio.Modeling.SerializationResult(), tProcessModel, fileName);
                            tTrans.Commit();
                            tTrans.Dispose();
                            // Reopens the .pbpx in its primary view and activates it, so the
                            // editor shows the contents just written.
                            EnvDTE.Window tWindow = oProjItem.Open(EnvDTE.Constants.vsViewKindPrimary);
                            tWindow.Activate();

                            try
                            {
                                // If the previously active document can no longer be found, the
                                // exception is ignored and the .pbpx window keeps the focus.
                                EnvDTE.Document tDocument = tDTE.Documents.Item(activeDocumentName);
                                tDocument.Activate();
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // Commits the transaction begun above on the diagram's own store and
                        // re-enables undo.
                        if (Store != null)
                        {
                            base.Store.TransactionManager.CurrentTransaction.Commit();
                            base.Store.UndoManager.UndoState = UndoState.Enabled;
                        }

                        // The sync runs once per server selection: dropping oSrvExp forces a fresh
                        // window lookup on the next paint.
                        tProcessModel = null;
                        oSrvExp = null;
                    }
                    #endregion

                    #region SincronizarDocumentacion, Profiles, Attributes
                    // The culture is set again because the server sync block above may have been
                    // skipped, yet the later parsing still needs es-ES.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

                    #region Sincronizar Documentation
                    /// Sincronizar el nodo de NodeStyleReport del WinDocumentation
                    /// con el Report del Filter del process

                    //WinDocumentation
                    BPMNDesignerPackages.TabDocumentation.WinDocumentation tDocumentationWin =
                        (BPMNDesignerPackages.TabDocumentation.WinDocumentation)tDTE.Windows.Item(global::TeldeRa.Properties.Resource.zDocumentation).Object;
                    // Documentation sync only happens when the documentation window holds a
                    // non-empty style report.
                    if (tDocumentationWin.GetNodeStylesReport != null && tDocumentationWin.GetNodeStylesReport != "")
                    {
                        // Same undo and transaction bracket as the server sync, committed a few
                        // lines below.
                        base.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
                        base.Store.TransactionManager.BeginTransaction("diagram - on paint");

                        DesignerModel tProcessModel = (DesignerModel)ModelElement;
                        XmlDocument oXmlScheme = new XmlDocument();
                        // The full report, wrapper element included, is kept in StyleDocument,
                        // while only its inner content goes into the scheme.
                        tProcessModel.StyleDocument = tDocumentationWin.GetNodeStylesReport;
                        if (tProcessModel.PBPScheme != null && tProcessModel.PBPScheme != "")
                        {
                            oXmlScheme.LoadXml(tProcessModel.PBPScheme);
                            // The wrapper tags are stripped, so "<ReportsFilter>X</ReportsFilter>"
                            // stores X. Assigning InnerText escapes any markup in X. A scheme
                            // without /BPDefinition/ReportsFilter makes SelectSingleNode return
                            // null, which throws into the outer catch.
                            oXmlScheme.SelectSingleNode("/BPDefinition/ReportsFilter").InnerText =
                                tProcessModel.StyleDocument.Replace("<ReportsFilter>", "").Replace("</ReportsFilter>", "");
                        }

                        // HtmlDecode turns the entities produced by InnerText back into markup. It
                        // applies to the whole serialized scheme, not only the filter text. An
                        // empty scheme gives "".
                        tProcessModel.PBPScheme = System.Web.HttpUtility.HtmlDecode(oXmlScheme.OuterXml);
                        base.Store.TransactionManager.CurrentTransaction.Commit();
                        base.Store.UndoManager.UndoState = UndoState.Enabled;

                        tProcessModel = null;
                        tDocumentationWin = null;
                    }
                    #endregion

                    #region Sincronizar Profiles
                    /// Almacenar en el diagrama del proceso el resumen de los profiles del perfil del proceso
                    //WinProfiles
                    BPMNDesignerPackages.TabProfiles.WinProfiles oProfilesWin =
                        (BPMNDesignerPackages.TabProfiles.WinProfiles)tDTE.Windows.Item(global::TeldeRa.Properties.Resource.zProfiles).Object;
                    // Copies the profiles window's change flag into the field so the decision
                    // below can combine it with the other two windows.
                    iHasChangeProfiles = oProfilesWin.BraveniaDesignerProfiles.HasChange;
                    #endregion

                    #region Sincronizar Attributes
                    //WinAttributes
                    BPMNDesignerPackages.TabAttributes.WinAttributes oAttributesWin =
                        (BPMNDesignerPackages.TabAttributes.WinAttributes)tDTE.Windows.Item(global::TeldeRa.Properties.Resource.zAttributes).Object;

                    // The attributes window's change flag, handled like the profiles flag.
                    iHasChangeAttributes = oAttributesWin.BraveniaDesignerAttributes.HasChange;
                    // Assigning with = replaces any delegate set on an earlier paint. The
                    // attributes control then calls back into this diagram's
                    // GetXmlBusinessProcess.
                    oAttributesWin.BraveniaDesignerAttributes.GetXmlBusinessProcess = new Bravenia.LorneZa.CommonControls.ucAttributes.GetXmlBusinessProcessDelegate(GetXmlBusinessProcess);
                    #endregion

                    #region Servers Syncronization

                    BPMNDesignerPackages.ServersExplorer.WinServersExplorer oSrvExpWin =
                        (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)tDTE.Windows.Item(global::TeldeRa.Properties.Resource.zServerExplorer).Object;
                    // The servers explorer's change flag takes part in the reset below but does
                    // not open any window of its own.
                    iHasSynchronize = oSrvExpWin.DesignerServerExplorer.HasChange;

                    #endregion

                    // For example, profiles changed (1) and attributes unchanged (0): only the
                    // second ShowWindow runs, and then all three flags are cleared.
                    if (iHasChangeProfiles == 1 || iHasChangeAttributes == 1 || iHasSynchronize == 1)
                    {
                        BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner;
                        oSrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                        // The GUID passed here is the same one the Panels region passes to
                        // ShowWindowInit for its third window.
                        if (iHasChangeAttributes == 1)
                            oSrvDesigner.ShowWindow("593A0A12-C0CD-44C6-A267-9D96920DD5F4", false);
                        if (iHasChangeProfiles == 1)
                            oSrvDesigner.ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);

                        oSrvDesigner = null;

                        // Both the fields and the windows' own HasChange values are cleared, so a
                        // single change triggers ShowWindow only once.
                        iHasChangeProfiles = 0;
                        iHasChangeAttributes = 0;
                        iHasSynchronize = 0;

                        oProfilesWin.BraveniaDesignerProfiles.HasChange = 0;
                        oAttributesWin.BraveniaDesignerAttributes.HasChange = 0;
                        oSrvExpWin.DesignerServerExplorer.HasChange = 0;
                    }
                    oProfilesWin = null;
                    oAttributesWin = null;
                }
                catch (Exception)
                {
                }

                #endregion

                #region Si apertura por primera vez el Proceso

                // First-opening branch: the loading flag is 0, the model is top-level (ParentLevel
                // 0) and ProcessImage is false. A ParentLevel above 0 falls through to the
                // sub-process branch, and anything else goes to the final else.
                if (iLoadPofilesAtributes == 0 && ((DesignerModel)ModelElement).ParentLevel == 0 && ProcessImage == false)
                {
                    ///***** Cargar Propiedades desde el ModelElement
                    EnvDTE.DTE tDTE1 = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
                    // Lanza excepción cuando se maximiza el visual studio en las ventanas secundarias 
                    // y se realiza una copia del diagram con la funcionalidad de Save.
                    BPMNDesignerPackages.ServersExplorer.WinServersExplorer oServerWin =
                        (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)tDTE1.Windows.Item(global::TeldeRa.Properties.Resource.zServerExplorer).Object;
                    // The profile and attribute load only runs while the servers explorer reports
                    // a full process opening. The flag is cleared at once so a repaint does not
                    // load them again.
                    if (oServerWin.IsFullProcessOpening)
                    {
                        oServerWin.IsFullProcessOpening = false;
                        /* WinDocumentation, es lanzado antes de habrir el proceso (.pbpx)*/
                        #region Load Profiles
                        XmlDocument oXmlProfiles = new XmlDocument();/* Participants Profiles*/
                        // oProfiles, oListProfiles and oProfile collect the participant profiles
                        // before they are pushed into the profiles tree in one call.
                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles oProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles();
                        List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile> oListProfiles = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile>();
                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile oProfile = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile();
                        BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;

                        /****** Cargar los perfiles de los participantes ******/
                        if (((DesignerModel)ModelElement).Participants != "")
                        {
                            // Repeats the ParentLevel 0 test that already admitted this branch, so
                            // inside this branch it holds.
                            if (((DesignerModel)ModelElement).ParentLevel == 0)
                            {
                                // Participants holds an XML document. Every Participant element at
                                // any depth becomes one profile.
                                oXmlProfiles.LoadXml(((DesignerModel)ModelElement).Participants);
                                XmlNodeList oNodeList = oXmlProfiles.SelectNodes("//Participant");

                                foreach (XmlNode oNode in oNodeList)
                                {
                                    oProfile = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile();
                                    // Id, Definition and, when Documentation is present, each
                                    // language's LanguageId, Description and Default are required.
                                    // A missing one throws a NullReferenceException that is not
                                    // caught in this part of the method.
                                    oProfile.ProfId = oNode.SelectSingleNode("Id").InnerText;

                                    /****** Set Profile Description ******/
                                    oProfile.Documentation = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentation();
                                    List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage> oListDescription = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage>();
                                    JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage oProfileDescription;
                                    XmlDocument oXmlDocument = new XmlDocument();
                                    // A participant without a Documentation element keeps an empty
                                    // Documentation object with Languages left unset.
                                    if (oNode.SelectSingleNode("Documentation") != null)
                                    {
                                        oXmlDocument.LoadXml(oNode.SelectSingleNode("Documentation").OuterXml);
                                        // Each child of Documentation/Languages becomes one
                                        // description, so a participant with two language children
                                        // ends with a Languages array of length 2.
                                        foreach (XmlNode oNodeTemp in oXmlDocument.SelectSingleNode("Documentation/Languages").ChildNodes)
                                        {
                                            oProfileDescription = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage();
                                            oProfileDescription.IdLanguage = oNodeTemp.SelectSingleNode("LanguageId").InnerText;
                                            oProfileDescription.Description = oNodeTemp.SelectSingleNode("Description").InnerText;
                                            // Default is parsed as an integer under the es-ES
                                            // culture set above, so a non-numeric value throws a
                                            // FormatException here.
                                            oProfileDescription.Default = int.Parse(oNodeTemp.SelectSingleNode("Default").InnerText);
                                            oListDescription.Add(oProfileDescription);
                                        }
                                        oProfile.Documentation.Languages = oListDescription.ToArray();
                                    }

                                    /******  Set Profile Xml Definition ******/
                                    oProfile.ProfXmlDefinition = oNode.SelectSingleNode("Definition").InnerXml;

                                    oListProfiles.Add(oProfile);
                                    oProfile = null;
                                } //end foreach

                                // Profiles are handed to the designer service as an array, in
                                // document order.
                                oProfiles.Items = oListProfiles.ToArray();

                                //***** Syncronizing Profiles in the TreeView
                                oSrvDesigner.FillTreeViewProfiles(oProfiles);
                                oSrvDesigner = null;
                            }
                        }
                        else
                        {
                            // With no participants stored in the model, an empty profile set is
                            // only pushed when the designer service reports no profile for this
                            // store, so existing profiles are not overwritten.
                            if (!oSrvDesigner.HasAnyProfile(this.Store))
                            {
                                oProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles();
                                oProfiles.Items = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile>().ToArray();
                                oSrvDesigner.FillTreeViewProfiles(oProfiles);
                            }
                            oSrvDesigner = null;
                        }

                        oDesignerModel = null;
                        oXmlProfiles = null;
                        oListProfiles = null;
                        oProfiles = null;
                        oProfile = null;

                        //Enviando la notificación al NodeStyleReports que se debe buscar por los profiles de la forma recibida.
                        EnvDTE.DTE tDTEProfiles = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
                        BPMNDesignerPackages.TabProfiles.WinProfiles oProfilesWinStyleNode =
                        (BPMNDesignerPackages.TabProfiles.WinProfiles)tDTEProfiles.Windows.Item(global::TeldeRa.Properties.Resource.zProfiles).Object;
                        // Clears the profiles control's InitialActivities after profiles are
                        // reloaded.
                        oProfilesWinStyleNode.BraveniaDesignerProfiles.InitialActivities = null;
                        tDTEProfiles = null;
                        oProfilesWinStyleNode = null;
                        #endregion

                        #region Load Attributes
                        // Re-reads the model because oDesignerModel was set to null a few lines
                        // above.
                        oDesignerModel = (DesignerModel)ModelElement;

                        /****** Cargar los Attributes ******/
                        List<JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute> oListAttributes = new List<JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute>();
                        // An empty Attributes string goes to the default-attribute path instead of
                        // parsing.
                        if (((DesignerModel)ModelElement).Attributes != "")
                        {
                            if (((DesignerModel)ModelElement).ParentLevel == 0)
                            {
                                // Every '@' character is removed from the attributes XML before
                                // parsing, so a stored "@Id" is read as "Id".
                                oXml.LoadXml(((DesignerModel)ModelElement).Attributes.Replace("@", ""));
                                XmlNodeList oNodeList = oXml.SelectNodes("//Attribute");

                                foreach (XmlNode oNode in oNodeList)
                                {
                                    AttributesAttribute oAttributesLoad = new AttributesAttribute();
                                    List<AttributesAttributeDescriptionLanguage> oListDescription = new List<AttributesAttributeDescriptionLanguage>();
                                    oAttributesLoad.Id = oNode.SelectSingleNode("Id").InnerText;
                                    // Each attribute must have a Descriptions element. Its
                                    // Language children supply the per-language Id and Description
                                    // pairs.
                                    XmlNodeList oLanguageList = oNode.SelectSingleNode("Descriptions").SelectNodes("Language");
                                    foreach (XmlNode oLanguageNode in oLanguageList)
                                    {
                                        // Each language pass replaces Description with a new
                                        // object. The collected languages are attached after the
                                        // loop from oListDescription.
                                        oAttributesLoad.Description = new AttributesAttributeDescription();
                                        AttributesAttributeDescriptionLanguage oAttributesLoadDescriptionLanguage = new AttributesAttributeDescriptionLanguage();
                                        oAttributesLoadDescriptionLanguage.IdLanguage = oLanguageNode.SelectSingleNode("Id").InnerText;
                                        oAttributesLoadDescriptionLanguage.Description = oLanguageNode.SelectSingleNode("Description").InnerText;
                                        oListDescription.Add(oAttributesLoadDescriptionLanguage);
                                        oAttributesLoadDescriptionLanguage = null;
                                    }
                                    oAttributesLoad.Description.Languages = oListDescription.ToArray();
                                    // DataType is parsed as an integer, while SaveLog,
                                    // VisibleFilterInbox and OwnAttributeProcess must read "True"
                                    // or "False" in any letter case.
                                    oAttributesLoad.DataType = int.Parse(oNode.SelectSingleNode("DataType").InnerText);
                                    oAttributesLoad.SaveLog = bool.Parse(oNode.SelectSingleNode("SaveLog").InnerText);
                                    oAttributesLoad.VisibleFilterInbox = bool.Parse(oNode.SelectSingleNode("VisibleFilterInbox").InnerText);
                                    oAttributesLoad.OwnAttributeProcess = bool.Parse(oNode.SelectSingleNode("OwnAttributeProcess").InnerText);

                                    oListAttributes.Add(oAttributesLoad);
                                    oAttributesLoad = null;
                                    oListDescription = null;
                                }
                                // The parsed attributes replace oAttributes.Items and are pushed
                                // into the attributes grid in one call.
                                oAttributes.Items = oListAttributes.ToArray();

                                BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerAttributes = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                                oSrvDesignerAttributes.FillDataGridAttributes(oAttributes);
                                oSrvDesignerAttributes = null;
                            }
                        }
                        else
                        {
                            BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerAttributes = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                            // Defaults are loaded only while the grid holds 6 or fewer attributes:
                            // a count of 4 loads SetDefaultAttributesAll, a count of 7 leaves the
                            // grid untouched.
                            if (oSrvDesignerAttributes.GetCantAttributes() <= 6)
                            {
                                JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute[] oNodeListLocal;
                                oNodeListLocal = SetDefaultAttributesAll();
                                oAttributes.Items = oNodeListLocal;
                                oSrvDesignerAttributes.FillDataGridAttributes(oAttributes);
                            }
                            oSrvDesignerAttributes = null;
                        }
                        oListAttributes = null;
                        #endregion
                    }

                    /****** Mostrar las ventanas del business process ******/
                    #region Panels

                    BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerPanels = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                    // Opens four tool windows. The second GUID is the object kind searched for at
                    // the start of the server sync, and the last two match the GUIDs passed to
                    // ShowWindow above.
                    oSrvDesignerPanels.ShowWindowInit("B6CCDEF8-ECC7-4FD5-B6F9-C04C7BAA3118", false);
                    oSrvDesignerPanels.ShowWindowInit("F12EB551-B64D-4DE8-BA10-B3BC8B0C5DDE", false);
                    oSrvDesignerPanels.ShowWindowInit("593A0A12-C0CD-44C6-A267-9D96920DD5F4", false);
                    oSrvDesignerPanels.ShowWindowInit("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
                    oSrvDesignerPanels = null;
                    #endregion
                    #region Update Originator

                    // Only the first window whose Kind is "document" in any letter case is
                    // considered. The loop breaks there whether or not the name is changed.
                    for (int m = 1; m <= tDTE.Windows.Count; m++)
                    {
                        if (tDTE.Windows.Item(m).Kind.ToLower() == "document")
                        {
                            // A model that already has a name keeps it. Only an empty Name is
                            // filled in.
                            if (((DesignerModel)ModelElement).Name != "")
                            {
                                break;
                            }

                            // The name assignment gets its own undo-free transaction because the
                            // model can only be changed inside a transaction. The name comes from
                            // the project owning that document window.
                            base.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
                            this.Store.TransactionManager.BeginTransaction("diagram  on paint");
                            ((DesignerModel)ModelElement).Name = tDTE.Windows.Item(m).Project.Name;
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            base.Store.UndoManager.UndoState = UndoState.Enabled;
                            break;
                        }//end if
                    }
                    #endregion

                    // These locals are dropped once loading is finished. The final else branch
                    // re-reads oDesignerModel only when its attribute grid is empty.
                    oDesignerModel = null;
                    oXml = null;
                    oAttributes = null;
                    // Validates the model with the Menu validation categories before SaveStore
                    // persists the store.
                    ValidationContext validationContext = new ValidationContext(ValidationCategories.Menu, ModelElement);
                    SaveStore(validationContext);
                    validationContext = null;

                    EnvDTE.DTE tDTEProfilesFull = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
                    BPMNDesignerPackages.ServersExplorer.WinServersExplorer oServerWinISOpen =
                        (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)tDTEProfilesFull.Windows.Item(global::TeldeRa.Properties.Resource.zServerExplorer).Object;
                    // The full-opening flag is cleared again here, even when the profile load
                    // above was skipped because it was already false.
                    oServerWinISOpen.IsFullProcessOpening = false;
                    // Set the Process Information to Documentation panel
                    if (solutionFullName != ((EnvDTE._Solution)((EnvDTE._DTE)tDTE).Solution).FullName)
                    {
                        //Set Properties to Documentation window
                        BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner =
                        Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                        DesignerModel oDesignerModelDocumentation = ModelElement as DesignerModel;
                        // Clears the documentation variables, then shows a section for guidprocess
                        // with empty documentation, and then the section for the current model's
                        // Id, Documentation and Name.
                        oSrvDesigner.ClearDocumentationVariables();
                        oSrvDesigner.ShowDocumentatioSection(this.Store, guidprocess, "", "TeldeRaDiagram", 1, "");
                        oSrvDesigner.ShowDocumentatioSection(this.Store, oDesignerModelDocumentation.Id, oDesignerModelDocumentation.Documentation, "TeldeRaDiagram", 1, oDesignerModelDocumentation.Name);

                        // Records this diagram's Id in guidprocess and the current solution path,
                        // which the server sync and the solution check use on later paints.
                        iLoadPofilesAtributes = 0;
                        guidprocess = this.Id;
                        // When the solution is unchanged, the else branch below sets
                        // iLoadMainProcess to 0 instead, which lets the sub-process branch load
                        // the main process again on a later paint.
                        solutionFullName = tDTE.Solution.FullName;
                        oDesignerModelDocumentation = null;
                        oSrvDesigner = null;
                    }
                    else
                        iLoadMainProcess = 0;
                }
                #endregion
                else if (iLoadPofilesAtributes == 0 && ((DesignerModel)ModelElement).ParentLevel > 0 && ProcessImage == false)
                {
                    // Sub-process branch: skipped while a BPMN element save is in progress, and
                    // only when iLoadMainProcess is 0, so the main process is read at most once
                    // until that flag is reset.
                    if (!DesignerBPMNElement.IsSaving() && iLoadMainProcess == 0)
                    {
                        // The as cast gives null instead of throwing if the service is not a DTE,
                        // and the branch is then skipped.
                        EnvDTE.DTE tDTEProfilesFull = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
                        if (tDTEProfilesFull != null)
                        {
                            BPMNDesignerPackages.ServersExplorer.WinServersExplorer oServerWinISOpen =
                                (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)tDTEProfilesFull.Windows.Item(global::TeldeRa.Properties.Resource.zServerExplorer).Object;
                            // As in the first-opening branch, the load only happens during a full
                            // process opening, and the flag is cleared before any file work
                            // starts.
                            if (oServerWinISOpen.IsFullProcessOpening)
                            {
                                oServerWinISOpen.IsFullProcessOpening = false;
                                // The loop has no break, so each item in the first project whose
                                // name ends with ".pbpx" (a case-sensitive test) is loaded in
                                // turn.
                                foreach (ProjectItem tProjectItem in tDTEProfilesFull.Solution.Projects.Item(1).ProjectItems)
                                {
                                    if (tProjectItem.Name.EndsWith(".pbpx"))
                                    {
                                        // Setting iLoadMainProcess to 1 closes this branch until
                                        // the first-opening branch's else resets it to 0.
                                        iLoadMainProcess = 1;
                                        if (tProjectItem != null)
                                        {
                                            string fileName = tProjectItem.Properties.Item("FullPath").Value.ToString();
                                            // The diagram file is expected beside the model file
                                            // with ".diagram" appended, so Main.pbpx pairs with
                                            // Main.pbpx.diagram.
                                            string diagramName = fileName + ".diagram";

                                            // The main process is loaded into a separate store so
                                            // the open designer's store is not touched. Both the
                                            // store and the transaction are disposed by the using
                                            // blocks, and the transaction is never committed
                                            // because the model is only read.
                                            using (Microsoft.VisualStudio.Modeling.Store tempStore = new Microsoft.VisualStudio.Modeling.Store(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
                                            {
                                                using (Transaction trans = tempStore.TransactionManager.BeginTransaction("a"))
                                                {
                                                    // Loads both the model file and its diagram file
                                                    // into the temporary store.
                                                    DesignerModel BPModel = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(tempStore, fileName, diagramName, null, null);
                                                    // A failed load yields no profile or attribute work,
                                                    // but iLoadMainProcess stays 1.
                                                    if (BPModel != null && BPModel.Store != null)
                                                    {
                                                        XmlDocument oXmlProfiles = new XmlDocument();/* Participants Profiles*/
                                                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles oProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles();
                                                        List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile> oListProfiles = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile>();
                                                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile oProfile = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile();
                                                        BPMNDesignerPackages.Service.ISrvDesigner oSrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;

                                                        /****** Cargar los perfiles de los participantes ******/
                                                        if (BPModel.Participants != "")
                                                        {
                                                            // Profiles of the loaded main model are parsed only
                                                            // when that model is itself top-level.
                                                            if (BPModel.ParentLevel == 0)
                                                            {
                                                                oXmlProfiles.LoadXml(BPModel.Participants);
                                                                XmlNodeList oNodeList = oXmlProfiles.SelectNodes("//Participant");

                                                                foreach (XmlNode oNode in oNodeList)
                                                                {
                                                                    oProfile = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile();
                                                                    oProfile.ProfId = oNode.SelectSingleNode("Id").InnerText;

                                                                    /****** Set Profile Description ******/
                                                                    oProfile.Documentation = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentation();
                                                                    List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage> oListDescription = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage>();
                                                                    JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage oProfileDescription;
                                                                    XmlDocument oXmlDocument = new XmlDocument();
                                                                    if (oNode.SelectSingleNode("Documentation") != null)
                                                                    {
                                                                        oXmlDocument.LoadXml(oNode.SelectSingleNode("Documentation").OuterXml);
                                                                        foreach (XmlNode oNodeTemp in oXmlDocument.SelectSingleNode("Documentation/Languages").ChildNodes)
                                                                        {
                                                                            oProfileDescription = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage();
                                                                            oProfileDescription.IdLanguage = oNodeTemp.SelectSingleNode("LanguageId").InnerText;
                                                                            oProfileDescription.Description = oNodeTemp.SelectSingleNode("Description").InnerText;
                                                                            oProfileDescription.Default = int.Parse(oNodeTemp.SelectSingleNode("Default").InnerText);
                                                                            oListDescription.Add(oProfileDescription);
                                                                        }
                                                                        oProfile.Documentation.Languages = oListDescription.ToArray();
                                                                    }

                                                                    /******  Set Profile Xml Definition ******/
                                                                    oProfile.ProfXmlDefinition = oNode.SelectSingleNode("Definition").InnerXml;

                                                                    oListProfiles.Add(oProfile);
                                                                    oProfile = null;
                                                                } //end foreach

                                                                // The main process's participants become the
                                                                // profiles shown in the tree, in document order.
                                                                oProfiles.Items = oListProfiles.ToArray();

                                                                oSrvDesigner.FillTreeViewProfiles(oProfiles);
                                                                oSrvDesigner = null;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The profile check is made against this diagram's
                                                            // store, not the temporary store holding the main
                                                            // process.
                                                            if (!oSrvDesigner.HasAnyProfile(this.Store))
                                                            {
                                                                oProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles();
                                                                oProfiles.Items = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile>().ToArray();
                                                                oSrvDesigner.FillTreeViewProfiles(oProfiles);
                                                            }
                                                            oSrvDesigner = null;
                                                        }

                                                        oXmlProfiles = null;
                                                        oListProfiles = null;
                                                        oProfiles = null;
                                                        oProfile = null;

                                                        EnvDTE.DTE tDTEProfiles = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
                                                        BPMNDesignerPackages.TabProfiles.WinProfiles oProfilesWinStyleNode =
                                                        (BPMNDesignerPackages.TabProfiles.WinProfiles)tDTEProfiles.Windows.Item(global::TeldeRa.Properties.Resource.zProfiles).Object;
                                                        // As in the first-opening branch, InitialActivities
                                                        // is cleared after the profiles are reloaded.
                                                        oProfilesWinStyleNode.BraveniaDesignerProfiles.InitialActivities = null;
                                                        tDTEProfiles = null;
                                                        oProfilesWinStyleNode = null;

                                                        /****** Cargar los Attributes ******/
                                                        List<JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute> oListAttributes = new List<JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute>();
                                                        if (BPModel.Attributes != "")
                                                        {
                                                            if (BPModel.ParentLevel == 0)
                                                            {
                                                                // The main process's attribute XML is read into the
                                                                // shared oXml, with every '@' removed as in the
                                                                // first-opening branch.
                                                                oXml.LoadXml(BPModel.Attributes.Replace("@", ""));
                                                                XmlNodeList oNodeList = oXml.SelectNodes("//Attribute");

                                                                foreach (XmlNode oNode in oNodeList)
                                                                {
                                                                    AttributesAttribute oAttributesLoad = new AttributesAttribute();
                                                                    List<AttributesAttributeDescriptionLanguage> oListDescription = new List<AttributesAttributeDescriptionLanguage>();
                                                                    oAttributesLoad.Id = oNode.SelectSingleNode("Id").InnerText;
                                                                    XmlNodeList oLanguageList = oNode.SelectSingleNode("Descriptions").SelectNodes("Language");
                                                                    foreach (XmlNode oLanguageNode in oLanguageList)
                                                                    {
                                                                        AttributesAttributeDescriptionLanguage oAttributesLoadDescriptionLanguage = new AttributesAttributeDescriptionLanguage();
                                                                        oAttributesLoadDescriptionLanguage.IdLanguage = oLanguageNode.SelectSingleNode("Id").InnerText;
                                                                        oAttributesLoadDescriptionLanguage.Description = oLanguageNode.SelectSingleNode("Description").InnerText;
                                                                        oListDescription.Add(oAttributesLoadDescriptionLanguage);
                                                                        oAttributesLoadDescriptionLanguage = null;
                                                                    }
                                                                    // Description is created once after the language
                                                                    // loop, so an attribute with no Language children
                                                                    // still gets an empty Languages array.
                                                                    oAttributesLoad.Description = new AttributesAttributeDescription();
                                                                    oAttributesLoad.Description.Languages = oListDescription.ToArray();
                                                                    oAttributesLoad.DataType = int.Parse(oNode.SelectSingleNode("DataType").InnerText);
                                                                    oAttributesLoad.SaveLog = bool.Parse(oNode.SelectSingleNode("SaveLog").InnerText);
                                                                    oAttributesLoad.VisibleFilterInbox = bool.Parse(oNode.SelectSingleNode("VisibleFilterInbox").InnerText);
                                                                    oAttributesLoad.OwnAttributeProcess = bool.Parse(oNode.SelectSingleNode("OwnAttributeProcess").InnerText);

                                                                    oListAttributes.Add(oAttributesLoad);
                                                                    oAttributesLoad = null;
                                                                    oListDescription = null;
                                                                }
                                                                oAttributes.Items = oListAttributes.ToArray();

                                                                BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerAttributes = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                                                                oSrvDesignerAttributes.FillDataGridAttributes(oAttributes);
                                                                oSrvDesignerAttributes = null;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerAttributes = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                                                            // The same threshold as the first-opening branch: 6
                                                            // or fewer attributes in the grid means the defaults
                                                            // are loaded.
                                                            if (oSrvDesignerAttributes.GetCantAttributes() <= 6)
                                                            {
                                                                oAttributes.Items = SetDefaultAttributesAll();
                                                                oSrvDesignerAttributes.FillDataGridAttributes(oAttributes);
                                                            }
                                                            oSrvDesignerAttributes = null;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Runs for every other state, such as ProcessImage being true or a non-zero
                    // loading flag. It only refills the attribute grid and profile tree when the
                    // designer service reports them empty.
                    BPMNDesignerPackages.Service.ISrvDesigner oSrvDesignerLoad = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(BPMNDesignerPackages.Service.SSrvDesigner)) as BPMNDesignerPackages.Service.ISrvDesigner;
                    // Attributes are reloaded only when the grid holds none; a grid with even one
                    // attribute is left as is.
                    if (oSrvDesignerLoad.GetCantAttributes() == 0)
                    {
                        oDesignerModel = (DesignerModel)ModelElement;

                        /****** Cargar los Attributes ******/
                        List<JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute> oListAttributes = new List<JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute>();
                        // oDesignerModel here is the same ModelElement cast made at the start of
                        // the method.
                        if (oDesignerModel.Attributes != "")
                        {
                            if (oDesignerModel.ParentLevel == 0)
                            {
                                // Parsing follows the same rules as the other branches: '@'
                                // removed, one attribute per Attribute element.
                                oXml.LoadXml(oDesignerModel.Attributes.Replace("@", ""));
                                XmlNodeList oNodeList = oXml.SelectNodes("//Attribute");

                                foreach (XmlNode oNode in oNodeList)
                                {
                                    AttributesAttribute oAttributesLoad = new AttributesAttribute();
                                    List<AttributesAttributeDescriptionLanguage> oListDescription = new List<AttributesAttributeDescriptionLanguage>();
                                    oAttributesLoad.Id = oNode.SelectSingleNode("Id").InnerText;
                                    XmlNodeList oLanguageList = oNode.SelectSingleNode("Descriptions").SelectNodes("Language");
                                    foreach (XmlNode oLanguageNode in oLanguageList)
                                    {
                                        // As in the first-opening branch, Description is recreated
                                        // on each language pass and receives the collected
                                        // languages after the loop.
                                        oAttributesLoad.Description = new AttributesAttributeDescription();
                                        AttributesAttributeDescriptionLanguage oAttributesLoadDescriptionLanguage = new AttributesAttributeDescriptionLanguage();
                                        oAttributesLoadDescriptionLanguage.IdLanguage = oLanguageNode.SelectSingleNode("Id").InnerText;
                                        oAttributesLoadDescriptionLanguage.Description = oLanguageNode.SelectSingleNode("Description").InnerText;
                                        oListDescription.Add(oAttributesLoadDescriptionLanguage);
                                        oAttributesLoadDescriptionLanguage = null;
                                    }
                                    oAttributesLoad.Description.Languages = oListDescription.ToArray();
                                    oAttributesLoad.DataType = int.Parse(oNode.SelectSingleNode("DataType").InnerText);
                                    oAttributesLoad.SaveLog = bool.Parse(oNode.SelectSingleNode("SaveLog").InnerText);
                                    oAttributesLoad.VisibleFilterInbox = bool.Parse(oNode.SelectSingleNode("VisibleFilterInbox").InnerText);
                                    oAttributesLoad.OwnAttributeProcess = bool.Parse(oNode.SelectSingleNode("OwnAttributeProcess").InnerText);

                                    oListAttributes.Add(oAttributesLoad);
                                    oAttributesLoad = null;
                                    oListDescription = null;
                                }
                                oAttributes.Items = oListAttributes.ToArray();
                                oSrvDesignerLoad.FillDataGridAttributes(oAttributes);
                            }
                        }
                        else if (oSrvDesignerLoad.GetCantAttributes() <= 6)
                        {
                            // Reached when the model stores no attributes and the grid count,
                            // re-read from the service, is 6 or fewer.
                            oAttributes.Items = SetDefaultAttributesAll();
                            oSrvDesignerLoad.FillDataGridAttributes(oAttributes);
                        }
                    }

                    // In this branch oDesignerModel still holds the cast from the start of the
                    // method, because the lines that null it belong to the first-opening branch.
                    if (!oSrvDesignerLoad.HasAnyProfile(this.Store))
                    {
                        XmlDocument oXmlProfiles = new XmlDocument();
                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles oProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles();
                        List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile> oListProfiles = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile>();
                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile oProfile = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile();

                        /****** Cargar los perfiles de los participantes ******/
                        if (oDesignerModel.Participants != "")
                        {
                            if (oDesignerModel.ParentLevel == 0)
                            {
                                // Participants are parsed into profiles exactly as in the
                                // first-opening branch, and only for a top-level model.
                                oXmlProfiles.LoadXml(oDesignerModel.Participants);
                                XmlNodeList oNodeList = oXmlProfiles.SelectNodes("//Participant");

                                foreach (XmlNode oNode in oNodeList)
                                {
                                    oProfile = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile();
                                    oProfile.ProfId = oNode.SelectSingleNode("Id").InnerText;

                                    /****** Set Profile Description ******/
                                    oProfile.Documentation = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentation();
                                    List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage> oListDescription = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage>();
                                    JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage oProfileDescription;
                                    XmlDocument oXmlDocument = new XmlDocument();
                                    if (oNode.SelectSingleNode("Documentation") != null)
                                    {
                                        oXmlDocument.LoadXml(oNode.SelectSingleNode("Documentation").OuterXml);
                                        foreach (XmlNode oNodeTemp in oXmlDocument.SelectSingleNode("Documentation/Languages").ChildNodes)
                                        {
                                            oProfileDescription = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage();
                                            oProfileDescription.IdLanguage = oNodeTemp.SelectSingleNode("LanguageId").InnerText;
                                            oProfileDescription.Description = oNodeTemp.SelectSingleNode("Description").InnerText;
                                            oProfileDescription.Default = int.Parse(oNodeTemp.SelectSingleNode("Default").InnerText);
                                            oListDescription.Add(oProfileDescription);
                                        }
                                        oProfile.Documentation.Languages = oListDescription.ToArray();
                                    }

                                    /******  Set Profile Xml Definition ******/
                                    oProfile.ProfXmlDefinition = oNode.SelectSingleNode("Definition").InnerXml;

                                    oListProfiles.Add(oProfile);
                                    oProfile = null;
                                } //end foreach

                                oProfiles.Items = oListProfiles.ToArray();
                                oSrvDesignerLoad.FillTreeViewProfiles(oProfiles);
                            }
                        }
                        else
                        {
                            // With no stored participants, an empty profile set is prepared and
                            // pushed only if the service still reports no profile for this store.
                            oProfiles = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles();
                            oProfiles.Items = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile>().ToArray();
                            if (!oSrvDesignerLoad.HasAnyProfile(this.Store))
                            {
                                oSrvDesignerLoad.FillTreeViewProfiles(oProfiles);
                            }
                        }

                        oSrvDesignerLoad = null;
                        oDesignerModel = null;
                        oXmlProfiles = null;
                        oListProfiles = null;
                        oProfiles = null;
                        oProfile = null;

                        // Clears InitialActivities on the profiles control, as the other branches
                        // do after reloading profiles.
                        EnvDTE.DTE tDTEProfiles = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
                        BPMNDesignerPackages.TabProfiles.WinProfiles oProfilesWinStyleNode =
                        (BPMNDesignerPackages.TabProfiles.WinProfiles)tDTEProfiles.Windows.Item(global::TeldeRa.Properties.Resource.zProfiles).Object;
                        oProfilesWinStyleNode.BraveniaDesignerProfiles.InitialActivities = null;
                        tDTEProfiles = null;
                        oProfilesWinStyleNode = null;
                    }
                    // Set after every paint that takes this branch. It blocks the sub-process
                    // branch until a first-opening paint in an unchanged solution resets it to 0.
                    iLoadMainProcess = 1;
                }
            }
        }
    }
}
