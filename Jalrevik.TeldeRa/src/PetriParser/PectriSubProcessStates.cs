/*
 * Builds and patches Petri-net states, subprocesses, conditions and activity links inside a
 * BusinessProcess, using elements found in a Visual Studio modeling Store. The Store-driven
 * methods query ElementDirectory for one relation or condition type at a time and pass each match
 * to a per-element helper. They either return the resulting State objects or write them into
 * pBusinessProcess.States.State. AddActivitiesStateInSubProcessAND then links subprocesses,
 * activities and states that share an AndGuid. The two Input methods wire one input-to-activity or
 * input-to-OR relation into states, conditions, PreStates, PosStates and subprocess activity
 * lists. These methods share data only through the BusinessProcess passed by ref, so each call
 * works on whatever earlier calls left in its arrays.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using System.Linq;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;  

using Jalrevik.TeldeRa;

namespace Jalrevik.TeldeRa.PetriParser
{
    /// <summary>
    /// Metodos para Sub Process State en archivo Petri
    /// </summary>
    public static partial class PectriSubProcessStates
    {
        #region PUBLIC METHODS
        /// <summary>
        /// Agrega los estados dentro del Subproceso en caso de una condicion OR.
        /// </summary>
        /// <param name="pStore">Store de DSL.</param>
        /// <param name="pBusinessProcess">Proceso en formato de petri.</param>
        public static State[] GetSubprocessStatesNodesFromORDSL(Microsoft.VisualStudio.Modeling.Store pStore, ref BusinessProcess pBusinessProcess)
        {
            // Each ConditionOR in the store yields exactly one State through GetStatesFromOR with
            // state type "EOR". The list starts empty, so the returned array holds only these
            // states and none of those already in pBusinessProcess.States.State.
            List<State> _lstState = new List<State>();
            foreach (var _ConditionOR in pStore.ElementDirectory.FindElements<ConditionOR>())
            {
                _lstState.Add(PectriSubProcessStates.GetStatesFromOR(_ConditionOR, ref pBusinessProcess, "EOR"));
            }

            // Returns an empty array when the store has no ConditionOR elements. This method does
            // not itself assign the array to pBusinessProcess.States.
            return _lstState.ToArray();
        }

        /// <summary>
        /// Agrega los estados dentro del Subproceso en caso de una condicion And.
        /// </summary>
        /// <param name="pStore">Store de DSL.</param>
        /// <param name="pBusinessProcess">Proceso en formato de petri.</param>
        /// <param name="pLasIdElement">UltimoId en el proceso.</param>
        public static int GetSubprocessStatesNodesFromANDDSL(Microsoft.VisualStudio.Modeling.Store pStore, ref BusinessProcess pBusinessProcess, int pLasIdElement)
        {
            // Starts from the caller's last id, so that when the store holds no AND-based relation
            // the same id comes back unchanged.
            int _LastIdElement = pLasIdElement;

            // Five relation kinds are scanned in a fixed order: condition-to-activity,
            // condition-to-condition, condition-to-end-event, condition-to-output-entity and
            // subprocess-condition. Each relation whose condition end is a ConditionAND is passed
            // to GetStatesFromAND with type "EAND" and that relation's own IdSttPetri.
            foreach (ConditionsReferencesActivities _ConditionsReferencesActivities in pStore.ElementDirectory.FindElements<ConditionsReferencesActivities>())
            {
                if (_ConditionsReferencesActivities.Condition is ConditionAND)
                {
                    // Each call overwrites _LastIdElement, so the return value of an earlier call
                    // is discarded once a later relation matches.
                    _LastIdElement = PectriSubProcessStates.GetStatesFromAND((ConditionAND)_ConditionsReferencesActivities.Condition, ref pBusinessProcess, "EAND", _ConditionsReferencesActivities.IdSttPetri, pStore);
                }
            }

            // Here the AND condition is the source end of a condition-to-condition relation.
            foreach (ConditionsReferencesCondition _ConditionsReferencesCondition in pStore.ElementDirectory.FindElements<ConditionsReferencesCondition>())
            {
                if (_ConditionsReferencesCondition.SourceConditions is ConditionAND)
                {
                    _LastIdElement = PectriSubProcessStates.GetStatesFromAND((ConditionAND)_ConditionsReferencesCondition.SourceConditions, ref pBusinessProcess, "EAND", _ConditionsReferencesCondition.IdSttPetri, pStore);
                }
            }

            foreach (ConditionsReferencesEndEvents _ConditionsReferencesEndEvents in pStore.ElementDirectory.FindElements<ConditionsReferencesEndEvents>())
            {
                if (_ConditionsReferencesEndEvents.Conditions is ConditionAND)
                {
                    _LastIdElement = PectriSubProcessStates.GetStatesFromAND((ConditionAND)_ConditionsReferencesEndEvents.Conditions, ref pBusinessProcess, "EAND", _ConditionsReferencesEndEvents.IdSttPetri, pStore);
                }
            }

            foreach (ConditionsReferencesOutputEntities _ConditionsReferencesOutputEntities in pStore.ElementDirectory.FindElements<ConditionsReferencesOutputEntities>())
            {
                if (_ConditionsReferencesOutputEntities.Conditions is ConditionAND)
                {
                    _LastIdElement = PectriSubProcessStates.GetStatesFromAND((ConditionAND)_ConditionsReferencesOutputEntities.Conditions, ref pBusinessProcess, "EAND", _ConditionsReferencesOutputEntities.IdSttPetri, pStore);
                }
            }

            foreach (ConditionsReferencesSubproConditions _ConditionsReferencesSubproConditions in pStore.ElementDirectory.FindElements<ConditionsReferencesSubproConditions>())
            {
                if (_ConditionsReferencesSubproConditions.ConditionSubpro is ConditionAND)
                {
                    _LastIdElement = PectriSubProcessStates.GetStatesFromAND((ConditionAND)_ConditionsReferencesSubproConditions.ConditionSubpro, ref pBusinessProcess, "EAND", _ConditionsReferencesSubproConditions.IdSttPetri, pStore);
                }
            }
            // Example: with pLasIdElement 10, one AND relation in the first loop whose call
            // returns 12 and one in the last loop returning 15, the method returns 15. With no AND
            // relations at all it returns 10.
            return _LastIdElement;
        }

        /// <summary>
        /// Agrega los estados dentro del subproceso en forma de relacion.
        /// </summary>
        /// <param name="pStore">Store de DSL.</param>
        /// <param name="pBusinessProcess">Proceso en formato de petri.</param>
        public static void GetSubprocessSatesNodesFromDSLByRelation(Microsoft.VisualStudio.Modeling.Store pStore, ref BusinessProcess pBusinessProcess, out string pStartLinkInfo)
        {
            // The list is seeded with the states already in the process, so the assignment at the
            // end appends to them rather than replacing them.
            List<State> _lstState = new List<State>();

            string _StartLinkInfo = string.Empty;
            // A null State array is treated as an empty one.
            if (pBusinessProcess.States.State != null)
            {
                _lstState = pBusinessProcess.States.State.ToList();
            }

            // Each activity-to-activity relation becomes one "EREL" state through
            // GetStatesFromRelation.
            foreach (ActivitiesReferencesTargetActivities _RelationActivitiesReferencesTargetActivities in pStore.ElementDirectory.FindElements<ActivitiesReferencesTargetActivities>())
            {
                _lstState.Add(GetStatesFromRelation(_RelationActivitiesReferencesTargetActivities, ref pBusinessProcess, "EREL"));
            }

            foreach (StartEventReferencesActivities _RelationStartEventReferencesActivities in pStore.ElementDirectory.FindElements<StartEventReferencesActivities>())
            {
                // Only start events that are StartLink produce a state here; any other kind of
                // start event is skipped. Each StartLink also appends one record to the start-link
                // text.
                if (_RelationStartEventReferencesActivities.StartEvent is StartLink)
                {
                    _lstState.Add(GetStatesFromRelationWithStarLink(_RelationStartEventReferencesActivities, ref pBusinessProcess, "EREL"));
                    // A record is IdActPetri, Name and IdSubProPetri joined by '^' and ended by
                    // '|'. For example, two links give "7^Alta^3|9^Baja^4|". The text is empty
                    // when there is no StartLink, and otherwise it ends in '|'.
                    _StartLinkInfo = _StartLinkInfo + (_RelationStartEventReferencesActivities.StartEvent).IdActPetri + "^" +
                        (_RelationStartEventReferencesActivities.StartEvent).Name + "^" +
                        _RelationStartEventReferencesActivities.IdSubProPetri + "|";
                }
            }

            // Activity-to-end-event relations give states of type "END".
            foreach (ActivitiesReferencesEndEvent _RelationActivitieReferencesEndEvent in pStore.ElementDirectory.FindElements<ActivitiesReferencesEndEvent>())
            {
                _lstState.Add(GetStatesFromRelationWithEnd(_RelationActivitieReferencesEndEvent, ref pBusinessProcess, "END"));
            }

            // Condition-to-end-event relations also give "END" states, through a separate helper.
            foreach (ConditionsReferencesEndEvents _RelationConditionsReferencesEndEvents in pStore.ElementDirectory.FindElements<ConditionsReferencesEndEvents>())
            {
                _lstState.Add(GetStatesFromRelationConditionWithEnd(_RelationConditionsReferencesEndEvents, ref pBusinessProcess, "END"));
            }

            // The States array is written once, after all four loops. Any change made to
            // pBusinessProcess.States.State while the loops ran is replaced by this assignment,
            // which uses the list captured before them plus the new states.
            pBusinessProcess.States.State = _lstState.ToArray();
            // The out parameter is always assigned, including the empty-text case.
            pStartLinkInfo = _StartLinkInfo;
        }

        /// <summary>
        /// Agrega los estados dentro del Subproceso en caso de una orAnd.
        /// </summary>
        /// <param name="pStore">Store de DSL.</param>
        /// <param name="pBusinessProcess">Proceso en formato de petri.</param>
        public static void AddActivitiesStateInSubProcessAND(Microsoft.VisualStudio.Modeling.Store pStore, ref BusinessProcess pBusinessProcess)
        {

            // Working lists start from the process's State, Activity and SubProcess arrays, and a
            // null array becomes an empty list. The method never assigns these lists back to
            // pBusinessProcess; its results are the changes it makes to the elements they hold.
            var _lstState = new List<State>();
            var _lstActivity = new List<Activity>();
            var _lstSubProcess = new List<SubProcess>();

            if (pBusinessProcess.States.State != null)
            {
                _lstState = pBusinessProcess.States.State.ToList();
            }

            if (pBusinessProcess.Activities.Activity != null)
            {
                _lstActivity = pBusinessProcess.Activities.Activity.ToList();
            }

            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubProcess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }


            // Gathers each distinct AndGuid met in the passes below. The Contains check keeps
            // every GUID only once.
            List<string> _lstAndGUIDs = new List<string>();

            // Pass 1 handles Activities elements. An element takes part only when its AndGuid is
            // real, meaning not null, not empty and not "0". It is matched to every subprocess
            // that owns a state whose GUID is that AndGuid.
            foreach (ModelElement _Activities in pStore.ElementDirectory.FindElements<Activities>())
            {
                var _ActivityDSL = ((Activities)_Activities);

                if ((false == string.IsNullOrEmpty(_ActivityDSL.AndGuid)) && (_ActivityDSL.AndGuid != "0"))
                {

                    if (!_lstAndGUIDs.Contains(_ActivityDSL.AndGuid))
                    {
                        _lstAndGUIDs.Add(_ActivityDSL.AndGuid);
                    }

                    //Que estados contiene este
                    List<SubProcess> _lstSubProcess2 = _lstSubProcess;

                    //buscar el Subprocess
                    _lstSubProcess2.ForEach(delegate(SubProcess _SubProcess)
                    {
                        // A subprocess is chosen when some state has GUID equal to the element's
                        // AndGuid and SubProId equal to this subprocess's SubProId. If no such
                        // state exists, the subprocess is left alone.
                        State _State = _lstState.Find(delegate(State _ExistingRow2)
                        {
                            return _ExistingRow2.GUID == _ActivityDSL.AndGuid && _ExistingRow2.SubProId == _SubProcess.SubProId;

                        });//

                        if (_State != null)
                        {
                            //Buscar Activities
                            var _Act = _lstActivity.Find(delegate(Activity _ExistingRow)
                            {
                                // The Petri activity is located by comparing its GUID with the DSL
                                // element's Id rendered as a string.
                                return _ExistingRow.GUID == _ActivityDSL.Id.ToString();
                            });//

                            // The subprocess's activity list is replaced, not extended, so it ends
                            // up holding only this one ActId. When several elements share an
                            // AndGuid, the element handled last decides the content.
                            _SubProcess.Activities = new SubProcessActivities();
                            SubProcessActivitiesActivity[] _arrActivities = new SubProcessActivitiesActivity[1];
                            _arrActivities[0] = new SubProcessActivitiesActivity();
                            _arrActivities[0].ActId = _Act.ActId;
                            _SubProcess.Activities.Activity = _arrActivities;
                        }
                    });//
                }
            }


            // Pass 2 repeats the same matching for EndLink elements. Because it runs after pass 1,
            // an EndLink with the same AndGuid replaces the activity list that pass 1 set.
            foreach (ModelElement _Activities in pStore.ElementDirectory.FindElements<EndLink>())
            {
                var _ActivityDSL = ((EndLink)_Activities);

                if ((false == string.IsNullOrEmpty(_ActivityDSL.AndGuid)) && (_ActivityDSL.AndGuid != "0"))
                {

                    if (!_lstAndGUIDs.Contains(_ActivityDSL.AndGuid))
                    {
                        _lstAndGUIDs.Add(_ActivityDSL.AndGuid);
                    }

                    //Que estados contiene este
                    List<SubProcess> _lstSubProcess2 = _lstSubProcess;

                    //buscar el Subprocess
                    _lstSubProcess2.ForEach(delegate(SubProcess _SubProcess)
                    {
                        State _State = _lstState.Find(delegate(State _ExistingRow2)
                        {
                            return _ExistingRow2.GUID == _ActivityDSL.AndGuid && _ExistingRow2.SubProId == _SubProcess.SubProId;

                        });//

                        if (_State != null)
                        {
                            //Buscar Activities
                            var _Act = _lstActivity.Find(delegate(Activity _ExistingRow)
                            {
                                return _ExistingRow.GUID == _ActivityDSL.Id.ToString();
                            });//

                            _SubProcess.Activities = new SubProcessActivities();
                            SubProcessActivitiesActivity[] _arrActivities = new SubProcessActivitiesActivity[1];
                            _arrActivities[0] = new SubProcessActivitiesActivity();
                            _arrActivities[0].ActId = _Act.ActId;
                            _SubProcess.Activities.Activity = _arrActivities;
                        }
                    });//
                }
            }


            // Pass 3 does the same for EndTerminate elements and runs after the EndLink pass, so
            // it has the final say among the three element passes.
            foreach (ModelElement _Activities in pStore.ElementDirectory.FindElements<EndTerminate>())
            {
                var _ActivityDSL = ((EndTerminate)_Activities);

                if ((false == string.IsNullOrEmpty(_ActivityDSL.AndGuid)) && (_ActivityDSL.AndGuid != "0"))
                {

                    if (!_lstAndGUIDs.Contains(_ActivityDSL.AndGuid))
                    {
                        _lstAndGUIDs.Add(_ActivityDSL.AndGuid);
                    }

                    //Que estados contiene este
                    List<SubProcess> _lstSubProcess2 = _lstSubProcess;

                    //buscar el Subprocess
                    _lstSubProcess2.ForEach(delegate(SubProcess _SubProcess)
                    {
                        State _State = _lstState.Find(delegate(State _ExistingRow2)
                        {
                            return _ExistingRow2.GUID == _ActivityDSL.AndGuid && _ExistingRow2.SubProId == _SubProcess.SubProId;

                        });//

                        if (_State != null)
                        {
                            //Buscar Activities
                            var _Act = _lstActivity.Find(delegate(Activity _ExistingRow)
                            {
                                return _ExistingRow.GUID == _ActivityDSL.Id.ToString();
                            });//

                            _SubProcess.Activities = new SubProcessActivities();
                            SubProcessActivitiesActivity[] _arrActivities = new SubProcessActivitiesActivity[1];
                            _arrActivities[0] = new SubProcessActivitiesActivity();
                            _arrActivities[0].ActId = _Act.ActId;
                            _SubProcess.Activities.Activity = _arrActivities;
                        }
                    });//
                }
            }

            // Back-fills each activity listed in a subprocess with that subprocess's SubProId. It
            // runs after the three element passes so their one-entry lists are reflected, and
            // before the condition passes, which can replace those lists again.
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                List<SubProcess> _lstSubProcess_Aux = pBusinessProcess.SubProcesses.SubProcess.ToList();

                _lstSubProcess_Aux.ForEach(delegate(SubProcess _SubProcess)
                {
                    if (_SubProcess.Activities != null)
                    {
                        if (_SubProcess.Activities.Activity != null)
                        {
                            List<SubProcessActivitiesActivity> _lstSubProcessActivitiesActivity = _SubProcess.Activities.Activity.ToList();

                            _lstSubProcessActivitiesActivity.ForEach(delegate(SubProcessActivitiesActivity _SubProcessActivity)
                            {
                                // The lookup is by ActId, and every ActId listed in a subprocess
                                // is expected to exist among the process's activities.
                                Activity _Activity = _lstActivity.Find(delegate(Activity _Act)
                                {
                                    return _Act.ActId == _SubProcessActivity.ActId;
                                });//

                                _Activity.SubProId = _SubProcess.SubProId;

                            });//
                        }
                    }
                });//
            }

            // Pass 4 handles ConditionOR elements with a real AndGuid. The matching state gets a
            // new entry condition unless it already has one that notifies that GUID.
            foreach (ModelElement _Condition in pStore.ElementDirectory.FindElements<ConditionOR>())
            {
                var _ConditionORDSL = ((ConditionOR)_Condition);

                if ((false == string.IsNullOrEmpty(_ConditionORDSL.AndGuid)) && (_ConditionORDSL.AndGuid != "0"))
                {

                    if (!_lstAndGUIDs.Contains(_ConditionORDSL.AndGuid))
                    {
                        _lstAndGUIDs.Add(_ConditionORDSL.AndGuid);
                    }

                    //Que estados contiene este
                    List<SubProcess> _lstSubProcess2 = _lstSubProcess;

                    //buscar el Subprocess
                    _lstSubProcess2.ForEach(delegate(SubProcess _SubProcess)
                    {
                        State _State = _lstState.Find(delegate(State _ExistingRow2)
                        {
                            return _ExistingRow2.GUID == _ConditionORDSL.AndGuid && _ExistingRow2.SubProId == _SubProcess.SubProId;

                        });//

                        if (_State != null)
                        {
                            // Looks for an existing condition whose NotifyEntity.ActGuid equals
                            // the AndGuid. If one is found, the state and subprocess are left
                            // untouched, so rerunning the method does not add a duplicate
                            // condition.
                            var _Cond = _State.Conditions.Condition.ToList().Find(delegate(Condition _ExistingRow)
                            {
                                return _ExistingRow.NotifyEntity.ActGuid == _ConditionORDSL.AndGuid;
                            });

                            if (_Cond == null)
                            {
                                // The subprocess's InitialState is set only when it has none. It
                                // uses the SttId of the state whose GUID equals the subprocess's
                                // OutputState.
                                State _SttAux = _lstState.Find(delegate(State _StateRow)
                                {
                                    return _StateRow.GUID == _SubProcess.OutputState;
                                });

                                InitialState _InitialStateAux;
                                if (_SubProcess.InitialState == null)
                                {
                                    _InitialStateAux = new InitialState();
                                    _InitialStateAux.SttId = _SttAux.SttId;
                                    _SubProcess.InitialState = _InitialStateAux;
                                }

                                // As in the element passes, the activity list becomes a single
                                // entry: the activity whose GUID equals the AndGuid.
                                _SubProcess.Activities = new SubProcessActivities();
                                SubProcessActivitiesActivity[] _arrActivities = new SubProcessActivitiesActivity[1];
                                _arrActivities[0] = new SubProcessActivitiesActivity();
                                _arrActivities[0].ActId = _lstActivity.Find(_Act => _Act.GUID == _ConditionORDSL.AndGuid).ActId;
                                _SubProcess.Activities.Activity = _arrActivities;


                                //Dejarlo en las conditions entrantes de la => Salida
                                Condition[] _arrStateConditions = _State.Conditions.Condition;
                                // The new condition is built alone in a one-element array. It is
                                // then appended after the old conditions, so they keep their
                                // order.
                                _State.Conditions.Condition = new Condition[1];
                                _State.Conditions.Condition[0] = new Condition();
                                // The new id is one more than the largest existing ConditionId,
                                // and DefaultIfEmpty makes an empty array start at 1. For example,
                                // ids 1, 2 and 5 give 6. Using the maximum rather than the count
                                // keeps the new id clear of existing ones even when there are
                                // gaps.
                                _State.Conditions.Condition[0].ConditionId = _arrStateConditions.Select(_Con => _Con.ConditionId).DefaultIfEmpty().Max() + 1;

                                _State.Conditions.Condition[0].ElementGuid = _State.GUID;
                                _State.Conditions.Condition[0].EvalCode = new ConditionEvalCode();
                                _State.Conditions.Condition[0].EvalCode.Language = "VBScript";
                                // The condition always holds, because its VBScript function
                                // returns True.
                                _State.Conditions.Condition[0].EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
                                _State.Conditions.Condition[0].NotifyEntity = new ConditionNotifyEntity();
                                // ActGuid stores the AndGuid, which is the value the duplicate
                                // check above searches for on later runs.
                                _State.Conditions.Condition[0].NotifyEntity.ActGuid = _ConditionORDSL.AndGuid;
                                _State.Conditions.Condition[0].NotifyEntity.ActId = _ConditionORDSL.IdActPetri;
                                _State.Conditions.Condition[0].NotifyEntity.Type = "L";
                                _State.Conditions.Condition[0].Description = new Description();
                                _State.Conditions.Condition[0].Description.Languages = new Languages();
                                // Descriptions use Spanish as the default language (Default 1) and
                                // English as the second one (Default 0).
                                LanguagesLanguage[] _arrConditionLanguages = new LanguagesLanguage[2];
                                _arrConditionLanguages[0] = new LanguagesLanguage();
                                _arrConditionLanguages[0].Default = 1;
                                _arrConditionLanguages[0].DescriptionByString = "Estado";
                                _arrConditionLanguages[0].LanguageIdByString = "Spanish";
                                _arrConditionLanguages[1] = new LanguagesLanguage();
                                _arrConditionLanguages[1].Default = 0;
                                _arrConditionLanguages[1].DescriptionByString = "State";
                                _arrConditionLanguages[1].LanguageIdByString = "English";
                                _State.Conditions.Condition[0].Description.Languages.Language = _arrConditionLanguages;
                                _State.Conditions.Condition[0].MonoInstance = new ConditionMonoInstance();
                                _State.Conditions.Condition[0].MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
                                _State.Conditions.Condition[0].Simulation = new ConditionSimulation();
                                // Generated conditions get an execution probability of 0 for
                                // simulation.
                                _State.Conditions.Condition[0].Simulation.ExecutionProbability = 0;
                                // The old array, with the new condition last, becomes the state's
                                // condition list.
                                _State.Conditions.Condition = _arrStateConditions.Concat(_State.Conditions.Condition).ToArray();
                            }

                        }
                    });//
                }
            }

            // Pass 5 does the same for ConditionAND elements. It runs after the OR pass, so when a
            // ConditionOR and a ConditionAND share an AndGuid on the same state, the duplicate
            // check finds the OR condition and this pass skips that state.
            foreach (ModelElement _Condition in pStore.ElementDirectory.FindElements<ConditionAND>())
            {
                var _ConditionAndDSL = ((ConditionAND)_Condition);


                if ((false == string.IsNullOrEmpty(_ConditionAndDSL.AndGuid)) && (_ConditionAndDSL.AndGuid != "0"))
                {

                    if (!_lstAndGUIDs.Contains(_ConditionAndDSL.AndGuid))
                    {
                        _lstAndGUIDs.Add(_ConditionAndDSL.AndGuid);
                    }

                    //Que estados contiene este
                    List<SubProcess> _lstSubProcess2 = _lstSubProcess;

                    //buscar el Subprocess
                    _lstSubProcess2.ForEach(delegate(SubProcess _SubProcess)
                    {
                        State _State = _lstState.Find(delegate(State _ExistingRow2)
                        {
                            return _ExistingRow2.GUID == _ConditionAndDSL.AndGuid && _ExistingRow2.SubProId == _SubProcess.SubProId;

                        });//

                        if (_State != null)
                        {
                            var _Cond = _State.Conditions.Condition.ToList().Find(delegate(Condition _ExistingRow)
                            {
                                return _ExistingRow.NotifyEntity.ActGuid == _ConditionAndDSL.AndGuid;
                            });

                            if (_Cond == null)
                            {
                                State _SttAux = _lstState.Find(delegate(State _StateRow)
                                {
                                    return _StateRow.GUID == _SubProcess.OutputState;
                                });

                                if (_SubProcess.InitialState == null)
                                {
                                    InitialState _InitialStateAux = new InitialState();
                                    _InitialStateAux.SttId = _SttAux.SttId;
                                    _SubProcess.InitialState = _InitialStateAux;
                                }

                                _SubProcess.Activities = new SubProcessActivities();
                                SubProcessActivitiesActivity[] _arrActivities = new SubProcessActivitiesActivity[1];
                                _arrActivities[0] = new SubProcessActivitiesActivity();
                                _arrActivities[0].ActId = _lstActivity.Find(_Act => _Act.GUID == _ConditionAndDSL.AndGuid).ActId;
                                _SubProcess.Activities.Activity = _arrActivities;


                                //Dejarlo en las conditions entrantes de la => Salida
                                Condition[] _arrStateConditions = _State.Conditions.Condition;
                                _State.Conditions.Condition = new Condition[1];
                                _State.Conditions.Condition[0] = new Condition();
                                // Any condition added by the OR pass counts toward the maximum
                                // here. For example, ids 1 and 2 give 3.
                                _State.Conditions.Condition[0].ConditionId = _arrStateConditions.Select(_Con => _Con.ConditionId).DefaultIfEmpty().Max() + 1;

                                _State.Conditions.Condition[0].ElementGuid = _State.GUID;
                                _State.Conditions.Condition[0].EvalCode = new ConditionEvalCode();
                                _State.Conditions.Condition[0].EvalCode.Language = "VBScript";
                                _State.Conditions.Condition[0].EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
                                _State.Conditions.Condition[0].NotifyEntity = new ConditionNotifyEntity();
                                _State.Conditions.Condition[0].NotifyEntity.ActGuid = _ConditionAndDSL.AndGuid;
                                _State.Conditions.Condition[0].NotifyEntity.ActId = _ConditionAndDSL.IdActPetri;
                                _State.Conditions.Condition[0].NotifyEntity.Type = "L";
                                _State.Conditions.Condition[0].Description = new Description();
                                _State.Conditions.Condition[0].Description.Languages = new Languages();
                                LanguagesLanguage[] _arrConditionLanguages = new LanguagesLanguage[2];
                                _arrConditionLanguages[0] = new LanguagesLanguage();
                                _arrConditionLanguages[0].Default = 1;
                                _arrConditionLanguages[0].DescriptionByString = "Estado";
                                _arrConditionLanguages[0].LanguageIdByString = "Spanish";
                                _arrConditionLanguages[1] = new LanguagesLanguage();
                                _arrConditionLanguages[1].Default = 0;
                                _arrConditionLanguages[1].DescriptionByString = "State";
                                _arrConditionLanguages[1].LanguageIdByString = "English";
                                _State.Conditions.Condition[0].Description.Languages.Language = _arrConditionLanguages;
                                _State.Conditions.Condition[0].MonoInstance = new ConditionMonoInstance();
                                _State.Conditions.Condition[0].MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
                                _State.Conditions.Condition[0].Simulation = new ConditionSimulation();
                                _State.Conditions.Condition[0].Simulation.ExecutionProbability = 0;
                                _State.Conditions.Condition = _arrStateConditions.Concat(_State.Conditions.Condition).ToArray();
                            }

                        }
                    });//
                }
            }

            // A second back-fill, so that activities placed in subprocess lists by the condition
            // passes also get their SubProId.
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                List<SubProcess> _lstSubProcess_Aux = pBusinessProcess.SubProcesses.SubProcess.ToList();

                _lstSubProcess_Aux.ForEach(delegate(SubProcess _SubProcess_Aux)
                {
                    if (_SubProcess_Aux.Activities != null)
                    {
                        if (_SubProcess_Aux.Activities.Activity != null)
                        {
                            List<SubProcessActivitiesActivity> _lstSubProcessActivitiesActivity = _SubProcess_Aux.Activities.Activity.ToList();

                            _lstSubProcessActivitiesActivity.ForEach(delegate(SubProcessActivitiesActivity _SubProcessActivity)
                            {
                                Activity _Activity = _lstActivity.Find(delegate(Activity _Act)
                                {
                                    return _Act.ActId == _SubProcessActivity.ActId;
                                });//

                                _Activity.SubProId = _SubProcess_Aux.SubProId;

                            });//
                        }
                    }
                });//
            }

            // Only the local references are cleared; the process objects changed above keep their
            // new values.
            _lstState = null;
            _lstActivity = null;
            _lstSubProcess = null;

        }

        /// <summary>
        /// Inserta los estados que relacionan entre Input y Activity
        /// </summary>
        /// <param name="pInputEntityReferencesActivities">Relacion Input y Activity.</param>
        /// <param name="pGuidPreviousActivity">Actividad previa.</param>
        /// <param name="pBusinessProcess">Proceso de Negocio.</param>
        /// <param name="pSttType">Tipo del Estado</param>
        /// <returns>Retorna el Estado generado para el subproceso</returns>
        public static State GetStatesFromRelationInputFromActivity(InputEntityReferencesActivities pInputEntityReferencesActivities, string pGuidPreviousActivity, ref BusinessProcess pBusinessProcess, string pSttType)
        {

            // Builds one state for an input-to-activity relation. It also registers a subprocess
            // when needed and rewires the target activity and the previous activity.
            State _StatePetri = new State();

            List<SubProcess> _lstSubprocess = new List<SubProcess>();
            // A null subprocess array is treated as empty, so the Add below can extend it.
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            _StatePetri.SubProId = 0;  //Subproceso de estado,Este no tiene un subproceso padre no se le asocia a uno creado en la "logica agregada"
            // The state takes its SttId from the target activity's IdSttPetri. The same id is used
            // below for the activity's PreStates and for the previous activity's PosStates.
            _StatePetri.SttId = pInputEntityReferencesActivities.Activities.IdSttPetri;
            _StatePetri.Description = new Description();
            _StatePetri.Description.Languages = new Languages();
            LanguagesLanguage[] _arrStateLanguages = new LanguagesLanguage[2];
            _arrStateLanguages[0] = new LanguagesLanguage();
            _arrStateLanguages[0].Default = 1;
            _arrStateLanguages[0].DescriptionByString = "Estado creado por relacion entre Input y Actividad";
            _arrStateLanguages[0].LanguageIdByString = "Spanish";
            _arrStateLanguages[1] = new LanguagesLanguage();
            _arrStateLanguages[1].Default = 0;
            _arrStateLanguages[1].DescriptionByString = "State created by relations between Input and Activity";
            _arrStateLanguages[1].LanguageIdByString = "English";
            _StatePetri.Description.Languages.Language = _arrStateLanguages;
            _StatePetri.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _StatePetri.Simulation = GetStateSimulationNode();
            // The GUID defaults to the activity's DSL Id. Any non-empty AndGuid replaces it, and
            // "0" counts as non-empty here.
            _StatePetri.GUID = (pInputEntityReferencesActivities.Activities.Id).ToString();

            if (false == string.IsNullOrEmpty(pInputEntityReferencesActivities.Activities.AndGuid))
            {
                //Asigno el AndGuid.
                _StatePetri.GUID = pInputEntityReferencesActivities.Activities.AndGuid;
            }

            _StatePetri.SttType = pSttType;
            _StatePetri.Conditions = new StateConditions();
            // The state gets exactly one condition, with id 1. Its ActGuid is the state's own GUID
            // and its ActId is the target activity, which the PreStates loop below matches on.
            Condition[] _arrConditions = new Condition[1];
            _arrConditions[0] = new Condition();
            _arrConditions[0].ConditionId = 1;
            _arrConditions[0].ElementGuid = _StatePetri.GUID;
            _arrConditions[0].EvalCode = new ConditionEvalCode();
            _arrConditions[0].EvalCode.Language = "VBScript";
            _arrConditions[0].EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
            _arrConditions[0].NotifyEntity = new ConditionNotifyEntity();
            _arrConditions[0].NotifyEntity.ActGuid = _StatePetri.GUID;
            _arrConditions[0].NotifyEntity.ActId = pInputEntityReferencesActivities.Activities.IdActPetri;

            _arrConditions[0].NotifyEntity.Type = "L";  //Activar o no
            _arrConditions[0].Description = new Description();
            _arrConditions[0].Description.Languages = new Languages();
            LanguagesLanguage[] _arrConditionLanguages = new LanguagesLanguage[2];
            _arrConditionLanguages[0] = new LanguagesLanguage();
            _arrConditionLanguages[0].Default = 1;
            _arrConditionLanguages[0].DescriptionByString = "Estado";
            _arrConditionLanguages[0].LanguageIdByString = "Spanish";
            _arrConditionLanguages[1] = new LanguagesLanguage();
            _arrConditionLanguages[1].Default = 0;
            _arrConditionLanguages[1].DescriptionByString = "State";
            _arrConditionLanguages[1].LanguageIdByString = "English";
            _arrConditions[0].Description.Languages.Language = _arrConditionLanguages;
            _arrConditions[0].MonoInstance = new ConditionMonoInstance();
            _arrConditions[0].MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
            _arrConditions[0].Simulation = new ConditionSimulation();
            _arrConditions[0].Simulation.ExecutionProbability = 0;
            _StatePetri.Conditions.Condition = _arrConditions;


            //Creo el subproceso para el estado
            if (string.IsNullOrEmpty(pInputEntityReferencesActivities.Activities.InsideCondition))
            {
                // A subprocess node is added when InsideCondition is empty or lacks "A". When
                // InsideCondition contains "A", no subprocess is created and the previous activity
                // gets a plain PosState instead.
                _lstSubprocess.Add(GetSubprocessNodeByRelationInputFromActivity(pInputEntityReferencesActivities, pBusinessProcess));
            }
            else
            {
                if (false == pInputEntityReferencesActivities.Activities.InsideCondition.Contains("A"))
                {
                    _lstSubprocess.Add(GetSubprocessNodeByRelationInputFromActivity(pInputEntityReferencesActivities, pBusinessProcess));
                }
            }

            // Written back before the activity loops, so the re-read further down includes the new
            // subprocess.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();

            //Modificar PreStates de la Activity.
            pBusinessProcess.Activities.Activity.ToList().ForEach(delegate(Activity _Act)
            {
                // The target activity is matched by the DSL Id, not the AndGuid, so it is still
                // found when the state's GUID was replaced.
                if (_Act.GUID == pInputEntityReferencesActivities.Activities.Id.ToString())
                {
                    List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                    ActivityPreStatesState _ActivityPreStatesState = new ActivityPreStatesState();
                    // ConditionId is copied from the first condition whose ActId equals this
                    // activity's ActId. If none matches, it keeps its default value.
                    _ActivityPreStatesState.SttId = pInputEntityReferencesActivities.Activities.IdSttPetri;
                    for (int _ConditionCount = 0; _ConditionCount < _StatePetri.Conditions.Condition.Length; _ConditionCount++)
                    {
                        if (_StatePetri.Conditions.Condition[_ConditionCount].NotifyEntity.ActId == _Act.ActId)
                        {
                            _ActivityPreStatesState.ConditionId = _StatePetri.Conditions.Condition[_ConditionCount].ConditionId;
                            break;
                        }
                    }
                    _lstActivityPreStatesState.Add(_ActivityPreStatesState);
                    // PreStates is replaced outright by this single entry, dropping any pre-states
                    // the activity had before.
                    _Act.PreStates = new ActivityPreStates();
                    _Act.PreStates.State = _lstActivityPreStatesState.ToArray();
                    _lstActivityPreStatesState = null;
                    _ActivityPreStatesState = null;
                }
            });

            //Modificar subprocess en 2 lugares
            _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            // The previous activity, found by pGuidPreviousActivity, is linked in one of three
            // ways, checked in order. If InsideCondition contains "A", it gets a PosState only. If
            // its Type is "I", it gets a PosState and joins the new subprocess. Otherwise it gets
            // a PosSubProcess entry.
            pBusinessProcess.Activities.Activity.ToList().ForEach(delegate(Activity _Act)
            {
                if (_Act.GUID == pGuidPreviousActivity)
                {
                    // This uses the same "A" test as the subprocess creation above, so this branch
                    // is taken exactly when no subprocess was created.
                    if (!string.IsNullOrEmpty(pInputEntityReferencesActivities.Activities.InsideCondition) && pInputEntityReferencesActivities.Activities.InsideCondition.Contains("A"))
                    {
                        List<ActivityPosStatesState> _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                        ActivityPosStatesState _ActivityPostStatesState = new ActivityPosStatesState();
                        // PosStates is replaced by a single entry naming the new state.
                        _Act.PosStates = new ActivityPosStates();
                        _ActivityPostStatesState.SttId = pInputEntityReferencesActivities.Activities.IdSttPetri;

                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                        _lstActivityPostStatesState = null;
                        _ActivityPostStatesState = null;
                    }
                    else if (_Act.Type == "I")
                    {
                        List<ActivityPosStatesState> _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                        ActivityPosStatesState _ActivityPostStatesState = new ActivityPosStatesState();
                        _Act.PosStates = new ActivityPosStates();
                        _ActivityPostStatesState.SttId = pInputEntityReferencesActivities.Activities.IdSttPetri;
                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                        _lstActivityPostStatesState = null;
                        _ActivityPostStatesState = null;
                        // The activity takes the subprocess id from the DSL activity's
                        // IdSubProPetri.
                        _Act.SubProId = pInputEntityReferencesActivities.Activities.IdSubProPetri; //tiene como subpro id el mismo del subproceso creado

                        //Actualizar ese subproceso
                        _lstSubprocess.ForEach(delegate(SubProcess _SubProcess)
                        {
                            // It is appended to the activity list of the subprocess with that id,
                            // and the entries already there are kept. If no subprocess carries
                            // that id, nothing is appended.
                            if (_SubProcess.SubProId == pInputEntityReferencesActivities.Activities.IdSubProPetri)
                            {
                                List<SubProcessActivitiesActivity> _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                                SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                                if (_SubProcess.Activities.Activity != null)
                                {
                                    _lstActivitiesSubpro = _SubProcess.Activities.Activity.ToList();
                                }
                                _SubProcessActivitiesActivity.ActId = _Act.ActId;
                                _lstActivitiesSubpro.Add(_SubProcessActivitiesActivity);
                                _SubProcess.Activities.Activity = _lstActivitiesSubpro.ToArray();
                                _lstActivitiesSubpro = null;
                                _SubProcessActivitiesActivity = null;
                            }
                        });
                    }
                    else
                    {

                        // Any other previous activity has its PosSubProcesses replaced by a single
                        // entry naming IdSubProPetri.
                        List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcesses = new List<ActivityPosSubProcessesSubProcess>();
                        ActivityPosSubProcessesSubProcess _ActivityPosSubProcesses = new ActivityPosSubProcessesSubProcess();
                        _Act.PosSubProcesses = new ActivityPosSubProcesses();
                        _ActivityPosSubProcesses.SubProId = pInputEntityReferencesActivities.Activities.IdSubProPetri;
                        _lstActivityPosSubProcesses.Add(_ActivityPosSubProcesses);
                        _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcesses.ToArray();
                        _ActivityPosSubProcesses = null;
                        _lstActivityPosSubProcesses = null;
                    }
                }
            });//


            // Writes back the list re-read before the loop; its elements are the ones just
            // updated.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();


            //Estados se actualiza en fuera

            _arrConditions = null;
            _arrStateLanguages = null;
            _arrConditionLanguages = null;
            _lstSubprocess = null;

            pInputEntityReferencesActivities = null;

            // The caller receives the new state with its single condition.
            return _StatePetri;
        }

        /// <summary>
        /// Inserta los estados que relacionan entre Input y Condition OR
        /// </summary>
        /// <param name="pInputEntityReferencesActivities">relacion Input y Actividad</param>
        /// <param name="pGuidPreviousCondition">Condicion previa</param>
        /// <param name="pBusinessProcess"> Proceso de Negocio</param>
        /// <param name="pSttId">Id del Estado</param>
        public static void GetStatesFromRelationInputFromConditionOR(InputEntityReferencesActivities pInputEntityReferencesActivities, string pGuidPreviousCondition, ref BusinessProcess pBusinessProcess, long pSttId)
        {
            // The state array must be non-null on entry. The state to extend is located by pSttId.
            List<State> _lstState = pBusinessProcess.States.State.ToList();

            State _StatePetri = pBusinessProcess.States.State.ToList().Find(delegate(State _Stt)
            {
                return _Stt.SttId == pSttId;
            });//

            List<SubProcessActivitiesActivity> _lstSubProcessActivitiesActivity = new List<SubProcessActivitiesActivity>();

            // This is the condition id used when the state has no conditions yet.
            long _ConditionCount = 1;

            // A null condition array is replaced by an empty one, so the state can take a first
            // condition, which then gets id 1.
            if (_StatePetri != null && _StatePetri.Conditions != null && _StatePetri.Conditions.Condition == null)
            {
                _StatePetri.Conditions.Condition = new Condition[0];
            }

            List<Condition> _lstCondition = new List<Condition>();
            Condition _Condition = new Condition();

            // Everything below is skipped when no state has pSttId, leaving the process unchanged.
            if (_StatePetri != null && _StatePetri.Conditions.Condition != null)
            {
                _lstCondition = _StatePetri.Conditions.Condition.ToList();
                // The new id is the count plus one; for example, three existing conditions give id
                // 4.
                _ConditionCount = _lstCondition.Count + 1;


                //Validar si ya existe la condicion
                if (false == _lstCondition.Exists(delegate(Condition _sttExist)
                 {
                     // A condition counts as already present when its ActGuid equals the input
                     // entity's InputOutputIdSubprocess.
                     return _sttExist.NotifyEntity.ActGuid.ToString() == pInputEntityReferencesActivities.InputEntity.InputOutputIdSubprocess;
                 }))
                {
                    // The new condition stores the state's GUID as its ActGuid. The existence
                    // check above will therefore find it on a later call only if that GUID equals
                    // InputOutputIdSubprocess.
                    _Condition.ConditionId = _ConditionCount;
                    _Condition.ElementGuid = _StatePetri.GUID;
                    _Condition.EvalCode = new ConditionEvalCode();
                    _Condition.EvalCode.Language = "VBScript";
                    _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
                    _Condition.NotifyEntity = new ConditionNotifyEntity();
                    _Condition.NotifyEntity.ActGuid = _StatePetri.GUID;  //La condicion esta asociada a un estado, por eso se crea un Actguid igual al guid del estado
                    _Condition.NotifyEntity.ActId = pInputEntityReferencesActivities.Activities.IdActPetri;
                    _Condition.NotifyEntity.Type = "L";  //Activar o no
                    _Condition.Description = new Description();
                    _Condition.Description.Languages = new Languages();
                    LanguagesLanguage[] _arrConditionLanguages = new LanguagesLanguage[2];
                    _arrConditionLanguages[0] = new LanguagesLanguage();
                    _arrConditionLanguages[0].Default = 1;
                    _arrConditionLanguages[0].DescriptionByString = "Estado";
                    _arrConditionLanguages[0].LanguageIdByString = "Spanish";
                    _arrConditionLanguages[1] = new LanguagesLanguage();
                    _arrConditionLanguages[1].Default = 0;
                    _arrConditionLanguages[1].DescriptionByString = "State";
                    _arrConditionLanguages[1].LanguageIdByString = "English";
                    _Condition.Description.Languages.Language = _arrConditionLanguages;
                    _Condition.MonoInstance = new ConditionMonoInstance();
                    _Condition.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
                    _Condition.Simulation = new ConditionSimulation();
                    _Condition.Simulation.ExecutionProbability = 0;

                    _lstCondition.Add(_Condition);
                    _StatePetri.Conditions.Condition = _lstCondition.ToArray();

                    // Rebuilds the States array from the list taken at entry. That list holds the
                    // same states, including the one just extended.
                    pBusinessProcess.States.State = _lstState.ToArray();
                }
                else
                {
                    //Tiene actguid
                    _ConditionCount = _ConditionCount - 1;
                    // An existing condition for this input is retargeted to the current activity,
                    // and its id is the one recorded in the activity's PreStates. If several
                    // conditions match, the id of the last one is used.
                    pBusinessProcess.States.State.ToList().ForEach(delegate(State _Stt)
                    {
                        if (_Stt.SttId == pSttId)
                        {
                            _Stt.Conditions.Condition.ToList().ForEach(delegate(Condition _con)
                            {
                                if (_con.NotifyEntity.ActGuid.ToString() == pInputEntityReferencesActivities.InputEntity.InputOutputIdSubprocess)
                                {
                                    _con.NotifyEntity.ActId = pInputEntityReferencesActivities.Activities.IdActPetri;
                                    _ConditionCount = _con.ConditionId;
                                }
                            });
                        }
                    });

                }


                //Modificar Activity 
                pBusinessProcess.SubProcesses.SubProcess.ToList().ForEach(delegate(SubProcess _SubPro)
                {
                    // Every subprocess whose SubProcessStateId equals pSttId gains this activity.
                    // Existing entries are kept, so repeated calls can add the same ActId more
                    // than once.
                    if (_SubPro.SubProcessStateId == pSttId)
                    {
                        _lstSubProcessActivitiesActivity = _SubPro.Activities.Activity.ToList();
                        _lstSubProcessActivitiesActivity.Add(new SubProcessActivitiesActivity() { ActId = pInputEntityReferencesActivities.Activities.IdActPetri });
                        _SubPro.Activities.Activity = _lstSubProcessActivitiesActivity.ToArray();
                    }
                });//

                pBusinessProcess.Activities.Activity.ToList().ForEach(delegate(Activity _Act)
                {
                    // The activity gains a PreStates entry that pairs the state with the condition
                    // id chosen above. For example, a state with two conditions and no match
                    // yields ConditionId 3. PreStates itself must already exist; only its State
                    // array may be null.
                    if (_Act.ActId == pInputEntityReferencesActivities.Activities.IdActPetri)
                    {
                        List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                        if (_Act.PreStates.State != null)
                        {
                            _lstActivityPreStatesState = _Act.PreStates.State.ToList();
                        }
                        _lstActivityPreStatesState.Add(new ActivityPreStatesState() { SttId = _StatePetri.SttId, ConditionId = _ConditionCount });
                        _Act.PreStates.State = _lstActivityPreStatesState.ToArray();
                    }
                });//
            }

            // Only local references are cleared. Nothing is returned; all results live in
            // pBusinessProcess.
            _lstState = null;
            _StatePetri = null;
            _lstCondition = null;
            _Condition = null;
            _lstSubProcessActivitiesActivity = null;
        }

        #endregion PUBLIC METHODS
    }
}
