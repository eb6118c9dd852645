/*
 * Converts shapes of a designer diagram into XPDL objects and appends them to an in-memory process
 * or package. Connector shapes become Transition entries: the Id comes from the shape's model
 * element, From and To from the element's two ends, and the text description is copied as is.
 * Subprocess and link shapes become Activity entries, with layout from GetNodeGraphicsInfos and an
 * extended attribute carrying the element's GetXML text. Every append replaces the target array
 * with a copy one slot longer, so pProcess.Transitions and pProcess.Activities must already be
 * non-null. ExternalPackages is the only container created here when missing. CargarProcesos and
 * DescargarProcesos walk the project tree recursively, opening designer files and closing hidden
 * designer windows.
 */
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.Shell.Design.Serialization;
using BPMNDesignerPlatform.BPMNDesignerProjects;
using Microsoft.VisualStudio.Package;
using Jalrevik.TeldeRa.XPDL;
using System.Xml.Serialization;
using System.Xml;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Package.Automation;
using EnvDTE;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;

namespace Jalrevik.TeldeRa
{
    internal partial class TeldeRaCommandSet : TeldeRaCommandSetBase
    {
        /// <summary>
        /// Adds a transition from a condition to an output entity. The shape's model element must
        /// be a ConditionsReferencesOutputEntities, or the cast throws InvalidCastException.
        /// </summary>
        private void AddConditionToOutput(ProcessType pProcess, ShapeElement pShape)
        {
            Transition lstTransition = new Transition();
            lstTransition.Id = pShape.ModelElement.Id.ToString();
            lstTransition.From = ((ConditionsReferencesOutputEntities)pShape.ModelElement).Conditions.Id.ToString();
            lstTransition.To = ((ConditionsReferencesOutputEntities)pShape.ModelElement).OutputEntity.Id.ToString();
            lstTransition.Description = new Description();
            lstTransition.Description.Value = ((ConditionsReferencesOutputEntities)pShape.ModelElement).Description;
            Transition[] transitions = pProcess.Transitions.Transition;
            // Array.Resize on a null reference creates a new one-slot array. Otherwise it copies
            // into a longer array: three existing transitions give a length of 4, and the new one
            // goes into index 3.
            Array.Resize(ref transitions, (transitions == null) ? 1 : transitions.Length + 1);
            transitions[transitions.Length - 1] = lstTransition;
            // Array.Resize returns a new array, so it must be assigned back. Without this line the
            // process would keep the old array and the transition would be lost.
            pProcess.Transitions.Transition = transitions;
        }

        /// <summary>
        /// Adds a transition from an activity to an output entity. It uses the same append pattern
        /// as AddConditionToOutput, with a cast to ActivitiesReferencesOutputEntity.
        /// </summary>
        private void AddActivityToOutput(ProcessType pProcess, ShapeElement pShape)
        {
            Transition lstTransition = new Transition();
            lstTransition.Id = pShape.ModelElement.Id.ToString();
            lstTransition.From = ((ActivitiesReferencesOutputEntity)pShape.ModelElement).Activities.Id.ToString();
            lstTransition.To = ((ActivitiesReferencesOutputEntity)pShape.ModelElement).OutputEntity.Id.ToString();
            lstTransition.Description = new Description();
            lstTransition.Description.Value = ((ActivitiesReferencesOutputEntity)pShape.ModelElement).Description;
            Transition[] transitions = pProcess.Transitions.Transition;
            Array.Resize(ref transitions, (transitions == null) ? 1 : transitions.Length + 1);
            transitions[transitions.Length - 1] = lstTransition;
            pProcess.Transitions.Transition = transitions;
        }

        /// <summary>
        /// Adds a transition that starts at an input entity and ends at an activity. This is the
        /// reverse direction of the output methods above.
        /// </summary>
        private void AddInputToActivity(ProcessType pProcess, ShapeElement pShape)
        {
            Transition lstTransition = new Transition();
            lstTransition.Id = pShape.ModelElement.Id.ToString();
            lstTransition.From = ((InputEntityReferencesActivities)pShape.ModelElement).InputEntity.Id.ToString();
            lstTransition.To = ((InputEntityReferencesActivities)pShape.ModelElement).Activities.Id.ToString();
            lstTransition.Description = new Description();
            lstTransition.Description.Value = ((InputEntityReferencesActivities)pShape.ModelElement).Description;
            Transition[] transitions = pProcess.Transitions.Transition;
            Array.Resize(ref transitions, (transitions == null) ? 1 : transitions.Length + 1);
            transitions[transitions.Length - 1] = lstTransition;
            pProcess.Transitions.Transition = transitions;
        }

        /// <summary>
        /// Builds one transition ending at a subprocess node. pstrType selects which connector type
        /// the model element is read as. A value that matches no case still appends a transition,
        /// but that transition only has its Id set.
        /// </summary>
        private void AddXToSubpro(ProcessType pProcess, ShapeElement pShape, string pstrType)
        {
            Transition lstTransition = new Transition();
            lstTransition.Id = pShape.ModelElement.Id.ToString();
            // Each case casts the same model element to a different relationship type. The string
            // must match the element's real type, or the cast throws before anything is appended.
            switch (pstrType)
            {
                case "cnnActivityToSubpro":
                    lstTransition.From = ((ActivitiesReferencesSubproActivity)pShape.ModelElement).ActSubpro.Id.ToString();
                    lstTransition.To = ((ActivitiesReferencesSubproActivity)pShape.ModelElement).SubproActivity.Id.ToString();
                    lstTransition.Description = new Description();
                    lstTransition.Description.Value = ((ActivitiesReferencesSubproActivity)pShape.ModelElement).Description;
                    break;
                case "cnnConditionToSubpro":
                    lstTransition.From = ((ConditionsReferencesSubproConditions)pShape.ModelElement).ConditionSubpro.Id.ToString();
                    lstTransition.To = ((ConditionsReferencesSubproConditions)pShape.ModelElement).SubproCondition.Id.ToString();
                    lstTransition.Description = new Description();
                    lstTransition.Description.Value = ((ConditionsReferencesSubproConditions)pShape.ModelElement).Description;
                    break;
                case "cnnSubproToSubpro":
                    lstTransition.From = ((SubprocessReferencesTargetSubprocess)pShape.ModelElement).SourceSubprocess.Id.ToString();
                    lstTransition.To = ((SubprocessReferencesTargetSubprocess)pShape.ModelElement).TargetSubprocess.Id.ToString();
                    lstTransition.Description = new Description();
                    lstTransition.Description.Value = ((SubprocessReferencesTargetSubprocess)pShape.ModelElement).Description;
                    break;
            }
            Transition[] transitions = pProcess.Transitions.Transition;
            Array.Resize(ref transitions, (transitions == null) ? 1 : transitions.Length + 1);
            transitions[transitions.Length - 1] = lstTransition;
            pProcess.Transitions.Transition = transitions;
        }

        /// <summary>
        /// Mirror of AddXToSubpro for connectors that leave a subprocess toward a condition, an end
        /// event or an activity. Any other pstrType again appends a transition carrying only its
        /// Id.
        /// </summary>
        private void AddSubproToX(ProcessType pProcess, ShapeElement pShape, string pstrType)
        {
            Transition lstTransition = new Transition();
            lstTransition.Id = pShape.ModelElement.Id.ToString();
            switch (pstrType)
            {
                case "cnnSubproToCondition":
                    lstTransition.From = ((SubprocessReferencesConditions)pShape.ModelElement).Subprocess.Id.ToString();
                    lstTransition.To = ((SubprocessReferencesConditions)pShape.ModelElement).Conditions.Id.ToString();
                    lstTransition.Description = new Description();
                    lstTransition.Description.Value = ((SubprocessReferencesConditions)pShape.ModelElement).Description;
                    break;
                case "cnnSubproToEnd":
                    lstTransition.From = ((SubprocessReferencesEndEvent)pShape.ModelElement).Subprocess.Id.ToString();
                    lstTransition.To = ((SubprocessReferencesEndEvent)pShape.ModelElement).EndEvent.Id.ToString();
                    lstTransition.Description = new Description();
                    lstTransition.Description.Value = ((SubprocessReferencesEndEvent)pShape.ModelElement).Description;
                    break;
                case "cnnSubproToActivity":
                    lstTransition.From = ((SubprocessReferencesActivities)pShape.ModelElement).Subprocess.Id.ToString();
                    lstTransition.To = ((SubprocessReferencesActivities)pShape.ModelElement).Activities.Id.ToString();
                    lstTransition.Description = new Description();
                    lstTransition.Description.Value = ((SubprocessReferencesActivities)pShape.ModelElement).Description;
                    break;
            }
            Transition[] transitions = pProcess.Transitions.Transition;
            Array.Resize(ref transitions, (transitions == null) ? 1 : transitions.Length + 1);
            transitions[transitions.Length - 1] = lstTransition;
            pProcess.Transitions.Transition = transitions;
        }

        /// <summary>
        /// Exports a subprocess shape in two parts: an ExternalPackage entry in the package that
        /// points at the subprocess's own XPDL file, and an Activity whose SubFlow implementation
        /// refers to that package by name.
        /// </summary>
        private void AddSubProcess(PackageType pPackage, ProcessType pProcess, ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY, string pstrFolder)
        {
            Activity lstActivity = new Activity();
            lstActivity.Id = ((Subprocess)pShape.ModelElement).Id.ToString();
            lstActivity.Name = ((Subprocess)pShape.ModelElement).Name;
            lstActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY);
            // The external package list is created lazily on the first subprocess, so packages
            // without subprocesses omit it.
            if (pPackage.ExternalPackages == null)
                pPackage.ExternalPackages = new ExternalPackages();
            ExternalPackage[] externalPackages = pPackage.ExternalPackages.ExternalPackage;
            // The enlarged array is stored back before its last slot is filled. Until the final
            // assignment further down, that slot holds null.
            Array.Resize(ref externalPackages, (externalPackages == null) ? 1 : externalPackages.Length + 1);
            pPackage.ExternalPackages.ExternalPackage = externalPackages;
            ExternalPackage externalPackage = new ExternalPackage();
            // href and the SubFlow's PackageRef both hold the subprocess name; that shared value
            // is how the activity is tied to this external package.
            externalPackage.href = lstActivity.Name;
            // A fresh Guid is generated on every call, so repeated exports give the same
            // subprocess a different package Id.
            externalPackage.Id = Guid.NewGuid().ToString();
            ExtendedAttribute1 extendedAttribute = new ExtendedAttribute1();
            extendedAttribute.Name = "location";
            // Builds the file location from the folder, the subprocess Identity and its name.
            // Example: a folder of C:\out, Identity 7 and name Billing produce
            // C:\out\Sub-Processes\7-Billing.xpdl.
            extendedAttribute.Value = string.Format(pstrFolder + "\\Sub-Processes\\{0}-{1}.xpdl", ((Subprocess)pShape.ModelElement).Identity, lstActivity.Name);
            externalPackage.ExtendedAttributes = new ExtendedAttribute1[1];
            externalPackage.ExtendedAttributes[0] = extendedAttribute;
            pPackage.ExternalPackages.ExternalPackage[pPackage.ExternalPackages.ExternalPackage.Length - 1] = externalPackage;
            SubFlow subFlow = new SubFlow();
            subFlow.PackageRef = lstActivity.Name;
            // The SubFlow takes the Id of the enclosing process, not the subprocess's own Id.
            subFlow.Id = pProcess.Id;
            Implementation implementation = new Implementation();
            implementation.Items = new object[1];
            implementation.Items[0] = subFlow;
            lstActivity.Item = implementation;
            lstActivity.ExtendedAttributes = new ExtendedAttribute1[1];
            ExtendedAttribute1 subprocessAttribute = new ExtendedAttribute1();
            subprocessAttribute.Name = "Subprocess";
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement xmlElement = xmlDocument.CreateElement("Subprocess");
            // GetXML output is assigned as InnerText, so it is stored as escaped text inside the
            // Subprocess element rather than as nested XML nodes.
            xmlElement.InnerText = ((Subprocess)pShape.ModelElement).GetXML();
            subprocessAttribute.Items = new XmlElement[1];
            subprocessAttribute.Items[0] = xmlElement;
            lstActivity.ExtendedAttributes[0] = subprocessAttribute;
            Activity[] activity = pProcess.Activities.Activity;
            Array.Resize(ref activity, (activity == null) ? 1 : activity.Length + 1);
            activity[activity.Length - 1] = lstActivity;
            pProcess.Activities.Activity = activity;
        }

        /// <summary>
        /// Recursively opens every designer file in the given project items, descending into folder
        /// items. The type check uses exact equality, so subclasses of either item type are
        /// skipped.
        /// </summary>
        private void CargarProcesos(ProjectItems pProjectItems)
        {
            foreach (EnvDTE.ProjectItem item in pProjectItems)
            {
                if (item.GetType() == typeof(OABPMNDesignerProjectFileItem))
                {
                    // Files that are already open in some view are left as they are, which avoids
                    // opening a second window.
                    if (!item.get_IsOpen(EnvDTE.Constants.vsViewKindAny))
                        item.Open(EnvDTE.Constants.vsViewKindAny);
                }
                else if (item.GetType() == typeof(OAFolderItem))
                {
                    this.CargarProcesos(item.ProjectItems);
                }
            }
        }

        /// <summary>
        /// Recursive counterpart to CargarProcesos. It closes designer windows that are not visible
        /// and discards their unsaved changes; files with no active window are left alone.
        /// </summary>
        private void DescargarProcesos(ProjectItems pProjectItems)
        {
            foreach (EnvDTE.ProjectItem item in pProjectItems)
            {
                if (item.GetType() == typeof(OABPMNDesignerProjectFileItem))
                {
                    if (item.Document.ActiveWindow != null && !item.Document.ActiveWindow.Visible)
                        item.Document.ActiveWindow.Close(vsSaveChanges.vsSaveChangesNo);
                }
                else if (item.GetType() == typeof(OAFolderItem))
                {
                    DescargarProcesos(item.ProjectItems);
                }
            }
        }


        /// <summary>
        /// Exports an end link as an intermediate link event that throws. The model element is cast
        /// to EndLink for its Id and XML, and to EndEvent for its name and description, so it must
        /// be convertible to both.
        /// </summary>
        private void AddEndLink(ProcessType pwfProcess, ShapeElement pShape, Lane currentLane, float pfDpiX, float pfDpiY)
        {
            Activity lstActivity = new Activity();
            lstActivity.Id = ((EndLink)pShape.ModelElement).Id.ToString();
            lstActivity.Name = ((EndEvent)pShape.ModelElement).Name;
            Event linkEvent = new Event();
            IntermediateEvent intermediateEvent = new IntermediateEvent();
            intermediateEvent.Trigger = IntermediateEventTrigger.Link;
            intermediateEvent.Item = new TriggerResultLink() { CatchThrow = TriggerResultLinkCatchThrow.THROW };
            linkEvent.Item = intermediateEvent;
            lstActivity.Item = linkEvent;
            lstActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, currentLane, pfDpiX, pfDpiY);

            lstActivity.Description = new Description();
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the description markup
            // are not fetched while loading.
            xmlDocument.XmlResolver = null;
            XmlNode xnode = null;
            // An empty or null description skips parsing entirely and yields an empty string. A
            // non-empty value that is not well-formed XML makes LoadXml throw.
            if (!string.IsNullOrEmpty(((EndEvent)pShape.ModelElement).Description))
            {
                xmlDocument.LoadXml(((EndEvent)pShape.ModelElement).Description);
                // Picks the Description text of the first Language whose Default child equals 1.
                // If there is no such node, xnode stays null and the value becomes an empty
                // string.
                xnode = xmlDocument.SelectSingleNode("/Description/Languages/Language[Default=1]/Description");
            }
            lstActivity.Description.Value = xnode == null ? "" : xnode.InnerText;
            XmlDocument linkDocument = new XmlDocument();
            XmlElement element = linkDocument.CreateElement("EndLink");
            element.InnerText = ((EndLink)pShape.ModelElement).GetXML();
            ExtendedAttribute1 extendedAttribute = new ExtendedAttribute1();
            extendedAttribute.Name = "EndLink";
            extendedAttribute.Items = new XmlElement[1];
            extendedAttribute.Items[0] = element;
            lstActivity.ExtendedAttributes = new ExtendedAttribute1[1];
            lstActivity.ExtendedAttributes[0] = extendedAttribute;
            Activity[] activity = pwfProcess.Activities.Activity;
            Array.Resize(ref activity, (activity == null) ? 1 : (activity.Length + 1));
            activity[activity.Length - 1] = lstActivity;
            pwfProcess.Activities.Activity = activity;
        }

        /// <summary>
        /// Exports a start link as an intermediate link event that catches, the counterpart of the
        /// throwing end link. Unlike AddEndLink, it sets no Description on the activity.
        /// </summary>
        private void AddStartLink(ProcessType pwfProcess, ShapeElement pShape, Lane currentLane, float pfDpiX, float pfDpiY)
        {
            Activity lstActivity = new Activity();
            lstActivity.Id = ((StartLink)pShape.ModelElement).Id.ToString();
            lstActivity.Name = ((StartLink)pShape.ModelElement).Name;
            Event linkEvent = new Event();
            IntermediateEvent intermediateEvent = new IntermediateEvent();
            intermediateEvent.Trigger = IntermediateEventTrigger.Link;
            intermediateEvent.Item = new TriggerResultLink() { CatchThrow = TriggerResultLinkCatchThrow.CATCH };
            linkEvent.Item = intermediateEvent;
            lstActivity.Item = linkEvent;
            lstActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, currentLane, pfDpiX, pfDpiY);

            XmlDocument xmlDocument = new XmlDocument();
            XmlElement xmlElement = xmlDocument.CreateElement("StartLink");
            // The element's own XML is stored as escaped text under a StartLink element, the same
            // way the end link and subprocess data are stored.
            xmlElement.InnerText = ((StartLink)pShape.ModelElement).GetXML();
            ExtendedAttribute1 extendedAttribute = new ExtendedAttribute1();
            extendedAttribute.Name = "StartLink";
            extendedAttribute.Items = new XmlElement[1];
            extendedAttribute.Items[0] = xmlElement;
            lstActivity.ExtendedAttributes = new ExtendedAttribute1[1];
            lstActivity.ExtendedAttributes[0] = extendedAttribute;
            Activity[] activity = pwfProcess.Activities.Activity;
            Array.Resize(ref activity, (activity == null) ? 1 : activity.Length + 1);
            activity[activity.Length - 1] = lstActivity;
            pwfProcess.Activities.Activity = activity;
        }

        /// <summary>
        /// Adds a transition from a condition to an activity. The target is read through the
        /// model's Activitite property.
        /// </summary>
        private void AddConditionsToActivities(ProcessType pProcess, ShapeElement pShape)
        {
            Transition lstTransition = new Transition();
            lstTransition.Id = ((ConditionsReferencesActivities)pShape.ModelElement).Id.ToString();
            lstTransition.From = ((ConditionsReferencesActivities)pShape.ModelElement).Condition.Id.ToString();
            lstTransition.To = ((ConditionsReferencesActivities)pShape.ModelElement).Activitite.Id.ToString();
            lstTransition.Description = new Description();
            lstTransition.Description.Value = ((ConditionsReferencesActivities)pShape.ModelElement).Description;
            Transition[] transitions = pProcess.Transitions.Transition;
            Array.Resize(ref transitions, (transitions == null) ? 1 : transitions.Length + 1);
            transitions[transitions.Length - 1] = lstTransition;
            pProcess.Transitions.Transition = transitions;
        }

        /// <summary>
        /// Adds a transition linking two conditions. SourceConditions supplies From and
        /// TargetConditions supplies To.
        /// </summary>
        private void AddConditionsToCondition(ProcessType pProcess, ShapeElement pShape)
        {
            Transition lstTransition = new Transition();
            lstTransition.Id = ((ConditionsReferencesCondition)pShape.ModelElement).Id.ToString();
            lstTransition.From = ((ConditionsReferencesCondition)pShape.ModelElement).SourceConditions.Id.ToString();
            lstTransition.To = ((ConditionsReferencesCondition)pShape.ModelElement).TargetConditions.Id.ToString();
            lstTransition.Description = new Description();
            lstTransition.Description.Value = ((ConditionsReferencesCondition)pShape.ModelElement).Description;
            Transition[] transitions = pProcess.Transitions.Transition;
            Array.Resize(ref transitions, (transitions == null) ? 1 : transitions.Length + 1);
            transitions[transitions.Length - 1] = lstTransition;
            pProcess.Transitions.Transition = transitions;
        }

        /// <summary>
        /// Adds a transition from a condition to an end event. Like the other connector methods, it
        /// needs pProcess.Transitions to exist already, because only its inner array is grown.
        /// </summary>
        private void AddConditionToEnd(ProcessType pProcess, ShapeElement pShape)
        {
            Transition lstTransition = new Transition();
            lstTransition.Id = ((ConditionsReferencesEndEvents)pShape.ModelElement).Id.ToString();
            lstTransition.From = ((ConditionsReferencesEndEvents)pShape.ModelElement).Conditions.Id.ToString();
            lstTransition.To = ((ConditionsReferencesEndEvents)pShape.ModelElement).EndEvent.Id.ToString();
            lstTransition.Description = new Description();
            lstTransition.Description.Value = ((ConditionsReferencesEndEvents)pShape.ModelElement).Description;
            Transition[] transitions = pProcess.Transitions.Transition;
            Array.Resize(ref transitions, (transitions == null) ? 1 : transitions.Length + 1);
            transitions[transitions.Length - 1] = lstTransition;
            pProcess.Transitions.Transition = transitions;
        }
    }
}
