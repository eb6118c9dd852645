/*
 * Merges the activities, states and subprocess records of subprocess diagrams into a
 * BusinessProcess that was first built from a main diagram. GetElementsFromSubprocessElement goes
 * through the Subprocess elements of a store. For each one whose .pbpx file is found in the open
 * Visual Studio solution, it loads that file into a temporary Store and adds activities and states
 * whose ids are new. It then calls the PetriActivities and PectriSubProcessStates helpers to link
 * states, conditions and relations, wires input and output links according to the kind of element
 * before and after the subprocess, and recurses into nested subprocesses. It saves a bitmap of
 * each loaded diagram after committing, and FixSubProcess is a separate pass that removes
 * subprocess records whose two ids are both zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Jalrevik.TeldeRa;

namespace Jalrevik.TeldeRa.PetriParser
{
    /// <summary>
    /// Has no fields, so every call works only on its arguments and on the Visual Studio
    /// environment. pBusinessProcess is passed by ref, and its arrays are replaced in place as the
    /// parsing goes on.
    /// </summary>
    public static class PetriSubProcessElement
    {
        /// <summary>
        /// Agrega al proceso de negocio los elementos de los subprocesos del diagrama
        /// </summary>
        /// <param name="pStore"></param>
        /// <param name="pBusinessProcess"></param>
        public static void GetElementsFromSubprocessElement(Store pStore, ref BusinessProcess pBusinessProcess)
        {
            // The Visual Studio automation object is needed to search the whole open solution for
            // subprocess files by name, so this method depends on running inside the Visual Studio
            // shell.
            EnvDTE.DTE _dte = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
            // Declared outside the loop and reassigned for each subprocess file that loads. The
            // image-saving block at the end checks it again after the commit.
            DesignerModel _appContext=null;

            // Local copies start empty so that a process with a missing Activities container still
            // yields a list. Inside the loop they are read again from pBusinessProcess, because
            // the helper calls and the recursion replace its arrays.
            List<Activity> _lstActivities = new List<Activity>();
            if (pBusinessProcess.Activities != null && pBusinessProcess.Activities.Activity != null)
            {
                _lstActivities = pBusinessProcess.Activities.Activity.ToList();
            }

            // Same pattern as the activities copy, applied to the states of the process.
            List<State> _lstStates = new List<State>();
            if (pBusinessProcess.States != null && pBusinessProcess.States.State != null)
            {
                _lstStates = pBusinessProcess.States.State.ToList();
            }

            // Copy of the subprocess records. It is refreshed after the helpers run and again
            // before a new SubProcess record is appended in the conditionand branch.
            List<SubProcess> _lstSubprocess = new List<SubProcess>();
            if (pBusinessProcess.SubProcesses != null && pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            // Hold the activities and states parsed from the subprocess diagram that is being
            // processed.
            List<Activity> _lstActivitiesDSLSubProcess = new List<Activity>();
            List<State> _lstStateSubProcess = new List<State>();

            /*/////////////////
             * SubprocessLoop
             * *///////////////
            foreach (Subprocess _SP in pStore.ElementDirectory.FindElements<Subprocess>())
            {
                // Subprocess files follow the pattern Identity-Name.pbpx. For example, identity 7
                // and name Alta give "7-Alta.pbpx".
                string _fileName = string.Format("{0}-{1}.pbpx", _SP.Identity, _SP.Name);
                // FindProjectItem searches the whole solution by file name. When no item matches,
                // this subprocess is skipped with no error.
                EnvDTE.ProjectItem p = _dte.Solution.FindProjectItem(_fileName);
                if (p != null)
                {
                    // FullPath is the absolute path on disk. The diagram file is that path with
                    // ".diagram" appended, so "7-Alta.pbpx" pairs with "7-Alta.pbpx.diagram".
                    string _fileFullPathPetri = p.Properties.Item("FullPath").Value.ToString();
                    string _fileDiagramPetri = string.Format("{0}.diagram", _fileFullPathPetri);

                    // A separate Store holding the core design surface and TeldeRa domain models
                    // keeps the loaded subprocess apart from the caller's store. Loading needs an
                    // open transaction, and both the store and the transaction are disposed at the
                    // end of the using block.
                    using (Store loadingStore = new Store(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
                    using (Transaction transaction = loadingStore.TransactionManager.BeginTransaction("a"))
                    {

                        // When this returns null, or a model with no store, all parsing for this
                        // file is skipped. The transaction is still committed and no image is
                        // saved.
                        _appContext = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(loadingStore, _fileFullPathPetri, _fileDiagramPetri, null, null);

                        if (_appContext != null && _appContext.Store != null)
                        {
                        //Parse Act SubProcess
                        _lstActivities = pBusinessProcess.Activities.Activity.ToList<Activity>();
                        // Converts the activity nodes of the loaded diagram into Activity objects,
                        // using the same parser that the main diagram uses.
                        _lstActivitiesDSLSubProcess = PetriActivities.GetActivitiesNodesFromDSL(_appContext.Store).ToList<Activity>();

                            foreach (Activity _Act in _lstActivitiesDSLSubProcess)
                        {
                                // Duplicates are dropped by ActId, and the existing instance wins.
                                // For example, existing ids {1,2} plus subprocess ids {2,3} add
                                // only 3.
                                if (!_lstActivities.Exists(Act => Act.ActId == _Act.ActId))
                                {
                                    // A new activity takes the Attributes of the first activity
                                    // already in the process. First throws if the process has no
                                    // activities at this point.
                                    _Act.Attributes = _lstActivities.First<Activity>().Attributes; //Cambio de header para actividades de Subprocesos
                            _lstActivities.Add(_Act);
                        }
                            }
                        
                        // Writes the merged list back before the helpers below run, because they
                        // read pBusinessProcess directly.
                        pBusinessProcess.Activities.Activity = _lstActivities.ToArray();  

                        //Parse States SubProcess
                        _lstStates = pBusinessProcess.States.State.ToList<State>();
                        // This helper also receives the process by ref. Its states are merged by
                        // SttId the same way as activities, so a state id that is already present
                        // keeps the existing State.
                        _lstStateSubProcess = PectriSubProcessStates.GetSubprocessStatesNodesFromORDSL(_appContext.Store, ref pBusinessProcess).ToList<State>();

                            foreach (State _Stt in _lstStateSubProcess)
                        {
                                if (!_lstStates.Exists(Stt => Stt.SttId == _Stt.SttId))
                                {
                            _lstStates.Add(_Stt);
                        }
                            }
                        
                        // The merged states must be stored before the AND, relation and
                        // activity-relation helpers run, because they look states up in
                        // pBusinessProcess.
                        pBusinessProcess.States.State = _lstStates.ToArray();

                        //Parse States Subpetri
                        PectriSubProcessStates.GetSubprocessStatesNodesFromANDDSL(_appContext.Store, ref pBusinessProcess, DesignerBPMNElement.GetIdLastElementWithOutSaveinModel(_appContext));

                        //Asignacion de STATES ENTRADA Y SALIDA DESPUES DE PARSEAR STATES
                        string _strCondICL = string.Empty;
                        // Entry and exit states are assigned only after the OR and AND states
                        // exist, so that the relations can find them.
                        PectriSubProcessStates.GetSubprocessSatesNodesFromDSLByRelation(_appContext.Store, ref pBusinessProcess, out _strCondICL);

                        //Asignacion de ACTIVITY RELACION 
                        int _intActCP = 0;
                        // Activity relations run last among the helpers, so they see all the
                        // states merged above.
                        PetriActivities.GetActivityNodeByConditionRelation(_appContext.Store, ref pBusinessProcess, DesignerBPMNElement.GetIdLastElement(_appContext), out _intActCP);
                        //Asigna States a condiciones de actividades de subprocesos
                        PectriSubProcessStates.AddActivitiesStateInSubProcessAND(_appContext.Store, ref pBusinessProcess);

                        // Recurses into the loaded diagram once when it contains any Subprocess,
                        // passing the loaded store. This makes nested subprocesses merge into the
                        // same parent process.
                        if (_appContext.Store.ElementDirectory.FindElements<Subprocess>().Any())
                        {
                            GetElementsFromSubprocessElement(_appContext.Store, ref pBusinessProcess);
                        }

                        //Asigna actividades
                            if (pBusinessProcess.Activities.Activity != null) _lstActivities = pBusinessProcess.Activities.Activity.ToList<Activity>();
                            // Reads the arrays again after the recursive call, which may have
                            // appended the activities and states of nested subprocesses.
                            if (pBusinessProcess.States.State != null) _lstStates = pBusinessProcess.States.State.ToList<State>();
                            if (pBusinessProcess.SubProcesses.SubProcess != null) _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList<SubProcess>();

                            _lstActivities = pBusinessProcess.Activities.Activity.ToList<Activity>();
                            _lstStates = pBusinessProcess.States.State.ToList<State>();

                            // Each InputEntityReferencesActivities link in the loaded diagram ties
                            // the subprocess input to an activity. The matching parent Subprocess
                            // is found in pStore by the Guid held in InputOutputIdSubprocess.
                            foreach (InputEntityReferencesActivities _InputEntityReferencesActivities in _appContext.Store.ElementDirectory.FindElements<InputEntityReferencesActivities>())
                        {
                            Subprocess _CurrentSP = (Subprocess)pStore.ElementDirectory.FindElement(new Guid(_InputEntityReferencesActivities.InputEntity.InputOutputIdSubprocess));

                                string _strPrevID = _CurrentSP.PreviousId;
                                // PreviousId is cut at the first '^' and split on '|'. Part 0 is
                                // the kind of the preceding element and part 2 is its Guid, so
                                // "Activities|x|<guid>^..." gives ["Activities","x","<guid>"].
                                // Each case below needs at least three parts.
                                string[] _arrPreviousId = _strPrevID.Split('^')[0].Split('|');
                                string _strNextId = _CurrentSP.NextId.Split('^')[0];
                                string[] _arrNextId = _CurrentSP.NextId.Split('^')[0].Split('|');

                                //Actividades
                                Action<Activity> _actListActivitiesBySPByPetriActivities = null;
                                // These delegates are assigned only in the conditionand branch and
                                // are run with List.ForEach. They capture _StatePetri,
                                // _ConditionAND and the current link, so they must run before
                                // those change.
                                Action<Activity> _actListActivitiesBySPByPetriConditionOR = null;
                                Action<Activity> _actListActivitiesBySPByPetriConditionAND = null;
                                Action<SubProcess> _actListSubprocessBySP = null;

                                // The comparison ignores case because of ToLower. A kind not
                                // listed here leaves the process unchanged for this link.
                                switch (_arrPreviousId[0].ToLower())
                            {
                                case "activities":
                                    // When the subprocess follows an activity, the helper builds a
                                    // state tagged "EREL" for that activity. It is added only when
                                    // its SttId is not already present.
                                    Activities _ActPetri = (Activities)pStore.ElementDirectory.FindElement(new Guid(_arrPreviousId[2]));
                                    State _StateNew = PectriSubProcessStates.GetStatesFromRelationInputFromActivity(_InputEntityReferencesActivities, _ActPetri.Id.ToString(), ref pBusinessProcess, "EREL");
                                    if (!_lstStates.Exists(Stt => Stt.SttId == _StateNew.SttId))
                                    {
                                        _lstStates.Add(_StateNew);
                                    }

                                    pBusinessProcess.States.State = _lstStates.ToArray();

                                    break;

                                case "conditionor":
                                    // When the subprocess follows an OR condition, the helper gets
                                    // the condition's IdSttPetri and updates pBusinessProcess
                                    // itself, so no write-back is done here.
                                    ConditionOR _ConditionORPetri = (ConditionOR)pStore.ElementDirectory.FindElement(new Guid(_arrPreviousId[2].ToString()));
                                    PectriSubProcessStates.GetStatesFromRelationInputFromConditionOR(_InputEntityReferencesActivities, _ConditionORPetri.Id.ToString(), ref pBusinessProcess, _ConditionORPetri.IdSttPetri);
                                    break;

                                case "conditionand":
                                    ConditionAND _ConditionAND = (ConditionAND)pStore.ElementDirectory.FindElement(new Guid(_arrPreviousId[2]));
                                    // Looks for an existing state with the AND condition's
                                    // IdSttPetri. The two branches below differ on whether that
                                    // state already exists.
                                    State _StatePetri = pBusinessProcess.States.State.ToList<State>().Find(_Stt => _Stt.SttId == _ConditionAND.IdSttPetri);
                                    if (_StatePetri == null)
                                    {
                                        //Copiar state y que apunte a actividad de subproceso, guardar ActId como 0 en relacion CP
                                        if (_ConditionAND.InOutProperty.ToLower() == "out")
                                        {
                                            // The state does not exist and the condition is "out"
                                            // (any case), so the new state is built from the
                                            // condition's own state id and Guid. It is linked to
                                            // the target activity's IdActPetri.
                                            _StatePetri = PectriSubProcessStates.GetNewAutomaticStateForOutPut(_ConditionAND.IdSttPetri, _ConditionAND.Id.ToString(), ref pBusinessProcess, "REL", _InputEntityReferencesActivities.Activities.IdActPetri);
                                        }
                                        else
                                        {
                                            // For any other direction, the new state uses the
                                            // target activity's state id and Guid instead.
                                            _StatePetri = PectriSubProcessStates.GetNewAutomaticStateForOutPut(_InputEntityReferencesActivities.Activities.IdSttPetri, _InputEntityReferencesActivities.Activities.Id.ToString(), ref pBusinessProcess, "REL", _InputEntityReferencesActivities.Activities.IdActPetri);
                                        }

                                        // States are read again because
                                        // GetNewAutomaticStateForOutPut takes the process by ref.
                                        // The new state is then appended without an SttId check.
                                        if (pBusinessProcess.States != null && pBusinessProcess.States.State != null)
                                        {
                                            _lstStates = pBusinessProcess.States.State.ToList<State>();
                                        }
                                        _lstStates.Add(_StatePetri);
                                        pBusinessProcess.States.State = _lstStates.ToArray();

                                        // The extra subprocess record is made only for "out"
                                        // conditions whose InsideCondition does not contain an
                                        // uppercase "A". Contains is case-sensitive.
                                        if (_ConditionAND.InOutProperty.ToLower() == "out" && !_ConditionAND.InsideCondition.Contains("A"))
                                        {
                                            #region agregarsubproceso
                                            //Crear subproceso adicional
                                            SubProcess _nSubProcessStates = new SubProcess();
                                            SubProcessStatesState _subProcessStatesState = new SubProcessStatesState();
                                            List<SubProcessStatesState> _lstsubProcessStates = new List<SubProcessStatesState>();
                                            if (pBusinessProcess.SubProcesses != null && pBusinessProcess.SubProcesses.SubProcess != null)
                                            {
                                                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList<SubProcess>();
                                            }

                                        // The new record takes its SubProId, GUID and
                                        // SubProcessStateId from the AND condition. Its
                                        // description is built by PectriCommon.GetDescriptionNode.
                                        _nSubProcessStates.SubProId = _ConditionAND.IdSubProPetri;
                                        _nSubProcessStates.GUID = _ConditionAND.Id;
                                        _nSubProcessStates.Description = PectriCommon.GetDescriptionNode(_ConditionAND.Description, string.Empty);
                                        _nSubProcessStates.SubProcessStateId = _ConditionAND.IdSttPetri;
                                        _nSubProcessStates.ExtendedPropertiesGroups= new ExtendedPropertiesGroups();
                                        _nSubProcessStates.States = new SubProcessStates();

                                        //Subs con states            
                                        _subProcessStatesState.Conditions = new SubProcessStatesStateConditions();
                                        // The record holds exactly one state, the condition's
                                        // IdSttPetri, and that state has a single condition whose
                                        // ConditionId is fixed at 1.
                                        _subProcessStatesState.SttId = _ConditionAND.IdSttPetri;
                                        List<SubProcessStatesStateConditionsCondition> _lstSubProcessStatesStateConditionsCondition = new List<SubProcessStatesStateConditionsCondition>();
                                        SubProcessStatesStateConditionsCondition _objSubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
                                        _objSubProcessStatesStateConditionsCondition.ConditionId = 1;
                                        _lstSubProcessStatesStateConditionsCondition.Add(_objSubProcessStatesStateConditionsCondition);
                                            _objSubProcessStatesStateConditionsCondition= null;
                                        _subProcessStatesState.Conditions.Condition = _lstSubProcessStatesStateConditionsCondition.ToArray();
                                            _lstSubProcessStatesStateConditionsCondition= null;
                                        _lstsubProcessStates.Add(_subProcessStatesState);
                                        _nSubProcessStates.States.State = _lstsubProcessStates.ToArray();

                                            if (_nSubProcessStates.Activities == null)
                                            {
                                                _nSubProcessStates.Activities = new SubProcessActivities();
                                            }

                                            List<SubProcessActivitiesActivity> _lstSubProcessActivitiesActivity = new List<SubProcessActivitiesActivity>();
                                            // The only activity listed in the new record is the
                                            // activity that the input link points to.
                                            _lstSubProcessActivitiesActivity.Add(new SubProcessActivitiesActivity()
                                            {
                                                ActId = _InputEntityReferencesActivities.Activities.IdActPetri
                                            });

                                            _nSubProcessStates.Activities.Activity = _lstSubProcessActivitiesActivity.ToArray();
                                            _lstSubProcessActivitiesActivity = null;
                                            // _lstSubprocess was refreshed from the process just
                                            // above, so appending and writing back keeps the
                                            // existing records.
                                            _lstSubprocess.Add(_nSubProcessStates);
                                            _nSubProcessStates = null;
                                            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();
                                            #endregion
                                        }

                                        // The copy is only for iteration. Activity is a reference
                                        // type, so changes made by the delegate reach the objects
                                        // inside pBusinessProcess.
                                        List<Activity> _lstActivityToClean = pBusinessProcess.Activities.Activity.ToList<Activity>();
                                                                                
                                        _actListActivitiesBySPByPetriActivities = delegate (Activity _Act)
                                        {
                                            if (_Act.ActId == _InputEntityReferencesActivities.Activities.IdActPetri)
                                            {
                                                List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                                                ActivityPreStatesState _objActivityPreStatesState = new ActivityPreStatesState();
                                                _objActivityPreStatesState.SttId = _ConditionAND.IdSttPetri;
                                                // For the target activity, PreStates is replaced by
                                                // one entry for the condition's state. ConditionId
                                                // comes from the first condition of _StatePetri
                                                // whose NotifyEntity.ActId matches. For example,
                                                // conditions [{1, act 5}, {2, act 9}] give 2 for
                                                // activity 9, and with no match ConditionId keeps
                                                // its default.
                                                for (int _intCond = 0; _intCond < _StatePetri.Conditions.Condition.Length; _intCond++)
                                                {
                                                    if (_StatePetri.Conditions.Condition[_intCond].NotifyEntity.ActId == _Act.ActId)
                                                    {
                                                        _objActivityPreStatesState.ConditionId = _StatePetri.Conditions.Condition[_intCond].ConditionId;
                                                        break;
                                                    }
                                                }
                                                _lstActivityPreStatesState.Add(_objActivityPreStatesState);
                                                _Act.PreStates = new ActivityPreStates();
                                                _Act.PreStates.State = _lstActivityPreStatesState.ToArray();
                                                _lstActivityPreStatesState = null;
                                                _objActivityPreStatesState = null;
                                            }
                                        };
                                      


                                        _lstActivityToClean.ForEach(_actListActivitiesBySPByPetriActivities);

                                        }
                                    else
                                    {
                                        // The state already exists. Only an "in" condition (any
                                        // case) goes on; any other value leaves the switch and
                                        // changes nothing.
                                        if (_ConditionAND.InOutProperty.ToLower() != "in")
                                        {
                                            break;
                                        }

                                        // Builds a new state from the target activity's state id,
                                        // the same way as the non-"out" path above.
                                        _StatePetri = PectriSubProcessStates.GetNewAutomaticStateForOutPut(_InputEntityReferencesActivities.Activities.IdSttPetri, _InputEntityReferencesActivities.Activities.Id.ToString(), ref pBusinessProcess, "REL", _InputEntityReferencesActivities.Activities.IdActPetri);

                                        if (pBusinessProcess.States != null && pBusinessProcess.States.State != null)
                                        {
                                            _lstStates = pBusinessProcess.States.State.ToList<State>();
                                        }
                                        _lstStates.Add(_StatePetri);
                                        pBusinessProcess.States.State = _lstStates.ToArray();

                                        List<Activity> _lstActivityToClean = pBusinessProcess.Activities.Activity.ToList<Activity>();

                                        _actListActivitiesBySPByPetriConditionAND = delegate (Activity _Act)
                                        {
                                            if (_Act.ActId == _InputEntityReferencesActivities.Activities.IdActPetri)
                                            {
                                                List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                                                ActivityPreStatesState _objActivityPreStatesState = new ActivityPreStatesState();
                                                // Unlike the branch above, the pre-state points to
                                                // the new state's SttId, not to the condition's
                                                // IdSttPetri.
                                                _objActivityPreStatesState.SttId = _StatePetri.SttId;
                                                for (int _intCond = 0; _intCond < _StatePetri.Conditions.Condition.Length; _intCond++)
                                                {
                                                    if (_StatePetri.Conditions.Condition[_intCond].NotifyEntity.ActId == _Act.ActId)
                                                    {
                                                        _objActivityPreStatesState.ConditionId = _StatePetri.Conditions.Condition[_intCond].ConditionId;
                                                        break;
                                                    }
                                                }
                                                _lstActivityPreStatesState.Add(_objActivityPreStatesState);
                                                _Act.PreStates = new ActivityPreStates();
                                                _Act.PreStates.State = _lstActivityPreStatesState.ToArray();
                                                _lstActivityPreStatesState = null;
                                                _objActivityPreStatesState = null;
                                            }
                                        };

                                        _lstActivityToClean.ForEach(_actListActivitiesBySPByPetriConditionAND);

                                        List<Activity> _lstActivityToCleanCond = pBusinessProcess.Activities.Activity.ToList<Activity>();

                                            // The activity named by the condition's IdActPetri
                                            // gets the new state appended to its PosStates, and
                                            // the existing entries are kept. For example, [10]
                                            // becomes [10, new].
                                            _actListActivitiesBySPByPetriConditionOR = delegate (Activity _Act)
                                        {
                                            if (_Act.ActId == _ConditionAND.IdActPetri)
                                            {
                                                List<ActivityPosStatesState> _lstActivityPosStatesState = new List<ActivityPosStatesState>();
                                                ActivityPosStatesState _objActivityPosStatesState = new ActivityPosStatesState();
                                                if (_Act.PosStates != null && _Act.PosStates.State != null)
                                                {
                                                    _lstActivityPosStatesState = _Act.PosStates.State.ToList<ActivityPosStatesState>();
                                                }
                                                _objActivityPosStatesState.SttId = _StatePetri.SttId;
                                                _lstActivityPosStatesState.Add(_objActivityPosStatesState);
                                                if (_Act.PosStates == null) _Act.PosStates = new ActivityPosStates();
                                                _Act.PosStates.State = _lstActivityPosStatesState.ToArray();
                                                _lstActivityPosStatesState = null;
                                                _objActivityPosStatesState = null;
                                            }
                                        };


                                        _lstActivityToCleanCond.ForEach(_actListActivitiesBySPByPetriConditionOR);

                                        List<SubProcess> _lstSubProcessState = pBusinessProcess.SubProcesses.SubProcess.ToList<SubProcess>();

                                            // The subprocess record whose SubProId equals the
                                            // condition's IdSubProPetri gets one more state entry
                                            // with the new SttId and a single condition with
                                            // ConditionId 1, after its existing states.
                                            _actListSubprocessBySP = delegate (SubProcess _SubPro)
                                        {
                                            if (_SubPro.SubProId == _ConditionAND.IdSubProPetri)
                                            {
                                                List<SubProcessStatesState> _lstSubprocessStates = new List<SubProcessStatesState>();
                                                SubProcessStatesState _objsubProcessState = new SubProcessStatesState();
                                                if (_SubPro.States != null && _SubPro.States.State != null)
                                                {
                                                    _lstSubprocessStates = _SubPro.States.State.ToList<SubProcessStatesState>();
                                                }
                                                _objsubProcessState.SttId = _StatePetri.SttId;
                                                List<SubProcessStatesStateConditionsCondition> _lstSubProcessStatesStateConditionsCondition = new List<SubProcessStatesStateConditionsCondition>();
                                                SubProcessStatesStateConditionsCondition _objSubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
                                                _objSubProcessStatesStateConditionsCondition.ConditionId = 1;
                                                _lstSubProcessStatesStateConditionsCondition.Add(_objSubProcessStatesStateConditionsCondition);
                                                _objSubProcessStatesStateConditionsCondition = null;
                                                _objsubProcessState.Conditions = new SubProcessStatesStateConditions();
                                                _objsubProcessState.Conditions.Condition = _lstSubProcessStatesStateConditionsCondition.ToArray();
                                                _lstSubProcessStatesStateConditionsCondition = null;
                                                _lstSubprocessStates.Add(_objsubProcessState);
                                                if (_SubPro.States == null) _SubPro.States = new SubProcessStates();
                                                _SubPro.States.State = _lstSubprocessStates.ToArray();
                                            }
                                        };

                                        // SubProcess is a reference type, so changes to the listed
                                        // records reach pBusinessProcess without a write-back.
                                        _lstSubProcessState.ForEach(_actListSubprocessBySP);

                                    }
                                    
                                    break;

                                case "subprocess":
                                    // The subprocess follows another subprocess. That subprocess's
                                    // file is found with the same Identity-Name.pbpx pattern and
                                    // loaded into its own temporary store, which the helper then
                                    // reads.
                                    Subprocess _SubProcessPetri = (Subprocess)pStore.ElementDirectory.FindElement(new Guid(_arrPreviousId[2]));
                                    DesignerModel _appContextPetri=null;
                                    string _fileNameUI = string.Format("{0}-{1}.pbpx", _SubProcessPetri.Identity, _SubProcessPetri.Name);
                                    EnvDTE.ProjectItem pUI = _dte.Solution.FindProjectItem(_fileNameUI);
                                    if (pUI != null)
                                    {
                                        string _fileFullPathPetriUI = pUI.Properties.Item("FullPath").Value.ToString();
                                        string _fileDiagramPetriUI = string.Format("{0}.diagram", _fileFullPathPetriUI);

                                        using (Store _loadingStore = new Store(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
                                        using (Transaction _transaction = _loadingStore.TransactionManager.BeginTransaction("a"))
                                        {

                                            _appContextPetri = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(_loadingStore, _fileFullPathPetriUI, _fileDiagramPetriUI, null, null);

                                            if (_appContextPetri != null && _appContextPetri.Store != null)
                                            {
                                                // The helper gets the current parent Subprocess, the
                                                // preceding subprocess's IdSttPetri and the loaded
                                                // store of the preceding subprocess. If the file is
                                                // not found, the link is skipped.
                                                PectriSubProcessStates.GetStatesFromRelationInputFromSubproces(_InputEntityReferencesActivities, _CurrentSP.Id.ToString(), _CurrentSP, ref pBusinessProcess, _SubProcessPetri.IdSttPetri, _appContextPetri.Store);
                                            }
                                        }
                                    }
                                    break;
                            }

                        }


                        //Enlaza subproceso con actividades teniendo condiciones
                        foreach (OutputEntity _OutputEntity in _appContext.Store.ElementDirectory.FindElements<OutputEntity>())
                        {
                            // Second pass: each OutputEntity links the subprocess exit to the
                            // element that follows the subprocess in the parent diagram.
                            string _strPrevID = _OutputEntity.PreviousId;
                            string[] _arrPreviousId = _strPrevID.Split('^')[0].Split('|');

                            // An empty PreviousId splits to [""], so OutputEntities that have
                            // nothing before them are skipped.
                            if (_arrPreviousId[0] != null && !string.IsNullOrEmpty(_arrPreviousId[0]))
                            {
                                // As with inputs, the parent Subprocess is found in pStore, not in
                                // the loaded store.
                                Subprocess _CurrentSP = (Subprocess)pStore.ElementDirectory.FindElement(new Guid(_OutputEntity.InputOutputIdSubprocess));

                                if (!string.IsNullOrEmpty(_CurrentSP.NextId))
                                {
                                    string _strNext = _CurrentSP.NextId;
                                    string[] _arrnxId = _strNext.Split('^')[0].Split('|');

                                    // NextId must have at least three '|'-separated parts before
                                    // the first '^'. Part 2 is the Guid of the following element
                                    // in the parent diagram.
                                    if (_arrnxId[0] != null && !string.IsNullOrEmpty(_arrnxId[2]))
                                    {
                                        // The source element is looked up in the loaded subprocess
                                        // store, and the target element is looked up in the parent
                                        // store.
                                        PectriSubProcessStates.ProcessOutputRelation(
                                        _appContext.Store.ElementDirectory.FindElement(new Guid(_arrPreviousId[2])),
                                        pStore.ElementDirectory.FindElement(new Guid(_arrnxId[2])),
                                        ref pBusinessProcess, _OutputEntity, pStore);
                                    }
                                }
                            }
                        }

                        }

                        // One commit covers all the work done on the loaded store for this
                        // subprocess. It runs even when loading returned nothing.
                        transaction.Commit();

                        /*Guardar Imagen del diagrama*/
                        if (_appContext != null && _appContext.Store != null)
                        {
                            // First throws if the loaded store holds no TeldeRaDiagram.
                            TeldeRaDiagram _TeldeRaDiagram = _appContext.Store.ElementDirectory.FindElements<TeldeRaDiagram>().First<TeldeRaDiagram>();
                            // Renders every nested shape of the loaded diagram, favoring clarity
                            // over file size.
                            System.Drawing.Image image = _TeldeRaDiagram.CreateBitmap(_TeldeRaDiagram.NestedChildShapes, Diagram.CreateBitmapPreference.FavorClarityOverSmallSize);
                            // The image goes next to the model file, with ".pbpx" replaced by
                            // ".bmp", so "7-Alta.pbpx" becomes "7-Alta.bmp". Replace changes every
                            // occurrence of ".pbpx" in the path.
                            image.Save(_fileFullPathPetri.Replace(".pbpx", ".bmp"));
                            // The diagram element is disposed before its store is disposed at the
                            // end of the using block.
                            _TeldeRaDiagram.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Se encarga limpiar el atributo subprocess
        /// </summary>
        /// <param name="pBusinessProcess"></param>
        public static void FixSubProcess(ref BusinessProcess pBusinessProcess)
        {
            // Removes records whose SubProcessStateId and SubProId are both zero. For example,
            // (0,0) is removed and (0,5) is kept.
            Action<SubProcess> _actFixSubProcess = null;

            // Removals go into this separate copy while _lst is iterated, because removing from
            // the list that ForEach is walking would throw.
            List<SubProcess> _lstSubProcess = new List<SubProcess>();
            if (pBusinessProcess.SubProcesses != null && pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubProcess = pBusinessProcess.SubProcesses.SubProcess.ToList<SubProcess>();
            }

            // When SubProcesses or its array is null, the method returns without changing
            // anything.
            if (pBusinessProcess.SubProcesses != null && pBusinessProcess.SubProcesses.SubProcess != null)
            {
                List<SubProcess> _lst = pBusinessProcess.SubProcesses.SubProcess.ToList<SubProcess>();
                                            _actFixSubProcess = delegate (SubProcess SubPro)
                {
                    // Both ids must be zero. A record with only one id set to zero stays.
                    if (SubPro.SubProcessStateId == 0 && SubPro.SubProId == 0)
                    {
                        _lstSubProcess.Remove(SubPro);
                    }
                };

                _lst.ForEach(_actFixSubProcess);
                // Writes the filtered records back. When every record matches, the result is an
                // empty array, not null.
                pBusinessProcess.SubProcesses.SubProcess = _lstSubProcess.ToArray();
            }
        }
    }
}
