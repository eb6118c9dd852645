/*
 * Turns diagram shapes from the modelling designer into XPDL process parts. Connector shapes
 * become Transition entries, and AND/OR condition shapes become gateway Activity entries with node
 * graphics. All of them are appended to a shared ProcessType passed in by the caller. Each append
 * grows the target array by one with Array.Resize, so pProcess.Transitions and pProcess.Activities
 * must already be non-null before any Add method runs. AddProcess then attaches the finished
 * process to the package.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagrams.ExtensionEnablement;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Jalrevik.TeldeRa.XPDL;
using System.Linq;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using System.Reflection;

namespace Jalrevik.TeldeRa
{
    partial class TeldeRaCommandSet
    {
        /// <summary>
        /// Emits one transition from an activity to a condition, reusing the connector element's Id
        /// so each XPDL transition can be traced back to its diagram link.
        /// </summary>
        private void AddActivitiesToConditions(ProcessType pProcess, Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement pShape)
        {
            Transition lTransitionRef = new Transition()
            {
                Id = ((ActivitiesReferencesConditions)pShape.ModelElement).Id.ToString()
            };
            lTransitionRef.From = ((ActivitiesReferencesConditions)pShape.ModelElement).Activities.Id.ToString();
            lTransitionRef.To = ((ActivitiesReferencesConditions)pShape.ModelElement).Conditions.Id.ToString();
            lTransitionRef.Description = new Description()
            {
                Value = ((ActivitiesReferencesConditions)pShape.ModelElement).Description
            };

            // Array.Resize creates a one-element array when the current array is null, so the
            // first transition needs no special case; later calls copy the array and add one slot
            // at the end.
            Transition[] lTransitions = pProcess.Transitions.Transition;
            System.Array.Resize<Transition>(ref lTransitions, (lTransitions == null ? 1 : lTransitions.Length + 1));
            lTransitions[lTransitions.Length - 1] = lTransitionRef;
            // The resized array is a new instance, so it has to be written back or the process
            // would keep the old, shorter array.
            pProcess.Transitions.Transition = lTransitions;
        }
        /// <summary>
        /// Variant used for a node drawn beside its shape: the size is fixed at 0.9 by 0.5 rather
        /// than the shape's own size, and the X position is shifted by pfXOffSet. The shift is
        /// reworked before use.
        /// </summary>
        private NodeGraphicsInfos GetNodeGraphicsInfos(Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY, float pfXOffSet)
        {
            NodeGraphicsInfos lNodes = new NodeGraphicsInfos();
            lNodes.NodeGraphicsInfo = new NodeGraphicsInfo[1];
            SizeD laneSize = new SizeD(0.9, 0.5);
            NodeGraphicsInfo lNodeGraphicsInfo = new NodeGraphicsInfo();
            lNodeGraphicsInfo.Height = ShapeHelper.InchesToPixel(pfDpiY, (Single)laneSize.Height);
            lNodeGraphicsInfo.HeightSpecified = true;
            lNodeGraphicsInfo.Width = ShapeHelper.InchesToPixel(pfDpiX, (Single)laneSize.Width);
            lNodeGraphicsInfo.WidthSpecified = true;
            lNodeGraphicsInfo.LaneId = pLane.Id;
            Type pType = pShape.GetType();
            Color lColor;
            // The fill colour is read by reflection because ShapeElement subclasses differ in
            // whether they expose it. Shapes without a public FillColor property get no fill or
            // border colour, and a property of another type makes the cast throw.
            PropertyInfo lFillColorProperty = pType.GetProperties().FirstOrDefault(p => p.Name == "FillColor");
            if (lFillColorProperty != null)
            {
                lColor = (Color)lFillColorProperty.GetValue(pShape, null);
                // Colours are written as decimal "R,G,B", for example "255,128,0", with the border
                // fixed to black.
                lNodeGraphicsInfo.FillColor = String.Format("{0},{1},{2}", lColor.R, lColor.G, lColor.B);
                lNodeGraphicsInfo.BorderColor = String.Format("{0},{1},{2}", 0, 0, 0);
            }
            Coordinates lCoordinates = new Coordinates();
            // A positive offset is pushed past the shape's width; zero or negative moves further
            // left by the fixed node width. Example: offset 0 gives -0.9, so the node starts 0.9
            // left of the shape. Offset 0.5 on a shape 1.0 wide gives 1.5, so it starts 1.5 to the
            // right of the shape's X.
            pfXOffSet = pfXOffSet > 0 ? (pfXOffSet + (Single)pShape.BoundingBox.Width) : (pfXOffSet - (Single)laneSize.Width);
            // The adjusted offset is added in model units before conversion with the horizontal
            // DPI, so X and Y each use their own DPI.
            lCoordinates.XCoordinate = ShapeHelper.InchesToPixel(pfDpiX, (Single)pShape.BoundingBox.X + pfXOffSet);
            lCoordinates.XCoordinateSpecified = true;
            lCoordinates.YCoordinate = ShapeHelper.InchesToPixel(pfDpiY, (Single)pShape.BoundingBox.Y);
            lCoordinates.YCoordinateSpecified = true;
            lNodeGraphicsInfo.Coordinates = lCoordinates;
            lNodes.NodeGraphicsInfo[0] = lNodeGraphicsInfo;
            return lNodes;
        }
        /// <summary>
        /// Plain variant: copies the shape's own bounding box size and position, converted with the
        /// given DPI values, and tags the node with the lane's Id.
        /// </summary>
        private NodeGraphicsInfos GetNodeGraphicsInfos(Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY)
        {
            NodeGraphicsInfos lNodes = new NodeGraphicsInfos();
            lNodes.NodeGraphicsInfo = new NodeGraphicsInfo[1];
            NodeGraphicsInfo lNodeGraphicsInfo = new NodeGraphicsInfo();
            lNodeGraphicsInfo.Height = ShapeHelper.InchesToPixel(pfDpiY, (Single)pShape.BoundingBox.Height);
            lNodeGraphicsInfo.HeightSpecified = true;
            lNodeGraphicsInfo.Width = ShapeHelper.InchesToPixel(pfDpiX, (Single)pShape.BoundingBox.Width);
            lNodeGraphicsInfo.WidthSpecified = true;
            lNodeGraphicsInfo.LaneId = pLane.Id;
            Type pType = pShape.GetType();
            Color lColor;
            PropertyInfo lFillColorProperty = pType.GetProperties().FirstOrDefault(p => p.Name == "FillColor");
            if (lFillColorProperty != null)
            {
                lColor = (Color)lFillColorProperty.GetValue(pShape, null);
                lNodeGraphicsInfo.FillColor = String.Format("{0},{1},{2}", lColor.R, lColor.G, lColor.B);
                lNodeGraphicsInfo.BorderColor = String.Format("{0},{1},{2}", 0, 0, 0);
            }

            Coordinates lCoordinates = new Coordinates();
            lCoordinates.XCoordinate = ShapeHelper.InchesToPixel(pfDpiX, (Single)pShape.BoundingBox.X);
            lCoordinates.XCoordinateSpecified = true;
            lCoordinates.YCoordinate = ShapeHelper.InchesToPixel(pfDpiY, (Single)pShape.BoundingBox.Y);
            lCoordinates.YCoordinateSpecified = true;
            lNodeGraphicsInfo.Coordinates = lCoordinates;
            lNodes.NodeGraphicsInfo[0] = lNodeGraphicsInfo;
            return lNodes;
        }
        /// <summary>
        /// Builds a parallel gateway activity for an AND condition and appends it to the process
        /// activities; the element's Id and Name carry over unchanged.
        /// </summary>
        private void AddConditionAND(ProcessType pProcess, Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY)
        {
            Activity lActivityRef = new Activity();
            lActivityRef.Id = ((ConditionAND)pShape.ModelElement).Id.ToString();
            lActivityRef.Name = ((ConditionAND)pShape.ModelElement).Name;
            Route lRoute = new Route();
            lRoute.GatewayType = RouteGatewayType.Parallel;
            lActivityRef.Item = lRoute;

            lActivityRef.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY);
            // The single extended attribute keeps the model element's own XML so the condition's
            // details travel with the export.
            lActivityRef.ExtendedAttributes = new ExtendedAttribute1[1];

            ExtendedAttribute1 lExtAttr = new ExtendedAttribute1();
            lExtAttr.Name = "ConditionAND";

            // A throwaway XmlDocument is only needed as a factory for the element.
            XmlDocument pDocument = new XmlDocument();
            XmlElement lXMLelement = pDocument.CreateElement("ConditionAND");
            // Assigning InnerText escapes the markup, so the element's XML is stored as text
            // rather than as child nodes.
            lXMLelement.InnerText = pShape.ModelElement.GetXML();

            lExtAttr.Items = new XmlElement[1];
            lExtAttr.Items[0] = lXMLelement;
            lActivityRef.ExtendedAttributes[0] = lExtAttr;

            Activity[] lActivities = pProcess.Activities.Activity;
            // Same grow-by-one append as for transitions; a null Activities container, as opposed
            // to a null array, would throw here.
            System.Array.Resize<Activity>(ref lActivities, (lActivities == null ? 1 : lActivities.Length + 1));
            lActivities[lActivities.Length - 1] = lActivityRef;
            pProcess.Activities.Activity = lActivities;
        }
        /// <summary>
        /// Counterpart of AddConditionAND for OR conditions. The Route's GatewayType is left unset
        /// instead of being marked Parallel, and the model XML is stored under the name
        /// "ConditionOR".
        /// </summary>
        private void AddConditionOR(ProcessType pProcess, Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY)
        {
            Activity lActivityRef = new Activity();
            lActivityRef.Id = ((ConditionOR)pShape.ModelElement).Id.ToString();
            lActivityRef.Name = ((ConditionOR)pShape.ModelElement).Name;
            lActivityRef.Item = new Route();

            lActivityRef.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY);

            XmlDocument pDocument = new XmlDocument();
            XmlElement pXMLelement = pDocument.CreateElement("ConditionOR");
            pXMLelement.InnerText = ((ConditionOR)pShape.ModelElement).GetXML();

            ExtendedAttribute1 lExtAttr = new ExtendedAttribute1();
            lExtAttr.Name = "ConditionOR";
            lExtAttr.Items = new XmlElement[1];
            lExtAttr.Items[0] = pXMLelement;

            lActivityRef.ExtendedAttributes = new ExtendedAttribute1[1];
            lActivityRef.ExtendedAttributes[0] = lExtAttr;

            Activity[] lActivities = pProcess.Activities.Activity;
            System.Array.Resize<Activity>(ref lActivities, (lActivities == null ? 1 : lActivities.Length + 1));
            lActivities[lActivities.Length - 1] = lActivityRef;
            pProcess.Activities.Activity = lActivities;
        }
        /// <summary>
        /// Replaces any existing WorkflowProcesses with a fresh one-element array, so calling it
        /// twice leaves only the last process in the package.
        /// </summary>
        private void AddProcess(PackageType pPackage, ProcessType pProcess)
        {
            pPackage.WorkflowProcesses = new WorkflowProcesses();
            pPackage.WorkflowProcesses.WorkflowProcess = new ProcessType[1];
            pPackage.WorkflowProcesses.WorkflowProcess[0] = pProcess;
        }
        /// <summary>
        /// Same pattern as AddActivitiesToConditions, with the link's EndEvent as the target.
        /// </summary>
        private void AddActivitiesToEnd(ProcessType pProcess, Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement pShape)
        {
            Transition lTransitionRef = new Transition()
            {
                Id = ((ActivitiesReferencesEndEvent)pShape.ModelElement).Id.ToString()
            };
            lTransitionRef.From = ((ActivitiesReferencesEndEvent)pShape.ModelElement).Activities.Id.ToString();
            lTransitionRef.To = ((ActivitiesReferencesEndEvent)pShape.ModelElement).EndEvent.Id.ToString();
            lTransitionRef.Description = new Description()
            {
                Value = ((ActivitiesReferencesEndEvent)pShape.ModelElement).Description
            };

            Transition[] lTransitions = pProcess.Transitions.Transition;
            System.Array.Resize<Transition>(ref lTransitions, (lTransitions == null ? 1 : lTransitions.Length + 1));
            lTransitions[lTransitions.Length - 1] = lTransitionRef;
            pProcess.Transitions.Transition = lTransitions;
        }
        /// <summary>
        /// Transition between two activities; From and To come from the link's SourceActivities and
        /// TargetActivities ends.
        /// </summary>
        private void AddActivitiesToActivities(ProcessType pProcess, Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement pShape)
        {
            Transition lTransitionRef = new Transition()
            {
                Id = ((ActivitiesReferencesTargetActivities)pShape.ModelElement).Id.ToString()
            };
            lTransitionRef.From = ((ActivitiesReferencesTargetActivities)pShape.ModelElement).SourceActivities.Id.ToString();
            lTransitionRef.To = ((ActivitiesReferencesTargetActivities)pShape.ModelElement).TargetActivities.Id.ToString();
            lTransitionRef.Description = new Description()
            {
                Value = ((ActivitiesReferencesTargetActivities)pShape.ModelElement).Description
            };

            Transition[] lTransitions = pProcess.Transitions.Transition;
            System.Array.Resize<Transition>(ref lTransitions, (lTransitions == null ? 1 : lTransitions.Length + 1));
            lTransitions[lTransitions.Length - 1] = lTransitionRef;
            pProcess.Transitions.Transition = lTransitions;
        }
        /// <summary>
        /// Transition out of the start event. Its Id, endpoints and description are taken from the
        /// StartEventReferencesActivities link.
        /// </summary>
        private void AddStartToActivities(ProcessType pProcess, Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement pShape)
        {
            Transition lTransitionRef = new Transition();
            lTransitionRef.Id = ((StartEventReferencesActivities)pShape.ModelElement).Id.ToString();
            lTransitionRef.From = ((StartEventReferencesActivities)pShape.ModelElement).StartEvent.Id.ToString();
            lTransitionRef.To = ((StartEventReferencesActivities)pShape.ModelElement).Activities.Id.ToString();
            lTransitionRef.Description = new Description()
            {
                Value = ((StartEventReferencesActivities)pShape.ModelElement).Description
            };

            // Appends through the same resize-and-reassign sequence, so Transitions must have been
            // created earlier.
            Transition[] lTransitions = pProcess.Transitions.Transition;
            System.Array.Resize<Transition>(ref lTransitions, (lTransitions == null ? 1 : lTransitions.Length + 1));
            lTransitions[lTransitions.Length - 1] = lTransitionRef;
            pProcess.Transitions.Transition = lTransitions;
        }
    }
}
