/*
 * Turns the elements of a DSL model Store into the Activity nodes of a business-process
 * definition, and threads automatic activities between states. GetActivitiesNodesFromDSL queries
 * four element kinds and maps each one through its own builder. Every builder fills the same
 * skeleton from shared helpers for simulation, due time, inbox and instance attributes. Only plain
 * activities read events, due data and language descriptions from their element, and only the two
 * end kinds get a generated robot script. GetActivityNodeByConditionRelation works on a
 * BusinessProcess that already holds activities, states and subprocesses. For each condition
 * reference it appends an automatic activity, points the source state's matching conditions at it,
 * and lists it in the source subprocess.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Shell;
using Jalrevik.TeldeRa;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Elrevio.LorneZa.Helpers.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;


namespace Jalrevik.TeldeRa.PetriParser
{
    /// <summary>
    /// Keeps no fields. Every method works only on its arguments and on the objects it creates,
    /// except GetActivityNodeByConditionRelation, which edits the BusinessProcess passed to it.
    /// </summary>
    public static class PetriActivities
    {
        #region Metodos Publicos
        /// <summary>
        /// Genera desde el DSL todos los nodos Activities, StartLink, EndLink, EndTerminate.
        /// </summary>
        /// <param name="pStore">Store del DSL</param>
        /// <returns>Arreglo de Activity</returns>
        public static Activity[] GetActivitiesNodesFromDSL(Store pStore)
        {
            // Holds one node per DSL element in query order. Nothing removes duplicates by ActId,
            // so two elements with the same IdActPetri give two nodes in the array.
            List<Activity> olstActivities = new List<Activity>();
            string szIsJoin = string.Empty;

            // The order is plain activities, then start links, then terminating ends, then link
            // ends. The result array keeps this order.
            foreach (Activities _Activities in pStore.ElementDirectory.FindElements<Activities>(false))
            {
                // FindElements with false leaves out derived types, so each loop finds only
                // elements of exactly its class. An element of a subclass would need its own loop.
                olstActivities.Add(GetActivity(_Activities));
            }
            foreach (StartLink _StartLink in pStore.ElementDirectory.FindElements<StartLink>(false))
            {
                olstActivities.Add(GetStartLink(_StartLink));
            }
            foreach (EndTerminate _EndTerminate in pStore.ElementDirectory.FindElements<EndTerminate>(false))
            {
                olstActivities.Add(GetEndTerminate(_EndTerminate));
            }
            foreach (EndLink _EndLink in pStore.ElementDirectory.FindElements<EndLink>(false))
            {
                olstActivities.Add(GetEndLink(_EndLink));
            }


            // An empty store gives an empty array, not null.
            return olstActivities.ToArray();
        }
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Parser Actividade Parsing por ConditionsReferencesConditions referencia 
        /// </summary>
        /// <param name="pStore"></param>
        /// <param name="pBusinessProcess"></param>
        /// <param name="pLastIdElement"></param>
        /// <param name="pNewLastIdElement"></param>
        public static void GetActivityNodeByConditionRelation(Store pStore, ref BusinessProcess pBusinessProcess, int pLastIdElement, out int pNewLastIdElement)
        {
            // Every branch of the id choice below sets this, so within one reference it is always
            // assigned before it is used.
            int _ActivityId;
            // Starts empty and becomes a list of the process's activities when that array exists.
            // New automatic activities are appended here and written back once, after the loop.
            List<Activity> olstActivity = new List<Activity>();
            List<State> olststate = new List<State>();
            List<Condition> olstCondition = new List<Condition>();
            // Declared outside the loop, so the value carries over between references. A reference
            // whose lookup finds no condition keeps the previous reference's id, and the value is
            // 0 only until the first match.
            long _ConditionId = 0;
            // Set again for every reference from the source InsideCondition before it is used, so
            // no earlier value reaches GetActivityAutomatic.
            string lstrGUIDActAND = string.Empty;

            // Only the inner Activity array is checked for null. pBusinessProcess.Activities must
            // itself be set, and so must States.State and SubProcesses.SubProcess, which are
            // turned into lists below without checks.
            if (pBusinessProcess.Activities.Activity != null)
            {
                olstActivity = pBusinessProcess.Activities.Activity.ToList();
            }
            // Each condition reference in the model adds one automatic activity between its source
            // state and its target.
            foreach (ConditionsReferencesCondition _ConditionsReferencesCondition in pStore.ElementDirectory.FindElements<ConditionsReferencesCondition>(false))
            {
                olststate = pBusinessProcess.States.State.ToList();
                // This finds the source state's condition whose NotifyEntity points at the target
                // state id. If several match, the last one wins.
                olststate.ForEach(_State =>
                {
                    // Only the state whose SttId equals the source IdSttPetri is scanned. If no
                    // state matches, _ConditionId keeps its earlier value.
                    if (_State.SttId == _ConditionsReferencesCondition.SourceConditions.IdSttPetri)
                    {

                        // The matching state's Conditions.Condition array must be non-null, and
                        // each of its conditions needs a NotifyEntity, because both are read
                        // without checks.
                        olstCondition = _State.Conditions.Condition.ToList();
                        olstCondition.ForEach(_Condition =>
                        {
                            // Example: source state 4 has conditions notifying 9 and 15, and the
                            // reference's target state is 15. Only the condition notifying 15
                            // supplies _ConditionId.
                            if (_Condition.NotifyEntity.ActId == _ConditionsReferencesCondition.TargetConditions.IdSttPetri)
                            {
                                _ConditionId = _Condition.ConditionId;
                            }
                        });
                    }
                });

                // Used only to choose _ActivityId below; the activity that is found is not
                // changed.
                Activity _Activity;

                //Busca si ImportProcess no se le asigno el destino en el activity target grabado en DSL
                if (_ConditionsReferencesCondition.TargetConditions.IdActPetri != 0)
                {
                    // When the target carries an activity id, the process's activities are
                    // searched for it. List.Find returns null when nothing matches.
                    _Activity = olstActivity.Find(_ActivityAuto => _ActivityAuto.ActId == _ConditionsReferencesCondition.TargetConditions.IdActPetri);

                }
                else
                {
                    // With no target activity id, the search uses the reference's own IdActPetri
                    // instead.
                    _Activity = olstActivity.Find(_ActivityAuto => _ActivityAuto.ActId == _ConditionsReferencesCondition.IdActPetri);
                }

                // If no activity is found, the id comes from the target when the target has one,
                // and otherwise from the reference. If one is found, the reference's IdActPetri is
                // used.
                if (_Activity == null)
                {
                    if (_ConditionsReferencesCondition.TargetConditions.IdActPetri != 0)
                    {
                        _ActivityId = _ConditionsReferencesCondition.TargetConditions.IdActPetri;
                    }
                    else
                    {
                        _ActivityId = _ConditionsReferencesCondition.IdActPetri;
                    }
                }
                else
                {
                    // Example with target IdActPetri 7 and reference IdActPetri 20: if activity 7
                    // is in the list the id is 20, and if it is missing the id is 7. With target
                    // IdActPetri 0, both paths give 20.
                    _ActivityId = _ConditionsReferencesCondition.IdActPetri;
                }

                // Any "A" in the source's InsideCondition marks a synchronisation, and the
                // target's shared AndGuid is used. Otherwise the target element's own Id becomes
                // the GUID.
                if (_ConditionsReferencesCondition.SourceConditions.InsideCondition.Contains("A"))
                {
                    // Contains here is ordinal and case-sensitive, so a lower-case a does not
                    // select the shared AndGuid.
                    lstrGUIDActAND = _ConditionsReferencesCondition.TargetConditions.AndGuid;
                }
                else
                {
                    // Without synchronisation the GUID is the target element's Id as text, so
                    // references that share one target give their automatic activities the same
                    // GUID.
                    lstrGUIDActAND = _ConditionsReferencesCondition.TargetConditions.Id.ToString();
                }

                // This Activity only carries attributes: GetActivityAutomatic reads nothing from
                // it except Attributes.
                Activity oActivityAttributes = new Activity();
                oActivityAttributes.Attributes = new ActivityAttributes();
                // Attributes are taken from the first existing activity, so the new activity
                // shares that object. With no activities yet it gets a fresh ActivityAttributes.
                if (olstActivity.Count > 0)
                {
                    // When the process started with no activities, the first automatic activity
                    // sits at index 0. Later references then read their Attributes from it, which
                    // is the ActivityAttributes created in the first pass.
                    oActivityAttributes.Attributes = olstActivity[0].Attributes;
                }

                // The GUID choice above tests the source InsideCondition. The choice between
                // post-state and post-subprocess inside GetActivityAutomatic tests the target
                // InsideCondition passed here. The pre-state is the source state, the post-state
                // is the target state, and the post-subprocess is the target's IdSubProPetri.
                olstActivity.Add(GetActivityAutomatic(_ActivityId, _ConditionsReferencesCondition.SourceConditions.IdSttPetri, _ConditionsReferencesCondition.TargetConditions.IdSttPetri, _ConditionsReferencesCondition.TargetConditions.IdSubProPetri, _ConditionsReferencesCondition.TargetConditions.InsideCondition, lstrGUIDActAND, _ConditionId, oActivityAttributes));

                // This must run after the ConditionId lookup above, because it overwrites the same
                // ActId that the lookup compares against. Afterwards those conditions notify the
                // new automatic activity instead of the state.
                olststate = pBusinessProcess.States.State.ToList();

                // This repeats the state scan from the top of the loop, but now it writes instead
                // of only reading.
                olststate.ForEach(_State =>
                {
                    if (_State.SttId == _ConditionsReferencesCondition.SourceConditions.IdSttPetri)
                    {

                        olstCondition = _State.Conditions.Condition.ToList();
                        olstCondition.ForEach(_Condition =>
                        {
                            if (_Condition.NotifyEntity.ActId == _ConditionsReferencesCondition.TargetConditions.IdSttPetri)
                            {
                                // Example with source state 4, target state 15 and _ActivityId 20:
                                // each condition of state 4 that notified 15 now notifies 20. A
                                // later reference with the same source and target then finds no
                                // condition notifying 15, unless 20 equals 15.
                                _Condition.NotifyEntity.ActId = _ActivityId;

                            }
                        });
                    }
                });

                // The automatic activity is also registered in the source subprocess's activity
                // list, which is rebuilt as a new array.
                List<SubProcess> olstSubProcess = pBusinessProcess.SubProcesses.SubProcess.ToList();

                // Only the subprocess whose SubProId equals the source IdSubProPetri is changed.
                // If none matches, the automatic activity is in the process's activity list but in
                // no subprocess.
                olstSubProcess.ForEach(_subPro =>
                {
                    if (_subPro.SubProId == _ConditionsReferencesCondition.SourceConditions.IdSubProPetri)
                    {
                        List<SubProcessActivitiesActivity> _lstSubProAct = new List<SubProcessActivitiesActivity>();
                        SubProcessActivitiesActivity _SubProAct = new SubProcessActivitiesActivity();

                        // _subPro.Activities must exist. Only its Activity array may be null, and
                        // in that case the new list starts empty.
                        if (_subPro.Activities.Activity != null)
                        {
                            _lstSubProAct = _subPro.Activities.Activity.ToList<SubProcessActivitiesActivity>();
                        }
                        // Only ActId is set on the entry. An id that is already listed is appended
                        // again, with no check.
                        _SubProAct.ActId = _ActivityId;
                        _lstSubProAct.Add(_SubProAct);
                        // The array is replaced rather than resized, so the new entry always comes
                        // last.
                        _subPro.Activities.Activity = _lstSubProAct.ToArray();
                        _SubProAct = null;
                        _lstSubProAct = null;
                    }
                });
                // The counter goes up once per condition reference and is returned through
                // pNewLastIdElement. Starting at 10 with three references returns 13.
                pLastIdElement += 1;
            } //Fin ConditionsReferencesCondition

            // No id in this method is drawn from the counter. With no condition references, the
            // value passed in comes back unchanged.
            pNewLastIdElement = pLastIdElement;
            // The working list, holding the original activities plus the new automatic ones,
            // replaces the process's activity array.
            pBusinessProcess.Activities.Activity = olstActivity.ToArray();
            olstActivity = null;
        }

        /// <summary>
        /// Builds an automatic activity that leaves exactly one pre-state carrying the given
        /// condition id. The settings are fixed: automatic execution, normal type, due time 0 and
        /// an empty PreviousId.
        /// </summary>
        public static Activity GetActivityAutomatic(int pActId, int pPreStateId, int PosStateId, int pPosSubProId, string pInsideCondition, string pGUID, long pConditionId, Activity pActivityForGetAttributes)
        {
            // Everything on this node comes from the arguments or from fixed defaults; no DSL
            // element is read.
            Activity oActivity = new Activity();
            ActivityEvents oActivityEvents = new ActivityEvents();
            List<Event> oEvents = new List<Event>();
            DispatchersConditions oDispatcherInit = new DispatchersConditions();
            DispatchersConditions oDispatcherDue = new DispatchersConditions();
            DispatchersConditions oDispatcherEnd = new DispatchersConditions();
            List<DispatcherCondition> oDispatcherConditionInits = new List<DispatcherCondition>();
            List<DispatcherCondition> oDispatcherConditionDues = new List<DispatcherCondition>();
            List<DispatcherCondition> oDispatcherConditionEnds = new List<DispatcherCondition>();
            XmlDocument xmlEvent = new XmlDocument();

            // SubProId stays 0 here, as it does in every builder of this class.
            // GetActivityNodeByConditionRelation records subprocess membership on the SubProcess
            // entries instead.
            oActivity.SubProId = 0;
            oActivity.ActId = pActId;
            oActivity.Priority = (long)Priority.N;
            oActivity.Type = ActivityType.N.ToString();
            oActivity.ExecutionType = "A";
            oActivity.DefaultDueTime = 0;
            // The GUID comes from the caller: the shared AndGuid for synchronised edges, otherwise
            // the target element's Id as text.
            oActivity.GUID = pGUID;
            // NextElem is left empty here, whereas the builders that read a DSL element copy
            // NextId from it.
            oActivity.NextElem = "";
            oActivity.PreviousId = ""; //Para que Manager lo ignore
            oActivity.GuidState = "";

            oActivity.PreStates = new ActivityPreStates();
            List<ActivityPreStatesState> olstActivityPreStatesState;
            olstActivityPreStatesState = new List<ActivityPreStatesState>();
            ActivityPreStatesState oActivityPreStatesState = new ActivityPreStatesState();
            // The single pre-state is the source state passed in.
            oActivityPreStatesState.SttId = pPreStateId;
            // ConditionId ties the activity to the source state's condition that the caller found.
            // A caller that has never found one passes 0.
            oActivityPreStatesState.ConditionId = pConditionId;
            olstActivityPreStatesState.Add(oActivityPreStatesState);
            oActivity.PreStates.State = olstActivityPreStatesState.ToArray();
            olstActivityPreStatesState = null;
            oActivityPreStatesState = null;

            //Si el pInsideCondition tiene un A al final es por el caso de sincronizacion que va al mismo estado pero 
            //dentro de 2 o mas subprocesos entonces el pInsideCondition va a ser [A1,A2,...]
            if (pInsideCondition.Contains('A'))
            {
                // On the synchronisation path PosSubProcesses is created, but its SubProcess array
                // is not set, and pPosSubProId is not used. A null pInsideCondition throws at the
                // Contains test before either branch runs.
                oActivity.PosSubProcesses = new ActivityPosSubProcesses();
                oActivity.PosStates = new ActivityPosStates();
                List<ActivityPosStatesState> olstActivityPosStatesState;
                olstActivityPosStatesState = new List<ActivityPosStatesState>();
                ActivityPosStatesState oActivityPosStatesState = new ActivityPosStatesState();
                // Example: with pInsideCondition "A1,A2" and PosStateId 15, PosStates holds one
                // entry with SttId 15.
                oActivityPosStatesState.SttId = PosStateId;
                olstActivityPosStatesState.Add(oActivityPosStatesState);
                oActivity.PosStates.State = (ActivityPosStatesState[])olstActivityPosStatesState.ToArray();
                olstActivityPosStatesState = null;
                oActivityPosStatesState = null;
            }
            else
            {
                // Otherwise PosStates is created with no State array, and the activity points at
                // the target subprocess instead. Example: pInsideCondition "C1" with pPosSubProId
                // 3 gives one PosSubProcesses entry with SubProId 3, and PosStateId is ignored.
                oActivity.PosStates = new ActivityPosStates();
                oActivity.PosSubProcesses = new ActivityPosSubProcesses();
                List<ActivityPosSubProcessesSubProcess> olstPosSubProcessesSubProcess;
                olstPosSubProcessesSubProcess = new List<ActivityPosSubProcessesSubProcess>();
                ActivityPosSubProcessesSubProcess oActivityPosSubProcessesSubProcess = new ActivityPosSubProcessesSubProcess();
                oActivityPosSubProcessesSubProcess.SubProId = pPosSubProId;
                olstPosSubProcessesSubProcess.Add(oActivityPosSubProcessesSubProcess);

                oActivity.PosSubProcesses.SubProcess = olstPosSubProcessesSubProcess.ToArray();
                olstPosSubProcessesSubProcess = null;
                oActivityPosSubProcessesSubProcess = null;
            }

            // The automatic activity gets the three standard events with no dispatcher conditions.
            oEvents.Add(new Event { TypeByString = EventType.Init.ToString(), DispatchersConditions = oDispatcherInit });
            // Each event gets its own DispatchersConditions object, so conditions added to one
            // event later do not appear on another.
            oEvents.Add(new Event { TypeByString = EventType.End.ToString(), DispatchersConditions = oDispatcherEnd });
            oEvents.Add(new Event { TypeByString = EventType.Due.ToString(), DispatchersConditions = oDispatcherDue });

            oActivity.Events = new ActivityEvents();
            oActivity.Events.Event = oEvents.ToArray();
            oEvents = null;

            oActivity.Simulation = GetActivitySimulationNode();
            // The description has empty text and the fixed name "Act. Auto.", so every automatic
            // activity shows the same label.
            oActivity.Description = PectriCommon.GetDescriptionNode("", "Act. Auto.");
            // Passing an empty string makes GetActivityDue return its defaults.
            oActivity.Due = GetActivityDue("");
            oActivity.InBoxConfig = GetActivityInboxConfig();
            oActivity.InsAttributes = GetActivitiesInsAttributes();

            oActivity.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            oActivity.DeepView = new DeepView();
            // InsDescription is an empty object, never null, whereas GetActivity can leave it
            // null.
            oActivity.InsDescription = new ActivityInsDescription();
            // The attributes object is shared with the caller's activity, not copied.
            oActivity.Attributes = pActivityForGetAttributes.Attributes;
            oEvents = null;


            return oActivity;
        }
        /// <summary>
        /// Gets the activity.
        /// </summary>
        /// <param name="pActivityDsl">The p activity DSL.</param>
        /// <returns></returns>
        private static Activity GetActivity(Activities pActivityDsl)
        {
            // Its events, due settings and per-language descriptions come from the element;
            // everything else comes from the shared default helpers.
            Activity oActivity = new Activity();
            Activities _Activities = pActivityDsl;
            oActivity.SubProId = 0;
            // This is the ActId that GetActivityNodeByConditionRelation matches against
            // TargetConditions.IdActPetri and against the reference's IdActPetri.
            oActivity.ActId = _Activities.IdActPetri;
            oActivity.Priority = (long)Priority.N;
            // "I" in ActivityInit marks an initial activity. Initial activities are always
            // automatic, whatever the DSL execution type says.
            oActivity.Type = _Activities.ActivityInit == "I" ? "I" : "N";
            // A DSL type value of 0 means manual; any other value means automatic.
            oActivity.ExecutionType = (int)_Activities.Type == 0 ? ActivityExecutionType.M.ToString() : ActivityExecutionType.A.ToString(); //Manual - Automatic
            // This override must follow the execution-type assignment above. If it came first,
            // that assignment would turn an initial activity with DSL type 0 back to manual.
            // Example: ActivityInit "I" with Type 0 first gets M, then A.
            if (oActivity.Type == "I")
            {
                oActivity.ExecutionType = "A";
            }
            oActivity.DefaultDueTime = 0;
            // GUID, NextElem and PreviousId are copied straight from the element; nothing checks
            // that the ids they reference exist.
            oActivity.GUID = _Activities.Id.ToString();
            oActivity.NextElem = _Activities.NextId;
            oActivity.PreviousId = _Activities.PreviousId;
            oActivity.GuidState = "";

            oActivity.PreStates = new ActivityPreStates();
            List<ActivityPreStatesState> olstActivityPreStatesState = new List<ActivityPreStatesState>();
            // Plain activities start with null pre-states, post-states and post-subprocesses. The
            // automatic activities built later carry the state links.
            oActivity.PreStates.State = null;

            oActivity.PosStates = new ActivityPosStates();
            oActivity.PosStates.State = null;
            oActivity.PosSubProcesses = new ActivityPosSubProcesses();
            oActivity.PosSubProcesses.SubProcess = null;


            // Depending on WWFLaunch, events come from the element's per-event definitions or from
            // its script-task dispatchers; see GetActivityEvent.
            oActivity.Events = GetActivityEvent(_Activities);
            oActivity.Simulation = GetActivitySimulationNode();
            // Both the description text and the display name come from the element.
            oActivity.Description = PectriCommon.GetDescriptionNode(_Activities.Description, _Activities.Name);
            // Only plain activities read due settings from the DSL's Extended XML; every other
            // kind passes an empty string and gets the defaults.
            oActivity.Due = GetActivityDue(pActivityDsl.Extended);
            oActivity.InBoxConfig = GetActivityInboxConfig();
            oActivity.InsAttributes = GetActivitiesInsAttributes();

            oActivity.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            oActivity.DeepView = new DeepView();
            // This may be null when the DSL has no language entries.
            oActivity.InsDescription = GetActivityInsDescriptions(pActivityDsl.InsDescription);
            _Activities = null;
            return oActivity;
        }
        /// <summary>
        /// Gets the start link.
        /// </summary>
        /// <param name="pStartLinkDsl">The p start link DSL.</param>
        /// <returns></returns>
        private static Activity GetStartLink(StartLink pStartLinkDsl)
        {
            // Unlike GetActivity, this reads no events, due data or language descriptions from the
            // element; only ids, name and description are copied.
            Activity oActivity = new Activity();

            StartLink _StartLink = pStartLinkDsl;
            oActivity.SubProId = 0;
            oActivity.ActId = _StartLink.IdActPetri;
            oActivity.Priority = (long)Priority.N;
            // Start links are always initial and automatic, with three empty events.
            oActivity.Type = "I";
            oActivity.ExecutionType = "A"; //Manual - Automatic
            oActivity.DefaultDueTime = 0;
            // GUID, NextElem and PreviousId come from the element, as they do in GetActivity.
            oActivity.GUID = _StartLink.Id.ToString();
            oActivity.NextElem = _StartLink.NextId;
            oActivity.PreviousId = _StartLink.PreviousId;
            oActivity.GuidState = "";

            // The pre-state, post-state and post-subprocess containers are created without arrays,
            // so this node is linked to no state here.
            oActivity.PreStates = new ActivityPreStates();

            oActivity.PosStates = new ActivityPosStates();
            oActivity.PosSubProcesses = new ActivityPosSubProcesses();


            List<Event> oEvents = new List<Event>();
            // Each event gets its own new DispatchersConditions object with no condition array.
            oEvents.Add(new Event { TypeByString = EventType.Init.ToString(), DispatchersConditions = new DispatchersConditions() });
            oEvents.Add(new Event { TypeByString = EventType.End.ToString(), DispatchersConditions = new DispatchersConditions() });
            oEvents.Add(new Event { TypeByString = EventType.Due.ToString(), DispatchersConditions = new DispatchersConditions() });

            if (oActivity.Events == null)
            {
                oActivity.Events = new ActivityEvents();
            }
            oActivity.Events.Event = oEvents.ToArray();
            oEvents = null;

            oActivity.Simulation = GetActivitySimulationNode();
            oActivity.Description = PectriCommon.GetDescriptionNode(_StartLink.Description, _StartLink.Name);
            // The due settings stay at the defaults because an empty string is passed.
            oActivity.Due = GetActivityDue("");
            oActivity.InBoxConfig = GetActivityInboxConfig();
            oActivity.InsAttributes = GetActivitiesInsAttributes();

            oActivity.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            oActivity.DeepView = new DeepView();
            // An empty InsDescription object is always set, never null.
            oActivity.InsDescription = new ActivityInsDescription();

            _StartLink = null;
            return oActivity;
        }
        /// <summary>
        /// Gets the end terminate.
        /// </summary>
        /// <param name="pEndTerminateDsl">The p end terminate DSL.</param>
        /// <returns></returns>
        private static Activity GetEndTerminate(EndTerminate pEndTerminateDsl)
        {
            // The only behaviour this node carries is the history robot script in its Init event;
            // ids, name and description come from the element.
            Activity oActivity = new Activity();
            EndTerminate _EndTerminate = pEndTerminateDsl;

            oActivity.SubProId = 0;
            oActivity.ActId = _EndTerminate.IdActPetri;
            oActivity.Priority = (long)Priority.N;
            oActivity.Type = ActivityType.N.ToString();
            oActivity.ExecutionType = "A"; //Manual - Automatic
            oActivity.DefaultDueTime = 0;
            // GUID, NextElem and PreviousId come from the element, as in the other builders that
            // read one.
            oActivity.GUID = _EndTerminate.Id.ToString();
            oActivity.NextElem = _EndTerminate.NextId;
            oActivity.PreviousId = _EndTerminate.PreviousId;
            oActivity.GuidState = "";

            oActivity.PreStates = new ActivityPreStates();
            oActivity.PosStates = new ActivityPosStates();
            oActivity.PosSubProcesses = new ActivityPosSubProcesses();

            // A terminating end gets an Init event whose robot script moves the finished instance
            // to history.
            oActivity.Events = GetEndEvent("EndTerminate", "");

            oActivity.Simulation = GetActivitySimulationNode();
            oActivity.Description = PectriCommon.GetDescriptionNode(_EndTerminate.Description, _EndTerminate.Name);
            oActivity.Due = GetActivityDue("");
            oActivity.InBoxConfig = GetActivityInboxConfig();
            oActivity.InsAttributes = GetActivitiesInsAttributes();
            oActivity.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            oActivity.DeepView = new DeepView();
            // An empty InsDescription object is always set, never null.
            oActivity.InsDescription = new ActivityInsDescription();

            _EndTerminate = null;
            return oActivity;
        }

        /// <summary>
        /// Gets the end link.
        /// </summary>
        /// <param name="pEndLinkDsl">The p end link DSL.</param>
        /// <returns></returns>
        private static Activity GetEndLink(EndLink pEndLinkDsl)
        {
            // LinkProcessData is passed to GetEndEvent as it is. A null value throws there when it
            // is split, and an empty one leaves the robot script blank.
            Activity oActivity = new Activity();
            EndLink _EndLink = pEndLinkDsl;

            oActivity.SubProId = 0;
            oActivity.ActId = _EndLink.IdActPetri;
            oActivity.Priority = (long)Priority.N;
            oActivity.Type = "N";
            oActivity.ExecutionType = "A"; //Manual - Automatic
            oActivity.DefaultDueTime = 0;
            oActivity.GUID = _EndLink.Id.ToString();
            oActivity.NextElem = _EndLink.NextId;
            oActivity.PreviousId = _EndLink.PreviousId;
            oActivity.GuidState = "";

            oActivity.PreStates = new ActivityPreStates();
            oActivity.PosStates = new ActivityPosStates();
            oActivity.PosSubProcesses = new ActivityPosSubProcesses();

            // A link end gets an Init event whose script ends an activity in the remote process
            // named by LinkProcessData.
            oActivity.Events = GetEndEvent("EndLink", _EndLink.LinkProcessData);

            oActivity.Simulation = GetActivitySimulationNode();
            oActivity.Description = PectriCommon.GetDescriptionNode(_EndLink.Description, _EndLink.Name);
            oActivity.Due = GetActivityDue("");
            oActivity.InBoxConfig = GetActivityInboxConfig();
            oActivity.InsAttributes = GetActivitiesInsAttributes();
            oActivity.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();
            oActivity.DeepView = new DeepView();
            // As with the other end kind, InsDescription is an empty object rather than parsed
            // data.
            oActivity.InsDescription = new ActivityInsDescription();
            _EndLink = null;
            return oActivity;
        }

        /// <summary>
        /// Metodo q retorna el nodo de Simulation
        /// </summary>
        /// <returns></returns>
        private static Simulation GetActivitySimulationNode()
        {
            // Every activity gets the same default simulation block. Where a distribution is used,
            // its mean is 0.01 and every cost is 0.
            Simulation oSimulation = new Simulation();

            oSimulation.ResourcesAssigned = new SimulationResourcesAssigned();

            #region Genera Nodo simulation/general/
            // General is filled with constants: priority 1, tokens method 1, no time unit and
            // error level 0. Every activity therefore simulates with the same settings.
            oSimulation.General = new SimulationGeneral();
            oSimulation.General.Priority = 1;
            oSimulation.General.GetTokensMethod = 1;
            oSimulation.General.UnitTime = (long)SimulationUnitTime.None;
            oSimulation.General.ErrorLevel = 0;

            // Every is 1 at the daily, weekly, monthly and yearly levels. The Days, Fixed,
            // Variable and FixedDates objects are created empty.
            oSimulation.General.Execution = new SimulationGeneralExecution();
            oSimulation.General.Execution.Schedule = new Schedule();
            oSimulation.General.Execution.Schedule.Type = 0;
            oSimulation.General.Execution.Schedule.Daily = new ScheduleDaily();
            oSimulation.General.Execution.Schedule.Daily.Every = 1;
            oSimulation.General.Execution.Schedule.Daily.From = 0;
            oSimulation.General.Execution.Schedule.Daily.To = 999988425925926;
            oSimulation.General.Execution.Schedule.Weekly = new ScheduleWeekly();
            oSimulation.General.Execution.Schedule.Weekly.Every = 1;
            oSimulation.General.Execution.Schedule.Weekly.Days = new ScheduleWeeklyDays();
            oSimulation.General.Execution.Schedule.Monthly = new ScheduleMonthly();
            oSimulation.General.Execution.Schedule.Monthly.Every = 1;
            oSimulation.General.Execution.Schedule.Monthly.Fixed = new ScheduleMonthlyFixed();
            oSimulation.General.Execution.Schedule.Monthly.Variable = new ScheduleMonthlyVariable();
            oSimulation.General.Execution.Schedule.Monthly.Variable.Days = new ScheduleMonthlyVariableDays();

            oSimulation.General.Execution.Schedule.Yearly = new ScheduleYearly();
            oSimulation.General.Execution.Schedule.Yearly.Every = 1;
            oSimulation.General.Execution.Schedule.FixedDates = new ScheduleFixedDates();

            oSimulation.General.Distributions = new Distributions();
            // All four distribution blocks are filled whatever Type holds, so a later change of
            // type finds values already in place.
            oSimulation.General.Distributions.Type = 0;
            oSimulation.General.Distributions.Fixed = new DistributionsFixed();
            oSimulation.General.Distributions.Fixed.MeanValue = 0.01F;
            oSimulation.General.Distributions.Normal = new DistributionsNormal();
            oSimulation.General.Distributions.Normal.MeanValue = 0.01F;
            // A normal distribution with deviation 0 and a uniform one with min equal to max both
            // collapse to the single value 0.01. The exponential one still spreads around mean
            // 0.01.
            oSimulation.General.Distributions.Normal.StandardDeviationValue = 0;
            oSimulation.General.Distributions.Uniform = new DistributionsUniform();
            oSimulation.General.Distributions.Uniform.MinValue = 0.01F;
            oSimulation.General.Distributions.Uniform.MaxValue = 0.01F;
            oSimulation.General.Distributions.Exponential = new DistributionsExponential();
            oSimulation.General.Distributions.Exponential.MeanValue = 0.01F;
            #endregion

            #region Genera Nodo simulation/Cost/StartUp
            // The startup cost has zero duration and a zero amount.
            oSimulation.Cost = new SimulationCost();
            oSimulation.Cost.StartUp = new SimulationCostStartUp();
            oSimulation.Cost.StartUp.Duration = new SimulationCostStartUpDuration();
            oSimulation.Cost.StartUp.Duration.UnitTime = 0;
            oSimulation.Cost.StartUp.Duration.Value = 0;
            oSimulation.Cost.StartUp.Amount = new SimulationCostStartUpAmount();
            oSimulation.Cost.StartUp.Amount.Value = 0;
            #endregion

            #region Genera Nodo simulation/Cost/Processing
            // The processing duration repeats the 0.01 distribution set from General, using its
            // own objects.
            oSimulation.Cost.Processing = new SimulationCostProcessing();
            oSimulation.Cost.Processing.Duration = new SimulationCostProcessingDuration();
            oSimulation.Cost.Processing.Duration.UnitTime = 0;
            oSimulation.Cost.Processing.Duration.Distributions = new Distributions();
            oSimulation.Cost.Processing.Duration.Distributions.Type = 0;
            oSimulation.Cost.Processing.Duration.Distributions.Fixed = new DistributionsFixed();
            oSimulation.Cost.Processing.Duration.Distributions.Fixed.MeanValue = 0.01F;
            oSimulation.Cost.Processing.Duration.Distributions.Normal = new DistributionsNormal();
            oSimulation.Cost.Processing.Duration.Distributions.Normal.MeanValue = 0.01F;
            oSimulation.Cost.Processing.Duration.Distributions.Normal.StandardDeviationValue = 0;
            oSimulation.Cost.Processing.Duration.Distributions.Uniform = new DistributionsUniform();
            oSimulation.Cost.Processing.Duration.Distributions.Uniform.MaxValue = 0.01F;
            oSimulation.Cost.Processing.Duration.Distributions.Uniform.MinValue = 0.01F;
            oSimulation.Cost.Processing.Duration.Distributions.Exponential = new DistributionsExponential();
            oSimulation.Cost.Processing.Duration.Distributions.Exponential.MeanValue = 0.01F;

            oSimulation.Cost.Processing.Amount = new SimulationCostProcessingAmount();
            oSimulation.Cost.Processing.Amount.Value = 0;
            #endregion

            #region Genera Nodo simulation/Cost/Others
            // Other costs mirror the startup block, with zero duration and a zero amount.
            oSimulation.Cost.Others = new SimulationCostOthers();
            oSimulation.Cost.Others.Duration = new SimulationCostOthersDuration();
            oSimulation.Cost.Others.Duration.UnitTime = 0;
            oSimulation.Cost.Others.Duration.Value = 0;
            oSimulation.Cost.Others.Amount = new SimulationCostOthersAmount();
            oSimulation.Cost.Others.Amount.Value = 0;
            #endregion

            #region Genera Nodo simulation/Cost/Materials
            // Materials have only an amount, and it is set to 0.
            oSimulation.Cost.Materials = new SimulationCostMaterials();
            oSimulation.Cost.Materials.Amount = new SimulationCostMaterialsAmount();
            oSimulation.Cost.Materials.Amount.Value = 0F;
            #endregion

            oSimulation.ResourcesAssigned = new SimulationResourcesAssigned();

            return oSimulation;
        }

        /// <summary>
        /// Metodo q retorna el nodo de Due
        /// </summary>
        /// <returns></returns>
        private static ActivityDue GetActivityDue(string pActivityDue)
        {
            // The defaults are set first, so an empty input still returns a complete object.
            ActivityDue oDue = new ActivityDue();
            oDue.DueTime = 0;
            oDue.UnitDueTime = (long)ActivityDueType.None;
            oDue.WorkDays = new WorkDays();
            oDue.StartTime = new ActivityDueStartTime();
            oDue.StartTime.DateValue = "";
            oDue.StartTime.TimeValue = "";
            // An empty string keeps the defaults: due time 0, unit None and no work days.
            // Otherwise the XML must contain Due/DueTime and Due/UnitDueTime as longs, or this
            // throws.
            if (!string.IsNullOrEmpty(pActivityDue))
            {
                XmlDocument xmlDueData = new XmlDocument();
                // Malformed XML makes LoadXml throw an XmlException before any field changes.
                xmlDueData.LoadXml(pActivityDue);
                // The paths are relative to the document, so the root element must be named Due;
                // with any other root, SelectSingleNode returns null. Example:
                // <Due><DueTime>3</DueTime><UnitDueTime>2</UnitDueTime></Due> gives DueTime 3 and
                // UnitDueTime 2.
                oDue.DueTime = long.Parse(xmlDueData.SelectSingleNode("Due/DueTime").InnerText);
                oDue.UnitDueTime = long.Parse(xmlDueData.SelectSingleNode("Due/UnitDueTime").InnerText);

                // When the XML has no WorkDay elements, WorkDays gets an empty array instead of
                // keeping the default object with no array.
                oDue.WorkDays = new WorkDays();
                List<WorkDay> olstWorkDay = new List<WorkDay>();
                // WorkDay elements are taken from anywhere in the document. Each needs
                // WeekPosition, StartWorkTime and EndWorkTime children.
                foreach (XmlNode oNodeworkday in xmlDueData.SelectNodes("//WorkDay"))
                {
                    // The week position and the start and end times are passed as raw element text
                    // to the ByString setters.
                    olstWorkDay.Add(new WorkDay
                    {
                        WeekPosition = oNodeworkday.SelectSingleNode("WeekPosition").InnerText,
                        StartWorkTimeByString = oNodeworkday.SelectSingleNode("StartWorkTime").InnerText,
                        EndWorkTimeByString = oNodeworkday.SelectSingleNode("EndWorkTime").InnerText
                    });
                }
                oDue.WorkDays.WorkDay = olstWorkDay.ToArray();

                // StartTime is reset to an empty date and time, so the XML has no effect on it.
                oDue.StartTime = new ActivityDueStartTime();
                oDue.StartTime.DateValue = "";
                oDue.StartTime.TimeValue = "";
                xmlDueData = null;
            }

            return oDue;
        }

        /// <summary>
        /// Metodo q retorna el nodo de InBoxConfig
        /// </summary>
        /// <returns></returns>
        private static ActivityInBoxConfig GetActivityInboxConfig()
        {
            // The inbox holds a single item with every column marked visible.
            ActivityInBoxConfig oActivityInBoxConfig = new ActivityInBoxConfig();
            // Every activity kind calls this builder, so a change here changes the inbox of every
            // node.
            oActivityInBoxConfig.Items = new ActivityInBoxConfigItems();
            List<ActivityInBoxConfigItemsItem> olstItems = new List<ActivityInBoxConfigItemsItem>();
            ActivityInBoxConfigItemsItem Item = new ActivityInBoxConfigItemsItem();
            Item.From = new ActivityInBoxConfigItemsItemFrom();
            // Visibility is set through the string setters with the text True, not through a bool.
            Item.From.VisibleByString = "True";
            Item.Started = new ActivityInBoxConfigItemsItemStarted();
            Item.Started.VisibleByString = "True";
            Item.Due = new ActivityInBoxConfigItemsItemDue();
            Item.Due.VisibleByString = "True";
            Item.Instance = new ActivityInBoxConfigItemsItemInstance();
            Item.Instance.VisibleByString = "True";
            Item.MonoInstanceBotton = new ActivityInBoxConfigItemsItemMonoInstanceBotton();
            Item.MonoInstanceBotton.VisibleByString = "True";
            olstItems.Add(Item);
            oActivityInBoxConfig.Items.Item = olstItems.ToArray();
            olstItems = null;
            Item = null;
            olstItems = null;

            return oActivityInBoxConfig;
        }

        /// <summary>
        /// The instance attribute block is a placeholder with an empty AtrId and no languages.
        /// </summary>
        private static ActivityInsAttributes GetActivitiesInsAttributes()
        {
            ActivityInsAttributes _ActivityInsAttributes = new ActivityInsAttributes();
            _ActivityInsAttributes.Attribute = new ActivityInsAttributesAttribute();
            _ActivityInsAttributes.Attribute.AtrId = "";
            _ActivityInsAttributes.Attribute.Description = new Description();
            // Languages is created without entries, unlike GetActivityInsDescriptions, which fills
            // them from XML.
            _ActivityInsAttributes.Attribute.Description.Languages = new Languages();

            return _ActivityInsAttributes;
        }

        /// <summary>
        /// Turns the InsDescription XML from the DSL into per-language entries. GetActivity is its
        /// only caller in this class.
        /// </summary>
        private static ActivityInsDescription GetActivityInsDescriptions(string szXml)
        {
            // This returns null when the XML is blank or has no Language elements. Trim is called
            // on the argument, so a null argument throws. Each Language element needs Default as a
            // long, plus Description and LanguageId.
            if (szXml.Trim() != string.Empty)
            {
                // Malformed XML makes XDocument.Parse throw an XmlException.
                XDocument xDocInsDescription = XDocument.Parse(szXml);
                // The query is lazy, so each Count() and ElementAt(i) walks the document again.
                // Language elements are found at any depth.
                var tablesWithColumns = from language in xDocInsDescription.Descendants("Language") select language;

                if (tablesWithColumns.Count() > 0)
                {
                    ActivityInsDescription _ActivityInsDescription = new ActivityInsDescription();
                    _ActivityInsDescription.Languages = new Languages();
                    // The array length equals the number of Language elements found.
                    _ActivityInsDescription.Languages.Language = new LanguagesLanguage[tablesWithColumns.Count()];

                    for (int i = 0; i < tablesWithColumns.Count(); i++)
                    {
                        _ActivityInsDescription.Languages.Language[i] = new LanguagesLanguage();
                        // Example:
                        // <Language><Default>1</Default><Description>Start</Description><LanguageId>EN</LanguageId></Language>
                        // gives Default 1, description Start and language id EN. A missing child
                        // throws when .Value is read.
                        _ActivityInsDescription.Languages.Language[i].Default = long.Parse(tablesWithColumns.ElementAt(i).Element("Default").Value);
                        _ActivityInsDescription.Languages.Language[i].DescriptionByString = tablesWithColumns.ElementAt(i).Element("Description").Value;
                        _ActivityInsDescription.Languages.Language[i].LanguageIdByString = tablesWithColumns.ElementAt(i).Element("LanguageId").Value;
                    }

                    return _ActivityInsDescription;
                }


            }
            // Both blank input and XML with no Language elements end here with null.
            return null;


        }

        /// <summary>
        /// Escapa las comillas de un valor que se inserta dentro de un literal de cadena VBScript.
        /// </summary>
        private static string EscapeVbString(string pValue)
        {
            // Doubling quotes keeps a value inside a VBScript string literal; for example a"b
            // becomes a""b. Null passes through unchanged.
            return pValue == null ? pValue : pValue.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Gets the end event.
        /// </summary>
        /// <param name="pEndType">Type of the p end.</param>
        /// <returns></returns>
        private static ActivityEvents GetEndEvent(string pEndType, string pEndValues)
        {
            // Only Init gets a condition, holding one robot dispatcher whose script depends on
            // pEndType; End and Due stay empty.
            ActivityEvents oActivityEvents = new ActivityEvents();
            List<Event> oEvents = new List<Event>();
            DispatchersConditions oDispatcherInit = new DispatchersConditions();
            DispatchersConditions oDispatcherDue = new DispatchersConditions();
            DispatchersConditions oDispatcherEnd = new DispatchersConditions();
            List<DispatcherCondition> oDispatcherConditionInits = new List<DispatcherCondition>();
            List<DispatcherCondition> oDispatcherConditionDues = new List<DispatcherCondition>();
            List<DispatcherCondition> oDispatcherConditionEnds = new List<DispatcherCondition>();
            XmlDocument xmlEvent = new XmlDocument();

            string[] pEndValuesArray = null;
            // Only an empty string skips the split. Null is not equal to "", so it reaches Split
            // and throws.
            if (pEndValues != "")
            {
                // The EndLink data is one pipe-separated string. The script below reads fields 0
                // to 8 and field 10, so it needs at least eleven fields or building the script
                // throws IndexOutOfRangeException. For example, "u|usr|pw|org|uo|prf|12|3|45|x|6"
                // gives PngId 12, VersionId 3, ActId 45 and SubProId 6.
                pEndValuesArray = pEndValues.Split(char.Parse("|"));
            }

            #region Init
            // The Init condition always evaluates to True, so the dispatcher runs every time the
            // activity starts.
            DispatcherCondition odispatcherconditionInit = new DispatcherCondition();
            // ConditionId is EventCondition.Evento for every end activity, so both end kinds share
            // one condition id.
            odispatcherconditionInit.ConditionId = (long)EventCondition.Evento;
            // The condition's description text and name are both empty.
            odispatcherconditionInit.Description = PectriCommon.GetDescriptionNode("", "");
            odispatcherconditionInit.EvalCode = new DispatcherConditionEvalCode();
            odispatcherconditionInit.EvalCode.Language = EvalCodeLanguage.VBScript.ToString();
            odispatcherconditionInit.EvalCode.ValueByString = "\r\nFunction EvalCondition\t\r\n        EvalCondition=True\r\nEnd Function";

            odispatcherconditionInit.Dispatchers = new DispatcherConditionDispatchers();
            List<Dispatcher> olstDispatcherInit = new List<Dispatcher>();
            Dispatcher cDispatcherInit = new Dispatcher();
            // Both end kinds use the RBT dispatcher type; only the interface type, the description
            // and the script differ.
            cDispatcherInit.DispatcherTypeByString = EventDispatcherType.RBT.ToString();
            // The end type is lower-cased before comparing, so "EndTerminate" and "endterminate"
            // both choose the history script; any other value chooses the external-process
            // interface.
            if (pEndType.ToLower() == "endterminate") { cDispatcherInit.InterfaceTypeByString = EventInterfaceType.SCRIPT.ToString(); } else { cDispatcherInit.InterfaceTypeByString = EventInterfaceType.EXTERNALPROCESS.ToString(); }
            // Each end activity has exactly one dispatcher, with id 1.
            cDispatcherInit.DispatcherId = 1;
            // The descriptions keep their two leading spaces exactly as written.
            if (pEndType.ToLower() == "endterminate") { cDispatcherInit.DescriptionByString = "  History - Robot Script"; } else { cDispatcherInit.DescriptionByString = "  External Process - Script"; }
            cDispatcherInit.FreeDefinition = new DispatcherFreeDefinition();
            cDispatcherInit.FreeDefinition.RobotScript = new DispatcherFreeDefinitionRobotScript();
            cDispatcherInit.FreeDefinition.RobotScript.Functions = new Functions();
            cDispatcherInit.FreeDefinition.RobotScript.Script = new DispatcherFreeDefinitionRobotScriptScript();
            cDispatcherInit.FreeDefinition.RobotScript.Script.LanguageByString = EvalCodeLanguage.VBScript.ToString();
            // EvalCode starts empty and stays empty unless a branch below sets a script.
            cDispatcherInit.FreeDefinition.RobotScript.Script.EvalCodeByString = "";

            if (pEndType.ToLower() == "endterminate")
            {
                #region Internal History
                // This VBScript is written into the definition exactly as it stands. It reads
                // PngInsId for the current transaction and hands that instance to the history
                // engine.
                string evalCodeScript = @"
Sub Main '//Don't Clear
'------------------------------------------------------------------------------------------
'-- ATENCION: Ud. no debería agregar ni modificar este código !!!
'------------------------------------------------------------------------------------------
'-- Para q el paso a histórico de instancias funcione correctamente verifique lo siguiente:
'--
'-- 1- Asegúrese que EXISTE la base de datos con nombre JalrevikHistorico en el mismo 
'--    servidor donde se encuentra la base de datos de Jalrevik.
'-- 2- Asegúrese que la base de datos de Jalrevik tenga el nombre Jalrevik45.
'-- 3- Si alguno de los nombres no coinciden con los anteriores, Ud. debería pedir soporte
'--    a Jalrevik Support para que le informen los cambios a realizar para que el paso a 
'--    histórico funcione correctamente.
'-- 4- Asegúrese que en el Service Manager se encuentra configurada la entrada History.
'------------------------------------------------------------------------------------------
Dim oHistory
Dim lngPngInsId
lngPngInsId = clng(objJalrevikObpi.AttributeGetValue(TrxId, ""PngInsId"", """"))
Set oHistory = CreateObject(""JalrevikHistory.Engine"")
oHistory.MoveInstanceToHistoric(lngPngInsId)
Set oHistory = nothing
'------------------------------------------------------------------------------------------
'-- ATENCION: Ud. no debería agregar ni modificar este código !!!
'------------------------------------------------------------------------------------------
End Sub";
                // The history script is fixed text with no values spliced in, so every terminating
                // end gets the same script.
                cDispatcherInit.FreeDefinition.RobotScript.Script.EvalCodeByString = evalCodeScript;
                #endregion
            }
            else
            {
                // An EndLink with empty link data gets no remote-end script, and its robot script
                // keeps the empty EvalCode set above.
                if (!string.IsNullOrEmpty(pEndValues))
                {
                    #region External Process - Script End Activity
                    // Fields 0 to 5 go inside VBScript string literals through EscapeVbString.
                    // Fields 6, 7, 8 and 10 are pasted in without quotes, so they must already be
                    // numeric literals. Each call makes a new Guid, so two EndLinks never get the
                    // same script text.
                    string evalCodeScript = @"
                    Sub Main()

' Objects
Dim objEP               'As RbtExtProcess.Engine
Dim objJalrevikOBPI       'As JalrevikOBPI.Engine

' Dispatcher Wizard Data
Dim strWsdlUrl          'As String               ' Url Soap Port
Dim strUsrId            'As String               ' User Id
Dim strUsrPwd           'As String               ' User Pwd
Dim strOrgId            'As String               ' Organization Id
Dim strUOId             'As String               ' UO Id
Dim strPrfId            'As String               ' Profile Id
Dim lngPngId            'As Long                 ' Business Process Id
Dim lngVersionId        'As Long                 ' Version Id
Dim lngSubProId         'As Long                 ' SubProcess Id
Dim lngActId            'As Long                 ' Activity Id
Dim lngTrxId            'As Long                 ' Transacction Id

' Optional Data
Dim oNodePkg            'As MSXML2.IXMLDOMNode   ' Package Node
Dim lngPkgId            'As Long                 ' Package Id
Dim strLanguageId       'As String               ' Language Id

' Trace Data
Dim blnTraceGraphicShow 'As Boolean              ' Shows Graphical Trace
Dim blnTraceTextShow    'As Boolean              ' Shows Text Trace
Dim lngExpiresNumber    'As Long
Dim strExpiresInterval  'As String

' SOAP Proxy Settings
Dim blnUseProxy         'As Boolean
Dim blnUseSSL           'As Boolean
Dim strProxyServer      'As String
Dim strProxyPort        'As String
Dim strProxyUser        'As String
Dim dblTimeOut          'As Double

' datos del contexto
Dim strOrgIdDestino      ' As String              ' id de la organizacion
Dim strUoIdDestino       ' As String              ' id de la uo
Dim strPrfIdDestino     ' As String              ' id del Profile
Dim strUsrIdDestino     ' As String              ' id del usuario

Dim lngPngIdDestino      ' As Long                ' id del proceso de negocios destino
Dim lngVersionIdDestino  ' As Long                ' version del proceso de negocios destino
Dim lngSubProIdDestino   ' As Long                ' subproceso de la actividad seleccionada
Dim lngActIdDestino      ' As Long                ' id de la actividad seleccionada

Dim lngRetPngId      ' As Long                ' id del proceso de negocios destino
Dim lngRetVersionId  ' As Long                ' version del proceso de negocios destino
Dim lngRetSubProId   ' As Long                ' subproceso de la actividad seleccionada
Dim lngRetActId      ' As Long                ' id de la actividad seleccionada


Dim lngInsId      ' As Long                ' id de la instancia activa
Dim lngPngInsId   ' As Long                ' pnginsid de la instancia de origen
Dim strGuid ' As String

  ' ---------------------------------------------------------------
  ' Get TrxId
  ' ---------------------------------------------------------------
  lngTrxId = TrxId  
  ' ---------------------------------------------------------------
  ' Wizard Data
  ' ---------------------------------------------------------------
  strWsdlUrl = """ + EscapeVbString(pEndValuesArray[0]) + @"""
  strUsrId = """ + EscapeVbString(pEndValuesArray[1]) + @"""
  strUsrPwd = """ + EscapeVbString(pEndValuesArray[2]) + @"""
  strOrgId = """ + EscapeVbString(pEndValuesArray[3]) + @"""
  strUOId = """ + EscapeVbString(pEndValuesArray[4]) + @"""
  strPrfId = """ + EscapeVbString(pEndValuesArray[5]) + @"""
  lngPngId = " + pEndValuesArray[6] + @"
  lngVersionId = " + pEndValuesArray[7] + @"
  lngSubProId = " + pEndValuesArray[10] + @"
  lngActId = " + pEndValuesArray[8] + @"
  ' ---------------------------------------------------------------
  ' ---------------------------------------------------------------
  ' Trace Data
  ' ---------------------------------------------------------------
  blnTraceGraphicShow = Falso
  blnTraceTextShow = Falso
  lngExpiresNumber = 0
  strExpiresInterval = """"
  ' ---------------------------------------------------------------
  
  dim objJalrevikOBPIDestino
  Set objJalrevikOBPIDestino = CreateObject(""JalrevikOBPI.Engine"")
  
  lngRetPngId= objJalrevikOBPIDestino.AttributeGetValue(TrxId, ""PngId"")
  lngRetVersionId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, ""VersionId"")
  lngRetSubProId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, ""SubProId"")
  lngRetActId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, ""ActId"")
  
  ' --------------------------------------------------------------------------
  ' datos del proceso intero
  ' --------------------------------------------------------------------------

  lngPngIdDestino = " + pEndValuesArray[6] + @"
  lngVersionIdDestino = " + pEndValuesArray[7] + @"
  lngSubProIdDestino =" + pEndValuesArray[10] + @"
  lngActIdDestino = " + pEndValuesArray[8] + @"
  'strGuid = ""3B275C86AEFE42D081B390B14DBA49EA""  
   strGuid = """ + System.Guid.NewGuid().ToString("N") + @"""  
  
  ' --------------------------------------------------------------------------
  ' obtiene los datos de la instancia
  ' --------------------------------------------------------------------------
  lngInsId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, ""InsId"")
  lngPngInsId = objJalrevikOBPIDestino.AttributeGetValue(TrxId, ""PngInsId"")
  
  strUsrIdDestino = """ + EscapeVbString(pEndValuesArray[1]) + @"""
  strOrgIdDestino = """ + EscapeVbString(pEndValuesArray[3]) + @"""
  strUoIdDestino = """ + EscapeVbString(pEndValuesArray[4]) + @"""
  strPrfIdDestino = """ + EscapeVbString(pEndValuesArray[5]) + @"""
  
  Set objJalrevikOBPI = CreateObject(""JalrevikOBPI.Engine"")
  Set oNodePkg = objJalrevikOBPI.PackageGetOne(lngTrxId)
  strSetAttributes = """"
  lngPkgId = 0
  strLanguageId = """"
  ' ---------------------------------------------------------------
  ' ---------------------------------------------------------------
  ' SOAP Proxy Settings
  ' ---------------------------------------------------------------
  blnUseProxy = Falso
  blnUseSSL = Falso
  strProxyServer = """"
  strProxyPort = """"
  strProxyUser = """"
  strProxyPassword = """"
  dblTimeOut = 0
  ' ---------------------------------------------------------------  
  strSetAttr = SetAttributes(lngRetPngId, lngRetVersionId, lngRetSubProId, lngRetActId, lngInsId, lngPngInsId, strGuid)
  strSetAttributes = strSetAttr
  ' ---------------------------------------------------------------
  ' REMOTE End Activity
  ' ---------------------------------------------------------------
  Set objEP = CreateObject(""RbtExtProcess.Engine"")
  Call objEP.ActivityEnd(strWsdlUrl, strUsrId, strUsrPwd, strOrgId, strUOId, strPrfId, lngPngId, lngVersionId, _
       lngSubProId, lngActId, oNodePkg, strSetAttributes, lngPkgId, strLanguageId, _
       blnUseProxy, blnUseSSL, strProxyServer, strProxyPort, strProxyUser, strProxyPassword, dblTimeOut, _
       blnTraceGraphicShow, blnTraceTextShow, lngExpiresNumber, strExpiresInterval)
  Set objEP = Nothing
  ' ---------------------------------------------------------------
  '- Garbage Collector
  Set objEP = Nothing
  Set objJalrevikOBPI = Nothing
  Set oNodePkg = Nothing

End Sub

Function ReturnNodeMake(plngPngId, plngVersionId, plngSubProId, plngActId, plngInsId, plngPngInsId, pstrGuid)

Dim oNode ' As MSXML2.IXMLDOMNode
Dim oNodeAttibutes' As MSXML2.IXMLDOMNode
Dim oNodeAttibute ' As MSXML2.IXMLDOMNode
  
Set oNode = oXml.xmlMakeElement(""ReturnData"")

  ' crea el nodo de xml
  oXml.xmlMakeAndAddElement oNode, ""PngId"", plngPngId
  oXml.xmlMakeAndAddElement oNode, ""VersionId"", plngVersionId
  oXml.xmlMakeAndAddElement oNode, ""SubProId"", plngSubProId
  oXml.xmlMakeAndAddElement oNode, ""ActId"", plngActId
  oXml.xmlMakeAndAddElement oNode, ""InsId"", plngInsId
  oXml.xmlMakeAndAddElement oNode, ""PngInsId"", plngPngInsId
  oXml.xmlMakeAndAddElement oNode, ""Guid"", pstrGuid

  Set oNodeAttibutes = oXml.xmlMakeAndAddElement(oNode, ""Attibutes"")

  ' retorna el nodo
  ReturnNodeMake = oNode.xml

  '- Garbage Collector - 1 Object/s found/s (6/13/2003 9:31:29 AM)
  Set oNode = Nothing

End Function

' ------------------------------------------------------------------
' User         : Jalrevik Fabrica
' Description  : Setea los atributos para el proceso interno de destino
' ------------------------------------------------------------------
Function SetAttributes(plngPngId, plngVersionId, plngSubProId, plngActId, plngInsId, plngPngInsId, pstrGuid)

Dim strSetAttr     ' As String ' seteo de atributos
Dim strAtrValue    ' As String ' valor del atributo
Dim strAtrIdSource ' As String ' id del atributo de origen
Dim strAtrIdDest   ' As String ' id del atributo de destino

  ' -----------------------------------------------
  ' Datos para el retorno de la instancia al proceso de origen
  ' -----------------------------------------------
  strAtrValue = ReturnNodeMake(plngPngId, plngVersionId, plngSubProId, plngActId, plngInsId, plngPngInsId, pstrGuid)
  strSetAttr = objJalrevikObpi.AttributeSetValueEx(""ReturnData"", """", strSetAttr, strAtrValue, """")
  ' -----------------------------------------------

  ' retorna los atributos a setear
  SetAttributes = strSetAttr

End Function";
                    #endregion

                    // The script copies the current transaction's PngId, VersionId, SubProId,
                    // ActId, InsId and PngInsId, plus the new Guid, into a ReturnData XML
                    // attribute. It then ends the remote activity chosen by fields 6, 7, 10 and 8,
                    // using the connection and identity values in fields 0 to 5.
                    cDispatcherInit.FreeDefinition.RobotScript.Script.EvalCodeByString = evalCodeScript;
                }
            }

            // The execution engine is empty for both end kinds.
            cDispatcherInit.ExtraProperties = new DispatcherExtraProperties();
            cDispatcherInit.ExtraProperties.ExecutionEngineByString = "";
            olstDispatcherInit.Add(cDispatcherInit);
            odispatcherconditionInit.Dispatchers.Dispatcher = olstDispatcherInit.ToArray();
            oDispatcherConditionInits.Add(odispatcherconditionInit);

            // One condition is added just above, so the count is 1 here and the array is assigned.
            if (oDispatcherConditionInits.Count > 0)
            {
                oDispatcherInit.DispatcherCondition = oDispatcherConditionInits.ToArray();
            }

           
            #endregion

            // End and Due keep their DispatchersConditions with no condition array.
            oEvents.Add(new Event { TypeByString = EventType.Init.ToString(), DispatchersConditions = oDispatcherInit });
            oEvents.Add(new Event { TypeByString = EventType.End.ToString(), DispatchersConditions = oDispatcherEnd });
            oEvents.Add(new Event { TypeByString = EventType.Due.ToString(), DispatchersConditions = oDispatcherDue });

            oActivityEvents.Event = oEvents.ToArray();

            oDispatcherInit = null;
            oDispatcherDue = null;
            oDispatcherEnd = null;
            oDispatcherConditionInits = null;
            oDispatcherConditionDues = null;
            oDispatcherConditionEnds = null;
            oEvents = null;
            odispatcherconditionInit = null;
            olstDispatcherInit = null;
            cDispatcherInit = null;

            return oActivityEvents;
        }

        /// <summary>
        /// Gets the activity event.
        /// </summary>
        /// <param name="pActivityEvents">The activity events.</param>
        /// <returns></returns>
        private static ActivityEvents GetActivityEvent(Activities pActivityEvents)
        {
            // The three DispatchersConditions start empty and get arrays only for buckets that
            // received conditions.
            ActivityEvents oActivityEvents = new ActivityEvents();
            List<Event> oEvents = new List<Event>();
            DispatchersConditions oDispatcherInit = new DispatchersConditions();
            DispatchersConditions oDispatcherDue = new DispatchersConditions();
            DispatchersConditions oDispatcherEnd = new DispatchersConditions();
            List<DispatcherCondition> oDispatcherConditionInits = new List<DispatcherCondition>();
            List<DispatcherCondition> oDispatcherConditionDues = new List<DispatcherCondition>();
            List<DispatcherCondition> oDispatcherConditionEnds = new List<DispatcherCondition>();

            DispatcherCondition odispatchercondition;
            List<Dispatcher> olstdispatcher;
            Dispatcher oDispatcher;

            XmlDocument xmlEvent = new XmlDocument();



            // Stays true unless a script task supplies an RBT dispatcher. Only the script-task
            // path reads it.
            bool blncreateEvnInit = true;
            // A null element gives three events with empty buckets.
            if (pActivityEvents != null)
            {
                // Events come from one of two sources. When WWFLaunch is false they come from the
                // per-event XML definitions. When it is true they come only from
                // ScriptTaskDispatchers, and all of them go to the Init event.
                if (pActivityEvents.WWFLaunch == false)
                {
                    // Events with an empty EventDefinition are skipped and add nothing.
                    foreach (ActivityEvent _ActivityEvent in pActivityEvents.ActivityEvents)
                    {
                        #region Generic Dispachers
                        if (!string.IsNullOrEmpty(_ActivityEvent.EventDefinition))
                        {
                            // The same XmlDocument is reloaded for each event, so nothing from the
                            // previous definition remains.
                            xmlEvent.LoadXml(_ActivityEvent.EventDefinition);
                            #region Init
                            odispatchercondition = new DispatcherCondition();
                            // ConditionId must be numeric, and EvalCode must carry a Language
                            // attribute, or parsing throws.
                            odispatchercondition.ConditionId = long.Parse(xmlEvent.SelectSingleNode("DispatcherCondition/ConditionId").InnerText);
                            // The description text comes from the DSL event, not from the XML, and
                            // the name is empty.
                            odispatchercondition.Description = PectriCommon.GetDescriptionNode(_ActivityEvent.Description, "");
                            odispatchercondition.EvalCode = new DispatcherConditionEvalCode();
                            // ConditionId above is read by a path relative to the document, so the
                            // root must be DispatcherCondition. EvalCode is found below any
                            // DispatcherCondition, and the first match is used.
                            odispatchercondition.EvalCode.Language = xmlEvent.SelectSingleNode("//DispatcherCondition/EvalCode").Attributes["Language"].Value;
                            odispatchercondition.EvalCode.ValueByString = xmlEvent.SelectSingleNode("//DispatcherCondition/EvalCode").InnerText;

                            odispatchercondition.Dispatchers = new DispatcherConditionDispatchers();
                            // Each event gets a new dispatcher list, so no two conditions share
                            // dispatchers.
                            olstdispatcher = new List<Dispatcher>();
                            // "//Dispatcher" searches the whole event document, so every
                            // Dispatcher element at any depth becomes part of this one condition.
                            foreach (XmlNode _xDispatcher in xmlEvent.SelectNodes("//Dispatcher"))
                            {
                                oDispatcher = new Dispatcher();
                                // Each Dispatcher element needs DispatcherType, InterfaceType, a
                                // numeric DispatcherId and Description children. A missing one
                                // throws when InnerText is read on null.
                                oDispatcher.DispatcherTypeByString = _xDispatcher.SelectSingleNode("DispatcherType").InnerText;
                                oDispatcher.InterfaceTypeByString = _xDispatcher.SelectSingleNode("InterfaceType").InnerText;
                                oDispatcher.DispatcherId = long.Parse(_xDispatcher.SelectSingleNode("DispatcherId").InnerText);
                                oDispatcher.DescriptionByString = _xDispatcher.SelectSingleNode("Description").InnerText;
                                oDispatcher.FreeDefinition = new DispatcherFreeDefinition();
                                // NTF dispatchers get a fixed notification body, subject and
                                // recipients, not values from the XML. All other types read their
                                // script language, code and execution engine from the XML, and
                                // those nodes must exist.
                                if (oDispatcher.DispatcherTypeByString == "NTF")
                                {
                                    oDispatcher.FreeDefinition.Notification = new DispatcherFreeDefinitionNotification();
                                    // The notification type repeats the dispatcher type text,
                                    // which is NTF on this path.
                                    oDispatcher.FreeDefinition.Notification.TypeByString = oDispatcher.DispatcherTypeByString;
                                    oDispatcher.FreeDefinition.Notification.SignatureByString = "";
                                    oDispatcher.FreeDefinition.Notification.SubjectByString = "Prueba de mail BPMN";
                                    oDispatcher.FreeDefinition.Notification.BodyByString = "Mi primer prueba";
                                    oDispatcher.FreeDefinition.Notification.Priority = "1";
                                    oDispatcher.FreeDefinition.Notification.BCCByString = "";
                                    oDispatcher.FreeDefinition.Notification.CCByString = "notify.cc@notifier.example";
                                    oDispatcher.FreeDefinition.Notification.FromByString = "support@notifier.example";
                                    oDispatcher.FreeDefinition.Notification.ToByString = "notify.to@notifier.example";
                                    oDispatcher.FreeDefinition.Notification.Html = "";
                                    oDispatcher.FreeDefinition.Notification.Attachments = "";
                                    // On this path ExtraProperties is set with an empty execution
                                    // engine.
                                    oDispatcher.ExtraProperties = new DispatcherExtraProperties();
                                    oDispatcher.ExtraProperties.ExecutionEngineByString = "";

                                }
                                else
                                {
                                    oDispatcher.FreeDefinition.RobotScript = new DispatcherFreeDefinitionRobotScript();
                                    oDispatcher.FreeDefinition.RobotScript.Functions = new Functions();
                                    oDispatcher.FreeDefinition.RobotScript.Script = new DispatcherFreeDefinitionRobotScriptScript();
                                    // These paths are relative to the Dispatcher element, so the
                                    // nodes must sit under it in exactly this nesting.
                                    oDispatcher.FreeDefinition.RobotScript.Script.LanguageByString = _xDispatcher.SelectSingleNode("FreeDefinition/RobotScript/Script/Language").InnerText;
                                    oDispatcher.FreeDefinition.RobotScript.Script.EvalCodeByString = _xDispatcher.SelectSingleNode("FreeDefinition/RobotScript/Script/EvalCode").InnerText;
                                    oDispatcher.ExtraProperties = new DispatcherExtraProperties();
                                    oDispatcher.ExtraProperties.ExecutionEngineByString = _xDispatcher.SelectSingleNode("ExtraProperties/ExecutionEngine").InnerText;
                                }
                                olstdispatcher.Add(oDispatcher);
                                oDispatcher = null;
                            }
                            odispatchercondition.Dispatchers.Dispatcher = olstdispatcher.ToArray();
                            olstdispatcher = null;
                            #endregion

                            // The DSL event type picks the event bucket: eventin goes to Init,
                            // eventmiddle to Due and eventout to End, compared case-insensitively.
                            // Any other type is parsed and then dropped.
                            switch (_ActivityEvent.Type.ToLower())
                            {
                                // Example: an event of type EventIn with ConditionId 2 goes to the
                                // Init bucket.
                                case ("eventin"):
                                    oDispatcherConditionInits.Add(odispatchercondition);
                                    break;
                                case ("eventmiddle"):
                                    oDispatcherConditionDues.Add(odispatchercondition);
                                    break;
                                case ("eventout"):
                                    oDispatcherConditionEnds.Add(odispatchercondition);
                                    break;
                                default:
                                    break;
                            }
                            odispatchercondition = null;
                        }
                        #endregion
                    }
                }
                else
                {
                    // With no ScriptTaskDispatchers text, the Init bucket stays empty and no
                    // default end dispatcher is added, because that step sits inside this check.
                    if (!string.IsNullOrEmpty(pActivityEvents.ScriptTaskDispatchers))
                    {

                        // ScriptTaskDispatchers is HTML-decoded before it is parsed as XML, so
                        // entity-encoded markup in the DSL property becomes real elements.
                        xmlEvent.LoadXml(System.Web.HttpUtility.HtmlDecode(pActivityEvents.ScriptTaskDispatchers));

                        // Set again for each node below, so one task's condition never reaches the
                        // next task.
                        string dipatcherCondition = string.Empty;
                        #region Script Task Dispatchers
                        // ScriptTaskDispatcher elements are taken from anywhere in the document,
                        // in document order, and each becomes one Init condition.
                        foreach (XmlNode nd in xmlEvent.SelectNodes("//ScriptTaskDispatcher"))
                        {

                            // Condition is optional. When it is missing, the empty string makes
                            // GetDispachersFromScriptTask use the always-true EvalCondition.
                            dipatcherCondition = nd.SelectSingleNode("Condition") == null ? "" : nd.SelectSingleNode("Condition").InnerText;
                            // Id must parse as long, and Description, Script and Interface must be
                            // present, or this line throws. Only "Business Rule" maps to RUL;
                            // every other interface text becomes RBT.
                            oDispatcherConditionInits.Add(GetDispachersFromScriptTask(long.Parse(nd.SelectSingleNode("Id").InnerText),
                                nd.SelectSingleNode("Description").InnerText, nd.SelectSingleNode("Script").InnerText, nd.SelectSingleNode("Interface").InnerText == "Business Rule" ? "RUL" : "RBT", dipatcherCondition));
                        }

                        // The default "Activity End" dispatcher is added only when no script task
                        // already supplies an RBT dispatcher. Only Dispatcher[0] is checked, which
                        // is enough because GetDispachersFromScriptTask always builds exactly one
                        // dispatcher.
                        for (int iEvn = 0; iEvn < oDispatcherConditionInits.Count; iEvn++)
                        {
                            // Traces: with no script tasks the loop finds nothing, and the default
                            // is added with ConditionId 1. If every task is a Business Rule, the
                            // default is also added. A single task with any other interface stops
                            // it.
                            if (oDispatcherConditionInits[iEvn].Dispatchers.Dispatcher[0].DispatcherTypeByString == "RBT")
                            {
                                blncreateEvnInit = false;
                                break;
                            }
                        }
                        if (blncreateEvnInit)
                        {
                            // The new condition id is the count plus one. With two script tasks
                            // already added, the appended end dispatcher gets ConditionId 3.
                            oDispatcherConditionInits.Add(GetDispachersFromScriptTask(oDispatcherConditionInits.Count + 1,
                                "Activity End", "Sub Main '//Dont Clear\r\n\t                                                                                                                                                    objJalrevikOBPI.ActivityEnd TrxId\r\n                                                                                                                                                    End Sub", "RBT", ""));
                        }
                        #endregion
                    }
                    odispatchercondition = null;
                }
            }



            // A bucket with no conditions leaves DispatcherCondition unset and does not assign an
            // empty array.
            if (oDispatcherConditionInits.Count > 0) { oDispatcherInit.DispatcherCondition = oDispatcherConditionInits.ToArray(); }
            if (oDispatcherConditionDues.Count > 0) { oDispatcherDue.DispatcherCondition = oDispatcherConditionDues.ToArray(); }
            if (oDispatcherConditionEnds.Count > 0) { oDispatcherEnd.DispatcherCondition = oDispatcherConditionEnds.ToArray(); }

            // Every builder in this class emits the three events in the same order: Init, End,
            // Due.
            oEvents.Add(new Event { TypeByString = EventType.Init.ToString(), DispatchersConditions = oDispatcherInit });
            oEvents.Add(new Event { TypeByString = EventType.End.ToString(), DispatchersConditions = oDispatcherEnd });
            oEvents.Add(new Event { TypeByString = EventType.Due.ToString(), DispatchersConditions = oDispatcherDue });

            // The events array always holds Init, End and Due, even when every bucket is empty.
            oActivityEvents.Event = oEvents.ToArray();

            xmlEvent = null;
            oDispatcherInit = null;
            oDispatcherDue = null;
            oDispatcherEnd = null;
            oDispatcherConditionInits = null;
            oDispatcherConditionDues = null;
            oDispatcherConditionEnds = null;
            oEvents = null;

            return oActivityEvents;
        }
        /// <summary>
        /// Wraps one script in a condition that holds one VBScript dispatcher with id 1 and the
        /// SCRIPT interface.
        /// </summary>
        private static DispatcherCondition GetDispachersFromScriptTask(long piDispacherId, string pszDispacherDescription, string pszDispacherEvalCode, string pszDispacherType, string pszCondition)
        {
            // ConditionId is the caller's id: the script task's Id, or the count plus one for the
            // default end dispatcher.
            DispatcherCondition oAActivityEvents = new DispatcherCondition();
            oAActivityEvents.ConditionId = piDispacherId;
            oAActivityEvents.Description = PectriCommon.GetDescriptionNode("", pszDispacherDescription);
            oAActivityEvents.EvalCode = new DispatcherConditionEvalCode();
            oAActivityEvents.EvalCode.Language = EvalCodeLanguage.VBScript.ToString();
            if (string.IsNullOrEmpty(pszCondition))
            {
                // With no condition text, the dispatcher always runs.
                oAActivityEvents.EvalCode.ValueByString = "Function EvalCondition" + "\r\n" + "\tEvalCondition=True" + "\r\n" + "End Function";
            }
            else
            {
                // A supplied condition is stored as it is, without the wrapper function that the
                // empty case writes.
                oAActivityEvents.EvalCode.ValueByString = pszCondition;
            }
            oAActivityEvents.Dispatchers = new DispatcherConditionDispatchers();

            List<Dispatcher> olstDispatcher = new List<Dispatcher>();
            Dispatcher oDispatcher = new Dispatcher();
            // The dispatcher type is RUL or RBT, as the caller chose; the interface type is SCRIPT
            // either way.
            oDispatcher.DispatcherTypeByString = pszDispacherType;
            oDispatcher.InterfaceTypeByString = EventInterfaceType.SCRIPT.ToString();
            // Every condition built here has dispatcher id 1, so conditions are told apart by
            // ConditionId.
            oDispatcher.DispatcherId = 1;
            oDispatcher.DescriptionByString = pszDispacherDescription;
            oDispatcher.FreeDefinition = new DispatcherFreeDefinition();
            oDispatcher.FreeDefinition.RobotScript = new DispatcherFreeDefinitionRobotScript();
            oDispatcher.FreeDefinition.RobotScript.Functions = new Functions();
            oDispatcher.FreeDefinition.RobotScript.Script = new DispatcherFreeDefinitionRobotScriptScript();
            oDispatcher.FreeDefinition.RobotScript.Script.LanguageByString = EvalCodeLanguage.VBScript.ToString();
            // The script text is stored unchanged as the robot script's code.
            oDispatcher.FreeDefinition.RobotScript.Script.EvalCodeByString = pszDispacherEvalCode;
            oDispatcher.ExtraProperties = new DispatcherExtraProperties();
            oDispatcher.ExtraProperties.ExecutionEngineByString = "";

            olstDispatcher.Add(oDispatcher);
            oDispatcher = null;
            oAActivityEvents.Dispatchers.Dispatcher = olstDispatcher.ToArray();
            olstDispatcher = null;

            return oAActivityEvents;
        }
        #endregion

    }
}
