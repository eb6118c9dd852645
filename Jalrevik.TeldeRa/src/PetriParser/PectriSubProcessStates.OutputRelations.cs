/*
 * Updates the in-memory BusinessProcess graph for output relations that link activities,
 * conditions, states and subprocesses. Each method takes the process by ref and finds entries by
 * ActId, SttId, SubProId or GUID text. It changes an array by building a list from it, editing or
 * adding to the list, and writing ToArray back. The usual steps are: set an activity's PreStates
 * or its PosStates/PosSubProcesses, append an ActId to a subprocess's activity list, and point the
 * previous state's conditions at the next activity. Which steps run mostly depends on whether the
 * inside-condition text contains "A". GetNewCondition builds a Condition whose
 * NotifyEntity.ActGuid holds its own GUID, the field the relation methods compare with OutputGuid.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;

namespace Jalrevik.TeldeRa.PetriParser
{
    public static partial class PectriSubProcessStates
    {
        /// <summary>
        /// Sets the output side of activity pActIdPrevious when an OR output relation leads to a
        /// condition. If pInsideConditionFromNextCondition contains "A", or the activity's Type is
        /// "I", the activity's outputs become the single state pSttIdFromNextCondition. Otherwise
        /// they become the single subprocess pSubProdFromNextCondition. A Type "I" activity also
        /// takes that subprocess as its own SubProId and is appended to that subprocess's activity
        /// list. Earlier outputs of the activity are replaced, not merged.
        /// </summary>
        private static void SetStateSubProFromActivityConditionOROutputRelation(ref BusinessProcess pBusinessProcess, long pActIdPrevious,
            long pSttIdFromNextCondition, long pSubProdFromNextCondition, string pInsideConditionFromNextCondition, string pInsideConditionFromPreviousActivity)
        {
            // Subprocesses are collected first so the Type "I" branch can append to them; a null
            // array is treated as an empty list.
            List<SubProcess> _lstSubprocess = new List<SubProcess>();
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList<SubProcess>();
            }

            // Every activity with a matching ActId is updated. If none matches, only the
            // subprocess write-back at the end takes effect.
            pBusinessProcess.Activities.Activity.ToList<Activity>().ForEach(_Act =>
            {
                if (_Act.ActId == pActIdPrevious)
                {
                    // The "A" test comes before the Type test, so with "A" even a Type "I"
                    // activity gets only the output state and joins no subprocess.
                    if (pInsideConditionFromNextCondition.Contains("A"))
                    {
                        // PosSubProcesses is reset to an empty instance, so the activity's output
                        // goes only through the state set below.
                        _Act.PosSubProcesses = new ActivityPosSubProcesses();
                        List<ActivityPosStatesState> _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                        ActivityPosStatesState _ActivityPostStatesState = new ActivityPosStatesState();

                        // A new PosStates with one entry replaces any earlier output states;
                        // calling this twice with different states keeps only the last one.
                        _Act.PosStates = new ActivityPosStates();
                        _ActivityPostStatesState.SttId = pSttIdFromNextCondition;
                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);

                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                        _lstActivityPostStatesState = null;
                        _ActivityPostStatesState = null;
                    }
                    else
                    {
                        if (_Act.Type == "I")
                        {
                            _Act.PosSubProcesses = new ActivityPosSubProcesses();
                            List<ActivityPosStatesState> _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                            ActivityPosStatesState _ActivityPostStatesState = new ActivityPosStatesState();

                            _Act.PosStates = new ActivityPosStates();
                            _ActivityPostStatesState.SttId = pSttIdFromNextCondition;
                            _lstActivityPostStatesState.Add(_ActivityPostStatesState);

                            _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                            _lstActivityPostStatesState = null;
                            _ActivityPostStatesState = null;

                            // Besides the output state, the activity joins the next condition's
                            // subprocess: its SubProId is set and its ActId is added to that
                            // subprocess's list.
                            _Act.SubProId = pSubProdFromNextCondition;
                            _lstSubprocess.ForEach(_SubProcess =>
                            {
                                if (_SubProcess.SubProId == pSubProdFromNextCondition)
                                {
                                    List<SubProcessActivitiesActivity> _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                                    SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                                    // A subprocess with no activities yet starts from an empty
                                    // list. The Activities container itself must already exist,
                                    // because it is dereferenced here.
                                    if (_SubProcess.Activities.Activity != null)
                                    {
                                        _lstActivitiesSubpro = _SubProcess.Activities.Activity.ToList<SubProcessActivitiesActivity>();
                                    }
                                    _SubProcessActivitiesActivity.ActId = _Act.ActId;
                                    // The ActId is appended without checking for an existing
                                    // entry, so repeating the same relation lists the activity
                                    // twice.
                                    _lstActivitiesSubpro.Add(_SubProcessActivitiesActivity);

                                    _SubProcess.Activities.Activity = _lstActivitiesSubpro.ToArray();
                                    _lstActivitiesSubpro = null;
                                    _SubProcessActivitiesActivity = null;
                                }
                            });
                        }
                        else
                        {
                            // For any other Type the output is the subprocess alone: PosStates is
                            // emptied and PosSubProcesses gets exactly one entry,
                            // pSubProdFromNextCondition.
                            _Act.PosStates = new ActivityPosStates();
                            List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcesses = new List<ActivityPosSubProcessesSubProcess>();
                            ActivityPosSubProcessesSubProcess _ActivityPosSubProcesses = new ActivityPosSubProcessesSubProcess();
                            _Act.PosSubProcesses = new ActivityPosSubProcesses();

                            _ActivityPosSubProcesses.SubProId = pSubProdFromNextCondition;
                            _lstActivityPosSubProcesses.Add(_ActivityPosSubProcesses);
                            _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcesses.ToArray();

                            _ActivityPosSubProcesses = null;
                            _lstActivityPosSubProcesses = null;
                        }
                    }
                }
            });

            // The subprocess array is rebuilt from the list even when no branch changed it; a null
            // array comes out as an empty one.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();
        }

        /// <summary>
        /// Passes an AND-to-AND output relation to
        /// CreateStateSubProFromActivityActityOutputRelation, which does all the work. The
        /// arguments are reordered: pActIdFromNextCondition comes second, pszAndGuidNext comes
        /// before pszAndGuidPrevious, and the last two arguments are null.
        /// </summary>
        private static void SetStateSubProFromConditionANDConditionANDOutputRelation(ref BusinessProcess pBusinessProcess, long pActIdPrevious,
         long pSttIdFromNextCondition, long pSubProdFromNextCondition, long pActIdFromNextCondition, string pszAndGuid, string pInsideConditionFromNextCondition,
         string pInsideConditionFromPreviousActivity, string pszAndGuidPrevious, string pszAndGuidNext)
        {
            //#################################################################################################
            // La relación de salida OutputGuidN_XSubProNPo->Act_Y_X2SttNPi genera un estado automático y en el
            // subproceso asociado se aladen:
            // Estado automático de salida a (SttIDo), actividad (pActIdPrevious) y subproceso (pSubProIdPrevious)
            // Estado automático de salida a (pSubProIdNext) en entrada a actividad (pActIdFromNextCondition)
            //#################################################################################################
            CreateStateSubProFromActivityActityOutputRelation(ref pBusinessProcess, pActIdPrevious, pActIdFromNextCondition,
                        pInsideConditionFromNextCondition, pszAndGuid, pSttIdFromNextCondition, pSubProdFromNextCondition, pszAndGuidNext,
                                                              pszAndGuidPrevious, null, null);
        }

        /// <summary>
        /// Links a state reached through an OR condition to the next activity, in three steps.
        /// First, the next activity's PreStates become the single pair (pSttIdPrevious,
        /// pConditionId). Second, the activity's ActId is appended to a subprocess: the one with
        /// SubProId pSubProIdPrevious when pInsideCondicionNext lacks "A", or the one whose GUID
        /// text equals pAndGuid when it contains "A". Third, each condition of the previous state
        /// whose ActGuid text equals OutputGuid is set to notify pActIdNext.
        /// </summary>
        private static void SetStateSubProFromConditionORActivityOutputRelation(ref BusinessProcess pBusinessProcess, long pSttIdPrevious,
          long pSubProIdPrevious, long pActIdNext, string pInsideCondicionNext, string pAndGuid, long pConditionId, string OutputGuid)
        {
            //#################################################################################################
            // La relación de salida.. Act_X->Cond_Y_X... origen tipo estado genera transición a condición y a
            // Subproceso... esta condición tiene en sus propiedades dos actividades..... se actualiza la actividad
            // siguiente con el estado de entrada correspondiente que proceda, en entrada
            // Si actividad siguiente pertenece a un subproceso, se debe de añadir la actividad en dicho subproceso
            //#################################################################################################
            pBusinessProcess.Activities.Activity.ToList<Activity>().ForEach(_Act =>
            {
                if (_Act.ActId == pActIdNext)
                {
                    // PreStates is replaced, not extended, so entry states set earlier for this
                    // activity are dropped.
                    _Act.PreStates = null;
                    _Act.PreStates = new ActivityPreStates();
                    List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                    // The ConditionId is stored with the state, so the entry records which
                    // condition of pSttIdPrevious leads to this activity.
                    _lstActivityPreStatesState.Add(new ActivityPreStatesState() { SttId = pSttIdPrevious, ConditionId = pConditionId });
                    _Act.PreStates.State = _lstActivityPreStatesState.ToArray();
                    _lstActivityPreStatesState = null;
                }
            });

            // Without "A", the subprocess is found by numeric ID. With "A", it is found by
            // comparing GUID.ToString() with pAndGuid as exact text.
            if (pInsideCondicionNext.Contains("A") == false)
            {
                pBusinessProcess.SubProcesses.SubProcess.ToList().ForEach(_SubProcess =>
                {
                    if (_SubProcess.SubProId == pSubProIdPrevious)
                    {
                        List<SubProcessActivitiesActivity> _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                        SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                        if (_SubProcess.Activities.Activity != null)
                        {
                            _lstActivitiesSubpro = _SubProcess.Activities.Activity.ToList<SubProcessActivitiesActivity>();
                        }
                        _SubProcessActivitiesActivity.ActId = pActIdNext;
                        _lstActivitiesSubpro.Add(_SubProcessActivitiesActivity);

                        _SubProcess.Activities.Activity = _lstActivitiesSubpro.ToArray();
                        _lstActivitiesSubpro = null;
                        _SubProcessActivitiesActivity = null;
                    }
                });
            }
            else
            {
                pBusinessProcess.SubProcesses.SubProcess.ToList().ForEach(_SubProcess =>
                {
                    if (_SubProcess.GUID.ToString() == pAndGuid)
                    {
                        List<SubProcessActivitiesActivity> _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                        SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                        if (_SubProcess.Activities.Activity != null)
                        {
                            _lstActivitiesSubpro = _SubProcess.Activities.Activity.ToList<SubProcessActivitiesActivity>();
                        }
                        _SubProcessActivitiesActivity.ActId = pActIdNext;
                        _lstActivitiesSubpro.Add(_SubProcessActivitiesActivity);

                        _SubProcess.Activities.Activity = _lstActivitiesSubpro.ToArray();
                        _lstActivitiesSubpro = null;
                        _SubProcessActivitiesActivity = null;
                    }
                });
            }

            // Re-points conditions of the previous state. Example: with two conditions whose
            // ActGuid texts are g1 and g2, and OutputGuid g2, only the second condition is set to
            // notify pActIdNext; the first keeps its ActId.
            pBusinessProcess.States.State.ToList().ForEach(_Stt =>
            {
                if (_Stt.SttId == pSttIdPrevious)
                {
                    List<Condition> _lstCondition = new List<Condition>();
                    // A state with a null or empty condition array is left as it is, but the
                    // Conditions container must exist.
                    if (_Stt.Conditions.Condition != null && _Stt.Conditions.Condition.Length > 0)
                    {
                        _lstCondition = _Stt.Conditions.Condition.ToList();
                        _lstCondition.ForEach(_Condition =>
                        {
                            // ActGuid is compared through ToString, so OutputGuid must have the
                            // same text form to match.
                            if (_Condition.NotifyEntity.ActGuid.ToString() == OutputGuid)
                            {// Esta es la condición
                                _Condition.NotifyEntity.ActId = pActIdNext;
                            }
                        });

                        _Stt.Conditions.Condition = _lstCondition.ToArray();
                    }
                    _lstCondition = null;
                }
            });
        }

        /// <summary>
        /// AND version of the OR method above. It sets the next activity's PreStates the same way,
        /// then creates an automatic state through GetNewAutomaticStateForOutPut and connects the
        /// previous activity to it. When pInsideCondicionNext lacks "A", it adds a new subprocess
        /// node and returns early. Only with "A" does it append pActIdNext to the AND-GUID
        /// subprocess and re-point the previous state's conditions whose ActGuid matches
        /// OutputGuid.
        /// </summary>
        private static void SetStateSubProFromConditionANDActivityOutputRelation(ref BusinessProcess pBusinessProcess, long pSttIdPrevious,
            long pSubProIdPrevious, long pActIdNext, string pInsideCondicionNext, string pAndGuid, long pConditionId, string OutputGuid, long pActIdPrevious)
        {
            //#################################################################################################
            // La relación de salida.. Act_X->Cond_Y_X... origen tipo estado genera transición a condición y a
            // Subproceso... esta condición tiene en sus propiedades dos actividades..... se actualiza la actividad
            // siguiente con el estado de entrada correspondiente que proceda, en entrada
            // Si actividad siguiente pertenece a un subproceso, se debe de añadir la actividad en dicho subproceso
            //#################################################################################################
            List<State> _lstState = new List<State>();
            State _Statenew = null;
            List<SubProcess> _lstSubProcess = new List<SubProcess>();

            // States and subprocesses are copied into lists before any change. Null containers
            // give empty lists here, while later steps read the arrays directly.
            if (pBusinessProcess.States != null && pBusinessProcess.States.State != null)
            {
                _lstState = pBusinessProcess.States.State.ToList();
            }
            if (pBusinessProcess.SubProcesses != null && pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubProcess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            pBusinessProcess.Activities.Activity.ToList<Activity>().ForEach(_Act =>
            {
                // Same replacement as in the OR method: PreStates becomes one entry,
                // (pSttIdPrevious, pConditionId).
                if (_Act.ActId == pActIdNext)
                {
                    _Act.PreStates = null;
                    _Act.PreStates = new ActivityPreStates();
                    List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                    _lstActivityPreStatesState.Add(new ActivityPreStatesState() { SttId = pSttIdPrevious, ConditionId = pConditionId });
                    _Act.PreStates.State = _lstActivityPreStatesState.ToArray();
                    _lstActivityPreStatesState = null;
                }
            });

            // The automatic state is requested with the literal "REL" and pActIdNext. If it
            // returns null, no state is added and the previous activity's outputs stay as they
            // were.
            _Statenew = GetNewAutomaticStateForOutPut(pSttIdPrevious, pAndGuid, ref pBusinessProcess, "REL", pActIdNext);
            if (_Statenew != null)
            {
                _lstState.Add(_Statenew);

                // _lstState was read before the call above, so the States array becomes that
                // earlier content plus the new state.
                pBusinessProcess.States.State = _lstState.ToArray();
                pBusinessProcess.Activities.Activity.ToList<Activity>().ForEach(_Act =>
                {
                    if (_Act.ActId == pActIdPrevious)
                    {
                        // With "A", the new state is appended to the previous activity's current
                        // output states, which are kept. Its PosSubProcesses is reset to empty.
                        if (pInsideCondicionNext.Contains("A"))
                        {
                            _Act.PosSubProcesses = new ActivityPosSubProcesses();
                            List<ActivityPosStatesState> _lstActivityPosStatesState = new List<ActivityPosStatesState>();
                            // Existing output states are kept only when the array is non-empty;
                            // otherwise the list starts with just the new state.
                            if (_Act.PosStates != null && _Act.PosStates.State != null && _Act.PosStates.State.Length > 0)
                            {
                                _lstActivityPosStatesState = _Act.PosStates.State.ToList();
                            }
                            _lstActivityPosStatesState.Add(new ActivityPosStatesState() { SttId = _Statenew.SttId });

                            if (_Act.PosStates == null)
                            {
                                _Act.PosStates = new ActivityPosStates();
                            }
                            _Act.PosStates.State = _lstActivityPosStatesState.ToArray();
                        }
                        else
                        {
                            // Without "A", the previous activity's output states are cleared, and
                            // its rebuilt PosSubProcesses ends with an entry for
                            // pSubProIdPrevious.
                            _Act.PosStates = new ActivityPosStates();
                            _Act.PosSubProcesses = new ActivityPosSubProcesses();

                            List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcessesSubProcess = new List<ActivityPosSubProcessesSubProcess>();
                            if (_Act.PosSubProcesses != null && _Act.PosSubProcesses.SubProcess != null && _Act.PosSubProcesses.SubProcess.Length > 0)
                            {
                                _lstActivityPosSubProcessesSubProcess = _Act.PosSubProcesses.SubProcess.ToList();
                            }
                            _lstActivityPosSubProcessesSubProcess.Add(new ActivityPosSubProcessesSubProcess() { SubProId = pSubProIdPrevious });

                            _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcessesSubProcess.ToArray();
                        }
                    }
                });
            }

            // This branch returns, so the condition re-pointing at the end runs only when
            // pInsideCondicionNext contains "A".
            if (pInsideCondicionNext.Contains("A") == false)
            {
                // The list is the subprocess snapshot taken at the start, plus a node built from
                // the previous subprocess, the previous state, the AND GUID and the next activity.
                _lstSubProcess.Add(GetSubprocessNodeByRelationActivityActivityFromOutput(pSubProIdPrevious, pSttIdPrevious,
                                                                                        pAndGuid, pActIdNext, pBusinessProcess)); //Se agrega el nodo SubProceso R03
                pBusinessProcess.SubProcesses.SubProcess = _lstSubProcess.ToArray();
                return;
            }
            else
            {
                pBusinessProcess.SubProcesses.SubProcess.ToList().ForEach(_SubProcess =>
                {
                    // The subprocess is matched by GUID text as in the OR method, and the next
                    // activity's ActId is appended to its list.
                    if (_SubProcess.GUID.ToString() == pAndGuid)
                    {
                        List<SubProcessActivitiesActivity> _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                        SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                        if (_SubProcess.Activities.Activity != null)
                        {
                            _lstActivitiesSubpro = _SubProcess.Activities.Activity.ToList<SubProcessActivitiesActivity>();
                        }
                        _SubProcessActivitiesActivity.ActId = pActIdNext;
                        _lstActivitiesSubpro.Add(_SubProcessActivitiesActivity);

                        _SubProcess.Activities.Activity = _lstActivitiesSubpro.ToArray();
                        _lstActivitiesSubpro = null;
                        _SubProcessActivitiesActivity = null;
                    }
                });
            }

            // Runs only in the "A" case. Conditions are matched by ActGuid text against OutputGuid
            // and set to notify pActIdNext.
            pBusinessProcess.States.State.ToList().ForEach(_Stt =>
            {
                if (_Stt.SttId == pSttIdPrevious)
                {
                    List<Condition> _lstCondition = new List<Condition>();
                    if (_Stt.Conditions.Condition != null && _Stt.Conditions.Condition.Length > 0)
                    {
                        _lstCondition = _Stt.Conditions.Condition.ToList();
                        _lstCondition.ForEach(_Condition =>
                        {
                            if (_Condition.NotifyEntity.ActGuid.ToString() == OutputGuid)
                            {// Esta es la condición
                                _Condition.NotifyEntity.ActId = pActIdNext;
                            }
                        });

                        _Stt.Conditions.Condition = _lstCondition.ToArray();
                    }
                    _lstCondition = null;
                }
            });
        }

        /// <summary>
        /// Handles an OR-to-OR relation between conditions around activity pActIdNext. It first
        /// picks a condition ID from the previous state. Then it either updates the outputs of the
        /// existing activity or creates one through PetriActivities.GetActivityAutomatic. Finally
        /// it links the previous state's conditions to that activity and appends it to subprocess
        /// pSubProIdPrevious. Only the middle step branches; the first and last run either way.
        /// </summary>
        private static void SetStateSubProFromConditionORConditionOROutputRelation(ref BusinessProcess pBusinessProcess, int pSttIdPrevious,
            int pSubProIdPrevious, int pSttIdNext, int pSubProIdNext, int pActIdNext, string pInsideCondicionNext, string pGuidNext, string pAndGuid, int pActIdPrevious, string pInOutPrevious)
        {
            //#################################################################################################
            // La relación de salida.. Act_X->Cond_Y_X... origen tipo estado genera transición a condición y a
            // Subproceso... esta condición tiene en sus propiedades dos actividades..... se actualiza la actividad
            // siguiente con el estado de entrada correspondiente que proceda, en entrada
            // Si actividad siguiente pertenece a un subproceso, se debe de añadir la actividad en dicho subproceso
            //#################################################################################################
            Activity _ActivityPrevious = new Activity();
            // GetActivityAutomatic receives the first activity in the array as the previous
            // activity. First throws on an empty array, so this method needs at least one activity
            // even when pActIdNext already exists.
            _ActivityPrevious = pBusinessProcess.Activities.Activity.ToList().First();

            List<Activity> _lstActivity = new List<Activity>();
            _lstActivity = pBusinessProcess.Activities.Activity.ToList();
            // Stays 1 when the previous state has no condition with ActId 0. The loop keeps the
            // last match: conditions 3 (ActId 0), 4 (ActId 7) and 5 (ActId 0) give 5. The value is
            // used only when the activity has to be created.
            long _ConditionId = 1;
            //Obtener el ConditionId de cndiciones anteriores
            pBusinessProcess.States.State.ToList().ForEach(_Stt =>
            {
                if (_Stt.SttId == pSttIdPrevious)
                {
                    _Stt.Conditions.Condition.ToList().ForEach(_Condition =>
                    {
                        if (_Condition.NotifyEntity.ActId == 0)
                        {
                            _ConditionId = _Condition.ConditionId;
                        }
                    });
                }
            });

            Activity _Activity = new Activity();
            //Determinar si la actividad ya existe, si actualizarla con la sentencia 

            if (pBusinessProcess.Activities.Activity.ToList().Exists(_Act => _Act.ActId == pActIdNext) == true)
            {
                pBusinessProcess.Activities.Activity.ToList().ForEach(_Act =>
                {
                    if (_Act.ActId == pActIdNext)
                    { /*#################################################################################################
                        /// GRAFO:
                        /// ParametroEntire01 -> Parametro01 que llama a la actividad: desde el primer estado del diagrama*/
                        _Activity = _Act;
                        if (pInsideCondicionNext.Contains("A"))
                        {
                            // PosStates is only created when missing. Unlike the branch below, an
                            // existing one is not recreated.
                            _Act.PosSubProcesses = new ActivityPosSubProcesses();
                            if (_Act.PosStates == null)
                            {
                                _Act.PosStates = new ActivityPosStates();
                            }
                            // The output state list ends with exactly one entry, pSttIdNext, and
                            // replaces any earlier states.
                            List<ActivityPosStatesState> _lstActivityStatesState = new List<ActivityPosStatesState>();
                            _lstActivityStatesState.Add(new ActivityPosStatesState() { SttId = pSttIdNext });
                            _Act.PosStates.State = _lstActivityStatesState.ToArray();
                            _lstActivityStatesState = null;
                        }
                        else
                        {
                            // Without "A", output states are cleared and the PosSubProcesses
                            // object already on the activity gets one entry, pSubProIdNext. This
                            // branch does not recreate PosSubProcesses.
                            _Act.PosStates = new ActivityPosStates();
                            List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcessesSubProcess = new List<ActivityPosSubProcessesSubProcess>();
                            _lstActivityPosSubProcessesSubProcess.Add(new ActivityPosSubProcessesSubProcess() { SubProId = pSubProIdNext });
                            _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcessesSubProcess.ToArray();
                            _lstActivityPosSubProcessesSubProcess = null;
                        }
                    }
                });
            }
            else
            {   //Si pActIdNext, no existe, hay que resolver su automatismo.
                // ********************************************************************************************
                // IMPORTANT: En el caso de la relación Act_S_ActYSttPi -> Act_X_X3SttAi
                //            donde ActYSttP Guid es de tipo (And), entonces la relación interna es:
                //            Act_X_X3SttAi -> Guid_Y(And)_XSttAi_X_M2 
                //                             GuidAnd.StateId = StateP
                //                             GuidAnd.SubProcessId = 0
                //            y la relación externa es:
                //            GuidAnd_Act_S_ActYSttPi -> InputGuidM_ActPo 
                //        de modo que el estado de entrada al subproceso del (And) hacia la actividad, es 
                //        en entrada 
                // ********************************************************************************************
                if (string.IsNullOrEmpty(pAndGuid) == false && pAndGuid != "0")
                { //Se relaciona el guid el (And) cuando se trata de Act_S_ActYSttPi -> Act_X_X3SttAi.. como se describe
                  //en comentarios previos.            
                    pGuidNext = pAndGuid;
                }

                // A non-empty pAndGuid other than "0" has replaced pGuidNext before this call;
                // pAndGuid "" or "0" leaves pGuidNext unchanged. The new activity is built from
                // the next ID, both state IDs, the next subprocess, the inside-condition text, the
                // chosen GUID, the condition ID found above and the first activity.
                _Activity = PetriActivities.GetActivityAutomatic(pActIdNext, pSttIdPrevious, pSttIdNext, pSubProIdNext, pInsideCondicionNext, pGuidNext, _ConditionId, _ActivityPrevious);
                // The activity list was copied at the start, so the Activities array becomes that
                // copy plus the new activity.
                _lstActivity.Add(_Activity);
                pBusinessProcess.Activities.Activity = _lstActivity.ToArray();
            }

            // Every still-unassigned condition (ActId 0) of the previous state now notifies the
            // activity, the existing one or the one created above.
            pBusinessProcess.States.State.ToList().ForEach(_Stt =>
            {
                if (_Stt.SttId == pSttIdPrevious)
                {
                    _Stt.Conditions.Condition.ToList().ForEach(_Condition =>
                    {
                        if (_Condition.NotifyEntity.ActId == 0)
                        {
                            // If the previous state has no condition with ActId 0, nothing changes
                            // here.
                            _Condition.NotifyEntity.ActId = _Activity.ActId;
                        }
                    });
                }
            });

            //poner la actividad en el subproceso
            pBusinessProcess.SubProcesses.SubProcess.ToList().ForEach(_subPro =>
            {
                // In both branches the activity joins pSubProIdPrevious, not pSubProIdNext. The
                // ActId is appended even if the subprocess already lists it.
                if (_subPro.SubProId == pSubProIdPrevious)
                {
                    List<SubProcessActivitiesActivity> _lstActivitiesSubpro = new List<SubProcessActivitiesActivity>();
                    if (_subPro.Activities != null && _subPro.Activities.Activity != null)
                    {
                        _lstActivitiesSubpro = _subPro.Activities.Activity.ToList<SubProcessActivitiesActivity>();
                    }
                    _lstActivitiesSubpro.Add(new SubProcessActivitiesActivity { ActId = _Activity.ActId });
                    _subPro.Activities.Activity = _lstActivitiesSubpro.ToArray();
                }
            });
        }

        /// <summary>
        /// Builds a Condition that notifies pActIdNotify and carries pConditionGuid as both
        /// ElementGuid and NotifyEntity.ActGuid. Its VBScript EvalCode comes from oConditionRule
        /// when that XML has a Conditions/Condition entry with a matching ElementGuid and an
        /// EvalCode child. Otherwise the code is a function that sets EvalCondition to True.
        /// Description, MonoInstance and Simulation get fixed values.
        /// </summary>
        private static Condition GetNewCondition(long pConditionId, string pConditionGuid, string oConditionRule, long pActIdNotify)
        {
            XmlDocument oDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced in the
            // rule text.
            oDoc.XmlResolver = null;

            Condition _Condition = new Condition();
            _Condition.ConditionId = pConditionId;
            _Condition.ElementGuid = pConditionGuid;
            _Condition.EvalCode = new ConditionEvalCode();
            _Condition.EvalCode.Language = "VBScript";
            if (string.IsNullOrEmpty(oConditionRule) == false)
            {
                // LoadXml throws XmlException on malformed rule text, and this method does not
                // catch it.
                oDoc.LoadXml(oConditionRule);
                XmlNode _EvalCodeNode = null;
                // The XPath matches Condition elements under a Conditions element at any depth.
                // The first node in document order with both a matching ElementGuid and an
                // EvalCode is used.
                foreach (XmlNode _ConditionNode in oDoc.SelectNodes("//Conditions/Condition"))
                {
                    bool _GuidMatches = false;
                    // A Condition node may have several ElementGuid children. Any one equal to
                    // pConditionGuid, compared as exact case-sensitive text, counts as a match.
                    foreach (XmlNode _ElementGuidNode in _ConditionNode.SelectNodes("ElementGuid"))
                    {
                        if (_ElementGuidNode.InnerText == pConditionGuid)
                        {
                            _GuidMatches = true;
                        }
                    }
                    // A matching node without an EvalCode child is skipped, and the search
                    // continues with later nodes.
                    if (_GuidMatches && _ConditionNode.SelectSingleNode("EvalCode") != null)
                    {
                        _EvalCodeNode = _ConditionNode.SelectSingleNode("EvalCode");
                        break;
                    }
                }
                if (_EvalCodeNode != null)
                {
                    // InnerText drops markup, so only the text content of EvalCode is stored.
                    _Condition.EvalCode.ValueByString = _EvalCodeNode.InnerText;
                }
                else
                {
                    // Used when the rule XML has no usable entry: the condition always evaluates
                    // to true.
                    _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        " +
                                                        "EvalCondition=True\r\n" +
                                                        "End Function";
                }
            }
            else
            {
                // The same code is used when no rule text is given, so an empty rule and an
                // unmatched rule produce the same condition.
                _Condition.EvalCode.ValueByString = "\r\nFunction EvalCondition \r\n        " +
                                                    "EvalCondition=True\r\n" +
                                                    "End Function";
            }

            _Condition.NotifyEntity = new ConditionNotifyEntity();

            _Condition.NotifyEntity.ActId = pActIdNotify;
            // Type is the fixed literal "L". ActGuid holds the condition's own GUID, which is what
            // the relation methods above compare with OutputGuid to find and re-point this
            // condition.
            _Condition.NotifyEntity.Type = "L";
            _Condition.NotifyEntity.ActGuid = pConditionGuid;

            _Condition.Description = new Description();
            _Condition.Description.Languages = new Languages();
            List<LanguagesLanguage> _lstDescriptionLang = new List<LanguagesLanguage>();
            // There are two fixed descriptions, Spanish with Default 1 and English with Default 0;
            // neither depends on the rule.
            _lstDescriptionLang.Add(new LanguagesLanguage() { Default = 1, DescriptionByString = "Estado", LanguageIdByString = "Spanish" });
            _lstDescriptionLang.Add(new LanguagesLanguage() { Default = 0, DescriptionByString = "State", LanguageIdByString = "English" });
            _Condition.Description.Languages.Language = _lstDescriptionLang.ToArray();
            _lstDescriptionLang = null;

            _Condition.MonoInstance = new ConditionMonoInstance();
            _Condition.MonoInstance.Attributes = new ConditionMonoInstanceAttributes();

            _Condition.Simulation = new ConditionSimulation();
            // ExecutionProbability is 0 for every condition built here.
            _Condition.Simulation.ExecutionProbability = 0;
            return _Condition;
        }
    }
}
