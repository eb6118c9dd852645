/*
 * Builds Petri-net state and subprocess records for relations that end at an end event, and
 * splices them into a BusinessProcess passed by ref. Each state method creates a State with one
 * condition whose VBScript always returns True. It appends a subprocess node when the end event's
 * inside condition is empty or lacks 'A', then walks the activities to set pre-states, post-states
 * or subprocess links. Process arrays are never edited in place: each is copied to a list,
 * extended and reassigned, so later passes must reread the array after an earlier pass writes it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;

namespace Jalrevik.TeldeRa.PetriParser
{
    /// <summary>
    /// JalrevikBPMSuite ExtendeModelingEditorProject Helper class
    /// </summary>
    public static partial class PectriSubProcessStates
    {
        #region Métodos
        /// <summary>
        /// Método para obtener la configuración de estado
        /// </summary>
        /// <param name="pActivitiesReferencesTargetEnd"></param>
        /// <param name="pBusinessProcess"></param>
        /// <returns></returns>
        private static State GetStatesFromRelationWithEnd(ActivitiesReferencesEndEvent pActivitiesReferencesTargetEnd,
                                                          ref BusinessProcess pBusinessProcess,
                                                          string pSttType)
        {
            //Obtenemos el subproceso nodo para las Actividades
            List<SubProcess> _lstSubprocess = new List<SubProcess>();
            //Buscamos si el nodo tiene subprocesos
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                //Añadimos los subproceso a lista
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            //Instanciamos el objeto de estado de petri
            State _StatePetri = new State();
            //Seteamos o rellenamos los datos del objeto de estado
            ///Condición
            System.Collections.Generic.List<Condition> _lSttCord;
            // _ConditionStt is the single condition the new state carries; it is filled below and
            // wrapped into _lSttCord before being copied into the state as an array.
            Condition _ConditionStt;
            ///Informacion prestate - Estados precedentes a una actividad del EndEvent
            System.Collections.Generic.List<ActivityPreStatesState> _lstActivityPreStatesState;
            // The pre-state, post-state, post-subprocess and subprocess-activity variables are
            // declared here but assigned inside the lambdas below, which capture them; each lambda
            // gives them fresh objects before using them, so no value leaks from one matching
            // activity to the next.
            ActivityPreStatesState _ActivityPreStatesState;
            ///Informacion posstate - Estados posteriores a la actividad del link
            System.Collections.Generic.List<ActivityPosStatesState> _lstActivityPostStatesState;
            ActivityPosStatesState _ActivityPostStatesState;
            ///Informacion possubprocess - Subprocesos posteriores ala actividad del link
            System.Collections.Generic.List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcesses;
            ActivityPosSubProcessesSubProcess _ActivityPosSubProcesses;
            ///Subprocesos
            System.Collections.Generic.List<SubProcessActivitiesActivity> _lstActivitiesSubpro;
            SubProcessActivitiesActivity _SubProcessActivitiesActivity;

            //Información del estado
            _StatePetri.SubProId = 0;
            // The relation's end event supplies the state id, and SubProId is fixed at 0. The
            // method then edits pBusinessProcess so the end event's activity lists this state as
            // its pre-state and the source activity points forward to it. The State is only
            // returned; nothing here adds it to pBusinessProcess.States.
            _StatePetri.SttId = pActivitiesReferencesTargetEnd.EndEvent.IdSttPetri;
            _StatePetri.Description = new Description();
            _StatePetri.Description.Languages = new Languages();
            // The Spanish text is flagged Default = 1 and the English text Default = 0, so a
            // reader that picks the default gets the Spanish description.
            _StatePetri.Description.Languages.Language = new List<LanguagesLanguage>() { new LanguagesLanguage() { Default = 1, DescriptionByString = "Estado creado por relacion entre actividades", LanguageIdByString = "Spanish" },
                                                                                         new LanguagesLanguage() { Default = 0, DescriptionByString = "State created by relations between activities", LanguageIdByString = "English" } }.ToArray();
            // Empty extended properties and the node from GetStateSimulationNode are attached so
            // those elements exist in the serialized state.
            _StatePetri.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _StatePetri.Simulation = GetStateSimulationNode();
            // The GUID starts as the end event's Id text and is replaced by AndGuid when that is
            // non-empty; the condition below copies whichever value wins, so this choice must come
            // before the condition is built.
            _StatePetri.GUID = pActivitiesReferencesTargetEnd.EndEvent.Id.ToString();
            if (!string.IsNullOrEmpty(pActivitiesReferencesTargetEnd.EndEvent.AndGuid))
            {
                _StatePetri.GUID = pActivitiesReferencesTargetEnd.EndEvent.AndGuid;
            }
            // pSttType is stored as given; this method never inspects or changes the state type.
            _StatePetri.SttType = pSttType;
            _StatePetri.Conditions = new StateConditions();
            _lSttCord = new List<Condition>();
            _ConditionStt = new Condition();
            // ConditionId 1 is the only condition id this state holds; the pre-state written for
            // the target activity takes its ConditionId from this condition.
            _ConditionStt.ConditionId = 1;
            // ElementGuid and, below, NotifyEntity.ActGuid both take the state's final GUID, so
            // they follow AndGuid whenever that replaced the end event Id.
            _ConditionStt.ElementGuid = _StatePetri.GUID;
            _ConditionStt.EvalCode = new ConditionEvalCode();
            _ConditionStt.EvalCode.Language = "VBScript";
            // The VBScript body only assigns True to EvalCondition, so the condition holds
            // whenever it is evaluated and adds no guard of its own.
            _ConditionStt.EvalCode.ValueByString = @"
Function EvalCondition 
        EvalCondition=True
End Function";
            _ConditionStt.NotifyEntity = new ConditionNotifyEntity();
            _ConditionStt.NotifyEntity.ActGuid = _StatePetri.GUID;
            // NotifyEntity.ActId is the end event's activity id; the pre-state loop below finds
            // this condition only for an activity whose ActId equals this value.
            _ConditionStt.NotifyEntity.ActId = pActivitiesReferencesTargetEnd.EndEvent.IdActPetri;
            _ConditionStt.NotifyEntity.Type = "L";
            _ConditionStt.Description = new Description();
            _ConditionStt.Description.Languages = new Languages();
            _ConditionStt.Description.Languages.Language = new List<LanguagesLanguage>() { new LanguagesLanguage() { Default = 1, DescriptionByString = "Estado", LanguageIdByString = "Spanish" },
                                                                                             new LanguagesLanguage() { Default = 0, DescriptionByString = "State", LanguageIdByString = "English" } }.ToArray();
            // An empty MonoInstance attributes object and a simulation node with
            // ExecutionProbability 0 are set so these elements are present in the output.
            _ConditionStt.MonoInstance = new ConditionMonoInstance();
            _ConditionStt.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
            _ConditionStt.Simulation = new ConditionSimulation();
            _ConditionStt.Simulation.ExecutionProbability = 0;
            _lSttCord.Add(_ConditionStt);
            // With exactly one condition in the list, Condition becomes a one-element array.
            _StatePetri.Conditions.Condition = _lSttCord.ToArray();

            /*Nota: lo que no se haya seteado tendra valores por defecto en el xml*/

            //Comprobamos que la condición no es a una actividad automática por intermedio de link arrow name
            if (string.IsNullOrEmpty(pActivitiesReferencesTargetEnd.EndEvent.insideCondition))
            {
                // An empty or null inside condition, or one without the character 'A', gets a
                // subprocess node built from the end event's ids; one containing 'A' gets none.
                // Example: null or "C1" adds a node, "A1" does not.
                _lstSubprocess.Add(GetSubprocessNodeByRelationWithEnd(pActivitiesReferencesTargetEnd, pBusinessProcess));
            }
            else if (!pActivitiesReferencesTargetEnd.EndEvent.insideCondition.Contains('A'))
            {
                // Same call as the branch above; the two tests together mean empty or free of 'A'.
                _lstSubprocess.Add(GetSubprocessNodeByRelationWithEnd(pActivitiesReferencesTargetEnd, pBusinessProcess));
            }

            // The extended list is written back before the activity passes, because the second
            // pass reloads SubProcesses.SubProcess and must see the node just added.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();

            // First pass: every activity whose GUID text equals the end event's Id receives the
            // new state as its only pre-state.
            pBusinessProcess.Activities.Activity.ToList().ForEach((_Act) =>
            {
                //Buscamos la actividad destino para añadir el estado al pre-estados de la actividad
                if (_Act.GUID == pActivitiesReferencesTargetEnd.EndEvent.Id.ToString())
                {
                    //Inicalizamos los objetos para pre-states objetos para pre-states objetos para pre-states
                    _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                    // A fresh pre-state object is made for each matching activity, so two matches
                    // never share one instance.
                    _ActivityPreStatesState = new ActivityPreStatesState();
                    //Seteamos los datos requeridos para pre-states
                    _ActivityPreStatesState.SttId = pActivitiesReferencesTargetEnd.EndEvent.IdSttPetri;

                    //Buscamos dentro de las condiciones del estado la condición para la actividad.
                    for (int _x = 0; _x < _StatePetri.Conditions.Condition.Length; _x++)
                    {
                        // Only the new state's own condition is searched. It matches when this
                        // activity's ActId equals the end event's IdActPetri; on no match the loop
                        // ends without setting ConditionId, which keeps the value a new
                        // ActivityPreStatesState starts with.
                        if (_StatePetri.Conditions.Condition[_x].NotifyEntity.ActId == _Act.ActId)
                        {
                            _ActivityPreStatesState.ConditionId = _StatePetri.Conditions.Condition[_x].ConditionId;
                            // Stops at the first match; with a single condition there is at most
                            // one iteration anyway.
                            break;
                        }
                    }

                    //Añadimos prestate a lista y lista  a objeto prestate
                    _lstActivityPreStatesState.Add(_ActivityPreStatesState);
                    // A new PreStates object replaces whatever pre-states the activity had,
                    // leaving only this one state.
                    _Act.PreStates = new ActivityPreStates();
                    _Act.PreStates.State = _lstActivityPreStatesState.ToArray();

                    _ActivityPreStatesState = null;
                    _ActivityPreStatesState = null;
                }
            });

            //Añadimos la relación del inicio con las actividades
            _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            // Second pass: finds the relation's source activity by comparing its GUID with the Id
            // of the relation's Activities side, then links it forward in one of three ways chosen
            // by that side's InsideCondition and the activity's Type.
            pBusinessProcess.Activities.Activity.ToList().ForEach((_Act) =>
            {
                if (_Act.GUID == pActivitiesReferencesTargetEnd.Activities.Id.ToString())
                {
                    // Source inside condition containing 'A': the activity gets the new state as
                    // its only post-state, and its subprocess links are left alone.
                    if (pActivitiesReferencesTargetEnd.Activities.InsideCondition.Contains('A'))
                    {
                        //Inicalizamos los objetos para pre-states objetos para pre-states objetos para pre-states
                        _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                        _ActivityPostStatesState = new ActivityPosStatesState();
                        //Inicalizamos los objetos posstates
                        _Act.PosStates = new ActivityPosStates();
                        //Seteamos los datos requeridos para pos-states
                        _ActivityPostStatesState.SttId = pActivitiesReferencesTargetEnd.EndEvent.IdSttPetri;

                        //Añadimos posstate a lista y lista  a objeto posstates
                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                        // PosStates is replaced, so any earlier post-states of this activity are
                        // dropped.
                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();

                        _lstActivityPostStatesState = null;
                        _ActivityPostStatesState = null;
                    }
                    else if (_Act.Type == "I")
                    {
                        //Inicalizamos los objetos para pre-states objetos para pre-states objetos para pre-states
                        _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                        // Type "I" without 'A' in the inside condition: the activity gets the same
                        // single post-state, takes the end event's subprocess id as its SubProId,
                        // and is appended to that subprocess's activity list.
                        _ActivityPostStatesState = new ActivityPosStatesState();
                        //Inicalizamos los objetos posstates
                        _Act.PosStates = new ActivityPosStates();
                        //Seteamos los datos requeridos para pos-states
                        _ActivityPostStatesState.SttId = pActivitiesReferencesTargetEnd.EndEvent.IdSttPetri;

                        //Añadimos posstate a lista y lista  a objeto posstates
                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();

                        _lstActivityPostStatesState = null;
                        _ActivityPostStatesState = null;
                        //Seteamos las relaciones con subprocesos
                        _Act.SubProId = pActivitiesReferencesTargetEnd.EndEvent.IdSubProPetri;
                        // Walks _lstSubprocess, which was reloaded after the write-back and so
                        // contains any node added above; each subprocess whose SubProId equals the
                        // end event's IdSubProPetri receives this activity.
                        _lstSubprocess.ForEach((_SubProcess) =>
                        {
                            if (_SubProcess.SubProId == pActivitiesReferencesTargetEnd.EndEvent.IdSubProPetri)
                            {
                                //Inicalizamos los objetos activities subprocess
                                _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                                _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();

                                // When the subprocess has no activity array yet, the empty list
                                // created just above is used, so the append still works.
                                if (_SubProcess.Activities.Activity != null)
                                {
                                    _lstActivitiesSubpro = _SubProcess.Activities.Activity.ToList();
                                }

                                //Añadir las relaciones de las actividades con el subproceso
                                _SubProcessActivitiesActivity.ActId = _Act.ActId;
                                // No duplicate check is made. Example: an activity array [5, 9]
                                // with ActId 12 becomes [5, 9, 12], and running this again for the
                                // same activity would add a second 12.
                                _lstActivitiesSubpro.Add(_SubProcessActivitiesActivity);
                                _SubProcess.Activities.Activity = _lstActivitiesSubpro.ToArray();

                                _lstActivitiesSubpro = null;
                                _SubProcessActivitiesActivity = null;
                            }
                        });
                    }
                    else
                    {
                        //Inicalizamos los objetos para posubprocess objetos para posubprocess
                        _lstActivityPosSubProcesses = new List<ActivityPosSubProcessesSubProcess>();
                        // Any other source: no post-state is set; PosSubProcesses is instead
                        // replaced by a single entry naming the end event's subprocess id.
                        _ActivityPosSubProcesses = new ActivityPosSubProcessesSubProcess();
                        //Inicalizamos los objetos posstates
                        _Act.PosSubProcesses = new ActivityPosSubProcesses();
                        //Seteamos los datos requeridos para post subpro
                        _ActivityPosSubProcesses.SubProId = pActivitiesReferencesTargetEnd.EndEvent.IdSubProPetri;

                        //Añadimos posubprocess a lista y lista  a objeto posubprocesses
                        _lstActivityPosSubProcesses.Add(_ActivityPosSubProcesses);
                        // Replacing PosSubProcesses drops any post-subprocess entries the activity
                        // already had.
                        _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcesses.ToArray();

                        _ActivityPosSubProcesses = null;
                        _lstActivityPosSubProcesses = null;
                    }
                }
            });

            // Stores _lstSubprocess, the list the second pass worked through, as the process's
            // subprocess array again.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();

            _ConditionStt = null;
            _lSttCord = null;

            _lstSubprocess = null;

            _lstActivityPreStatesState = null;
            _lstActivityPostStatesState = null;
            _lstActivityPosSubProcesses = null;

            _ActivityPreStatesState = null;
            _ActivityPostStatesState = null;
            _ActivityPosSubProcesses = null;

            // Setting the parameter to null clears only this method's copy of the reference; the
            // caller's relation object is untouched.
            pActivitiesReferencesTargetEnd = null;

            // The returned state still has to be placed by the caller; pBusinessProcess already
            // holds the subprocess and activity changes.
            return _StatePetri;
        }

        /// <summary>
        /// Método para obtener la configuración de estado
        /// </summary>
        /// <param name="pConditionsReferencesEndEventsDSL"></param>
        /// <param name="pBusinessProcess"></param>
        /// <returns></returns>
        private static State GetStatesFromRelationConditionWithEnd(ConditionsReferencesEndEvents pConditionsReferencesEndEventsDSL,
                                                                   ref BusinessProcess pBusinessProcess,
                                                                   string pSttType)
        {
            //Instanciamos el objeto de estado de petri
            State _StatePetri = new State();
            // _ConditionId starts at 1 and is overwritten with the id of the condition redirected
            // to the automatic activity, if one is found; that value is later written into the
            // automatic activity's pre-state.
            long _ConditionId = 1;

            //Obtenemos el subproceso nodo para las Actividades
            List<SubProcess> _lstSubprocess = new List<SubProcess>();
            //Buscamos si el nodo tiene subprocesos
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                //Añadimos los subproceso a lista
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            //Obtenemos el nodo para las Actividades
            List<Activity> _lstActivity = new List<Activity>();
            //Buscamos si el nodo tiene actividades
            if (pBusinessProcess.Activities.Activity != null)
            {
                //Añadimos los actividades a lista
                _lstActivity = pBusinessProcess.Activities.Activity.ToList();
            }

            //Seteamos o rellenamos los datos del objeto de estado
            ///Condición
            System.Collections.Generic.List<Condition> _lSttCord;
            Condition _ConditionStt;
            ///Actividades
            System.Collections.Generic.List<SubProcessActivitiesActivity> _lstActivities;
            // Like the other state method, these are captured and assigned inside a lambda further
            // down.
            SubProcessActivitiesActivity _ActivityAutomatic;

            //Añadimos la actividad Automática Destino
            Activity _ActAutomatic = new Activity();
            // The template for the automatic activity gets empty Attributes, replaced by the first
            // existing activity's Attributes when the process already has activities; only index 0
            // is ever consulted.
            _ActAutomatic.Attributes = new ActivityAttributes();
            if (_lstActivity.Count > 0)
            {
                _ActAutomatic.Attributes = _lstActivity[0].Attributes;
            }
            //Añadir la actividad
            _lstActivity.Add(PetriActivities.GetActivityAutomatic(pConditionsReferencesEndEventsDSL.EndEvent.IdActAutoPetri,
                                                                        pConditionsReferencesEndEventsDSL.Conditions.IdSttPetri,
                                                                        pConditionsReferencesEndEventsDSL.IdSttPetri,
                                                                        pConditionsReferencesEndEventsDSL.IdSubProPetri,
                                                                        pConditionsReferencesEndEventsDSL.EndEvent.insideCondition,
                                                                        pConditionsReferencesEndEventsDSL.EndEvent.Id.ToString(),
                                                                        1,
                                                                        _ActAutomatic));
            //Asignar a estructura
            pBusinessProcess.Activities.Activity = _lstActivity.ToArray();

            //Información del estado
            _StatePetri.SubProId = 0;
            // The state id comes from the end event, while the relation's own IdSttPetri went to
            // the automatic activity above.
            _StatePetri.SttId = pConditionsReferencesEndEventsDSL.EndEvent.IdSttPetri;
            _StatePetri.Description = new Description();
            _StatePetri.Description.Languages = new Languages();
            _StatePetri.Description.Languages.Language = new List<LanguagesLanguage>() { new LanguagesLanguage() { Default = 1, DescriptionByString = "Estado creado por relacion entre actividades", LanguageIdByString = "Spanish" },
                                                                                         new LanguagesLanguage() { Default = 0, DescriptionByString = "State created by relations between activities", LanguageIdByString = "English" } }.ToArray();
            _StatePetri.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _StatePetri.Simulation = GetStateSimulationNode();
            // Same GUID rule as the activity relation: the end event Id, replaced by AndGuid when
            // that is non-empty.
            _StatePetri.GUID = pConditionsReferencesEndEventsDSL.EndEvent.Id.ToString();
            if (!string.IsNullOrEmpty(pConditionsReferencesEndEventsDSL.EndEvent.AndGuid))
            {
                _StatePetri.GUID = pConditionsReferencesEndEventsDSL.EndEvent.AndGuid;
            }
            _StatePetri.SttType = pSttType;
            _StatePetri.Conditions = new StateConditions();
            _lSttCord = new List<Condition>();
            _ConditionStt = new Condition();
            // ConditionId 1 matches the ConditionId 1 given to the end event activity's pre-state
            // at the end of this method.
            _ConditionStt.ConditionId = 1;
            _ConditionStt.ElementGuid = _StatePetri.GUID;
            _ConditionStt.EvalCode = new ConditionEvalCode();
            _ConditionStt.EvalCode.Language = "VBScript";
            _ConditionStt.EvalCode.ValueByString = @"
Function EvalCondition 
        EvalCondition=True
End Function";
            _ConditionStt.NotifyEntity = new ConditionNotifyEntity();
            _ConditionStt.NotifyEntity.ActGuid = _StatePetri.GUID;
            // NotifyEntity points at the end event's activity id, the same activity that receives
            // the pre-state on this state at the end.
            _ConditionStt.NotifyEntity.ActId = pConditionsReferencesEndEventsDSL.EndEvent.IdActPetri;
            _ConditionStt.NotifyEntity.Type = "L";
            _ConditionStt.Description = new Description();
            _ConditionStt.Description.Languages = new Languages();
            _ConditionStt.Description.Languages.Language = new List<LanguagesLanguage>() { new LanguagesLanguage() { Default = 1, DescriptionByString = "Estado", LanguageIdByString = "Spanish" },
                                                                                                          new LanguagesLanguage() { Default = 0, DescriptionByString = "State", LanguageIdByString = "English" } }.ToArray();
            _ConditionStt.MonoInstance = new ConditionMonoInstance();
            _ConditionStt.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();
            _ConditionStt.Simulation = new ConditionSimulation();
            _ConditionStt.Simulation.ExecutionProbability = 0;
            _lSttCord.Add(_ConditionStt);
            _StatePetri.Conditions.Condition = _lSttCord.ToArray();

            /*Nota: lo que no se haya seteado tendra valores por defecto en el xml*/

            //Comprobamos que la condición no es a una actividad automática por intermedio de link arrow name
            if (string.IsNullOrEmpty(pConditionsReferencesEndEventsDSL.EndEvent.insideCondition))
            {
                // Same empty-or-no-'A' rule as for the activity relation; the node here comes from
                // GetSubprocessNodeByRelationConditionWithEnd.
                _lstSubprocess.Add(GetSubprocessNodeByRelationConditionWithEnd(pConditionsReferencesEndEventsDSL, pBusinessProcess));
            }
            else if (!pConditionsReferencesEndEventsDSL.EndEvent.insideCondition.Contains('A'))
            {
                _lstSubprocess.Add(GetSubprocessNodeByRelationConditionWithEnd(pConditionsReferencesEndEventsDSL, pBusinessProcess));
            }

            // Written back at once; the later loop over _lstSubprocess uses this same list, which
            // now includes any node added above.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();

            //Renombramos la referencia Id de la condición
            pBusinessProcess.States.State.ToList().ForEach((_state) =>
            {
                // Only the state whose SttId equals the condition side's IdSttPetri is examined;
                // that state and its Conditions.Condition array are expected to be present.
                if (_state.SttId == pConditionsReferencesEndEventsDSL.Conditions.IdSttPetri)
                {
                    //Renombramos la Id de la condición
                    _state.Conditions.Condition.ToList().ForEach((_cond) =>
                    {
                        //Asignamos el nombre de la relación de la actividad
                        if (_cond.ElementGuid.ToString() == pConditionsReferencesEndEventsDSL.EndEvent.Id.ToString())
                        {
                            // Each condition whose ElementGuid text equals the end event's Id is
                            // redirected to the automatic activity. Example: if conditions 2 and 3
                            // both match, both are redirected and _ConditionId ends as 3; if none
                            // match it stays 1.
                            _ConditionId = _cond.ConditionId;
                            _cond.NotifyEntity.ActId = pConditionsReferencesEndEventsDSL.EndEvent.IdActAutoPetri;
                        }
                    });
                }
            });

            //Añadimos la actividad automática al nodo de subproceso
            _lstSubprocess.ToList().ForEach((_subPro) =>
            {
                // The automatic activity joins the subprocess named by the condition side's
                // IdSubProPetri, not the end event's subprocess.
                if (_subPro.SubProId == pConditionsReferencesEndEventsDSL.Conditions.IdSubProPetri)
                {
                    //Inicalizamos los objetos activities subprocess
                    _lstActivities = new List<SubProcessActivitiesActivity>();
                    _ActivityAutomatic = new SubProcessActivitiesActivity();

                    // A subprocess with no activity array yet starts from the empty list created
                    // above.
                    if (_subPro.Activities.Activity != null)
                    {
                        _lstActivities = _subPro.Activities.Activity.ToList();
                    }

                    //Añadir las relaciones de las actividades con el subproceso
                    _ActivityAutomatic.ActId = pConditionsReferencesEndEventsDSL.EndEvent.IdActAutoPetri;
                    _lstActivities.Add(_ActivityAutomatic);
                    // The subprocess's activity array is rebuilt with the automatic activity
                    // appended at the end.
                    _subPro.Activities.Activity = _lstActivities.ToArray();

                    _lstActivities = null;
                    _ActivityAutomatic = null;
                }
            });

            //Cambiamos pre-state de la condición por la actividad automática
            pBusinessProcess.Activities.Activity.ToList().ForEach((_Act) =>
            {
                //Buscamos la actividad destino para añadir el estado al pre-estados de la actividad
                if (_Act.ActId == pConditionsReferencesEndEventsDSL.EndEvent.IdActAutoPetri && _Act.PreStates.State != null)
                {
                    // In the automatic activity's pre-states, the entry for the condition's state
                    // gets the recorded _ConditionId. Example: condition state 7 whose condition 3
                    // was redirected gives pre-state SttId 7 the ConditionId 3. This runs only
                    // when that activity already has a pre-state array.
                    _Act.PreStates.State.ToList().ForEach((_PreSate) =>
                    {
                        if (_PreSate.SttId == pConditionsReferencesEndEventsDSL.Conditions.IdSttPetri)
                        {
                            _PreSate.ConditionId = _ConditionId;
                        }
                    });
                }
            });

            //Añadimos pre-state a la actividad desde el end event
            pBusinessProcess.Activities.Activity.ToList().ForEach((_Act) =>
            {
                //Buscamos la actividad destino para añadir el estado al pre-estados de la actividad
                if (_Act.ActId == pConditionsReferencesEndEventsDSL.EndEvent.IdActPetri)
                {
                    //Inicalizamos los objetos para pre-states objetos para pre-states objetos para pre-states
                    _Act.PreStates = new ActivityPreStates();
                    //Incialización del objeto pre-state
                    List<ActivityPreStatesState> _PreSttes = new List<ActivityPreStatesState>();
                    //Seteamos los datos requeridos para pre-states
                    _PreSttes.Add(new ActivityPreStatesState() { SttId = pConditionsReferencesEndEventsDSL.EndEvent.IdSttPetri, ConditionId = 1 });
                    // The end event's activity ends up with exactly one pre-state: the new state
                    // with ConditionId 1, the only condition that state holds; earlier pre-states
                    // are replaced.
                    _Act.PreStates.State = _PreSttes.ToArray();
                    _PreSttes = null;
                }
            });

            _ConditionStt = null;
            _lSttCord = null;

            _lstSubprocess = null;

            // Clears only the local reference; the caller's relation object is not affected.
            pConditionsReferencesEndEventsDSL = null;

            // As with the activity relation, the State is returned and not added to
            // pBusinessProcess.States here.
            return _StatePetri;
        }

        /// <summary>
        /// Método para recuperar la configuración de subprocesos
        /// </summary>
        /// <param name="pActivitiesReferencesTargetActivities"></param>
        /// <param name="pBusinessProcess"></param>
        /// <returns></returns>
        private static SubProcess GetSubprocessNodeByRelation(ActivitiesReferencesTargetActivities pActivitiesReferencesTargetActivities,
                                                              BusinessProcess pBusinessProcess)
        {
            //Instanciamos objetos
            SubProcess subprocess = new SubProcess();
            // Builds a standalone subprocess from the target side of an activity-to-activity
            // relation, reading nothing from and writing nothing to pBusinessProcess. Example:
            // IdSubProPetri 4, IdSttPetri 9 and IdActPetri 15 give SubProId 4, SubProcessStateId
            // 9, one state 9 with condition 1, and one activity 15.
            System.Collections.Generic.List<SubProcessStatesState> _lSubProcessStt = new System.Collections.Generic.List<SubProcessStatesState>();
            SubProcessStatesState _SubProcessStt = new SubProcessStatesState();
            System.Collections.Generic.List<SubProcessActivitiesActivity> _lSubProcessAct = new System.Collections.Generic.List<SubProcessActivitiesActivity>();
            SubProcessActivitiesActivity _SubProcessAct = new SubProcessActivitiesActivity();

            //Sub Proceso
            subprocess.SubProId = pActivitiesReferencesTargetActivities.TargetActivities.IdSubProPetri;
            subprocess.GUID = pActivitiesReferencesTargetActivities.TargetActivities.Id.ToString();
            subprocess.Description = new Description();
            subprocess.Description.Languages = new Languages();
            subprocess.Description.Languages.Language = new List<LanguagesLanguage>() { new LanguagesLanguage() { Default = 1, DescriptionByString = "Subproceso creado por relacion entre actividades", LanguageIdByString = "Spanish" },
                                                                                         new LanguagesLanguage() { Default = 0, DescriptionByString = "SubProcess created by relations between activities", LanguageIdByString = "English" } }.ToArray();
            // SubProcessStateId and the inner state's SttId come from the same IdSttPetri, so the
            // subprocess's state id always names a state it contains.
            subprocess.SubProcessStateId = pActivitiesReferencesTargetActivities.TargetActivities.IdSttPetri;
            subprocess.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            subprocess.States = new SubProcessStates();
            //Sub Proceso Estado
            _SubProcessStt.SttId = pActivitiesReferencesTargetActivities.TargetActivities.IdSttPetri;
            _SubProcessStt.Conditions = new SubProcessStatesStateConditions();
            System.Collections.Generic.List<SubProcessStatesStateConditionsCondition> _lCondSubProcessStt = new List<SubProcessStatesStateConditionsCondition>();
            SubProcessStatesStateConditionsCondition _CondSubProcessStt = new SubProcessStatesStateConditionsCondition();
            // The subprocess state lists a single condition whose id is fixed at 1.
            _CondSubProcessStt.ConditionId = 1;
            _lCondSubProcessStt.Add(_CondSubProcessStt);
            _SubProcessStt.Conditions.Condition = _lCondSubProcessStt.ToArray();
            _lSubProcessStt.Add(_SubProcessStt);
            subprocess.States.State = _lSubProcessStt.ToArray();
            //Sub Proceso Actividades
            subprocess.Activities = new SubProcessActivities();
            // The activity list holds only the target activity; callers append further activities
            // to the returned array.
            _SubProcessAct.ActId = pActivitiesReferencesTargetActivities.TargetActivities.IdActPetri;
            _lSubProcessAct.Add(_SubProcessAct);
            subprocess.Activities.Activity = _lSubProcessAct.ToArray();

            _lSubProcessStt = null;
            _lSubProcessAct = null;

            _SubProcessStt = null;
            _SubProcessAct = null;

            return subprocess;
        }

        /// <summary>
        /// Método para recuperar la configuración de subprocesos
        /// </summary>
        /// <param name="pInputEntityReferencesActivities"></param>
        /// <param name="pBusinessProcess"></param>
        /// <returns></returns>
        private static SubProcess GetSubprocessNodeByRelationInputFromActivity(InputEntityReferencesActivities pInputEntityReferencesActivities,
                                                              BusinessProcess pBusinessProcess)
        {
            //Instanciamos objetos
            SubProcess subprocess = new SubProcess();
            // Same shape as the activity relation builder, with the ids read from the Activities
            // side of an input-entity relation; only the description text differs.
            System.Collections.Generic.List<SubProcessStatesState> _lSubProcessStt = new System.Collections.Generic.List<SubProcessStatesState>();
            SubProcessStatesState _SubProcessStt = new SubProcessStatesState();
            System.Collections.Generic.List<SubProcessActivitiesActivity> _lSubProcessAct = new System.Collections.Generic.List<SubProcessActivitiesActivity>();
            SubProcessActivitiesActivity _SubProcessAct = new SubProcessActivitiesActivity();

            //Sub Proceso
            subprocess.SubProId = pInputEntityReferencesActivities.Activities.IdSubProPetri;
            subprocess.GUID = pInputEntityReferencesActivities.Activities.Id.ToString();
            subprocess.Description = new Description();
            subprocess.Description.Languages = new Languages();
            subprocess.Description.Languages.Language = new List<LanguagesLanguage>() { new LanguagesLanguage() { Default = 1, DescriptionByString = "Subproceso creado por relacion entre input y actividades", LanguageIdByString = "Spanish" },
                                                                                         new LanguagesLanguage() { Default = 0, DescriptionByString = "SubProcess created by relations between input and activities", LanguageIdByString = "English" } }.ToArray();
            // SubProcessStateId and the single state's SttId again share one value, the Activities
            // side's IdSttPetri.
            subprocess.SubProcessStateId = pInputEntityReferencesActivities.Activities.IdSttPetri;
            subprocess.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            subprocess.States = new SubProcessStates();
            //Sub Proceso Estado
            _SubProcessStt.SttId = pInputEntityReferencesActivities.Activities.IdSttPetri;
            _SubProcessStt.Conditions = new SubProcessStatesStateConditions();
            System.Collections.Generic.List<SubProcessStatesStateConditionsCondition> _lCondSubProcessStt = new List<SubProcessStatesStateConditionsCondition>();
            SubProcessStatesStateConditionsCondition _CondSubProcessStt = new SubProcessStatesStateConditionsCondition();
            _CondSubProcessStt.ConditionId = 1;
            _lCondSubProcessStt.Add(_CondSubProcessStt);
            _SubProcessStt.Conditions.Condition = _lCondSubProcessStt.ToArray();
            _lSubProcessStt.Add(_SubProcessStt);
            subprocess.States.State = _lSubProcessStt.ToArray();
            //Sub Proceso Actividades
            subprocess.Activities = new SubProcessActivities();
            _SubProcessAct.ActId = pInputEntityReferencesActivities.Activities.IdActPetri;
            _lSubProcessAct.Add(_SubProcessAct);
            subprocess.Activities.Activity = _lSubProcessAct.ToArray();

            _lSubProcessStt = null;
            _lSubProcessAct = null;

            _SubProcessStt = null;
            _SubProcessAct = null;

            return subprocess;
        }

        /// <summary>
        /// Método para recuperar la configuración de subprocesos
        /// </summary>
        /// <param name="pActivitiesReferencesTargetActivities"></param>
        /// <param name="pBusinessProcess"></param>
        /// <returns></returns>
        private static SubProcess GetSubprocessNodeByRelationWithStartLink(StartEventReferencesActivities pActivitiesReferencesTargetActivities,
                                                              BusinessProcess pBusinessProcess)
        {
            //Instanciamos objetos
            SubProcess subprocess = new SubProcess();
            // Same shape again for a relation from a start event; every id is read from the
            // relation's Activities side.
            System.Collections.Generic.List<SubProcessStatesState> _lSubProcessStt = new System.Collections.Generic.List<SubProcessStatesState>();
            SubProcessStatesState _SubProcessStt = new SubProcessStatesState();
            System.Collections.Generic.List<SubProcessActivitiesActivity> _lSubProcessAct = new System.Collections.Generic.List<SubProcessActivitiesActivity>();
            SubProcessActivitiesActivity _SubProcessAct = new SubProcessActivitiesActivity();

            //Sub Proceso
            subprocess.SubProId = pActivitiesReferencesTargetActivities.Activities.IdSubProPetri;
            subprocess.GUID = pActivitiesReferencesTargetActivities.Activities.Id.ToString();
            subprocess.Description = new Description();
            subprocess.Description.Languages = new Languages();
            subprocess.Description.Languages.Language = new List<LanguagesLanguage>() { new LanguagesLanguage() { Default = 1, DescriptionByString = "Subproceso creado por relacion entre actividades", LanguageIdByString = "Spanish" },
                                                                                         new LanguagesLanguage() { Default = 0, DescriptionByString = "SubProcess created by relations between activities", LanguageIdByString = "English" } }.ToArray();
            // The subprocess's state id and its only state entry both take the Activities side's
            // IdSttPetri.
            subprocess.SubProcessStateId = pActivitiesReferencesTargetActivities.Activities.IdSttPetri;
            subprocess.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            subprocess.States = new SubProcessStates();
            //Sub Proceso Estado
            _SubProcessStt.SttId = pActivitiesReferencesTargetActivities.Activities.IdSttPetri;
            _SubProcessStt.Conditions = new SubProcessStatesStateConditions();
            System.Collections.Generic.List<SubProcessStatesStateConditionsCondition> _lCondSubProcessStt = new List<SubProcessStatesStateConditionsCondition>();
            SubProcessStatesStateConditionsCondition _CondSubProcessStt = new SubProcessStatesStateConditionsCondition();
            _CondSubProcessStt.ConditionId = 1;
            _lCondSubProcessStt.Add(_CondSubProcessStt);
            _SubProcessStt.Conditions.Condition = _lCondSubProcessStt.ToArray();
            _lSubProcessStt.Add(_SubProcessStt);
            subprocess.States.State = _lSubProcessStt.ToArray();
            //Sub Proceso Actividades
            subprocess.Activities = new SubProcessActivities();
            _SubProcessAct.ActId = pActivitiesReferencesTargetActivities.Activities.IdActPetri;
            _lSubProcessAct.Add(_SubProcessAct);
            subprocess.Activities.Activity = _lSubProcessAct.ToArray();

            _lSubProcessStt = null;
            _lSubProcessAct = null;

            _SubProcessStt = null;
            _SubProcessAct = null;

            return subprocess;
        }

        /// <summary>
        /// Método para recuperar la configuración de subprocesos
        /// </summary>
        /// <param name="pActivitiesReferencesTargetEnd"></param>
        /// <param name="pBusinessProcess"></param>
        /// <returns></returns>
        private static SubProcess GetSubprocessNodeByRelationWithEnd(ActivitiesReferencesEndEvent pActivitiesReferencesTargetEnd,
                                                              BusinessProcess pBusinessProcess)
        {
            //Instanciamos objetos
            SubProcess subprocess = new SubProcess();
            // Builds the node the activity-to-end state method appends. Every id comes from the
            // end event, so the node's SubProId equals the IdSubProPetri that a Type "I" source
            // activity later matches when it joins this subprocess.
            System.Collections.Generic.List<SubProcessStatesState> _lSubProcessStt = new System.Collections.Generic.List<SubProcessStatesState>();
            SubProcessStatesState _SubProcessStt = new SubProcessStatesState();
            System.Collections.Generic.List<SubProcessActivitiesActivity> _lSubProcessAct = new System.Collections.Generic.List<SubProcessActivitiesActivity>();
            SubProcessActivitiesActivity _SubProcessAct = new SubProcessActivitiesActivity();
            
            //Sub Proceso
            subprocess.SubProId = pActivitiesReferencesTargetEnd.EndEvent.IdSubProPetri;
            subprocess.GUID = pActivitiesReferencesTargetEnd.EndEvent.Id.ToString();
            subprocess.Description = new Description();
            subprocess.Description.Languages = new Languages();
            subprocess.Description.Languages.Language = new List<LanguagesLanguage>() { new LanguagesLanguage() { Default = 1, DescriptionByString = "Subproceso creado por relacion entre actividades", LanguageIdByString = "Spanish" },
                                                                                         new LanguagesLanguage() { Default = 0, DescriptionByString = "SubProcess created by relations between activities", LanguageIdByString = "English" } }.ToArray();
            // SubProcessStateId equals the end event's IdSttPetri, the same id the state method
            // gives the returned State, so the subprocess's state entry and that State share one
            // id.
            subprocess.SubProcessStateId = pActivitiesReferencesTargetEnd.EndEvent.IdSttPetri;
            subprocess.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            subprocess.States = new SubProcessStates();
            //Sub Proceso Estado
            _SubProcessStt.SttId = pActivitiesReferencesTargetEnd.EndEvent.IdSttPetri;
            _SubProcessStt.Conditions = new SubProcessStatesStateConditions();
            System.Collections.Generic.List<SubProcessStatesStateConditionsCondition> _lCondSubProcessStt = new List<SubProcessStatesStateConditionsCondition>();
            SubProcessStatesStateConditionsCondition _CondSubProcessStt = new SubProcessStatesStateConditionsCondition();
            // Condition id 1 here and the ConditionId 1 on the state method's only condition are
            // the same number.
            _CondSubProcessStt.ConditionId = 1;
            _lCondSubProcessStt.Add(_CondSubProcessStt);
            _SubProcessStt.Conditions.Condition = _lCondSubProcessStt.ToArray();
            _lSubProcessStt.Add(_SubProcessStt);
            subprocess.States.State = _lSubProcessStt.ToArray();
            //Sub Proceso Actividades
            subprocess.Activities = new SubProcessActivities();
            // The end event's activity is the node's first activity; the Type "I" branch of the
            // state method may append a source activity after it.
            _SubProcessAct.ActId = pActivitiesReferencesTargetEnd.EndEvent.IdActPetri;
            _lSubProcessAct.Add(_SubProcessAct);
            subprocess.Activities.Activity = _lSubProcessAct.ToArray();

            _lSubProcessStt = null;
            _lSubProcessAct = null;

            _SubProcessStt = null;
            _SubProcessAct = null;

            return subprocess;
        }
        #endregion //Métodos
    }
}
