/*
 * Registers the process designer's context-menu commands and decides, from what is selected on the
 * diagram, when each one is shown and what it does when clicked. GetMenuCommands takes the base
 * class's command list and appends one DynamicStatusMenuCommand per command id; each pairs a
 * status handler, which the shell calls before showing the menu, with a click handler. Nearly
 * every status handler starts the command hidden and disabled, then turns it on when the current
 * selection holds a given shape type. The click handlers walk the same selection and act through
 * the designer service, the DTE automation object or the modeling store of the selected element.
 * The two #define symbols only switch conditional sections within this file.
 */
#define LOGLEVEL1
#define LOGINFO
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Globalization;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using BPMNDesignerPackages.Service;
using Jalrevik.TeldeRa.XPDL;
using Jalrevik.TeldeRa.Parser;
using System.Collections;
using Microsoft.VisualStudio.Shell;
using EnvDTE;
using BPMNDesignerPackages.TabProfiles;
using Microsoft.VisualStudio;
using System.Web;
using Microsoft.VisualStudio.TextTemplating.VSHost;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell.Interop;
using IServiceProvider = System.IServiceProvider;


namespace Jalrevik.TeldeRa
{
    internal partial class TeldeRaCommandSet : TeldeRaCommandSetBase
    {
        #region ConstructorAndGlobalVariables
        private List<ProfilesProfile> m_oListProfiles;
        private List<AttributesAttribute> m_oListArt;
        private Dictionary<string, string> m_GuidsChanges;
        private int m_iLastIdentity;
        private string m_FullName;

        public TeldeRaCommandSet(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
        #endregion

        #region DefinitionCommandSet
		#region Command set guids
		// These GUIDs must match the guids in the .vsct file.
		public Guid guidcmdAddToPrf = new Guid("EC120F9A-9E7F-469d-8D61-F4E2A97E5725"); // this guid must match the guid in the .vsct file
		public const int AddToPrfID = 0x810;  // this id must match the id in the .vsct file
        public Guid guidcmdAddToPrfNew = new Guid("EC120F9A-9E7F-469d-8D61-F4E2A97E5750"); // this guid must match the guid in the .vsct file
		public const int AddToPrfIDNew = 0x850;  // this id must match the id in the .vsct file
		public Guid guidcmdAlign = new Guid("8eef4054-7e3e-4c19-806e-a1941f669b12"); // this guid must match the guid in the .vsct file
		/// <summary>
		/// The nine alignment and sizing commands below all use guidcmdAlign and are told apart
		/// only by their ids, so a new one needs its own unused id under that guid.
		/// </summary>
		public const int AddAlignTop = 0x7900;  // this id must match the id in the .vsct file
		public const int AddAlignMiddle = 0x7901;  // this id must match the id in the .vsct file
		public const int AddAlignBottom = 0x7902;  // this id must match the id in the .vsct file
		public const int AddAlignLeft = 0x7903;  // this id must match the id in the .vsct file
		public const int AddAlignCenter = 0x7904;  // this id must match the id in the .vsct file
		public const int AddAlignRight = 0x7905;  // this id must match the id in the .vsct file
		public const int AddSameWidth = 0x7907;  // this id must match the id in the .vsct file
		public const int AddSameHeight = 0x7908;  // this id must match the id in the .vsct file
		public const int AddSameSize = 0x7909;  // this id must match the id in the .vsct file
        public Guid guidcmdShowDefinition = new Guid("EC120F9A-9E7F-469d-8D61-F1E1A97E5936"); // this guid must match the guid in the .vsct file
        public const int ShowDefinitionID = 0x811;  // this id must match the id in the .vsct file
        public Guid guidcmdShowGrid = new Guid("EC120F9A-9E7F-470d-8D61-F4E2A97E5614"); // this guid must match the guid in the .vsct file
        public const int cmdShowGridID = 0x812;  // this id must match the id in the .vsct file
        public Guid guidcmdShowBR = new Guid("AC230F9A-9E7F-580d-8D61-F4E2A97E5715"); // this guid must match the guid in the .vsct file
        public const int cmdShowBRID = 0x813;  // this id must match the id in the .vsct file
        public Guid guidcmdExportImage = new Guid("AC230F9A-9E7F-580d-8D72-F4E2A97E5816"); // this guid must match the guid in the .vsct file
        public const int cmdExportImageID = 0x814;  // this id must match the id in the .vsct file
        public Guid guidcmdExportClip = new Guid("AC340F9A-9E7F-690d-8D83-F4E2A97E5816"); // this guid must match the guid in the .vsct file
        public const int cmdExportClipID = 0x815;  // this id must match the id in the .vsct file
        /// <summary>
        /// guidExportString and guidExport hold the same GUID text, one as a compile-time string
        /// and one as a Guid, so changing one means changing the other to match.
        /// </summary>
        public const string guidExportString = "93729CA4-F36F-4D5B-825C-2514F0086557";
        public static readonly Guid guidExport = new Guid("93729CA4-F36F-4D5B-825C-2514F0086557");
        /// <summary>
        /// Declared as uint, and cast to int when its CommandID is built in GetMenuCommands.
        /// </summary>
        public const uint cmdidExport = 24745;
        
        public Guid guidImportXPDL = new Guid("63577C03-3321-46FD-9562-58A700DDFC79"); // this guid must match the guid in the .vsct file
        public const int cmdidImportXPDL = 18873;  // this id must match the id in the .vsct file
        #endregion
        #endregion

        #region CommandSet

        private string szLogMessage = "";
        /// <summary>
        /// Log helper and message buffer kept on the instance for logging from this command set.
        /// </summary>
        BPMNSaveLog oSaveLog = new BPMNSaveLog();
        /// <summary>
        /// Takes the application domain's base directory, removes every occurrence of
        /// "PackagesToLoad" anywhere in that path (not just a final folder), then appends the log
        /// file name, so the log ends up beside the package folder rather than inside it.
        /// </summary>
        string const_LogPath = System.AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
        
        /// <summary>
        /// Builds the full list of context-menu commands the shell sees for this designer; the
        /// order of Add calls is the order they are registered, but their placement in the menu
        /// comes from the .vsct file.
        /// </summary>
        protected override IList<System.ComponentModel.Design.MenuCommand> GetMenuCommands()
        {
            // Starting from the base list keeps every command the base class registers; this
            // method only appends to it.
            IList<MenuCommand> menuCommands = base.GetMenuCommands();

            #region AddToProfile
            // Add-to-profile command: shown only when an activity shape is selected, and on click
            // adds non-automatic activities to the profile.
            DynamicStatusMenuCommand oAddToPrf = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayActionAct),
                        new EventHandler(this.OnPopUpMenuClickIN),
                        new CommandID(this.guidcmdAddToPrf, TeldeRaCommandSet.AddToPrfID));
            menuCommands.Add(oAddToPrf);
            #endregion

            #region AddToProfileNew
            // Second add-to-profile command with its own guid and id; its status logic matches the
            // first one, showing it whenever an activity shape is selected.
            DynamicStatusMenuCommand newAdd = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayActionActNew),
                        new EventHandler(this.OnPopUpMenuClickINNew),
                        new CommandID(this.guidcmdAddToPrfNew, TeldeRaCommandSet.AddToPrfIDNew));
            menuCommands.Add(newAdd);
            #endregion

            #region ShowDefinition
            // Show-definition command; its visibility is decided by OnPopUpMenuDisplayAction,
            // which accepts many shape types and the diagram itself.
            DynamicStatusMenuCommand newShowBR = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayAction),
                        new EventHandler(this.OnPopUpMenuClickShowDefinition),
                        new CommandID(this.guidcmdShowDefinition, TeldeRaCommandSet.ShowDefinitionID));
            menuCommands.Add(newShowBR);
            #endregion

            #region ShowGrid
            // Grid toggle, offered only when the diagram surface is among the selected items.
            DynamicStatusMenuCommand cmdShowGrid = new DynamicStatusMenuCommand(
                   new EventHandler(this.OnPopUpMenuDisplayActionGrid),
                   new EventHandler(this.OnPopUpMenuClickShowGrid),
                   new CommandID(this.guidcmdShowGrid, TeldeRaCommandSet.cmdShowGridID));
            menuCommands.Add(cmdShowGrid);
            #endregion

            #region ShowBR
            // Business-rule editor, offered only when an intermediate rule event shape is
            // selected.
            DynamicStatusMenuCommand newShowGrid = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayActionBR),
                        new EventHandler(this.OnPopUpMenuClickShowBR),
                        new CommandID(this.guidcmdShowBR, TeldeRaCommandSet.cmdShowBRID));
            menuCommands.Add(newShowGrid);
            #endregion

            #region Export
            // Image export, paired with the clipboard export registered further down.
            DynamicStatusMenuCommand cmdExportImage = new DynamicStatusMenuCommand(
                       new EventHandler(this.OnPopUpMenuDisplayActionExportImage),
                       new EventHandler(this.OnPopUpMenuClickExportImage),
                       new CommandID(this.guidcmdExportImage, TeldeRaCommandSet.cmdExportImageID));
            menuCommands.Add(cmdExportImage);
            #endregion

            #region Align
            // Every alignment and sizing command is created hidden and disabled, so none appears
            // until the shared status handler OnPopUpMenuDisplayActionAlign runs and sets them.
            DynamicStatusMenuCommand newAlignTop = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                        new EventHandler(this.OnPopUpMenuClickAlignTop),
                        new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddAlignTop));
            newAlignTop.Visible = false;
            newAlignTop.Enabled = false;
            menuCommands.Add(newAlignTop);

            DynamicStatusMenuCommand newAlignMiddle = new DynamicStatusMenuCommand(
                                    new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                                    new EventHandler(this.OnPopUpMenuClickAlignMiddle),
                                    new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddAlignMiddle));
            newAlignMiddle.Visible = false;
            newAlignMiddle.Enabled = false;
            menuCommands.Add(newAlignMiddle);

            DynamicStatusMenuCommand newAlignBottom = new DynamicStatusMenuCommand(
                                    new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                                    new EventHandler(this.OnPopUpMenuClickAlignBottom),
                                    new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddAlignBottom));
            newAlignBottom.Visible = false;
            newAlignBottom.Enabled = false;
            menuCommands.Add(newAlignBottom);

            DynamicStatusMenuCommand newAlignLeft = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                        new EventHandler(this.OnPopUpMenuClickAlignLeft),
                        new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddAlignLeft));
            newAlignLeft.Visible = false;
            newAlignLeft.Enabled = false;
            menuCommands.Add(newAlignLeft);

            DynamicStatusMenuCommand newAlignCenter = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                        new EventHandler(this.OnPopUpMenuClickAlignCenter),
                        new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddAlignCenter));
            newAlignCenter.Visible = false;
            newAlignCenter.Enabled = false;
            menuCommands.Add(newAlignCenter);

            DynamicStatusMenuCommand newAlignRight = new DynamicStatusMenuCommand(
                                    new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                                    new EventHandler(this.OnPopUpMenuClickAlignRight),
                                    new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddAlignRight));
            newAlignRight.Visible = false;
            newAlignRight.Enabled = false;
            menuCommands.Add(newAlignRight);

            DynamicStatusMenuCommand newSameWidth = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                        new EventHandler(this.OnPopUpMenuClickSameWidth),
                        new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddSameWidth));
            newSameWidth.Visible = false;
            newSameWidth.Enabled = false;
            menuCommands.Add(newSameWidth);

            DynamicStatusMenuCommand newSameHeight = new DynamicStatusMenuCommand(
                                    new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                                    new EventHandler(this.OnPopUpMenuClickSameHeight),
                                    new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddSameHeight));
            newSameHeight.Visible = false;
            newSameHeight.Enabled = false;
            menuCommands.Add(newSameHeight);

            DynamicStatusMenuCommand newSameSize = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnPopUpMenuDisplayActionAlign),
                        new EventHandler(this.OnPopUpMenuClickSameSize),
                        new CommandID(this.guidcmdAlign, TeldeRaCommandSet.AddSameSize));
            newSameSize.Visible = false;
            newSameSize.Enabled = false;
            menuCommands.Add(newSameSize);
            #endregion

            #region ExportClip
            // Clipboard export, with its own guid and id separate from the image export.
            DynamicStatusMenuCommand cmdExportClip = new DynamicStatusMenuCommand(
                       new EventHandler(this.OnPopUpMenuDisplayActionExportClip),
                       new EventHandler(this.OnPopUpMenuClickExportClip),
                       new CommandID(this.guidcmdExportClip, TeldeRaCommandSet.cmdExportClipID));
            menuCommands.Add(cmdExportClip);
            #endregion

            #region New Import/Export from XPDL
            // Import from XPDL; its status handler has an empty body, so visibility and enabled
            // state stay as the command was created.
            DynamicStatusMenuCommand mnuImportFromXPDL = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnStatusImportFromXpdl),
                        new EventHandler(this.OnMenuImportFromXpdl),
                        new CommandID(this.guidImportXPDL, TeldeRaCommandSet.cmdidImportXPDL));
            menuCommands.Add(mnuImportFromXPDL);

            // Export to XPDL uses the static guidExport and the uint id cast to int, unlike the
            // instance guid fields used by the other commands.
            DynamicStatusMenuCommand mnuExportToXPDLNP = new DynamicStatusMenuCommand(
                        new EventHandler(this.OnStatusExportToXpdl),
                        new EventHandler(this.OnMenuExportToXpdl),
                        new CommandID(guidExport, (int)cmdidExport));
            menuCommands.Add(mnuExportToXPDLNP);
            #endregion

            // The returned list is what the base class registers with the shell's menu command
            // service.
            return menuCommands;
        }
        #endregion

        #region OverrideMethods
        /// <summary>
        /// The Delete command should be disabled in some scenarios involving multiple selection
        /// </summary>
        /// <param name="command">The command</param>
        protected override void ProcessOnStatusDeleteCommand(MenuCommand command)
        {
            // Delete starts enabled, so an empty selection or one without the blocked shape types
            // leaves it usable.
            command.Enabled = true;
            

            // CurrentDocumentSelection is checked here, while the other handlers iterate
            // CurrentSelection.
            if (CurrentDocumentSelection != null)
            {
                foreach (object element in CurrentDocumentSelection) //Iterate over selected elements
                {
                    Type elementType = element.GetType();
                    // Compares exact runtime types, so a class derived from InputEntityShape or
                    // OutputEntityShape does not disable Delete; using "is" would change that.
                    if ((elementType == typeof(InputEntityShape)) || (elementType == typeof(OutputEntityShape)) ) //Test whether elements of a certain type are selected
                    {
                        command.Enabled = false;
                        // One blocked shape is enough to disable Delete for the whole selection,
                        // so the rest need not be checked.
                        break;
                    }
                } 
            }
        }
        #endregion

        #region Import/Export
        /// <summary>
        /// Enables XPDL export only while a solution is open in the IDE; the command is disabled
        /// first so it stays off when no solution is loaded.
        /// </summary>
        internal void OnStatusExportToXpdl(object sender, EventArgs e)
        {
            MenuCommand menuCommands = sender as MenuCommand;
            menuCommands.Enabled = false;
            // The DTE automation object is fetched from this command set's service provider each
            // time the status is queried.
            EnvDTE.DTE dte = (EnvDTE.DTE)ServiceProvider.GetService(typeof(EnvDTE.DTE));
            if (dte.Solution.IsOpen)
            {
                menuCommands.Enabled = true;
            }
        }

        internal void OnStatusImportFromXpdl(object sender, EventArgs e)
        {
        }

        #endregion

        #region PopUpMenuAct

        /// <summary>
        /// Shows and enables the first add-to-profile command when any selected item is an activity
        /// shape; for example a selection of two gateways and one activity shows it.
        /// </summary>
        internal void OnPopUpMenuDisplayActionAct(object sender, EventArgs e)
        {

            MenuCommand menuCommands = sender as MenuCommand;
            menuCommands.Visible = false;
            menuCommands.Enabled = false;
            foreach (object selectedObject in CurrentSelection)
            {
                #region ActivityAdd
                if (selectedObject is ActivityComShape)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                #endregion
            }
        }


        /// <summary>
        /// Adds each selected activity shape whose type is not "Automatic" to the current profile,
        /// then marks the profiles tool window as changed.
        /// </summary>
        internal void OnPopUpMenuClickIN(object sender, EventArgs e)
        {
            StringBuilder message = new StringBuilder();

            int flag = 1;
            foreach (object selectedObject in CurrentSelection)
            {
                #region ActivityAdd
                if (selectedObject is ActivityComShape)
                {
                    if (flag == 1)
                    {
                        flag = 0;
                    }
                    // The shape's ModelElement is cast straight to Activities, so an
                    // ActivityComShape must always be backed by that element type.
                    Activities addActivity = (Activities)((selectedObject as ActivityComShape).ModelElement);
                    // Compares the enum-like Type through its string form, so only the exact text
                    // "Automatic" skips an activity.
                    if (addActivity.Type.ToString() != "Automatic")
                    {
                        // The designer service is looked up fresh for every activity handled.
                        ISrvDesigner oSrv = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

                        /////////////////////////////////////////////
						////Add Activity to Profile From Tree
						/////////////////////////////////////////////
						oSrv.AddActToPrfSetInitalActivities(addActivity.Id.ToString(), addActivity.ActivityInit.ToString());
						oSrv.AddActToPrf(addActivity.Name, addActivity.Identity, addActivity.Id.ToString());
						/////////////////////////////////////////////
                        oSrv.UpdateHasChangeProfileValue(1);
                        Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner));
                        oSrv = null;
                    }
                    
                    addActivity = null;
                }
                #endregion
            }
            #region SyncProfileWindow
            // Sets both the formatting and UI culture of the calling thread to Spanish (Spain);
            // the setting stays on that thread after this handler returns.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            //Sincro los datos con el tab de profiles
            EnvDTE.DTE dte = (EnvDTE.DTE)(Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE)));
            WinProfiles tabProfile;
            // If the window cannot be found or cast, the exception is swallowed and only the
            // service-side change flag set above remains.
            try
            {
                tabProfile = (WinProfiles)dte.Windows.Item(global::TeldeRa.ResourceDSL.zProfiles).Object;
                // This runs after the loop whether or not any activity was added, so the window is
                // flagged even for a selection of only automatic activities.
                tabProfile.BraveniaDesignerProfiles.HasChange = 1;
                tabProfile = null;
            }
            catch
            {
            }
            dte = null;
            #endregion
        }

        /// <summary>
        /// Status handler for the second add-to-profile command, with the same rule as the first:
        /// visible and enabled when any selected item is an activity shape.
        /// </summary>
        internal void OnPopUpMenuDisplayActionActNew(object sender, EventArgs e)
        {

            MenuCommand menuCommands = sender as MenuCommand;
            menuCommands.Visible = false;
            menuCommands.Enabled = false;
            foreach (object selectedObject in CurrentSelection)
            {
                #region ActivityAdd
                if (selectedObject is ActivityComShape)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                #endregion
            }
        }

        
        /// <summary>
        /// Shows the business-rule command only if at least one selected item is an intermediate
        /// rule event shape; otherwise it stays hidden and disabled.
        /// </summary>
        internal void OnPopUpMenuDisplayActionBR(object sender, EventArgs e)
        {
            MenuCommand menuCommands = sender as MenuCommand;
            menuCommands.Visible = false;
            menuCommands.Enabled = false;
            foreach (object selectedObject in CurrentSelection)
            {
                #region ActivityAdd
                if (selectedObject is EventInterRULE)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                #endregion
            }

        }

        /// <summary>
        /// Opens the business-rule editor for each selected rule event shape and writes back the
        /// edited definition and event type.
        /// </summary>
        internal void OnPopUpMenuClickShowBR(object sender, EventArgs e)
        {
            StringBuilder message = new StringBuilder();
            foreach (object selectedObject in CurrentSelection)
            {
                #region ActivityAdd
                if (selectedObject is EventInterRULE)
                {
                    EventIntermediateRULE rule = (EventIntermediateRULE)((selectedObject as EventInterRULE).ModelElement);
                    ISrvDesigner oSrv = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                    String strItem = String.Empty;
                    try
                    {
                        // The service receives the current definition and type and returns the
                        // edited definition; exceptions from it propagate out of this handler.
                        strItem = oSrv.ShowBusinessRules(rule.EventDefinition, rule.Type);
                    }
                    catch
                    {
                        throw;
                    }

                    // An empty result is taken as no change, so the element is left untouched.
                    if (strItem != "")
                    {
                        // DisabledNoFlush keeps this edit out of the undo stack without clearing
                        // the entries already on it; undo is turned back on after the commit.
                        rule.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
                        // Both properties are written inside one store transaction, since the
                        // modeling store rejects property changes made outside a transaction.
                        rule.Store.TransactionManager.BeginTransaction();
                        rule.EventDefinition = strItem;
                        // The service's event type is used when it is non-empty; otherwise the
                        // type falls back to "EventIn", so a rule is never left with an empty type
                        // after an edit.
                        if ( oSrv.GetEventType() != "")
                        {
                             rule.Type = oSrv.GetEventType();
                        }
                        else
                        {
                            rule.Type = "EventIn";
                        }
                        // Commits the transaction opened above through the transaction manager's
                        // current transaction, which must still be the one begun at the start of
                        // this block.
                        rule.Store.TransactionManager.CurrentTransaction.Commit();
                        rule.Store.UndoManager.UndoState = UndoState.Enabled;
                    }


                    oSrv = null;
                    rule = null;

                }
                #endregion
            }
        }

        #region Execute
        /// <summary>
        /// Offers the grid toggle only when the diagram itself, not a shape on it, is among the
        /// selected items.
        /// </summary>
        internal void OnPopUpMenuDisplayActionGrid(object sender, EventArgs e)
        {

            MenuCommand menuCommands = sender as MenuCommand;
            menuCommands.Visible = false;
            menuCommands.Enabled = false;
            foreach (object selectedObject in CurrentSelection)
            {
                #region ActivityAdd
                if (selectedObject is TeldeRaDiagram)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                #endregion
            }
        }

        /// <summary>
        /// Flips the grid on each selected diagram and ties snapping to the same new value.
        /// </summary>
        internal void OnPopUpMenuClickShowGrid(object sender, EventArgs e)
        {

            foreach (object selectedObject in CurrentSelection)
            {
                #region ActivityAdd
                if (selectedObject is TeldeRaDiagram)
                {
                    // If the grid is shown, both grid and snapping are turned off; if hidden, both
                    // are turned on, so a diagram with the grid visible but snapping off ends up
                    // with neither after one click.
                    if ((selectedObject as TeldeRaDiagram).ShowGrid)
                    {
                        (selectedObject as TeldeRaDiagram).ShowGrid = false;
                        (selectedObject as TeldeRaDiagram).SnapToGrid = false;
                    }
                    else
                    {

                        (selectedObject as TeldeRaDiagram).ShowGrid = true;
                        (selectedObject as TeldeRaDiagram).SnapToGrid = true;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Decides visibility of the show-definition command from the selected shape types; start
        /// and terminate-end shapes hide it, while activities, flows, gateways, end links, message
        /// and rule events, subprocesses and the diagram show it.
        /// </summary>
        internal void OnPopUpMenuDisplayAction(object sender, EventArgs e)
        {

            MenuCommand menuCommands = sender as MenuCommand;
            menuCommands.Visible = false;
            menuCommands.Enabled = false;
            // Each matching item overwrites the state set by earlier ones, so the last matching
            // item in selection order wins: a start shape then an activity shows the command,
            // while an activity then a start shape hides it.
            foreach (object selectedObject in CurrentSelection)
            {
                #region ActivityAdd
                if (selectedObject is StartLinkShape)
                {
                    menuCommands.Visible = false;
                    menuCommands.Enabled = false;
                }
                if (selectedObject is StartNormalShape)
                {
                    menuCommands.Visible = false;
                    menuCommands.Enabled = false;
                }
                if (selectedObject is EndTerminateShape)
                {
                    menuCommands.Visible = false;
                    menuCommands.Enabled = false;
                }
                if (selectedObject is ActivityComShape)
                {
                    // Casting ModelElement to Activities requires every ActivityComShape to carry
                    // that element type; the result itself is not used afterwards.
                    Activities activity = (Activities)((selectedObject as ActivityComShape).ModelElement);
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                if (selectedObject is ActivityFlowShape)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                if (selectedObject is ORShape)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                if (selectedObject is ANDShape)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                if (selectedObject is EndLinkShape)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                if (selectedObject is EventInterMSG)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                if (selectedObject is EventInterRULE)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                if (selectedObject is TeldeRaDiagram)
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                // Subprocess shapes also show the command; item types not tested here leave the
                // state as set by earlier items.
                if (selectedObject is SubprocessShape) 
                {
                    menuCommands.Visible = true;
                    menuCommands.Enabled = true;
                }
                #endregion
            }
        }
        #endregion
        #endregion
    }
}
