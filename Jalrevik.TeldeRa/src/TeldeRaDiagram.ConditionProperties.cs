/*
 * Walks a process diagram forward from a string of successor references and writes branch context
 * onto the elements it reaches: a marker string in InsideCondition and a guid string in AndGuid.
 * ModificarPropiedadesCondicion splits the references on '^' into entries and each entry on '|'
 * into a type name (index 0) and an element guid (index 2). It dispatches on the type, writes the
 * values inside a Store transaction, and follows the element's NextId recursively. Condition
 * elements append 'A' or 'O' to the marker or remove characters from it, depending on their summed
 * link counts. A Subprocess element makes the walker load the matching .pbpx file into a separate
 * Store, walk it with ModificarPropiedadesCondicionSubProcess, save it, and carry its output
 * values back into the calling diagram. Both walkers share the visited list in m_szElementsModif,
 * which ElementExists, the array appends and RemoveElement keep in step.
 */
namespace Jalrevik.TeldeRa
{
    using System;
    using System.Diagnostics;
    using System.Drawing.Design;
    using System.Linq;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using Microsoft.VisualStudio.Modeling.Validation;
    using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
    using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;

	public partial class TeldeRaDiagram
	{
        #region Private Methods

        /// <summary>
        /// Determina si el estado ya se encuentra en la lista
        /// </summary>
        bool StateExists(string pStateId)
        {
            // Linear scan using string ==, which is ordinal and case-sensitive, so ids differing
            // only in letter case do not match; an empty m_szStates returns false.
            string[] szStates = m_szStates;
            for (int i = 0; i <= szStates.Length - 1; i++)
            {
                if ((szStates[i] == pStateId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determina si el elemento ya se encuentra en la lista
        /// </summary>
        bool ElementExists(string pElementGuid)
        {
            // Same ordinal, case-sensitive scan over the visited list. Both walkers append field 2
            // of the entry verbatim, so a guid only matches when it is spelled the same way each
            // time. m_szElementsModif must already hold an array (possibly empty) before a walk
            // starts, because Length is read here first.
            string[] szElements = m_szElementsModif;
            for (int i = 0; i <= szElements.Length - 1; i++)
            {
                if ((szElements[i] == pElementGuid))
                {
                    return true;
                }
            }
            return false;
        }

        void RemoveElement(string pElementGuid)
        {
            // Rebuilds the visited list without pElementGuid, growing the result by one slot for
            // each entry kept. Every copy of the guid is dropped, not only the last one appended.
            // For example, {a, b, a} with a gives {b}, and a guid that is not present gives a copy
            // of the list.
            string[] newArray = new string[0] { };
            int iIndex = 0;
            string[] szElements = m_szElementsModif;
            for (int i = 0; i <= szElements.Length - 1; i++)
            {
                if (szElements[i] != pElementGuid)
                {
                    Array.Resize(ref newArray, newArray.Length + 1);
                    newArray[iIndex] = szElements[i];
                    iIndex++;
                }
            }
            // The field is replaced by a new array rather than edited in place. The subprocess
            // walker receives this field by ref, so its parameter sees the new array as well.
            m_szElementsModif = newArray;
        }

        /// <summary>
        /// Walks successors in the main diagram's Store. pszNextElement holds zero or more
        /// '^'-separated entries, and pszAndGuid and pszInsideCondition are the context handed to
        /// every entry in that list. An empty string splits into one empty entry, which is skipped,
        /// so an empty reference ends the path. A null pszNextElement throws at Split, which is why
        /// callers check NextId first.
        /// </summary>
        void ModificarPropiedadesCondicion(string pszNextElement, string pszAndGuid, string pszInsideCondition)
        {
            char[] charElement = new char[1] { '|' };
            char[] charSubProcess = new char[1] { '^' };
            // Each '^' entry is a sibling branch and must start from the caller's marker, because
            // the conditionor and conditionand cases change pszInsideCondition. The saved copy
            // restores it at the top of every iteration.
            string iInisdeConditionBackUp = pszInsideCondition;
            string[] szArray = pszNextElement.Split(charSubProcess);
            String[] szNextElementType;
            foreach (var next in szArray)
            {
                pszInsideCondition = iInisdeConditionBackUp;
                // Field 0 is the element type and field 2 the guid; field 1 is not read. An entry
                // with a non-empty type but fewer than three '|' fields throws
                // IndexOutOfRangeException at the guid lookup.
                szNextElementType = next.ToString().Split(charElement);
                if (szNextElementType[0] != "")
                {
                    // The guid is marked as visited before the element is handled and unmarked
                    // after its successors are walked. This stops a loop back into the current
                    // path. When an element is already marked, that branch is skipped and the
                    // remaining '^' branches of this call are still processed. An element reached
                    // later by a separate path is processed again once it has been unmarked.
                    if (ElementExists(szNextElementType[2]))
                        continue;

                    // The guid is marked as visited before dispatch. Only the activities,
                    // subprocess, conditionor and conditionand cases unmark it, and only when
                    // their NextId is non-empty. Entities, end elements, unknown types and
                    // elements without a successor stay marked for the rest of the walk, so a
                    // second path reaching them is skipped.
                    Array.Resize(ref m_szElementsModif, m_szElementsModif.Length + 1);
                    m_szElementsModif[m_szElementsModif.Length - 1] = szNextElementType[2];

                    // Type matching is case-insensitive through ToLower. A type that matches no
                    // case falls to default, leaving the guid marked and writing nothing.
                    switch (szNextElementType[0].ToString().ToLower())
                    {
                        case ("activities"):
                            {
                                // Property writes on model elements happen inside a transaction on
                                // this.Store. It is committed before recursing, so the next level
                                // can open its own. new Guid throws FormatException if field 2 is
                                // not a guid. If no element is found, or it is of another type,
                                // activity is null and the next line throws.
                                this.Store.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                Activities activity = this.Store.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as Activities;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;

                                this.Store.TransactionManager.CurrentTransaction.Commit();

                                // Successors receive exactly the values just stored, with the
                                // marker trimmed, so an activity passes the caller's context
                                // through unchanged.
                                if (!string.IsNullOrEmpty(activity.NextId))
                                {
                                    ModificarPropiedadesCondicion(activity.NextId.ToString(), activity.AndGuid, activity.InsideCondition.Trim());
                                    RemoveElement(szNextElementType[2]);
                                }

                                // Ciclo is set only after the downstream walk returns, in a second
                                // transaction, because the first one was committed before
                                // recursing.
                                this.Store.TransactionManager.BeginTransaction("diagram - modificar propiedades");
                                activity.Ciclo = "1";
                                this.Store.TransactionManager.CurrentTransaction.Commit();

                                activity = null;
                                break;
                            }
                        case ("outputentity"):
                            {
                                // Output entities get the context and Ciclo in a single
                                // transaction. Their NextId is not followed, so the walk along
                                // this path stops here.
                                this.Store.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                OutputEntity activity = this.Store.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as OutputEntity;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;
                                activity.Ciclo = "1";
                                this.Store.TransactionManager.CurrentTransaction.Commit();

                                activity = null;
                                break;
                            }
                        case ("inputentity"):
                            {
                                // Handled like outputentity: the context and Ciclo are written and
                                // no successor is followed.
                                this.Store.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                InputEntity activity = this.Store.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as InputEntity;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;
                                activity.Ciclo = "1";

                                this.Store.TransactionManager.CurrentTransaction.Commit();

                                activity = null;
                                break;
                            }
                        case ("subprocess"):
                            {
                                // This transaction on this.Store stays open across the whole load,
                                // walk and save of the subprocess. It is committed right after
                                // SaveModel when the model loads, or by the model == null check at
                                // the end of the case otherwise.
                                this.Store.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                //Buscar en el proecto seleccionado el archivo con el mismo id,name y extension
                                Subprocess activity = this.Store.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as Subprocess;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;

                                // The subprocess diagram is located by file name built from
                                // Identity and Name. For example, Identity 7 and Name Review give
                                // "7-Review.pbpx". FindProjectItem searches the open solution for
                                // that name.
                                string szName = string.Format("{0}-{1}.pbpx", activity.Identity, activity.Name);

                                EnvDTE.DTE dte = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
                                EnvDTE.ProjectItem projectItem = dte.Solution.FindProjectItem(szName);

                                Store diagramSubProcess = null;
                                DesignerModel model = null;
                                if (projectItem != null)
                                {
                                    // FullPath is the file on disk that LoadModel reads and
                                    // SaveModel later overwrites.
                                    string szSubProcessName = projectItem.Properties.Item("FullPath").Value.ToString();
                                    // The open editor's changes are written first, so that the file
                                    // loaded below, and saved again after the walk, holds them.
                                    if (projectItem.get_IsOpen(EnvDTE.Constants.vsViewKindPrimary) && !projectItem.Document.Saved)
                                        projectItem.Document.Save();

                                    // A fresh Store with the core design-surface and TeldeRa
                                    // domain models holds the loaded subprocess, apart from
                                    // this.Store, so its elements can be edited and saved to their
                                    // own file. Everything below runs inside transaction "B" on
                                    // that store, which is never committed. What persists is the
                                    // file SaveModel writes before the using block ends.
                                    Store store = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
                                    using (Transaction tx = store.TransactionManager.BeginTransaction("B"))
                                    {
                                        model = TeldeRa.TeldeRaSerializationHelper.Instance.LoadModel(store, szSubProcessName
                                                            , null, null);
                                        if (model != null)
                                        {
                                            diagramSubProcess = model.Store;

                                            #region marcar los nuevos datos del subproceso
                                            // Every InputEntity of the subprocess gets the
                                            // caller's context, and the subprocess walker then
                                            // follows its successors inside the loaded store.
                                            // m_szElementsModif is passed by ref, so guids from
                                            // both diagrams share one visited list. The check here
                                            // is only against null, so an empty NextId still calls
                                            // the walker, which skips the empty entry.
                                            var inputsSubProcess = diagramSubProcess.ElementDirectory.FindElements<InputEntity>(false);
                                            foreach (var input in inputsSubProcess)
                                            {

                                                input.AndGuid = pszAndGuid;
                                                input.InsideCondition = pszInsideCondition;

                                                if (input.NextId != null)
                                                {
                                                    ModificarPropiedadesCondicionSubProcess(input.NextId.ToString(), pszAndGuid, input.InsideCondition.Trim(), ref m_szElementsModif, ref diagramSubProcess);
                                                }
                                            }

                                            // The subprocess element in the main diagram takes its
                                            // context from the subprocess outputs. With several
                                            // OutputEntity elements the last one enumerated wins.
                                            // With none, it keeps the caller's values set above.
                                            // These writes fall inside the still-open this.Store
                                            // transaction.
                                            var outputsSubProcess = diagramSubProcess.ElementDirectory.FindElements<OutputEntity>(false);
                                            foreach (var output in outputsSubProcess)
                                            {
                                                activity.AndGuid = output.AndGuid;
                                                activity.InsideCondition = output.InsideCondition;
                                            }
                                            #endregion

                                            #region save the diagram requires closing/ opening the document in Visual Studio
                                            // SaveModel writes the file directly. An editor open
                                            // on the same file is therefore closed first, saving
                                            // it, and reopened afterwards so it shows the new
                                            // content. currentDoc records which document was
                                            // active so that focus can be handed back to it.
                                            var diagramIsOpen = false;

                                            var currentDoc = dte.ActiveDocument.FullName;
                                            if (projectItem.get_IsOpen(EnvDTE.Constants.vsViewKindPrimary))
                                            {
                                                projectItem.Document.Close(EnvDTE.vsSaveChanges.vsSaveChangesYes);
                                                diagramIsOpen = true;
                                            }
                                            TeldeRaSerializationHelper.Instance.SaveModel(new SerializationResult(), model, szSubProcessName, false);
                                            // Commits the transaction begun at the top of this
                                            // case. It now holds the subprocess element's AndGuid
                                            // and InsideCondition, taken from its outputs.
                                            this.Store.TransactionManager.CurrentTransaction.Commit();
                                            if (diagramIsOpen)
                                            {
                                                // Reopening loads the file just written, so the
                                                // editor shows the values set by the walk.
                                                EnvDTE.Window window = projectItem.Open(EnvDTE.Constants.vsViewKindPrimary);
                                                window.Activate();

                                                // Documents.Item throws ArgumentException when
                                                // currentDoc does not name an open document. The
                                                // exception is swallowed, and the reopened
                                                // subprocess window keeps focus.
                                                try
                                                {
                                                    EnvDTE.Document doc = dte.Documents.Item(currentDoc);
                                                    doc.Activate();

                                                }
                                                catch (ArgumentException)
                                                {
                                                }
                                            }
                                            #endregion

                                            // The main-diagram walk continues past the subprocess
                                            // with the values copied from its outputs. The marker
                                            // leaving a subprocess is therefore whatever its last
                                            // output carried, not the marker that entered it.
                                            if (!string.IsNullOrEmpty(activity.NextId))
                                            {
                                                ModificarPropiedadesCondicion(activity.NextId.ToString(), activity.AndGuid, activity.InsideCondition.Trim());
                                                RemoveElement(szNextElementType[2]);
                                            }

                                            this.Store.TransactionManager.BeginTransaction("diagram - modificar propiedades");
                                            activity.Ciclo = "1";
                                            this.Store.TransactionManager.CurrentTransaction.Commit();
                                            activity = null;
                                        }
                                    }
                                }
                                // Covers the case where no project item matches or LoadModel
                                // returns null. Only AndGuid and InsideCondition are committed;
                                // Ciclo is not set, the guid stays marked and no successor is
                                // followed.
                                if (model == null)
                                    this.Store.TransactionManager.CurrentTransaction.Commit();
                                break;
                            }
                        case ("conditionor"):
                            {
                                // The OR element first stores the caller's context unchanged. The
                                // branches below choose "OUT" or "IN" and decide what marker flows
                                // on.
                                this.Store.TransactionManager.BeginTransaction("diagram modificar propiadades");
                                ConditionOR activity = this.Store.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as ConditionOR;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;

                                // A total of exactly one across these five link collections makes
                                // the element "OUT". Any other total, including zero, makes it
                                // "IN".
                                if (((activity.Activities.Count + activity.EndEvents.Count + activity.TargetCondition.Count + activity.SubproConditions.Count + activity.OutputEntities.Count) == 1)) //Entra
                                {
                                    activity.InOutProperty = "OUT";
                                    if (!string.IsNullOrEmpty(pszInsideCondition))
                                    {
                                        // The marker is kept when the four collections other than
                                        // EndEvents total one and Activity, SourceCondition and
                                        // Subprocess together total one. Otherwise its last
                                        // character is removed. For example, incoming "AO" with
                                        // two elements in the second group is stored as "A".
                                        if (activity.Activities.Count + activity.TargetCondition.Count + activity.SubproConditions.Count + activity.OutputEntities.Count == 1 &&
                                            activity.Activity.Count + activity.SourceCondition.Count + activity.Subprocess.Count == 1)
                                        {
                                            activity.InsideCondition = pszInsideCondition;
                                        }
                                        else
                                        {
                                            // Substring drops exactly one character, whatever it
                                            // is, so a one-character marker such as "O" becomes
                                            // empty.
                                            pszInsideCondition = pszInsideCondition.Substring(0, pszInsideCondition.Length - 1);
                                            activity.InsideCondition = pszInsideCondition;
                                        }
                                    }

                                    // When an OUT leaves the marker empty, AndGuid becomes "0". A
                                    // later conditionand in the IN state reads "0" as the cue to
                                    // put its own Id in AndGuid.
                                    if (pszInsideCondition == "") // meta
                                    {
                                        if (activity.InOutProperty == "OUT")
                                        {
                                            activity.AndGuid = "0";
                                        }
                                    };
                                }
                                else
                            {   //Caso buscar
                                activity.InOutProperty = "IN";
                                // The stored InsideCondition stays the caller's marker without
                                // "O"; the extra "O" reaches only the successors, through the
                                // recursion below. For example, caller "A" is stored as "A" and
                                // successors get "AO".
                                pszInsideCondition += "O";
                            }

                                this.Store.TransactionManager.CurrentTransaction.Commit();
                                if (!string.IsNullOrEmpty(activity.NextId))
                                {
                                    // By operator precedence the IN argument is
                                    // activity.InsideCondition + "O", with Trim applied only to
                                    // the literal. OR passes the stored AndGuid onward, which is
                                    // the caller's value or "0" after an OUT with an empty marker.
                                    if (activity.InOutProperty == "IN")
                                    {
                                        //Puede ser A o 0
                                        ModificarPropiedadesCondicion(activity.NextId.ToString(), activity.AndGuid, activity.InsideCondition + "O".Trim());
                                    }
                                    else
                                    {
                                        ModificarPropiedadesCondicion(activity.NextId.ToString(), activity.AndGuid, activity.InsideCondition.Trim());
                                    }
                                    RemoveElement(szNextElementType[2]);
                                }
                                activity = null;
                                break;
                            }
                        case ("conditionand"):
                            {
                                // AND clears AndGuid before deciding. It is filled again only when
                                // the trimmed marker still holds an 'A', or when the element is
                                // IN.
                                this.Store.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                ConditionAND activity = this.Store.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as ConditionAND;

                                activity.InsideCondition = pszInsideCondition;
                                activity.AndGuid = String.Empty;

                                #region IN-OUT
                                // Unlike the OR case, TargetCondition is not in this sum. A total
                                // of exactly one makes the element "OUT", and any other total
                                // makes it "IN".
                                if ((activity.Activities.Count + activity.EndEvents.Count + activity.SubproConditions.Count + activity.OutputEntities.Count) == 1)
                                {

                                    activity.InOutProperty = "OUT";

                                    // The OUT trim works like this. A one-character marker becomes
                                    // empty. Otherwise a trailing "O" is dropped first, then one
                                    // more character. Examples: "AA" gives "A", "AAO" gives "A",
                                    // "AO" gives "", and "A" gives "".
                                    if (pszInsideCondition.Length == 1)
                                    {
                                        pszInsideCondition = "";
                                    }

                                    if (pszInsideCondition != "")
                                    {
                                        if (pszInsideCondition.EndsWith("O"))
                                            pszInsideCondition = pszInsideCondition.Substring(0, pszInsideCondition.Length - 1);

                                        pszInsideCondition = pszInsideCondition.Substring(0, pszInsideCondition.Length - 1);
                                    }

                                    activity.InsideCondition = pszInsideCondition;

                                    // If an 'A' remains in the marker, the caller's AndGuid stays
                                    // in force. Otherwise pszAndGuid takes the cleared value, the
                                    // empty string, for the successors.
                                    if (activity.InsideCondition.Contains("A"))
                                    {
                                        activity.AndGuid = pszAndGuid;
                                    }
                                    else
                                    {
                                        pszAndGuid = activity.AndGuid;
                                    }
                                }
                                else
                            {   //Caso buscar
                                activity.InOutProperty = "IN";
                                // An IN AND appends 'A' for its successors. When the incoming
                                // AndGuid is "0", it starts a new one from its own Id; any other
                                // incoming value, including the empty string, is kept. For
                                // example, caller ("0", "") stores AndGuid = own Id and
                                // InsideCondition = "", and successors get (own Id, "A").
                                pszInsideCondition += "A";

                                if (pszAndGuid == "0")
                                {
                                    pszAndGuid = activity.Id.ToString();
                                    activity.AndGuid = activity.Id.ToString();
                                }
                                else
                                {
                                    activity.AndGuid = pszAndGuid;
                                }
                            }
                                #endregion
                                // An OUT that empties the marker hands "0" to its successors, so
                                // the next IN AND starts a fresh AndGuid. The element's own stored
                                // AndGuid stays empty.
                                if (activity.InOutProperty == "OUT" && pszInsideCondition.Length == 0)
                                {    
                                    pszAndGuid = "0";
                                }


                                this.Store.TransactionManager.CurrentTransaction.Commit();

                                if (!string.IsNullOrEmpty(activity.NextId))
                                {
                                    // Unlike OR, AND passes the local pszAndGuid onward, which may
                                    // have been changed above, rather than the stored AndGuid.
                                    if (activity.InOutProperty == "IN")
                                    {
                                        ModificarPropiedadesCondicion(activity.NextId.ToString(), pszAndGuid, activity.InsideCondition.Trim() + "A");
                                    }
                                    else
                                    {
                                        ModificarPropiedadesCondicion(activity.NextId.ToString(), pszAndGuid, activity.InsideCondition.Trim());
                                    }

                                    RemoveElement(szNextElementType[2]);
                                }
                                activity = null;
                                break;
                            }
                        case ("endlink"):
                            {
                                // End elements only receive the context, through the lower-case
                                // insideCondition property. No successor is followed, and their
                                // guids stay marked.
                                this.Store.TransactionManager.BeginTransaction("diagram modificar endlink");
                                EndLink activity = this.Store.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as EndLink;

                                activity.AndGuid = pszAndGuid;
                                activity.insideCondition = pszInsideCondition;

                                this.Store.TransactionManager.CurrentTransaction.Commit();
                                activity = null;
                                break;
                            }
                        case ("endterminate"):
                            {
                                // Handled like endlink: the context is written and the path ends.
                                this.Store.TransactionManager.BeginTransaction("diagram end");
                                EndTerminate activity = this.Store.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as EndTerminate;

                                activity.AndGuid = pszAndGuid;
                                activity.insideCondition = pszInsideCondition;

                                this.Store.TransactionManager.CurrentTransaction.Commit();
                                activity = null;
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same walk as ModificarPropiedadesCondicion, but against pStore, the Store of a
        /// loaded subprocess diagram. The m_szElementsModif parameter hides the field of the same
        /// name. Every call passes either the field or this parameter by ref, so it aliases the
        /// field, and ElementExists and RemoveElement, which use the field, see the same array.
        /// </summary>
        void ModificarPropiedadesCondicionSubProcess(string pszNextElement, string pszAndGuid, string pszInsideCondition,
             ref string[] m_szElementsModif, ref Store pStore)
        {
            char[] charElement = new char[1] { '|' };
            char[] charSubProcess = new char[1] { '^' };
            string iInisdeConditionBackUp = pszInsideCondition;
            string[] szArray = pszNextElement.Split(charSubProcess);
            String[] szNextElementType;
            foreach (var next in szArray)
            {
                pszInsideCondition = iInisdeConditionBackUp;
                szNextElementType = next.ToString().Split(charElement);
                if (szNextElementType[0] != "")
                {
                    // The check runs against the shared list, so an element already reached in
                    // either diagram during this walk is skipped.
                    if (ElementExists(szNextElementType[2]))
                        continue;

                    // Resizing through the ref parameter resizes the field itself.
                    Array.Resize(ref m_szElementsModif, m_szElementsModif.Length + 1);
                    m_szElementsModif[m_szElementsModif.Length - 1] = szNextElementType[2];

                    switch (szNextElementType[0].ToString().ToLower())
                    {
                        case ("activities"):
                            {
                                // When this walker is called from a subprocess case, pStore
                                // already has transaction "B" open. The transactions begun here
                                // therefore nest inside it, and each Commit closes only the nested
                                // one.
                                pStore.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                Activities activity = pStore.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as Activities;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;

                                pStore.TransactionManager.CurrentTransaction.Commit();

                                if (!string.IsNullOrEmpty(activity.NextId))
                                {
                                    ModificarPropiedadesCondicionSubProcess(activity.NextId.ToString(), activity.AndGuid, activity.InsideCondition.Trim(),
                         ref m_szElementsModif, ref pStore);
                                    RemoveElement(szNextElementType[2]);
                                }

                                pStore.TransactionManager.BeginTransaction("diagram - modificar propiedades");
                                activity.Ciclo = "1";
                                pStore.TransactionManager.CurrentTransaction.Commit();

                                activity = null;
                                break;
                            }
                        case ("outputentity"):
                            {
                                pStore.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                OutputEntity activity = pStore.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as OutputEntity;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;
                                activity.Ciclo = "1";
                                pStore.TransactionManager.CurrentTransaction.Commit();

                                activity = null;
                                break;
                            }
                        case ("inputentity"):
                            {
                                pStore.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                InputEntity activity = pStore.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as InputEntity;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;
                                activity.Ciclo = "1";

                                pStore.TransactionManager.CurrentTransaction.Commit();

                                activity = null;
                                break;
                            }
                        case ("subprocess"):
                            {
                                // As in the main walker, this transaction stays open while the
                                // nested subprocess is loaded, walked and saved.
                                pStore.TransactionManager.BeginTransaction("diagram modificar propiedades");

                                Subprocess activity = pStore.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as Subprocess;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;

                                string szName = string.Format("{0}-{1}.pbpx", activity.Identity, activity.Name);

                                EnvDTE.DTE dte = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
                                EnvDTE.ProjectItem projectItem = dte.Solution.FindProjectItem(szName);

                                Store diagramSubProcess = null;
                                DesignerModel model = null;
                                if (projectItem != null)
                                {
                                    string szSubProcessName = projectItem.Properties.Item("FullPath").Value.ToString();
                                    // The open editor's changes are written first, so that the file
                                    // loaded below, and saved again after the walk, holds them.
                                    if (projectItem.get_IsOpen(EnvDTE.Constants.vsViewKindPrimary) && !projectItem.Document.Saved)
                                        projectItem.Document.Save();

                                    // A nested subprocess gets its own fresh Store. Walking a
                                    // subprocess inside a subprocess therefore loads and saves
                                    // each .pbpx file separately.
                                    Store store = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
                                    using (Transaction tx = store.TransactionManager.BeginTransaction("B"))
                                    {
                                        model = TeldeRa.TeldeRaSerializationHelper.Instance.LoadModel(store, szSubProcessName
                                                            , null, null);
                                        if (model != null)
                                        {
                                            diagramSubProcess = model.Store;
                                            // The inner walk takes this local copy by ref, which
                                            // leaves diagramSubProcess as it is.
                                            Store pStoreSubProcess = diagramSubProcess;

                                            #region marcar los nuevos datos del subproceso
                                            var inputsSubProcess = diagramSubProcess.ElementDirectory.FindElements<InputEntity>(false);
                                            foreach (var input in inputsSubProcess)
                                            {

                                                input.AndGuid = pszAndGuid;
                                                input.InsideCondition = pszInsideCondition;

                                                if (input.NextId != null)
                                                {
                                                    ModificarPropiedadesCondicionSubProcess(input.NextId.ToString(), pszAndGuid, input.InsideCondition.Trim(),
                         ref m_szElementsModif, ref pStoreSubProcess);
                                                }
                                            }

                                            var outputsSubProcess = diagramSubProcess.ElementDirectory.FindElements<OutputEntity>(false);
                                            foreach (var output in outputsSubProcess)
                                            {
                                                activity.AndGuid = output.AndGuid;
                                                activity.InsideCondition = output.InsideCondition;
                                            }
                                            #endregion

                                            #region save the diagram requires closing/ opening the document in Visual Studio
                                            var diagramIsOpen = false;

                                            var currentDoc = dte.ActiveDocument.FullName;
                                            if (projectItem.get_IsOpen(EnvDTE.Constants.vsViewKindPrimary))
                                            {
                                                projectItem.Document.Close(EnvDTE.vsSaveChanges.vsSaveChangesYes);
                                                diagramIsOpen = true;
                                            }
                                            TeldeRaSerializationHelper.Instance.SaveModel(new SerializationResult(), model, szSubProcessName, false);
                                            // Commits only when pStore has an open transaction;
                                            // the main walker commits at this point without the
                                            // check.
                                            if (pStore.TransactionManager.CurrentTransaction != null)
                                                pStore.TransactionManager.CurrentTransaction.Commit();
                                            if (diagramIsOpen)
                                            {
                                                EnvDTE.Window window = projectItem.Open(EnvDTE.Constants.vsViewKindPrimary);
                                                window.Activate();

                                                try
                                                {
                                                    EnvDTE.Document doc = dte.Documents.Item(currentDoc);
                                                    doc.Activate();

                                                }
                                                catch (ArgumentException)
                                                {
                                                }
                                            }
                                            #endregion

                                            // Continues in this subprocess's own store with the
                                            // values copied from the nested subprocess's outputs.
                                            if (!string.IsNullOrEmpty(activity.NextId))
                                            {
                                                ModificarPropiedadesCondicionSubProcess(activity.NextId.ToString(), activity.AndGuid, activity.InsideCondition.Trim(),
                         ref m_szElementsModif, ref pStore);
                                                RemoveElement(szNextElementType[2]);
                                            }

                                            pStore.TransactionManager.BeginTransaction("diagram - modificar propiedades");
                                            activity.Ciclo = "1";
                                            pStore.TransactionManager.CurrentTransaction.Commit();
                                            activity = null;
                                        }
                                    }
                                }
                                // Same fallback as the main walker: without a loaded model, only
                                // AndGuid and InsideCondition are committed and the path stops.
                                if (model == null)
                                    pStore.TransactionManager.CurrentTransaction.Commit();
                                break;
                            }
                        case ("conditionor"):
                            {
                                // The OR logic matches the main walker, including the strip and
                                // the "0" reset. Only the store and the guarded commit differ.
                                pStore.TransactionManager.BeginTransaction("diagram modificar propiadades");
                                ConditionOR activity = pStore.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as ConditionOR;

                                activity.AndGuid = pszAndGuid;
                                activity.InsideCondition = pszInsideCondition;

                                if (((activity.Activities.Count + activity.EndEvents.Count + activity.TargetCondition.Count + activity.SubproConditions.Count + activity.OutputEntities.Count) == 1)) //Entra
                                {
                                    activity.InOutProperty = "OUT";
                                    if (!string.IsNullOrEmpty(pszInsideCondition))
                                    {
                                        if (activity.Activities.Count + activity.TargetCondition.Count + activity.SubproConditions.Count + activity.OutputEntities.Count == 1 &&
                                            activity.Activity.Count + activity.SourceCondition.Count + activity.Subprocess.Count == 1)
                                        {
                                            activity.InsideCondition = pszInsideCondition;
                                        }
                                        else
                                        {
                                            pszInsideCondition = pszInsideCondition.Substring(0, pszInsideCondition.Length - 1);
                                            activity.InsideCondition = pszInsideCondition;
                                        }
                                    }

                                    if (pszInsideCondition == "") // meta
                                    {
                                        if (activity.InOutProperty == "OUT")
                                        {
                                            activity.AndGuid = "0";
                                        }
                                    };
                                }
                                else
                            {   //Caso buscar
                                activity.InOutProperty = "IN";
                                pszInsideCondition += "O";
                            }

                                if (pStore.TransactionManager.CurrentTransaction != null)
                                    pStore.TransactionManager.CurrentTransaction.Commit();

                                if (!string.IsNullOrEmpty(activity.NextId))
                                {
                                    if (activity.InOutProperty == "IN")
                                    {
                                        //Puede ser A o 0
                                        ModificarPropiedadesCondicionSubProcess(activity.NextId.ToString(), activity.AndGuid, activity.InsideCondition + "O".Trim(),
                         ref m_szElementsModif, ref pStore);
                                    }
                                    else
                                    {
                                        ModificarPropiedadesCondicionSubProcess(activity.NextId.ToString(), activity.AndGuid, activity.InsideCondition.Trim(),
                         ref m_szElementsModif, ref pStore);
                                    }
                                    RemoveElement(szNextElementType[2]);
                                }
                                activity = null;
                                break;
                            }
                        case ("conditionand"):
                            {
                                pStore.TransactionManager.BeginTransaction("diagram modificar propiedades");
                                ConditionAND activity = pStore.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as ConditionAND;

                                activity.InsideCondition = pszInsideCondition;
                                activity.AndGuid = String.Empty;

                                #region IN-OUT
                                // Same OUT/IN rule as the main walker: TargetCondition is left out
                                // of the sum.
                                if ((activity.Activities.Count + activity.EndEvents.Count + activity.SubproConditions.Count + activity.OutputEntities.Count) == 1)
                                {

                                    activity.InOutProperty = "OUT";

                                    if (pszInsideCondition.Length == 1)
                                    {
                                        pszInsideCondition = "";
                                    }

                                    if (!string.IsNullOrEmpty(pszInsideCondition))
                                    {
                                        if (pszInsideCondition.EndsWith("O"))
                                            pszInsideCondition = pszInsideCondition.Substring(0, pszInsideCondition.Length - 1);

                                        pszInsideCondition = pszInsideCondition.Substring(0, pszInsideCondition.Length - 1);
                                    }

                                    activity.InsideCondition = pszInsideCondition;

                                    if (activity.InsideCondition.Contains("A"))
                                    {
                                        activity.AndGuid = pszAndGuid;
                                    }
                                    else
                                    {
                                        pszAndGuid = activity.AndGuid;
                                    }
                                }
                                else
                            {   //Caso buscar
                                activity.InOutProperty = "IN";
                                pszInsideCondition += "A";

                                if (pszAndGuid == "0")
                                {
                                    pszAndGuid = activity.Id.ToString();
                                    activity.AndGuid = activity.Id.ToString();
                                }
                                else
                                {
                                    activity.AndGuid = pszAndGuid;
                                }
                            }
                                #endregion
                                if (activity.InOutProperty == "OUT" && pszInsideCondition.Length == 0)
                                {
                                    pszAndGuid = "0";
                                }

                                if (pStore.TransactionManager.CurrentTransaction != null)
                                    pStore.TransactionManager.CurrentTransaction.Commit();

                                if (!string.IsNullOrEmpty(activity.NextId))
                                {
                                    if (activity.InOutProperty == "IN")
                                    {
                                        // Successors of an IN AND get the stored marker plus 'A',
                                        // and pszAndGuid, which may now be this element's Id.
                                        ModificarPropiedadesCondicionSubProcess(activity.NextId.ToString(), pszAndGuid, activity.InsideCondition.Trim() + "A",
                         ref m_szElementsModif, ref pStore);
                                    }
                                    else
                                    {
                                        ModificarPropiedadesCondicionSubProcess(activity.NextId.ToString(), pszAndGuid, activity.InsideCondition.Trim(),
                         ref m_szElementsModif, ref pStore);
                                    }

                                    RemoveElement(szNextElementType[2]);
                                }
                                activity = null;
                                break;
                            }
                        case ("endlink"):
                            {
                                pStore.TransactionManager.BeginTransaction("diagram modificar endlink");
                                // End elements in the subprocess receive the context only; the
                                // path ends and the guid stays marked.
                                EndLink activity = pStore.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as EndLink;

                                activity.AndGuid = pszAndGuid;
                                activity.insideCondition = pszInsideCondition;

                                pStore.TransactionManager.CurrentTransaction.Commit();
                                activity = null;
                                break;
                            }
                        case ("endterminate"):
                            {
                                pStore.TransactionManager.BeginTransaction("diagram end");
                                EndTerminate activity = pStore.ElementDirectory.FindElement(new Guid(szNextElementType[2].ToString())) as EndTerminate;

                                activity.AndGuid = pszAndGuid;
                                activity.insideCondition = pszInsideCondition;

                                pStore.TransactionManager.CurrentTransaction.Commit();
                                activity = null;
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
        }

        #endregion
    }
}
