/*
 * Converts one ConditionAND element of the designer model into activities, states and subprocesses
 * of a business process. The conditions's arrays are copied into working lists, and an AND
 * activity is built unless the process already has one with the condition's IdActPetri. States are
 * created through GetNewAutomaticState for the activities before and after the AND, and linked as
 * pre-states and post-states. Depending on InOutProperty and on whether InsideCondition contains
 * 'A', subprocess entries and links are added. The lists are written back to the process, and a
 * running id counter is returned so the caller can keep numbering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;

namespace Jalrevik.TeldeRa.PetriParser
{
	public static partial class PectriSubProcessStates
	{
		/// <summary>
		/// pBusinessProcess is changed in place; the other methods it calls receive it by ref too.
		/// pIdLastElement seeds the counter that is returned, and pStore is searched for
		/// ActivitiesReferencesConditions links that give state and subprocess ids per activity.
		/// </summary>
		private static int GetStatesFromAND(ConditionAND pConditionAND, ref BusinessProcess pBusinessProcess, string pSttType, int pIdLastElement, Store pStore)
		{
			bool _isSingle = true;
			bool _isCondition = false;
			// _FlagState starts false and is only ever set to false, so the state-building block
			// in the first loop runs for every incoming activity.
			bool _FlagState = false;
			bool _FlagSubPro = false;

			Activity _ActivityAND = new Activity();
			List<State> lstState = new List<State>();
			List<Activity> lstActivity = new List<Activity>();
			List<SubProcess> lstSubPro = new List<SubProcess>();
			SubProcess _Subpro = new SubProcess();
			SubProcessStatesState _StateSubPro = new SubProcessStatesState();
			List<SubProcessStatesState> lstSubProSttState = new List<SubProcessStatesState>();
			// Running counter that is returned; it grows by one each time a state is created for
			// an activity whose IdSttPetri is already in lstState.
			int idLastElement = pIdLastElement;
			int _SubProId = 0;
			int idLastStatePetri = 0;

			State _StatePetri;
			List<ActivityPosStatesState> _lstActivityPosStatesState;
			ActivityPosStatesState _ActivityPosStatesState;
			List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcessesSubProcess;
			ActivityPosSubProcessesSubProcess _ActivityPosSubProcessesSubProcess;

			// Each array may be null; the working list then stays empty, and all of them are
			// written back as arrays at the end.
			if (pBusinessProcess.SubProcesses.SubProcess != null)
			{
				lstSubPro = pBusinessProcess.SubProcesses.SubProcess.ToList();
			}
			if (pBusinessProcess.Activities.Activity != null)
			{
				lstActivity = pBusinessProcess.Activities.Activity.ToList();
			}
			if (pBusinessProcess.States.State != null)
			{
				lstState = pBusinessProcess.States.State.ToList();
			}
			// _isSingle is already true and this sets it true again, so the single path below runs
			// whether InsideCondition is empty or not.
			if (string.IsNullOrEmpty(pConditionAND.InsideCondition)) //Single
			{
				_isSingle = true;
			}
			// _isCondition is true for a null, empty or exactly "IN" InOutProperty; any other
			// value makes it false. Example: "OUT" gives false, "IN" gives true.
			if (string.IsNullOrEmpty(pConditionAND.InOutProperty))
			{
				_isCondition = true;
			}
			else
			{
				if (pConditionAND.InOutProperty == "IN")
				{
					_isCondition = true;
				}
				else
				{
					_isCondition = false;
				}
			}

			if (_isSingle)
			{
				// Template passed to GetActivityAutomatic; it takes the first existing activity's
				// Attributes object when the process has activities, else a fresh
				// ActivityAttributes.
				Activity _act = new Activity();
				_act.Attributes = new ActivityAttributes();
				if (lstActivity.Count > 0)
				{
					_act.Attributes = lstActivity[0].Attributes;
				}

				// All the linking below runs only when no activity with the condition's IdActPetri
				// exists yet; otherwise the existing one is reused.
				if (!lstActivity.Exists(_item => _item.ActId == pConditionAND.IdActPetri)) //Verifica si no existe la actividad
				{
					if (!_isCondition)
					{
						// The two calls differ in argument order: this form passes 0 second and
						// the state and subprocess ids after it; the condition form passes the
						// state id second and zeros after.
						_ActivityAND = PetriActivities.GetActivityAutomatic(pConditionAND.IdActPetri,
							0, pConditionAND.IdSttPetri, pConditionAND.IdSubProPetri, pConditionAND.InsideCondition, pConditionAND.Id.ToString(), 1, _act);
					}
					else
					{
						_ActivityAND = PetriActivities.GetActivityAutomatic(pConditionAND.IdActPetri,
							pConditionAND.IdSttPetri, 0, 0, pConditionAND.InsideCondition, pConditionAND.Id.ToString(), 1, _act);
					}

					// Starting from empty PreStates lets the first loop append one pre-state per
					// incoming activity.
					_ActivityAND.PreStates = new ActivityPreStates();

					// First pass over pConditionAND.Activity: each activity gets a new state as
					// its post-state, and that state is added to the AND activity's pre-states.
					foreach (Activities _ActDSL in pConditionAND.Activity)
					{
						// Default state id is one past the counter. It is replaced by the
						// IdSttPetri of the first Store link whose activity has the same
						// IdActPetri, then by the condition's IdSttPetri when InOutProperty reads
						// "in".
						idLastStatePetri = idLastElement + 1;

						foreach (var item in pStore.ElementDirectory.FindElements<ActivitiesReferencesConditions>(false))
						{
							if (_ActDSL.IdActPetri == item.Activities.IdActPetri)
							{
								idLastStatePetri = item.IdSttPetri;
								break;
							}
						}

						// This comparison ignores case, unlike the "IN" test above; a null
						// InOutProperty does not match, as with an empty one.
						if (pConditionAND.InOutProperty != null && pConditionAND.InOutProperty.ToLower() == "in")
						{
							idLastStatePetri = pConditionAND.IdSttPetri;
						}

						if (!_isCondition)
						{
							_FlagState = false;
						}

						if (!_FlagState) // Verifica si no existe el estado en el arreglo temporal
						{
							_StatePetri = new State();
							State _StateFind = lstState.Find(_state => _state.SttId == _ActDSL.IdSttPetri);
							// When the activity's IdSttPetri is not in lstState, one incoming
							// activity uses the condition's IdSttPetri and several use
							// idLastStatePetri. When it already exists, idLastStatePetri is used
							// and the counter advances.
							if (_StateFind == null)
							{
								if (pConditionAND.Activity.Count == 1)
								{
									_StatePetri = GetNewAutomaticState(pConditionAND.IdSttPetri, pConditionAND,
										ref pBusinessProcess, pSttType, _ActivityAND.ActId);
								}
								else
								{
									_StatePetri = GetNewAutomaticState(idLastStatePetri, pConditionAND,
										ref pBusinessProcess, pSttType, _ActivityAND.ActId);
								}
							}
							else
							{
								_StatePetri = GetNewAutomaticState(idLastStatePetri, pConditionAND,
									ref pBusinessProcess, pSttType, _ActivityAND.ActId);
								// Example: pIdLastElement 10 and two incoming activities whose
								// IdSttPetri both already exist leave the counter at 12 after this
								// loop.
								idLastElement = idLastElement + 1;
							}

							// Added to the working list so later lookups in this call, including
							// the outgoing loop, find it.
							lstState.Add(_StatePetri);
							// Every process activity with this IdActPetri has its PosStates
							// replaced, not extended, by one entry pointing at the new state.
							lstActivity.ForEach(_Activity =>
							{
								if (_Activity.ActId == _ActDSL.IdActPetri)
								{
									_Activity.PosStates = new ActivityPosStates();
									List<ActivityPosStatesState> _lstActivityPosStatesStateAux = new List<ActivityPosStatesState>();
									ActivityPosStatesState _ActivityPosStatesStateAux = new ActivityPosStatesState();
									_ActivityPosStatesStateAux.SttId = _StatePetri.SttId;
									_lstActivityPosStatesStateAux.Add(_ActivityPosStatesStateAux);
									_Activity.PosStates.State = _lstActivityPosStatesStateAux.ToArray();
									_lstActivityPosStatesStateAux = null;
									_ActivityPosStatesStateAux = null;
								}
							});

							// When several incoming activities have an "A" in InsideCondition, the
							// last one's AndGuid is kept.
							if (_ActDSL.InsideCondition.Contains("A"))
							{
								_ActivityAND.GUID = _ActDSL.AndGuid;
							}

							if (_ActivityAND.PreStates == null)
							{
								_ActivityAND.PreStates = new ActivityPreStates();
							}

							// The array is copied to a list, extended and copied back, so
							// pre-states accumulate: three incoming activities leave three
							// entries, each with ConditionId 1.
							List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
							if (_ActivityAND.PreStates.State != null)
							{
								_lstActivityPreStatesState = _ActivityAND.PreStates.State.ToList();
							}
							_lstActivityPreStatesState.Add(new ActivityPreStatesState { SttId = _StatePetri.SttId, ConditionId = 1 });
							_ActivityAND.PreStates.State = _lstActivityPreStatesState.ToArray();

							_lstActivityPreStatesState = null;
							_StatePetri = null;
						}
					}

					// Second pass over pConditionAND.Activities: each gets a new state as its only
					// pre-state, and that state is added to the AND activity's post-states.
					foreach (Activities _ActDSL in pConditionAND.Activities)
					{
						_StatePetri = new State();
						// lstState now holds the first loop's states too, so a reused IdSttPetri
						// goes to the else branch. That branch takes the next counter value and
						// passes the AND activity's ActId instead of this activity's.
						State _StateFind = lstState.Find(_state => _state.SttId == _ActDSL.IdSttPetri);
						if (_StateFind == null)
						{
							_StatePetri = GetNewAutomaticState(_ActDSL.IdSttPetri, pConditionAND, ref pBusinessProcess, pSttType,
								_ActDSL.IdActPetri);
						}
						else
						{
							_StatePetri = GetNewAutomaticState(idLastElement + 1, pConditionAND, ref pBusinessProcess, pSttType,
								_ActivityAND.ActId);
							idLastElement = idLastElement + 1;
						}

						lstState.Add(_StatePetri);
						/* Set PreState en la actividad */
						lstActivity.ForEach(_item =>
						{
							if (_item.ActId == _ActDSL.IdActPetri)
							{
								List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
								ActivityPreStatesState _ActivityPreStatesState = new ActivityPreStatesState();
								_item.PreStates = new ActivityPreStates();
								_ActivityPreStatesState.SttId = _StatePetri.SttId;
								_ActivityPreStatesState.ConditionId = 1;
								_lstActivityPreStatesState.Add(_ActivityPreStatesState);
								_item.PreStates.State = _lstActivityPreStatesState.ToArray();
								_ActivityPreStatesState = null;
								_lstActivityPreStatesState = null;
							}
						});

						// PosSubProcesses is emptied on every pass, so the AND activity has no
						// subprocess links unless the blocks below add them.
						_ActivityAND.PosSubProcesses = new ActivityPosSubProcesses();

						// The branches differ in one line. Here PosStates is recreated each pass,
						// so only the last outgoing state stays; the condition branch creates it
						// only when null, so entries accumulate. Example: three outgoing
						// activities leave one post-state here and three there.
						if (!_isCondition)
						{
							_ActivityAND.PosStates = new ActivityPosStates();
							List<ActivityPosStatesState> _lstPosStates = new List<ActivityPosStatesState>();
							ActivityPosStatesState _PosState = new ActivityPosStatesState();

							if (_ActivityAND.PosStates.State != null)
							{
								_lstPosStates = _ActivityAND.PosStates.State.ToList();
							}
							_PosState.SttId = _StatePetri.SttId;
							_lstPosStates.Add(_PosState);

							_ActivityAND.PosStates.State = _lstPosStates.ToArray();
							_lstPosStates = null;
							_PosState = null;
						}
						else
						{
							if (_ActivityAND.PosStates == null)
							{
								_ActivityAND.PosStates = new ActivityPosStates();
							}
							List<ActivityPosStatesState> _lstPosStates = new List<ActivityPosStatesState>();
							ActivityPosStatesState _PosState = new ActivityPosStatesState();

							if (_ActivityAND.PosStates.State != null)
							{
								_lstPosStates = _ActivityAND.PosStates.State.ToList();
							}
							_PosState.SttId = _StatePetri.SttId;
							_lstPosStates.Add(_PosState);

							_ActivityAND.PosStates.State = _lstPosStates.ToArray();
							_lstPosStates = null;
							_PosState = null;
						}
						_StatePetri = null;
					}

					// Subprocesses depend on _isCondition and on 'A' in InsideCondition. Without a
					// condition or an 'A', one subprocess is built per outgoing activity and per
					// output entity.
					if (!_isCondition)
					{
						if (!pConditionAND.InsideCondition.Contains('A'))
						{
							foreach (Activities _ActDSL in pConditionAND.Activities)
							{
								_Subpro = new SubProcess();
								_StateSubPro = new SubProcessStatesState();
								_Subpro.SubProId = _ActDSL.IdSubProPetri;
								_Subpro.GUID = pConditionAND.Id;
								_Subpro.Description = PectriCommon.GetDescriptionNode(pConditionAND.Description, "");
								_Subpro.SubProcessStateId = _ActDSL.IdSttPetri;
								_Subpro.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
								_Subpro.States = new SubProcessStates();
								_StateSubPro.Conditions = new SubProcessStatesStateConditions();
								_StateSubPro.SttId = _ActDSL.IdSttPetri;
								List<SubProcessStatesStateConditionsCondition> _lstSubProcessStatesStateConditionsCondition = new List<SubProcessStatesStateConditionsCondition>();
								SubProcessStatesStateConditionsCondition _SubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
								_SubProcessStatesStateConditionsCondition.ConditionId = 1;
								_lstSubProcessStatesStateConditionsCondition.Add(_SubProcessStatesStateConditionsCondition);
								_SubProcessStatesStateConditionsCondition = null;
								_StateSubPro.Conditions.Condition = _lstSubProcessStatesStateConditionsCondition.ToArray();
								_lstSubProcessStatesStateConditionsCondition = null;
								lstSubProSttState.Add(_StateSubPro);
								// lstSubProSttState is shared by both loops, so each subprocess
								// gets every state entry made so far: the first gets one, the
								// second two, and so on.
								_Subpro.States.State = lstSubProSttState.ToArray();
								if (_Subpro.Activities == null)
								{
									_Subpro.Activities = new SubProcessActivities();
								}
								List<SubProcessActivitiesActivity> _lstSubProcessActivitiesActivity = new List<SubProcessActivitiesActivity>();
								_lstSubProcessActivitiesActivity.Add(new SubProcessActivitiesActivity { ActId = _ActDSL.IdActPetri });
								_Subpro.Activities.Activity = _lstSubProcessActivitiesActivity.ToArray();
								_lstSubProcessActivitiesActivity = null;
								lstSubPro.Add(_Subpro);
								_Subpro = null;

								// Both post lists are recreated each pass. After the loops the AND
								// activity has empty PosStates, including those from the outgoing
								// loop, and a single PosSubProcesses entry, the last one written.
								_ActivityAND.PosStates = new ActivityPosStates();
								_ActivityAND.PosSubProcesses = new ActivityPosSubProcesses();

								_lstActivityPosSubProcessesSubProcess = new List<ActivityPosSubProcessesSubProcess>();
								_ActivityPosSubProcessesSubProcess = new ActivityPosSubProcessesSubProcess();
								if (_ActivityAND.PosSubProcesses.SubProcess != null)
								{
									_lstActivityPosSubProcessesSubProcess = _ActivityAND.PosSubProcesses.SubProcess.ToList();
								}
								_ActivityPosSubProcessesSubProcess.SubProId = _ActDSL.IdSubProPetri;
								_lstActivityPosSubProcessesSubProcess.Add(_ActivityPosSubProcessesSubProcess);
								_ActivityAND.PosSubProcesses.SubProcess = _lstActivityPosSubProcessesSubProcess.ToArray();

								_lstActivityPosSubProcessesSubProcess = null;
								_ActivityPosSubProcessesSubProcess = null;
							}

							// Output entities follow the same pattern with the entity's own ids;
							// when any exist, the last one processed sets the AND activity's
							// post-subprocess.
							foreach (OutputEntity _SubProDSL in pConditionAND.OutputEntities)
							{
								_Subpro = new SubProcess();
								_StateSubPro = new SubProcessStatesState();
								_Subpro.SubProId = _SubProDSL.IdSubProPetri;
								_Subpro.GUID = pConditionAND.Id;
								_Subpro.Description = PectriCommon.GetDescriptionNode(pConditionAND.Description, "");
								_Subpro.SubProcessStateId = _SubProDSL.IdSttPetri;
								_Subpro.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
								_Subpro.States = new SubProcessStates();
								_StateSubPro.Conditions = new SubProcessStatesStateConditions();
								_StateSubPro.SttId = _SubProDSL.IdSttPetri;
								List<SubProcessStatesStateConditionsCondition> _lstSubProcessStatesStateConditionsCondition = new List<SubProcessStatesStateConditionsCondition>();
								SubProcessStatesStateConditionsCondition _SubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
								_SubProcessStatesStateConditionsCondition.ConditionId = 1;
								_lstSubProcessStatesStateConditionsCondition.Add(_SubProcessStatesStateConditionsCondition);
								_SubProcessStatesStateConditionsCondition = null;
								_StateSubPro.Conditions.Condition = _lstSubProcessStatesStateConditionsCondition.ToArray();
								_lstSubProcessStatesStateConditionsCondition = null;
								lstSubProSttState.Add(_StateSubPro);
								_Subpro.States.State = lstSubProSttState.ToArray();
								if (_Subpro.Activities == null)
								{
									_Subpro.Activities = new SubProcessActivities();
								}
								List<SubProcessActivitiesActivity> _lstSubProcessActivitiesActivity = new List<SubProcessActivitiesActivity>();
								_lstSubProcessActivitiesActivity.Add(new SubProcessActivitiesActivity { ActId = _SubProDSL.IdActPetri });
								_Subpro.Activities.Activity = _lstSubProcessActivitiesActivity.ToArray();
								_lstSubProcessActivitiesActivity = null;
								lstSubPro.Add(_Subpro);
								_Subpro = null;

								_ActivityAND.PosStates = new ActivityPosStates();
								_ActivityAND.PosSubProcesses = new ActivityPosSubProcesses();

								_lstActivityPosSubProcessesSubProcess = new List<ActivityPosSubProcessesSubProcess>();
								_ActivityPosSubProcessesSubProcess = new ActivityPosSubProcessesSubProcess();
								if (_ActivityAND.PosSubProcesses.SubProcess != null)
								{
									_lstActivityPosSubProcessesSubProcess = _ActivityAND.PosSubProcesses.SubProcess.ToList();
								}
								_ActivityPosSubProcessesSubProcess.SubProId = _SubProDSL.IdSubProPetri;
								_lstActivityPosSubProcessesSubProcess.Add(_ActivityPosSubProcessesSubProcess);
								_ActivityAND.PosSubProcesses.SubProcess = _lstActivityPosSubProcessesSubProcess.ToArray();

								_lstActivityPosSubProcessesSubProcess = null;
								_ActivityPosSubProcessesSubProcess = null;
							}
						}
						else
						{
							// With 'A' present no subprocess is built. Each process activity whose
							// GUID string equals the outgoing element's Id string gets that
							// element's IdSttPetri as its only post-state.
							foreach (Activities _ActDSL in pConditionAND.Activities)
							{
								lstActivity.ForEach(_Acti =>
								{
									if (_Acti.GUID.ToString() == _ActDSL.Id.ToString())
									{
										_Acti.PosStates = new ActivityPosStates();
										_lstActivityPosStatesState = new List<ActivityPosStatesState>();
										_ActivityPosStatesState = new ActivityPosStatesState();

										if (_Acti.PosStates.State != null)
										{
											_lstActivityPosStatesState = _Acti.PosStates.State.ToList();
										}
										_ActivityPosStatesState.SttId = _ActDSL.IdSttPetri;
										_lstActivityPosStatesState.Add(_ActivityPosStatesState);

										_Acti.PosStates.State = _lstActivityPosStatesState.ToArray();
										_lstActivityPosStatesState = null;
										_ActivityPosStatesState = null;
									}
								});
							}
						}
					}
					else if (!pConditionAND.InsideCondition.Contains('A'))
					{
						// Condition branch without 'A': each incoming activity gets a subprocess
						// entry whose activity list starts with the AND activity, and is then
						// linked to it.
						foreach (Activities _ActDSL in pConditionAND.Activity)
						{
							// _FlagSubPro is never set, so one subprocess entry is added per
							// incoming activity, each with its own _Subpro and state objects.
							if (!_FlagSubPro)
							{
								_Subpro = new SubProcess();
								_StateSubPro = new SubProcessStatesState();
								// _SubProId keeps its value when no Store link matches, so an
								// unmatched activity takes the previous iteration's subprocess id,
								// or 0 on the first.
								foreach (var item in pStore.ElementDirectory.FindElements<ActivitiesReferencesConditions>(false))
								{
									if (_ActDSL.IdActPetri == item.Activities.IdActPetri)
									{
										_SubProId = item.IdSubProPetri;
										idLastStatePetri = item.IdSttPetri;
										break;
									}
								}

								// With one incoming activity the subprocess and its state take the
								// condition's own ids; with several, they take the Store link's
								// subprocess id and the activity's IdSttPetri.
								if (pConditionAND.Activity.Count == 1)
								{
									_Subpro.SubProId = pConditionAND.IdSubProPetri;
								}
								else
								{
									_Subpro.SubProId = _SubProId;
								}
								_Subpro.GUID = pConditionAND.Id;
								_Subpro.Description = PectriCommon.GetDescriptionNode(pConditionAND.Description, "");
								if (pConditionAND.Activity.Count == 1)
								{
									_Subpro.SubProcessStateId = pConditionAND.IdSttPetri;
								}
								else
								{
									_Subpro.SubProcessStateId = _ActDSL.IdSttPetri;
								}
								_Subpro.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
								_Subpro.States = new SubProcessStates();
								_StateSubPro.Conditions = new SubProcessStatesStateConditions();
								List<SubProcessStatesStateConditionsCondition> _lstSubProcessStatesStateConditionsCondition = new List<SubProcessStatesStateConditionsCondition>();
								SubProcessStatesStateConditionsCondition _SubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
								_SubProcessStatesStateConditionsCondition.ConditionId = 1;
								_lstSubProcessStatesStateConditionsCondition.Add(_SubProcessStatesStateConditionsCondition);
								_SubProcessStatesStateConditionsCondition = null;
								if (pConditionAND.Activity.Count == 1)
								{
									_StateSubPro.SttId = pConditionAND.IdSttPetri;
								}
								else
								{
									_StateSubPro.SttId = _ActDSL.IdSttPetri;
								}
								_StateSubPro.Conditions.Condition = _lstSubProcessStatesStateConditionsCondition.ToArray();
								_lstSubProcessStatesStateConditionsCondition = null;

								// Activities is recreated here, so the null check below finds
								// nothing and the list starts with the AND activity's ActId.
								_Subpro.Activities = new SubProcessActivities();
								List<SubProcessActivitiesActivity> _lstSubProcessActivitiesActivity = new List<SubProcessActivitiesActivity>();
								SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
								if (_Subpro.Activities.Activity != null)
								{
									_lstSubProcessActivitiesActivity = _Subpro.Activities.Activity.ToList();
								}
								_SubProcessActivitiesActivity.ActId = _ActivityAND.ActId;
								_lstSubProcessActivitiesActivity.Add(_SubProcessActivitiesActivity);
								_Subpro.Activities.Activity = _lstSubProcessActivitiesActivity.ToArray();
								_lstSubProcessActivitiesActivity = null;
								_SubProcessActivitiesActivity = null;

								// The state entry goes into the shared lstSubProSttState, so later
								// subprocesses in this loop list earlier states as well.
								lstSubProSttState.Add(_StateSubPro);
								_Subpro.States.State = lstSubProSttState.ToArray();
								lstSubPro.Add(_Subpro);
							}

							lstActivity.ForEach(_Acti =>
							{
								if (_Acti.ActId == _ActDSL.IdActPetri)
								{
									// Type "I" activities join the subprocess: they take its
									// SubProId, get its state as their only post-state, lose
									// post-subprocess links and are appended to its activity list.
									// The return ends only this lambda call, and ForEach moves on.
									if (_Acti.Type == "I")
									{
										_Acti.SubProId = _Subpro.SubProId;
										_Acti.PosStates = new ActivityPosStates();
										List<ActivityPosStatesState> _lstPosStates = new List<ActivityPosStatesState>();
										ActivityPosStatesState _PosState = new ActivityPosStatesState();
										_PosState.SttId = _StateSubPro.SttId;
										_lstPosStates.Add(_PosState);
										_Acti.PosStates.State = _lstPosStates.ToArray();
										_Acti.PosSubProcesses = new ActivityPosSubProcesses();
										_lstPosStates = null;
										_PosState = null;

										SubProcessActivitiesActivity _SubProActivity = new SubProcessActivitiesActivity();
										_SubProActivity.ActId = _Acti.ActId;
										List<SubProcessActivitiesActivity> _lstSubProActivities = new List<SubProcessActivitiesActivity>();
										if (_Subpro.Activities.Activity != null)
										{
											_lstSubProActivities = _Subpro.Activities.Activity.ToList();
										}
										_lstSubProActivities.Add(_SubProActivity);
										_Subpro.Activities.Activity = _lstSubProActivities.ToArray();
										_SubProActivity = null;
										_lstSubProActivities = null;
										return;
									}

									// Other matching activities point at the subprocess instead:
									// PosStates is emptied and PosSubProcesses holds only this
									// subprocess id.
									_Acti.PosStates = new ActivityPosStates();
									_Acti.PosSubProcesses = new ActivityPosSubProcesses();
									_lstActivityPosSubProcessesSubProcess = new List<ActivityPosSubProcessesSubProcess>();
									_ActivityPosSubProcessesSubProcess = new ActivityPosSubProcessesSubProcess();
									if (_Acti.PosSubProcesses.SubProcess != null)
									{
										_lstActivityPosSubProcessesSubProcess = _Acti.PosSubProcesses.SubProcess.ToList();
									}
									_ActivityPosSubProcessesSubProcess.SubProId = _Subpro.SubProId;
									_lstActivityPosSubProcessesSubProcess.Add(_ActivityPosSubProcessesSubProcess);
									_Acti.PosSubProcesses.SubProcess = _lstActivityPosSubProcessesSubProcess.ToArray();
									_lstActivityPosSubProcessesSubProcess = null;
									_ActivityPosSubProcessesSubProcess = null;
								}
							});

							// PreStates is replaced on each pass, dropping the first loop's
							// entries, so the AND activity ends with one pre-state: the
							// condition's IdSttPetri with ConditionId 1.
							_ActivityAND.PreStates = new ActivityPreStates();
							List<ActivityPreStatesState> _lstActivityPreStatesState = new List<ActivityPreStatesState>();
							ActivityPreStatesState _ActivityPreStatesState = new ActivityPreStatesState();
							if (_ActivityAND.PreStates.State != null)
							{
								_lstActivityPreStatesState = _ActivityAND.PreStates.State.ToList();
							}
							_ActivityPreStatesState.SttId = pConditionAND.IdSttPetri;
							_ActivityPreStatesState.ConditionId = 1;
							_lstActivityPreStatesState.Add(_ActivityPreStatesState);
							_ActivityAND.PreStates.State = _lstActivityPreStatesState.ToArray();
							_lstActivityPreStatesState = null;
							_ActivityPreStatesState = null;
						}
					}
					else
					{
						// Condition with 'A': the AND activity keeps its post-states minus any
						// whose SttId is 0.
						_lstActivityPosStatesState = new List<ActivityPosStatesState>();
						_ActivityPosStatesState = new ActivityPosStatesState();
						if (_ActivityAND.PosStates.State != null)
						{
							_lstActivityPosStatesState = _ActivityAND.PosStates.State.ToList();
						}
						_lstActivityPosStatesState.RemoveAll(_PosState => _PosState.SttId == 0);
						_ActivityAND.PosStates.State = _lstActivityPosStatesState.ToArray();
						_lstActivityPosStatesState = null;
						_ActivityPosStatesState = null;
					}
				}
				else
				{
					// The activity already exists, so it is taken from the process array and none
					// of the linking above runs.
					_ActivityAND = pBusinessProcess.Activities.Activity.ToList().Find(_item => _item.ActId == pConditionAND.IdActPetri);
				}
			}

			// Only a newly built AND activity is appended, and the activities array is reassigned
			// only in that case.
			if (!lstActivity.Exists(_item => _item.ActId == pConditionAND.IdActPetri))
			{
				lstActivity.Add(_ActivityAND);
				pBusinessProcess.Activities.Activity = lstActivity.ToArray();
			}

			// Subprocess and state arrays are always replaced by the working lists, including
			// entries added in this call.
			pBusinessProcess.SubProcesses.SubProcess = lstSubPro.ToArray();
			pBusinessProcess.States.State = lstState.ToArray();
			lstState = null;
			lstActivity = null;
			lstSubPro = null;

			// Equals pIdLastElement plus the number of states created under a counter id because
			// their own id already existed.
			return idLastElement;
		}
	}
}
