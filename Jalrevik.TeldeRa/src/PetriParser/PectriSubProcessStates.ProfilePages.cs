/*
 * Fills the state and activity arrays of SubProcess profile objects from Petri net states and from
 * designer diagram shapes. CreateLstPetriStatesPage pairs each subprocess with the states whose
 * GUID text equals its own. For each such state that no subprocess points to through
 * SubProcessStateId, it adds a state entry with one numbered condition per condition of the source
 * state. CreateLstTransictionPage walks the workflow shapes, picks a branch by exact runtime type,
 * and sends each shape to every subprocess whose GUID text equals the shape's AndGuid. Task, end
 * link and end terminate shapes add an activity entry, while OR and AND condition shapes add a
 * state entry whose conditions come from the matching initial state. Every merge copies the
 * subprocess's current array into a list, appends only when no entry with the same id is there,
 * and writes a new array back, so the first entry for an id is kept and never duplicated.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Litle.MS.BPM.Designer.Entities;
using Elrevio.LorneZa.Helpers.Compression;
using DesignerAttributes = JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using DesignerProfiles = JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;

namespace Jalrevik.TeldeRa.PetriParser
{
    /// <summary>
    /// 	Pectri Parser
    /// </summary>
    public static class PectriSubProcessStates
    {
        //Lista para pasar los estados al profile
        public static void CreateLstPetriStatesPage(List<State> _lstState, List<SubProcess> _lstSubProcess)
        {

            // Nested loops: subprocesses outside, every state inside, so the work grows with
            // subprocess count times state count. A state whose GUID matches several subprocesses
            // gets an entry in each of them.
            foreach (SubProcess _subprocess in _lstSubProcess)
            {
                #region SubProcessStates
                // List.ForEach with an anonymous delegate; the delegate only reads _lstState and
                // _lstSubProcess, so iterating and searching them here does not change either
                // list.
                _lstState.ForEach
                (
                    delegate(State _state)
                   {
                       // Pairing compares the ToString forms of both GUID properties, so both
                       // sides must format their ids the same way to match.
                       if (_state.GUID.ToString() == _subprocess.GUID.ToString())
                       {
                           // States is created on the first match even if the state is skipped
                           // further down, so every matched subprocess leaves with a non-null
                           // States.
                           if (_subprocess.States == null)
                           {
                               _subprocess.States = new SubProcessStates();
                           }
                           // Arrays can't grow, so the existing State array is copied into a list
                           // (empty if none), extended, and written back as a new array.
                           List<SubProcessStatesState> _lstSubProcessStatesState = new List<SubProcessStatesState>();
                           SubProcessStatesState _SubProcessStatesState = new SubProcessStatesState();
                           if (_subprocess.States.State != null)
                           {
                               _lstSubProcessStatesState = _subprocess.States.State.ToList();
                           }
                           _SubProcessStatesState.SttId = _state.SttId;
                           _SubProcessStatesState.Conditions = new SubProcessStatesStateConditions();
                           List<SubProcessStatesStateConditionsCondition> _SubPStatesStateCondCondition = new List<SubProcessStatesStateConditionsCondition>();
                           // Picks the first state in _lstState with this SttId. Because _state
                           // itself is in that list, the result is _state or an earlier entry
                           // sharing its id, and that entry's conditions are the ones counted.
                           State _SttCondition = _lstState.Find(delegate(State _stt) { return _stt.SttId == _state.SttId; });
                           if (_SttCondition != null)
                           {
                               // A state that some subprocess references through SubProcessStateId
                               // is left out entirely here: no entry is added to this subprocess
                               // for it.
                               SubProcess _SubSttExist = _lstSubProcess.Find(delegate(SubProcess _Subpro) { return _Subpro.SubProcessStateId == _SttCondition.SttId; });
                               if (_SubSttExist == null)
                               {
                                   // Builds placeholder conditions numbered from 1, one per source
                                   // condition. A state with 3 conditions yields ConditionIds 1, 2
                                   // and 3, and an empty array yields none. The source Conditions
                                   // and Condition must both be non-null for this loop to run.
                                   for (int i = 1; i <= _SttCondition.Conditions.Condition.Length; i++)
                                   {
                                       SubProcessStatesStateConditionsCondition _SubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
                                       _SubProcessStatesStateConditionsCondition.ConditionId = i;
                                       _SubPStatesStateCondCondition.Add(_SubProcessStatesStateConditionsCondition);
                                       _SubProcessStatesStateConditionsCondition = null;

                                   }
                                   _SubProcessStatesState.Conditions.Condition = _SubPStatesStateCondCondition.ToArray();
                                   // Duplicates are judged by SttId alone. If the subprocess
                                   // already holds that id, the new entry and its freshly built
                                   // conditions are dropped and the earlier entry's conditions
                                   // stay.
                                   SubProcessStatesState _sttFound = _lstSubProcessStatesState.Find(delegate(SubProcessStatesState _sttExist) { return _sttExist.SttId == _SubProcessStatesState.SttId; });
                                   if (_sttFound == null)
                                   {
                                       _lstSubProcessStatesState.Add(_SubProcessStatesState);
                                   }
                                   _sttFound = null;
                                   // The array is written back even when nothing was added,
                                   // replacing it with a copy of the same entries.
                                   _subprocess.States.State = _lstSubProcessStatesState.ToArray();
                                   _SubProcessStatesState = null;
                                   _lstSubProcessStatesState = null;
                               }
                           }
                       }
                   }
                 );
                #endregion
            }
        }
        public static void CreateLstPetriActivitiesPage(List<Activity> lstActivity, List<SubProcess> lstSubProcess)
        {

        }
        public static void CreateLstPetriSubProcessesPage(List<SubProcess> lstSubProcess)
        {
        }
        public static void CreateLstPetriStartPages(List<State> lstInitialState, List<Start> lstInitial)
        {
        }
        /// <summary>
        ///     Despues de crear las actividades y actividades que generan subprocesos, los stados de los subprocesos 
        ///     y de los que no generan eventos
        ///     Se crea el objeto estatico de todos los estados
        ///     Se crea el profile de las actividades que no generan subprocesso y especifica por cusa de que estado no puede correr
        /// </summary>
        /// <param name="lstActivityPage"></param>
        /// <param name="lstSubProcessPage"></param>
        /// <param name="lstInitialStatePage"></param>
        /// <param name="lstFinalStatePage"></param>
        /// <param name="_dataWorkflowLines"></param>
        /// <param name="_subprocessExistRef"></param>
        public static void CreateLstTransictionPage
        (
            List<Activity> lstActivityPage,
            List<SubProcess> lstSubProcessPage,
            List<State> lstInitialStatePage,
            List<State> lstFinalStatePage,
            List<WorkflowLines> _dataWorkflowLines,
            ref SubProcess _subprocessExistRef
          
        )
        {
            #region Transiciones

            // The foreach casts each WorkflowLines item to ShapeElement; an item that is not a
            // ShapeElement throws InvalidCastException at this point.
            foreach (ShapeElement shape in _dataWorkflowLines)
            {

                // The checks below compare exact runtime types, so a subclass of any listed shape
                // type matches none of them. The ifs are not chained with else, but a given type
                // can match at most one of them.
                Type currentType = shape.GetType();

                if (currentType == typeof(TaskType))
                {
                    TaskType TaskActivity = (TaskType)shape;

                    // Tasks without any Inplace entry add nothing.
                    if (TaskActivity.Inplace != null && TaskActivity.Inplace.Count > 0)
                    {

                        // Indexing [1] after Split('_') requires the table name to contain an
                        // underscore; otherwise IndexOutOfRangeException is thrown and the whole
                        // pass stops.
                        string[] _Elem = TaskActivity.Inplace.Table._named.Split('_');

                        string numero = _Elem[1];

                        string name = TaskActivity.Inplace.Table._named;

                        string dbInplace = TaskActivity.Inplace.Table.ToString();

                        // For tasks, the activity id and the owning subprocess's GUID are read
                        // from the underlying model element rather than from the shape.
                        Activities _ActivityDSL = (Activities)TaskActivity.ModelElement;

                        lstSubProcessPage.ForEach
                        (
                              delegate(SubProcess _Subprocess)
                              {
                                  // AndGuid is a string compared with the subprocess's GUID text,
                                  // so it must use the same format as GUID.ToString to match.
                                  if (_Subprocess.GUID.ToString() == _ActivityDSL.AndGuid)
                                  {
                                      List<SubProcessActivitiesActivity> _lstActivitys = new List<SubProcessActivitiesActivity>();
                                      SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                                      // Like the EndTerminate and condition branches, this one
                                      // creates Activities when it is null.
                                      if (_Subprocess.Activities == null) { _Subprocess.Activities = new SubProcessActivities(); }
                                      if (_Subprocess.Activities.Activity != null) { _lstActivitys = _Subprocess.Activities.Activity.ToList(); }
                                      _SubProcessActivitiesActivity.ActId = _ActivityDSL.IdActPetri;
                                      // An ActId already in the subprocess is not added again, so
                                      // a task reached through several lines contributes one
                                      // entry.
                                      SubProcessActivitiesActivity _actExist = _lstActivitys.Find(delegate(SubProcessActivitiesActivity _a) { return _a.ActId == _SubProcessActivitiesActivity.ActId; });
                                      if (_actExist == null)
                                      { _lstActivitys.Add(_SubProcessActivitiesActivity); }
                                      _actExist = null;
                                      _Subprocess.Activities.Activity = _lstActivitys.ToArray();
                                      _SubProcessActivitiesActivity = null;
                                      _lstActivitys = null;
                                  }
                              }
                        );
                    }


                }

                // Builds an EndLink only to read its Type, which is the same as typeof(EndLink);
                // EndLink therefore needs an accessible parameterless constructor.
                if (currentType == new EndLink().GetType())
                {

                    // End links carry IdActPetri and AndGuid on the shape itself and, unlike
                    // tasks, are not gated by an Inplace check.
                    EndLink _ActivityDSL = (EndLink)shape;
                    // The same underscore requirement on Table._named applies here, and Table must
                    // be non-null.
                    string[] _Elem = _ActivityDSL.Table._named.Split('_');
                    string numero = _Elem[1];
                    string name = _ActivityDSL.Table._named;
                    string dbInplace = _ActivityDSL.Table.ToString();

                    lstSubProcessPage.ForEach
                    (
                          delegate(SubProcess _Subprocess)
                          {


                              // Each matched end link becomes an activity entry keyed by its
                              // IdActPetri, merged the same way as task activities.
                              if (_Subprocess.GUID.ToString() == _ActivityDSL.AndGuid)
                              {
                                  List<SubProcessActivitiesActivity> _lstActivitys = new List<SubProcessActivitiesActivity>();
                                  SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                                  // As in the task branch, a missing Activities object is
                                  // created first.
                                  if (_Subprocess.Activities == null) { _Subprocess.Activities = new SubProcessActivities(); }
                                  if (_Subprocess.Activities.Activity != null) { _lstActivitys = _Subprocess.Activities.Activity.ToList(); }
                                  _SubProcessActivitiesActivity.ActId = _ActivityDSL.IdActPetri;
                                  SubProcessActivitiesActivity _actExist = _lstActivitys.Find(delegate(SubProcessActivitiesActivity _a) { return _a.ActId == _SubProcessActivitiesActivity.ActId; });
                                  if (_actExist == null)
                                  { _lstActivitys.Add(_SubProcessActivitiesActivity); }
                                  _actExist = null;
                                  _Subprocess.Activities.Activity = _lstActivitys.ToArray();
                                  _SubProcessActivitiesActivity = null;
                                  _lstActivitys = null;

                              }

                          }
                    );
                }
                // End terminations are merged the same way as end links.
                if (currentType == new EndTerminate().GetType())
                {

                    EndTerminate _ActivityDSL = (EndTerminate)shape;

                    string[] _Elem = _ActivityDSL.Table._named.Split('_');

                    string numero = _Elem[1];

                    string name = _ActivityDSL.Table._named;

                    string dbInplace = _ActivityDSL.Table.ToString();

                    lstSubProcessPage.ForEach
                    (
                          delegate(SubProcess _Subprocess)
                          {


                              if (_Subprocess.GUID.ToString() == _ActivityDSL.AndGuid)
                              {
                                  // Here Activities is ensured before the working list is built.
                                  // The order differs from the other activity branches, but the
                                  // result is the same.
                                  if (_Subprocess.Activities == null) { _Subprocess.Activities = new SubProcessActivities(); }
                                  List<SubProcessActivitiesActivity> _lstActivitys = new List<SubProcessActivitiesActivity>();
                                  SubProcessActivitiesActivity _SubProcessActivitiesActivity = new SubProcessActivitiesActivity();
                                  if (_Subprocess.Activities.Activity != null) { _lstActivitys = _Subprocess.Activities.Activity.ToList(); }
                                  _SubProcessActivitiesActivity.ActId = _ActivityDSL.IdActPetri;
                                  SubProcessActivitiesActivity _actExist = _lstActivitys.Find(delegate(SubProcessActivitiesActivity _a) { return _a.ActId == _SubProcessActivitiesActivity.ActId; });
                                  if (_actExist == null)
                                  { _lstActivitys.Add(_SubProcessActivitiesActivity); }
                                  _actExist = null;
                                  _Subprocess.Activities.Activity = _lstActivitys.ToArray();
                                  _SubProcessActivitiesActivity = null;
                                  _lstActivitys = null;

                              }

                          }
                    );


                }
                // OR conditions add a state entry rather than an activity, keyed by the shape's
                // IdSttPetri.
                if (currentType == new ConditionOR().GetType())
                {

                    ConditionOR _ConditionORDSL = (ConditionOR)shape;
                    lstSubProcessPage.ForEach
                    (
                          delegate(SubProcess _Subprocess)
                          {


                              if (_Subprocess.GUID.ToString() == _ConditionORDSL.AndGuid)
                              {

                                  // Both containers are created, so a subprocess matched here
                                  // leaves with non-null Activities and States even if no state is
                                  // added.
                                  if (_Subprocess.Activities == null) { _Subprocess.Activities = new SubProcessActivities(); }
                                  if (_Subprocess.States == null) { _Subprocess.States = new SubProcessStates(); }
                                  List<SubProcessStatesState> _lstSubProcessStatesState = new List<SubProcessStatesState>();
                                  SubProcessStatesState _SubProcessStatesState = new SubProcessStatesState();

                                  if (_Subprocess.States.State != null) { _lstSubProcessStatesState = _Subprocess.States.State.ToList(); }
                                  _SubProcessStatesState.SttId = _ConditionORDSL.IdSttPetri;
                                  _SubProcessStatesState.Conditions = new SubProcessStatesStateConditions();
                                  List<SubProcessStatesStateConditionsCondition> _SubPStatesStateCondCondition = new List<SubProcessStatesStateConditionsCondition>();
                                  // Conditions come only from lstInitialStatePage. A condition
                                  // shape whose IdSttPetri has no entry there adds nothing,
                                  // although the containers above have already been created.
                                  State _SttCondition = lstInitialStatePage.Find(delegate(State _stt) { return _stt.SttId == _ConditionORDSL.IdSttPetri; });
                                  //si esta como condicion el estado , esque se agrega como un condicion nueva 
                                  if (_SttCondition != null)
                                  {
                                      // Only the count of source conditions carries over, not
                                      // their contents. For example, an initial state with 2
                                      // conditions gives new conditions with ConditionIds 1 and 2
                                      // and nothing else set.
                                      for (int i = 1; i <= _SttCondition.Conditions.Condition.Length; i++)
                                      {
                                          SubProcessStatesStateConditionsCondition _SubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
                                          _SubProcessStatesStateConditionsCondition.ConditionId = i;
                                          _SubPStatesStateCondCondition.Add(_SubProcessStatesStateConditionsCondition);
                                          _SubProcessStatesStateConditionsCondition = null;
                                      }
                                      _SubProcessStatesState.Conditions.Condition = _SubPStatesStateCondCondition.ToArray();
                                      // The first entry for an SttId wins; a later shape with the
                                      // same id leaves the existing entry and its conditions
                                      // unchanged.
                                      SubProcessStatesState _sttFound = _lstSubProcessStatesState.Find(delegate(SubProcessStatesState _sttExist) { return _sttExist.SttId == _SubProcessStatesState.SttId; });
                                      if (_sttFound == null)
                                      {
                                          _lstSubProcessStatesState.Add(_SubProcessStatesState);
                                      }
                                      _sttFound = null;
                                      // The new array replaces the old one even when _sttFound was
                                      // non-null and nothing was appended.
                                      _Subprocess.States.State = _lstSubProcessStatesState.ToArray();
                                      _SubProcessStatesState = null;
                                      _lstSubProcessStatesState = null;
                                  }
                              }

                          }
                    );
                }
                // AND conditions follow the OR branch step for step, except that Activities is not
                // created.
                if (currentType == new ConditionAND().GetType())
                {

                    ConditionAND _ConditionAndDSL = (ConditionAND)shape;
                    lstSubProcessPage.ForEach
                    (
                          delegate(SubProcess _Subprocess)
                          {


                              if (_Subprocess.GUID.ToString() == _ConditionAndDSL.AndGuid)
                              {

                                  // Only States is ensured here; Activities stays null if it was
                                  // null before.
                                  if (_Subprocess.States == null) { _Subprocess.States = new SubProcessStates(); }
                                  List<SubProcessStatesState> _lstSubProcessStatesState = new List<SubProcessStatesState>();
                                  SubProcessStatesState _SubProcessStatesState = new SubProcessStatesState();

                                  if (_Subprocess.States.State != null) { _lstSubProcessStatesState = _Subprocess.States.State.ToList(); }
                                  _SubProcessStatesState.SttId = _ConditionAndDSL.IdSttPetri;
                                  _SubProcessStatesState.Conditions = new SubProcessStatesStateConditions();
                                  List<SubProcessStatesStateConditionsCondition> _SubPStatesStateCondCondition = new List<SubProcessStatesStateConditionsCondition>();
                                  // The same lookup in lstInitialStatePage as the OR branch, by
                                  // this shape's IdSttPetri.
                                  State _SttCondition = lstInitialStatePage.Find(delegate(State _stt) { return _stt.SttId == _ConditionAndDSL.IdSttPetri; });
                                  //si esta como condicion el estado , esque se agrega como un condicion nueva 
                                  if (_SttCondition != null)
                                  {
                                      // Numbering again runs from 1 to the source condition count;
                                      // zero source conditions give an entry with an empty
                                      // Condition array.
                                      for (int i = 1; i <= _SttCondition.Conditions.Condition.Length; i++)
                                      {
                                          SubProcessStatesStateConditionsCondition _SubProcessStatesStateConditionsCondition = new SubProcessStatesStateConditionsCondition();
                                          _SubProcessStatesStateConditionsCondition.ConditionId = i;
                                          _SubPStatesStateCondCondition.Add(_SubProcessStatesStateConditionsCondition);
                                          _SubProcessStatesStateConditionsCondition = null;
                                      }
                                      _SubProcessStatesState.Conditions.Condition = _SubPStatesStateCondCondition.ToArray();
                                      // OR and AND entries share one SttId space. If an OR and an
                                      // AND shape carry the same IdSttPetri for one subprocess,
                                      // only the shape that comes first in _dataWorkflowLines
                                      // produces an entry.
                                      SubProcessStatesState _sttFound = _lstSubProcessStatesState.Find(delegate(SubProcessStatesState _sttExist) { return _sttExist.SttId == _SubProcessStatesState.SttId; });
                                      if (_sttFound == null)
                                      {
                                          _lstSubProcessStatesState.Add(_SubProcessStatesState);
                                      }
                                      _sttFound = null;
                                      _Subprocess.States.State = _lstSubProcessStatesState.ToArray();
                                      _SubProcessStatesState = null;
                                      _lstSubProcessStatesState = null;
                                  }

                              }

                          }
                    );
                }

            }

            #endregion
        }

    }
}
