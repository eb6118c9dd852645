/*
 * Keeps the text decorators on shapes and connectors in step with the model when a name or
 * description property changes. ElementPropertyChanged tests the changed property's id against an
 * if/else chain of known property ids, and only the first matching branch runs. That branch looks
 * up one or more decorators by the name "Name" or "Description" on a shape or connector class. It
 * then calls UpdateDecoratorHostShapes with the changed element and the domain class id that goes
 * with that shape or connector. A property whose id matches no branch falls through, and nothing
 * is updated.
 */
using System;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagnostics;

namespace Jalrevik.TeldeRa
{
	// Each attribute subscribes the rule to property changes on one domain class, and the ids
	// tested in the method come from these classes or their Base classes. A change on a class that
	// is not listed never reaches the method, and InitiallyDisabled keeps the rule idle until it
	// is enabled through the store's rule manager.
	[RuleOn(typeof(DesignerBPMNElement), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(EndEvent), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(StartEventReferencesEndEvent), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(StartEventReferencesActivities), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(StartEventReferencesConditions), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ActivitiesReferencesConditions), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ActivitiesReferencesTargetActivities), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ActivitiesReferencesEndEvent), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ConditionsReferencesActivities), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ConditionsReferencesEndEvents), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ConditionsReferencesCondition), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ConditionsReferencesSubproConditions), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(SubprocessReferencesConditions), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(SubprocessReferencesActivities), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ActivitiesReferencesSubproActivity), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(SubprocessReferencesEndEvent), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(SubprocessReferencesTargetSubprocess), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ConditionsReferencesOutputEntities), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(InputEntityReferencesActivities), InitiallyDisabled = true)] // ElementPropertyChangedRule
    [RuleOn(typeof(ActivitiesReferencesOutputEntity), InitiallyDisabled = true)] // ElementPropertyChangedRule
    internal sealed class DecoratorPropertyChanged : ChangeRule
    {
        /// <summary>
        /// ChangeRule: typeof(DesignerBPMNElement), ElementPropertyChangedRule
        /// </summary>
        public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e) 
        {
            // Throws instead of ignoring a null argument, because the property id and the element
            // are both read from it.
            if(e == null) {
                throw new ArgumentNullException("e");
            }

            // The Name property id read from DesignerBPMNElement is handled first; this branch
            // refreshes the Name decorators of the AND and OR condition shapes and of the start
            // link and start normal shapes.
            if (e.DomainProperty.Id == DesignerBPMNElement.NameDomainPropertyId)
            {
                // A null decorator means none named "Name" was found on the AND shape class, and
                // this update is skipped; every lookup below is guarded the same way.
                Decorator decorator = ANDShapeBase.FindANDShapeDecorator("Name");
                if (decorator != null)
                {
                    // Passes the changed element together with the domain class that this shape
                    // kind is paired with, ConditionAND here; every branch below follows the same
                    // pattern with its own class.
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionAND.DomainClassId);
                }
                decorator = ORShapeBase.FindORShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionOR.DomainClassId);
                }
                decorator = ORShapeBase.FindORShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionOR.DomainClassId);
                }
                // Start events use two shape kinds, start link and start normal, each with its own
                // Name decorator and its own domain class id.
                decorator = StartLinkShapeBase.FindStartLinkShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, StartLink.DomainClassId);
                }
                decorator = StartNormalShapeBase.FindStartNormalShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, StartNormal.DomainClassId);
                }
                decorator = StartLinkShapeBase.FindStartLinkShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, StartLink.DomainClassId);
                }
                decorator = StartNormalShapeBase.FindStartNormalShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, StartNormal.DomainClassId);
                }
                decorator = StartNormalShapeBase.FindStartNormalShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, StartNormal.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == EndEvent.NameDomainPropertyId)
            {
                // EndEvent has a Name property id of its own, separate from the one tested above,
                // so end events are matched here. The end link and end terminate shapes are then
                // refreshed.
                Decorator decorator = EndLinkShapeBase.FindEndLinkShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, EndLink.DomainClassId);
                }
                decorator = EndTerminateShapeBase.FindEndTerminateShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, EndTerminate.DomainClassId);
                }
                decorator = EndTerminateShapeBase.FindEndTerminateShapeDecorator("Name");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, EndTerminate.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == StartEventReferencesEndEvent.DescriptionDomainPropertyId)
            {
                // From here on, each branch handles the Description property of one relationship
                // and refreshes the "Description" decorator on the connector class that draws it,
                // StartEventReferencesEndEvent here.
                Decorator decorator = cnnStartToEnd.FindcnnStartToEndDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, StartEventReferencesEndEvent.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == StartEventReferencesActivitiesBase.DescriptionDomainPropertyId)
            {
                // The property id is read from StartEventReferencesActivitiesBase, and the same
                // Base class supplies the domain class id, so the test and the update name the
                // same class.
                Decorator decorator = cnnStartToActBase.FindcnnStartToActDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, StartEventReferencesActivitiesBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == StartEventReferencesConditions.DescriptionDomainPropertyId)
            {
                // The connector for start-to-condition links supplies the decorator, and
                // StartEventReferencesConditions is the class passed for its host shapes.
                Decorator decorator = cnnStartToConditionsBase.FindcnnStartToConditionsDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, StartEventReferencesConditions.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ActivitiesReferencesConditions.DescriptionDomainPropertyId)
            {
                // Activity-to-condition links take their decorator from the cnnActToConditions
                // connector class.
                Decorator decorator = cnnActToConditions.FindcnnActToConditionsDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ActivitiesReferencesConditions.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ActivitiesReferencesTargetActivities.DescriptionDomainPropertyId)
            {
                // The property id and the class id both come from
                // ActivitiesReferencesTargetActivities, the link between two activities.
                Decorator decorator = cnnActToActBase.FindcnnActToActDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ActivitiesReferencesTargetActivities.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ActivitiesReferencesEndEvent.DescriptionDomainPropertyId)
            {
                // Activity-to-end links refresh the Description text on the cnnActToEnd connector.
                Decorator decorator = cnnActToEnd.FindcnnActToEndDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ActivitiesReferencesEndEvent.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ConditionsReferencesActivities.DescriptionDomainPropertyId)
            {
                // Condition-to-activity links follow the same single lookup and update.
                Decorator decorator = cnnConditionToAct.FindcnnConditionToActDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesActivities.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ConditionsReferencesEndEvents.DescriptionDomainPropertyId)
            {
                // Condition-to-end-event links look up the cnnConditionToEnd decorator, and each
                // lookup is guarded by its own null check before the update.
                Decorator decorator = cnnConditionToEnd.FindcnnConditionToEndDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesEndEvents.DomainClassId);
                }
                decorator = cnnConditionToEnd.FindcnnConditionToEndDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesEndEvents.DomainClassId);
                }
                decorator = cnnConditionToEnd.FindcnnConditionToEndDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesEndEvents.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ConditionsReferencesConditionBase.DescriptionDomainPropertyId)
            {
                // Condition-to-condition links read their property id from
                // ConditionsReferencesConditionBase, and that same class id is passed to the
                // update.
                Decorator decorator = CnnConditionToConditionBase.FindCnnConditionToConditionDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesConditionBase.DomainClassId);
                }
                decorator = CnnConditionToConditionBase.FindCnnConditionToConditionDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesConditionBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ConditionsReferencesSubproConditionsBase.DescriptionDomainPropertyId)
            {
                // Links from a condition to a subprocess condition use the
                // cnnConditionToSubproBase connector's decorator with the matching Base class id.
                Decorator decorator = cnnConditionToSubproBase.FindcnnConditionToSubproDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesSubproConditionsBase.DomainClassId);
                }
                decorator = cnnConditionToSubproBase.FindcnnConditionToSubproDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesSubproConditionsBase.DomainClassId);
                }
                decorator = cnnConditionToSubproBase.FindcnnConditionToSubproDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesSubproConditionsBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == SubprocessReferencesConditionsBase.DescriptionDomainPropertyId)
            {
                // Subprocess-to-condition links refresh the Description decorator found on
                // cnnSubproToConditionBase.
                Decorator decorator = cnnSubproToConditionBase.FindcnnSubproToConditionDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, SubprocessReferencesConditionsBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == SubprocessReferencesActivitiesBase.DescriptionDomainPropertyId)
            {
                // Subprocess-to-activity links refresh the Description decorator found on
                // cnnSubproToActivityBase.
                Decorator decorator = cnnSubproToActivityBase.FindcnnSubproToActivityDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, SubprocessReferencesActivitiesBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ActivitiesReferencesSubproActivityBase.DescriptionDomainPropertyId)
            {
                // Activity-to-subprocess-activity links read the id from
                // ActivitiesReferencesSubproActivityBase but take the decorator from the
                // cnnActivityToSubpro class.
                Decorator decorator = cnnActivityToSubpro.FindcnnActivityToSubproDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ActivitiesReferencesSubproActivityBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == SubprocessReferencesEndEventBase.DescriptionDomainPropertyId)
            {
                // Subprocess-to-end links pair cnnSubproToEndBase with
                // SubprocessReferencesEndEventBase.
                Decorator decorator = cnnSubproToEndBase.FindcnnSubproToEndDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, SubprocessReferencesEndEventBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == SubprocessReferencesTargetSubprocessBase.DescriptionDomainPropertyId)
            {
                // Links between two subprocesses pair cnnSubproToSubproBase with
                // SubprocessReferencesTargetSubprocessBase.
                Decorator decorator = cnnSubproToSubproBase.FindcnnSubproToSubproDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, SubprocessReferencesTargetSubprocessBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ConditionsReferencesOutputEntities.DescriptionDomainPropertyId)
            {
                // Condition-to-output-entity links refresh the cnnConditionToOutputEntity
                // decorator, with each lookup guarded by its own null check.
                Decorator decorator = cnnConditionToOutputEntity.FindcnnConditionToOutputEntityDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesOutputEntities.DomainClassId);
                }
                decorator = cnnConditionToOutputEntity.FindcnnConditionToOutputEntityDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesOutputEntities.DomainClassId);
                }
                decorator = cnnConditionToOutputEntity.FindcnnConditionToOutputEntityDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ConditionsReferencesOutputEntities.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == InputEntityReferencesActivitiesBase.DescriptionDomainPropertyId)
            {
                // Input-entity-to-activity links take both their property id and their class id
                // from InputEntityReferencesActivitiesBase.
                Decorator decorator = cnnInputEntityToActivityBase.FindcnnInputEntityToActivityDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, InputEntityReferencesActivitiesBase.DomainClassId);
                }
                decorator = cnnInputEntityToActivityBase.FindcnnInputEntityToActivityDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, InputEntityReferencesActivitiesBase.DomainClassId);
                }
            }
            else if (e.DomainProperty.Id == ActivitiesReferencesOutputEntity.DescriptionDomainPropertyId)
            {
                // This is the last branch; a Description change on an activity-to-output-entity
                // link refreshes the cnnActivityToOutputEntityBase decorator, and any property id
                // not matched above leaves every decorator unchanged.
                Decorator decorator = cnnActivityToOutputEntityBase.FindcnnActivityToOutputEntityDecorator("Description");
                if (decorator != null)
                {
                    decorator.UpdateDecoratorHostShapes(e.ModelElement, ActivitiesReferencesOutputEntity.DomainClassId);
                }
            }
        }
	}
}
