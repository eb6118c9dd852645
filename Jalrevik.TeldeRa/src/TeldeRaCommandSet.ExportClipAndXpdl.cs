/*
 * Exports process diagrams in three ways: it moves single shapes to new bounds, copies a picture
 * of a diagram to the clipboard, and writes every open modeling document out as XPDL. Each
 * Alinear_ method takes its target rectangle from ObtenerNuevoRectanguloD and applies it inside
 * one store transaction. The clip export sets the diagram's HasExport to 1, takes the bitmap, then
 * sets it back to 0, each step in its own transaction. The XPDL export first loads the processes
 * of the first solution item and gathers the open documents from the running document table. It
 * then builds one package per document inside a transaction that is always rolled back, and
 * serializes that package to a file.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams.ExtensionEnablement;

using Microsoft.VisualStudio.Shell.Interop;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.TextTemplating.VSHost;

using Microsoft.Win32;
using EnvDTE;

using TeldeRa;
using Models = Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;

using Jalrevik.TeldeRa.Parser;
using System.Text.RegularExpressions;
#endregion

namespace Jalrevik.TeldeRa
{
    internal partial class TeldeRaCommandSet : TeldeRaCommandSetBase
    {
        /// <summary>
        /// Moves an AND shape to the rectangle worked out from its current box, the given point and
        /// the alignment type. selectedObject must be an ANDShape; otherwise the as-cast yields
        /// null and reading ModelElement throws. The other Alinear_ methods follow the same steps
        /// for their own shape types.
        /// </summary>
        private void Alinear_ANDShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            ANDShape oSelectedObject = selectedObject as ANDShape;
            Models.ConditionAND oObject = (Models.ConditionAND)((PresentationElement)(selectedObject as ANDShape)).ModelElement;

            // The rectangle is computed from the shape's absolute bounding box before the
            // transaction opens, so the calculation sees the bounds as they were before the move.
            RectangleD oRectangle = ObtenerNuevoRectanguloD(oSelectedObject.AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            // Undo is turned on only for this one transaction, so the move can be undone as a
            // single step. It is then set to Disabled, whatever its state was before the call.
            oObject.Store.UndoManager.UndoState = UndoState.Enabled;
            oObject.Store.TransactionManager.BeginTransaction();

            // The shape is expanded before its bounds are set, so the new rectangle is applied to
            // the expanded shape.
            oSelectedObject.IsExpanded = true;
            oSelectedObject.AbsoluteBounds = oRectangle;
            oSelectedObject = null;

            oObject.Store.TransactionManager.CurrentTransaction.Commit();
            oObject.Store.UndoManager.UndoState = UndoState.Disabled;
        }

        /// <summary>
        /// Same steps as the AND variant, for an end-terminate shape. The argument must be an
        /// EndTerminateShape, or reading ModelElement throws.
        /// </summary>
        private void Alinear_EndTerminateShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            EndTerminateShape oSelectedObject = selectedObject as EndTerminateShape;
            Models.EndTerminate oObject = (Models.EndTerminate)((PresentationElement)(selectedObject as EndTerminateShape)).ModelElement;

            // The new rectangle comes from the shape's absolute bounding box together with the
            // point and the alignment type.
            RectangleD oRectangle = ObtenerNuevoRectanguloD(oSelectedObject.AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            // The change is recorded as one undoable step, and undo is left Disabled after the
            // commit.
            oObject.Store.UndoManager.UndoState = UndoState.Enabled;
            oObject.Store.TransactionManager.BeginTransaction();

            oSelectedObject.IsExpanded = true;
            oSelectedObject.AbsoluteBounds = oRectangle;
            oSelectedObject = null;

            oObject.Store.TransactionManager.CurrentTransaction.Commit();
            oObject.Store.UndoManager.UndoState = UndoState.Disabled;
        }

        /// <summary>
        /// Same steps for a start-link shape. The argument must be a StartLinkShape.
        /// </summary>
        private void Alinear_StartLinkShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            StartLinkShape oSelectedObject = selectedObject as StartLinkShape;
            Models.StartLink oObject = (Models.StartLink)((PresentationElement)(selectedObject as StartLinkShape)).ModelElement;

            RectangleD oRectangle = ObtenerNuevoRectanguloD(oSelectedObject.AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            // The bounds change goes through a transaction because the store only accepts changes
            // inside one. Undo is enabled just around it.
            oObject.Store.UndoManager.UndoState = UndoState.Enabled;
            oObject.Store.TransactionManager.BeginTransaction();

            oSelectedObject.IsExpanded = true;
            oSelectedObject.AbsoluteBounds = oRectangle;
            oSelectedObject = null;

            oObject.Store.TransactionManager.CurrentTransaction.Commit();
            oObject.Store.UndoManager.UndoState = UndoState.Disabled;
        }

        /// <summary>
        /// Same steps for an end-link shape. The argument must be an EndLinkShape.
        /// </summary>
        private void Alinear_EndLinkShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            EndLinkShape oSelectedObject = selectedObject as EndLinkShape;
            Models.EndLink oObject = (Models.EndLink)((PresentationElement)(selectedObject as EndLinkShape)).ModelElement;

            RectangleD oRectangle = ObtenerNuevoRectanguloD(oSelectedObject.AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            // Undo is enabled only around this move and switched back to Disabled after the
            // commit.
            oObject.Store.UndoManager.UndoState = UndoState.Enabled;
            oObject.Store.TransactionManager.BeginTransaction();

            oSelectedObject.IsExpanded = true;
            oSelectedObject.AbsoluteBounds = oRectangle;
            oSelectedObject = null;

            oObject.Store.TransactionManager.CurrentTransaction.Commit();
            oObject.Store.UndoManager.UndoState = UndoState.Disabled;
        }

        /// <summary>
        /// Same steps for a sub-process shape. The argument must be a SubprocessShape.
        /// </summary>
        private void Alinear_SubprocessShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            SubprocessShape oSelectedObject = selectedObject as SubprocessShape;
            Models.Subprocess oObject = (Models.Subprocess)((PresentationElement)(selectedObject as SubprocessShape)).ModelElement;

            RectangleD oRectangle = ObtenerNuevoRectanguloD(oSelectedObject.AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            // The expansion and the new bounds are applied in one transaction, so a single undo
            // reverts both.
            oObject.Store.UndoManager.UndoState = UndoState.Enabled;
            oObject.Store.TransactionManager.BeginTransaction();

            oSelectedObject.IsExpanded = true;
            oSelectedObject.AbsoluteBounds = oRectangle;
            oSelectedObject = null;

            oObject.Store.TransactionManager.CurrentTransaction.Commit();
            oObject.Store.UndoManager.UndoState = UndoState.Disabled;
        }

        /// <summary>
        /// Decides whether the export-to-clipboard entry appears in the context menu. The entry
        /// starts hidden and disabled, so an empty selection, or one with no diagram and no pool,
        /// leaves it off.
        /// </summary>
        internal void OnPopUpMenuDisplayActionExportClip(object sender, EventArgs e)
        {
            MenuCommand mi = sender as MenuCommand;
            mi.Visible = false;
            mi.Enabled = false;

            foreach (var selection in CurrentSelection)
            {
                // The first diagram or pool found is enough to enable the entry, so the loop stops
                // there.
                if (selection is TeldeRaDiagram || selection is PoolSwin)
                {
                    mi.Visible = true;
                    mi.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Copies a diagram picture to the clipboard for the first selected diagram or pool. Later
        /// selected items are ignored because both branches break after handling one.
        /// </summary>
        internal void OnPopUpMenuClickExportClip(object sender, EventArgs e)
        {
            foreach (var selection in CurrentSelection)
            {
                if (selection is TeldeRaDiagram)
                {
                    (selection as TeldeRaDiagram).Store.UndoManager.UndoState = UndoState.Enabled;
                    (selection as TeldeRaDiagram).Store.TransactionManager.BeginTransaction();

                    (selection as TeldeRaDiagram).HasExport = 1;

                    (selection as TeldeRaDiagram).Store.TransactionManager.CurrentTransaction.Commit();
                    (selection as TeldeRaDiagram).Store.UndoManager.UndoState = UndoState.Disabled;

                    // The bitmap is drawn from all shapes nested directly in the diagram while
                    // HasExport is still 1. The flag is reset to 0 only after the clipboard holds
                    // the image.
                    Bitmap oBitmap = (selection as TeldeRaDiagram).Diagram.CreateBitmap((selection as TeldeRaDiagram).Diagram.NestedChildShapes, Diagram.CreateBitmapPreference.FavorSmallSizeOverClarity);
                    // The bitmap goes on the clipboard in the standard bitmap format, so other
                    // applications can paste it as an image.
                    Clipboard.SetData(DataFormats.Bitmap, oBitmap);
                    oBitmap = null;

                    (selection as TeldeRaDiagram).Store.UndoManager.UndoState = UndoState.Enabled;
                    (selection as TeldeRaDiagram).Store.TransactionManager.BeginTransaction();

                    (selection as TeldeRaDiagram).HasExport = 0;

                    (selection as TeldeRaDiagram).Store.TransactionManager.CurrentTransaction.Commit();
                    (selection as TeldeRaDiagram).Store.UndoManager.UndoState = UndoState.Disabled;

                    // The success message is shown only after HasExport has been put back to 0.
                    System.Windows.Forms.MessageBox.Show(ResourceDSL.zExportOk, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Stops after the first diagram, so selecting several items still yields one
                    // clipboard image.
                    break;
                }
                else if (selection is PoolSwin)
                {
                    // For a pool the bitmap is still taken from its parent diagram, so the image
                    // shows the whole diagram, not only the pool. ParentShape must be the
                    // TeldeRaDiagram, or the cast throws.
                    PoolSwin oPoolSwin = (selection as PoolSwin);

                    // The flag lives on the parent diagram, but the transaction is opened through
                    // the pool's model element store. The same open-set-commit pattern as the
                    // diagram branch is used.
                    oPoolSwin.ModelElement.Store.UndoManager.UndoState = UndoState.Enabled;
                    oPoolSwin.ModelElement.Store.TransactionManager.BeginTransaction();

                    ((TeldeRaDiagram)(oPoolSwin.ParentShape)).HasExport = 1;

                    oPoolSwin.ModelElement.Store.TransactionManager.CurrentTransaction.Commit();
                    oPoolSwin.ModelElement.Store.UndoManager.UndoState = UndoState.Disabled;

                    // The bitmap covers the parent diagram's nested shapes, not just the shapes
                    // inside the pool.
                    Bitmap oBitmap = (oPoolSwin.ParentShape as TeldeRaDiagram).Diagram.CreateBitmap((oPoolSwin.ParentShape as TeldeRaDiagram).Diagram.NestedChildShapes, Diagram.CreateBitmapPreference.FavorSmallSizeOverClarity);
                    Clipboard.SetData(DataFormats.Bitmap, oBitmap);
                    oBitmap = null;

                    // A second transaction resets HasExport to 0 after the image has been taken.
                    oPoolSwin.ModelElement.Store.UndoManager.UndoState = UndoState.Enabled;
                    oPoolSwin.ModelElement.Store.TransactionManager.BeginTransaction();

                    ((TeldeRaDiagram)(oPoolSwin.ParentShape)).HasExport = 0;

                    oPoolSwin.ModelElement.Store.TransactionManager.CurrentTransaction.Commit();
                    oPoolSwin.ModelElement.Store.UndoManager.UndoState = UndoState.Disabled;

                    System.Windows.Forms.MessageBox.Show(ResourceDSL.zExportOk, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    break;
                }
            }
        }

        /// <summary>
        /// Exports each open modeling document to its own XPDL file. CargarProcesos at the start
        /// and DescargarProcesos at the end bracket the whole run on the first solution item's
        /// project items, and the second call runs even when the dialog is cancelled.
        /// </summary>
        internal void OnMenuExportToXpdl(object sender, EventArgs e)
        {
            var oSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            // The DTE automation object gives access to the solution. Solution.Item is 1-based, so
            // Item(1) is its first item.
            DTE dte = (DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(DTE));

            CargarProcesos(dte.Solution.Item(1).ProjectItems);

            List<ModelingDocData> documents = new List<ModelingDocData>();
            uint numDocs;
            // The running document table lists every document open in the IDE. It is the source of
            // the documents exported below.
            IVsRunningDocumentTable pRdt = (IVsRunningDocumentTable)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(IVsRunningDocumentTable));

            if (pRdt != null)
            {
                IEnumRunningDocuments ppEnum = null;
                pRdt.GetRunningDocumentsEnum(out ppEnum);

                if (ppEnum != null)
                {
                    ppEnum.Reset();
                    uint[] docCookie = new uint[1];
                    // Cookies are read one at a time. The loop ends when Next fails, returns no
                    // document, or returns the nil cookie.
                    while (ppEnum.Next(1, docCookie, out numDocs) == Microsoft.VisualStudio.VSConstants.S_OK
                        && numDocs == 1 && docCookie[0] != (uint)Microsoft.VisualStudio.VSConstants.VSCOOKIE_NIL)
                    {
                        // Get the information about this document in the RDT
                        uint pFlags, pdwReadLocks, pdwEditLocks;
                        string pbstrMkDocument;
                        IVsHierarchy pHier;
                        uint pItemid;
                        IntPtr ppunkDocData;
                        pRdt.GetDocumentInfo(docCookie[0], out pFlags, out pdwReadLocks, out pdwEditLocks,
                                              out pbstrMkDocument, out pHier, out pItemid, out ppunkDocData);

                        // GetDocumentInfo hands back a COM pointer that carries a reference. The
                        // managed wrapper is taken first, and that reference is then released so
                        // the document data is not held open.
                        ModelingDocData doc = Marshal.GetObjectForIUnknown(ppunkDocData) as ModelingDocData;
                        Marshal.Release(ppunkDocData);

                        // Only modeling documents with a store are kept. Other open documents,
                        // such as code files, fail the as-cast and are skipped.
                        if (doc != null && doc.Store != null)
                        {
                            documents.Add(doc);
                        }
                    }
                }
            }

            // Default base name, used when no root-level document supplies a model name.
            string szName = "Business Process";
            // Base folder that document paths are made relative to: the folder holding the file of
            // the solution's first item.
            string szSolutionPath = System.IO.Path.GetDirectoryName(dte.Solution.Item(1).FullName);

            foreach (var oDocumentData in documents)
            {
                // The path is made relative to the solution folder. For a document directly in
                // that folder GetDirectoryName returns the directory separator, which is turned into an empty string.
                string szPath = System.IO.Path.GetDirectoryName(oDocumentData.FileName.Replace(szSolutionPath, ""));
                szPath = (szPath != Path.DirectorySeparatorChar.ToString() ? szPath : string.Empty);

                if (string.IsNullOrEmpty(szPath))
                {
                    // Only the first document found at root level is checked. If its model has no
                    // name, the loop stops and the default name stays.
                    if (string.IsNullOrEmpty((oDocumentData.RootElement as DesignerModel).Name))
                        break;

                    // Builds a character class from all characters not allowed in file names. Each
                    // run of them becomes one underscore, so "Orders: Q1/2" becomes "Orders_
                    // Q1_2".
                    string szRexInv = System.Text.RegularExpressions.Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()));
                    string szRexInvStr = string.Format("[{0}]+", szRexInv);
                    szName = System.Text.RegularExpressions.Regex.Replace((oDocumentData.RootElement as DesignerModel).Name, szRexInvStr, "_");

                    break;
                }
            }

            // The sanitized model name is offered as the file name, and the same name later
            // becomes the output folder.
            oSaveFileDialog.FileName = szName;
            oSaveFileDialog.Title = "Business Process Designer BPMN - XPDL";
            oSaveFileDialog.Filter = "xpdl File (*.xpdl)|*.xpdl";

            bool hayErrores = false;

            if (oSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Dictionary<string, string> GatewayByConditionTo = new Dictionary<string, string>();
                Dictionary<string, string> GatewayByConditionFrom = new Dictionary<string, string>();
                string szRejectFolder;

                // Inserts a folder named after szName between the chosen folder and file name. For
                // example, choosing C:\Out\X.xpdl with szName "Orders" gives C:\Out\Orders\X.xpdl.
                oSaveFileDialog.FileName = Path.GetDirectoryName(oSaveFileDialog.FileName) + "\\" + szName + "\\" + Path.GetFileName(oSaveFileDialog.FileName);
                // This folder is the root under which every document's relative folder is
                // mirrored.
                szRejectFolder = Path.GetDirectoryName(oSaveFileDialog.FileName);

                // 96 dots per inch is the fallback scale. It is replaced by the DPI of any
                // document that has an active view, and the last value found carries over to later
                // documents that have none.
                float fppiY = 96;
                float fppiX = 96;

                // Reset before each export, then raised to the highest Identity of any Activities
                // element across all open documents. It is set before any document is built.
                m_iLastIdentity = 0;
                bool bRootFileUsed = false;

                foreach (var documentData in documents)
                {
                    foreach (Models.Activities oActivities in documentData.RootElement.Store.ElementDirectory.FindElements<Models.Activities>(false))
                    {
                        // Only larger values replace the maximum. With identities 3, 7 and 5 the
                        // result is 7; with no activities, or only negative ones, it stays 0.
                        if (oActivities.Identity > m_iLastIdentity)
                        {
                            m_iLastIdentity = oActivities.Identity;
                        }
                    }
                }
                
                foreach (var documentData in documents)
                {
                    // Every change made to the model while building this document's package
                    // happens inside this transaction. The finally block rolls it back, so the
                    // export leaves the model unchanged.
                    var oTransactionNoExport = documentData.Store.TransactionManager.BeginTransaction();
                    // The first view of each document must be a TeldeRaDocView. Its diagram
                    // supplies the shapes that are walked below.
                    TeldeRaDocView oDocView = (TeldeRaDocView)documentData.DocViews[0];

                    if (oDocView.Diagram != null && oDocView.Diagram.ActiveDiagramView != null)
                    {
                        fppiX = oDocView.Diagram.ActiveDiagramView.DiagramClientView.DpiX;
                        fppiY = oDocView.Diagram.ActiveDiagramView.DiagramClientView.DpiY;
                    }

                    try
                    {
                        // Same relative-path rule as above. For example, a document at
                        // <base>\Sub\P.dsl gives "\Sub", and one at <base>\P.dsl gives an empty
                        // path.
                        string sPath = System.IO.Path.GetDirectoryName(documentData.FileName.Replace(szSolutionPath, ""));
                        sPath = (sPath != Path.DirectorySeparatorChar.ToString() ? sPath : string.Empty);

                        bool bNoPath = string.IsNullOrEmpty(sPath);

                        DesignerModel oDesignerModel = (DesignerModel)documentData.RootElement;

                        var package = new Jalrevik.TeldeRa.XPDL.PackageType();

                        // szLogMessage names the current step. If a step throws, the catch block
                        // logs the last step that started.
                        szLogMessage = "Agregando PackageHeader";
                        AddPackageHeader(package);

                        szLogMessage = "Creando proceso";
                        var oProcess = GetProcess(oDesignerModel);

                        szLogMessage = "Agregando atributos";
                        // The process returned by GetProcess must have at least two Items. The
                        // first slot receives the attributes and the second the profiles, passed
                        // by ref so the slot itself can be replaced.
                        AddAttributes(ref oProcess.Items[0]);

                        szLogMessage = "Agregando perfiles";
                        AddProfiles(ref oProcess.Items[1]);

                        szLogMessage = "Agregando pool principal";
                        // The main pool must exist before the shape walk, because each lane is
                        // added to package.Pools.Pool[0].
                        AddMainPool(package, oProcess.Id);

                        szLogMessage = "Recorriendo shapes del diagrama activo";
                        int iCurrentLastIdentity = 0;
                        // IdLastElement is captured before the walk and written back after it, so
                        // any change made while adding elements does not stay in the model.
                        iCurrentLastIdentity = oDesignerModel.IdLastElement;
                        foreach (var shape in oDocView.Diagram.NestedChildShapes)
                        {
                            // Shapes are matched by the exact, case-sensitive name of their
                            // runtime class. A renamed shape class falls into the default case and
                            // is silently left out of the export.
                            string type = shape.GetType().Name;

                            if (type == "PoolSwin")
                            {
                                // Each pool becomes a lane in the main pool. Every shape nested in
                                // the pool is then added to the process with that lane.
                                Jalrevik.TeldeRa.XPDL.Lane oMainLane = AddLane(package.Pools.Pool[0], shape, fppiY);

                                foreach (ShapeElement shapeLane in shape.NestedChildShapes)
                                {
                                    string typeLane = shapeLane.GetType().Name;

                                    switch (typeLane)
                                    {
                                        // Node shapes receive the lane and both DPI values, since
                                        // their position and size are converted from diagram
                                        // units.
                                        case "StartNormalShape":
                                            AddStartNormal(oProcess, shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "InputEntityShape":
                                            AddInputEntity(oProcess, shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "EndTerminateShape":
                                            AddEndTerminate(oProcess, shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "OutputEntityShape":
                                            AddOutputEntity(oProcess, shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "ActivityComShape":
                                            // Only the ActivityComShape case receives the two
                                            // gateway maps, so its entries are what drive the
                                            // transition rewriting after the walk.
                                            AddActivities(oProcess, (ActivityComShape)shapeLane, oMainLane, fppiX, fppiY, GatewayByConditionTo, GatewayByConditionFrom);
                                            break;
                                        // Connector cases take just the process and the connector
                                        // shape, because a transition needs no lane or size.
                                        case "cnnStartToAct":
                                            AddStartToActivities(oProcess, shapeLane);
                                            break;
                                        case "cnnActToAct":
                                            AddActivitiesToActivities(oProcess, shapeLane);
                                            break;
                                        case "cnnActToEnd":
                                            AddActivitiesToEnd(oProcess, shapeLane);
                                            break;
                                        case "cnnActToConditions":
                                            AddActivitiesToConditions(oProcess, shapeLane);
                                            break;
                                        case "cnnConditionToAct":
                                            AddConditionsToActivities(oProcess, shapeLane);
                                            break;
                                        case "CnnConditionToCondition":
                                            AddConditionsToCondition(oProcess, shapeLane);
                                            break;
                                        case "cnnConditionToEnd":
                                            AddConditionToEnd(oProcess, shapeLane);
                                            break;
                                        // Three connector kinds leaving a sub-process share one
                                        // method, which receives the type name to tell them apart.
                                        case "cnnSubproToCondition":
                                        case "cnnSubproToEnd":
                                        case "cnnSubproToActivity":
                                            AddSubproToX(oProcess, shapeLane, typeLane);
                                            break;
                                        // Three connector kinds entering a sub-process share one
                                        // method, which receives the type name to tell them apart.
                                        case "cnnActivityToSubpro":
                                        case "cnnConditionToSubpro":
                                        case "cnnSubproToSubpro":
                                            AddXToSubpro(oProcess, shapeLane, typeLane);
                                            break;
                                        case "cnnInputEntityToActivity":
                                            AddInputToActivity(oProcess, shapeLane);
                                            break;
                                        case "cnnActivityToOutputEntity":
                                            AddActivityToOutput(oProcess, shapeLane);
                                            break;
                                        // This connector kind is handled only when it sits inside
                                        // a pool; the diagram-level branches below do not include
                                        // it.
                                        case "cnnConditionToOutputEntity":
                                            AddConditionToOutput(oProcess, shapeLane);
                                            break;
                                        case "ORShape":
                                            AddConditionOR(oProcess, shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "ANDShape":
                                            AddConditionAND(oProcess, shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "StartLinkShape":
                                            AddStartLink(oProcess, shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "EndLinkShape":
                                            AddEndLink(oProcess, shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "ActivityFlowShape":
                                            AddActivities(oProcess, (ActivityFlowShape)shapeLane, oMainLane, fppiX, fppiY);
                                            break;
                                        case "SubprocessShape":
                                            // Sub-processes also receive the package and the
                                            // document's relative path.
                                            AddSubProcess(package, oProcess, shapeLane, oMainLane, fppiX, fppiY, sPath);
                                            break;
                                        // Any other type name inside a pool adds nothing to the
                                        // process.
                                        default:
                                            break;
                                    }
                                }
                            }
                            else if (type == "cnnActToAct")
                            {
                                // At diagram level only connectors are exported. Node shapes
                                // placed outside any pool are not added.
                                AddActivitiesToActivities(oProcess, shape);
                            }
                            else if (type == "cnnConditionToAct")
                            {
                                AddConditionsToActivities(oProcess, shape);
                            }
                            else if (type == "cnnConditionToEnd")
                            {
                                AddConditionToEnd(oProcess, shape);
                            }
                            else if (type == "CnnConditionToCondition")
                            {
                                AddConditionsToCondition(oProcess, shape);
                            }
                            else if (type == "cnnActToEnd")
                            {
                                AddActivitiesToEnd(oProcess, shape);
                            }
                            else if (type == "cnnActToConditions")
                            {
                                AddActivitiesToConditions(oProcess, shape);
                            }
                            else if (type == "cnnStartToAct")
                            {
                                AddStartToActivities(oProcess, shape);
                            }
                            else if (type == "cnnSubproToCondition" || type == "cnnSubproToEnd" || type == "cnnSubproToActivity")
                            {
                                AddSubproToX(oProcess, shape, type);
                            }
                            else if (type == "cnnActivityToSubpro" || type == "cnnConditionToSubpro" || type == "cnnSubproToSubpro")
                            {
                                AddXToSubpro(oProcess, shape, type);
                            }
                            else if (type == "cnnInputEntityToActivity")
                            {
                                AddInputToActivity(oProcess, shape);
                            }
                            else if (type == "cnnActivityToOutputEntity")
                            {
                                AddActivityToOutput(oProcess, shape);
                            }
                        }
                        (oDesignerModel as DesignerModelBase).IdLastElement = iCurrentLastIdentity;

                        // New transitions are collected here rather than added at once, because
                        // the Transition array is being enumerated by the loops below.
                        List<Jalrevik.TeldeRa.XPDL.Transition> TransitionList = new List<Jalrevik.TeldeRa.XPDL.Transition>();
                        string strKey, strValue;
                        foreach (KeyValuePair<string, string> oKeyValue in GatewayByConditionTo)
                        {
                            strKey = oKeyValue.Key;
                            strValue = oKeyValue.Value;

                            if (oProcess.Transitions.Transition != null)
                            {
                                foreach (Jalrevik.TeldeRa.XPDL.Transition transition in oProcess.Transitions.Transition)
                                {
                                    // Every transition that ends at a key is redirected to that
                                    // key's mapped element, and a new transition from that element
                                    // back to the key is queued. For example, A→X with X mapped to
                                    // G becomes A→G plus G→X.
                                    if (transition.To == strKey)
                                    {
                                        transition.To = strValue;
                                        Jalrevik.TeldeRa.XPDL.Transition newTransition = new Jalrevik.TeldeRa.XPDL.Transition();
                                        newTransition.Id = System.Guid.NewGuid().ToString();
                                        newTransition.From = strValue;
                                        newTransition.To = strKey;

                                        TransitionList.Add(newTransition);
                                    }
                                }
                            }
                        }

                        foreach (KeyValuePair<string, string> oKeyValue in GatewayByConditionFrom)
                        {
                            strKey = oKeyValue.Key;
                            strValue = oKeyValue.Value;

                            if (oProcess.Transitions.Transition != null)
                            {
                                foreach (Jalrevik.TeldeRa.XPDL.Transition transition in oProcess.Transitions.Transition)
                                {
                                    // The mirror case for sources: X→B with X mapped to G becomes
                                    // G→B, plus a new X→G. This pass already sees the redirections
                                    // made above, but not the queued transitions.
                                    if (transition.From == strKey)
                                    {
                                        transition.From = strValue;
                                        Jalrevik.TeldeRa.XPDL.Transition newTransition = new Jalrevik.TeldeRa.XPDL.Transition();
                                        newTransition.Id = System.Guid.NewGuid().ToString();
                                        newTransition.From = strKey;
                                        newTransition.To = strValue;

                                        TransitionList.Add(newTransition);
                                    }
                                }
                            }
                        }

                        foreach (Jalrevik.TeldeRa.XPDL.Transition newTransition in TransitionList)
                        {
                            Jalrevik.TeldeRa.XPDL.Transition[] transitions = oProcess.Transitions.Transition;
                            // Array.Resize on a null array creates a new array of the requested
                            // length, so the first queued transition works even when the process
                            // had none.
                            Array.Resize<Jalrevik.TeldeRa.XPDL.Transition>(ref transitions, (transitions == null ? 1 : transitions.Length + 1));

                            transitions[transitions.Length - 1] = newTransition;
                            oProcess.Transitions.Transition = transitions;
                        }

                        szLogMessage = "Agregando proceso";
                        // The process is added to the package only after its transitions are
                        // final.
                        AddProcess(package, oProcess);

                        szLogMessage = "Serialización";
                        XmlSerializer serializer = new XmlSerializer(typeof(Jalrevik.TeldeRa.XPDL.PackageType));

                        // The relative path begins with a separator, so it appends directly to the
                        // output root; for example, C:\Out\Orders plus \Sub. CreateDirectory also
                        // creates any missing parent folders.
                        if (!System.IO.Directory.Exists(szRejectFolder + sPath))
                        {
                            System.IO.Directory.CreateDirectory(szRejectFolder + sPath);
                        }

                        string szPathFile = string.Empty;

                        // The first root-level document is written to the file chosen in the dialog. Any
                        // other document is written to its mirrored folder under its own name; for
                        // example Sol\Sub\P.dsl becomes Out\Orders\Sub\P.xpdl.
                        if (bNoPath && !bRootFileUsed)
                        {
                            // The chosen file is used by at most one document, so a later
                            // root-level document falls to the else branch.
                            szPathFile = oSaveFileDialog.FileName;
                            bRootFileUsed = true;
                        }
                        else
                        {
                            // The file name is the document's own file name with its extension
                            // replaced by .xpdl.
                            szPathFile = szRejectFolder + sPath + "\\" + System.IO.Path.GetFileNameWithoutExtension(documentData.FileName) + ".xpdl";
                        }

                        // The whole package is serialized as XML into the chosen file, and the
                        // writer is closed after serialization.
                        TextWriter writer = new StreamWriter(szPathFile);
                        serializer.Serialize(writer, package);
                        writer.Close();
                    }
                    catch (Exception error)
                    {
                        // A failure skips only this document. The loop goes on with the next one,
                        // and the flag stops the final success message from showing.
                        hayErrores = true;
                        MessageBox.Show(string.Format(ResourceDSL.zExportError, System.IO.Path.GetFileNameWithoutExtension(documentData.FileName)), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // The log entry records the step held in szLogMessage, along with the
                        // exception message and stack trace.
                        oSaveLog.SaveToEventLog(const_LogPath, this.GetType().FullName, "Exportación a XPDL", szLogMessage, error.Message + Environment.NewLine + error.StackTrace);
                    }
                    finally
                    {
                        // Runs whether the export worked or not, discarding every model change
                        // made while this document was being exported.
                        oTransactionNoExport.Rollback();
                    }
                }

                // Success is reported only when every document was written without an exception.
                if (!hayErrores)
                {
                    MessageBox.Show(string.Format(ResourceDSL.zExportProcessOk), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Runs even when the save dialog was cancelled, matching the CargarProcesos call at
            // the start.
            DescargarProcesos(dte.Solution.Item(1).ProjectItems);

            oSaveFileDialog = null;
            dte = null;
        }
    }
}
