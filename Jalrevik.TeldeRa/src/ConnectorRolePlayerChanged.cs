/*
 * When one end of any of the listed relationship links is moved to a different element, this rule
 * re-points or removes the connectors that draw that link on a diagram. It runs at top-level
 * commit and walks every presentation element of the changed link. For each binary link shape on a
 * TeldeRaDiagram, it asks the diagram which node shapes should now sit at the two ends. If both
 * are found, it updates only the ends that differ. Otherwise, or when the new role player is null,
 * it deletes the connector.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagnostics;

// Disable warning  "Non-nullable field is uninitialized". This warning tends to generate
// too many false positives 
#pragma warning disable 8618

namespace Jalrevik.TeldeRa
{
	#region Rule helpers
	// Each attribute subscribes the rule to one relationship type. TopLevelCommit holds the rule
	// back until the outermost transaction commits, so states that exist only inside nested
	// transactions are not acted on. InitiallyDisabled means the store does not run the rule until
	// it is enabled through its rule manager.
	[RuleOn(typeof(ConditionsReferencesOutputEntities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ConditionsReferencesActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ConditionsReferencesEndEvents), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ActivitiesReferencesOutputEntity), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(StartEventReferencesEndEvent), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(StartEventReferencesActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(StartEventReferencesConditions), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ActivitiesReferencesConditions), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ActivitiesReferencesTargetActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ActivitiesReferencesEndEvent), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ConditionsReferencesCondition), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(SubprocessReferencesConditions), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(SubprocessReferencesActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ActivitiesReferencesSubproActivity), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(ConditionsReferencesSubproConditions), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(SubprocessReferencesEndEvent), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(SubprocessReferencesTargetSubprocess), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
	[RuleOn(typeof(InputEntityReferencesActivities), FireTime = TimeToFire.TopLevelCommit, Priority = 300100, InitiallyDisabled = true)]
 	internal sealed class ConnectorRolePlayerChanged : RolePlayerChangeRule
    {
        public override void RolePlayerChanged(RolePlayerChangedEventArgs e)
        {
            // Throws rather than returning, because without the event arguments there is no link
            // whose shapes could be found.
            if(e == null) {
                throw new ArgumentNullException("e");
            }
			
			// One model link can be presented by several shapes, so each is handled on its own; an
			// empty collection means there is nothing to update.
			ReadOnlyCollection<PresentationViewsSubject> linkShapes = PresentationViewsSubject.GetLinksToPresentation(e.ElementLink);
			foreach (PresentationViewsSubject linkShape in linkShapes)
			{
				// Presentation elements that are not binary link shapes are skipped.
				BinaryLinkShape connector = linkShape.Presentation as BinaryLinkShape;
				if (connector != null)
				{
					// GetSourceAndTargetForConnector is called on TeldeRaDiagram, so connectors on
					// any other kind of diagram are left untouched.
					TeldeRaDiagram diagram = connector.Diagram as TeldeRaDiagram;
					if (diagram != null)
					{
						if (e.NewRolePlayer != null)
						{
							NodeShape sourceShape;
							NodeShape targetShape;
							// Either out value can come back null, and the null check below treats
							// that as a deleted end.
							diagram.GetSourceAndTargetForConnector(connector, out sourceShape, out targetShape);
							if (sourceShape != null && targetShape != null)
							{
								// Each end is assigned only when it differs from the current one,
								// so an end that already matches is not set again.
								if (!Equals(sourceShape, connector.FromShape))
								{
									connector.FromShape = sourceShape;
								}
								if (!Equals(connector.ToShape, targetShape))
								{
									connector.ToShape = targetShape;
								}
							}
							else
							{
								// Source node or target node has been deleted, delete the connector. 
								// The deletion of connector will remove the connector from the diagram.
								connector.Delete();
							}
						}
						else
						{
							// The connector has lost its source or target node, delete it.
							// The deletion of connector will remove the connector from the diagram.
							connector.Delete();
						}
					}
				}
			}
		}
	}
	#endregion
}
