/*
 * Adds the designer's own behaviour to the element class: creating a sub-process file in the
 * project, handing out numeric ids, a shared saving flag, and the Name validation hooks. Several
 * methods share state held by the documentation tool window and reached through the IDE automation
 * object: its IdLastElement counter, the per-type _dictLastIdentity cache and the IsSaving flag.
 * CreateSubprocess copies template files into a Sub-Processes folder and renames them after the
 * sub-process. It then loads the copy into a temporary Store to set ids, level and name before
 * saving it. GetIdLastElement supplies ids, retrying while ExistNewId reports the candidate is
 * taken.
 */
namespace Jalrevik.TeldeRa
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using Microsoft.VisualStudio.Modeling.Design;
    using Microsoft.VisualStudio.Modeling.Shell;

    using BPMNDesignerPackages;
    using BPMNDesignerPackages.Service;
    using BPMNDesignerPackages.TabDocumentation;

    using Resource = global::TeldeRa.Properties.Resource;

    partial class DesignerBPMNElement
    {
        #region Fields
        
        /// <summary>
        /// The folder name CreateSubprocess looks up and, when absent, creates next to the active
        /// document. Renaming it leaves sub-processes already created under the old name in a
        /// folder that lookup no longer finds.
        /// </summary>
        public const string SUBPROCESSES_FOLDERNAME = "Sub-Processes";

        #endregion

        #region "Jalrevik Methods"

        /// <summary>
        /// Creates the process element at the project and adds it to the active project.
        /// </summary>
        public static void CreateSubprocess(Subprocess poSubprocess, long pParentLevel)
        {
            // Every step needs the IDE automation object. If the service lookup does not return
            // one, the as cast yields null and the method does nothing.
            EnvDTE.DTE dte = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
            // Both paths stay empty unless the renamed file is found in the solution further down.
            // They are joined into Rules even then.
            string pszFileName = string.Empty;
            string pszFileNameDiagram = string.Empty;

            if (dte != null)
            {
                // The folder is placed relative to the active document, so nothing is created when
                // no document is active.
                if (dte.ActiveDocument != null)
                {
                    EnvDTE.ProjectItem oItem = null;
                    DirectoryInfo oInfo = null;
                    
                    // Picks where the Sub-Processes folder goes from the active document's
                    // position. When the collection holding the document belongs to another
                    // project item, the folder goes under that item. When it belongs to the
                    // project itself, the folder goes at project level.
                    if (!(dte.ActiveDocument.ProjectItem.Collection.Parent is EnvDTE.Project) && dte.ActiveDocument.ProjectItem.Collection.Parent is EnvDTE.ProjectItem)
                    {
                        // It is subprocess.
                        EnvDTE.ProjectItem oActProjItemParent = dte.ActiveDocument.ProjectItem.Collection.Parent as EnvDTE.ProjectItem;

                        // An existing item counts as the folder only if it is present and its
                        // runtime type name, upper-cased, equals OAFOLDERITEM. Otherwise AddFolder
                        // creates one with the given kind string.
                        if (oActProjItemParent.ProjectItems.Item(SUBPROCESSES_FOLDERNAME) == null || !oActProjItemParent.ProjectItems.Item(SUBPROCESSES_FOLDERNAME).GetType().Name.ToUpper().Equals("OAFOLDERITEM"))
                        {
                            // Adding Subprocess folder.
                            oItem = oActProjItemParent.ProjectItems.AddFolder(SUBPROCESSES_FOLDERNAME, "{6BB5F8EF-4483-11D3-8BCF-00C04F8EC28C}");
                        }
                        else
                        {
                            // Subprocesses folder exists.
                            oItem = oActProjItemParent.ProjectItems.Item(SUBPROCESSES_FOLDERNAME);
                        }
                    }
                    else if (dte.ActiveDocument.ProjectItem.Collection.Parent is EnvDTE.Project)
                    {
                        // is diagram
                        EnvDTE.Project oActProjItem = dte.ActiveDocument.ProjectItem.Collection.Parent as EnvDTE.Project;

                        // The same get-or-create step as above, applied to the project's own
                        // items.
                        if (oActProjItem.ProjectItems.Item(SUBPROCESSES_FOLDERNAME) == null || !oActProjItem.ProjectItems.Item(SUBPROCESSES_FOLDERNAME).GetType().Name.ToUpper().Equals("OAFOLDERITEM"))
                        {
                            // Adding Subprocess folder.
                            oItem = oActProjItem.ProjectItems.AddFolder(SUBPROCESSES_FOLDERNAME, "{6BB5F8EF-4483-11D3-8BCF-00C04F8EC28C}");
                        }
                        else
                        {
                            // Subprocesses folder exists.
                            oItem = oActProjItem.ProjectItems.Item(SUBPROCESSES_FOLDERNAME);
                        }
                    }

                    // Directory.CreateDirectory also succeeds when the folder already exists and
                    // returns its info, so an existing folder gives the same result as a new one.
                    try
                    {
                        // Creating subprocess folder.
                        oInfo = Directory.CreateDirectory(oItem.Properties.Item("FullPath").Value.ToString());
                    }
                    catch (PathTooLongException)
                    {
                        // A path over the length limit only shows a message. oInfo stays null, the
                        // file steps below are skipped, and the method returns normally.
                        MessageBox.Show("No se puede crear la carpeta '" + oItem.Properties.Item("FullPath").Value.ToString() +
                            "' porque se supero el limite de longitud definido por el sistema operativo");
                    }
                    catch
                    {
                        // Any other failure is shown and then rethrown to the caller, unlike the
                        // path-length case.
                        MessageBox.Show("No se puede crear la carpeta en la ruta: " + oItem.Properties.Item("FullPath").Value.ToString());
                        throw;
                    }

                    // Files are copied only once the folder is known to exist on disk.
                    if (oInfo != null && oInfo.Exists)
                    {
                        // Adding file.
                        string pszData = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                        // Read from the model that owns the sub-process, reached through its
                        // Pools. SetSubprocessId stores it in the new file as SubprocessParentId.
                        Guid oParentId = poSubprocess.Pools.DesignerMod.SubprocessId;

                        // Every failure inside this block is shown as a message and swallowed, so
                        // a caller cannot tell a partly created sub-process from a complete one.
                        try
                        {
                            // Copying diagram configuration file.
                            EnvDTE.ProjectItem projectItemSubprocess = oItem.ProjectItems.AddFromFileCopy(Path.Combine(Path.Combine(pszData, "Templates"), "Subprocess.pbpx"));
                            // The model template is added to the project as a copy. Its .diagram
                            // companion is copied on disk only, overwriting any earlier copy with
                            // the template name. Both come from the Templates folder beside the
                            // executing assembly.
                            File.Copy(Path.Combine(Path.Combine(pszData, "Templates"), "Subprocess.pbpx.diagram"), Path.Combine(oInfo.FullName, "Subprocess.pbpx.diagram"), true);

                            // An empty or null name is replaced by a new Guid string, so the file
                            // name built below always has a name part.
                            if (string.IsNullOrEmpty(poSubprocess.Name))
                            {
                                poSubprocess.Name = Guid.NewGuid().ToString();
                            }

                            // Delete if fileName copied exists.
                            EnvDTE.ProjectItem oProject = (dte.Solution).FindProjectItem(projectItemSubprocess.Name);
                            // If a file with the target name already exists beside the copied
                            // template, that .pbpx and its .diagram are deleted before the rename.
                            // The target path is made by replacing the template's item name inside
                            // its full path. Example: Identity 3 and Name "Billing" give
                            // 3-Billing.pbpx and 3-Billing.pbpx.diagram.
                            if ((oProject != null) && File.Exists(oProject.Properties.Item("FullPath").Value.ToString().Replace(projectItemSubprocess.Name, string.Format("{0}-{1}.pbpx", poSubprocess.Identity, poSubprocess.Name))))
                            {
                                File.Delete(oProject.Properties.Item("FullPath").Value.ToString().Replace(projectItemSubprocess.Name, string.Format("{0}-{1}.pbpx", poSubprocess.Identity, poSubprocess.Name)));
                                // The diagram is deleted under the same condition, so only a
                                // leftover .pbpx triggers cleanup. A leftover .diagram on its own
                                // is not removed here.
                                File.Delete(oProject.Properties.Item("FullPath").Value.ToString().Replace(projectItemSubprocess.Name, string.Format("{0}-{1}.pbpx.diagram", poSubprocess.Identity, poSubprocess.Name)));
                            }

                            // Changing name of file to subprocess name.
                            projectItemSubprocess.Name = string.Format("{0}-{1}.pbpx", poSubprocess.Identity, poSubprocess.Name);

                            // Set subrpcoess information with step over BR. Is necessary later for validation process.
                            SetSubprocessId(projectItemSubprocess, poSubprocess.Id, oParentId);

                            // Assign file created to subprocess.
                            if (dte != null)
                            {
                                // Looks the renamed file up by its new name, Identity-Name.pbpx,
                                // to get its full path. The diagram path is that path plus
                                // .diagram.
                                EnvDTE.ProjectItem projectItemSubprocessFile = dte.Solution.FindProjectItem(poSubprocess.Identity + "-" + poSubprocess.Name + ".pbpx");
                                if (projectItemSubprocessFile != null)
                                {
                                    pszFileName = projectItemSubprocessFile.Properties.Item("FullPath").Value.ToString();
                                    pszFileNameDiagram = pszFileName + ".diagram";

                                    // A separate temporary Store holding the core diagram and
                                    // TeldeRa domain models lets the new file be edited without
                                    // touching the open designer's store. The store is disposed
                                    // when the using block ends.
                                    using (Store subprocessStore = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
                                    {
                                        // Any editor open on the file is closed with its changes
                                        // saved first, so the load below reads what that editor
                                        // last held. Documents.Item throws ArgumentException when
                                        // no editor has the file, which is caught and ignored.
                                        try
                                        {
                                            EnvDTE.Document oDocSubprocess = dte.Documents.Item(pszFileName);
                                            oDocSubprocess.Close(EnvDTE.vsSaveChanges.vsSaveChangesYes);
                                        }
                                        catch (ArgumentException)
                                        {
                                            // The document was never opened 
                                        }

                                        // All model edits happen inside this transaction. The file
                                        // is written only after Commit.
                                        using (Transaction tx = subprocessStore.TransactionManager.BeginTransaction("SetParentLevel"))
                                        {
                                            // Loads model and diagram together from the two paths
                                            // found above into the temporary store.
                                            DesignerModel oModel =
                                                    TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(
                                                    subprocessStore,
                                                    // Path of the file.
                                                        pszFileName,
                                                    // Path of the diagram.
                                                        pszFileNameDiagram,
                                                        null,
                                                        null);

                                            // The new model is one level below its caller:
                                            // pParentLevel 0 gives ParentLevel 1, and 1 gives 2.
                                            oModel.ParentLevel = pParentLevel + 1;
                                            oModel.Name = poSubprocess.Name;

                                            // IdActPetri 0 means no id has been given yet. The new
                                            // id is checked against the loaded sub-process model
                                            // but stored on the caller's element, not on the
                                            // loaded copy.
                                            if (poSubprocess.IdActPetri == 0) {
                                                poSubprocess.IdActPetri = GetIdLastElement(oModel);
                                            }

                                            // Committed before SaveModel, so the saved file holds
                                            // the new ParentLevel and Name.
                                            tx.Commit();
                                            // Writes the model back to the same path it was loaded
                                            // from.
                                            TeldeRaSerializationHelper.Instance.SaveModel(new SerializationResult(), oModel, pszFileName);                                            
                                        }
                                    }
                                }
                            }

                            // Stores both paths in Rules separated by '|', model first. If the
                            // file was not found, both parts are empty and Rules becomes just "|".
                            poSubprocess.Rules = pszFileName + "|" + pszFileNameDiagram;

                            // Add elements to diagram if there is any element to import.
                            if (poSubprocess.ActSubpro.Count > 0 || poSubprocess.ConditionSubpro.Count > 0 || poSubprocess.SourceSubprocess.Count > 0)
                            {
                                // Runs only when ActSubpro, ConditionSubpro or SourceSubprocess
                                // already holds entries to carry over into the new sub-process.
                                // They are added as EntityType.Input.
                                Transitions.AddElementsToSubprocess(poSubprocess, EntityType.Input);
                            }
                        }
                        catch (Exception vszException)
                        {
                            // Shows only the exception message. The exception type and stack are
                            // dropped and nothing is rethrown.
                            MessageBox.Show(vszException.Message);
                        }
                    }
                }
            }
        }

        #region "Identity"

        /// <summary>
        /// Hands out the next numeric id from the counter shared through the documentation window
        /// and records it in poModel.IdLastElement. Each attempt adds one to the counter in both
        /// places. When ExistNewId reports that something in the model's store already uses the
        /// candidate, the method calls itself for the next number. Example: counter 10 and 11
        /// already used as an IdSttPetri; 11 is rejected, 12 is tried and, if free, returned.
        /// Rejected numbers stay spent, because the counter is never lowered.
        /// </summary>
        public static int GetIdLastElement(DesignerModel poModel)
        {
            EnvDTE.DTE dte = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
            // The cast expects the documentation window's object to be a WinDocumentation. Any
            // other object makes the cast throw InvalidCastException.
            BPMNDesignerPackages.TabDocumentation.WinDocumentation oDocumentation = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)dte.Windows.Item(Resource.Documentation).Object;
            int iIntentos = oDocumentation.IdLastElement;

            // The shared counter is advanced before the collision check, so a number already
            // handed out is not offered again even when this call recurses.
            oDocumentation.IdLastElement = iIntentos + 1;
            poModel.IdLastElement = iIntentos + 1;

            // Each retry advances by one more, so recursion depth equals the number of consecutive
            // taken ids.
            if (ExistNewId(poModel, poModel.IdLastElement))
            {
                iIntentos = GetIdLastElement(poModel);
            }

            // Returns the model's field, which after any recursion holds the last candidate, the
            // one ExistNewId found free.
            return poModel.IdLastElement;
        }

        /// <summary>
        /// Returns the shared counter as it stands, without advancing it and without touching
        /// poModel.
        /// </summary>
        public static int GetIdLastElementWithOutSaveinModel(DesignerModel poModel)
        {
            EnvDTE.DTE dte = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
            BPMNDesignerPackages.TabDocumentation.WinDocumentation oDocumentation = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)dte.Windows.Item(Resource.Documentation).Object;
            int iIntentos = oDocumentation.IdLastElement;

            return iIntentos;
        }

        /// <summary>
        /// Returns a new per-type number, one above the highest so far. The first request for a
        /// type scans every .pbpx model in the solution for the highest Identity of that type and
        /// caches it in _dictLastIdentity. Later requests just advance the cached value. Example:
        /// the highest Activity Identity found is 4, so the first call returns 5 and caches 5, and
        /// the next call returns 6.
        /// </summary>
        public static int GetNewLastIdentity(string pszElementType)
        {
            EnvDTE.DTE dte = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
            BPMNDesignerPackages.TabDocumentation.WinDocumentation oDocumentation = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)dte.Windows.Item(Resource.Documentation).Object;

            int iLastIdentity;

            // The cache is held by the documentation window object, so every caller of this class
            // shares one set of per-type numbers.
            if (oDocumentation._dictLastIdentity.ContainsKey(pszElementType))
            {
                iLastIdentity = oDocumentation._dictLastIdentity[pszElementType] + 1;
                oDocumentation._dictLastIdentity[pszElementType] = iLastIdentity;
            }
            else
            {
                // Scanning path. A type string with no matching case in the scan gives 0, so its
                // first number is 1.
                iLastIdentity = GetLastIdentityInSubprocess(oDocumentation, dte, pszElementType) + 1;
                oDocumentation._dictLastIdentity.Add(pszElementType, iLastIdentity);
            }

            return iLastIdentity;
        }

        /// <summary>
        /// Reads the highest per-type number without reserving a new one. On first use it scans and
        /// caches the maximum, so a following GetNewLastIdentity for the same type returns one
        /// more. Example: the scan finds 4, this returns 4 and caches 4, and GetNewLastIdentity
        /// then returns 5.
        /// </summary>
        public static int GetLastIdentity(string pszElementType)
        {
            EnvDTE.DTE dte = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
            BPMNDesignerPackages.TabDocumentation.WinDocumentation oDocumentation = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)dte.Windows.Item(Resource.Documentation).Object;

            int iIntentos;
           
            if (oDocumentation._dictLastIdentity.ContainsKey(pszElementType))
            {
                iIntentos = oDocumentation._dictLastIdentity[pszElementType];
            }
            else
            {
                // Same scan as in GetNewLastIdentity. It also raises the shared IdLastElement
                // counter to the highest value found in any model.
                iIntentos = GetLastIdentityInSubprocess(oDocumentation, dte, pszElementType);
                oDocumentation._dictLastIdentity.Add(pszElementType, iIntentos);
            }

            return iIntentos;
        }
        #endregion

        #region "Save"

        /// <summary>
        /// Reads the saving flag held by the documentation window. Every caller of this class sees
        /// the same flag.
        /// </summary>
        public static bool IsSaving()
        {
            EnvDTE.DTE dte = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
            BPMNDesignerPackages.TabDocumentation.WinDocumentation oDocumentation = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)dte.Windows.Item(Resource.Documentation).Object;

            return oDocumentation.IsSaving;
        }

        /// <summary>
        /// Sets that shared flag. Nothing in this class clears it automatically, so a call with
        /// true stays in effect until a later call passes false.
        /// </summary>
        public static void SetSaveStatus(bool pIsSaving)
        {
            EnvDTE.DTE dte = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
            BPMNDesignerPackages.TabDocumentation.WinDocumentation oDocumentation = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)dte.Windows.Item(Resource.Documentation).Object;
            oDocumentation.IsSaving = pIsSaving;
        }
        #endregion

        #endregion

        #region "Private Methods"
        
        /// <summary>
        /// Reports whether any element or link in the model's store already uses pIdLastElement in
        /// a Petri id field. Element classes are checked on IdActPetri, IdSttPetri and
        /// IdSubProPetri, and EndEvent also on IdActAutoPetri. Link classes are checked on
        /// IdSttPetri and IdSubProPetri, with ConditionsReferencesCondition also on IdActPetri. It
        /// returns true at the first match and false only after every list is scanned. A class that
        /// carries these ids but is not listed here is never checked, so GetIdLastElement could
        /// hand out an id it already uses.
        /// </summary>
        private static bool ExistNewId(DesignerModel poModel, int pIdLastElement)
        {
            // Check in StartEvent
            IList<StartEvent> oStartEvents = poModel.Store.ElementDirectory.FindElements<StartEvent>(false);
            // Searches the store's element directory, so every element of the class in that store
            // is seen, not only those reachable from poModel.
            foreach (StartEvent element in oStartEvents)
			{
                // Element classes are checked on all three Petri ids.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}

            // Check in StartNormal
            IList<StartNormal> oStartNormal = poModel.Store.ElementDirectory.FindElements<StartNormal>(false);
			foreach (StartNormal element in oStartNormal)
			{
                // StartNormal gets its own lookup and loop. Each list covers the one class named
                // in its call.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}

            // Check in Activities
            IList<Activities> oActivities = poModel.Store.ElementDirectory.FindElements<Activities>(false);
			foreach (Activities element in oActivities)
			{
                // Activities are checked on the same three fields as the start classes.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}

            // Check in Condition
            IList<Conditions> oConditions = poModel.Store.ElementDirectory.FindElements<Conditions>(false);
			foreach (Conditions element in oConditions)
			{
                // Conditions uses the same three-field test.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}
            
            // Check it ConditionOR
            IList<ConditionOR> oConditionOR = poModel.Store.ElementDirectory.FindElements<ConditionOR>(false);
			foreach (ConditionOR element in oConditionOR)
			{
                // ConditionOR is looked up separately from Conditions.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}
            
            // Check it ConditionAND
            IList<ConditionAND> oConditionAND = poModel.Store.ElementDirectory.FindElements<ConditionAND>(false);
			foreach (Conditions element in oConditionAND)
			{
                // ConditionAND elements are tested on the same three fields.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}

            // Check it Subprocess
            IList<Subprocess> oSubprocess = poModel.Store.ElementDirectory.FindElements<Subprocess>(false);
			foreach (Subprocess element in oSubprocess)
			{
                // Subprocess elements are checked here too, so ids given to sub-processes are not
                // reused for other elements.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}

            // Check it InputEntity
            IList<InputEntity> oInputEntity = poModel.Store.ElementDirectory.FindElements<InputEntity>(false);
			foreach (InputEntity element in oInputEntity)
			{
                // InputEntity is checked on the same three fields.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}
            
            // Check it OutputEntity
            IList<OutputEntity> oOutputEntity = poModel.Store.ElementDirectory.FindElements<OutputEntity>(false);
			foreach (OutputEntity element in oOutputEntity)
			{
                // OutputEntity is checked on the same three fields.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}
            
            // Check it EndEvent
            IList<EndEvent> oEndEvent = poModel.Store.ElementDirectory.FindElements<EndEvent>(false);
			foreach (EndEvent element in oEndEvent)
			{
                // EndEvent is the only element class checked on a fourth field, IdActAutoPetri.
                if (element.IdActPetri == pIdLastElement 
                    || element.IdSttPetri == pIdLastElement 
                    || element.IdActAutoPetri == pIdLastElement 
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
			}

            // Check it StartEventReferencesEndEvent
            IList<StartEventReferencesEndEvent> oStartEventReferencesEndEvent = poModel.Store.ElementDirectory.FindElements<StartEventReferencesEndEvent>(false);
            foreach (StartEventReferencesEndEvent element in oStartEventReferencesEndEvent)
            {
                // Link classes are checked only on IdSttPetri and IdSubProPetri.
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it StartEventReferencesActivities
            IList<StartEventReferencesActivities> oStartEventReferencesActivities = poModel.Store.ElementDirectory.FindElements<StartEventReferencesActivities>(false);
            foreach (StartEventReferencesActivities element in oStartEventReferencesActivities)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it StartEventReferencesConditions
            IList<StartEventReferencesConditions> oStartEventReferencesConditions = poModel.Store.ElementDirectory.FindElements<StartEventReferencesConditions>(false);
            foreach (StartEventReferencesConditions element in oStartEventReferencesConditions)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ActivitiesReferencesConditions
            IList<ActivitiesReferencesConditions> oActivitiesReferencesConditions = poModel.Store.ElementDirectory.FindElements<ActivitiesReferencesConditions>(false);
            foreach (ActivitiesReferencesConditions element in oActivitiesReferencesConditions)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ActivitiesReferencesTargetActivities
            IList<ActivitiesReferencesTargetActivities> oActivitiesReferencesTargetActivities = poModel.Store.ElementDirectory.FindElements<ActivitiesReferencesTargetActivities>(false);
            foreach (ActivitiesReferencesTargetActivities element in oActivitiesReferencesTargetActivities)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ActivitiesReferencesEndEvents
            IList<ActivitiesReferencesEndEvent> oActivitiesReferencesEndEvent = poModel.Store.ElementDirectory.FindElements<ActivitiesReferencesEndEvent>(false);
            foreach (ActivitiesReferencesEndEvent element in oActivitiesReferencesEndEvent)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ActivitiesReferencesSubproActivity
            IList<ActivitiesReferencesSubproActivity> oActivitiesReferencesSubproActivity = poModel.Store.ElementDirectory.FindElements<ActivitiesReferencesSubproActivity>(false);
            foreach (ActivitiesReferencesSubproActivity element in oActivitiesReferencesSubproActivity)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ActivitiesReferencesOutputEntity
            IList<ActivitiesReferencesOutputEntity> oActivitiesReferencesOutputEntity = poModel.Store.ElementDirectory.FindElements<ActivitiesReferencesOutputEntity>(false);
            foreach (ActivitiesReferencesOutputEntity element in oActivitiesReferencesOutputEntity)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ConditionsReferencesActivities
            IList<ConditionsReferencesActivities> oConditionsReferencesActivities = poModel.Store.ElementDirectory.FindElements<ConditionsReferencesActivities>(false);
            foreach (ConditionsReferencesActivities element in oConditionsReferencesActivities)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ConditionsReferencesEndEvents
            IList<ConditionsReferencesEndEvents> oConditionsReferencesEndEvents = poModel.Store.ElementDirectory.FindElements<ConditionsReferencesEndEvents>(false);
            foreach (ConditionsReferencesEndEvents element in oConditionsReferencesEndEvents)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ConditionsReferencesCondition
            IList<ConditionsReferencesCondition> oConditionsReferencesCondition = poModel.Store.ElementDirectory.FindElements<ConditionsReferencesCondition>(false);
            foreach (ConditionsReferencesCondition element in oConditionsReferencesCondition)
            {
                // The only link class also checked on IdActPetri.
                if (element.IdSttPetri == pIdLastElement || element.IdActPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ConditionsReferencesSubproConditions
            IList<ConditionsReferencesSubproConditions> oConditionsReferencesSubproConditions = poModel.Store.ElementDirectory.FindElements<ConditionsReferencesSubproConditions>(false);
            foreach (ConditionsReferencesSubproConditions element in oConditionsReferencesSubproConditions)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it ConditionsReferencesOutputEntities
            IList<ConditionsReferencesOutputEntities> oConditionsReferencesOutputEntities = poModel.Store.ElementDirectory.FindElements<ConditionsReferencesOutputEntities>(false);
            foreach (ConditionsReferencesOutputEntities element in oConditionsReferencesOutputEntities)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it SubprocessReferencesConditions
            IList<SubprocessReferencesConditions> oSubprocessReferencesConditions = poModel.Store.ElementDirectory.FindElements<SubprocessReferencesConditions>(false);
            foreach (SubprocessReferencesConditions element in oSubprocessReferencesConditions)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it SubprocessReferencesActivities
            IList<SubprocessReferencesActivities> oSubprocessReferencesActivities = poModel.Store.ElementDirectory.FindElements<SubprocessReferencesActivities>(false);
            foreach (SubprocessReferencesActivities element in oSubprocessReferencesActivities)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it SubprocessReferencesEndEvent
            IList<SubprocessReferencesEndEvent> oSubprocessReferencesEndEvent = poModel.Store.ElementDirectory.FindElements<SubprocessReferencesEndEvent>(false);
            foreach (SubprocessReferencesEndEvent element in oSubprocessReferencesEndEvent)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it SubprocessReferencesTargetSubprocess
            IList<SubprocessReferencesTargetSubprocess> oSubprocessReferencesTargetSubprocess = poModel.Store.ElementDirectory.FindElements<SubprocessReferencesTargetSubprocess>(false);
            foreach (SubprocessReferencesTargetSubprocess element in oSubprocessReferencesTargetSubprocess)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Check it InputEntityReferencesActivities
            IList<InputEntityReferencesActivities> oInputEntityReferencesActivities = poModel.Store.ElementDirectory.FindElements<InputEntityReferencesActivities>(false);
            foreach (InputEntityReferencesActivities element in oInputEntityReferencesActivities)
            {
                if (element.IdSttPetri == pIdLastElement
                    || element.IdSubProPetri == pIdLastElement)
                {
                    return true;
                }
            }

            // Reached only when no list holds the candidate, which lets GetIdLastElement accept
            // it.
            return false;
        }

        #region "Identity"

        /// <summary>
        /// Opens the given .pbpx file in a temporary store, records the sub-process's own Guid and
        /// its parent's Guid in the model, and saves the file. Only the model is loaded, not the
        /// diagram. Nothing happens if the IDE automation object is unavailable.
        /// </summary>
        private static void SetSubprocessId(EnvDTE.ProjectItem poSubprocessNodeItem, Guid poSubprocessId, Guid poSubprocessParentId)
        {
            EnvDTE.DTE dte = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
            if (dte != null)
            {
                string pszFileName = poSubprocessNodeItem.Properties.Item("FullPath").Value.ToString();

                using (Store subprocessStore = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
                {
                    using (Transaction tx = subprocessStore.TransactionManager.BeginTransaction())
                    {
                        DesignerModel oModel =
                                TeldeRaSerializationHelper.Instance.LoadModel(
                                subprocessStore,
                                // Path of the file.
                                    pszFileName,
                                    null,
                                    null);

                        // The element's Id ties the file to the Subprocess element that represents
                        // it, and the parent Guid ties it to the model holding that element.
                        oModel.SubprocessId = poSubprocessId;
                        oModel.SubprocessParentId = poSubprocessParentId;

                        // Saved before Commit. The values are already set in memory at this point,
                        // so the written file contains them.
                        TeldeRaSerializationHelper.Instance.SaveModel(new SerializationResult(), oModel, pszFileName);
                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Starts the solution-wide scan from the hierarchy window that the given key selects. If
        /// that window's object is not a UIHierarchy, no model is read and 0 is returned.
        /// </summary>
        private static int GetLastIdentityInSubprocess(BPMNDesignerPackages.TabDocumentation.WinDocumentation oDocumentation, EnvDTE.DTE dte, string pszElementType)
        {
            // 0 is the floor: with no matching elements anywhere the result is 0.
            int iIdMayor = 0;

            EnvDTE.UIHierarchy hierarchy = dte.Windows.Item("{3AE79031-E1BC-11D0-8F78-00A0C9110057}").Object as EnvDTE.UIHierarchy;

            if (hierarchy != null)
            {
                iIdMayor = GetLastIdentityInSubprocess(oDocumentation, hierarchy.UIHierarchyItems, pszElementType, iIdMayor);
            }

            return iIdMayor;
        }

        /// <summary>
        /// Walks hierarchy items depth first, carrying the running maximum in iIdMayor. For each
        /// item matching the type-name test below with a .pbpx name, it loads the model into a
        /// temporary store. It raises the shared IdLastElement counter if the model's value is
        /// higher, then takes the highest Identity among elements of the class pszElementType
        /// names. Example: model A holds Activities with Identity 2 and 5 and model B one with 3,
        /// so "Activity" gives 5.
        /// </summary>
        private static int GetLastIdentityInSubprocess(BPMNDesignerPackages.TabDocumentation.WinDocumentation oDocumentation, EnvDTE.UIHierarchyItems items, string pszElementType, int iIdMayor)
        {
            foreach (EnvDTE.UIHierarchyItem item in items)
            {
                // The match uses the item object's full runtime type name and a case-sensitive
                // .pbpx suffix, so a name ending in .PBPX is skipped.
                if (item.Object.GetType().ToString().Equals("BPMNDesignerPlatform.BPMNDesignerProjects.OABPMNDesignerProjectFileItem") && item.Name.EndsWith(".pbpx"))
                {
                    EnvDTE.ProjectItem oItem = item.Object as EnvDTE.ProjectItem;
                    if (oItem != null )
                    {
                        string pszFileName = oItem.Properties.Item("FullPath").Value.ToString();
                        // A fresh store per model keeps models from different files apart. Store
                        // and transaction are both disposed after each one.
                        using (Store subprocessStore = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
                        using (Transaction tx = subprocessStore.TransactionManager.BeginTransaction())
                        {
                            DesignerModel oModel =
                                    TeldeRaSerializationHelper.Instance.LoadModel(
                                    subprocessStore,
                                    // Path of the file.
                                        pszFileName,
                                        null,
                                        null);

                            // Side effect of the scan: the shared counter used by GetIdLastElement
                            // is raised to the highest IdLastElement found in any model, and never
                            // lowered.
                            if (oModel.IdLastElement > oDocumentation.IdLastElement)
                            {
                                oDocumentation.IdLastElement = oModel.IdLastElement;
                            }

                            // Type strings match exactly and case-sensitively: "Activity" selects
                            // Activities and "Sub-Process" selects Subprocess, while the other
                            // strings name their class directly. An unmatched string leaves
                            // iIdMayor as it was.
                            switch (pszElementType)
                            {
                                case "Activity":
                                    foreach (Activities element in subprocessStore.ElementDirectory.FindElements<Activities>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;

                                case "Sub-Process":
                                    foreach (Subprocess element in subprocessStore.ElementDirectory.FindElements<Subprocess>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;

                                case "ConditionOR":
                                    foreach (ConditionOR element in subprocessStore.ElementDirectory.FindElements<ConditionOR>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;
                                
                                case "ConditionAND":
                                    foreach (ConditionAND element in subprocessStore.ElementDirectory.FindElements<ConditionAND>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;

                                case "EndLink":
                                    foreach (EndLink element in subprocessStore.ElementDirectory.FindElements<EndLink>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;
                                
                                case "EndTerminate":
                                    foreach (EndTerminate element in subprocessStore.ElementDirectory.FindElements<EndTerminate>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;
                               
                                case "EventIntermediateMSG":
                                    foreach (EventIntermediateMSG element in subprocessStore.ElementDirectory.FindElements<EventIntermediateMSG>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;
                               
                                case "EventIntermediateMAIL":
                                    foreach (EventIntermediateMAIL element in subprocessStore.ElementDirectory.FindElements<EventIntermediateMAIL>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;
                                
                                case "EventIntermediateRULE":
                                    foreach (EventIntermediateRULE element in subprocessStore.ElementDirectory.FindElements<EventIntermediateRULE>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;
                                
                                case "StartLink":
                                    foreach (StartLink element in subprocessStore.ElementDirectory.FindElements<StartLink>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;
                                
                                case "StartNormal":
                                    foreach (StartNormal element in subprocessStore.ElementDirectory.FindElements<StartNormal>(false))
                                    {
                                        if (element.Identity > iIdMayor)
                                        {
                                            iIdMayor = element.Identity;
                                        }
                                    }
                                    break;
                            }

                            // Nothing was changed here, so the commit only closes the transaction
                            // before the store is disposed.
                            tx.Commit();
                        }
                    }
                }

                // Children are searched whether or not this item held a model, which reaches
                // models inside folders such as Sub-Processes.
                if (item.UIHierarchyItems.Count > 0)
                {
                    iIdMayor = GetLastIdentityInSubprocess(oDocumentation, item.UIHierarchyItems, pszElementType, iIdMayor);
                }
            }

            return iIdMayor;
        }
        #endregion
        #endregion

        #region "Property Handlers"

        #region Name Handler
        /// <summary>
        /// PropertyHandler instance for Name property.
        /// </summary>
        internal sealed partial class NamePropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
            /// <summary>
            /// Sets custom changing action to modeling element when Name value is changed.
            /// </summary>
            protected override void OnValueChanged(DesignerBPMNElement element, string oldValue, string newValue)
            {
				// Creates a new Store of its own. The transaction calls below act on this store,
				// not on the store that holds element.
				Microsoft.VisualStudio.Modeling.Store oStore = new Microsoft.VisualStudio.Modeling.Store();
                // If this new store already has a transaction, it is committed and disposed, and
                // undo is turned off, before a new transaction begins.
                if (oStore.TransactionManager.CurrentTransaction != null)
                {                    
                    oStore.TransactionManager.CurrentTransaction.Commit();
                    oStore.TransactionManager.CurrentTransaction.Dispose();
                    oStore.UndoManager.UndoState = UndoState.Disabled;
                }

                // Begins a transaction named with a single space on the new store. It is committed
                // at the end of the method or in the catch block.
                oStore.TransactionManager.BeginTransaction(" ");

                // Sub-process names are limited to 50 characters and must not be empty. A
                // 51-character or empty name is put back to oldValue through the Name setter,
                // which re-enters this handler with the old name as the new value, and nothing
                // else runs.
                if ((element is Subprocess) == true && (newValue.Length > 50 || string.IsNullOrEmpty(newValue)))
                {
                    element.Name = oldValue;
                    return;
                }

                try
                {
                    // Assigning Name again re-enters SetValue. If ReplaceValidName returns the
                    // same string, the equality check stops it at once. If it returns a different
                    // string, this handler runs once more with that string.
                    element.Name = DesignerBPMNValidator.ReplaceValidName(newValue);
                    // The designer service is looked up through the global service provider on
                    // every change.
                    ISrvDesigner oService = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

                    // Only Activities whose IdActPetri is still 0 update the designer service
                    // here. Clearing a name that was set restores the old name and passes it to
                    // the service. Any other change passes the cleaned name now held in
                    // element.Name.
                    if (element.IdActPetri == 0 && element is Activities)
                    {
                        if ((!string.IsNullOrEmpty(oldValue) && string.IsNullOrEmpty(newValue)))
                        {
                            // Calls SetValue directly on this handler, which re-enters the same
                            // change path with the old name.
                            SetValue(element, oldValue);
                            oService.UpdateActFromPrf(oldValue, element.Id.ToString());
                        }
                        else
                        {
                            oService.UpdateActFromPrf(element.Name, element.Id.ToString());
                        }
                    }

                    oService = null;

                    // A changed name on a Subprocess that already had a non-empty name also
                    // renames its project file. A first naming from empty does not.
                    if (!string.IsNullOrEmpty(oldValue) && (oldValue != newValue) && element is Subprocess)
                    {
                        UpdateSubprocessTreeView(element, oldValue);
                    }
                }
                catch (Exception)
                {
                    // On failure the new store's transaction is committed and disposed, then the
                    // exception is rethrown unchanged.
                    oStore.TransactionManager.CurrentTransaction.Commit();
                    oStore.TransactionManager.CurrentTransaction.Dispose();
                    throw;
                }

                // The normal path ends by committing the transaction begun above.
                oStore.TransactionManager.CurrentTransaction.Commit();
            }

            /// <summary>
            /// Runs before the field is written. Its returns only end this method: SetValue still
            /// stores newValue afterwards. Rejected Subprocess names are put back by
            /// OnValueChanged, and invalid characters are replaced there through ReplaceValidName.
            /// </summary>
            protected override void OnValueChanging(DesignerBPMNElement element, string oldValue, string newValue)
			{
                if (element is Subprocess)
                {
                    // Over 50 characters: the error message is shown and the base hook is skipped.
                    if (newValue.Length > 50)
                    {
                        // The thread's culture and UI culture are switched to es-ES before the
                        // resource text is read, so the message comes from that culture's
                        // resources where present. The switch stays in effect on this thread after
                        // the handler returns.
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                        MessageBox.Show(Resource.zExceedCharacters, "Jalrevik Designer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // A changed, empty sub-process name only switches the culture and returns
                        // without a message. OnValueChanged then restores the old name.
                        if (oldValue !=  newValue && string.IsNullOrEmpty(newValue))
                        {
                            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                            return;
                        }
                    }
                }

                // For every element type, a name failing IsValidName gets the special-character
                // message and skips the base hook.
                if (!DesignerBPMNValidator.IsValidName(newValue))
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
                    MessageBox.Show(Resource.zSpecialCharacter.ToString(), "Jalrevik Designer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (((Microsoft.VisualStudio.Modeling.ModelElement)element).GetType().ToString() == "Jalrevik.TeldeRa.Activities" && newValue != null && oldValue != newValue)
                {
                    ISrvDesigner oService = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                    oService.UpdateActFromPrf(newValue, element.Id.ToString());
                    oService = null;

                    base.OnValueChanging(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Renames a sub-process's project file after its Name changed, from Identity-old.pbpx
            /// to Identity-new.pbpx, then writes the new name into the model inside that file.
            /// Example: Identity 3, old "Billing" and new "Invoicing" rename 3-Billing.pbpx to
            /// 3-Invoicing.pbpx. It does nothing unless the element's exact type is Subprocess and
            /// the IDE objects are found.
            /// </summary>
            private void UpdateSubprocessTreeView(DesignerBPMNElement poElement, string pszOldValue)
            {
                if (poElement != null && poElement.GetType() == typeof(Subprocess))
                {
                    EnvDTE.DTE dte = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
                    if (dte != null)
                    {
                        // The hierarchy window is only checked for presence. The item itself is
                        // found through the solution.
                        EnvDTE.UIHierarchy oUIHierarchy = dte.Windows.Item("{3AE79031-E1BC-11D0-8F78-00A0C9110057}").Object as EnvDTE.UIHierarchy;
                        if (oUIHierarchy != null)
                        {
                            // Looked up under the old name. If no such item exists, nothing is
                            // renamed or rewritten.
                            EnvDTE.ProjectItem projectItemSubprocessFile = dte.Solution.FindProjectItem(string.Format("{0}-{1}.pbpx", poElement.Identity, pszOldValue));
                            if (projectItemSubprocessFile != null)
                            {
                                projectItemSubprocessFile.Name = string.Format("{0}-{1}.pbpx", poElement.Identity, poElement.Name);
                            }

                            string pszFileName;
                            string pszFileNameDiagram;

                            if (projectItemSubprocessFile != null)
                            {
                                pszFileName = projectItemSubprocessFile.Properties.Item("FullPath").Value.ToString();
                                // The diagram path is built after the rename, so it follows the
                                // new file name.
                                pszFileNameDiagram = string.Format("{0}.diagram", pszFileName);

                                using (Store subprocessStore = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
                                {
                                    try
                                    {
                                        // Closes any open editor on the file, saving it, so the
                                        // load below reads its latest content. An
                                        // ArgumentException from Documents.Item means no editor
                                        // had the file open.
                                        EnvDTE.Document oDocSubprocess = dte.Documents.Item(pszFileName);
                                        oDocSubprocess.Close(EnvDTE.vsSaveChanges.vsSaveChangesYes);
                                    }
                                    catch (ArgumentException)
                                    {
                                        // The document was never opened 
                                    }

                                    // Same transaction name as in CreateSubprocess, but here only
                                    // the model's Name is set.
                                    using (Transaction tx = subprocessStore.TransactionManager.BeginTransaction("SetParentLevel"))
                                    {
                                        DesignerModel oModel = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(
                                            subprocessStore,
                                            // Path of the file.
                                            pszFileName,
                                            // Path of the diagram.
                                            pszFileNameDiagram,
                                            null,
                                            null);

                                        oModel.Name = poElement.Name;
                                        // Committed before saving, as in CreateSubprocess, so the
                                        // written file holds the new name.
                                        tx.Commit();
                                        TeldeRaSerializationHelper.Instance.SaveModel(new SerializationResult(), oModel, pszFileName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Identity Handler
        /// <summary>
        /// PropertyHandler instance for Identity property.
        /// </summary>
        internal sealed partial class IdentityPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, int>
        {
        }
        #endregion

        #region Description Handler
        /// <summary>
        /// PropertyHandler instance for Description property.
        /// </summary>
        internal sealed partial class DescriptionPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region Documentation Handler
        /// <summary>
        /// PropertyHandler instance for Documentation property.
        /// </summary>
        internal sealed partial class DocumentationPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region Rules Handler
        /// <summary>
        /// PropertyHandler instance for Rules property.
        /// </summary>
        internal sealed partial class RulesPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region Connectors Handler
        /// <summary>
        /// PropertyHandler instance for Connectors property.
        /// </summary>
        internal sealed partial class ConnectorsPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region Extended Handler
        /// <summary>
        /// PropertyHandler instance for Extended property.
        /// </summary>
        internal sealed partial class ExtendedPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region PreviousId Handler
        /// <summary>
        /// PropertyHandler instance for PreviousId property.
        /// </summary>
        internal sealed partial class PreviousIdPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region NextId Handler
        /// <summary>
        /// PropertyHandler instance for NextId property.
        /// </summary>
        internal sealed partial class NextIdPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region InsDescription Handler
        /// <summary>
        /// PropertyHandler instance for InsDescription property.
        /// </summary>
        internal sealed partial class InsDescriptionPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region InsideCondition Handler
        /// <summary>
        /// PropertyHandler instance for InsideCondition property.
        /// </summary>
        internal sealed partial class InsideConditionPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region AndGuid Handler
        /// <summary>
        /// PropertyHandler instance for AndGuid property.
        /// </summary>
        internal sealed partial class AndGuidPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region InOutProperty Handler
        /// <summary>
        /// PropertyHandler instance for InOutProperty property.
        /// </summary>
        internal sealed partial class InOutPropertyPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region Ciclo Handler
        /// <summary>
        /// PropertyHandler instance for Ciclo property.
        /// </summary>
        internal sealed partial class CicloPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion

        #region IdActPetri Handler
        /// <summary>
        /// PropertyHandler instance for IdActPetri property.
        /// </summary>
        internal sealed partial class IdActPetriPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, int>
        {
        }
        #endregion

        #region IdSttPetri Handler
        /// <summary>
        /// PropertyHandler instance for IdSttPetri property.
        /// </summary>
        internal sealed partial class IdSttPetriPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, int>
        {
        }
        #endregion

        #region IdSubProPetri Handler
        /// <summary>
        /// PropertyHandler instance for IdSubProPetri property.
        /// </summary>
        internal sealed partial class IdSubProPetriPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, int>
        {
        }
        #endregion

        #region InputOutputIdSubprocess Handler
        /// <summary>
        /// PropertyHandler instance for InputOutputIdSubprocess property.
        /// </summary>
        internal sealed partial class InputOutputIdSubprocessPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
        {
        }
        #endregion
        
        #endregion
    }
}
