/*
 * Imports an XPDL package file into the current designer model. It deserializes the file, turns
 * the first pool's lanes into designer pools, turns the first workflow process's activities into
 * typed diagram elements with shapes, and wires the process's transitions into typed relationships
 * with connectors. It then collects the process's data fields and participants into the attribute
 * and profile lists. Store changes are split into two transactions, pools first and then
 * activities with transitions, and a failure in either rolls that transaction back and ends the
 * import of this file. Each activity's XPDL id, once replaced by its new element id, is recorded
 * in m_GuidsChanges, which is later used to rewrite element references inside ConditionOR rules.
 * Sub-flows whose external package names a location are imported by opening the referenced process
 * and calling this method recursively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualStudio.Modeling;
using TeldeRa;
using Jalrevik.TeldeRa.XPDL;

namespace Jalrevik.TeldeRa
{

  internal partial class TeldeRaCommandSet : TeldeRaCommandSetBase
  {
    #region Metodos privados
    #region Importacion de archivos XPDL

    /// <summary>
    /// Imports one XPDL file found under pszRootSourceFolder. pszRootDestFolder is used only to
    /// locate the designer files of sub-processes. pstrNewSubprocessId is written onto every input
    /// and output entity created from this file. Progress, warnings and errors go to frmImport
    /// rather than to the caller, so the method returns nothing and several failures only end the
    /// import of this one file.
    /// </summary>
    private void ProcesarArchivo(string pszRootSourceFolder, string pszRootDestFolder, string pstrFileName, frmImportXpdl frmImport, string pstrNewSubprocessId)
    {
      // Numbering for Identity and the three Petri ids of elements that arrive with zeros. It
      // starts at 0 on every call, so a nested sub-process file started by the recursive call
      // below numbers its elements from 0 again.
      int iIdCounter = 0;
      // The name is taken as relative to the source root. For example, "C:\src" and "main.xpdl"
      // give "C:\src\main.xpdl", and a nested location such as "sub\pay.xpdl" gives
      // "C:\src\sub\pay.xpdl".
      pstrFileName = pszRootSourceFolder + "\\" + pstrFileName;
      // A missing file is reported as critical and nothing in the store is touched.
      if (!File.Exists(pstrFileName))
      {
        // Invoke runs UpdateResult on the thread that owns the form and waits for it to finish, so
        // messages appear in the order they are raised. The same pattern is used for every message
        // below.
        frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zFileNoExist, pstrFileName), frmImportXpdl.ResultIcon.Critical);
        return;
      }

      // This message shows the path before the next step, so it can differ from the file that is
      // actually read.
      frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zProcesandoArchivo, pstrFileName), frmImportXpdl.ResultIcon.Information);

      // From here on, the path returned by AdaptarVersionXPDLSuperior replaces the input path and
      // is the file that gets deserialized.
      pstrFileName = AdaptarVersionXPDLSuperior(pstrFileName, frmImport);

      //Read the XPDL
      Jalrevik.TeldeRa.XPDL.PackageType oPackageType;
      // The reader is opened before the try block and is closed in the finally block, whether
      // deserialization succeeds or fails.
      TextReader txtReader = new StreamReader(pstrFileName);
      try
      {
        // XmlSerializer reports malformed XML and content that does not match PackageType as an
        // InvalidOperationException whose InnerException holds the actual cause. That is why the
        // user message below is built from the inner exception.
        XmlSerializer deserializer = new XmlSerializer(typeof(Jalrevik.TeldeRa.XPDL.PackageType));
        oPackageType = (Jalrevik.TeldeRa.XPDL.PackageType)deserializer.Deserialize(txtReader);
      }
      catch (InvalidOperationException oex)
      {
        // The user sees the inner cause, while the event log gets the outer message and stack
        // trace.
        frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zErrorDeserialize, oex.InnerException.Message), frmImportXpdl.ResultIcon.Critical);
        oSaveLog.SaveToEventLog(const_LogPath, this.GetType().FullName, "Importación de XPDL", "Error deserealización.", oex.Message + Environment.NewLine + oex.StackTrace);

        // The method returns before the document or the store is read, so a file that cannot be
        // parsed leaves the model unchanged.
        return;
      }
      finally
      {
        // This runs on both paths, including the early return after the catch.
        txtReader.Close();
      }

      // The root element of whatever document is current at this moment. A recursive call made
      // after VisualizarProceso reads this again and so works on the document that is current at
      // that point.
      DesignerModel oDesignerModel = (DesignerModel)this.CurrentDocData.RootElement;

      // The view's horizontal and vertical DPI are read once per file and passed to every
      // ShapeHelper bounds call, so XPDL graphics infos are placed with this view's DPI.
      float nXDpi = this.CurrentTeldeRaDocView.Diagram.ActiveDiagramView.DiagramClientView.DpiX;
      float nYDpi = this.CurrentTeldeRaDocView.Diagram.ActiveDiagramView.DiagramClientView.DpiY;

      #region Importar Pools
      // A package needs at least one pool. Without one, the import of this file stops at the else
      // branch and no process is read.
      if (oPackageType.Pools != null && oPackageType.Pools.Pool != null && oPackageType.Pools.Pool.Length > 0)
      {
        // All pool creation and renaming happens in one transaction. It is committed only after
        // every lane is handled, so a failure on any lane undoes the whole set, including changes
        // to a reused pool.
        using (Transaction oTransPools = oDesignerModel.Store.TransactionManager.BeginTransaction("import"))
        {
          try
          {
            // Assigned before any pool is created.
            TeldeRaDiagram.SolutionFullName = this.m_FullName;

            // This flag is true only for the first lane handled. That lane is the only one allowed
            // to reuse the diagram's existing first pool.
            bool isFirstPool = true;

            // Counts XPDL pools. Only the pool at index 0 is imported, and every later pool only
            // produces a critical message.
            int iCounter = 0;
            foreach (Jalrevik.TeldeRa.XPDL.Pool oXpdlPool in oPackageType.Pools.Pool)
            {
              if (iCounter == 0)
              {
                // Each lane of the first XPDL pool becomes one designer pool. For example, three
                // lanes on a diagram that already holds one shape give one reused pool and two new
                // ones.
                foreach (Jalrevik.TeldeRa.XPDL.Lane oXpdlLane in oPackageType.Pools.Pool[0].Lanes.Lane)
                {
                  PoolSwin oPoolSwin;
                  Pools oPool;
                  // The existing shape is reused only for the first lane and only when the diagram
                  // already has shapes. The cast expects the first nested shape to be a PoolSwin
                  // that pairs with the model's first pool. Any other shape type throws, and the
                  // catch below rolls back the pools.
                  if (isFirstPool && CurrentTeldeRaDocView.Diagram.NestedChildShapes.Count > 0)
                  {
                    // The first nested shape is taken as this pool's shape, paired with the
                    // model's first pool.
                    oPoolSwin = (PoolSwin)CurrentTeldeRaDocView.Diagram.NestedChildShapes[0];
                    oPool = oDesignerModel.Pools[0];
                    isFirstPool = false;
                  }
                  else
                  {
                    // The flag is cleared on this path too, so a diagram that started empty never
                    // reuses a shape for a later lane.
                    isFirstPool = false;
                    // A new shape and domain pool are created, tied together, linked to the model
                    // through the DesignerModelHasPools relationship and then placed on the
                    // diagram.
                    oPoolSwin = new PoolSwin(oDesignerModel.Store.DefaultPartition);
                    oPool = new Pools(oDesignerModel.Store);

                    oPoolSwin.Associate(oPool);
                    new DesignerModelHasPools(oDesignerModel, oPool);
                    CurrentTeldeRaDocView.Diagram.NestedChildShapes.Add(oPoolSwin);
                  }

                  // Position and size come straight from the lane's graphics infos, using absolute
                  // bounds rather than the default-size variant used for events.
                  ShapeHelper.SetAbsoluteBounds(oPoolSwin, oXpdlLane.NodeGraphicsInfos, nXDpi, nYDpi);

                  oPool.Name = oXpdlLane.Name;
                  // This must run before the next line: it receives the lane's original XPDL id to
                  // find the activities that refer to it, together with the new pool id.
                  UpdateLaneIdInActivities(oPackageType, oXpdlLane.Id, oPool.Id, oXpdlLane);
                  // After this, the lane carries the designer pool's id, in line with the
                  // activities rewritten just above.
                  oXpdlLane.Id = oPool.Id.ToString();

                  // Documentation is copied only when it is non-empty. Otherwise a reused pool
                  // keeps its existing Document value.
                  if (oXpdlLane.Object != null && oXpdlLane.Object.Documentation != null && !String.IsNullOrEmpty(oXpdlLane.Object.Documentation.Value))
                  {
                    oPool.Document = oXpdlLane.Object.Documentation.Value;
                  }

                  //Si no hay error agregamos el lane o pool
                  frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zLaneAgregado, oPool.Name), frmImportXpdl.ResultIcon.Ok);
                }
              }
              else
              {
                //Si no pudo agregar el pool error
                frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zSoloUnPool, oXpdlPool.Name), frmImportXpdl.ResultIcon.Critical);
              }
              // Counted for every XPDL pool, so only the first iteration takes the import branch.
              iCounter++;
            }

            // Commits every lane together.
            oTransPools.Commit();
          }
          catch (Exception ex)
          {
            // Undoes every pool created or renamed in this file. The return means activities and
            // transitions are never read after a pool failure.
            oTransPools.Rollback();
            frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, ResourceDSL.zErrorProcesandoPools, frmImportXpdl.ResultIcon.Critical);
            oSaveLog.SaveToEventLog(const_LogPath, this.GetType().FullName, "Importación de XPDL", "Error procesando pools.", ex.Message + Environment.NewLine + ex.StackTrace);
            return;
          }
        }
      }
      else
      {
        // This ends the import of this file: without pools, activities have no lane to go into.
        frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, ResourceDSL.zSinPools, frmImportXpdl.ResultIcon.Critical);
        return;
      }
      #endregion

      #region Importar Procesos
      // Only the first workflow process is imported. Any further processes in the package are
      // ignored without a message.
      if (oPackageType.WorkflowProcesses != null && oPackageType.WorkflowProcesses.WorkflowProcess != null && oPackageType.WorkflowProcesses.WorkflowProcess.Length > 0)
      {
        // The activities below modify this deserialized object, overwriting ids, so later steps
        // read the rewritten values.
        ProcessType oXpdlWorkflowProcess = oPackageType.WorkflowProcesses.WorkflowProcess[0];
        // Activities, transitions and the ConditionOR rule rewrite share one transaction, so an
        // exception in any of them undoes all three.
        using (Transaction oTransaction = oDesignerModel.Store.TransactionManager.BeginTransaction("activities"))
        {
          try
          {
            // The model's name and model-level extended attributes are taken from the process.
            oDesignerModel.Name = oXpdlWorkflowProcess.Name;
            UpdateDesignerModelExtendedAtt(oDesignerModel, oXpdlWorkflowProcess);


            //Importar Actividades
            if (oXpdlWorkflowProcess.Activities != null && oXpdlWorkflowProcess.Activities.Activity != null && oXpdlWorkflowProcess.Activities.Activity.Length > 0)
            {
              // Each activity becomes exactly one designer element, or one message when it is
              // unsupported. The concrete type is chosen from the XPDL activity's Item.
              foreach (Jalrevik.TeldeRa.XPDL.Activity oXpdlActivity in oXpdlWorkflowProcess.Activities.Activity)
              {
                // This flag decides whether a plain activity is created after the switch. It is
                // set by Event, Route, a Task that has an Item, SubFlow and unsupported
                // implementation items, even when those paths only report an error. It stays false
                // when Item is null, when Implementation has no items or only item-less tasks, and
                // for unknown item types.
                bool isBpmElementCreated = false;
                if (oXpdlActivity.Item != null)
                {
                  // The switch compares the runtime class's simple name, so it matches the
                  // generated XPDL classes whatever namespace they are in.
                  switch (oXpdlActivity.Item.GetType().Name)
                  {
                    case "Event":
                      #region Event
                      // Set before the inner switch, so an event of any kind, including
                      // unsupported ones, never falls through to a plain activity.
                      isBpmElementCreated = true;
                      Jalrevik.TeldeRa.XPDL.Event Event = (Jalrevik.TeldeRa.XPDL.Event)oXpdlActivity.Item;
                      // Event item types other than the three handled here have no case, so such
                      // an activity produces neither an element nor a message.
                      switch (Event.Item.GetType().Name)
                      {
                        case "StartEvent":
                          #region Start Event
                          
                          // An input entity is recognised only by the name of the first extended
                          // attribute. For example, attributes named "Other" and then
                          // "InputEntity" still give a normal start.
                          bool isInputEntity = false; 
                                                                                                
                          if (oXpdlActivity.ExtendedAttributes != null && oXpdlActivity.ExtendedAttributes.Length > 0)
                          {
                            if (oXpdlActivity.ExtendedAttributes[0].Name == "InputEntity")
                            {
                              isInputEntity = true;
                            } 
                          }
                          
                          if (isInputEntity == true)
                          {
                            // The input entity gets default-sized bounds from the activity's
                            // graphics infos, like the other event shapes.
                            InputEntityShape oInputEntityShape = new InputEntityShape(oDesignerModel.Store.DefaultPartition);
                            ShapeHelper.SetBoundsDefSize(oInputEntityShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);

                            InputEntity oInputEntity = new InputEntity(oDesignerModel.Store);

                            // Both this call and the map entry on the next line read the
                            // activity's old XPDL id, so they must come before the Id is
                            // overwritten. The map entry is what later lets ConditionOR rules that
                            // cite the old id be redirected to the new element.
                            UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oInputEntity.Id);
                            m_GuidsChanges.Add(oXpdlActivity.Id, oInputEntity.Id.ToString());
                            // Once overwritten, the activity carries the new element's id. Later
                            // steps in this method that read the activity see the new value.
                            oXpdlActivity.Id = oInputEntity.Id.ToString();
                            UpdateDesignerBPMNElementExtendedAtt(oInputEntity, oXpdlActivity);

                            // The post-increment hands out the counter's value before adding one.
                            // For example, the first element of a file with all four ids at 0 gets
                            // Identity 0, IdActPetri 1, IdSttPetri 2 and IdSubProPetri 3, leaving
                            // the counter at 4. Elements whose Identity is already non-zero, for
                            // instance one set by the extended attributes just applied, get no
                            // numbers at all.
                            if (oInputEntity.Identity == 0)
                            {
                              oInputEntity.Identity = iIdCounter++;
                              if (oInputEntity.IdActPetri == 0)
                                oInputEntity.IdActPetri = iIdCounter++;
                              if (oInputEntity.IdSttPetri == 0)
                                oInputEntity.IdSttPetri = iIdCounter++;
                              if (oInputEntity.IdSubProPetri == 0)
                                oInputEntity.IdSubProPetri = iIdCounter++;
                            }

                            // Ties the entity to the sub-process id given by the caller. In a
                            // recursive call, this is the new id of the parent's Subprocess
                            // element.
                            oInputEntity.InputOutputIdSubprocess = pstrNewSubprocessId;

                            oInputEntityShape.Associate(oInputEntity);

                            // Creates the pool relationship and diagram presence for the element
                            // and its shape.
                            CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oInputEntity, oInputEntityShape, frmImport);

                            // Ends this switch section, so the normal start below is not created
                            // as well.
                            break;
                          }

                          // Every start event that is not an input entity becomes a normal start.
                          // Its extended attributes are still applied below.
                          StartNormalShape oStartShape = new StartNormalShape(oDesignerModel.Store.DefaultPartition);
                          ShapeHelper.SetBoundsDefSize(oStartShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);

                          //Crear Start normal
                          StartNormal oStartNormal = new StartNormal(oDesignerModel.Store);

                          UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oStartNormal.Id);
                          m_GuidsChanges.Add(oXpdlActivity.Id, oStartNormal.Id.ToString());
                          oXpdlActivity.Id = oStartNormal.Id.ToString();
                          UpdateDesignerBPMNElementExtendedAtt(oStartNormal, oXpdlActivity);

                          if (oStartNormal.Identity == 0)
                          {
                            oStartNormal.Identity = iIdCounter++;
                            if (oStartNormal.IdActPetri == 0)
                              oStartNormal.IdActPetri = iIdCounter++;
                            if (oStartNormal.IdSttPetri == 0)
                              oStartNormal.IdSttPetri = iIdCounter++;
                            if (oStartNormal.IdSubProPetri == 0)
                              oStartNormal.IdSubProPetri = iIdCounter++;
                          }

                          // The shape is associated only after the element's ids are settled.
                          oStartShape.Associate(oStartNormal);

                          CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oStartNormal, oStartShape, frmImport);
                          break;
                          #endregion
                        case "EndEvent":
                          #region End Event
                          
                          // Mirrors the start case: only the first extended attribute's name can
                          // mark an output entity.
                          bool isOutputEntity = false; 
                                                                                                
                          if (oXpdlActivity.ExtendedAttributes != null && oXpdlActivity.ExtendedAttributes.Length > 0)
                          {
                            if (oXpdlActivity.ExtendedAttributes[0].Name == "OutputEntity")
                            {
                              isOutputEntity = true;
                            } 
                          }
                          
                          if (isOutputEntity == true)
                          {
                            // Built the same way as the input entity, with default-sized bounds
                            // and the caller's sub-process id.
                            OutputEntityShape oOutputEntityShape = new OutputEntityShape(oDesignerModel.Store.DefaultPartition);
                            ShapeHelper.SetBoundsDefSize(oOutputEntityShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);

                            OutputEntity oOutputEntity = new OutputEntity(oDesignerModel.Store);

                            UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oOutputEntity.Id);
                            m_GuidsChanges.Add(oXpdlActivity.Id, oOutputEntity.Id.ToString());
                            oXpdlActivity.Id = oOutputEntity.Id.ToString();
                            UpdateDesignerBPMNElementExtendedAtt(oOutputEntity, oXpdlActivity);

                            if (oOutputEntity.Identity == 0)
                            {
                              oOutputEntity.Identity = iIdCounter++;
                              if (oOutputEntity.IdActPetri == 0)
                                oOutputEntity.IdActPetri = iIdCounter++;
                              if (oOutputEntity.IdSttPetri == 0)
                                oOutputEntity.IdSttPetri = iIdCounter++;
                              if (oOutputEntity.IdSubProPetri == 0)
                                oOutputEntity.IdSubProPetri = iIdCounter++;
                            }

                            // Receives the same sub-process id as input entities.
                            oOutputEntity.InputOutputIdSubprocess = pstrNewSubprocessId;
                            
                            oOutputEntityShape.Associate(oOutputEntity);

                            CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oOutputEntity, oOutputEntityShape, frmImport);

                            // Skips the terminate end below.
                            break;
                          }
                                          
                          // Every end event that is not an output entity becomes a terminate end.
                          EndTerminateShape oEndShape = new EndTerminateShape(oDesignerModel.Store.DefaultPartition);
                          ShapeHelper.SetBoundsDefSize(oEndShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);

                          EndTerminate oEnd = new EndTerminate(oDesignerModel.Store);

                          UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oEnd.Id);
                          m_GuidsChanges.Add(oXpdlActivity.Id, oEnd.Id.ToString());
                          oXpdlActivity.Id = oEnd.Id.ToString();
                          // End elements take their extended attributes through
                          // UpdateEndEventExtendedAtt rather than the general BPMN-element helper.
                          UpdateEndEventExtendedAtt(oEnd, oXpdlActivity);

                          if (oEnd.Identity == 0)
                          {
                            oEnd.Identity = iIdCounter++;
                            if (oEnd.IdActPetri == 0)
                              oEnd.IdActPetri = iIdCounter++;
                            if (oEnd.IdSttPetri == 0)
                              oEnd.IdSttPetri = iIdCounter++;
                            if (oEnd.IdSubProPetri == 0)
                              oEnd.IdSubProPetri = iIdCounter++;
                          }

                          oEndShape.Associate(oEnd);

                          // End elements go through CreateRelationPoolsHasEndEventsAndDiagram.
                          // This is why the transition matching below looks for targets in each
                          // pool's EndEvents collection rather than in DesignerBPMNElements.
                          CreateRelationPoolsHasEndEventsAndDiagram(oXpdlActivity, oDesignerModel, oEnd, oEndShape, frmImport);
                          break;
                          #endregion
                        case "IntermediateEvent":
                          #region OtrosEventos
                          // The event's Item is read again as an intermediate event to get its
                          // trigger.
                          IntermediateEvent oEventEnlace = (IntermediateEvent)Event.Item;
                          IntermediateEventTrigger oTriggerType = oEventEnlace.Trigger;

                          // Link is the only supported trigger. Any other trigger is reported with
                          // its name and creates nothing.
                          if (oTriggerType == Jalrevik.TeldeRa.XPDL.IntermediateEventTrigger.Link)
                          {
                            if (oEventEnlace.Item != null)
                            {
                              // The link item is cast to TriggerResultLink. CATCH becomes a link
                              // start and THROW becomes a link end, and no other value has a case.
                              switch (((Jalrevik.TeldeRa.XPDL.TriggerResultLink)oEventEnlace.Item).CatchThrow)
                              {
                                case Jalrevik.TeldeRa.XPDL.TriggerResultLinkCatchThrow.CATCH:
                                  StartLinkShape oStartLinkShape = new StartLinkShape(oDesignerModel.Store.DefaultPartition);
                                  ShapeHelper.SetBoundsDefSize(oStartLinkShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);

                                  StartLink oStartLink = new StartLink(oDesignerModel.Store);

                                  UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oStartLink.Id);
                                  m_GuidsChanges.Add(oXpdlActivity.Id, oStartLink.Id.ToString());
                                  oXpdlActivity.Id = oStartLink.Id.ToString();
                                  UpdateDesignerBPMNElementExtendedAtt(oStartLink, oXpdlActivity);

                                  if (oStartLink.Identity == 0)
                                  {
                                    oStartLink.Identity = iIdCounter++;
                                    if (oStartLink.IdActPetri == 0)
                                      oStartLink.IdActPetri = iIdCounter++;
                                    if (oStartLink.IdSttPetri == 0)
                                      oStartLink.IdSttPetri = iIdCounter++;
                                    if (oStartLink.IdSubProPetri == 0)
                                      oStartLink.IdSubProPetri = iIdCounter++;
                                  }

                                  // From here on, the link start is handled like a normal start.
                                  oStartLinkShape.Associate(oStartLink);

                                  CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oStartLink, oStartLinkShape, frmImport);
                                  break;
                                case Jalrevik.TeldeRa.XPDL.TriggerResultLinkCatchThrow.THROW:
                                  EndLinkShape oEndLinkShape = new EndLinkShape(oDesignerModel.Store.DefaultPartition);
                                  ShapeHelper.SetBoundsDefSize(oEndLinkShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);

                                  EndLink oEndLink = new EndLink(oDesignerModel.Store);

                                  UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oEndLink.Id);
                                  m_GuidsChanges.Add(oXpdlActivity.Id, oEndLink.Id.ToString());
                                  oXpdlActivity.Id = oEndLink.Id.ToString();
                                  // The link end is handled like a terminate end: end-event
                                  // attributes and the end-event relationship.
                                  UpdateEndEventExtendedAtt(oEndLink, oXpdlActivity);

                                  if (oEndLink.Identity == 0)
                                  {
                                    oEndLink.Identity = iIdCounter++;
                                    if (oEndLink.IdActPetri == 0)
                                      oEndLink.IdActPetri = iIdCounter++;
                                    if (oEndLink.IdSttPetri == 0)
                                      oEndLink.IdSttPetri = iIdCounter++;
                                    if (oEndLink.IdSubProPetri == 0)
                                      oEndLink.IdSubProPetri = iIdCounter++;
                                  }

                                  oEndLinkShape.Associate(oEndLink);

                                  CreateRelationPoolsHasEndEventsAndDiagram(oXpdlActivity, oDesignerModel, oEndLink, oEndLinkShape, frmImport);
                                  break;
                              }
                            }
                            else
                            {
                              // A link event without its link item is reported and skipped.
                              // Because the flag is already set, no plain activity replaces it.
                              frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zEventoDeEnlaceSinItem, oXpdlActivity.Name), frmImportXpdl.ResultIcon.Critical);
                            }
                          }
                          else
                          {
                            // Reports the activity name together with the unsupported trigger
                            // name.
                            frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zEventoNoSoportado, oXpdlActivity.Name, oTriggerType.ToString()), frmImportXpdl.ResultIcon.Critical);
                          }
                          #endregion
                          break;
                      }
                      #endregion
                      break;
                    case "Route":
                      #region Route
                      // Set before the gateway switch, so an unsupported gateway type produces
                      // only a message and no plain activity.
                      isBpmElementCreated = true;
                      Jalrevik.TeldeRa.XPDL.Route oRoute = (Jalrevik.TeldeRa.XPDL.Route)oXpdlActivity.Item;
                      // Exclusive gateways become ConditionOR and parallel gateways become
                      // ConditionAND. Every other gateway type goes to the default branch.
                      switch (oRoute.GatewayType)
                      {
                        #region Gateway
                        case Jalrevik.TeldeRa.XPDL.RouteGatewayType.Exclusive:
                          ORShape oCondORShape = new ORShape(oDesignerModel.Store.DefaultPartition);
                          // Gateways use plain SetBounds with the activity's graphics infos,
                          // unlike the default-size call used for events.
                          ShapeHelper.SetBounds(oCondORShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);

                          // Crear CondiciónOR
                          ConditionOR oConditionOR = new ConditionOR(oDesignerModel.Store);

                          // The ConditionOR's new id is recorded like any other element's. This is
                          // also the kind of element whose Rules are rewritten after all
                          // transitions are imported.
                          UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oConditionOR.Id);
                          m_GuidsChanges.Add(oXpdlActivity.Id, oConditionOR.Id.ToString());
                          oXpdlActivity.Id = oConditionOR.Id.ToString();
                          oConditionOR.Name = oXpdlActivity.Name;
                          UpdateDesignerBPMNElementExtendedAtt(oConditionOR, oXpdlActivity);

                          if (oConditionOR.Identity == 0)
                          {
                            oConditionOR.Identity = iIdCounter++;
                            if (oConditionOR.IdActPetri == 0)
                              oConditionOR.IdActPetri = iIdCounter++;
                            if (oConditionOR.IdSttPetri == 0)
                              oConditionOR.IdSttPetri = iIdCounter++;
                            if (oConditionOR.IdSubProPetri == 0)
                              oConditionOR.IdSubProPetri = iIdCounter++;
                          }

                          oCondORShape.Associate(oConditionOR);

                          CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oConditionOR, oCondORShape, frmImport);
                          break;
                        case Jalrevik.TeldeRa.XPDL.RouteGatewayType.Parallel:
                          // Same construction sequence as the exclusive gateway, with AND shape
                          // and element types.
                          ANDShape oCondANDShape = new ANDShape(oDesignerModel.Store.DefaultPartition);
                          ShapeHelper.SetBounds(oCondANDShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);

                          // Crear CondiciónAND
                          ConditionAND oConditionAND = new ConditionAND(oDesignerModel.Store);

                          UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oConditionAND.Id);
                          m_GuidsChanges.Add(oXpdlActivity.Id, oConditionAND.Id.ToString());
                          oXpdlActivity.Id = oConditionAND.Id.ToString();
                          UpdateDesignerBPMNElementExtendedAtt(oConditionAND, oXpdlActivity);

                          if (oConditionAND.Identity == 0)
                          {
                            oConditionAND.Identity = iIdCounter++;
                            if (oConditionAND.IdActPetri == 0)
                              oConditionAND.IdActPetri = iIdCounter++;
                            if (oConditionAND.IdSttPetri == 0)
                              oConditionAND.IdSttPetri = iIdCounter++;
                            if (oConditionAND.IdSubProPetri == 0)
                              oConditionAND.IdSubProPetri = iIdCounter++;
                          }

                          oCondANDShape.Associate(oConditionAND);

                          CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oConditionAND, oCondANDShape, frmImport);
                          break;
                        default:
                          // Reports the gateway type name. The flag set above prevents a plain
                          // activity.
                          frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zCompuertaNoSoportada, oXpdlActivity.Name, oRoute.GatewayType.ToString()), frmImportXpdl.ResultIcon.Critical);
                          break;
                        #endregion
                      }
                      #endregion
                      break;
                    case "Implementation":
                      #region Implementation
                      // An implementation can hold several items. Each is handled in turn, so one
                      // XPDL activity could in principle create more than one element.
                      Jalrevik.TeldeRa.XPDL.Implementation oImplementation = (Jalrevik.TeldeRa.XPDL.Implementation)oXpdlActivity.Item;
                      // With no items the flag stays false, and the activity is imported as a
                      // plain activity below.
                      if (oImplementation.Items != null)
                      {
                        foreach (object oImplementItem in oImplementation.Items)
                        {
                          switch (oImplementItem.GetType().Name)
                          {

                            case "Task":
                              #region Task
                              Jalrevik.TeldeRa.XPDL.Task oTask = (Jalrevik.TeldeRa.XPDL.Task)oImplementItem;
                              // A task without an Item leaves the flag unchanged. Unless another
                              // item sets it, the activity becomes a plain activity.
                              if (oTask.Item != null)
                              {
                                isBpmElementCreated = true;
                                switch (oTask.Item.GetType().Name)
                                {
                                  #region TaskScript
                                  // Script tasks become flow activities carrying the script text.
                                  // Other task kinds are reported by name.
                                  case "TaskScript":
                                    Jalrevik.TeldeRa.XPDL.TaskScript oTaskScript = (Jalrevik.TeldeRa.XPDL.TaskScript)oTask.Item;
                                    // A script task without a script still sets the flag above, so
                                    // such an activity creates nothing.
                                    if (oTaskScript.Script != null)
                                    {
                                      ActivityFlowShape oActivityShape = new ActivityFlowShape(oDesignerModel.Store.DefaultPartition);
                                      ShapeHelper.SetBounds(oActivityShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);
                                      // Flow activities, sub-processes and plain activities also
                                      // take their colour from the graphics infos.
                                      ShapeHelper.SetColor(oActivityShape, oXpdlActivity.NodeGraphicsInfos);

                                      Activities oActivity = new Activities(oDesignerModel.Store);
                                      oActivity.Name = oXpdlActivity.Name;

                                      ExpressionType oExpresion = oTaskScript.Script;
                                      StringBuilder oScriptTaskDispatchers = new StringBuilder();
                                      // Each script line is written followed by a line break,
                                      // including the last one. For example, the lines "a" and "b"
                                      // give "a", a break, "b", and a break. When Text is null,
                                      // ScriptTaskDispatchers is left as it is.
                                      if (oExpresion.Text != null)
                                      {
                                        foreach (string strLinea in oExpresion.Text)
                                        {
                                          oScriptTaskDispatchers.AppendLine(strLinea);
                                        }
                                        oActivity.ScriptTaskDispatchers = oScriptTaskDispatchers.ToString();
                                      }

                                      UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oActivity.Id);
                                      m_GuidsChanges.Add(oXpdlActivity.Id, oActivity.Id.ToString());
                                      oXpdlActivity.Id = oActivity.Id.ToString();
                                      UpdateDesignerBPMNElementExtendedAtt(oActivity, oXpdlActivity);

                                      if (oActivity.Identity == 0)
                                      {
                                        oActivity.Identity = iIdCounter++;
                                        if (oActivity.IdActPetri == 0)
                                          oActivity.IdActPetri = iIdCounter++;
                                        if (oActivity.IdSttPetri == 0)
                                          oActivity.IdSttPetri = iIdCounter++;
                                        if (oActivity.IdSubProPetri == 0)
                                          oActivity.IdSubProPetri = iIdCounter++;
                                      }

                                      //Crear Actividad
                                      oActivityShape.Associate(oActivity);

                                      // The same relation and diagram step used for the other
                                      // non-end elements.
                                      CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oActivity, oActivityShape, frmImport);
                                    }
                                    break;
                                  #endregion
                                  default:
                                    // Reports the activity name and the class name of the
                                    // unsupported task item.
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zImplementacionTareaNoSoportada, oXpdlActivity.Name, oTask.Item.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                              }
                              break;
                              #endregion
                            case "SubFlow":
                              #region SubFlow
                              {
                                // Sub-flows always set the flag, whether or not an external
                                // package is found for them.
                                isBpmElementCreated = true;
                                Jalrevik.TeldeRa.XPDL.SubFlow oSubFlow = (Jalrevik.TeldeRa.XPDL.SubFlow)oImplementItem;

                                SubprocessShape oSubprocessShape = new SubprocessShape(oDesignerModel.Store.DefaultPartition);
                                ShapeHelper.SetBounds(oSubprocessShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);
                                ShapeHelper.SetColor(oSubprocessShape, oXpdlActivity.NodeGraphicsInfos);

                                Subprocess oSubprocess = new Subprocess(oDesignerModel.Store);

                                UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oSubprocess.Id);
                                m_GuidsChanges.Add(oXpdlActivity.Id, oSubprocess.Id.ToString());
                                // The overwrite happens before the recursive call further down,
                                // which passes this new id as the nested file's sub-process id.
                                oXpdlActivity.Id = oSubprocess.Id.ToString();
                                oSubprocess.Name = oXpdlActivity.Name;
                                UpdateDesignerBPMNElementExtendedAtt(oSubprocess, oXpdlActivity);

                                if (oSubprocess.Identity == 0)
                                {
                                  oSubprocess.Identity = iIdCounter++;
                                  if (oSubprocess.IdActPetri == 0)
                                    oSubprocess.IdActPetri = iIdCounter++;
                                  if (oSubprocess.IdSttPetri == 0)
                                    oSubprocess.IdSttPetri = iIdCounter++;
                                  if (oSubprocess.IdSubProPetri == 0)
                                    oSubprocess.IdSubProPetri = iIdCounter++;
                                }

                                oSubprocessShape.Associate(oSubprocess);

                                CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oSubprocess, oSubprocessShape, frmImport);
                                // Called after the element is related and on the diagram, with the
                                // model's ParentLevel as the second argument.
                                DesignerBPMNElement.CreateSubprocess(oSubprocess, oDesignerModel.ParentLevel);

                                //Buscar la subrutinas para poder editarla.
                                if (oPackageType.ExternalPackages != null && oPackageType.ExternalPackages.ExternalPackage != null)
                                {

                                  // An external package is matched when its href equals the
                                  // activity's name. Only the first match is used, because of the
                                  // break after the if block.
                                  foreach (Jalrevik.TeldeRa.XPDL.ExternalPackage oExternalPackage in oPackageType.ExternalPackages.ExternalPackage)
                                  {
                                    if (oExternalPackage.href == oXpdlActivity.Name)
                                    {
                                      // The location must be the first extended attribute and must
                                      // be named "location". Otherwise the package is matched but
                                      // no nested file is imported.
                                      if (oExternalPackage.ExtendedAttributes != null && oExternalPackage.ExtendedAttributes.Length > 0 && oExternalPackage.ExtendedAttributes[0].Name == "location")
                                      {
                                        string strExtPackRelativeLocation = oExternalPackage.ExtendedAttributes[0].Value;
                                        if (!string.IsNullOrEmpty(strExtPackRelativeLocation))
                                        {

                                          // The window that is active now is kept so that focus
                                          // can be returned to it after the nested process is
                                          // opened.
                                          EnvDTE.DTE oDTE = (EnvDTE.DTE)ServiceProvider.GetService(typeof(EnvDTE.DTE));

                                          EnvDTE.Window oWindow = oDTE.ActiveWindow;

                                          // Opens the sub-process in the first solution item's
                                          // project items. The path is built from the destination
                                          // root, the location's directory and its file name
                                          // without extension. For example, "C:\out\" and
                                          // "sub\pay.xpdl" give "C:\out\sub\pay".
                                          VisualizarProceso(oDTE.Solution.Item(1).ProjectItems, pszRootDestFolder + Path.GetDirectoryName(oExternalPackage.ExtendedAttributes[0].Value) + "\\" + Path.GetFileNameWithoutExtension(oExternalPackage.ExtendedAttributes[0].Value));

                                          // The nested file is read from the same source root
                                          // using the relative location, and it is given this
                                          // sub-process's new id. It shares m_GuidsChanges,
                                          // m_oListArt and m_oListProfiles with this call, and it
                                          // reads the current document afresh.
                                          ProcesarArchivo(pszRootSourceFolder, pszRootDestFolder, strExtPackRelativeLocation, frmImport, oXpdlActivity.Id);
                                        

                                          // Returns focus to the window that was active before the
                                          // nested process was opened.
                                          oWindow.Activate();

                                          // Assigned again after the nested import so that it
                                          // holds this instance's m_FullName.
                                          TeldeRaDiagram.SolutionFullName = this.m_FullName;
                                        }
                                      }
                                      break;
                                    }
                                  }
                                }
                              }
                              break;
                              #endregion
                            default:
                              // Unsupported implementation items set the flag, so they produce
                              // only a message.
                              isBpmElementCreated = true;
                              frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zImplementacionNoSoportada, oXpdlActivity.Name, oImplementItem.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                              break;
                          }
                        }
                      }
                      break;
                    #endregion
                    default:
                      // Unknown item types do not set the flag, so the activity is reported and
                      // then still imported as a plain activity below.
                      frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zItemActNoSoportado, oXpdlActivity.Name, oXpdlActivity.Item.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                      break;
                  }
                }

                //Sólo Actividad
                if (!isBpmElementCreated)
                {
                  // The fallback for activities that no branch above turned into an element: a
                  // plain activity with its own shape, position and colour.
                  ActivityComShape oActivityComShape = new ActivityComShape(oDesignerModel.Store.DefaultPartition);
                  ShapeHelper.SetBounds(oActivityComShape, oXpdlActivity.NodeGraphicsInfos, nXDpi, nYDpi);
                  ShapeHelper.SetColor(oActivityComShape, oXpdlActivity.NodeGraphicsInfos);

                  Activities oActivity = new Activities(oDesignerModel.Store);

                  UpdateTransitions(oXpdlWorkflowProcess, oXpdlActivity.Id, oActivity.Id);
                  m_GuidsChanges.Add(oXpdlActivity.Id, oActivity.Id.ToString());
                  oXpdlActivity.Id = oActivity.Id.ToString();
                  oActivity.Name = oXpdlActivity.Name;
                  UpdateDesignerBPMNElementExtendedAtt(oActivity, oXpdlActivity);

                  if (oActivity.Identity == 0)
                  {
                    oActivity.Identity = iIdCounter++;
                    if (oActivity.IdActPetri == 0)
                      oActivity.IdActPetri = iIdCounter++;
                    if (oActivity.IdSttPetri == 0)
                      oActivity.IdSttPetri = iIdCounter++;
                    if (oActivity.IdSubProPetri == 0)
                      oActivity.IdSubProPetri = iIdCounter++;
                  }

                  oActivityComShape.Associate(oActivity);

                  CreateRelationAndDiagram(oXpdlActivity, oDesignerModel, oActivity, oActivityComShape, frmImport);
                  // Only plain activities go through ProcesarVencimientos, and only after they are
                  // related and on the diagram.
                  ProcesarVencimientos(oXpdlActivity, oDesignerModel, oActivityComShape);
                }
              }
            }
            else
            {
              // A process without activities is only a warning. The transitions below are still
              // read, but their endpoints cannot match any element from this process.
              frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zSinActividades, oXpdlWorkflowProcess.Name), frmImportXpdl.ResultIcon.Warning);
            }

            //Importar Transiciones
            if (oXpdlWorkflowProcess.Transitions != null && oXpdlWorkflowProcess.Transitions.Transition != null && oXpdlWorkflowProcess.Transitions.Transition.Length > 0)
            {
              // Each transition is turned into one typed relationship plus a connector. The kinds
              // of source and target decide which pair is used, and any pair not listed is
              // reported as unsupported.
              foreach (Jalrevik.TeldeRa.XPDL.Transition oXpdlTransition in oXpdlWorkflowProcess.Transitions.Transition)
              {
                // From and To are compared with the string form of each element's Id. A transition
                // therefore matches only if its endpoints carry the new element ids, not the
                // original XPDL ones.
                string strFrom = oXpdlTransition.From;
                string strTo = oXpdlTransition.To;

                // Both flags start false for each transition. For example, an unknown From gives
                // the origin-not-found message and also the destination-not-found message, because
                // the destination is never searched.
                bool isOriginFound = false;
                bool isDestinyFound = false;

                // Encontrar Actividad Origen
                foreach (Pools oPool in oDesignerModel.Pools)
                {
                  // Sources are looked for only in DesignerBPMNElements, so end events are never
                  // matched as origins.
                  foreach (DesignerBPMNElement oSourceDesignerBPMNElement in oPool.DesignerBPMNElements)
                  {
                    if (oSourceDesignerBPMNElement.Id.ToString() == strFrom)
                    {
                      isOriginFound = true;
                      // The relationship to build is chosen from the source element's class name.
                      switch (oSourceDesignerBPMNElement.GetType().Name)
                      {
                        #region Inicio
                        case "StartNormal":
                        case "StartLink":
                          // Start and link-start elements can connect only to activities. For
                          // these sources every pool is scanned even after the target is found,
                          // because there is no check of the destination flag here.
                          foreach (Pools oPoolToSearch in oDesignerModel.Pools)
                          {
                            foreach (DesignerBPMNElement oTargetDesignerBPMNElement in oPoolToSearch.DesignerBPMNElements)
                            {
                              if (oTargetDesignerBPMNElement.Id.ToString() == strTo)
                              {
                                isDestinyFound = true;
                                switch (oTargetDesignerBPMNElement.GetType().Name)
                                {
                                  case "Activities":
                                    #region Actividad
                                    // Each supported pair follows the same steps: build the
                                    // relationship between the two elements, copy the transition
                                    // description (or an empty string), then create a connector
                                    // link and associate it with the relationship.
                                    StartEventReferencesActivities oStartActRel = new StartEventReferencesActivities((StartEvent)oSourceDesignerBPMNElement,
                                              (Activities)oTargetDesignerBPMNElement);
                                    oStartActRel.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnStartToAct lnkCnn = new cnnStartToAct(oDesignerModel.Store);
                                    lnkCnn.Associate(oStartActRel);
                                    break;
                                    #endregion
                                  default:
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zTransicionNoSoportada, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name, oTargetDesignerBPMNElement.Name, oTargetDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                                // Ends the scan of this pool's elements once the target is found.
                                break;
                              }

                            }
                          }
                          break;
                        #endregion
                        #region Actividad
                        // Activities can lead to activities, to both condition kinds, to
                        // sub-processes, to output entities, and to link or terminate ends.
                        case "Activities":
                          foreach (Pools oPoolToSearch in oDesignerModel.Pools)
                          {
                            foreach (DesignerBPMNElement oTargetDesignerBPMNElement in oPoolToSearch.DesignerBPMNElements)
                            {
                              if (oTargetDesignerBPMNElement.Id.ToString() == strTo)
                              {
                                isDestinyFound = true;
                                switch (oTargetDesignerBPMNElement.GetType().Name)
                                {
                                  case "Activities":
                                    #region Actividad
                                    ActivitiesReferencesTargetActivities oActAct = new ActivitiesReferencesTargetActivities((Activities)oSourceDesignerBPMNElement,
                                              (Activities)oTargetDesignerBPMNElement);
                                    oActAct.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnActToAct lnkCnn = new cnnActToAct(oDesignerModel.Store);
                                    lnkCnn.Associate(oActAct);
                                    break;
                                    #endregion
                                  case "ConditionOR":
                                  case "ConditionAND":
                                    #region Actividad Condición
                                    ActivitiesReferencesConditions oActCon = new ActivitiesReferencesConditions((Activities)oSourceDesignerBPMNElement,
                                              (Conditions)oTargetDesignerBPMNElement);
                                    oActCon.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnActToConditions lnkActConCnn = new cnnActToConditions(oDesignerModel.Store);
                                    lnkActConCnn.Associate(oActCon);
                                    break;
                                    #endregion
                                  case "Subprocess":
                                    #region SubProceso
                                    ActivitiesReferencesSubproActivity oSubAct = new ActivitiesReferencesSubproActivity((Activities)oSourceDesignerBPMNElement,
                                              (Subprocess)oTargetDesignerBPMNElement);
                                    oSubAct.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnActivityToSubpro lnkActSubCnn = new cnnActivityToSubpro(oDesignerModel.Store);
                                    lnkActSubCnn.Associate(oSubAct);
                                    break;
                                    #endregion
                                  case "OutputEntity":
                                    #region Actividad OutputEntity
                                    ActivitiesReferencesOutputEntity oActOutputEntity = new ActivitiesReferencesOutputEntity((Activities)oSourceDesignerBPMNElement,
                                              (OutputEntity)oTargetDesignerBPMNElement);
                                    oActOutputEntity.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnActivityToOutputEntity lnkActOutputEntityCnn = new cnnActivityToOutputEntity(oDesignerModel.Store);
                                    lnkActOutputEntityCnn.Associate(oActOutputEntity);
                                    break;
                                    #endregion
                                  default:
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zTransicionNoSoportada, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name, oTargetDesignerBPMNElement.Name, oTargetDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                                break;
                              }
                            }
                            // A second pass over the same pool looks for end-event targets, which
                            // are kept in EndEvents rather than DesignerBPMNElements.
                            foreach (EndEvent oTargetDesignerBPMNElement in oPoolToSearch.EndEvents)
                            {
                              if (oTargetDesignerBPMNElement.Id.ToString() == strTo)
                              {
                                isDestinyFound = true;
                                switch (oTargetDesignerBPMNElement.GetType().Name)
                                {
                                  case "EndLink":
                                  case "EndTerminate":
                                    #region Fin
                                    ActivitiesReferencesEndEvent oAct = new ActivitiesReferencesEndEvent((Activities)oSourceDesignerBPMNElement, oTargetDesignerBPMNElement);
                                    oAct.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnActToEnd lnkCnn = new cnnActToEnd(oDesignerModel.Store);
                                    lnkCnn.Associate(oAct);
                                    break;
                                    #endregion
                                  default:
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zTransicionNoSoportada, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name, oTargetDesignerBPMNElement.Name, oTargetDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                                break;
                              }
                            }
                            // Stops scanning pools once either pass has found the target.
                            if (isDestinyFound)
                              break;
                          }
                          break;
                        #endregion
                        #region Condicion
                        // Conditions can lead to activities, sub-processes, other conditions,
                        // output entities and end events. They have no relationship to input
                        // entities.
                        case "ConditionOR":
                        case "ConditionAND":
                          foreach (Pools oPoolToSearch in oDesignerModel.Pools)
                          {
                            foreach (DesignerBPMNElement oTargetDesignerBPMNElement in oPoolToSearch.DesignerBPMNElements)
                            {
                              if (oTargetDesignerBPMNElement.Id.ToString() == strTo)
                              {
                                isDestinyFound = true;
                                switch (oTargetDesignerBPMNElement.GetType().Name)
                                {
                                  case "Activities":
                                    #region Actividad
                                    ConditionsReferencesActivities oConAct = new ConditionsReferencesActivities((Conditions)oSourceDesignerBPMNElement,
                                              (Activities)oTargetDesignerBPMNElement);
                                    oConAct.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnConditionToAct lnkCnn = new cnnConditionToAct(oDesignerModel.Store);
                                    lnkCnn.Associate(oConAct);
                                    break;
                                    #endregion
                                  case "Subprocess":
                                    #region SubProceso
                                    ConditionsReferencesSubproConditions oConSub = new ConditionsReferencesSubproConditions((Conditions)oSourceDesignerBPMNElement,
                                              (Subprocess)oTargetDesignerBPMNElement);
                                    oConSub.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnConditionToSubpro lnkConSubCnn = new cnnConditionToSubpro(oDesignerModel.Store);
                                    lnkConSubCnn.Associate(oConSub);
                                    break;
                                    #endregion
                                  case "ConditionOR":
                                  case "ConditionAND":
                                    #region Condicion
                                    ConditionsReferencesCondition oConCon = new ConditionsReferencesCondition((Conditions)oSourceDesignerBPMNElement,
                                              (Conditions)oTargetDesignerBPMNElement);
                                    oConCon.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    CnnConditionToCondition lnkConConCnn = new CnnConditionToCondition(oDesignerModel.Store);
                                    lnkConConCnn.Associate(oConCon);
                                    break;
                                    #endregion
                                  // Condition to output entity follows the same
                                  // relationship-and-connector steps as the other pairs.
                                  case "OutputEntity":
                                    ConditionsReferencesOutputEntities oConOutput = new ConditionsReferencesOutputEntities((Conditions)oSourceDesignerBPMNElement,
                                              (OutputEntity)oTargetDesignerBPMNElement);
                                    oConOutput.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnConditionToOutputEntity lnkConOutputEntityCnn = new cnnConditionToOutputEntity(oDesignerModel.Store);
                                    lnkConOutputEntityCnn.Associate(oConOutput);
                                    break;
                                  default:
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zTransicionNoSoportada, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name, oTargetDesignerBPMNElement.Name, oTargetDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                                break;
                              }
                            }
                            foreach (EndEvent oTargetDesignerBPMNElement in oPoolToSearch.EndEvents)
                            {
                              if (oTargetDesignerBPMNElement.Id.ToString() == strTo)
                              {
                                isDestinyFound = true;
                                switch (oTargetDesignerBPMNElement.GetType().Name)
                                {
                                  case "EndLink":
                                  case "EndTerminate":
                                    #region Fin
                                    ConditionsReferencesEndEvents oCon = new ConditionsReferencesEndEvents((Conditions)oSourceDesignerBPMNElement, oTargetDesignerBPMNElement);
                                    oCon.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnConditionToEnd lnkCnn = new cnnConditionToEnd(oDesignerModel.Store);
                                    lnkCnn.Associate(oCon);
                                    break;
                                    #endregion
                                  default:
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zTransicionNoSoportada, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name, oTargetDesignerBPMNElement.Name, oTargetDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                                break;
                              }
                            }
                            if (isDestinyFound)
                              break;
                          }
                          break;
                        #endregion
                        #region Subproceso
                        // Sub-processes can lead to activities, sub-processes, conditions and end
                        // events, but not to output entities.
                        case "Subprocess":
                          foreach (Pools oPoolToSearch in oDesignerModel.Pools)
                          {
                            foreach (DesignerBPMNElement oTargetDesignerBPMNElement in oPoolToSearch.DesignerBPMNElements)
                            {
                              if (oTargetDesignerBPMNElement.Id.ToString() == strTo)
                              {
                                isDestinyFound = true;
                                switch (oTargetDesignerBPMNElement.GetType().Name)
                                {
                                  case "Activities":
                                    #region Actividad
                                    SubprocessReferencesActivities oSubAct = new SubprocessReferencesActivities((Subprocess)oSourceDesignerBPMNElement,
                                              (Activities)oTargetDesignerBPMNElement);
                                    oSubAct.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnSubproToActivity lnkCnn = new cnnSubproToActivity(oDesignerModel.Store);
                                    lnkCnn.Associate(oSubAct);
                                    break;
                                    #endregion
                                  case "Subprocess":
                                    #region SubProceso
                                    SubprocessReferencesTargetSubprocess oSubSub = new SubprocessReferencesTargetSubprocess((Subprocess)oSourceDesignerBPMNElement,
                                              (Subprocess)oTargetDesignerBPMNElement);
                                    oSubSub.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnSubproToSubpro lnkSubSubCnn = new cnnSubproToSubpro(oDesignerModel.Store);
                                    lnkSubSubCnn.Associate(oSubSub);
                                    break;
                                    #endregion
                                  case "ConditionAND":
                                  case "ConditionOR":
                                    #region Condicion
                                    SubprocessReferencesConditions oSubCon = new SubprocessReferencesConditions((Subprocess)oSourceDesignerBPMNElement,
                                              (Conditions)oTargetDesignerBPMNElement);
                                    oSubCon.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnSubproToCondition lnkSubConCnn = new cnnSubproToCondition(oDesignerModel.Store);
                                    lnkSubConCnn.Associate(oSubCon);
                                    break;
                                    #endregion
                                  default:
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zTransicionNoSoportada, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name, oTargetDesignerBPMNElement.Name, oTargetDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                                break;
                              }
                            }
                            foreach (EndEvent oTargetDesignerBPMNElement in oPoolToSearch.EndEvents)
                            {
                              if (oTargetDesignerBPMNElement.Id.ToString() == strTo)
                              {
                                isDestinyFound = true;
                                switch (oTargetDesignerBPMNElement.GetType().Name)
                                {
                                  case "EndLink":
                                  case "EndTerminate":
                                    #region Fin
                                    SubprocessReferencesEndEvent oSub = new SubprocessReferencesEndEvent((Subprocess)oSourceDesignerBPMNElement, oTargetDesignerBPMNElement);
                                    oSub.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnSubproToEnd lnkCnn = new cnnSubproToEnd(oDesignerModel.Store);
                                    lnkCnn.Associate(oSub);
                                    break;
                                    #endregion
                                  default:
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zTransicionNoSoportada, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name, oTargetDesignerBPMNElement.Name, oTargetDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                                break;
                              }
                            }
                            if (isDestinyFound)
                              break;
                          }
                          break;
                        #endregion
                        #region InputEntity
                        // Input entities connect only to activities. End events are not searched
                        // for this source, so a transition from an input entity to an end is
                        // reported as a missing destination.
                        case "InputEntity":
                          foreach (Pools oPoolToSearch in oDesignerModel.Pools)
                          {
                            foreach (DesignerBPMNElement oTargetDesignerBPMNElement in oPoolToSearch.DesignerBPMNElements)
                            {
                              if (oTargetDesignerBPMNElement.Id.ToString() == strTo)
                              {
                                isDestinyFound = true;
                                switch (oTargetDesignerBPMNElement.GetType().Name)
                                {
                                  case "Activities":
                                    #region Actividad
                                    InputEntityReferencesActivities oInputEntityAct = new InputEntityReferencesActivities((InputEntity)oSourceDesignerBPMNElement,
                                              (Activities)oTargetDesignerBPMNElement);
                                    oInputEntityAct.Description = oXpdlTransition.Description != null ? oXpdlTransition.Description.Value : string.Empty;
                                    cnnInputEntityToActivity lnkActInputEntityCnn = new cnnInputEntityToActivity(oDesignerModel.Store);
                                    lnkActInputEntityCnn.Associate(oInputEntityAct);
                                    break;
                                    #endregion
                                  default:
                                    frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zTransicionNoSoportada, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name, oTargetDesignerBPMNElement.Name, oTargetDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                                    break;
                                }
                                break;
                              }
                            }
                            if (isDestinyFound)
                              break;
                          }
                          break;
                        #endregion
                        // For an unsupported source type, the destination is never searched. That
                        // transition therefore also raises the destination-not-found message
                        // below.
                        default:
                          frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zOrigenTransicionNoSoportado, oSourceDesignerBPMNElement.Name, oSourceDesignerBPMNElement.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                          break;
                      }
                    }
                  }
                  // Source ids are unique element ids, so the pool scan stops at the first pool
                  // that contains the source.
                  if (isOriginFound)
                    break;
                }
                // The transition is skipped with a message. The import continues with the next
                // transition.
                if (!isOriginFound)
                  frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zOrigenNoEncontrado, strFrom), frmImportXpdl.ResultIcon.Critical);

                if (!isDestinyFound)
                  frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zDestinoNoEncontrado, strTo), frmImportXpdl.ResultIcon.Critical);
              }
            }
            else
            {
              // A process without transitions is only a warning. The rule rewrite below still
              // runs.
              frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zSinTransiciones, oXpdlWorkflowProcess.Name), frmImportXpdl.ResultIcon.Warning);
            }

            // Actualizar el XPDLIDRules en las condiciones OR.
            foreach (Pools oPool in oDesignerModel.Pools)
            {
              // Runs after every activity, including those in nested sub-process files, is in
              // m_GuidsChanges. This lets rules written against XPDL ids be moved to the new
              // element ids.
              List<DesignerBPMNElement> oCondORListTarget = oPool.DesignerBPMNElements.FindAll(s => s.GetType().Name == "ConditionOR");
              if (oCondORListTarget != null)
              {
                foreach (DesignerBPMNElement oCondORTarget in oCondORListTarget)
                {
                  // Rules are treated as XML only when non-empty. ConditionOR elements without
                  // rules are skipped.
                  if (!string.IsNullOrEmpty(((ConditionOR)oCondORTarget).Rules))
                  {
                    XmlDocument xdocRules = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external resources, such as DTDs,
                    // that are referenced from the rules text.
                    xdocRules.XmlResolver = null;
                    xdocRules.LoadXml(((ConditionOR)oCondORTarget).Rules);

                    // The rules are expected as a Conditions root holding Condition entries.
                    XmlNodeList xnlConditions = xdocRules.SelectNodes("/Conditions/Condition");
                    string strOldGuid = string.Empty;
                    foreach (XmlNode node in xnlConditions)
                    {
                      // Each Condition must have an ElementGuid child. Without one,
                      // SelectSingleNode returns null, the access throws, and the catch below
                      // rolls back the whole activities transaction.
                      strOldGuid = node.SelectSingleNode("ElementGuid").InnerText;
                      // Ids with no entry in the map are left as they are. For example, an
                      // ElementGuid recorded as an XPDL activity id becomes that activity's new
                      // element id.
                      if (m_GuidsChanges.ContainsKey(strOldGuid))
                        node.SelectSingleNode("ElementGuid").InnerText = m_GuidsChanges[strOldGuid];
                    }
                    ((ConditionOR)oCondORTarget).Rules = xdocRules.OuterXml;
                  }
                }
              }
            }
            // Activities, transitions and rewritten rules are committed together.
            oTransaction.Commit();
          }
          catch (Exception ex)
          {
            // Rolls back every element, relationship and rule change made for this process.
            oTransaction.Rollback();
            frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, ResourceDSL.zErrorProcesandoActYTrans, frmImportXpdl.ResultIcon.Critical);
            oSaveLog.SaveToEventLog(const_LogPath, this.GetType().FullName, "Importación de XPDL", "Error procesando actividades y transiciones.", ex.Message + Environment.NewLine + ex.StackTrace);
            // This return also skips the data fields and participants below.
            return;
          }
        }

        // Data fields and participants are processed after the transaction and outside any try
        // block here. They only fill the in-memory lists m_oListArt and m_oListProfiles, and an
        // exception from them propagates to the caller.
        if (oXpdlWorkflowProcess.Items != null)
        {
          foreach (object oItem in oXpdlWorkflowProcess.Items)
          {
            // Items are dispatched by class name. Anything other than DataFields and Participants
            // is reported.
            switch (oItem.GetType().Name)
            {
              case "DataFields":
                #region DataFields
                Jalrevik.TeldeRa.XPDL.DataFields oDataFields = (Jalrevik.TeldeRa.XPDL.DataFields)oItem;

                if (oDataFields.DataField != null && oDataFields.DataField.Length > 0)
                {
                  foreach (DataField oXpdlField in oDataFields.DataField)
                  {
                    JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute oAtribute = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttribute();
                    // The field's Name, not an id, becomes the attribute Id that is used for
                    // de-duplication below.
                    oAtribute.Id = oXpdlField.Name;

                    // The data type item is read as a BasicType when it is one.
                    BasicType oBasicType = oXpdlField.DataType.Item as BasicType;
                    // A data type item that is not a BasicType gives null here, which the switch
                    // sends to its default branch.
                    BasicTypeType? oType = oBasicType != null ? oBasicType.Type : (BasicTypeType?)null;

                    // INTEGER maps to 1 and DATE maps to 2. Every other type maps to 0.
                    switch (oType)
                    {
                      case BasicTypeType.INTEGER:
                        oAtribute.DataType = 1;
                        break;
                      case BasicTypeType.DATE:
                        oAtribute.DataType = 2;
                        break;
                      default:
                        oAtribute.DataType = 0;
                        break;
                    }

                    oAtribute.Description = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttributeDescription();
                    // There are exactly two language slots: Spanish at index 0 and English at
                    // index 1.
                    oAtribute.Description.Languages = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttributeDescriptionLanguage[2];

                    JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttributeDescriptionLanguage oDescSpanish = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttributeDescriptionLanguage();
                    JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttributeDescriptionLanguage oDescEnglish = new JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttributeDescriptionLanguage();

                    // Spanish is the default when no IdLanguage extended attribute is present.
                    string strIDLanguage = "Spanish".ToLower();

                    if (oXpdlField.ExtendedAttributes != null)
                    {
                      Jalrevik.TeldeRa.XPDL.ExtendedAttribute1 extLanguage = oXpdlField.ExtendedAttributes.FirstOrDefault(x => x.Name == "IdLanguage");

                      // When no attribute is named IdLanguage, FirstOrDefault returns null, the ?.
                      // yields null, and ?? keeps the default.
                      strIDLanguage = extLanguage?.Value.ToString() ?? strIDLanguage;
                    }

                    oDescSpanish.IdLanguage = "Spanish";

                    // The match ignores case. For example, IdLanguage "ENGLISH" makes English the
                    // default and gives it the description. A value that matches neither language,
                    // such as "French", leaves both slots at 0 with empty descriptions.
                    if (oDescSpanish.IdLanguage.ToLower() == strIDLanguage.ToLower())
                    {
                      oDescSpanish.Default = 1;
                      oDescSpanish.Description = oXpdlField.Description != null ? oXpdlField.Description.Value : "";
                    }
                    else
                    {
                      oDescSpanish.Default = 0;
                      oDescSpanish.Description = "";
                    }
                    oAtribute.Description.Languages[0] = oDescSpanish;

                    oDescEnglish.IdLanguage = "English";
                    if (oDescEnglish.IdLanguage.ToLower() == strIDLanguage.ToLower())
                    {
                      oDescEnglish.Default = 1;
                      oDescEnglish.Description = oXpdlField.Description != null ? oXpdlField.Description.Value : "";
                    }
                    else
                    {
                      oDescEnglish.Default = 0;
                      oDescEnglish.Description = "";
                    }

                    oAtribute.Description.Languages[1] = oDescEnglish;

                    // The three flags become false when their attribute is absent. When
                    // ExtendedAttributes itself is null, they are not assigned here at all.
                    if (oXpdlField.ExtendedAttributes != null) {
                      Jalrevik.TeldeRa.XPDL.ExtendedAttribute1 exSaveLog = oXpdlField.ExtendedAttributes.FirstOrDefault(x => x.Name == "SaveLog");
                      // Convert.ToBoolean parses the attribute value, so it has to be a boolean
                      // text such as "true" or "False".
                      oAtribute.SaveLog = exSaveLog != null ? Convert.ToBoolean(exSaveLog.Value) : false;

                      Jalrevik.TeldeRa.XPDL.ExtendedAttribute1 exVisibleFilterInbox = oXpdlField.ExtendedAttributes.FirstOrDefault(x => x.Name == "VisibleFilterInbox");
                      oAtribute.VisibleFilterInbox = exVisibleFilterInbox != null ? Convert.ToBoolean(exVisibleFilterInbox.Value) : false;

                      Jalrevik.TeldeRa.XPDL.ExtendedAttribute1 exOwnAttributeProcess = oXpdlField.ExtendedAttributes.FirstOrDefault(x => x.Name == "OwnAttributeProcess");
                      oAtribute.OwnAttributeProcess = exOwnAttributeProcess != null ? Convert.ToBoolean(exOwnAttributeProcess.Value) : false;

                      // A "Description" extended attribute replaces the whole description built
                      // above, including both language entries and their Default values, with the
                      // one deserialized from its XML text.
                      Jalrevik.TeldeRa.XPDL.ExtendedAttribute1 oExtendedAttributeDescription = oXpdlField.ExtendedAttributes.FirstOrDefault(x => x.Name == "Description");
                      if (oExtendedAttributeDescription != null)
                      {
                        XmlSerializer deserializerDefinition = new XmlSerializer(oAtribute.Description.GetType());
                        using (TextReader txtReaderDefinition = new StringReader(oExtendedAttributeDescription.Value.ToString()))
                        {
                          oAtribute.Description = (JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.AttributesAttributeDescription)deserializerDefinition.Deserialize(txtReaderDefinition);
                        }
                      }
                    }

                    // The first attribute with a given Id is kept. Because the list is a field,
                    // this also applies across the files imported by recursive calls.
                    if (!m_oListArt.Exists(x => x.Id == oAtribute.Id))
                    {
                      m_oListArt.Add(oAtribute);
                    }
                  }
                }
                break;
              #endregion
              case "Participants":
                #region Participants
                Jalrevik.TeldeRa.XPDL.Participants oParticipants = (Jalrevik.TeldeRa.XPDL.Participants)oItem;

                if (oParticipants.Participant != null && oParticipants.Participant.Length > 0)
                {
                  foreach (Participant oParticipant in oParticipants.Participant)
                  {
                    JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile oProfile = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfile();
                    // The participant's Id becomes the profile id used for de-duplication below.
                    oProfile.ProfId = oParticipant.Id;

                    // With no extended attributes, neither documentation nor definition is
                    // assigned here.
                    if (oParticipant.ExtendedAttributes != null)
                    {
                      Jalrevik.TeldeRa.XPDL.ExtendedAttribute1 oExtendedAttributeDocumentation = oParticipant.ExtendedAttributes.FirstOrDefault(x => x.Name == "Documentation");
                      if (oExtendedAttributeDocumentation != null)
                      {
                        // The attribute text is encoded as UTF-8 into a memory stream, and the
                        // deserializer reads it from there.
                        XmlSerializer deserializer = new XmlSerializer(typeof(JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentation));
                        UTF8Encoding encoding = new UTF8Encoding();
                        byte[] data = encoding.GetBytes(oExtendedAttributeDocumentation.Value);
                        MemoryStream stream = new MemoryStream(data);
                        oProfile.Documentation = (JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentation)deserializer.Deserialize(stream);
                      }

                      // This fallback is used when there is no Documentation attribute or when the
                      // one given has no language list.
                      if (oProfile.Documentation == null || oProfile.Documentation.Languages == null)
                      {
                        oProfile.Documentation = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentation();
                        List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage> oProfileDocLanguages = new List<JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage>();

                        // The language is fixed to Spanish here. As a result, the Spanish entry
                        // gets Default 1 and the English entry gets 0.
                        string strIDLanguage = "Spanish".ToLower();

                        // An empty RichTextBox is used only to produce its RTF text. That RTF
                        // becomes the description of both languages.
                        RichTextBox oXmlRtf = new System.Windows.Forms.RichTextBox();
                        oXmlRtf.Text = string.Empty;

                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage oPDocSpanish = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage();
                        oPDocSpanish.IdLanguage = "Spanish";
                        oPDocSpanish.Default = (strIDLanguage.ToLowerInvariant() == oPDocSpanish.IdLanguage.ToLowerInvariant() ? 1 : 0);
                        oPDocSpanish.Description = oXmlRtf.Rtf;
                        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage oPDocEnglish = new JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.ProfilesProfileDocumentationLanguage();
                        oPDocEnglish.IdLanguage = "English";
                        oPDocEnglish.Default = (strIDLanguage.ToLowerInvariant() == oPDocEnglish.IdLanguage.ToLowerInvariant() ? 1 : 0);
                        oPDocEnglish.Description = oXmlRtf.Rtf;

                        oProfileDocLanguages.Add(oPDocSpanish);
                        oProfileDocLanguages.Add(oPDocEnglish);

                        oProfile.Documentation.Languages = oProfileDocLanguages.ToArray();
                      }

                      // The profile definition is copied as raw text, without being parsed.
                      Jalrevik.TeldeRa.XPDL.ExtendedAttribute1 oExtendedAttributeDefinition = oParticipant.ExtendedAttributes.FirstOrDefault(x => x.Name == "ProfXmlDefinition");
                      if (oExtendedAttributeDefinition != null)
                      {
                        oProfile.ProfXmlDefinition = oExtendedAttributeDefinition.Value;
                      }
                    }

                    // The first profile with a given ProfId is kept, including profiles added
                    // while importing other files in the same run.
                    if (!m_oListProfiles.Exists(x => x.ProfId == oProfile.ProfId))
                    {
                      m_oListProfiles.Add(oProfile);
                    }
                  }
                }
                break;
              #endregion
              default:
                // Reports the class name of the unsupported process item.
                frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, string.Format(ResourceDSL.zItemDeProcesoNoSoportado, oItem.GetType().Name), frmImportXpdl.ResultIcon.Critical);
                break;
            }
          }
        }
      }
      else
      {
        // Without a workflow process, the pools committed above stay in the model, and only this
        // message is shown.
        frmImport.Invoke((UpdateResultDelegate)frmImport.UpdateResult, ResourceDSL.zSinProcesos, frmImportXpdl.ResultIcon.Critical);
      }
      #endregion
    }

    #endregion
    #endregion

  }

}
