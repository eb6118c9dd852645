using System;
using System.ComponentModel.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using BPMNDesignerPackages.Service;
using Jalrevik.TeldeRa.XPDL;

namespace Jalrevik.TeldeRa
{
    internal partial class TeldeRaCommandSet
    {
        #region Menu handlers

        /// <summary>
        /// Creates a new profile named after the activity's pool and adds each selected
        /// non-automatic activity to it.
        /// </summary>
        internal void OnPopUpMenuClickINNew(object sender, EventArgs e)
        {
            foreach (object selectedObject in CurrentSelection)
            {
                ActivityComShape oShape = selectedObject as ActivityComShape;
                if (oShape == null)
                    continue;
                Activities addActivity = (Activities)oShape.ModelElement;
                if (addActivity.Type.ToString() == "Automatic")
                    continue;
                ISrvDesigner oSrv = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                string szPoolName = oShape.ParentShape != null && oShape.ParentShape.ModelElement is Pools ? ((Pools)oShape.ParentShape.ModelElement).Name : addActivity.Name;
                if (oSrv.ShowNewProfile(szPoolName))
                {
                    oSrv.AddActToPrfSetInitalActivities(addActivity.Id.ToString(), addActivity.ActivityInit.ToString());
                    oSrv.AddActToPrf(addActivity.Name, addActivity.Identity, addActivity.Id.ToString());
                    oSrv.UpdateHasChangeProfileValue(1);
                }
            }
        }

        /// <summary>
        /// Shows the definition (the serialized XML) of the first selected element.
        /// </summary>
        internal void OnPopUpMenuClickShowDefinition(object sender, EventArgs e)
        {
            foreach (object selectedObject in CurrentSelection)
            {
                ModelElement oElement = selectedObject is PresentationElement ? ((PresentationElement)selectedObject).ModelElement : selectedObject as ModelElement;
                if (oElement != null)
                {
                    MessageBox.Show(oElement.GetXML(), "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
            }
        }

        /// <summary>
        /// The export image entry is shown only when the diagram or a pool is selected.
        /// </summary>
        internal void OnPopUpMenuDisplayActionExportImage(object sender, EventArgs e)
        {
            MenuCommand mi = sender as MenuCommand;
            mi.Visible = false;
            mi.Enabled = false;
            foreach (object selection in CurrentSelection)
            {
                if (selection is TeldeRaDiagram || selection is PoolSwin)
                {
                    mi.Visible = true;
                    mi.Enabled = true;
                    break;
                }
            }
        }

        #endregion

        #region Importacion de archivos XPDL: auxiliares

        private const string XPDL21_NAMESPACE = "http://www.wfmc.org/2008/XPDL2.1";

        /// <summary>
        /// A file of a later XPDL version (another wfmc.org namespace) is copied with the XPDL 2.1
        /// namespace so it can be read; the path of the file to read is returned.
        /// </summary>
        private string AdaptarVersionXPDLSuperior(string pstrFileName, frmImportXpdl frmImport)
        {
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.XmlResolver = null;
            oXmlDoc.Load(pstrFileName);
            string strNamespace = oXmlDoc.DocumentElement.NamespaceURI;
            if (strNamespace == XPDL21_NAMESPACE || !strNamespace.StartsWith("http://www.wfmc.org/", StringComparison.OrdinalIgnoreCase))
                return pstrFileName;
            string strNewFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xpdl");
            File.WriteAllText(strNewFileName, File.ReadAllText(pstrFileName).Replace(strNamespace, XPDL21_NAMESPACE), Encoding.UTF8);
            return strNewFileName;
        }

        /// <summary>
        /// Points the activities of the old lane at the pool created for it.
        /// </summary>
        private void UpdateLaneIdInActivities(PackageType pPackage, string pstrOldLaneId, Guid pNewLaneId, Lane pLane)
        {
            if (pPackage.WorkflowProcesses == null || pPackage.WorkflowProcesses.WorkflowProcess == null)
                return;
            foreach (ProcessType oProcess in pPackage.WorkflowProcesses.WorkflowProcess)
            {
                if (oProcess.Activities == null || oProcess.Activities.Activity == null)
                    continue;
                foreach (Activity oActivity in oProcess.Activities.Activity)
                {
                    if (oActivity.NodeGraphicsInfos == null || oActivity.NodeGraphicsInfos.NodeGraphicsInfo == null)
                        continue;
                    foreach (NodeGraphicsInfo oInfo in oActivity.NodeGraphicsInfos.NodeGraphicsInfo)
                    {
                        if (oInfo.LaneId == pstrOldLaneId)
                            oInfo.LaneId = pNewLaneId.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Points the transitions of an imported activity at the Id of the element created for it.
        /// </summary>
        private void UpdateTransitions(ProcessType pProcess, string pstrOldId, Guid pNewId)
        {
            if (pProcess.Transitions == null || pProcess.Transitions.Transition == null)
                return;
            foreach (Transition oTransition in pProcess.Transitions.Transition)
            {
                if (oTransition.From == pstrOldId)
                    oTransition.From = pNewId.ToString();
                if (oTransition.To == pstrOldId)
                    oTransition.To = pNewId.ToString();
            }
        }

        /// <summary>
        /// Restores the model properties written by the export in the "DesignerModel" extended attribute.
        /// </summary>
        private void UpdateDesignerModelExtendedAtt(DesignerModel pDesignerModel, ProcessType pProcess)
        {
            if (pProcess.ExtendedAttributes == null)
                return;
            ExtendedAttribute1 oExtAtt = pProcess.ExtendedAttributes.FirstOrDefault(s => s.Name == "DesignerModel");
            if (oExtAtt != null && oExtAtt.Items != null && oExtAtt.Items.Length > 0)
                SetPropertiesFromXml(pDesignerModel, oExtAtt.Items[0]);
        }

        /// <summary>
        /// Restores the element properties written by the export in the activity's first extended attribute.
        /// </summary>
        private void UpdateDesignerBPMNElementExtendedAtt(DesignerBPMNElement pElement, Activity pActivity)
        {
            SetPropertiesFromExtendedAtt(pElement, pActivity);
        }

        /// <summary>
        /// Restores the end event properties written by the export in the activity's first extended attribute.
        /// </summary>
        private void UpdateEndEventExtendedAtt(EndEvent pEndEvent, Activity pActivity)
        {
            SetPropertiesFromExtendedAtt(pEndEvent, pActivity);
        }

        private static void SetPropertiesFromExtendedAtt(ModelElement pElement, Activity pActivity)
        {
            if (pActivity.ExtendedAttributes == null || pActivity.ExtendedAttributes.Length == 0)
                return;
            ExtendedAttribute1 oExtAtt = pActivity.ExtendedAttributes[0];
            if (oExtAtt.Items == null || oExtAtt.Items.Length == 0 || string.IsNullOrEmpty(oExtAtt.Items[0].InnerText))
                return;
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.XmlResolver = null;
            oXmlDoc.LoadXml(oExtAtt.Items[0].InnerText);
            SetPropertiesFromXml(pElement, oXmlDoc.DocumentElement);
        }

        /// <summary>
        /// Sets each property of the element named by an attribute of the serialized element (Id aside).
        /// </summary>
        private static void SetPropertiesFromXml(ModelElement pElement, XmlElement pXml)
        {
            foreach (XmlAttribute oAttribute in pXml.Attributes)
            {
                if (oAttribute.LocalName == "Id" || oAttribute.LocalName == "dslVersion" || oAttribute.Prefix == "xmlns" || oAttribute.Name == "xmlns")
                    continue;
                PropertyInfo oProperty = pElement.GetType().GetProperties().FirstOrDefault(p => string.Equals(p.Name, oAttribute.LocalName, StringComparison.OrdinalIgnoreCase));
                if (oProperty == null || !oProperty.CanWrite)
                    continue;
                Type oType = oProperty.PropertyType;
                if (oType.IsEnum)
                    oProperty.SetValue(pElement, Enum.Parse(oType, oAttribute.Value), null);
                else if (oType == typeof(string) || oType.IsPrimitive)
                    oProperty.SetValue(pElement, Convert.ChangeType(oAttribute.Value, oType, CultureInfo.InvariantCulture), null);
            }
        }

        /// <summary>
        /// Finds the pool of the activity's lane (the first pool if none matches).
        /// </summary>
        private static Pools GetPoolOfActivity(Activity pXpdlActivity, DesignerModel pDesignerModel)
        {
            string strLaneId = null;
            if (pXpdlActivity.NodeGraphicsInfos != null && pXpdlActivity.NodeGraphicsInfos.NodeGraphicsInfo != null && pXpdlActivity.NodeGraphicsInfos.NodeGraphicsInfo.Length > 0)
                strLaneId = pXpdlActivity.NodeGraphicsInfos.NodeGraphicsInfo[0].LaneId;
            Pools oPool = pDesignerModel.Pools.FirstOrDefault(p => p.Id.ToString() == strLaneId);
            return oPool ?? pDesignerModel.Pools.FirstOrDefault();
        }

        private static void AddShapeToPool(Pools pPool, ShapeElement pShape)
        {
            PoolSwin oPoolSwin = PresentationViewsSubject.GetPresentation(pPool).OfType<PoolSwin>().FirstOrDefault();
            if (oPoolSwin != null)
                oPoolSwin.NestedChildShapes.Add(pShape);
        }

        /// <summary>
        /// Links the imported element to the pool of its lane and adds its shape to the pool.
        /// </summary>
        private void CreateRelationAndDiagram(Activity pXpdlActivity, DesignerModel pDesignerModel, DesignerBPMNElement pElement, ShapeElement pShape, frmImportXpdl frmImport)
        {
            Pools oPool = GetPoolOfActivity(pXpdlActivity, pDesignerModel);
            new PoolsHasDesignerBPMNElements(oPool, pElement);
            AddShapeToPool(oPool, pShape);
        }

        /// <summary>
        /// Links the imported end event to the pool of its lane and adds its shape to the pool.
        /// </summary>
        private void CreateRelationPoolsHasEndEventsAndDiagram(Activity pXpdlActivity, DesignerModel pDesignerModel, EndEvent pEndEvent, ShapeElement pShape, frmImportXpdl frmImport)
        {
            Pools oPool = GetPoolOfActivity(pXpdlActivity, pDesignerModel);
            new PoolsHasEndEvents(oPool, pEndEvent);
            AddShapeToPool(oPool, pShape);
        }

        /// <summary>
        /// Recreates the due-date events (the "ActivityEvent" extended attributes written by the
        /// export) on the imported activity, at their saved positions.
        /// </summary>
        private void ProcesarVencimientos(Activity pXpdlActivity, DesignerModel pDesignerModel, ActivityComShape pShape)
        {
            if (pXpdlActivity.ExtendedAttributes == null)
                return;
            foreach (ExtendedAttribute1 oExtAtt in pXpdlActivity.ExtendedAttributes)
            {
                if (oExtAtt.Name != "ActivityEvent" || oExtAtt.Items == null || oExtAtt.Items.Length == 0)
                    continue;
                XmlDocument oXmlDoc = new XmlDocument();
                oXmlDoc.XmlResolver = null;
                oXmlDoc.LoadXml(oExtAtt.Items[0].InnerText);
                ActivityEvent oEvent;
                ShapeElement oPort;
                switch (oXmlDoc.DocumentElement.LocalName)
                {
                    case "eventIntermediateRULE":
                        oEvent = new EventIntermediateRULE(pDesignerModel.Store);
                        oPort = new EventInterRULE(pDesignerModel.Store.DefaultPartition);
                        break;
                    case "eventIntermediateMSG":
                        oEvent = new EventIntermediateMSG(pDesignerModel.Store);
                        oPort = new EventInterMSG(pDesignerModel.Store.DefaultPartition);
                        break;
                    default:
                        continue;
                }
                SetPropertiesFromXml(oEvent, oXmlDoc.DocumentElement);
                new ActivitiesHasActivityEvents((Activities)pShape.ModelElement, oEvent);
                oPort.Associate(oEvent);
                pShape.RelativeChildShapes.Add(oPort);
                if (oExtAtt.Items.Length > 1)
                {
                    NodeShape oNodePort = (NodeShape)oPort;
                    oNodePort.Bounds = new RectangleD(double.Parse(oExtAtt.Items[1].GetAttribute("x"), CultureInfo.CurrentCulture), double.Parse(oExtAtt.Items[1].GetAttribute("y"), CultureInfo.CurrentCulture), oNodePort.DefaultSize.Width, oNodePort.DefaultSize.Height);
                }
            }
        }

        /// <summary>
        /// Opens the process document (path without extension) found among the project items, so
        /// that it becomes the current document.
        /// </summary>
        private void VisualizarProceso(EnvDTE.ProjectItems pProjectItems, string pstrFileNameWithoutExtension)
        {
            foreach (EnvDTE.ProjectItem oItem in pProjectItems)
            {
                string strFullPath = oItem.get_FileNames(1);
                if (!string.IsNullOrEmpty(strFullPath) && string.Equals(Path.GetExtension(strFullPath), ".pbpx", StringComparison.OrdinalIgnoreCase)
                    && string.Equals(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(strFullPath), Path.GetFileNameWithoutExtension(strFullPath)).Replace('\\', '/')), Path.GetFullPath(pstrFileNameWithoutExtension.Replace('\\', '/')), StringComparison.OrdinalIgnoreCase))
                {
                    oItem.Open(EnvDTE.Constants.vsViewKindPrimary).Activate();
                    return;
                }
                if (oItem.ProjectItems != null && oItem.ProjectItems.Count > 0)
                    VisualizarProceso(oItem.ProjectItems, pstrFileNameWithoutExtension);
            }
        }

        #endregion
    }
}
