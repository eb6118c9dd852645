/*
 * Builds the state and subprocess nodes of a Petri-net process description from OR gateways and
 * from links between activities, writing them into a shared BusinessProcess model.
 * GetSubprocessNode turns one gateway into a subprocess with one state, numbered conditions and
 * the activities its NextId names. The two relation methods each return a new State for a link's
 * target, register a subprocess for it, then edit the activities on both ends: the target gets a
 * PreStates entry and the source gets PosStates or PosSubProcesses. Both relation methods need a
 * non-null SubProcesses container and an Activities array on the business process, and both
 * replace the SubProcesses array instead of editing it in place.
 */
using System;
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization; 

namespace Jalrevik.TeldeRa.PetriParser
{
    /// <summary>
    /// Generate allstate for Petri xml 
    /// </summary>
    public static partial class PectriSubProcessStates
    {
        /// <summary>
        /// Get subprocess node childrens
        /// </summary>
        /// <param name="pConditionOR"></param>
        /// <param name="pBusinessProcess"></param>
        /// <param name="pConditionCount"></param>
        /// <returns></returns>
        private static SubProcess GetSubprocessNode(ConditionOR pConditionOR, BusinessProcess pBusinessProcess, int pConditionCount)
        {
            // The subprocess copies its ids and description from the gateway, holds exactly one
            // state, and lists only the activities reached through NextId entries that start with
            // "activities".
            SubProcess _SubProcess = new SubProcess();
            List<SubProcessStatesState> _lstState = new List<SubProcessStatesState>();
            SubProcessStatesState _SubProcessStateState = new SubProcessStatesState();

            List<SubProcessActivitiesActivity> _lstAct = new List<SubProcessActivitiesActivity>();
            SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();

            char[] _splitter = { '^' };
            char[] _idsSpliter = { '|' };

            // SubProcessStateId and the single state's SttId (set below) both take the gateway's
            // IdSttPetri, so the subprocess points at its own state.
            _SubProcess.SubProId = pConditionOR.IdSubProPetri;
            _SubProcess.GUID = pConditionOR.Id; // GUID del elemento (Gateway)
            _SubProcess.Description = PectriCommon.GetDescriptionNode(pConditionOR.Description, "");
            _SubProcess.SubProcessStateId = pConditionOR.IdSttPetri;
            _SubProcess.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();// agregar elemento ExtendedPropertiesGroup
            _SubProcess.States = new SubProcessStates();
            _SubProcessStateState.SttId = pConditionOR.IdSttPetri;
            _SubProcessStateState.Conditions = new SubProcessStatesStateConditions();
            List<SubProcessStatesStateConditionsCondition> _lstConditionState = new List<SubProcessStatesStateConditionsCondition>();
            // Conditions are numbered from 1 up to pConditionCount. For example, a count of 3
            // gives ConditionIds 1, 2 and 3, and a count of 0 or less gives an empty array rather
            // than null.
            for (int iiConditionCount = 1; iiConditionCount <= pConditionCount; iiConditionCount++)
            {
                SubProcessStatesStateConditionsCondition _SubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
                _SubProcessStatesStateConditionsCondition.ConditionId = iiConditionCount;
                _lstConditionState.Add(_SubProcessStatesStateConditionsCondition);
                _SubProcessStatesStateConditionsCondition = null;
            }

            _SubProcessStateState.Conditions.Condition = _lstConditionState.ToArray();
            _lstConditionState = null;
            _lstState.Add(_SubProcessStateState);
            _SubProcess.States.State = _lstState.ToArray();

            _SubProcess.Activities = new SubProcessActivities();

            // NextId holds '^'-separated entries, each made of '|'-separated parts. With
            // "Activities|x|G1^^Other|y|G2" the empty middle entry is skipped, the last is ignored
            // because its first part is not "activities", and one activity entry is produced.
            if (!string.IsNullOrEmpty(pConditionOR.NextId))
            {
                string[] _arrNextStepsIds = pConditionOR.NextId.Split(_splitter);
                foreach (string sbStepId in _arrNextStepsIds)
                {
                    if (!string.IsNullOrEmpty(sbStepId))
                    {
                        string[] ElemAct = sbStepId.Split(_idsSpliter);
                        // The first part is lowercased before comparing, so "Activities" and
                        // "ACTIVITIES" both match.
                        if (ElemAct[0].ToLower() == "activities")
                        {
                            // The lookup compares each activity's GUID with the third part, so a
                            // matching entry needs at least three parts. Array.Find returns the
                            // first activity with that GUID, or null when none matches.
                            Activity _Act = Array.Find<Activity>(pBusinessProcess.Activities.Activity,
                                Act => (Act.GUID == ElemAct[2])
                                );
                            if (_Act != null)
                            {
                                _SubProcessActivitiesActivity.ActId = _Act.ActId;
                            }

                            // The entry is added even when no activity matched. In that case its
                            // ActId stays at whatever a new SubProcessActivitiesActivity holds.
                            _lstAct.Add(_SubProcessActivitiesActivity);

                            // A fresh object is made for each entry. Reusing one instance would
                            // leave every array slot pointing at the same object, carrying the
                            // last ActId.
                            _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                            _Act = new Activity();
                        }
                    }
                }
            }
            // With an empty NextId, or no matching entries, Activities.Activity is an empty array,
            // not null.
            _SubProcess.Activities.Activity = _lstAct.ToArray();
            return _SubProcess;
        }

        /// <summary>
        /// Get state object from relationships
        /// </summary>
        /// <param name="pActivitiesReferencesTargetActivities"></param>
        /// <param name="pBusinessProcess"></param>
        /// <param name="pSttType"></param>
        /// <returns></returns>
        private static State GetStatesFromRelation(ActivitiesReferencesTargetActivities pActivitiesReferencesTargetActivities, ref BusinessProcess pBusinessProcess, string pSttType)
        {
            // Se instancian los objetos a utilizar para el guardado dentro del Xml
            List<ActivityPreStatesState> _lstActivityPreStatesState;
            ActivityPreStatesState _ActivityPreStatesState;

            List<ActivityPosStatesState> _lstActivityPostStatesState;
            ActivityPosStatesState _ActivityPostStatesState;

            List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcesses;
            ActivityPosSubProcessesSubProcess _ActivityPosSubProcesses;

            List<SubProcessActivitiesActivity> _lstActivitiesSubpro;
            SubProcessActivitiesActivity _SubProcessActivitiesActivity;

            // The state is built first. After that the subprocess list is extended, then the
            // target activity's PreStates and the source activity's PosStates or PosSubProcesses
            // are rewritten. The activity and subprocess edits happen on pBusinessProcess, and
            // only the state is returned.
            State _StatePetri = new State();

            List<SubProcess> _lstSubprocess = new List<SubProcess>();

            // A null SubProcess array is treated as empty, so new subprocesses can still be
            // appended.
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            ActivitiesReferencesTargetActivities _pActivitiesReferencesTargetActivities = pActivitiesReferencesTargetActivities;

            // Se trae la información guardada en el estado creado en Relaciones
            _StatePetri.SubProId = 0;
            // The relation state always has SubProId 0 and takes its SttId from the target
            // activity. The same SttId is reused below for the target's PreStates entry and the
            // source's PosStates entry.
            _StatePetri.SttId = _pActivitiesReferencesTargetActivities.TargetActivities.IdSttPetri;
            _StatePetri.Description = new Description();
            _StatePetri.Description.Languages = new Languages();
            _StatePetri.Description.Languages.Language = new List<LanguagesLanguage>
            {
                new LanguagesLanguage { Default = 1, DescriptionByString = "Estado creado por relacion entre actividades", LanguageIdByString = "Spanish" },
                new LanguagesLanguage { Default = 0, DescriptionByString = "State created by relations between activities", LanguageIdByString = "English" }
            }.ToArray();
            _StatePetri.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _StatePetri.Simulation = GetStateSimulationNode();
            // The state GUID defaults to the target's Id, but a non-empty AndGuid replaces it. For
            // example, with Id G1 and AndGuid G9 the state, the condition's ElementGuid and
            // NotifyEntity.ActGuid all carry G9.
            _StatePetri.GUID = _pActivitiesReferencesTargetActivities.TargetActivities.Id.ToString();
            if (!String.IsNullOrEmpty(_pActivitiesReferencesTargetActivities.TargetActivities.AndGuid))
            {
                _StatePetri.GUID = _pActivitiesReferencesTargetActivities.TargetActivities.AndGuid;
            }
            _StatePetri.SttType = pSttType;
            _StatePetri.Conditions = new StateConditions();
            List<Condition> _lstCondition = new List<Condition>();
            // Exactly one condition is created, with ConditionId 1. The PreStates lookup below can
            // therefore only ever yield ConditionId 1.
            Condition _Condition = new Condition();
            _Condition.ConditionId = 1;
            _Condition.ElementGuid = _StatePetri.GUID;
            _Condition.EvalCode = new ConditionEvalCode();
            _Condition.EvalCode.Language = "VBScript";
            // The script defines EvalCondition to return True, so this condition always evaluates
            // as satisfied.
            _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
            _Condition.NotifyEntity = new ConditionNotifyEntity();
            // The notify entity reuses the state GUID and takes the target's IdActPetri as ActId.
            // That ActId is what the PreStates loop matches against each activity's ActId.
            _Condition.NotifyEntity.ActGuid = _StatePetri.GUID;
            _Condition.NotifyEntity.ActId = _pActivitiesReferencesTargetActivities.TargetActivities.IdActPetri;
            _Condition.NotifyEntity.Type = "L";
            _Condition.Description = new Description();
            _Condition.Description.Languages = new Languages();
            _Condition.Description.Languages.Language = new List<LanguagesLanguage>
          {
              new LanguagesLanguage { Default = 1, DescriptionByString = "Estado", LanguageIdByString = "Spanish" },
              new LanguagesLanguage { Default = 0, DescriptionByString = "State", LanguageIdByString = "English" }
          }.ToArray();
            _Condition.MonoInstance = new ConditionMonoInstance();
            _Condition.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
            _Condition.Simulation = new ConditionSimulation();
            // The condition's execution probability is fixed at 0.
            _Condition.Simulation.ExecutionProbability = 0;
            _lstCondition.Add(_Condition);
            _StatePetri.Conditions.Condition = _lstCondition.ToArray();

            // Si la propiedad InsideCondition no contiene el carácter 'A' significa que la actividad destino está 
            //dentro de un gateway generando así un subproceso para él.
            if (String.IsNullOrEmpty(_pActivitiesReferencesTargetActivities.TargetActivities.InsideCondition))
            {
                // A null or empty InsideCondition also creates a subprocess. For example, "" or
                // "B" adds one through GetSubprocessNodeByRelation, while any value containing 'A'
                // adds none.
                _lstSubprocess.Add(GetSubprocessNodeByRelation(_pActivitiesReferencesTargetActivities, pBusinessProcess));
            }
            else if (!_pActivitiesReferencesTargetActivities.TargetActivities.InsideCondition.Contains('A'))
            {
                _lstSubprocess.Add(GetSubprocessNodeByRelation(_pActivitiesReferencesTargetActivities, pBusinessProcess));
            }

            // Guarda referencia del subproceso de la actividad destino
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();

            // Se cargan los estados PreStates de la actividad destino.
            pBusinessProcess.Activities.Activity.ToList().ForEach(_Act =>
            {
                // The match uses the target's Id, not AndGuid, so the activity is found even when
                // the state GUID came from AndGuid. The activities are edited through the same
                // references the array holds, so the changes stay on pBusinessProcess.
                if (_Act.GUID == (_pActivitiesReferencesTargetActivities.TargetActivities.Id.ToString()))
                {
                    // Se encarga de actualizar la referencia a los estados tanto del origen como del destino
                    _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                    _ActivityPreStatesState = new ActivityPreStatesState();
                    _ActivityPreStatesState.SttId = _pActivitiesReferencesTargetActivities.TargetActivities.IdSttPetri;

                    // ConditionId is set only if the activity's ActId equals the target's
                    // IdActPetri. For example, with IdActPetri 7, an activity with ActId 7 gets
                    // ConditionId 1, and one with ActId 9 keeps the default.
                    for (int i = 0; i < _StatePetri.Conditions.Condition.Length; i++)
                    {
                        if (_StatePetri.Conditions.Condition[i].NotifyEntity.ActId == _Act.ActId)
                        {
                            _ActivityPreStatesState.ConditionId = _StatePetri.Conditions.Condition[i].ConditionId;
                            break;
                        }
                    }

                    _lstActivityPreStatesState.Add(_ActivityPreStatesState);
                    // Any earlier PreStates on the target activity are replaced, not merged, so it
                    // ends with just this one state.
                    _Act.PreStates = new ActivityPreStates();
                    _Act.PreStates.State = _lstActivityPreStatesState.ToArray();


                    _ActivityPreStatesState = null;
                    _ActivityPreStatesState = null;
                }
            });

            // The list is rebuilt from the array just stored, so the subprocess added above is
            // among those the source branch can extend.
            _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();

            // Se cargan los estados PosStates de la actividad origen
            pBusinessProcess.Activities.Activity.ToList().ForEach(_Act =>
            {
                // The source is found by its Id. What it receives depends on its InsideCondition
                // and Type, and each case overwrites the field it sets.
                if (_Act.GUID == (_pActivitiesReferencesTargetActivities.SourceActivities.Id.ToString()))
                {
                    // A null or empty source InsideCondition is treated as not marked, as in the
                    // target check above. Sources
                    // marked with 'A' point straight at the target's state.
                    if (!String.IsNullOrEmpty(_pActivitiesReferencesTargetActivities.SourceActivities.InsideCondition)
                        && _pActivitiesReferencesTargetActivities.SourceActivities.InsideCondition.Contains('A'))
                    {
                        // Se encarga de actualizar la referencia a los estados tanto del origen como del destino
                        _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                        // The source's PosStates is replaced by a single entry pointing at the
                        // target's state.
                        _ActivityPostStatesState = new ActivityPosStatesState();

                        _Act.PosStates = new ActivityPosStates();

                        _ActivityPostStatesState.SttId = _pActivitiesReferencesTargetActivities.TargetActivities.IdSttPetri;
                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);

                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();

                        _lstActivityPostStatesState = null;
                        _ActivityPostStatesState = null;
                    }
                    else
                    {
                        // Si la actividad es de tipo Intermedia significa que los estados a los que deben apuntar son 
                        //estados generados por los subprocesos.
                        if (_Act.Type == "I")
                        {
                            // Se encarga de actualizar la referencia a los estados tanto del origen como del destino
                            _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                            // An intermediate ("I") source gets the same single PosStates entry as
                            // an 'A'-marked source. It also joins the target's subprocess.
                            _ActivityPostStatesState = new ActivityPosStatesState();

                            _Act.PosStates = new ActivityPosStates();

                            _ActivityPostStatesState.SttId = _pActivitiesReferencesTargetActivities.TargetActivities.IdSttPetri;
                            _lstActivityPostStatesState.Add(_ActivityPostStatesState);

                            _Act.PosStates.State = _lstActivityPostStatesState.ToArray();

                            _lstActivityPostStatesState = null;
                            _ActivityPostStatesState = null;

                            // The source takes the target's IdSubProPetri, linking it to the same
                            // subprocess the target belongs to.
                            _Act.SubProId = _pActivitiesReferencesTargetActivities.TargetActivities.IdSubProPetri;

                            _lstSubprocess.ForEach(_SubProcess => 
                            {
                                // Every subprocess whose SubProId equals the target's
                                // IdSubProPetri gets the source's ActId appended. A null Activity
                                // array starts a new list, and no check stops the same ActId from
                                // being appended twice over repeated calls.
                                if (_SubProcess.SubProId == _pActivitiesReferencesTargetActivities.TargetActivities.IdSubProPetri)
                                {
                                    _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                                    _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();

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
                        // Se encarga de actualizar la referencia a los estados tanto del origen como del destino
                        _lstActivityPosSubProcesses = new List<ActivityPosSubProcessesSubProcess>();

                        // All other sources point at the target's subprocess instead of its state,
                        // and any earlier PosSubProcesses are replaced.
                        _ActivityPosSubProcesses = new ActivityPosSubProcessesSubProcess();

                        _Act.PosSubProcesses = new ActivityPosSubProcesses();
                        _ActivityPosSubProcesses.SubProId = _pActivitiesReferencesTargetActivities.TargetActivities.IdSubProPetri;

                        _lstActivityPosSubProcesses.Add(_ActivityPosSubProcesses);

                        _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcesses.ToArray();

                        _ActivityPosSubProcesses = null;
                        _lstActivityPosSubProcesses = null;
                    }

                    }

                }

            });

            // The subprocess array is stored again so that activity lists appended above are kept
            // in the business process.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();

            _Condition = null;
            _lstCondition = null;
            _lstSubprocess = null;

            _lstActivityPreStatesState = null;
            _lstActivityPostStatesState = null;
            _lstActivityPosSubProcesses = null;

            _ActivityPreStatesState = null;
            _ActivityPostStatesState = null;
            _ActivityPosSubProcesses = null;
            _pActivitiesReferencesTargetActivities = null;

            // The state is returned but not added to pBusinessProcess here. Only its activities
            // and subprocesses were changed.
            return _StatePetri;
        }

        /// <summary>
        /// Get state object from relationships with StartLink
        /// </summary>
        /// <param name="pStartEventReferencesActivities"></param>
        /// <param name="pBusinessProcess"></param>
        /// <param name="pSttType"></param>
        /// <returns></returns>
        private static State GetStatesFromRelationWithStarLink(StartEventReferencesActivities pStartEventReferencesActivities, ref BusinessProcess pBusinessProcess, string pSttType)
        {
            // Se instancian los objetos a utilizar para el guardado dentro del Xml
            List<ActivityPreStatesState> _lstActivityPreStatesState;
            ActivityPreStatesState _ActivityPreStatesState;

            List<ActivityPosStatesState> _lstActivityPostStatesState;
            ActivityPosStatesState _ActivityPostStatesState;

            List<SubProcessActivitiesActivity> _lstActivitiesSubpro;
            SubProcessActivitiesActivity _SubProcessActivitiesActivity;

            // This follows GetStatesFromRelation for a link from a start event, with Activities as
            // the target. The differences are that the subprocess is always added, and only an
            // intermediate start-side activity is given PosStates.
            State _StatePetri = new State();

            List<SubProcess> _lstSubprocess = new List<SubProcess>();

            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            StartEventReferencesActivities _pStartEventReferencesActivities = pStartEventReferencesActivities;

            // Se trae la información guardada en el estado creado en Relaciones
            _StatePetri.SubProId = 0;
            // As in GetStatesFromRelation, SubProId is 0 and SttId comes from the target activity.
            _StatePetri.SttId = _pStartEventReferencesActivities.Activities.IdSttPetri;
            _StatePetri.Description = new Description();
            _StatePetri.Description.Languages = new Languages();
            _StatePetri.Description.Languages.Language = new List<LanguagesLanguage>
            {
                new LanguagesLanguage { Default = 1, DescriptionByString = "Estado creado por relacion entre actividades", LanguageIdByString = "Spanish" },
                new LanguagesLanguage { Default = 0, DescriptionByString = "State created by relations between activities", LanguageIdByString = "English" }
            }.ToArray();
            _StatePetri.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _StatePetri.Simulation = GetStateSimulationNode();
            // The GUID falls back to the target's Id unless AndGuid is non-empty, and the
            // condition below reuses whichever value was chosen.
            _StatePetri.GUID = _pStartEventReferencesActivities.Activities.Id.ToString();
            if (!String.IsNullOrEmpty(_pStartEventReferencesActivities.Activities.AndGuid))
            {
                _StatePetri.GUID = _pStartEventReferencesActivities.Activities.AndGuid;
            }
            _StatePetri.SttType = pSttType;
            _StatePetri.Conditions = new StateConditions();
            List<Condition> _lstCondition = new List<Condition>();
            Condition _Condition = new Condition();
            _Condition.ConditionId = 1;
            _Condition.ElementGuid = _StatePetri.GUID;
            _Condition.EvalCode = new ConditionEvalCode();
            _Condition.EvalCode.Language = "VBScript";
            // The evaluation script returns True, so the single condition always holds.
            _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        EvalCondition=True\r\nEnd Function";
            _Condition.NotifyEntity = new ConditionNotifyEntity();
            _Condition.NotifyEntity.ActGuid = _StatePetri.GUID;
            // The notify entity's ActId is the target's IdActPetri, which the PreStates loop
            // compares with each activity's ActId.
            _Condition.NotifyEntity.ActId = _pStartEventReferencesActivities.Activities.IdActPetri;
            _Condition.NotifyEntity.Type = "L";
            _Condition.Description = new Description();
            _Condition.Description.Languages = new Languages();
            _Condition.Description.Languages.Language = new List<LanguagesLanguage>
          {
              new LanguagesLanguage { Default = 1, DescriptionByString = "Estado", LanguageIdByString = "Spanish" },
              new LanguagesLanguage { Default = 0, DescriptionByString = "State", LanguageIdByString = "English" }
          }.ToArray();
            _Condition.MonoInstance = new ConditionMonoInstance();
            _Condition.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
            _Condition.Simulation = new ConditionSimulation();
            _Condition.Simulation.ExecutionProbability = 0;
            _lstCondition.Add(_Condition);
            _StatePetri.Conditions.Condition = _lstCondition.ToArray();

            // No InsideCondition check is made here, so every start link adds one subprocess from
            // GetSubprocessNodeByRelationWithStartLink.
            _lstSubprocess.Add(GetSubprocessNodeByRelationWithStartLink(pStartEventReferencesActivities, pBusinessProcess));

            // Guarda referencia del subproceso de la actividad destino
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();

            // Se cargan los estados PreStates de la actividad destino.
            pBusinessProcess.Activities.Activity.ToList().ForEach(_Act =>
            {
                // The target activity is matched by Id even when the state GUID came from AndGuid.
                if (_Act.GUID == (_pStartEventReferencesActivities.Activities.Id.ToString()))
                {
                    // Se encarga de actualizar la referencia a los estados tanto del origen como del destino
                    _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                    _ActivityPreStatesState = new ActivityPreStatesState();
                    _ActivityPreStatesState.SttId = _pStartEventReferencesActivities.Activities.IdSttPetri;

                    // ConditionId 1 is set only for an activity whose ActId equals the target's
                    // IdActPetri. Otherwise the entry keeps the default.
                    for (int i = 0; i < _StatePetri.Conditions.Condition.Length; i++)
                    {
                        if (_StatePetri.Conditions.Condition[i].NotifyEntity.ActId == _Act.ActId)
                        {
                            _ActivityPreStatesState.ConditionId = _StatePetri.Conditions.Condition[i].ConditionId;
                            break;
                        }
                    }

                    _lstActivityPreStatesState.Add(_ActivityPreStatesState);
                    _Act.PreStates = new ActivityPreStates();
                    // The target's PreStates are overwritten with this single entry.
                    _Act.PreStates.State = _lstActivityPreStatesState.ToArray();


                    _ActivityPreStatesState = null;
                    _ActivityPreStatesState = null;
                }
            });

            // The list is reloaded after the store above so the new subprocess can receive the
            // start-side ActId.
            _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();

            // Se cargan los estados PosStates de la actividad origen
            pBusinessProcess.Activities.Activity.ToList().ForEach(_Act =>
            {
                // The start-side activity is looked up by the start event's Id and must also be of
                // type "I". Any other type leaves it unchanged, and no PosSubProcesses branch
                // exists here.
                if ((_Act.GUID == (_pStartEventReferencesActivities.StartEvent.Id.ToString()))
                    && _Act.Type == "I")
                {
                    // Se encarga de actualizar la referencia a los estados tanto del origen como del destino
                    _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                    _ActivityPostStatesState = new ActivityPosStatesState();

                    _Act.PosStates = new ActivityPosStates();

                    // The start-side activity's PosStates is replaced by a single entry pointing
                    // at the target's state.
                    _ActivityPostStatesState.SttId = _pStartEventReferencesActivities.Activities.IdSttPetri;
                    _lstActivityPostStatesState.Add(_ActivityPostStatesState);

                    _Act.PosStates.State = _lstActivityPostStatesState.ToArray();

                    _lstActivityPostStatesState = null;
                    _ActivityPostStatesState = null;

                    // Si la actividad es de tipo Intermedia significa que los estados a los que deben apuntar son 
                    //estados generados por los subprocesos.
                    _Act.SubProId = _pStartEventReferencesActivities.Activities.IdSubProPetri;

                    _lstSubprocess.ForEach(_SubProcess =>
                    {
                        // Each subprocess with the target's IdSubProPetri gets the start-side
                        // ActId appended. A null Activity array begins a new list.
                        if (_SubProcess.SubProId == _pStartEventReferencesActivities.Activities.IdSubProPetri)
                        {
                            _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                            _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();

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

            });

            // The array is stored again so the appended activity entries are kept.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();

            _Condition = null;
            _lstCondition = null;
            _lstSubprocess = null;

            _lstActivityPreStatesState = null;
            _lstActivityPostStatesState = null;

            _ActivityPreStatesState = null;
            _ActivityPostStatesState = null;
            _pStartEventReferencesActivities = null;

            // The returned state is not added to pBusinessProcess within this method.
            return _StatePetri;
        }
    }
}
