/*
 * Turns the relations read from TeldeRa designer models into the state, subprocess and activity
 * links of a BusinessProcess, and loads subprocess models from the file names held in a
 * Subprocess's Rules. ProcessOutputRelation works out which element types sit on each side of an
 * output relation, finds a condition id in the preceding element's state, and passes the ids to
 * the helper methods of this partial class. GetStatesFromRelationInputFromSubproces walks the
 * OutputEntity elements of a subprocess Store and, by the kind prefix of each PreviousId, calls
 * the activity, OR or closing-AND handler. The conversion methods change the BusinessProcess
 * passed by reference, often by assigning a rebuilt array such as States.State. Each model loader
 * builds its own Store: GetModelFromSubprocess and GetModelOutputFromSubprocess leave it open with
 * the returned model, while GetInsideConditionFromSubprocess disposes it and keeps only a string.
 */
using Microsoft.VisualStudio.Modeling;
using System.Collections.Generic;
using System.Linq;
using System.Security;
namespace Jalrevik.TeldeRa.PetriParser
{
    /// <summary>
    /// Métodos estáticos que permiten realizar la conversión de DesignerParsers a DesignerProfile
    /// respecto a las Subproceses y Estados 
    /// </summary>
    public static partial class PectriSubProcessStates
    {

        /// <summary>
        /// Método que permite convertir los objetos de InputEntityReferencesRules en States relacionados a las condiciones
        /// cuando estas son el antecedente de la relación y el consecuente son tareas y el elemento de inicio de la relación del input
        /// es una condición AND de cierre.
        /// </summary>
        /// <param name="pInputEntityReferencesActivities">InputEntityReferencesRules que contiene el listado de referencias entre INPUTENTITY y Activities</param>
        /// <param name="pGuidPreviousCondition">Guid Origen</param>
        /// <param name="pBusinessProcess">Referencia a la BusinessProcess</param>
        /// <param name="pSttId">Último identificador de la lista de estados</param>
        /// <param name="pANDActId">AND id del cierre</param>
        /// <param name="pszInsideCondition">Inside Condition</param>
        public static void GetStatesFromRelationInputFromConditionANDCierre(InputEntityReferencesActivities pInputEntityReferencesActivities,
                                                                    string pGuidPreviousCondition,
                                                                    ref BusinessProcess pBusinessProcess,
                                                                    long pSttId,
                                                                    long pANDActId,
                                                                    string pszInsideCondition)
        {
            //Buscamos entre los estados, si existe un estado de origen con el Id de la condición AND origen
            List<State> tmoLstStates = pBusinessProcess.States.State.ToList();
            // lstState is the existing state whose SttId equals the relation's IdSttPetri, or null
            // if there is none; only that null case makes the method create a new state at the
            // end.
            State lstState = tmoLstStates.Find(_Stt => _Stt.SttId == pInputEntityReferencesActivities.IdSttPetri);
            List<SubProcess> LstSubPro = pBusinessProcess.SubProcesses.SubProcess.ToList();
            SubProcess lstSubPro = LstSubPro.Find(_SubPro => _SubPro.SubProId == pInputEntityReferencesActivities.IdSubProPetri);
            // Finds the activity whose ActId equals pANDActId, the closing AND's activity, and
            // rewrites what follows it; every other activity is left as it is.
            pBusinessProcess.Activities.Activity.ToList().ForEach(_Act =>
            {
                if (_Act.ActId == pANDActId)
                {
                    // The activity side's InsideCondition decides the link: if it holds the
                    // character 'A', the AND activity points to the state IdSttPetri; if it is
                    // null, empty or has no 'A', it points to the subprocess IdSubProPetri. For
                    // example, "A1" takes this branch and "" takes the else branch.
                    if (!string.IsNullOrEmpty(pInputEntityReferencesActivities.Activities.InsideCondition) && pInputEntityReferencesActivities.Activities.InsideCondition.Contains('A'))
                    {
                        // Both PosSubProcesses and PosStates are replaced, so any links set on
                        // this activity before are dropped and it keeps one following state and an
                        // empty subprocess set.
                        _Act.PosSubProcesses = new ActivityPosSubProcesses();
                        List<ActivityPosStatesState> _lstActivityPostStatesState = new List<ActivityPosStatesState>();
                        ActivityPosStatesState _ActivityPostStatesState = new ActivityPosStatesState();
                        _Act.PosStates = new ActivityPosStates();
                        _ActivityPostStatesState.SttId = pInputEntityReferencesActivities.IdSttPetri;
                        _lstActivityPostStatesState.Add(_ActivityPostStatesState);
                        // ToArray copies the one-entry list into the activity, so setting the
                        // locals to null afterwards does not touch the stored links.
                        _Act.PosStates.State = _lstActivityPostStatesState.ToArray();
                        _lstActivityPostStatesState = null;
                        _ActivityPostStatesState = null;
                    }
                    else
                    {
                        // The mirror case: PosStates is reset to an empty node and PosSubProcesses
                        // gets a single entry holding IdSubProPetri.
                        _Act.PosStates = new ActivityPosStates();
                        List<ActivityPosSubProcessesSubProcess> _lstActivityPosSubProcesses = new List<ActivityPosSubProcessesSubProcess>();
                        ActivityPosSubProcessesSubProcess _ActivityPosSubProcesses = new ActivityPosSubProcessesSubProcess();
                        _Act.PosSubProcesses = new ActivityPosSubProcesses();
                        _ActivityPosSubProcesses.SubProId = pInputEntityReferencesActivities.IdSubProPetri;
                        _lstActivityPosSubProcesses.Add(_ActivityPosSubProcesses);
                        _Act.PosSubProcesses.SubProcess = _lstActivityPosSubProcesses.ToArray();
                        _ActivityPosSubProcesses = null;
                        _lstActivityPosSubProcesses = null;
                    }
                }
            });

            //Si no existe, se crea un state nuevo, con referencia a la tarea de salida, 
            //además se referencia la condición AND al estado nuevo que se crea
            if (lstState == null)
            {
                //Procesamos la actividad a Estados
                CreateStateSubProFromActivityActityOutputRelation(ref pBusinessProcess, pANDActId,
                                                                    pInputEntityReferencesActivities.Activities.IdActPetri,
                                                                    pInputEntityReferencesActivities.Activities.InsideCondition,
                                                                    pInputEntityReferencesActivities.Activities.AndGuid,
                                                                    pInputEntityReferencesActivities.IdSttPetri,
                                                                    pInputEntityReferencesActivities.IdSubProPetri,
                                                                    pInputEntityReferencesActivities.Activities.Id.ToString(),
                                                                    pInputEntityReferencesActivities.InputEntity.Id.ToString(),
                                                                    null,null);
            }
        }


        /// <summary>
        /// Método que permite convertir los objetos de InputEntityReferencesRules en States relacionados a condiciones AND
        /// cuando estas son el antecedente de la relación y el consecuente son subprocesos respecto a relaciones de Input y Subproceso
        /// Se recorre el listado de Output y si depende de una condición AND entonces hay que comparar con el listado de Estados que se recibe
        /// </summary>
        /// <param name="pInputEntityReferencesActivities">InputEntityReferencesRules que contiene el listado de referencias entre INPUTENTITY y Activities</param>
        /// <param name="pGuidPreviousSubProcess">Guid Origen</param>
        /// <param name="pGuidSubProcess">Guid Destino</param>
        /// <param name="pBusinessProcess">Referencia a la BusinessProcess</param>
        /// <param name="pSttId">Estado relacionado con la Condición AND</param>
        /// <param name="pStore">Store con los elementos del modelo del SubProceso relacionado con la condición AND</param>
        public static void GetStatesFromRelationInputFromSubproces(InputEntityReferencesActivities pInputEntityReferencesActivities,
                                                                    string pGuidPreviousSubProcess, 
                                                                    Subprocess pGuidSubProcess,
                                                                    ref BusinessProcess pBusinessProcess,
                                                                    long pSttId,
                                                                    Store pStore)
        {

            List<Activity> lstActivities = pBusinessProcess.Activities.Activity.ToList();
            // lstStates is a working copy of the state array; each "activities" output appends one
            // state to it and writes the whole list back to States.State.
            List<State> lstStates = pBusinessProcess.States.State.ToList();
            List<Activity> lstActivity;
            List<State> lstState;
            string[] arrray;
            // Every OutputEntity in the subprocess Store is handled on its own, in the order the
            // directory returns them.
            foreach (Jalrevik.TeldeRa.OutputEntity tmpCond in pStore.ElementDirectory.FindElements<Jalrevik.TeldeRa.OutputEntity>(false))
            {
                // PreviousId is read as text before the first '^', split on '|': item 0 names the
                // element kind and item 2 holds its GUID; item 1 is not read. For example
                // "ConditionOR|x|<guid>^y" gives the kind "ConditionOR".
                string _id = tmpCond.PreviousId.Split('^')[0];
                arrray = _id.Split('|');
                // The kind is lowercased, so "ConditionOR" and "conditionor" match the same case;
                // any other kind falls to default and the output is skipped.
                switch(arrray[0].ToLower())
                {
                    case "activities":
                        // The GUID from item 2 is looked up in the same Store and cast to the
                        // expected type; text that is not a GUID makes the Guid constructor throw
                        // FormatException, and an element of another type makes the cast throw.
                        Jalrevik.TeldeRa.Activities tmpCondActivities = (Jalrevik.TeldeRa.Activities)pStore.ElementDirectory.FindElement(new System.Guid(arrray[2]));
                        // The state built for the preceding activity is added to the working list,
                        // and the array is reassigned at once so the BusinessProcess holds it
                        // before the next output is read.
                        lstStates.Add(GetStatesFromRelationInputFromActivity(pInputEntityReferencesActivities, tmpCondActivities.Id.ToString(), ref pBusinessProcess,"EREL"));
                        pBusinessProcess.States.State = lstStates.ToArray();
                        break;
                    case "conditionor":
                        Jalrevik.TeldeRa.ConditionOR tmpCondOr = (Jalrevik.TeldeRa.ConditionOR)pStore.ElementDirectory.FindElement(new System.Guid(arrray[2]));
                        // The OR handler receives the OR's own state id as the state to link,
                        // together with its element GUID as text.
                        GetStatesFromRelationInputFromConditionOR(pInputEntityReferencesActivities, tmpCondOr.Id.ToString(), ref pBusinessProcess, tmpCondOr.IdSttPetri);
                        break;
                    case "conditionand":
                        Jalrevik.TeldeRa.ConditionAND tmpCondand = (Jalrevik.TeldeRa.ConditionAND)pStore.ElementDirectory.FindElement(new System.Guid(arrray[2]));
                        // The closing-AND handler receives the AND element's state id, its
                        // activity id and its inside condition, so the AND activity can be pointed
                        // at that state or subprocess.
                        GetStatesFromRelationInputFromConditionANDCierre(pInputEntityReferencesActivities, tmpCondand.Id.ToString(), ref pBusinessProcess, tmpCondand.IdSttPetri,tmpCondand.IdActPetri, tmpCondand.InsideCondition);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Converts one output relation between two model elements by testing the previous and next
        /// element types; the pairs handled are Activity, AND or OR followed by Activity, AND or
        /// OR, and any other pair does nothing. pOutPut is the relation itself, whose Id selects
        /// the condition on the preceding state.
        /// </summary>
        public static void ProcessOutputRelation(ModelElement pPreviousElement, ModelElement pNextElement, ref BusinessProcess pBusinessProcess,
            Jalrevik.TeldeRa.OutputEntity pOutPut, Store pStoreParent)
        {
           State _State;
            // _CondicionId starts at 1 and is set back to 1 before each lookup, so a relation
            // whose GUID matches no condition is treated as condition 1.
            long _CondicionId = 1;


            if (pPreviousElement is Jalrevik.TeldeRa.Activities)
            {
                if (pNextElement is Jalrevik.TeldeRa.Activities)
                {
                    // Activity to Activity: the previous activity's id is the source, and the next
                    // activity supplies the target activity, state, subprocess, inside condition
                    // and AND GUID; both element GUIDs go as text.
                    CreateStateSubProFromActivityActityOutputRelation(ref pBusinessProcess, ((Jalrevik.TeldeRa.Activities)pPreviousElement).IdActPetri
                      , ((Jalrevik.TeldeRa.Activities)pNextElement).IdActPetri, ((Jalrevik.TeldeRa.Activities)pNextElement).InsideCondition
                      , ((Jalrevik.TeldeRa.Activities)pNextElement).AndGuid, ((Jalrevik.TeldeRa.Activities)pNextElement).IdSttPetri
                      , ((Jalrevik.TeldeRa.Activities)pNextElement).IdSubProPetri, ((Jalrevik.TeldeRa.Activities)pNextElement).Id.ToString(),
                       ((Jalrevik.TeldeRa.Activities)pPreviousElement).Id.ToString(), pOutPut, pStoreParent
                      );
                }

                if (pNextElement is Jalrevik.TeldeRa.ConditionOR)
                {
                    // Activity to OR: the previous activity is linked to the OR's state and
                    // subprocess, carrying the OR's inside condition and AND GUID.
                    SetStateSubProFromActivityConditionOROutputRelation(ref pBusinessProcess, ((Jalrevik.TeldeRa.Activities)pPreviousElement).IdActPetri
                      , ((Jalrevik.TeldeRa.ConditionOR)pNextElement).IdSttPetri
                      , ((Jalrevik.TeldeRa.ConditionOR)pNextElement).IdSubProPetri
                      , ((Jalrevik.TeldeRa.ConditionOR)pNextElement).InsideCondition
                      , ((Jalrevik.TeldeRa.ConditionOR)pNextElement).AndGuid
                      );
                }
                if (pNextElement is Jalrevik.TeldeRa.ConditionAND)
                {
                    // Activity to AND: the AND's activity, state and subprocess are the target,
                    // but the inside condition and AND GUID come from the previous activity,
                    // unlike the Activity to Activity case where they come from the next one.
                    CreateStateSubProFromActivityActityOutputRelation(ref pBusinessProcess, ((Jalrevik.TeldeRa.Activities)pPreviousElement).IdActPetri
                      , ((Jalrevik.TeldeRa.ConditionAND)pNextElement).IdActPetri, ((Jalrevik.TeldeRa.Activities)pPreviousElement).InsideCondition
                      , ((Jalrevik.TeldeRa.Activities)pPreviousElement).AndGuid, ((Jalrevik.TeldeRa.ConditionAND)pNextElement).IdSttPetri
                      , ((Jalrevik.TeldeRa.ConditionAND)pNextElement).IdSubProPetri, ((Jalrevik.TeldeRa.ConditionAND)pNextElement).Id.ToString(),
                       ((Jalrevik.TeldeRa.Activities)pPreviousElement).Id.ToString(), pOutPut, pStoreParent
                      );
                }

            }

            // For a preceding AND, its state is found by comparing the state's GUID text with the
            // AND element's Id, not by SttId as in the OR branch below.
            if (pPreviousElement is Jalrevik.TeldeRa.ConditionAND)
            {
                _CondicionId = 1;

                // Each null and length check lets states without conditions pass without error; if
                // several states share the GUID, the last one with a matching condition sets the
                // id.
                pBusinessProcess.States.State.ToList().ForEach(_Stt =>
                {
                    if (_Stt.GUID.ToString() == ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).Id.ToString())
                    {
                        if (_Stt.Conditions != null)
                        {
                            if (_Stt.Conditions.Condition != null)
                            {
                                if (_Stt.Conditions.Condition.Length > 0)
                                {
                                    // The condition whose ElementGuid equals the relation's Id
                                    // gives the id. For example, conditions {g1 → 2, g2 → 3} with
                                    // pOutPut.Id g2 give 3; with no match the id stays 1.
                                    Condition _Condition = _Stt.Conditions.Condition.ToList().Find(_Cond => _Cond.ElementGuid.ToString() == pOutPut.Id.ToString());
                                    if (_Condition != null)
                                    {
                                        _CondicionId = _Condition.ConditionId;
                                    }
                                }
                            }
                        }
                    }
                });

                if (pNextElement is Jalrevik.TeldeRa.Activities)
                {
                    // AND to Activity: passes the AND's state and subprocess as source, the next
                    // activity as target, the condition id and relation GUID just found, and the
                    // AND's own activity id last.
                    SetStateSubProFromConditionANDActivityOutputRelation(
                 ref pBusinessProcess,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).IdSttPetri,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).IdSubProPetri,
                 ((Jalrevik.TeldeRa.Activities)pNextElement).IdActPetri,
                 ((Jalrevik.TeldeRa.Activities)pNextElement).InsideCondition,
                 ((Jalrevik.TeldeRa.Activities)pNextElement).AndGuid,
                 _CondicionId,pOutPut.Id.ToString(),
                 (((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).IdActPetri)
                 );
                }

                pBusinessProcess.States.State.ToList().ForEach(_Stt =>
                {
                    if (_Stt.GUID.ToString() == ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).Id.ToString())
                    {
                        if (_Stt.Conditions != null)
                        {
                            if (_Stt.Conditions.Condition != null)
                            {
                                if (_Stt.Conditions.Condition.Length > 0)
                                {
                                    Condition _Condition = _Stt.Conditions.Condition.ToList().Find(_Cond => _Cond.ElementGuid.ToString() == pOutPut.Id.ToString());
                                    if (_Condition != null)
                                    {
                                        _CondicionId = _Condition.ConditionId;
                                    }
                                }
                            }
                        }
                    }
                });

                if (pNextElement is Jalrevik.TeldeRa.ConditionAND)
                {
                    // AND to AND: links the previous AND's activity to the next AND's state,
                    // subprocess and activity, passing the inside conditions and AND GUIDs of both
                    // elements; no condition id is passed here.
                    SetStateSubProFromConditionANDConditionANDOutputRelation(
                ref pBusinessProcess,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).IdActPetri,
                 ((Jalrevik.TeldeRa.ConditionAND)pNextElement).IdSttPetri,
                 ((Jalrevik.TeldeRa.ConditionAND)pNextElement).IdSubProPetri,
                 ((Jalrevik.TeldeRa.ConditionAND)pNextElement).IdActPetri,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).AndGuid,
                 ((Jalrevik.TeldeRa.ConditionAND)pNextElement).InsideCondition,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).InsideCondition,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).AndGuid,
                 ((Jalrevik.TeldeRa.ConditionAND)pNextElement).AndGuid
               );
                }
                if (pNextElement is Jalrevik.TeldeRa.ConditionOR)
                {
                    // AND to OR reuses the OR to OR helper, with the AND's state, subprocess,
                    // activity id and InOutProperty standing as the source side.
                    SetStateSubProFromConditionORConditionOROutputRelation(
                ref pBusinessProcess,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).IdSttPetri,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).IdSubProPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).IdSttPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).IdSubProPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).IdActPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).InsideCondition,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).Id.ToString(),
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).AndGuid,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).IdActPetri,
                 ((Jalrevik.TeldeRa.ConditionAND)pPreviousElement).InOutProperty
               );
                }
            }
            if (pPreviousElement is Jalrevik.TeldeRa.ConditionOR)
            {
                //Se asume que el Estado siempre es creado en el caso que la actividad no lo tenga
                _CondicionId = 1;
                // The state is found by SttId equal to the OR's IdSttPetri; the code needs that
                // state and its Conditions.Condition to be non-null, and when conditions exist one
                // of them must have ElementGuid equal to pOutPut.Id, or Find returns null and the
                // property read throws NullReferenceException.
                if (pBusinessProcess.States.State.ToList().Find(_Stt => _Stt.SttId == ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSttPetri).Conditions.Condition.Length > 0)
                {
                    _State = pBusinessProcess.States.State.ToList().Find(_Stt => _Stt.SttId == ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSttPetri);
                    _CondicionId = _State.Conditions.Condition.ToList().Find(_Cond => _Cond.ElementGuid.ToString() == pOutPut.Id.ToString()).ConditionId;
                }
                if (pNextElement is Jalrevik.TeldeRa.Activities)
                {
                    // OR to Activity: the OR's state and subprocess are the source, the next
                    // activity's id, inside condition and AND GUID the target, with the condition
                    // id of this relation.
                    SetStateSubProFromConditionORActivityOutputRelation(
                    ref pBusinessProcess,
                     ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSttPetri,
                     ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSubProPetri,
                     ((Jalrevik.TeldeRa.Activities)pNextElement).IdActPetri,
                     ((Jalrevik.TeldeRa.Activities)pNextElement).InsideCondition,
                     ((Jalrevik.TeldeRa.Activities)pNextElement).AndGuid,
                   _CondicionId,pOutPut.Id.ToString()
                     );
                }
                _CondicionId = 1;
                // The id is looked up again from a reset value, so this case reads the conditions
                // as they stand after the activity case.
                if (pBusinessProcess.States.State.ToList().Find(_Stt => _Stt.SttId == ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSttPetri).Conditions.Condition.Length > 0)
                {
                    _State = pBusinessProcess.States.State.ToList().Find(_Stt => _Stt.SttId == ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSttPetri);
                    _CondicionId = _State.Conditions.Condition.ToList().Find(_Cond => _Cond.ElementGuid.ToString() == pOutPut.Id.ToString()).ConditionId;
                }

                if (pNextElement is Jalrevik.TeldeRa.ConditionAND)
                {
                    // OR to AND uses the same helper as OR to Activity, with the AND's activity id
                    // as the target activity.
                    SetStateSubProFromConditionORActivityOutputRelation(
                        ref pBusinessProcess,
                         ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSttPetri,
                         ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSubProPetri,
                         ((Jalrevik.TeldeRa.ConditionAND)pNextElement).IdActPetri,
                         ((Jalrevik.TeldeRa.ConditionAND)pNextElement).InsideCondition,
                         ((Jalrevik.TeldeRa.ConditionAND)pNextElement).AndGuid,
                        _CondicionId, pOutPut.Id.ToString()
                        );
                }
                if (pNextElement is Jalrevik.TeldeRa.ConditionOR)
                {
                    // OR to OR: links the previous OR's state, subprocess, activity id and
                    // InOutProperty to the next OR's state, subprocess and activity.
                    SetStateSubProFromConditionORConditionOROutputRelation(
                ref pBusinessProcess,
                 ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSttPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdSubProPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).IdSttPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).IdSubProPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).IdActPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).InsideCondition,
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).Id.ToString(),
                 ((Jalrevik.TeldeRa.ConditionOR)pNextElement).AndGuid,
                 ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).IdActPetri,
                 ((Jalrevik.TeldeRa.ConditionOR)pPreviousElement).InOutProperty
               );
                }
            }
        }

        #region MODELS

        /// <summary>
        /// Método que permite obtener el Modelo DesignerModel a partir de un Subproceso
        /// </summary>
        /// <param name="pSubPro">Subproceso</param>
        public static DesignerModel GetModelFromSubprocess(Subprocess pSubPro)
        {
            DesignerModel _DesignerModel = null;
            // Rules is split on '|': item 0 is passed as the model file name and item 1 as the
            // diagram file name. Split always returns at least one item, so the length check
            // passes for any non-null Rules, and Rules needs a '|' for item 1 to exist.
            string[] tmpRules = pSubPro.Rules.Split('|');
            //Validamos si la regla de negocio tiene informada la Configuración del Subproceso
            if (tmpRules.Length > 0)
            {
                // The Store is built with the core design-surface and TeldeRa domain models,
                // which loading a TeldeRa model with its diagram needs. It has no using block
                // because the returned model lives in it; the caller owns it.
                Store _Store = new Store(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
                {
                    // If the load returns null, the transaction is disposed without commit, which
                    // rolls it back, and the method falls through to return null.
                    using (Microsoft.VisualStudio.Modeling.Transaction _Transaction = _Store.TransactionManager.BeginTransaction("B"))
                    {
                        // The load runs inside a transaction because reading a model creates
                        // elements in the Store. The transaction is committed when a model is
                        // loaded, so its elements stay in the Store.
                        _DesignerModel = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(_Store, tmpRules[0], tmpRules[1], null, null);
                        if (_DesignerModel != null)
                        {
                            // Commit comes before return so the model's elements stay in the Store
                            // when the using block disposes the transaction.
                            _Transaction.Commit();
                            return _DesignerModel;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Método que permite obtener el Modelo Store a partir de un Subproceso
        /// </summary>
        /// <param name="pSubPro">Subproceso</param>
        public static Store GetModelOutputFromSubprocess(Subprocess pSubPro)
        {
            // Loads only the model file, without a diagram, and returns the Store that holds it,
            // or null when the load fails.
            DesignerModel _DesignerModel = null;
            Store _Store = null;
            // Only item 0 of Rules is used here, so a Rules value with no '|' is enough.
            string[] tmpRules = pSubPro.Rules.Split('|');
            //Validamos si la regla de negocio tiene informada la Configuración del Subproceso
            if (tmpRules.Length > 0)
            {
                Store _tmpStore = new Store(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
                using (Microsoft.VisualStudio.Modeling.Transaction _Transaction = _tmpStore.TransactionManager.BeginTransaction("B"))
                {
                    // The loaded model belongs to _tmpStore, so the Store returned below is the
                    // one created here, and it stays open for the caller to use and dispose.
                    _DesignerModel = TeldeRaSerializationHelper.Instance.LoadModel(_tmpStore, tmpRules[0], null, null);
                    if (_DesignerModel != null)
                    {
                        _Transaction.Commit();
                        _Store = _DesignerModel.Store;
                        return _Store;
                    }
                }
            }
            return _Store;
        }

        /// <summary>
        /// Método que permite obtener la condición interna (InsideCondition) a partir de un Subproceso
        /// </summary>
        /// <param name="pSubPro">Subproceso</param>
        public static string GetInsideConditionFromSubprocess(Subprocess pSubPro)
        {
            // Reads the model from item 0 of Rules only to take an inside condition string, then
            // disposes the Store, so no model element outlives the call.
            DesignerModel _DesignerModel = null;
            string[] tmpRules = pSubPro.Rules.Split('|');
            // Stays empty when the load fails or the model has no OutputEntity.
            string _InsideCondition = string.Empty;
            //Validamos si la regla de negocio tiene informada la Configuración del Subproceso
            if (tmpRules.Length > 0)
            {
                using (Store _Store = new Store(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
                {
                    // The transaction is never committed, so disposing it rolls back the loaded
                    // elements; only the copied string is kept.
                    using (Microsoft.VisualStudio.Modeling.Transaction _Transaction = _Store.TransactionManager.BeginTransaction("B"))
                    {
                        _DesignerModel = TeldeRaSerializationHelper.Instance.LoadModel(_Store, tmpRules[0], null, null);
                        if (_DesignerModel != null)
                        {
                            // Each output overwrites the value, so the result is the
                            // InsideCondition of the last OutputEntity enumerated; with two
                            // outputs holding "A" and "B" in that order, "B" is returned.
                            foreach (Jalrevik.TeldeRa.OutputEntity tmpOutput in _DesignerModel.Store.ElementDirectory.FindElements<Jalrevik.TeldeRa.OutputEntity>(false))
                            {
                                _InsideCondition = tmpOutput.InsideCondition;
                            }
                        }
                    }
                }
            }
            return _InsideCondition;
        }


        /// <summary>
        /// Método que completa el flujo del estado de salida
        /// </summary>
        public static State GetNewAutomaticStateForOutPut(long pIdStt, string SttGuid, ref BusinessProcess pBusinessProcess, string pSttType, long pActId)
        {
            // Builds a fresh state with SubProId 0, the given id, GUID and type, empty Description
            // and property groups, a simulation node, and conditions built from the activity
            // pActId. The state is not added to pBusinessProcess here; the caller must place it in
            // States.State.
            State _State = new State()
            {
                SubProId = 0,
                SttId = pIdStt,
                Description = new Description(),
                ExtendedPropertiesGroups = new ExtendedPropertiesGroups(),
                Simulation = GetStateSimulationNode(),
                GUID = SttGuid,
                SttType = pSttType,
                Conditions = GetStateConditionNodeFromANDForOutput(pActId, SttGuid, ref pBusinessProcess)
            };

            // Returned as a new object, so repeated calls with the same pIdStt give separate
            // states with equal ids.
            return _State;
        }

        #endregion

    }
}
