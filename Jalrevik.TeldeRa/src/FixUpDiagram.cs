/*
 * Reacts to the addition of BPMN diagram elements and the links between them. For each one it
 * finds the model element whose shape should hold the new item, then passes both to
 * Diagram.FixUpDiagram, which builds the matching shape or connector. The RuleOn attributes
 * register this AddRule once per handled element and relationship type, and every registration
 * fires at top-level commit and starts disabled. Their priorities are 300010 for Pools, 300020 or
 * 300021 for other elements and 300100 for relationships. ElementAdded sends links to
 * GetParentForRelationship, which works from shapes already on the diagram. Other elements go to a
 * per-type lookup that reads the owning Pools, Activities or DesignerModel from the model, and a
 * null parent at any point means no shape is created.
 */
namespace Jalrevik.TeldeRa
{
    #region Using directives

    using System;
    using System.Diagnostics;

    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using Microsoft.VisualStudio.Modeling.Validation;
    using System.Collections.ObjectModel;
    using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
    using Jalrevik.TeldeRa.PetriParser;
    #endregion

    /// <summary>
    /// Fixup rule run at the end of a transaction if a particular link or
    /// element has been added. Tries to locate the related diagram instance
    /// and create a shape for the added element.
    /// </summary>
    [RuleOn(typeof(ActivitiesReferencesSubproActivity), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(SubprocessReferencesTargetSubprocess), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(InputEntityReferencesActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(ActivitiesReferencesTargetActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(ActivitiesReferencesEndEvent), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(StartEventReferencesConditions), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(ConditionsReferencesActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(EventIntermediateMSG), FireTime = TimeToFire.TopLevelCommit, Priority = 300021, InitiallyDisabled = true)]
    [RuleOn(typeof(ConditionsReferencesCondition), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(ConditionOR), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(ConditionAND), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(StartLink), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(StartNormal), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(OutputEntity), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(InputEntity), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(Subprocess), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(EndTerminate), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(EndLink), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(EventIntermediateRULE), FireTime = TimeToFire.TopLevelCommit, Priority = 300021, InitiallyDisabled = true)]
    [RuleOn(typeof(Activities), FireTime = TimeToFire.TopLevelCommit, Priority = 300020, InitiallyDisabled = true)]
    [RuleOn(typeof(Pools), FireTime = TimeToFire.TopLevelCommit, Priority = 300010, InitiallyDisabled = true)]
    [RuleOn(typeof(ConditionsReferencesSubproConditions), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(SubprocessReferencesConditions), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(SubprocessReferencesActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(SubprocessReferencesEndEvent), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(ActivitiesReferencesOutputEntity), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(ConditionsReferencesOutputEntities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(ActivitiesReferencesConditions), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(StartEventReferencesEndEvent), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(StartEventReferencesActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    [RuleOn(typeof(ConditionsReferencesEndEvents), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
    internal sealed class FixUpDiagram : AddRule
    {
        /// <summary>
        /// Called when a new element or link is added (after the transaction is committed).
        /// </summary>
        /// <param name="e">ElementEventArgs</param>
        public override void ElementAdded(ElementAddedEventArgs e)
        {
            // A missing argument is rejected before the element is read, so the type tests below
            // can rely on e being present.
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            ModelElement element = e.ModelElement;
            // Because the rule fires only at top-level commit, an element that was added and then
            // deleted in the same transaction still reaches this point; it needs no presentation,
            // so it is ignored.
            if (element.IsDeleted)
            {
                return;
            }

            ModelElement newParent;

            // Links are tested first because every relationship type is an ElementLink, and their
            // parent comes from the shapes of both ends rather than from a model property. The
            // remaining tests take the first type that matches, so a type derived from one listed
            // earlier would take that earlier branch.
            if (element is ElementLink)
            {
                newParent = GetParentForRelationship((ElementLink)element);
            }
            else if (element is ConditionOR)
            {
                // ConditionOR, ConditionAND, StartLink, StartNormal, OutputEntity, InputEntity,
                // Subprocess, EndTerminate and EndLink all resolve to the Pools element they
                // belong to.
                newParent = GetParentForConditionOR((ConditionOR)element);
            }
            else if (element is ConditionAND)
            {
                newParent = GetParentForConditionAND((ConditionAND)element);
            }
            else if (element is StartLink)
            {
                newParent = GetParentForStartLink((StartLink)element);
            }
            else if (element is StartNormal)
            {
                newParent = GetParentForStartNormal((StartNormal)element);
            }
            else if (element is OutputEntity)
            {
                newParent = GetParentForOutputEntity((OutputEntity)element);
            }
            else if (element is InputEntity)
            {
                newParent = GetParentForInputEntity((InputEntity)element);
            }
            else if (element is Subprocess)
            {
                newParent = GetParentForSubprocess((Subprocess)element);
            }
            else if (element is EndTerminate)
            {
                newParent = GetParentForEndTerminate((EndTerminate)element);
            }
            else if (element is EndLink)
            {
                newParent = GetParentForEndLink((EndLink)element);
            }
            else if (element is EventIntermediateRULE)
            {
                // The two intermediate event kinds resolve to their Activities element instead of
                // a pool, so their fix-up is done under the activity.
                newParent = GetParentForEventIntermediateRULE((EventIntermediateRULE)element);
            }
            else if (element is Activities)
            {
                newParent = GetParentForActivities((Activities)element);
            }
            else if (element is Pools)
            {
                // A pool's parent is the DesignerModel, one level above pools in these lookups.
                newParent = GetParentForPools((Pools)element);
            }
            else if (element is EventIntermediateMSG)
            {
                newParent = GetParentForEventIntermediateMSG((EventIntermediateMSG)element);
            }
            else
            {
                // Any other added type gets no parent, so nothing is placed on the diagram for it.
                newParent = null;
            }

            // A null parent can also come from a lookup, for example an element not yet attached
            // to a pool or a link whose ends have no shapes.
            if (newParent != null)
            {
                // The parent model element and the new element go to the diagram layer together,
                // which creates the child's presentation under the parent's shape.
                Diagram.FixUpDiagram(newParent, element);
            }
        }
        #region Methods for locating parents for various elements/relationships

        /// <summary>
        /// Implements GetParentForActivities method.
        /// </summary>
        public static Pools GetParentForActivities(DesignerBPMNElement root)
        {
            // Accepts any DesignerBPMNElement, so one lookup serves every element placed directly
            // in a pool. Both branches return the value of Pools, null included, and a null result
            // makes ElementAdded skip the fix-up.
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }

        // RULE intermediate events take their owning Activities element as parent; it is null when
        // the event is not attached to one, and ElementAdded then skips it.
        public static Activities GetParentForEventIntermediateRULE(ActivityEvent root)
        {
            Activities parent = root.Activities;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }

        // Same lookup as GetParentForEventIntermediateRULE, kept as a separate entry for the MSG
        // event type; the parameter is their shared ActivityEvent base.
        public static Activities GetParentForEventIntermediateMSG(ActivityEvent root)
        {
            Activities parent = root.Activities;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Implements GetParentForPools method.
        /// </summary>
        public static DesignerModel GetParentForPools(Pools root)
        {
            // DesignerMod is the model that owns the pool, so the pool's shape is placed on that
            // model's diagram; a null value leaves the pool without a shape.
            DesignerModel parent = root.DesignerMod;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Implements GetParentForConditionAND method.
        /// </summary>
        public static Pools GetParentForConditionAND(DesignerBPMNElement root)
        {
            // Same Pools lookup as GetParentForActivities; the null branch returns exactly what
            // the property gave.
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Implements GetParentForConditionOR method.
        /// </summary>
        public static Pools GetParentForConditionOR(DesignerBPMNElement root)
        {
            // Resolves ConditionOR elements through the Pools property shared by all
            // DesignerBPMNElement types.
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }

        // StartLink elements resolve through the same Pools property as the other pool-level
        // elements.
        public static Pools GetParentForStartLink(DesignerBPMNElement root)
        {
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }

        // StartNormal elements resolve through the same Pools property as StartLink.
        public static Pools GetParentForStartNormal(DesignerBPMNElement root)
        {
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }

        // End events are typed as EndEvent but resolve the same way, through their own Pools
        // property.
        public static Pools GetParentForEndLink(EndEvent root)
        {
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }

        // EndTerminate uses the same EndEvent lookup as EndLink.
        public static Pools GetParentForEndTerminate(EndEvent root)
        {
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Implements GetParentForSubprocess method.
        /// </summary>
        public static Pools GetParentForSubprocess(DesignerBPMNElement root)
        {
            // A Subprocess is placed in its pool like any other pool-level element.
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Implements GetParentForInputEntity method.
        /// </summary>
        public static Pools GetParentForInputEntity(DesignerBPMNElement root)
        {
            // InputEntity elements resolve to their pool; a null pool leaves the entity without a
            // shape.
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Implements GetParentForOutputEntity method.
        /// </summary>
        public static Pools GetParentForOutputEntity(DesignerBPMNElement root)
        {
            // OutputEntity elements resolve the same way as InputEntity.
            Pools parent = root.Pools;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Called for all new links created in the partition.
        /// Finds the closest common parent shape of both linked elements and
        /// walks up from it to the first diagram or swimlane, whose model element is returned.
        /// </summary>
        /// <param name="elementLink"></param>
        /// <returns></returns>
        private static ModelElement GetParentForRelationship(ElementLink elementLink)
        {
            // LinkedElements lists the link's role players in order, so index 0 is the first end
            // and index 1 the second; a link with any other count gets no parent.
            ReadOnlyCollection<ModelElement> linkedElements = elementLink.LinkedElements;
            if (linkedElements.Count == 2)
            {
                // Both sides of the element link must be pointing
                // to elements model elements.
                ShapeElement fromShape = linkedElements[0] as ShapeElement;
                ShapeElement toShape = linkedElements[1] as ShapeElement;

                if (fromShape == null)
                {
                    // An end that is a model element rather than a shape is resolved through its
                    // presentation views. The first ShapeElement found is used, so when the
                    // element has several views the first listed one decides the parent.
                    LinkedElementCollection<PresentationElement> fromPresentationViews =
                        PresentationViewsSubject.GetPresentation(linkedElements[0]);
                    foreach (PresentationElement pel in fromPresentationViews)
                    {
                        ShapeElement currentFromShape = pel as ShapeElement;
                        if (currentFromShape != null)
                        {
                            fromShape = currentFromShape;
                            break;
                        }
                    }
                }

                if (toShape == null)
                {
                    LinkedElementCollection<PresentationElement> toPresentationViews =
                        PresentationViewsSubject.GetPresentation(linkedElements[1]);
                    foreach (PresentationElement pel in toPresentationViews)
                    {
                        ShapeElement currentToShape = pel as ShapeElement;
                        if (currentToShape != null)
                        {
                            toShape = currentToShape;
                            break;
                        }
                    }
                }

                // If either end has no shape yet, nothing can be placed, and returning null makes
                // ElementAdded skip the link.
                if (fromShape == null || toShape == null)
                {
                    return null;
                }

                // Go up the diagram tree to get a geometric parent (Diagram or CompartmentShape).
                ShapeElement parent = fromShape.ParentShape;
                ShapeElement elementParent = toShape.ParentShape;
                // Finds the closest shape that contains both ends. parent climbs from the first
                // end's parent, and at each step the inner loop checks whether the second end's
                // parent chain reaches it. Example: a first end inside swimlane S on diagram D and
                // a second end directly on D give parent S and elementParent D. D's chain never
                // reaches S, so parent moves up to D, which equals elementParent and ends the
                // loop.
                while (parent != elementParent && parent != null)
                {
                    // See if the element parent is rooted in the from shape's parent
                    ShapeElement currentToParent = elementParent;
                    while (currentToParent != null && currentToParent != parent)
                    {
                        currentToParent = currentToParent.ParentShape;
                    }
                    // The second end's chain reached parent, so parent contains both ends and the
                    // search stops here.
                    if (currentToParent == parent)
                    {
                        break;
                    }

                    // Go to the next highest level
                    parent = parent.ParentShape;
                }
                // Search from the common parent, going up the hierarchy looking for potential parents
                while (parent != null)
                {
                    // Elements can only live on diagrams and compartments, and
                    // links can only live inside compartments. However, do not return a
                    // compartment, as we cannot call Diagram.FixUpDiagram on a compartment
                    if (parent is Diagram || parent is SwimlaneShape)
                    {
                        break;
                    }
                    // Compartments and other shapes are passed over, since only a Diagram or
                    // SwimlaneShape stops this climb.
                    parent = parent.ParentShape;
                }
                // A Diagram or SwimlaneShape is expected above every pair of linked shapes; this
                // check runs only in debug builds.
                Debug.Assert(parent != null);
                // The model element behind that diagram or swimlane is what ElementAdded hands to
                // Diagram.FixUpDiagram.
                return parent.ModelElement;
            }
            // Reached only when the link does not have exactly two linked elements.
            return null;

        }
        #endregion //Methods for locating parents for various elements/relationships

    }
}
