/*
 * Builds the process-model nodes that a Petri-style parse produces: subprocesses, default state
 * simulation settings, state conditions, automatic AND states, and the "EREL" state that links one
 * activity to the next. The subprocess builders each return one state and one member activity, and
 * that state points at condition 1. The condition builders fill VBScript evaluation code, notify
 * type "L" and bilingual Spanish/English descriptions.
 * CreateStateSubProFromActivityActityOutputRelation calls the subprocess and simulation builders,
 * then copies the BusinessProcess arrays into lists, appends to them and writes them back. It then
 * edits the pre and post links of the matching Activity objects in place.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

#endregion

namespace Jalrevik.TeldeRa.PetriParser
{
    public static partial class PectriSubProcessStates
    {
        //SubProcess creacion estado con relaciones de conectores ConditionReferenceEndEvents 
        private static SubProcess GetSubprocessNodeByRelationConditionWithEnd(
            ConditionsReferencesEndEvents pConditionsReferencesEndEvents, BusinessProcess pBusinessProcess)
        {
            // Every id in the result comes from the end event of the relation. SubProId, GUID, the
            // state id and the member activity id are all read from it, so the subprocess holds
            // one state and one activity.
            var _Subprocess = new SubProcess();

            // Each list below gets exactly one element before it is turned into an array.
            var _lstSubproState = new List<SubProcessStatesState>();
            var _stateSubPro = new SubProcessStatesState();

            var _lstSubproActivity = new List<SubProcessActivitiesActivity>();
            var _SubProActivity = new SubProcessActivitiesActivity();

            // IdSubProPetri, IdSttPetri and IdActPetri on the end event must already hold the ids
            // assigned to it, because they are copied as they are.
            _Subprocess.SubProId = pConditionsReferencesEndEvents.EndEvent.IdSubProPetri;
            // The GUID is the end event's Id written as a string, so it can be matched against the
            // string GUIDs used elsewhere in the model.
            _Subprocess.GUID = pConditionsReferencesEndEvents.EndEvent.Id.ToString();
            _Subprocess.Description = new Description();
            _Subprocess.Description.Languages = new Languages();
            var lstLanguage = new List<LanguagesLanguage>();
            // Spanish is marked Default 1 and English Default 0, so the Spanish text is the
            // default description. Every builder in this class uses the same pair.
            lstLanguage.Add(new LanguagesLanguage
            {
                Default = 1,
                DescriptionByString = "Subproceso creado por relacion entre actividades",
                LanguageIdByString = "Spanish"
            });
            lstLanguage.Add(new LanguagesLanguage
            {
                Default = 0,
                DescriptionByString = "SubProcess created by relations between activities",
                LanguageIdByString = "English"
            });
            _Subprocess.Description.Languages.Language = lstLanguage.ToArray();
            lstLanguage = null;
            // SubProcessStateId and the single state's SttId both take IdSttPetri, so the
            // subprocess refers to its own state.
            _Subprocess.SubProcessStateId = pConditionsReferencesEndEvents.EndEvent.IdSttPetri;
            // ExtendedPropertiesGroups is set to an empty object rather than left null.
            _Subprocess.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _Subprocess.States = new SubProcessStates();
            _stateSubPro.SttId = pConditionsReferencesEndEvents.EndEvent.IdSttPetri;
            _stateSubPro.Conditions = new SubProcessStatesStateConditions();
            var _lstConditionSub = new List<SubProcessStatesStateConditionsCondition>();
            var _ConditionSub = new SubProcessStatesStateConditionsCondition();
            // The single state points at condition 1, matching the one always-true condition that
            // the state builders create with ConditionId 1.
            _ConditionSub.ConditionId = 1;
            _lstConditionSub.Add(_ConditionSub);
            _ConditionSub = null;
            _stateSubPro.Conditions.Condition = _lstConditionSub.ToArray();
            _lstConditionSub = null;
            _lstSubproState.Add(_stateSubPro);
            // The States array has one entry, the state built above with its one condition
            // reference.
            _Subprocess.States.State = _lstSubproState.ToArray();

            _Subprocess.Activities = new SubProcessActivities();
            // The only member activity is the end event's IdActPetri.
            _SubProActivity.ActId = pConditionsReferencesEndEvents.EndEvent.IdActPetri;
            _lstSubproActivity.Add(_SubProActivity);
            _Subprocess.Activities.Activity = _lstSubproActivity.ToArray();
            _lstSubproState = null;
            _lstSubproActivity = null;
            _stateSubPro = null;
            _SubProActivity = null;

            return _Subprocess;
        }

        //SubProcess creacion estado con relaciones de conectores ActivityLinksActivityByOutput 
        private static SubProcess GetSubprocessNodeByRelationActivityActivityFromOutput(long pSubProId,
            long pSttId, string pGuid, long ActIdNext, BusinessProcess pBusinessProcess)
        {
            // This has the same shape as the end-event builder, but the ids come from the caller.
            // CreateStateSubProFromActivityActityOutputRelation passes the next activity's
            // subprocess id, state id and GUID, and the id of the next activity.
            var _Subprocess = new SubProcess();

            var _lstSubproState = new List<SubProcessStatesState>();
            var _stateSubPro = new SubProcessStatesState();

            var _lstSubproActivity = new List<SubProcessActivitiesActivity>();
            var _SubProActivity = new SubProcessActivitiesActivity();

            _Subprocess.SubProId = pSubProId;
            _Subprocess.GUID = pGuid;
            _Subprocess.Description = new Description();
            _Subprocess.Description.Languages = new Languages();
            var lstLanguage = new List<LanguagesLanguage>();
            lstLanguage.Add(new LanguagesLanguage
            {
                Default = 1,
                DescriptionByString = "Subproceso creado por relacion entre actividades con output",
                LanguageIdByString = "Spanish"
            });
            lstLanguage.Add(new LanguagesLanguage
            {
                Default = 0,
                DescriptionByString = "SubProcess created by relations between activities with output",
                LanguageIdByString = "English"
            });
            _Subprocess.Description.Languages.Language = lstLanguage.ToArray();
            lstLanguage = null;
            // SubProcessStateId and the state's SttId are both pSttId. The caller gives its new
            // EREL state the same SttId, so the subprocess and that state refer to each other by
            // this id.
            _Subprocess.SubProcessStateId = pSttId;
            _Subprocess.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _Subprocess.States = new SubProcessStates();
            _stateSubPro.SttId = pSttId;
            _stateSubPro.Conditions = new SubProcessStatesStateConditions();
            var _lstConditionSub = new List<SubProcessStatesStateConditionsCondition>();
            var _ConditionSub = new SubProcessStatesStateConditionsCondition();
            _ConditionSub.ConditionId = 1;
            _lstConditionSub.Add(_ConditionSub);
            _ConditionSub = null;
            _stateSubPro.Conditions.Condition = _lstConditionSub.ToArray();
            _lstConditionSub = null;
            _lstSubproState.Add(_stateSubPro);
            _Subprocess.States.State = _lstSubproState.ToArray();

            _Subprocess.Activities = new SubProcessActivities();
            // The next activity becomes the single member of the new subprocess.
            _SubProActivity.ActId = ActIdNext;
            _lstSubproActivity.Add(_SubProActivity);
            _Subprocess.Activities.Activity = _lstSubproActivity.ToArray();
            _lstSubproState = null;
            _lstSubproActivity = null;
            _stateSubPro = null;
            _SubProActivity = null;

            return _Subprocess;
        }

        //Simulation por estado 
        private static StateSimulation GetStateSimulationNode()
        {
            // Each call returns a new instance, so the states built here and by the relation
            // method never share one simulation object.
            var _StateSimulation = new StateSimulation();

            // Capacity starts with Quantity 0 and Load 100, and cost starts with Value 0 and
            // UnitTime 0, for every state that uses this builder.
            _StateSimulation.Capacity = new StateSimulationCapacity
            {
                Quantity = 0,
                Load = 100
            };

            _StateSimulation.Cost = new StateSimulationCost
            {
                Value = 0,
                UnitTime = 0
            };

            return _StateSimulation;
        }

        //Generacion de condiciones por estado
        private static StateConditions GetStateConditionNode(ConditionOR pConditionOR, string pNextElements,
            ref BusinessProcess pBusinessProcess)
        {
            // One Condition is built for each kept entry in pNextElements, in string order. The
            // pConditionOR rules can replace the default always-true script for each entry.
            var _StateConditions = new StateConditions();

            var _lstCondition = new List<Condition>();
            var _Condition = new Condition();
            // Condition numbering starts at 1, the id the subprocess builders reference.
            var _ConditionId = 1;
            // Declared outside the loop, so its value carries from one entry to the next.
            long _IdAct = 0;
            var _name = string.Empty;
            // One XmlDocument is reused for all entries. Each LoadXml replaces its whole content.
            var _xmlDocRules = new XmlDocument();
            var div = new[] { '^' };
            var splitdObj = new[] { '|' };
            // The string is a '^'-separated list of entries, each split on '|' as type|id|guid; an
            // entry needs at least three parts, because the guid at index 2 is read for every
            // entry that is kept.
            var _lstNextElements = pNextElements.Split(div);

            foreach (var _StringConditions in _lstNextElements)
            {
                // A trailing '^' leaves a final empty entry. It splits into a single empty string,
                // so the check below skips it.
                string[] _Elem = _StringConditions.Split(splitdObj);

                // ConditionAND entries are compared before lowering the case, so only that exact
                // spelling is skipped. Every other type is matched case-insensitively in the
                // switch below.
                if ((_Elem[0] != "ConditionAND") && (!string.IsNullOrEmpty(_Elem[0])))
                {
                    switch (_Elem[0].ToLower())
                    {
                        case "activities":
                        case "endlink":
                        case "endterminate":
                            // The activity already in the process, found by GUID, wins over the id
                            // written in the string. The parsed id is used only when no activity
                            // has that GUID, and long.Parse throws if that part is not numeric.
                            Activity _Act = Array.Find(pBusinessProcess.Activities.Activity, Element =>
                                Element.GUID == _Elem[2]);
                            // Array.Find returns the first match, so when several activities share
                            // the GUID the earliest one in the array gives the id.
                            if (_Act != null)
                            {
                                _IdAct = _Act.ActId;
                            }
                            else
                            {
                                // For example, "Activities|12|g" with no activity whose GUID is g
                                // gives _IdAct 12.
                                _IdAct = long.Parse(_Elem[1]);
                            }
                            break;

                        case "conditionor":
                            // For an OR target the notified id is the SttId of the matching state.
                            // While the process has no states yet, the id embedded in the string
                            // is used instead.
                            if (pBusinessProcess.States.State != null)
                            {
                                // The first state with this GUID is used when several share it.
                                State _StatePetri = Array.Find(pBusinessProcess.States.State, _OrElement =>
                                    _OrElement.GUID == _Elem[2]);
                                if (_StatePetri != null)
                                {
                                    // A state id is stored in the same variable as activity ids.
                                    // For OR targets, NotifyEntity.ActId therefore holds the SttId
                                    // of that state.
                                    _IdAct = _StatePetri.SttId;
                                }
                                else
                                {
                                    _IdAct = long.Parse(_Elem[1]);
                                }
                            }
                            else
                            {
                                _IdAct = long.Parse(_Elem[1]);
                            }
                            break;

                        case "subprocess":
                        case "outputentity":
                        case "eventintermediatemsg":
                        case "eventintermediaterule":
                        case "eventintermediatetimer":
                            // These element types are not notified by id, so the condition carries
                            // ActId 0 and only the guid identifies the target.
                            _IdAct = 0;
                            break;

                        // Unlisted types leave _IdAct unchanged, so the condition reuses the id
                        // resolved for the previous entry, or 0 for the first one.
                        default:
                            break;
                    }


                    // A new Condition is made for each kept entry, so no two entries in the list
                    // share an object. The instance created before the loop is replaced here.
                    _Condition = new Condition();
                    _Condition.ConditionId = _ConditionId;
                    // ElementGuid and NotifyEntity.ActGuid both get the entry's guid. A rule in
                    // pConditionOR.Rules must carry this same guid to override the default script.
                    _Condition.ElementGuid = _Elem[2];
                    _Condition.EvalCode = new ConditionEvalCode();
                    _Condition.EvalCode.Language = "VBScript";
                    // A null or empty Rules string sends every entry to the else branch below.
                    if (!string.IsNullOrEmpty(pConditionOR.Rules))
                    {
                        // The rules XML is parsed again for every entry. A rule is matched to this
                        // entry by its ElementGuid, and the guid is concatenated straight into the
                        // XPath.
                        _xmlDocRules.LoadXml(pConditionOR.Rules);
                        // LoadXml above throws on malformed rules, so Rules must be well-formed
                        // XML whenever it is non-empty. SelectSingleNode returns the first
                        // matching EvalCode when several rules share a guid.
                        if (
                            _xmlDocRules.SelectSingleNode("//Conditions/Condition[ElementGuid='" + _Elem[2] +
                                                          "']/EvalCode") != null)
                        {
                            // For example, a rule Condition with ElementGuid g1 gives the entry
                            // with guid g1 the InnerText of its EvalCode. That is the concatenated
                            // text of the node.
                            _Condition.EvalCode.ValueByString = _xmlDocRules.SelectSingleNode("//Conditions/Condition[ElementGuid='" +
                                                                _Elem[2] + "']/EvalCode").InnerText;
                        }
                        else
                        {
                            // With no stored rule for this guid, the condition gets a VBScript
                            // function that always returns True, so the branch is always taken.
                            _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
                        }
                    }
                    else
                    {
                        // With no rules at all, every OR branch gets the always-true script.
                        _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
                    }
                    _Condition.NotifyEntity = new ConditionNotifyEntity();
                    // This is the id resolved by the switch, or the one carried over from an
                    // earlier entry.
                    _Condition.NotifyEntity.ActId = _IdAct;
                    // Every generated condition uses notify type "L"; the other builders in this
                    // class use the same value.
                    _Condition.NotifyEntity.Type = "L";
                    _Condition.NotifyEntity.ActGuid = _Elem[2];
                    _Condition.Description = new Description();
                    _Condition.Description.Languages = new Languages();
                    var _lstLanguage = new List<LanguagesLanguage>();
                    // Every condition built here gets the same "Estado"/"State" description,
                    // whatever its target.
                    _lstLanguage.Add(new LanguagesLanguage
                    {
                        Default = 1,
                        DescriptionByString = "Estado",
                        LanguageIdByString = "Spanish"
                    });
                    _lstLanguage.Add(new LanguagesLanguage
                    {
                        Default = 0,
                        DescriptionByString = "State",
                        LanguageIdByString = "English"
                    });
                    _Condition.Description.Languages.Language = _lstLanguage.ToArray();
                    _lstLanguage = null;
                    // MonoInstance is created with an empty Attributes object rather than left
                    // null.
                    _Condition.MonoInstance = new ConditionMonoInstance();
                    _Condition.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
                    _Condition.Simulation = new ConditionSimulation();
                    // Generated conditions start with an execution probability of 0 for
                    // simulation.
                    _Condition.Simulation.ExecutionProbability = 0;
                    _lstCondition.Add(_Condition);
                }

                _Condition = null;
                // The counter advances for skipped ConditionAND and empty entries too, so
                // ConditionId keeps the entry's position in the list. For example,
                // "Activities|5|a^ConditionAND|0|b^Activities|7|c" gives ConditionIds 1 and 3.
                _ConditionId = _ConditionId + 1;
            }

            // When every entry is skipped, the result is an empty array, not null.
            _StateConditions.Condition = _lstCondition.ToArray();

            _lstCondition = null;
            _Condition = null;

            return _StateConditions;
        }

        //Generacion de condiciones por estados de ConditionAND
        private static StateConditions GetStateConditionNodeFromAND(ConditionAND pConditionOR, long pActivityId,
            string pGUID, ref BusinessProcess pBusinessProcess)
        {
            // Always returns a single always-true condition with ConditionId 1 that notifies
            // pActivityId. GetNewAutomaticState uses it for the condition of each automatic AND
            // state.
            var _StateConditions = new StateConditions();

            var _lstCondition = new List<Condition>();
            var _Condition = new Condition();

            // ConditionId 1 matches the id that the subprocess builders reference from their
            // state.
            _Condition.ConditionId = 1;
            _Condition.ElementGuid = pGUID;
            _Condition.EvalCode = new ConditionEvalCode();
            _Condition.EvalCode.Language = "VBScript";
            _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
            _Condition.NotifyEntity = new ConditionNotifyEntity();
            // ElementGuid and ActGuid both take pGUID, and ActId is the id the caller passes.
            _Condition.NotifyEntity.ActId = pActivityId;
            _Condition.NotifyEntity.Type = "L";
            _Condition.NotifyEntity.ActGuid = pGUID;
            _Condition.Description = new Description();
            _Condition.Description.Languages = new Languages();
            var _lstLanguage = new List<LanguagesLanguage>();
            // The "Estado para regla AND" description marks this condition as belonging to an AND
            // state.
            _lstLanguage.Add(new LanguagesLanguage
            {
                Default = 1,
                DescriptionByString = "Estado para regla AND",
                LanguageIdByString = "Spanish"
            });
            _lstLanguage.Add(new LanguagesLanguage
            {
                Default = 0,
                DescriptionByString = "State for AND",
                LanguageIdByString = "English"
            });
            _Condition.Description.Languages.Language = _lstLanguage.ToArray();
            _lstLanguage = null;
            _Condition.MonoInstance = new ConditionMonoInstance();
            _Condition.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
            _Condition.Simulation = new ConditionSimulation();
            _Condition.Simulation.ExecutionProbability = 0;
            _lstCondition.Add(_Condition);
            _StateConditions.Condition = _lstCondition.ToArray();

            _lstCondition = null;
            _Condition = null;

            return _StateConditions;
        }

        //Generacion de condiciones por estados de GetStateConditionNodeFromANDForOutput
        private static StateConditions GetStateConditionNodeFromANDForOutput(long pActivityId,
            string pGUID, ref BusinessProcess pBusinessProcess)
        {
            // Gives the same single condition as GetStateConditionNodeFromAND, with ConditionId 1,
            // the always-true script, notify type "L" and the AND description, but it takes no
            // ConditionAND argument. The same id and guid give matching conditions from either
            // method.
            var _StateConditions = new StateConditions();

            var _lstCondition = new List<Condition>();
            var _Condition = new Condition();

            // ConditionId 1 again, so a state built with this condition fits the subprocess
            // builders' reference.
            _Condition.ConditionId = 1;
            _Condition.ElementGuid = pGUID;
            _Condition.EvalCode = new ConditionEvalCode();
            _Condition.EvalCode.Language = "VBScript";
            _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
            _Condition.NotifyEntity = new ConditionNotifyEntity();
            _Condition.NotifyEntity.ActId = pActivityId;
            _Condition.NotifyEntity.Type = "L";
            _Condition.NotifyEntity.ActGuid = pGUID;
            _Condition.Description = new Description();
            _Condition.Description.Languages = new Languages();
            var _lstLanguage = new List<LanguagesLanguage>();
            _lstLanguage.Add(new LanguagesLanguage
            {
                Default = 1,
                DescriptionByString = "Estado para regla AND",
                LanguageIdByString = "Spanish"
            });
            _lstLanguage.Add(new LanguagesLanguage
            {
                Default = 0,
                DescriptionByString = "State for AND",
                LanguageIdByString = "English"
            });
            _Condition.Description.Languages.Language = _lstLanguage.ToArray();
            _lstLanguage = null;
            _Condition.MonoInstance = new ConditionMonoInstance();
            _Condition.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
            _Condition.Simulation = new ConditionSimulation();
            _Condition.Simulation.ExecutionProbability = 0;
            _lstCondition.Add(_Condition);
            _StateConditions.Condition = _lstCondition.ToArray();

            _lstCondition = null;
            _Condition = null;

            return _StateConditions;
        }

        /// <summary>
        /// Builds the automatic state placed for a ConditionAND. It has SubProId 0, the default
        /// simulation and one always-true condition.
        /// </summary>
        private static State GetNewAutomaticState(long pIdStt, ConditionAND pConditionAND,
            ref BusinessProcess pBusinessProcess, string pSttType, long pActId)
        {
            var _StatePetri = new State();

            // SubProId 0 means the state is not tied to a subprocess. The EREL state built below
            // uses 0 as well.
            _StatePetri.SubProId = 0;
            _StatePetri.SttId = pIdStt;
            _StatePetri.Description = PectriCommon.GetDescriptionNode(pConditionAND.Description, "");
            _StatePetri.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            // A fresh simulation node, with capacity Load 100 and zero cost.
            _StatePetri.Simulation = GetStateSimulationNode();
            _StatePetri.GUID = pConditionAND.Id.ToString();
            // The state GUID becomes the AndGuid of the last activity whose InsideCondition
            // contains "A". Without such an activity it stays the ConditionAND Id.
            pConditionAND.Activity.ForEach(delegate(Activities _act)
            {
                // Contains(string) is an ordinal, case-sensitive match, so "OA" replaces the GUID
                // but "oa" does not. Every activity in the list needs a non-null InsideCondition.
                if (_act.InsideCondition.Contains("A"))
                {
                    _StatePetri.GUID = _act.AndGuid;
                }
            });


            // SttType comes from the caller, unlike the relation method, which fixes it to "EREL".
            _StatePetri.SttType = pSttType;
            // The condition keeps the ConditionAND Id as its guid even when the state GUID was
            // replaced above.
            _StatePetri.Conditions = GetStateConditionNodeFromAND(pConditionAND, pActId,
                pConditionAND.Id.ToString(), ref pBusinessProcess);

            return _StatePetri;
        }

        /// <summary>
        /// Links a previous activity to the next one through a new "EREL" state. Activities are
        /// matched by their fields, and the process arrays are replaced with grown copies, while
        /// the Activity objects in them are changed in place.
        /// </summary>
        private static void CreateStateSubProFromActivityActityOutputRelation(ref BusinessProcess pBusinessProcess,
            long pActIdPrevious, long pActIdNext, string pInsideConditionActNext, string pAndGuid,
            long pSttIdFromNextActivity, long pSubProIdFromNextActivity, string pGuidFromNextActivity,
            string pGuidFromPreviousActivity, OutputEntity pOutPut, Store pStoreParent)
        {
            // The locals declared here are captured by the ForEach delegates below. Each branch
            // re-creates them before use, so nothing carries between activities.
            var _StatePetri = new State();
            var _lstSubprocess = new List<SubProcess>();
            var _lstState = new List<State>();
            List<ActivityPreStatesState> _lstActivityPreStatesState;
            ActivityPreStatesState _ActivityPreStatesState;
            List<ActivityPosStatesState> _lstActivityPostStatesState;
            ActivityPosStatesState _ActivityPostStatesState;
            List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcesses;
            ActivityPosSubProcessesSubProcess _ActivityPosSubProcesses;
            List<SubProcessActivitiesActivity> _lstActivitiesSubpro;
            SubProcessActivitiesActivity _SubProcessActivitiesActivity;



            // The arrays can be null on a fresh process, so the lists start empty in that case.
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                // ToList copies the array. Additions go to the list and reach the process only
                // when the array is replaced below.
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            if (pBusinessProcess.States.State != null)
            {
                _lstState = pBusinessProcess.States.State.ToList();
            }


            // When the link goes through an output entity, the state and subprocess ids come from
            // the SubprocessReferencesActivities whose subprocess matches the output. If several
            // match, the last one wins, and the caller's values stay when none do.
            if ((pOutPut != null) && (pStoreParent != null))
            {
                // All SubprocessReferencesActivities elements in the parent store's directory are
                // scanned. Each one whose subprocess Id matches the output's
                // InputOutputIdSubprocess overwrites the ids.
                foreach (SubprocessReferencesActivities _Actividades in
                    pStoreParent.ElementDirectory.FindElements<SubprocessReferencesActivities>(false))
                {
                    if (_Actividades.Subprocess.Id.ToString() == pOutPut.InputOutputIdSubprocess)
                    {
                        // The parameters are passed by value, so the caller's variables are
                        // unchanged. Every later use in this method, including the state, the
                        // subprocess and the activity links, sees the replaced ids.
                        pSttIdFromNextActivity = _Actividades.IdSttPetri;
                        pSubProIdFromNextActivity = _Actividades.IdSubProPetri;
                    }
                }
            }


            _StatePetri.SubProId = 0;
            // The state takes the next activity's state id, the same id the new subprocess and the
            // post states below refer to.
            _StatePetri.SttId = pSttIdFromNextActivity;
            _StatePetri.Description = new Description();
            _StatePetri.Description.Languages = new Languages();
            var lstLanguage = new List<LanguagesLanguage>();
            lstLanguage.Add(new LanguagesLanguage
            {
                Default = 1,
                DescriptionByString = "Estado creado por relacion entre Input y Actividad",
                LanguageIdByString = "Spanish"
            });
            lstLanguage.Add(new LanguagesLanguage
            {
                Default = 0,
                DescriptionByString = "State created by relations between Input and Activity",
                LanguageIdByString = "English"
            });
            _StatePetri.Description.Languages.Language = lstLanguage.ToArray();
            lstLanguage = null;
            _StatePetri.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _StatePetri.Simulation = GetStateSimulationNode();
            // The default GUID is the next activity's GUID, which the first activity loop matches.
            _StatePetri.GUID = pGuidFromNextActivity;
            // When the next activity sits inside an AND, the AND guid replaces the activity guid,
            // so the state and its condition share the AND's identity.
            if (!string.IsNullOrEmpty(pAndGuid))
            {
                _StatePetri.GUID = pAndGuid;
            }
            // Every state built here has SttType "EREL". GetNewAutomaticState instead takes its
            // type from the caller.
            _StatePetri.SttType = "EREL";
            // One always-true condition that notifies the next activity, with ConditionId 1.
            _StatePetri.Conditions = new StateConditions();
            var _lstCondition = new List<Condition>();
            var _Condition = new Condition();

            _Condition.ConditionId = 1;
            // ElementGuid and ActGuid follow the state GUID, so they hold the AND guid when one
            // was given.
            _Condition.ElementGuid = _StatePetri.GUID;
            _Condition.EvalCode = new ConditionEvalCode();
            _Condition.EvalCode.Language = "VBScript";
            _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
            _Condition.NotifyEntity = new ConditionNotifyEntity();
            _Condition.NotifyEntity.ActGuid = _StatePetri.GUID;
            // The condition notifies the next activity. The pre-state lookup below compares this
            // ActId with each matched activity.
            _Condition.NotifyEntity.ActId = pActIdNext;
            _Condition.NotifyEntity.Type = "L";
            _Condition.Description = new Description();
            _Condition.Description.Languages = new Languages();
            var _lstLanguage = new List<LanguagesLanguage>();
            _lstLanguage.Add(new LanguagesLanguage
            {
                Default = 1,
                DescriptionByString = "Estado",
                LanguageIdByString = "Spanish"
            });
            _lstLanguage.Add(new LanguagesLanguage
            {
                Default = 0,
                DescriptionByString = "State",
                LanguageIdByString = "English"
            });
            _Condition.Description.Languages.Language = _lstLanguage.ToArray();
            _lstLanguage = null;
            _Condition.MonoInstance = new ConditionMonoInstance();
            _Condition.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
            _Condition.Simulation = new ConditionSimulation();
            _Condition.Simulation.ExecutionProbability = 0;
            _lstCondition.Add(_Condition);
            _StatePetri.Conditions.Condition = _lstCondition.ToArray();

            // A new subprocess is added only when the next activity is not inside an AND
            // condition; an empty InsideCondition counts as not inside.
            if (string.IsNullOrEmpty(pInsideConditionActNext))
            {
                // With no InsideCondition, a subprocess for the next activity is added, with the
                // next activity as its single member.
                _lstSubprocess.Add(GetSubprocessNodeByRelationActivityActivityFromOutput(pSubProIdFromNextActivity,
                    pSttIdFromNextActivity, pGuidFromNextActivity, pActIdNext, pBusinessProcess));
            }
            else if (!pInsideConditionActNext.Contains('A'))
            {
                // For example, "O" adds the subprocess, while "A" or "OA" adds none. Contains('A')
                // is case-sensitive.
                _lstSubprocess.Add(GetSubprocessNodeByRelationActivityActivityFromOutput(pSubProIdFromNextActivity,
                    pSttIdFromNextActivity, pGuidFromNextActivity, pActIdNext, pBusinessProcess));
            }

            // The new subprocess and the new state are written back before the activity loops, so
            // the second loop sees the added subprocess.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();
            _lstState.Add(_StatePetri);
            // The EREL state is appended in every case, AND or not. Existing states are not
            // checked for the same SttId, so repeating a call with the same ids adds another
            // state.
            pBusinessProcess.States.State = _lstState.ToArray();

            // ToList gives a copy to iterate, but its elements are the same Activity objects, so
            // the changes below reach the process's array.
            pBusinessProcess.Activities.Activity.ToList().ForEach(delegate(Activity _Act)
            {
                // Every activity whose GUID equals the next activity's GUID is handled, not only
                // the first one.
                if (_Act.GUID == pGuidFromNextActivity)
                {
                    _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                    _ActivityPreStatesState = new ActivityPreStatesState();
                    // The pre-state points at the EREL state through its SttId.
                    _ActivityPreStatesState.SttId = pSttIdFromNextActivity;
                    // The pre-state takes the ConditionId of the condition whose target is this
                    // activity. With no match it keeps the default ConditionId.
                    for (var _ConditionIndex = 0; _ConditionIndex < _StatePetri.Conditions.Condition.Length; _ConditionIndex++)
                    {
                        // The state has a single condition, with ActId pActIdNext. For example,
                        // with pActIdNext 7, an activity with ActId 7 gets ConditionId 1, and one
                        // with ActId 9 finds no match.
                        if (_StatePetri.Conditions.Condition[_ConditionIndex].NotifyEntity.ActId == _Act.ActId)
                        {
                            _ActivityPreStatesState.ConditionId =
                                _StatePetri.Conditions.Condition[_ConditionIndex].ConditionId;
                            break;
                        }
                    }
                    _lstActivityPreStatesState.Add(_ActivityPreStatesState);
                    // PreStates are set only when the container exists but holds no states. A null
                    // container or existing states are left unchanged.
                    if (_Act.PreStates != null)
                    {
                        if (_Act.PreStates.State == null)
                        {
                            // The existing empty container is replaced by a new one that holds the
                            // single pre-state.
                            _Act.PreStates = new ActivityPreStates();
                            _Act.PreStates.State = _lstActivityPreStatesState.ToArray();
                        }
                    }
                    _ActivityPreStatesState = null;
                    _ActivityPreStatesState = null;
                }
            });

            // Reloaded so that the subprocess added above is included when member activities are
            // added below.
            _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();

            // The previous activity is matched first by GUID, and only when the GUID differs by
            // pActIdPrevious. Both branches apply the same rules.
            pBusinessProcess.Activities.Activity.ToList().ForEach(delegate(Activity _Act)
            {
                // When the GUID matches, this branch runs and ActId is not checked.
                if (_Act.GUID == pGuidFromPreviousActivity)
                {
                    // An activity followed by an AND gets only a post state. Its post subprocesses
                    // are reset to empty.
                    if (!string.IsNullOrEmpty(pInsideConditionActNext) && pInsideConditionActNext.Contains('A'))
                    {
                        // Any earlier post states or post subprocesses are dropped. The activity
                        // keeps one post state, the EREL state, and an empty PosSubProcesses
                        // container.
                        _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                        _ActivityPostStatesState = new ActivityPosStatesState();
                        _Act.PosStates = new ActivityPosStates();
                        _Act.PosSubProcesses = new ActivityPosSubProcesses();
                        _ActivityPostStatesState.SttId = pSttIdFromNextActivity;
                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                        _lstActivityPostStatesState = null;
                        _ActivityPostStatesState = null;
                    }
                    else
                    {
                        // Type "I" activities get a post state and also join the next subprocess
                        // as members. Other types get only a post subprocess, and their post
                        // states are reset.
                        if (_Act.Type == "I")
                        {
                            // PosSubProcesses is reset to an empty container, and the single post
                            // state is the EREL state id.
                            _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                            _ActivityPostStatesState = new ActivityPosStatesState();
                            _Act.PosStates = new ActivityPosStates();
                            _Act.PosSubProcesses = new ActivityPosSubProcesses();
                            _ActivityPostStatesState.SttId = pSttIdFromNextActivity;
                            _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                            _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                            _lstActivityPostStatesState = null;
                            _ActivityPostStatesState = null;
                            // The activity's own SubProId moves to the next activity's subprocess,
                            // matching the membership added below.
                            _Act.SubProId = pSubProIdFromNextActivity;
                            // Every subprocess in the reloaded list with that SubProId gets the
                            // activity appended. Membership is not checked first, so a repeated
                            // call appends the activity again. When no subprocess has the id,
                            // nothing is appended.
                            _lstSubprocess.ForEach(delegate(SubProcess _SubProcess)
                            {
                                if (_SubProcess.SubProId == pSubProIdFromNextActivity)
                                {
                                    _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                                    _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                                    // The subprocess's Activities container must exist. Only its
                                    // Activity array may be null, which starts an empty member
                                    // list.
                                    if (_SubProcess.Activities.Activity != null)
                                    {
                                        _lstActivitiesSubpro =
                                            _SubProcess.Activities.Activity.ToList();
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
                            // Activities of any type other than "I" point at the next subprocess
                            // through one post subprocess. Their PosStates are replaced by an
                            // empty container.
                            _lstActivityPosSubProcesses = new List<ActivityPosSubProcessesSubProcess>();
                            _ActivityPosSubProcesses = new ActivityPosSubProcessesSubProcess();
                            _Act.PosSubProcesses = new ActivityPosSubProcesses();
                            _Act.PosStates = new ActivityPosStates();
                            _ActivityPosSubProcesses.SubProId = pSubProIdFromNextActivity;
                            _lstActivityPosSubProcesses.Add(_ActivityPosSubProcesses);
                            _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcesses.ToArray();
                            _ActivityPosSubProcesses = null;
                            _lstActivityPosSubProcesses = null;
                        }
                    }
                }
                else
                {
                    // This fallback applies only when the GUID differs. For example, a previous
                    // activity with GUID g and ActId 5 is found here when
                    // pGuidFromPreviousActivity is not g but pActIdPrevious is 5.
                    if (_Act.ActId == pActIdPrevious)
                    {
                        // Same AND rule as in the GUID branch: one post state, with the post
                        // subprocesses emptied.
                        if (!string.IsNullOrEmpty(pInsideConditionActNext) && pInsideConditionActNext.Contains('A'))
                        {
                            _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                            _ActivityPostStatesState = new ActivityPosStatesState();
                            _Act.PosStates = new ActivityPosStates();
                            _Act.PosSubProcesses = new ActivityPosSubProcesses();
                            _ActivityPostStatesState.SttId = pSttIdFromNextActivity;
                            _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                            _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                            _lstActivityPostStatesState = null;
                            _ActivityPostStatesState = null;
                        }
                        else
                        {
                            // Same "I" rule as in the GUID branch: a post state, SubProId moved,
                            // and membership appended to the matching subprocesses.
                            if (_Act.Type == "I")
                            {
                                _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                                _ActivityPostStatesState = new ActivityPosStatesState();
                                _Act.PosStates = new ActivityPosStates();
                                _Act.PosSubProcesses = new ActivityPosSubProcesses();
                                _ActivityPostStatesState.SttId = pSttIdFromNextActivity;
                                _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                                _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                                _lstActivityPostStatesState = null;
                                _ActivityPostStatesState = null;
                                _Act.SubProId = pSubProIdFromNextActivity;
                                // This iterates the list reloaded after the first loop, so it
                                // includes the subprocess added in this call.
                                _lstSubprocess.ForEach(delegate(SubProcess _SubProcess)
                                {
                                    if (_SubProcess.SubProId == pSubProIdFromNextActivity)
                                    {
                                        _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                                        _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                                        if (_SubProcess.Activities.Activity != null)
                                        {
                                            _lstActivitiesSubpro =
                                                _SubProcess.Activities.Activity.ToList();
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
                                // Same rule for other types as in the GUID branch: a single post
                                // subprocess, with PosStates emptied.
                                _lstActivityPosSubProcesses = new List<ActivityPosSubProcessesSubProcess>();
                                _ActivityPosSubProcesses = new ActivityPosSubProcessesSubProcess();
                                _Act.PosSubProcesses = new ActivityPosSubProcesses();
                                _Act.PosStates = new ActivityPosStates();
                                _ActivityPosSubProcesses.SubProId = pSubProIdFromNextActivity;
                                _lstActivityPosSubProcesses.Add(_ActivityPosSubProcesses);
                                _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcesses.ToArray();
                                _ActivityPosSubProcesses = null;
                                _lstActivityPosSubProcesses = null;
                            }
                        }
                    }
                }
            });

            // Stores the member lists changed inside the loop. The SubProcess objects were already
            // updated in place, so this keeps the array consistent.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();
            _Condition = null;
            _lstCondition = null;
            _lstSubprocess = null;
            _lstState = null;

            _lstActivityPreStatesState = null;
            _lstActivityPostStatesState = null;
            _lstActivityPosSubProcesses = null;

            _ActivityPreStatesState = null;
            _ActivityPostStatesState = null;
            _ActivityPosSubProcesses = null;
        }
    }
}
