/*
 * Turns one OR condition node into a Petri-net State and, through the ref BusinessProcess, wires
 * it into the rest of the model. The state is filled from the condition's ids, description and
 * conditions built by GetStateConditionNode, and the process's subprocess array may gain a new
 * subprocess sized by the number of those conditions. Activities named in NextId get this state as
 * their only pre-state, tagged with the matching condition id. Activities named in PreviousId get
 * it as a post-state or are tied to the condition's subprocess, depending on InsideCondition and
 * activity type. The subprocess array is written back before the PreviousId pass re-reads it, so
 * that pass can find a subprocess added earlier in the same call.
 */
#region "Namespaces"


using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Shell;

#endregion

namespace Jalrevik.TeldeRa.PetriParser
{
    public static partial class PectriSubProcessStates
    {

        #region "OR"
        /// <summary>
        /// Returns the new state and also changes pBusinessProcess in place: its subprocess array
        /// and the pre-state, post-state, post-subprocess and SubProId fields of the activities it
        /// names. It expects pBusinessProcess.SubProcesses to be non-null.
        /// </summary>
        private static State GetStatesFromOR(ConditionOR pConditionOR, ref BusinessProcess pBusinessProcess, string pSttType)
        {
            State _StatePetri = new State();
            // NextId and PreviousId hold '^'-separated entries. Each entry is '|'-separated with
            // the kind first and a GUID third. For example, "Activities|a|g1^Activities|b|g2"
            // gives two entries, and the first splits into ["Activities", "a", "g1"].
            char[] _DelimSplitId = { '^' };
            char[] _DelimSplitIntenalId = { '|' };

            // Working copy of the subprocesses; a null array counts as empty, so a new subprocess
            // can still be added below.
            List<SubProcess> _lstSubprocess = new List<SubProcess>();
            if (pBusinessProcess.SubProcesses.SubProcess != null)
            {
                _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
            }

            ConditionOR _ConditionORDSL = pConditionOR;

            #region "state"

            // Subprocess id 0 is set on every state built here; the link to the condition's own
            // subprocess is made through activities and GetSubprocessNode instead.
            _StatePetri.SubProId = 0;
            // IdSttPetri is the state id that the activity pre-states and post-states below point
            // back to.
            _StatePetri.SttId = _ConditionORDSL.IdSttPetri;
            _StatePetri.Description = PectriCommon.GetDescriptionNode(_ConditionORDSL.Description, "");

            _StatePetri.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            _StatePetri.Simulation = GetStateSimulationNode();

            // The GUID comes from the DSL element's Id, not from IdSttPetri.
            _StatePetri.GUID = _ConditionORDSL.Id.ToString();
            _StatePetri.SttType = pSttType;

            // In effect, with no Rules the conditions always come from GetStateConditionNode. With
            // Rules present they are built only when NextId is non-empty, and are otherwise null.
            if (string.IsNullOrEmpty(_ConditionORDSL.Rules))
            {
                if (_ConditionORDSL.Rules != "<Conditions></Conditions>")
                {
                    _StatePetri.Conditions = GetStateConditionNode(pConditionOR, _ConditionORDSL.NextId, ref pBusinessProcess);
                }
                else
                {

                        if (string.IsNullOrEmpty(_ConditionORDSL.NextId))
                        {
                            _StatePetri.Conditions = null;
                        }
                        else
                        {
                            _StatePetri.Conditions = GetStateConditionNode(pConditionOR, _ConditionORDSL.NextId, ref pBusinessProcess);
                        }

                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(_ConditionORDSL.NextId))
                    {
                        _StatePetri.Conditions = null;
                    }
                    else
                    {
                        _StatePetri.Conditions = GetStateConditionNode(pConditionOR, _ConditionORDSL.NextId, ref pBusinessProcess);
                    }
            }
                

            #endregion

            #region "subprocess"
            // No InsideCondition means the branch gets its own subprocess, sized by the number of
            // conditions; a null Conditions counts as zero.
            if (string.IsNullOrEmpty(_ConditionORDSL.InsideCondition))
            {
                // For example, three built conditions give a subprocess built with the count 3.
                _lstSubprocess.Add(GetSubprocessNode(_ConditionORDSL, pBusinessProcess, _StatePetri.Conditions == null ? 0 : _StatePetri.Conditions.Condition.Length));
            }
            else
            {
                // With an InsideCondition that lacks 'A', no subprocess is added when there are no
                // conditions. Conditions is instead set to an empty array so later code reading
                // Condition.Length sees 0 rather than null. With 'A', neither the state nor the
                // subprocess list changes here.
                if (!(_ConditionORDSL.InsideCondition.Contains('A')))
                {
                    if (_StatePetri.Conditions == null)
                    {
                        _StatePetri.Conditions = new StateConditions();
                        Condition[] _lstConditionsEmpty = new Condition[0];
                        _StatePetri.Conditions.Condition = _lstConditionsEmpty;
                    }
                    else
                    {
                        _lstSubprocess.Add(GetSubprocessNode(_ConditionORDSL, pBusinessProcess, _StatePetri.Conditions.Condition.Length));
                    }
                }
            }
                

            // Stored back now because the PreviousId pass re-reads the array from pBusinessProcess
            // rather than using this list.
            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();
            #endregion

            #region "activities"
            #region "nextid"
            if (!string.IsNullOrEmpty(_ConditionORDSL.NextId))
            {
                // Blank pieces, such as those left by a trailing '^', are skipped. Only entries
                // whose kind is "activities" (compared in lower case) are used, and each must have
                // at least three '|' parts.
                string[] _lstIds = _ConditionORDSL.NextId.Split(_DelimSplitId);
                foreach (string _NextId in _lstIds)
                {
                    if (!string.IsNullOrEmpty(_NextId))
                    {
                        string[] ElemAct = _NextId.Split(_DelimSplitIntenalId);

                        if (ElemAct[0].ToLower() == "activities")
                        {
                            // Activities.Activity must be non-null here, since ToList on a null
                            // array throws.
                            List<Activity> _lstActivities = pBusinessProcess.Activities.Activity.ToList();
                            _lstActivities.ForEach(delegate(Activity _Act)
                            {
                                // Every activity whose GUID equals the entry's third part is
                                // updated, so duplicate GUIDs are all linked.
                                if (_Act.GUID == ElemAct[2])
                                {
                                    List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
                                    ActivityPreStatesState _ActivityPreStatesState = new ActivityPreStatesState();

                                    _ActivityPreStatesState.SttId = _ConditionORDSL.IdSttPetri;

                                    // Uses the first condition whose notify entity points at this
                                    // activity. If none matches, ConditionId keeps its default
                                    // value. This needs Conditions, and each NotifyEntity it
                                    // reads, to be non-null.
                                    for (int i = 0; i < _StatePetri.Conditions.Condition.Length; i++)
                                    {
                                        if (_StatePetri.Conditions.Condition[i].NotifyEntity.ActId == _Act.ActId)
                                        {
                                            _ActivityPreStatesState.ConditionId = _StatePetri.Conditions.Condition[i].ConditionId;
                                            break;
                                        }
                                    }              
                                 

                                    _lstActivityPreStatesState.Add(_ActivityPreStatesState);

                                    // Any existing pre-states of the activity are replaced, not
                                    // appended to, so it ends with exactly this one state.
                                    _Act.PreStates = new ActivityPreStates();
                                    _Act.PreStates.State = _lstActivityPreStatesState.ToArray();

                                    _lstActivityPreStatesState = null;
                                    _ActivityPreStatesState = null;
                                }
                            });
                        }

                    }
                }
            }
            #endregion
            #region "previousid"
            if (!string.IsNullOrEmpty(_ConditionORDSL.PreviousId))
            {
                string[] _lstIds = _ConditionORDSL.PreviousId.Split(_DelimSplitId);

                foreach (string _PreviousId in _lstIds)
                {
                    if (!string.IsNullOrEmpty(_PreviousId))
                    {
                        string[] ElemAct = _PreviousId.Split(_DelimSplitIntenalId);

                        if (ElemAct[0].ToLower() == "activities")
                        {
                            // Re-read so that a subprocess added at the top of this call is
                            // visible to the search by IdSubProPetri below.
                            _lstSubprocess = pBusinessProcess.SubProcesses.SubProcess.ToList();
                            List<Activity> _lstActivities = pBusinessProcess.Activities.Activity.ToList();
                            _lstActivities.ForEach(delegate(Activity _Act)
                            {
                                if (_Act.GUID == ElemAct[2])
                                {
                                    // A null or empty InsideCondition takes the subprocess path
                                    // below. With 'A', the activity only gets this state
                                    // as its single post-state.
                                    if (!string.IsNullOrEmpty(_ConditionORDSL.InsideCondition) && _ConditionORDSL.InsideCondition.Contains('A'))
                                    {
                                        List<ActivityPosStatesState> _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                                        ActivityPosStatesState _ActivityPostStatesState = new ActivityPosStatesState();
                                        _Act.PosStates = new ActivityPosStates();

                                        _ActivityPostStatesState.SttId = _ConditionORDSL.IdSttPetri;

                                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();

                                        _lstActivityPostStatesState = null;
                                        _ActivityPostStatesState = null;
                                    }
                                    else
                                    {
                                        // Without 'A', an activity of type "I" becomes this
                                        // state's predecessor and a member of the condition's
                                        // subprocess. Any other type points at that subprocess as
                                        // its post-subprocess instead, and its PosStates are left
                                        // unchanged.
                                        if (_Act.Type == "I")
                                        {
                                            List<ActivityPosStatesState> _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                                            ActivityPosStatesState _ActivityPostStatesState = new ActivityPosStatesState();
                                            // Replaces any existing post-states, as in the 'A'
                                            // branch.
                                            _Act.PosStates = new ActivityPosStates();

                                            _ActivityPostStatesState.SttId = _ConditionORDSL.IdSttPetri;

                                            _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                                            _Act.PosStates.State = _lstActivityPostStatesState.ToArray();

                                            _lstActivityPostStatesState = null;
                                            _ActivityPostStatesState = null;

                                            // The activity's SubProId is set even if no subprocess
                                            // in the list has IdSubProPetri, in which case no
                                            // subprocess lists it.
                                            _Act.SubProId = _ConditionORDSL.IdSubProPetri;
                                            _lstSubprocess.ForEach(delegate(SubProcess _SubProcess)
                                            {
                                                // Each subprocess with the matching id gets this
                                                // activity's ActId appended to its activity array,
                                                // with a null array treated as empty. Calling this
                                                // again for the same activity appends it again.
                                                if (_SubProcess.SubProId == _ConditionORDSL.IdSubProPetri)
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
                                            List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcesses = new List<ActivityPosSubProcessesSubProcess>();
                                           
                                            ActivityPosSubProcessesSubProcess _ActivityPosSubProcesses = new ActivityPosSubProcessesSubProcess();
                                            // Any earlier post-subprocess links on the activity
                                            // are replaced by this single entry.
                                            _Act.PosSubProcesses = new ActivityPosSubProcesses();

                                            _ActivityPosSubProcesses.SubProId = _ConditionORDSL.IdSubProPetri;
                                            _lstActivityPosSubProcesses.Add(_ActivityPosSubProcesses);
                                            _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcesses.ToArray();

                                            _ActivityPosSubProcesses = null;
                                            _lstActivityPosSubProcesses = null;
                                        }
                                    }
                                }
                            });


                            // Written back after each matching entry; the subprocess objects were
                            // changed in place through the list above.
                            pBusinessProcess.SubProcesses.SubProcess = _lstSubprocess.ToArray();
                        }
                    }
                }
            }
            #endregion
            #endregion

            _lstSubprocess = null;

            // The caller receives the state; all other results of this call are already held in
            // pBusinessProcess.
            return _StatePetri;

        }
        #endregion



    }
}
