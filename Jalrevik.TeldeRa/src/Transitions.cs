#region TeldeRa domain-specific static methods class
namespace Jalrevik.TeldeRa
{
	using System;
	
	
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Validation;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using mdmd = Microsoft.VisualStudio.Modeling.Diagrams;
	using System.Xml.XPath;

	using EnvDTE;
	using System.Xml.Schema;
	using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
	using System.Linq;
	using System.Windows.Forms;
	using System.ComponentModel.Design;
	using System.Windows.Forms.Design;
	using System.Web;
	using Microsoft.VisualStudio.TextTemplating;
	using mm = Microsoft.VisualStudio.Modeling;
	using mv = Microsoft.VisualStudio.Modeling.Validation;
	using System.Windows;
	using Microsoft.VisualStudio.Shell;
	using U = JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
	/// <summary>
	/// Provides support for managing DomainRelationship instances.
	/// </summary>
	public static class Transitions
	{
		#region Accept methods
		/// <summary>
		/// Any Activities element may be the end point of a link; the real rules for each source
		/// type are in the pairwise checks below.
		/// </summary>
		private static bool CanAcceptActivitiesAsTarget(Activities candidate)
		{ return true; }

		/// <summary>
		/// Decides whether Activities can act as its own source
		/// </summary>
		/// <param name="sourceActivities">The sourceActivities that wants to use the value</param>
		/// <param name="targetActivities">The element that will be used as the value</param>
		private static bool CanAcceptActivitiesAndActivitiesAsSourceAndTarget(Activities sourceActivities, Activities targetActivities)
		{
			// An activity may not link to itself.
			if(sourceActivities.Id == targetActivities.Id)
			{
				return false;
			}
			// The source activity may have at most one outgoing link. A link already set to a
			// condition, an end event or another activity blocks the new one.
			if( sourceActivities.Conditions != null || 
				sourceActivities.EndEvent != null || 
				sourceActivities.TargetActivities != null
				)
			{
				return false;
			}
			try
			{
				// The target activity must have no incoming link of any kind yet. This keeps each
				// activity to a single predecessor.
				if( targetActivities.SourceActivity.Count == 0 && targetActivities.StartEvents.Count == 0 && targetActivities.Condition.Count == 0 && targetActivities.InputEntities.Count == 0 && targetActivities.Subprocess.Count == 0)
				{
					// Cambiar el objeto para poner el InsideCondition.
					targetActivities.Store.UndoManager.UndoState = UndoState.Disabled;
					// Undo is switched off around this transaction, so the branch state written
					// here is not recorded as a separate undo step.
					targetActivities.Store.TransactionManager.BeginTransaction();
					// An activity that follows another activity directly stays in the same branch.
					// It takes over the source's branch markers and AND group unchanged.
					targetActivities.InsideCondition = sourceActivities.InsideCondition;
					targetActivities.AndGuid = sourceActivities.AndGuid;
					targetActivities.Store.TransactionManager.CurrentTransaction.Commit();
					targetActivities.Store.UndoManager.UndoState = UndoState.Enabled;
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(System.Exception)
			{
				// If the check throws, the link is still accepted.
				return true;
			}
		}

		/// <summary>
		/// Decides whether Activities can act as its own source
		/// </summary>
		/// <param name="sourceStartEvent">The sourceStartEvent that wants to use the value</param>
		/// <param name="targetActivities">The element that will be used as the value</param>
		private static bool CanAcceptStartEventAndActivitiesAsSourceAndTarget(StartEvent sourceStartEvent, Activities targetActivities)
		{
			// A start event may have at most one outgoing link.
			if( sourceStartEvent.Conditions != null || 
				sourceStartEvent.EndEvent != null )
			{
				return false;
			}
			try
			{
				// This check does not look at InputEntities or Subprocess, unlike the
				// activity-to-activity check.
				if( targetActivities.SourceActivity.Count == 0 && 
					targetActivities.StartEvents.Count == 0 && 
					targetActivities.Condition.Count == 0)
				{
					targetActivities.Store.UndoManager.UndoState = UndoState.Disabled;
					targetActivities.Store.TransactionManager.BeginTransaction();
					// A single space stands for "inside no condition". Other methods here treat
					// both "" and " " as that empty state.
					targetActivities.InsideCondition = " ";
					targetActivities.Store.TransactionManager.CurrentTransaction.Commit();
					targetActivities.Store.UndoManager.UndoState = UndoState.Enabled;
					// The branch state is reset before this test runs. So the reset stays in place
					// even when the link is then refused because ActivityInit is not "I".
					if( targetActivities.ActivityInit != "I")
					{
						return false;
					}
					return true;
				}
				return false;
			}
			catch(System.Exception)
			{
				// This repeats the ActivityInit rule, so a thrown exception does not bypass it.
				if( targetActivities.ActivityInit != "I")
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Every start event may begin a link. Which targets are allowed is decided by the pairwise
		/// checks.
		/// </summary>
		private static bool CanAcceptStartEventAsSource(StartEvent candidate)
		{ return true; }

		/// <summary>
		/// Decides whether StartEvent can act as its own source
		/// </summary>
		/// <param name="sourceStartEvent">The sourceStartEvent that wants to use the value</param>
		/// <param name="targetConditions">The element that will be used as the value</param>
		private static bool CanAcceptStartEventAndConditionsAsSourceAndTarget(StartEvent sourceStartEvent, Conditions targetConditions)
		{
			// A start event never links straight to a condition.
			return false;
		}

		/// <summary>
		/// Decides whether StartEvent can act as its own source
		/// </summary>
		/// <param name="sourceStartEvent">The sourceStartEvent that wants to use the value</param>
		/// <param name="targetEndEvent">The element that will be used as the value</param>
		private static bool CanAcceptStartEventAndEndEventAsSourceAndTarget(StartEvent sourceStartEvent, EndEvent targetEndEvent)
		{
			// A start event never links straight to an end event.
			return false;
		}

		/// <summary>
		/// Decides whether StartEvent can act as its own source
		/// </summary>
		/// <param name="sourceStartEvent">The sourceStartEvent that wants to use the value</param>
		/// <param name="targetActivityEvent">The element that will be used as the value</param>
		private static bool CanAcceptStartEventAndActivityEventAsSourceAndTarget(StartEvent sourceStartEvent, ActivityEvent targetActivityEvent)
		{
			// ActivityEvent takes part in no link in either direction. Every check involving it
			// returns false.
			return false;
		}

		/// <summary>
		/// ActivityEvent is never accepted as a link source.
		/// </summary>
		private static bool CanAcceptActivityEventAsSource(ActivityEvent candidate)
		{ return false; }

		/// <summary>
		/// ActivityEvent is never accepted as a link target.
		/// </summary>
		private static bool CanAcceptActivityEventAsTarget(ActivityEvent candidate)
		{ return false; }

		/// <summary>
		/// Decides whether ActivityEvent can act as its own source
		/// </summary>
		/// <param name="sourceActivityEvent">The sourceActivityEvent that wants to use the value</param>
		/// <param name="targetEndEvent">The element that will be used as the value</param>
		private static bool CanAcceptActivityEventAndEndEventAsSourceAndTarget(ActivityEvent sourceActivityEvent, EndEvent targetEndEvent)
		{
			return false;
		}

		/// <summary>
		/// Decides whether ActivityEvent can act as its own source
		/// </summary>
		/// <param name="sourceActivityEvent">The sourceActivityEvent that wants to use the value</param>
		/// <param name="targetConditions">The element that will be used as the value</param>
		private static bool CanAcceptActivityEventAndConditionsAsSourceAndTarget(ActivityEvent sourceActivityEvent, Conditions targetConditions)
		{
			return false;
		}

		/// <summary>
		/// Decides whether ActivityEvent can act as its own source
		/// </summary>
		/// <param name="sourceActivityEvent">The sourceActivityEvent that wants to use the value</param>
		/// <param name="targetActivityEvent">The element that will be used as the value</param>
		private static bool CanAcceptActivityEventAndActivityEventAsSourceAndTarget(ActivityEvent sourceActivityEvent, ActivityEvent targetActivityEvent)
		{
			return false;
		}

		/// <summary>
		/// Decides whether ActivityEvent can act as its own source
		/// </summary>
		/// <param name="sourceActivityEvent">The sourceActivityEvent that wants to use the value</param>
		/// <param name="targetActivities">The element that will be used as the value</param>
		private static bool CanAcceptActivityEventAndActivitiesAsSourceAndTarget(ActivityEvent sourceActivityEvent, Activities targetActivities)
		{
			return false;
		}

		/// <summary>
		/// Every activity may begin a link. Its existing outgoing links are checked in the pairwise
		/// methods.
		/// </summary>
		private static bool CanAcceptActivitiesAsSource(Activities candidate)
		{ return true; }

		/// <summary>
		/// Decides whether Activities can act as its own source
		/// </summary>
		/// <param name="sourceActivities">The sourceActivities that wants to use the value</param>
		/// <param name="targetEndEvent">The element that will be used as the value</param>
		private static bool CanAcceptActivitiesAndEndEventAsSourceAndTarget(Activities sourceActivities, EndEvent targetEndEvent)
		{
			// An activity may reach an end event only when it has no other outgoing link.
			if( sourceActivities.TargetActivities != null || 
				sourceActivities.Conditions != null || 
				sourceActivities.EndEvent != null )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Decides whether Activities can act as its own source
		/// </summary>
		/// <param name="sourceActivities">The sourceActivities that wants to use the value</param>
		/// <param name="targetConditions">The element that will be used as the value</param>
		private static bool CanAcceptActivitiesAndConditionsAsSourceAndTarget(Activities sourceActivities, Conditions targetConditions)
		{
			// An activity has only one outgoing link, so a second one to a condition is refused.
			if( sourceActivities.TargetActivities != null || 
				sourceActivities.Conditions != null || 
				sourceActivities.EndEvent != null )
			{
				return false;
			}
			// InOutProperty "IN" means the condition opens a branch. The activity entering it
			// passes its own markers on unchanged.
			if(targetConditions.InOutProperty == "IN")
			{
				try
				{
					targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
					targetConditions.Store.TransactionManager.BeginTransaction();
					targetConditions.InsideCondition = sourceActivities.InsideCondition;
					// If the source is already inside an AND branch (its markers contain "A"), the
					// condition joins that same AND group.
					if(sourceActivities.InsideCondition.IndexOf("A") != -1)
					{
						targetConditions.AndGuid = sourceActivities.AndGuid;
					}
					else
					{
						// An AND condition that is not inside another AND starts its own group,
						// identified by its own Id.
						if(targetConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
						{
							targetConditions.AndGuid = targetConditions.Id.ToString();
						}
					}
					// An empty or blank source leaves the target's markers as they were just set.
					// Only a real marker string is written again.
					if(sourceActivities.InsideCondition.ToString() == "" || sourceActivities.InsideCondition.ToString() == " ")
					{
					}
					else
					{
						targetConditions.InsideCondition = sourceActivities.InsideCondition.ToString();
					}
					targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
					targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
					return true;
				}
				catch(System.Exception)
				{
					// A failure while propagating markers still accepts the link.
					return true;
				}
			}
			else
			{
				// For a closing ("OUT") condition, the innermost branch is left. This happens only
				// when the source's last marker matches the condition type: "A" for ConditionAND,
				// "O" otherwise.
				if(targetConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
				{
					// This guards the Substring below: taking the last character of "" would
					// throw.
					if(sourceActivities.InsideCondition.ToString() != "")
					{
						if(sourceActivities.InsideCondition.ToString().Substring(sourceActivities.InsideCondition.ToString().Length - 1, 1) == "A")
						{
							try
							{
								targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
								targetConditions.Store.TransactionManager.BeginTransaction();
								if(sourceActivities.InsideCondition != "" && sourceActivities.InsideCondition != " ")
								{
									// The last marker is removed to step out one level. For
									// example, "OA" entering an AND join becomes "O".
									targetConditions.InsideCondition = sourceActivities.InsideCondition.ToString().Substring(0, sourceActivities.InsideCondition.ToString().Length - 1);
								}
								else
								{
									targetConditions.InsideCondition = " ";
								}
								targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
								targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
								// This is a second transaction that sets the AND group after the
								// markers have been trimmed.
								targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
								targetConditions.Store.TransactionManager.BeginTransaction();
								if(targetConditions.InsideCondition.IndexOf("A") != -1)
								{
									targetConditions.AndGuid = sourceActivities.AndGuid;
								}
								else
								{
									targetConditions.AndGuid = sourceActivities.AndGuid;
								}
								targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
								targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
								return true;
							}
							catch(System.Exception)
							{
								return true;
							}
						}
						else
						{
							// When the last marker does not match the condition type, the link is
							// accepted without changing any branch state.
							return true;
						}
					}
					else
					{
						return true;
					}
				}
				else
				{
					// Same rule for a non-AND closing condition: only a trailing "O" is removed.
					if(sourceActivities.InsideCondition.ToString() != "")
					{
						if(sourceActivities.InsideCondition.ToString().Substring(sourceActivities.InsideCondition.ToString().Length - 1, 1) == "O")
						{
							try
							{
								targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
								targetConditions.Store.TransactionManager.BeginTransaction();
								if(sourceActivities.InsideCondition != "" && sourceActivities.InsideCondition != " ")
								{
									// For example, "AO" becomes "A". The remaining "A" keeps the
									// source's AND group below.
									targetConditions.InsideCondition = sourceActivities.InsideCondition.ToString().Substring(0, sourceActivities.InsideCondition.Length - 1);
								}
								else
								{
									targetConditions.InsideCondition = " ";
								}
								if(targetConditions.InsideCondition.IndexOf("A") != -1){
									targetConditions.AndGuid = sourceActivities.AndGuid;
								}
								targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
								targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
								return true;
							}
							catch(System.Exception)
							{
								return true;
							}
						}
						else
						{
							return true;
						}
					}
					else
					{
						return true;
					}
				}
			}
		}

		/// <summary>
		/// Decides whether Activities can act as its own source
		/// </summary>
		/// <param name="sourceActivities">The sourceActivities that wants to use the value</param>
		/// <param name="targetActivityEvent">The element that will be used as the value</param>
		private static bool CanAcceptActivitiesAndActivityEventAsSourceAndTarget(Activities sourceActivities, ActivityEvent targetActivityEvent)
		{
			// An activity never links to an ActivityEvent.
			return false;
		}

		/// <summary>
		/// Any condition may begin or end a link. The pairwise checks decide on the concrete pair.
		/// </summary>
		private static bool CanAcceptConditionsAsSource(Conditions candidate)
		{ return true; }

		private static bool CanAcceptConditionsAsTarget(Conditions candidate)
		{ return true; }

		/// <summary>
		/// Decides whether Conditions can act as its own source
		/// </summary>
		/// <param name="sourceConditions">The sourceConditions that wants to use the value</param>
		/// <param name="targetEndEvent">The element that will be used as the value</param>
		private static bool CanAcceptConditionsAndEndEventAsSourceAndTarget(Conditions sourceConditions, EndEvent targetEndEvent)
		{
			// Antes de hacer el check debo actualizar el estatus de InOut property
			// Verificar el InOut.
			try
			{
				// An AND condition can never lead straight to an end event.
				if(sourceConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
				{
					return false;
				}
				// InOutProperty is worked out again from the current links before the decision
				// below relies on it. With no linked activities and end events it is "OUT";
				// otherwise it is "IN".
				sourceConditions.Store.UndoManager.UndoState = UndoState.Disabled;
				sourceConditions.Store.TransactionManager.BeginTransaction();
				if( sourceConditions.Activities.Count + sourceConditions.EndEvents.Count == 0 )
				{
					sourceConditions.InOutProperty = "OUT";
				}
				else {
					sourceConditions.InOutProperty = "IN";
				}
				sourceConditions.Store.TransactionManager.CurrentTransaction.Commit();
				sourceConditions.Store.UndoManager.UndoState = UndoState.Enabled;
			}
			catch 
			{
				// Fallback without touching the undo state. It repeats the same recalculation so
				// that InOutProperty is still up to date.
				sourceConditions.Store.TransactionManager.BeginTransaction();
				if( sourceConditions.Activities.Count + sourceConditions.EndEvents.Count == 0 )
				{
					sourceConditions.InOutProperty = "OUT";
				}
				else {
					sourceConditions.InOutProperty = "IN";
				}
				sourceConditions.Store.TransactionManager.CurrentTransaction.Commit();
			}
			// A condition that already has activities or end events attached may also end the
			// flow.
			if(sourceConditions.InOutProperty.ToUpper() == "IN")
			{
				return true;
			}
			// A condition with nothing attached may reach an end event only when it sits inside no
			// branch (blank markers).
			if( sourceConditions.Activities.Count == 0 && sourceConditions.EndEvents.Count == 0 )
			{
				if(sourceConditions.InsideCondition == "" || sourceConditions.InsideCondition == " ")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Decides whether Conditions can act as its own source
		/// </summary>
		/// <param name="sourceConditions">The sourceConditions that wants to use the value</param>
		/// <param name="targetActivityEvent">The element that will be used as the value</param>
		private static bool CanAcceptConditionsAndActivityEventAsSourceAndTarget(Conditions sourceConditions, ActivityEvent targetActivityEvent)
		{
			// A condition never links to an ActivityEvent.
			return false;
		}

		/// <summary>
		/// Decides whether Conditions can act as its own source
		/// </summary>
		/// <param name="sourceConditions">The sourceConditions that wants to use the value</param>
		/// <param name="targetActivities">The element that will be used as the value</param>
		private static bool CanAcceptConditionsAndActivitiesAsSourceAndTarget(Conditions sourceConditions, Activities targetActivities)
		{
			try
			{
				// Aqui antes de hacer el Acept. Voy a verificar current InOut properties para los dos elementos.
				// Verificar el InOut.
				sourceConditions.Store.UndoManager.UndoState = UndoState.Disabled;
				sourceConditions.Store.TransactionManager.BeginTransaction();
				// Here InOutProperty counts linked activities and target conditions, not end
				// events as in the end-event check. An empty condition is "OUT".
				if( sourceConditions.Activities.Count + sourceConditions.TargetCondition.Count == 0 )
				{
					sourceConditions.InOutProperty = "OUT";
				}
				else {
					sourceConditions.InOutProperty = "IN";
				}
				sourceConditions.Store.TransactionManager.CurrentTransaction.Commit();
				sourceConditions.Store.UndoManager.UndoState = UndoState.Enabled;
				// Verificar el InOut.
				if( targetActivities.SourceActivity.Count == 0 && 
					targetActivities.StartEvents.Count == 0 && 
					targetActivities.Condition.Count == 0 && 
					targetActivities.InputEntities.Count == 0 && 
					targetActivities.Subprocess.Count == 0 )
				{
					// An "OUT" condition that already has some outgoing link accepts the new one
					// without rewriting branch state.
					if(sourceConditions.InOutProperty.ToUpper() == "OUT")
					{
						if( sourceConditions.Activities.Count > 0 ||
								sourceConditions.EndEvents.Count > 0 ||
							sourceConditions.TargetCondition.Count > 0 )
						{
							return true;
						}
					}
					// Entering a branch appends one marker: "A" for ConditionAND, "O" for any
					// other condition. For example, source "O" through an AND gives "OA".
					if(sourceConditions.InOutProperty.ToUpper() == "IN")
					{
						targetActivities.Store.UndoManager.UndoState = UndoState.Disabled;
						targetActivities.Store.TransactionManager.BeginTransaction();
						if(sourceConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
						{
							targetActivities.InsideCondition = sourceConditions.InsideCondition + "A";
						}
						else
						{
							targetActivities.InsideCondition = sourceConditions.InsideCondition + "O";
						}
						// If the enclosing path already holds an AND marker, the AND group is
						// inherited. A fresh AND uses its own Id; otherwise the group is "0".
						if(sourceConditions.InsideCondition.IndexOf("A") != -1)
						{
							targetActivities.AndGuid = sourceConditions.AndGuid;
						}
						else
						{
							if(sourceConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
							{
								targetActivities.AndGuid = sourceConditions.Id.ToString();
							}
							else
							{
								targetActivities.AndGuid = "0";
							}
						}
						// Every activity already hanging off this condition is brought in line
						// with the new target. Siblings on one branch then share markers and
						// group.
						if(sourceConditions.Activities.Count != 0)
						{
							for(int i=0; i<sourceConditions.Activities.Count; i++)
							{
								sourceConditions.Activities[i].InsideCondition = targetActivities.InsideCondition;
								sourceConditions.Activities[i].AndGuid = targetActivities.AndGuid;
							}
						}
						targetActivities.Store.TransactionManager.CurrentTransaction.Commit();
						targetActivities.Store.UndoManager.UndoState = UndoState.Enabled;
					}
					else
					{
						targetActivities.Store.UndoManager.UndoState = UndoState.Disabled;
						targetActivities.Store.TransactionManager.BeginTransaction();
						// Leaving a branch: a blank condition gives a blank target.
						if(sourceConditions.InsideCondition != "" && sourceConditions.InsideCondition != " ")
						{
							// If the target already carries an "A", it takes the condition's
							// markers whole. Otherwise the condition's last marker is dropped.
							if(targetActivities.InsideCondition.IndexOf("A") != -1)
							{
								targetActivities.InsideCondition = sourceConditions.InsideCondition;
							}
							else
							{
								targetActivities.InsideCondition = sourceConditions.InsideCondition.ToString().Substring(0, sourceConditions.InsideCondition.ToString().Length - 1);
							}
						}
						else
						{
							targetActivities.InsideCondition = " ";
						}
						// An AND group is kept only while some "A" marker remains; otherwise the
						// group is reset to "0".
						if(targetActivities.InsideCondition.IndexOf("A") != -1){
							targetActivities.AndGuid = sourceConditions.AndGuid;
						}
						else
						{
							targetActivities.AndGuid = "0";
						}
						if(sourceConditions.Activities.Count != 0)
						{
							for(int i=0; i<sourceConditions.Activities.Count; i++)
							{
								sourceConditions.Activities[i].InsideCondition = targetActivities.InsideCondition;
								sourceConditions.Activities[i].AndGuid = targetActivities.AndGuid;
							}
						}
						targetActivities.Store.TransactionManager.CurrentTransaction.Commit();
						targetActivities.Store.UndoManager.UndoState = UndoState.Enabled;
					}
					return true;
				}
			}
			catch(System.Exception)
			{
				// An exception accepts the link, but the checks on existing links in
				// CanAcceptSourceAndTarget still apply afterwards.
				return true;
			}
			// This is reached only when the target activity already has a predecessor.
			return false;
		}

		/// <summary>
		/// Decides whether Conditions can act as its own source
		/// </summary>
		/// <param name="sourceConditions">The sourceConditions that wants to use the value</param>
		/// <param name="targetConditions">The element that will be used as the value</param>
		private static bool CanAcceptConditionsAndConditionsAsSourceAndTarget(Conditions sourceConditions, Conditions targetConditions)
		{
			try
			{
				// Aqui antes de hacer el Acept. Voy a verificar current InOut properties para los dos elementos.
				sourceConditions.Store.UndoManager.UndoState = UndoState.Disabled;
				sourceConditions.Store.TransactionManager.BeginTransaction();
				// Unlike the other condition checks, this counts the target's TargetCondition
				// links, not the source's.
				if( sourceConditions.Activities.Count + targetConditions.TargetCondition.Count == 0 )
				{
					sourceConditions.InOutProperty = "OUT";
				}
				else {
					sourceConditions.InOutProperty = "IN";
				}
				sourceConditions.Store.TransactionManager.CurrentTransaction.Commit();
				sourceConditions.Store.UndoManager.UndoState = UndoState.Enabled;
				// The target condition must have no incoming condition, start event or
				// target-condition link yet.
				if( targetConditions.SourceCondition.Count == 0 && 
					targetConditions.StartEvents.Count == 0 && 
					targetConditions.TargetCondition.Count == 0 )
				{
					if(sourceConditions.InOutProperty.ToUpper() == "OUT")
					{
						if( sourceConditions.Activities.Count > 0 ||
								sourceConditions.EndEvents.Count > 0)
						{
							return true;

						}
					}
					// This is the same marker rule as for activities: append "A" or "O", then
					// settle the AND group.
					if(sourceConditions.InOutProperty.ToUpper() == "IN")
					{
						targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
						targetConditions.Store.TransactionManager.BeginTransaction();
						if(sourceConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
						{
							targetConditions.InsideCondition = sourceConditions.InsideCondition + "A";
						}
						else
						{
							targetConditions.InsideCondition = sourceConditions.InsideCondition + "O";
						}
						if(sourceConditions.InsideCondition.IndexOf("A") != -1)
						{
							targetConditions.AndGuid = sourceConditions.AndGuid;
						}
						else
						{
							if(sourceConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
							{
								targetConditions.AndGuid = sourceConditions.Id.ToString();
							}
							else
							{
								targetConditions.AndGuid = "0";
							}
						}
						// Actualizar el Inside Condition de los activities 
						// que estan dentro de Source conditions para que 
						// tengan el valor del Target activities
						if(sourceConditions.Activities.Count != 0)
						{
							for(int i=0; i<sourceConditions.Activities.Count; i++)
							{
								sourceConditions.Activities[i].InsideCondition = targetConditions.InsideCondition;
								sourceConditions.Activities[i].AndGuid = targetConditions.AndGuid;
							}
						}
						// The source's SourceCondition elements are also updated, in addition to
						// its activities.
						if(sourceConditions.SourceCondition.Count != 0)
						{
							for(int i=0; i<sourceConditions.SourceCondition.Count; i++)
							{
								sourceConditions.SourceCondition[i].InsideCondition = targetConditions.InsideCondition;
								sourceConditions.SourceCondition[i].AndGuid = targetConditions.AndGuid;
							}
						}

						targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
						targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
					}
					else
					{
						// Leaving a branch between two conditions uses the same trimming rule as
						// condition-to-activity.
						targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
						targetConditions.Store.TransactionManager.BeginTransaction();
						if(sourceConditions.InsideCondition != "" && sourceConditions.InsideCondition != " ")
						{
							if(targetConditions.InsideCondition.IndexOf("A") != -1)
							{
								targetConditions.InsideCondition = sourceConditions.InsideCondition;
							}
							else
							{
								targetConditions.InsideCondition = sourceConditions.InsideCondition.ToString().Substring(0, sourceConditions.InsideCondition.ToString().Length - 1);
							}
						}
						else
						{
							targetConditions.InsideCondition = " ";
						}
						if(targetConditions.InsideCondition.IndexOf("A") != -1){
							targetConditions.AndGuid = sourceConditions.AndGuid;
						}
						else
						{
							targetConditions.AndGuid = "0";
						}
						// Actualizar el Inside Condition de los activities 
						// que estan dentro de Source conditions para que 
						// tengan el valor del Target activities
						if(sourceConditions.Activities.Count != 0)
						{
							for(int i=0; i<sourceConditions.Activities.Count; i++)
							{
								sourceConditions.Activities[i].InsideCondition = targetConditions.InsideCondition;
								sourceConditions.Activities[i].AndGuid = targetConditions.AndGuid;
							}
						}
						if(sourceConditions.SourceCondition.Count != 0)
						{
							for(int i=0; i<sourceConditions.SourceCondition.Count; i++)
							{
								sourceConditions.SourceCondition[i].InsideCondition = targetConditions.InsideCondition;
								sourceConditions.SourceCondition[i].AndGuid = targetConditions.AndGuid;
							}
						}
						targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
						targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
					}
					return true;
				}
			}
			catch(System.Exception)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Decides whether Conditions can act as its own source
		/// </summary>
		/// <param name="sourceConditions">The sourceConditions that wants to use the value</param>
		/// <param name="targetOutputEntity">The element that will be used as the value</param>
		private static bool CanAcceptConditionsAndOutputEntityAsSourceAndTarget(Conditions sourceConditions, OutputEntity targetOutputEntity)
		{
			// An output point takes a single predecessor. An existing activity or condition link
			// blocks another.
			if( targetOutputEntity.Activity.Count > 0 ||
				targetOutputEntity.Condition.Count > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Decides whether Subprocess can act as its own source
		/// </summary>
		/// <param name="sourceSubprocess">The sourceSubprocess that wants to use the value</param>
		/// <param name="targetActivities">The element that will be used as the value</param>
		private static bool CanAcceptSubprocessAndActivitiesAsSourceAndTarget(Subprocess sourceSubprocess, Activities targetActivities)
		{
			// A subprocess may have at most one outgoing link.
			if( sourceSubprocess.Conditions != null || 
				sourceSubprocess.EndEvent != null || 
				sourceSubprocess.Activities != null)
			{
				return false;
			}
			try
			{
				// The target activity must have no predecessor of any kind.
				if( targetActivities.SourceActivity.Count == 0 && targetActivities.StartEvents.Count == 0 && targetActivities.Condition.Count == 0 && targetActivities.InputEntities.Count == 0 && targetActivities.Subprocess.Count == 0)
				{
					// Cambiar el objeto para poner el InsideCondition.
					targetActivities.Store.UndoManager.UndoState = UndoState.Disabled;
					// The target takes over the subprocess's branch markers and AND group inside
					// a transaction.
					using(Transaction t = targetActivities.Store.TransactionManager.BeginTransaction())
					{
						targetActivities.InsideCondition = sourceSubprocess.InsideCondition;
						targetActivities.AndGuid = sourceSubprocess.AndGuid;
						t.Commit();
					}
					targetActivities.Store.UndoManager.UndoState = UndoState.Enabled;
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(System.Exception)
			{
				// An exception accepts the link.
				return true;
			}
		}

		/// <summary>
		/// Decides whether Activities can act as its own source
		/// </summary>
		/// <param name="sourceActivities">The sourceActivities that wants to use the value</param>
		/// <param name="targetSubprocess">The element that will be used as the value</param>
		private static bool CanAcceptActivitiesAndSubprocessAsSourceAndTarget(Activities sourceActivities, Subprocess targetSubprocess)
		{
			// Target subprocess es vacio?
			if( targetSubprocess.ActSubpro.Count > 0 ||
				targetSubprocess.ConditionSubpro.Count > 0 ||
				targetSubprocess.SourceSubprocess.Count > 0 )
			{
				// Target tiene activities ligados.
				return false;
			}
			// This runs with undo left enabled, unlike the other checks. The subprocess takes over
			// the activity's markers and AND group.
			targetSubprocess.Store.TransactionManager.BeginTransaction();
			targetSubprocess.InsideCondition = sourceActivities.InsideCondition;
			targetSubprocess.AndGuid = sourceActivities.AndGuid;
			targetSubprocess.Store.TransactionManager.CurrentTransaction.Commit();
			return true;
		}

		/// <summary>
		/// Decides whether Conditions can act as its own source
		/// </summary>
		/// <param name="sourceConditions">The sourceConditions that wants to use the value</param>
		/// <param name="targetSubprocess">The element that will be used as the value</param>
		private static bool CanAcceptConditionsAndSubprocessAsSourceAndTarget(Conditions sourceConditions, Subprocess targetSubprocess)
		{
			
			try
			{
				// Aqui antes de hacer el Acept. Voy a verificar current InOut properties para los dos elementos.
				sourceConditions.Store.UndoManager.UndoState = UndoState.Disabled;
				using(Transaction t = sourceConditions.Store.TransactionManager.BeginTransaction())
				{
					// Here "IN" and "OUT" are worked out from the source's activities and target
					// conditions. An empty condition is "OUT".
					if( sourceConditions.Activities.Count + sourceConditions.TargetCondition.Count == 0 )
					{
						sourceConditions.InOutProperty = "OUT";
					}
					else {
						sourceConditions.InOutProperty = "IN";
					}
					t.Commit();
				}
				sourceConditions.Store.UndoManager.UndoState = UndoState.Enabled;
				// Verificar el InOut.
				if( targetSubprocess.ActSubpro.Count == 0 && 
					targetSubprocess.ConditionSubpro.Count == 0 ) {
					if(sourceConditions.InOutProperty.ToUpper() == "OUT")
					{
						if( sourceConditions.Activities.Count > 0 ||
								sourceConditions.EndEvents.Count > 0 ||
							sourceConditions.TargetCondition.Count > 0 )
						{
							return true;
						}
					}
					// Entering a branch: append "A" or "O" and settle the AND group, as for
					// activities.
					if(sourceConditions.InOutProperty.ToUpper() == "IN")
					{
						targetSubprocess.Store.UndoManager.UndoState = UndoState.Disabled;
						using(Transaction t = targetSubprocess.Store.TransactionManager.BeginTransaction())
						{
							if(sourceConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
							{
								targetSubprocess.InsideCondition = sourceConditions.InsideCondition + "A";
							}
							else
							{
								targetSubprocess.InsideCondition = sourceConditions.InsideCondition + "O";
							}
							if(
								sourceConditions.InsideCondition.IndexOf("A") != -1
								)
							{
								targetSubprocess.AndGuid = sourceConditions.AndGuid;
							}
							else
							{
								if(sourceConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
								{
									targetSubprocess.AndGuid = sourceConditions.Id.ToString();
								}
								else
								{
									targetSubprocess.AndGuid = "0";
								}
								
							}
							if(sourceConditions.Activities.Count != 0)
							{
								for(int i=0; i<sourceConditions.Activities.Count; i++)
								{
									sourceConditions.Activities[i].InsideCondition = targetSubprocess.InsideCondition;
									sourceConditions.Activities[i].AndGuid = targetSubprocess.AndGuid;
								}
							}
							t.Commit();
						}
						targetSubprocess.Store.UndoManager.UndoState = UndoState.Enabled;
					}
					else
					{
						// Leaving a branch: drop the last marker unless the subprocess already
						// carries an "A".
						targetSubprocess.Store.UndoManager.UndoState = UndoState.Disabled;
						using(Transaction t = targetSubprocess.Store.TransactionManager.BeginTransaction())
						{
							if(sourceConditions.InsideCondition != "" && sourceConditions.InsideCondition != " ")
							{
								if(targetSubprocess.InsideCondition.IndexOf("A") != -1)
								{
									targetSubprocess.InsideCondition = sourceConditions.InsideCondition;
								}
								else
								{
									targetSubprocess.InsideCondition = sourceConditions.InsideCondition.ToString().Substring(0, sourceConditions.InsideCondition.ToString().Length - 1);
								}
							}
							else
							{
								targetSubprocess.InsideCondition = " ";
							}
							if(targetSubprocess.InsideCondition.IndexOf("A") != -1)
							{
								targetSubprocess.AndGuid = sourceConditions.AndGuid;
							}
							else
							{
								targetSubprocess.AndGuid = "0";
							}
							// Sibling activities of the condition take the subprocess's resulting
							// markers.
							if(sourceConditions.Activities.Count != 0)
							{
								for(int i=0; i<sourceConditions.Activities.Count; i++)
								{
									sourceConditions.Activities[i].InsideCondition = targetSubprocess.InsideCondition;
									sourceConditions.Activities[i].AndGuid = targetSubprocess.AndGuid;
								}
							}
							t.Commit();
						}
						targetSubprocess.Store.UndoManager.UndoState = UndoState.Enabled;
					}
					return true;
				}
			}
			catch(System.Exception)
			{
				// An exception accepts the link.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Every subprocess may begin a link.
		/// </summary>
		private static bool CanAcceptSubprocessAsSource(Subprocess candidate)
		{ return true; }

		/// <summary>
		/// Decides whether Subprocess can act as its own source
		/// </summary>
		/// <param name="sourceSubprocess">The sourceSubprocess that wants to use the value</param>
		/// <param name="targetConditions">The element that will be used as the value</param>
		private static bool CanAcceptSubprocessAndConditionsAsSourceAndTarget(Subprocess sourceSubprocess, Conditions targetConditions)
		{
			// This mirrors the activity-to-condition rules, with the subprocess's markers as the
			// source.
			if(targetConditions.InOutProperty == "IN")
			{
				try
				{
					targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
					targetConditions.Store.TransactionManager.BeginTransaction();
					targetConditions.InsideCondition = sourceSubprocess.InsideCondition;
					if(sourceSubprocess.InsideCondition.IndexOf("A") != -1)
					{
						targetConditions.AndGuid = sourceSubprocess.AndGuid;
					}
					else
					{
						if(targetConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
						{
							targetConditions.AndGuid = targetConditions.Id.ToString();
						}
					}
					if(sourceSubprocess.InsideCondition.ToString() == "" || sourceSubprocess.InsideCondition.ToString() == " ")
					{
					}
					else
					{
						targetConditions.InsideCondition = sourceSubprocess.InsideCondition.ToString();
					}
					targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
					targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
					return true;
				}
				catch(System.Exception)
				{
					return true;
				}
			}
			else
			{
				// For a closing condition, a marker is removed only when the last one matches the
				// condition type.
				if(targetConditions.GetType().ToString() == "Jalrevik.TeldeRa.ConditionAND")
				{
					if(sourceSubprocess.InsideCondition.ToString() != "")
					{
						// Taking the last character is safe here because "" was excluded just
						// above.
						if(sourceSubprocess.InsideCondition.ToString().Substring(sourceSubprocess.InsideCondition.ToString().Length - 1, 1) == "A")
						{
							try
							{
								targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
								targetConditions.Store.TransactionManager.BeginTransaction();
								if(sourceSubprocess.InsideCondition != "" && sourceSubprocess.InsideCondition != " ")
								{
									targetConditions.InsideCondition = sourceSubprocess.InsideCondition.ToString().Substring(0, sourceSubprocess.InsideCondition.ToString().Length - 1);
								}
								else
								{
									targetConditions.InsideCondition = " ";
								}
								targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
								targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
								targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
								targetConditions.Store.TransactionManager.BeginTransaction();
								if(targetConditions.InsideCondition.IndexOf("A") != -1)
								{
									targetConditions.AndGuid = sourceSubprocess.AndGuid;
								}
								else
								{
									targetConditions.AndGuid = sourceSubprocess.AndGuid;
								}
								targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
								targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
								return true;
							}
							catch(System.Exception)
							{
								return true;
							}
						}
						else
						{
							return true;
						}
					}
					else
					{
						return true;
					}
				}
				else
				{
					if(sourceSubprocess.InsideCondition.ToString() != "")
					{
						if(sourceSubprocess.InsideCondition.ToString().Substring(sourceSubprocess.InsideCondition.ToString().Length - 1, 1) == "O")
						{
							try
							{
								targetConditions.Store.UndoManager.UndoState = UndoState.Disabled;
								targetConditions.Store.TransactionManager.BeginTransaction();
								if(sourceSubprocess.InsideCondition != "" && sourceSubprocess.InsideCondition != " ")
								{
									targetConditions.InsideCondition = sourceSubprocess.InsideCondition.ToString().Substring(0, sourceSubprocess.InsideCondition.Length - 1);
								}
								else
								{
									targetConditions.InsideCondition = " ";
								}
								if(targetConditions.InsideCondition.IndexOf("A") != -1){
									targetConditions.AndGuid = sourceSubprocess.AndGuid;
								}
								targetConditions.Store.TransactionManager.CurrentTransaction.Commit();
								targetConditions.Store.UndoManager.UndoState = UndoState.Enabled;
								return true;
							}
							catch(System.Exception)
							{
								return true;
							}
						}
						else
						{
							return true;
						}
					}
					else
					{
						return true;
					}
				}
			}
		}

		/// <summary>
		/// Decides whether Subprocess can act as its own source
		/// </summary>
		/// <param name="sourceSubprocess">The sourceSubprocess that wants to use the value</param>
		/// <param name="targetEndEvent">The element that will be used as the value</param>
		private static bool CanAcceptSubprocessAndEndEventAsSourceAndTarget(Subprocess sourceSubprocess, EndEvent targetEndEvent)
		{
			// A subprocess may always lead to an end event; existing links are checked by the
			// caller.
			return true;
		}

		/// <summary>
		/// Decides whether Subprocess can act as its own source
		/// </summary>
		/// <param name="sourceSubprocess">The sourceSubprocess that wants to use the value</param>
		/// <param name="targetSubprocess">The element that will be used as the value</param>
		private static bool CanAcceptSubprocessAndSubprocessAsSourceAndTarget(Subprocess sourceSubprocess, Subprocess targetSubprocess)
		{
			// A subprocess may not link to itself.
			if(sourceSubprocess.Id == targetSubprocess.Id)
			{
				return false;
			}
			// A subprocess may have at most one outgoing link of any kind.
			if( sourceSubprocess.Conditions != null || 
				sourceSubprocess.EndEvent != null || 
				sourceSubprocess.Activities != null || 
				sourceSubprocess.TargetSubprocess != null)
			{
				return false;
			}
			try
			{
				// The target subprocess must have no predecessor yet.
				if( targetSubprocess.SourceSubprocess.Count == 0 && targetSubprocess.ConditionSubpro.Count == 0 && targetSubprocess.ActSubpro.Count == 0)
				{
					// Cambiar el objeto para poner el InsideCondition.
					targetSubprocess.Store.UndoManager.UndoState = UndoState.Disabled;
					targetSubprocess.Store.TransactionManager.BeginTransaction();
					// A subprocess following a subprocess stays in the same branch and takes over
					// its markers and AND group.
					targetSubprocess.InsideCondition = sourceSubprocess.InsideCondition;
					targetSubprocess.AndGuid = sourceSubprocess.AndGuid;
					targetSubprocess.Store.TransactionManager.CurrentTransaction.Commit();
					targetSubprocess.Store.UndoManager.UndoState = UndoState.Enabled;
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(System.Exception)
			{
				// An exception accepts the link.
				return true;
			}
		}

		#endregion
		#region ConnectRelationship methods
		/// <summary>
		/// After the link is created, the target subprocess's model file receives an input point.
		/// </summary>
		private static ElementLink ConnectActivitiesToSubprocess(Activities sourceBeforePathTraverse, Subprocess targetBeforePathTraverse)
		{
			// Insert code required to initialize the relationship.
			ElementLink link = new ActivitiesReferencesSubproActivity(sourceBeforePathTraverse, targetBeforePathTraverse);

			// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
			if(DomainClassInfo.HasNameProperty(link))
				DomainClassInfo.SetUniqueName(link);
			
			
			// Insert code to perform further initialization based on the combination of the generated DomainRelationship and its Source and Target.
			AddElementsToSubprocess(targetBeforePathTraverse, EntityType.Input);
			
			// The link is returned even when the subprocess file could not be found or updated.
			return link;
		}

		/// <summary>
		/// A condition leading into a subprocess also adds an input point to that subprocess's
		/// file.
		/// </summary>
		private static ElementLink ConnectConditionsToSubprocess(Conditions sourceBeforePathTraverse, Subprocess targetBeforePathTraverse)
		{
			// Insert code required to initialize the relationship.
			ElementLink link = new ConditionsReferencesSubproConditions(sourceBeforePathTraverse, targetBeforePathTraverse);
			
			// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
			if(DomainClassInfo.HasNameProperty(link))
				DomainClassInfo.SetUniqueName(link);
			
			
			// Insert code to perform further initialization based on the combination of the generated DomainRelationship and its Source and Target.
			AddElementsToSubprocess(targetBeforePathTraverse, EntityType.Input);
			
			return link;
		}

		/// <summary>
		/// A subprocess as source gets an output point in its model file.
		/// </summary>
		private static ElementLink ConnectSubprocessToActivities(Subprocess sourceBeforePathTraverse, Activities targetBeforePathTraverse)
		{
			// Insert code required to initialize the relationship.
			ElementLink link = new SubprocessReferencesActivities(sourceBeforePathTraverse, targetBeforePathTraverse);

			// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
			if(DomainClassInfo.HasNameProperty(link))
				DomainClassInfo.SetUniqueName(link);
				
			
			
			// Insert code to perform further initialization based on the combination of the generated DomainRelationship and its Source and Target.
			AddElementsToSubprocess(sourceBeforePathTraverse, EntityType.Output);
			
			return link;
		}

		/// <summary>
		/// A subprocess as source gets an output point in its model file.
		/// </summary>
		private static ElementLink ConnectSubprocessToConditions(Subprocess sourceBeforePathTraverse, Conditions targetBeforePathTraverse)
		{
			// Insert code required to initialize the relationship.
			ElementLink link = new SubprocessReferencesConditions(sourceBeforePathTraverse, targetBeforePathTraverse);

			// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
			if(DomainClassInfo.HasNameProperty(link))
				DomainClassInfo.SetUniqueName(link);
				
			
			
			// Insert code to perform further initialization based on the combination of the generated DomainRelationship and its Source and Target.
			AddElementsToSubprocess(sourceBeforePathTraverse, EntityType.Output);
		
			return link;
		}

		/// <summary>
		/// A subprocess as source gets an output point in its model file.
		/// </summary>
		private static ElementLink ConnectSubprocessToEndEvent(Subprocess sourceBeforePathTraverse, EndEvent targetBeforePathTraverse)
		{
			// Insert code required to initialize the relationship.
			ElementLink link = new SubprocessReferencesEndEvent(sourceBeforePathTraverse, targetBeforePathTraverse);

			// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
			if(DomainClassInfo.HasNameProperty(link))
				DomainClassInfo.SetUniqueName(link);
				
			
			
			// Insert code to perform further initialization based on the combination of the generated DomainRelationship and its Source and Target.
			AddElementsToSubprocess(sourceBeforePathTraverse, EntityType.Output);
		
			return link;
		}

		/// <summary>
		/// Both ends are subprocesses, so the source gets an output point and the target gets an
		/// input point, in that order.
		/// </summary>
		private static ElementLink ConnectSubprocessToSubprocess(Subprocess sourceBeforePathTraverse, Subprocess targetBeforePathTraverse)
		{
			// Insert code required to initialize the relationship.
			ElementLink link = new SubprocessReferencesTargetSubprocess(sourceBeforePathTraverse, targetBeforePathTraverse);

			// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
			if(DomainClassInfo.HasNameProperty(link))
				DomainClassInfo.SetUniqueName(link);
				
			
			
			// Insert code to perform further initialization based on the combination of the generated DomainRelationship and its Source and Target.
			AddElementsToSubprocess(sourceBeforePathTraverse, EntityType.Output);
			AddElementsToSubprocess(targetBeforePathTraverse, EntityType.Input);
		
			return link;
		}
		#endregion
		/// <summary>
		/// Opens the subprocess's own model file in a separate store and adds one entry or exit
		/// point to it. If the IDE service or the file is missing, nothing happens.
		/// </summary>
		public static void AddElementsToSubprocess(Subprocess poSubprocess, EntityType poEntity)
		{
			// The EnvDTE service is null outside a running IDE. In that case the model file is
			// left untouched.
			EnvDTE.DTE dte = Package.GetGlobalService(typeof(DTE)) as DTE;

			if (dte != null)
			{
				// The subprocess file is found by name, as "{Identity}-{Name}.pbpx". Renaming a
				// subprocess breaks this match.
				var file = dte.Solution.FindProjectItem(string.Format("{0}-{1}.pbpx", poSubprocess.Identity, poSubprocess.Name));

				if (file != null)
				{
					// modeled file name
					string fileName = file.Properties.Item("FullPath").Value.ToString();
					// The diagram is stored next to the model, with ".diagram" appended to the
					// full path.
					string diagramName = string.Format(@"{0}.diagram", fileName);

					// Create Store 
					using (var store = new Store(new Type[] { typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel) }))
					{
						#region Create Serialization Result
						SerializationResult serializationResult = new SerializationResult();
						#endregion

						#region Close file in VS IDE
						try
						{
							// An open editor is saved and closed first, so the file is loaded with
							// its latest edits and the save below does not compete with the
							// editor.
							Document doc = dte.Documents.Item(fileName);
							doc.Close(vsSaveChanges.vsSaveChangesYes);
						}
						catch (ArgumentException)
						{
							//if exception is thrown it could mean 
							// that the document was already closed
						}
						#endregion
						
						#region Deserialize file
						using (Transaction transaction = store.TransactionManager.BeginTransaction())
						{
							// Loading and saving both happen inside this transaction on the
							// private store.
							global::Jalrevik.TeldeRa.DesignerModel model = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(store, fileName, diagramName, null, null);
							TeldeRaDiagram diagram = store.ElementDirectory.FindElements<TeldeRaDiagram>().FirstOrDefault();
							
							// Points are added only when the model has at least one pool and a
							// diagram. The file is saved even when nothing was added.
							if (model.Pools.Count > 0 && diagram != null)
							{
								switch (poEntity)
								{
								case EntityType.Input:
									// At most one input point per subprocess file; an existing one
									// is left as it is.
									if (store.ElementDirectory.FindElements<InputEntity>().Count != 0)
									{
										break;
									}
									InputEntity origin = new InputEntity(store);
									origin.NextId = string.Empty;
									// The input point carries the subprocess's predecessor and Id,
									// plus its branch markers and AND group.
									origin.PreviousId = poSubprocess.PreviousId;
									origin.InputOutputIdSubprocess = poSubprocess.Id.ToString();
									origin.InsideCondition = poSubprocess.InsideCondition;
									origin.AndGuid = poSubprocess.AndGuid;
									origin.Name = "Subprocess Input";
									// The new element is numbered from the last element already in
									// the model.
									origin.IdActPetri = DesignerBPMNElement.GetIdLastElement(model);

									InputEntityShape originShape = new InputEntityShape(store);
									originShape.Associate(origin);
									// Always placed in the first pool and the first top-level
									// shape of the diagram.
									model.Pools[0].DesignerBPMNElements.Add(origin);
									// Fixed position at the left edge: x 0.5, y 1.5, 0.3 by 0.3.
									originShape.AbsoluteBounds = new mdmd.RectangleD(0.5, 1.5, 0.3, 0.3);
									diagram.NestedChildShapes[0].NestedChildShapes.Add(originShape);
									break;
								case EntityType.Output:
									// At most one output point per subprocess file.
									if (store.ElementDirectory.FindElements<OutputEntity>().Count == 0)
									{
										OutputEntity destination = new OutputEntity(store);
										// The output point carries the subprocess's successor
										// rather than its predecessor.
										destination.NextId = poSubprocess.NextId;
										destination.PreviousId = string.Empty;
										destination.InputOutputIdSubprocess = poSubprocess.Id.ToString();
										destination.InsideCondition = poSubprocess.InsideCondition;
										destination.AndGuid = poSubprocess.AndGuid;
										destination.Name = "Subprocess Output";
										destination.IdActPetri = DesignerBPMNElement.GetIdLastElement(model);

										OutputEntityShape destinationShape = new OutputEntityShape(store);
										destinationShape.Associate(destination);
										model.Pools[0].DesignerBPMNElements.Add(destination);
										// Fixed position to the right: x 6, y 1.5, same size as
										// the input point.
										destinationShape.AbsoluteBounds = new mdmd.RectangleD(6, 1.5, 0.3, 0.3);
										diagram.NestedChildShapes[0].NestedChildShapes.Add(destinationShape);
									}
									break;
								}
							}
							// Saved before commit, while the new elements are still in the open
							// transaction.
							TeldeRaSerializationHelper.Instance.SaveModelAndDiagram(serializationResult, model, fileName, diagram, diagramName);
							transaction.Commit();
							// The diagram is disposed inside the using block of the transaction,
							// before the store itself is disposed.
							diagram.Dispose();
						}
						#endregion
					}
				}
			}
		}
		/// <summary>
		/// An input point may lead only to an activity that has no predecessor yet.
		/// </summary>
		private static bool CanAcceptInputEntityAndActivitiesAsSourceAndTarget(InputEntity sourceInputEntity, Activities targetActivities)
		{
			if( targetActivities.SourceActivity.Count == 0 && targetActivities.StartEvents.Count == 0 && targetActivities.Condition.Count == 0 && targetActivities.InputEntities.Count == 0 && targetActivities.Subprocess.Count == 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// An output point may be reached only when no activity or condition already leads to it.
		/// </summary>
		private static bool CanAcceptActivitiesAndOutputEntityAsSourceAndTarget(Activities sourceActivities, OutputEntity targetOutputEntity)
		{
			if( targetOutputEntity.Activity.Count > 0 ||
				targetOutputEntity.Condition.Count > 0)
			{
				return false;
			}
			return true;
		}


		#region CanAcceptSource method
		/// <summary>
		/// Decide whether an instance of DomainRelationship1 can connect the specified ModelElement as source
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			// A null source is never accepted.
			if (candidate==null) return false;
			
			if (candidate is global::Jalrevik.TeldeRa.ConditionOR)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.InputEntity)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.Subprocess)
				return Transitions.CanAcceptSubprocessAsSource((global::Jalrevik.TeldeRa.Subprocess)candidate);
			if (candidate is global::Jalrevik.TeldeRa.Activities)
				return Transitions.CanAcceptActivitiesAsSource((global::Jalrevik.TeldeRa.Activities)candidate);
			if (candidate is global::Jalrevik.TeldeRa.Conditions)
				return Transitions.CanAcceptConditionsAsSource((global::Jalrevik.TeldeRa.Conditions)candidate);
			if (candidate is global::Jalrevik.TeldeRa.StartEvent)
				return Transitions.CanAcceptStartEventAsSource((global::Jalrevik.TeldeRa.StartEvent)candidate);
			// Any other element type, including EndEvent, OutputEntity and ActivityEvent, cannot
			// start a link.
			return false;
		}
		#endregion
		
		#region CanAcceptTarget method
		/// <summary>
		/// Decide whether an instance of DomainRelationship1 can connect the specified ModelElement as target
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			// A null target is never accepted.
			if (candidate==null) return false;
			
			if (candidate is global::Jalrevik.TeldeRa.ConditionOR)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.Subprocess)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.Subprocess)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.Activities)
				return Transitions.CanAcceptActivitiesAsTarget((global::Jalrevik.TeldeRa.Activities)candidate);
			if (candidate is global::Jalrevik.TeldeRa.Conditions)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.OutputEntity)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.OutputEntity)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.Subprocess)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.Activities)
				return Transitions.CanAcceptActivitiesAsTarget((global::Jalrevik.TeldeRa.Activities)candidate);
			if (candidate is global::Jalrevik.TeldeRa.Activities)
				return Transitions.CanAcceptActivitiesAsTarget((global::Jalrevik.TeldeRa.Activities)candidate);
			if (candidate is global::Jalrevik.TeldeRa.Activities)
				return Transitions.CanAcceptActivitiesAsTarget((global::Jalrevik.TeldeRa.Activities)candidate);
			if (candidate is global::Jalrevik.TeldeRa.Activities)
				return Transitions.CanAcceptActivitiesAsTarget((global::Jalrevik.TeldeRa.Activities)candidate);
			if (candidate is global::Jalrevik.TeldeRa.Conditions)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.Conditions)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.EndEvent)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.EndEvent)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.EndEvent)
				return true;
			if (candidate is global::Jalrevik.TeldeRa.EndEvent)
				return true;
			return false;
		}
		#endregion
		
		#region CanAcceptSourceAndTarget method
		/// <summary>
		/// Decide whether an instance of DomainRelationship1 can connect the specified ModelElements
		/// </summary>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A missing source with a present target is a caller error and throws. If both are
			// missing, the pair is simply refused.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new ArgumentNullException("candidateSource");
				}
				return false;
			}
			
			// With only a source given, the answer is whether that element can start any link at
			// all.
			bool acceptSource = CanAcceptSource(candidateSource);
			if (!acceptSource || candidateTarget == null) return acceptSource;
			
			// A pair of OR conditions is handled first, so it does not reach the general condition
			// branch below.
			if (candidateSource is global::Jalrevik.TeldeRa.ConditionOR && candidateTarget is global::Jalrevik.TeldeRa.ConditionOR)
			{
				// Explicit cast source and target to the target types the relationship accepts.
				global::Jalrevik.TeldeRa.ConditionOR condition = (global::Jalrevik.TeldeRa.ConditionOR)candidateSource;
				global::Jalrevik.TeldeRa.ConditionOR target = (global::Jalrevik.TeldeRa.ConditionOR)candidateTarget;
				
				// Verify again that this relationship instance can actually be constructed		
				if (target == null || condition == null || ConditionsReferencesConditionBase.GetLinks(condition, target).Count > 0)
				{
					return false;
				}
				return true;
			}
			
			if (candidateSource is global::Jalrevik.TeldeRa.InputEntity && candidateTarget is global::Jalrevik.TeldeRa.Activities)
			{
				// Explicit cast source and target to the target types the relationship accepts.
				global::Jalrevik.TeldeRa.InputEntity inputEntity = (global::Jalrevik.TeldeRa.InputEntity)candidateSource;
				global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)candidateTarget;
				// The pairwise rule runs before the checks on existing links. Any branch state it
				// writes stays in place even if a later check refuses the pair.
				if(!Transitions.CanAcceptInputEntityAndActivitiesAsSourceAndTarget(inputEntity, targetActivities))
				{
					return false;
				}
				
				// Verify again that this relationship instance can actually be constructed	
				if (inputEntity == null || InputEntityReferencesActivitiesBase.GetLinkToActivities(inputEntity) != null)
				{
					return false;
				}	
				// No duplicate link between the same input point and activity.
				if (targetActivities == null || inputEntity == null || InputEntityReferencesActivitiesBase.GetLinks(inputEntity, targetActivities).Count > 0)
				{
					return false;
				}
				return true;
			}
			
			if (candidateSource is global::Jalrevik.TeldeRa.Subprocess)
			{
				if (candidateTarget is global::Jalrevik.TeldeRa.Subprocess)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Subprocess sourceSubprocess = (global::Jalrevik.TeldeRa.Subprocess)candidateSource;
					global::Jalrevik.TeldeRa.Subprocess targetSubprocess = (global::Jalrevik.TeldeRa.Subprocess)candidateTarget;
					// Checks for an existing link run only after the pairwise rule has already
					// updated branch state.
					if(!Transitions.CanAcceptSubprocessAndSubprocessAsSourceAndTarget(sourceSubprocess, targetSubprocess))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceSubprocess == null || SubprocessReferencesTargetSubprocessBase.GetLinkToTargetSubprocess(sourceSubprocess) != null)
					{
						return false;
					}	
					if (targetSubprocess == null || sourceSubprocess == null || SubprocessReferencesTargetSubprocessBase.GetLinks(sourceSubprocess, targetSubprocess).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.Conditions)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Subprocess sourceSubprocess = (global::Jalrevik.TeldeRa.Subprocess)candidateSource;
					global::Jalrevik.TeldeRa.Conditions targetConditions = (global::Jalrevik.TeldeRa.Conditions)candidateTarget;
					if(!Transitions.CanAcceptSubprocessAndConditionsAsSourceAndTarget(sourceSubprocess, targetConditions))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceSubprocess == null || SubprocessReferencesConditionsBase.GetLinkToConditions(sourceSubprocess) != null)
					{
						return false;
					}	
					if (targetConditions == null || sourceSubprocess == null || SubprocessReferencesConditionsBase.GetLinks(sourceSubprocess, targetConditions).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.Activities)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Subprocess sourceSubprocess = (global::Jalrevik.TeldeRa.Subprocess)candidateSource;
					global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)candidateTarget;
					if(!Transitions.CanAcceptSubprocessAndActivitiesAsSourceAndTarget(sourceSubprocess, targetActivities))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceSubprocess == null || SubprocessReferencesActivitiesBase.GetLinkToActivities(sourceSubprocess) != null)
					{
						return false;
					}	
					if (targetActivities == null || sourceSubprocess == null || SubprocessReferencesActivitiesBase.GetLinks(sourceSubprocess, targetActivities).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.EndEvent)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Subprocess sourceSubprocess = (global::Jalrevik.TeldeRa.Subprocess)candidateSource;
					global::Jalrevik.TeldeRa.EndEvent targetEndEvent = (global::Jalrevik.TeldeRa.EndEvent)candidateTarget;
					if(!Transitions.CanAcceptSubprocessAndEndEventAsSourceAndTarget(sourceSubprocess, targetEndEvent))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceSubprocess == null || SubprocessReferencesEndEventBase.GetLinkToEndEvent(sourceSubprocess) != null)
					{
						return false;
					}	
					if (targetEndEvent == null || sourceSubprocess == null || SubprocessReferencesEndEventBase.GetLinks(sourceSubprocess, targetEndEvent).Count > 0)
					{
						return false;
					}
					return true;
				}
			}
			
			if (candidateSource is global::Jalrevik.TeldeRa.Activities)
			{
				if (candidateTarget is global::Jalrevik.TeldeRa.Subprocess)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)candidateSource;
					global::Jalrevik.TeldeRa.Subprocess targetSubprocess = (global::Jalrevik.TeldeRa.Subprocess)candidateTarget;
					if(!Transitions.CanAcceptActivitiesAndSubprocessAsSourceAndTarget(sourceActivities, targetSubprocess))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceActivities == null || ActivitiesReferencesSubproActivityBase.GetLinkToSubproActivity(sourceActivities) != null)
					{
						return false;
					}	
					if (targetSubprocess == null || sourceActivities == null || ActivitiesReferencesSubproActivityBase.GetLinks(sourceActivities, targetSubprocess).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.OutputEntity)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)candidateSource;
					global::Jalrevik.TeldeRa.OutputEntity targetOutputEntity = (global::Jalrevik.TeldeRa.OutputEntity)candidateTarget;
					if(!Transitions.CanAcceptActivitiesAndOutputEntityAsSourceAndTarget(sourceActivities, targetOutputEntity))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceActivities == null || ActivitiesReferencesOutputEntity.GetLinkToOutputEntity(sourceActivities) != null)
					{
						return false;
					}	
					if (targetOutputEntity == null || sourceActivities == null || ActivitiesReferencesOutputEntity.GetLinks(sourceActivities, targetOutputEntity).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.Activities)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)candidateSource;
					global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)candidateTarget;
					if(!Transitions.CanAcceptActivitiesAndActivitiesAsSourceAndTarget(sourceActivities, targetActivities))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceActivities == null || ActivitiesReferencesTargetActivities.GetLinkToTargetActivities(sourceActivities) != null)
					{
						return false;
					}	
					if (targetActivities == null || sourceActivities == null || ActivitiesReferencesTargetActivities.GetLinks(sourceActivities, targetActivities).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.Conditions)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)candidateSource;
					global::Jalrevik.TeldeRa.Conditions targetConditions = (global::Jalrevik.TeldeRa.Conditions)candidateTarget;
					if(!Transitions.CanAcceptActivitiesAndConditionsAsSourceAndTarget(sourceActivities, targetConditions))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceActivities == null || ActivitiesReferencesConditions.GetLinkToConditions(sourceActivities) != null)
					{
						return false;
					}	
					if (targetConditions == null || sourceActivities == null || ActivitiesReferencesConditions.GetLinks(sourceActivities, targetConditions).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.EndEvent)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)candidateSource;
					global::Jalrevik.TeldeRa.EndEvent targetEndEvent = (global::Jalrevik.TeldeRa.EndEvent)candidateTarget;
					if(!Transitions.CanAcceptActivitiesAndEndEventAsSourceAndTarget(sourceActivities, targetEndEvent))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceActivities == null || ActivitiesReferencesEndEvent.GetLinkToEndEvent(sourceActivities) != null)
					{
						return false;
					}	
					if (targetEndEvent == null || sourceActivities == null || ActivitiesReferencesEndEvent.GetLinks(sourceActivities, targetEndEvent).Count > 0)
					{
						return false;
					}
					return true;
				}
			}
			
			if (candidateSource is global::Jalrevik.TeldeRa.Conditions)
			{
				if (candidateTarget is global::Jalrevik.TeldeRa.Subprocess)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Conditions sourceConditions = (global::Jalrevik.TeldeRa.Conditions)candidateSource;
					global::Jalrevik.TeldeRa.Subprocess targetSubprocess = (global::Jalrevik.TeldeRa.Subprocess)candidateTarget;
					if(!Transitions.CanAcceptConditionsAndSubprocessAsSourceAndTarget(sourceConditions, targetSubprocess))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (targetSubprocess == null || sourceConditions == null || ConditionsReferencesSubproConditionsBase.GetLinks(sourceConditions, targetSubprocess).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.OutputEntity)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Conditions sourceConditions = (global::Jalrevik.TeldeRa.Conditions)candidateSource;
					global::Jalrevik.TeldeRa.OutputEntity targetOutputEntity = (global::Jalrevik.TeldeRa.OutputEntity)candidateTarget;
					if(!Transitions.CanAcceptConditionsAndOutputEntityAsSourceAndTarget(sourceConditions, targetOutputEntity))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (targetOutputEntity == null || sourceConditions == null || ConditionsReferencesOutputEntities.GetLinks(sourceConditions, targetOutputEntity).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.Activities)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Conditions sourceConditions = (global::Jalrevik.TeldeRa.Conditions)candidateSource;
					global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)candidateTarget;
					if(!Transitions.CanAcceptConditionsAndActivitiesAsSourceAndTarget(sourceConditions, targetActivities))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (targetActivities == null || sourceConditions == null || ConditionsReferencesActivities.GetLinks(sourceConditions, targetActivities).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.EndEvent)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.Conditions sourceConditions = (global::Jalrevik.TeldeRa.Conditions)candidateSource;
					global::Jalrevik.TeldeRa.EndEvent targetEndEvent = (global::Jalrevik.TeldeRa.EndEvent)candidateTarget;
					if(!Transitions.CanAcceptConditionsAndEndEventAsSourceAndTarget(sourceConditions, targetEndEvent))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (targetEndEvent == null || sourceConditions == null || ConditionsReferencesEndEvents.GetLinks(sourceConditions, targetEndEvent).Count > 0)
					{
						return false;
					}
					return true;
				}
			}
			
			if (candidateSource is global::Jalrevik.TeldeRa.StartEvent)
			{
				if (candidateTarget is global::Jalrevik.TeldeRa.Conditions)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.StartEvent sourceStartEvent = (global::Jalrevik.TeldeRa.StartEvent)candidateSource;
					global::Jalrevik.TeldeRa.Conditions targetConditions = (global::Jalrevik.TeldeRa.Conditions)candidateTarget;
					// This pairwise rule always refuses, so the link checks below are never
					// reached.
					if(!Transitions.CanAcceptStartEventAndConditionsAsSourceAndTarget(sourceStartEvent, targetConditions))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceStartEvent == null || StartEventReferencesConditions.GetLinkToConditions(sourceStartEvent) != null)
					{
						return false;
					}	
					if (targetConditions == null || sourceStartEvent == null || StartEventReferencesConditions.GetLinks(sourceStartEvent, targetConditions).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.Activities)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.StartEvent sourceStartEvent = (global::Jalrevik.TeldeRa.StartEvent)candidateSource;
					global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)candidateTarget;
					// Branch markers of the target are reset here before its single-link rules are
					// checked.
					if(!Transitions.CanAcceptStartEventAndActivitiesAsSourceAndTarget(sourceStartEvent, targetActivities))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceStartEvent == null || StartEventReferencesActivitiesBase.GetLinkToActivities(sourceStartEvent) != null)
					{
						return false;
					}	
					if (targetActivities == null || sourceStartEvent == null || StartEventReferencesActivitiesBase.GetLinks(sourceStartEvent, targetActivities).Count > 0)
					{
						return false;
					}
					return true;
				}
				if (candidateTarget is global::Jalrevik.TeldeRa.EndEvent)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.StartEvent sourceStartEvent = (global::Jalrevik.TeldeRa.StartEvent)candidateSource;
					global::Jalrevik.TeldeRa.EndEvent targetEndEvent = (global::Jalrevik.TeldeRa.EndEvent)candidateTarget;
					// This pairwise rule always refuses.
					if(!Transitions.CanAcceptStartEventAndEndEventAsSourceAndTarget(sourceStartEvent, targetEndEvent))
					{
						return false;
					}
					
					// Verify again that this relationship instance can actually be constructed	
					if (sourceStartEvent == null || StartEventReferencesEndEvent.GetLinkToEndEvent(sourceStartEvent) != null)
					{
						return false;
					}	
					if (targetEndEvent == null || sourceStartEvent == null || StartEventReferencesEndEvent.GetLinks(sourceStartEvent, targetEndEvent).Count > 0)
					{
						return false;
					}
					return true;
				}
			}
			// Every combination not listed above is refused.
			return false;
		}
		#endregion
		#region Connect method
		/// <summary>
		/// Connect an instance of DomainRelationship1 between the specified elements
		/// </summary>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (target == null)
			{
				throw new ArgumentNullException("target");
			}

			// Connect runs the full acceptance check again, including its writes to branch state,
			// before creating any link.
			if (CanAcceptSourceAndTarget(source, target))
			{
				// The OR-to-OR pair is matched first, so it is built as a condition-to-condition
				// link.
				if (source is global::Jalrevik.TeldeRa.ConditionOR && target is global::Jalrevik.TeldeRa.ConditionOR)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.ConditionOR condition = (global::Jalrevik.TeldeRa.ConditionOR)source;
					global::Jalrevik.TeldeRa.ConditionOR targetCondition = (global::Jalrevik.TeldeRa.ConditionOR)target;

					// Insert code required to initialize the relationship.
					ElementLink link = new ConditionsReferencesCondition((global::Jalrevik.TeldeRa.Conditions)condition, (global::Jalrevik.TeldeRa.Conditions)targetCondition);

					// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
					if(DomainClassInfo.HasNameProperty(link))
						DomainClassInfo.SetUniqueName(link);
				
					return link;
				}
				if (source is global::Jalrevik.TeldeRa.InputEntity && target is global::Jalrevik.TeldeRa.Activities)
				{
					// Explicit cast source and target to the target types the relationship accepts.
					global::Jalrevik.TeldeRa.InputEntity inputEntity = (global::Jalrevik.TeldeRa.InputEntity)source;
					global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)target;

					// Insert code required to initialize the relationship.
					ElementLink link = new InputEntityReferencesActivities(inputEntity, targetActivities);

					// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
					if(DomainClassInfo.HasNameProperty(link))
						DomainClassInfo.SetUniqueName(link);
							
							
					return link;
				}
				if (source is global::Jalrevik.TeldeRa.Subprocess)
				{
					if (target is global::Jalrevik.TeldeRa.Subprocess)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Subprocess sourceSubprocess = (global::Jalrevik.TeldeRa.Subprocess)source;
						global::Jalrevik.TeldeRa.Subprocess targetSubprocess = (global::Jalrevik.TeldeRa.Subprocess)target;

						// Subprocess links go through helpers that also update the subprocess
						// model files.
						return ConnectSubprocessToSubprocess(sourceSubprocess, targetSubprocess);
					}
					if (target is global::Jalrevik.TeldeRa.Conditions)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Subprocess sourceSubprocess = (global::Jalrevik.TeldeRa.Subprocess)source;
						global::Jalrevik.TeldeRa.Conditions targetConditions = (global::Jalrevik.TeldeRa.Conditions)target;

						return ConnectSubprocessToConditions(sourceSubprocess, targetConditions);
					}
					if (target is global::Jalrevik.TeldeRa.Activities)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Subprocess sourceSubprocess = (global::Jalrevik.TeldeRa.Subprocess)source;
						global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)target;

						return ConnectSubprocessToActivities(sourceSubprocess, targetActivities);
					}
					if (target is global::Jalrevik.TeldeRa.EndEvent)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Subprocess sourceSubprocess = (global::Jalrevik.TeldeRa.Subprocess)source;
						global::Jalrevik.TeldeRa.EndEvent targetEndEvent = (global::Jalrevik.TeldeRa.EndEvent)target;

						return ConnectSubprocessToEndEvent(sourceSubprocess, targetEndEvent);
					}
				}
				if (source is global::Jalrevik.TeldeRa.Activities)
				{
					if (target is global::Jalrevik.TeldeRa.Subprocess)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)source;
						global::Jalrevik.TeldeRa.Subprocess targetSubprocess = (global::Jalrevik.TeldeRa.Subprocess)target;

						// Creating this link also adds an input point to the target subprocess's
						// file.
						return ConnectActivitiesToSubprocess(sourceActivities, targetSubprocess);
					}
					if (target is global::Jalrevik.TeldeRa.OutputEntity)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)source;
						global::Jalrevik.TeldeRa.OutputEntity targetOutputEntity = (global::Jalrevik.TeldeRa.OutputEntity)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new ActivitiesReferencesOutputEntity(sourceActivities, targetOutputEntity);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
					if (target is global::Jalrevik.TeldeRa.Activities)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)source;
						global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new ActivitiesReferencesTargetActivities(sourceActivities, targetActivities);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
					if (target is global::Jalrevik.TeldeRa.Conditions)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)source;
						global::Jalrevik.TeldeRa.Conditions targetConditions = (global::Jalrevik.TeldeRa.Conditions)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new ActivitiesReferencesConditions(sourceActivities, targetConditions);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
					if (target is global::Jalrevik.TeldeRa.EndEvent)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Activities sourceActivities = (global::Jalrevik.TeldeRa.Activities)source;
						global::Jalrevik.TeldeRa.EndEvent targetEndEvent = (global::Jalrevik.TeldeRa.EndEvent)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new ActivitiesReferencesEndEvent(sourceActivities, targetEndEvent);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
				}
				if (source is global::Jalrevik.TeldeRa.Conditions)
				{
					if (target is global::Jalrevik.TeldeRa.Subprocess)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Conditions sourceConditions = (global::Jalrevik.TeldeRa.Conditions)source;
						global::Jalrevik.TeldeRa.Subprocess targetSubprocess = (global::Jalrevik.TeldeRa.Subprocess)target;

						return ConnectConditionsToSubprocess(sourceConditions, targetSubprocess);
					}
					if (target is global::Jalrevik.TeldeRa.OutputEntity)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Conditions sourceConditions = (global::Jalrevik.TeldeRa.Conditions)source;
						global::Jalrevik.TeldeRa.OutputEntity targetOutputEntity = (global::Jalrevik.TeldeRa.OutputEntity)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new ConditionsReferencesOutputEntities(sourceConditions, targetOutputEntity);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
					if (target is global::Jalrevik.TeldeRa.Activities)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Conditions sourceConditions = (global::Jalrevik.TeldeRa.Conditions)source;
						global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new ConditionsReferencesActivities(sourceConditions, targetActivities);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
					if (target is global::Jalrevik.TeldeRa.EndEvent)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.Conditions sourceConditions = (global::Jalrevik.TeldeRa.Conditions)source;
						global::Jalrevik.TeldeRa.EndEvent targetEndEvent = (global::Jalrevik.TeldeRa.EndEvent)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new ConditionsReferencesEndEvents(sourceConditions, targetEndEvent);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
				}
				if (source is global::Jalrevik.TeldeRa.StartEvent)
				{
					if (target is global::Jalrevik.TeldeRa.Conditions)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.StartEvent sourceStartEvent = (global::Jalrevik.TeldeRa.StartEvent)source;
						global::Jalrevik.TeldeRa.Conditions targetConditions = (global::Jalrevik.TeldeRa.Conditions)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new StartEventReferencesConditions(sourceStartEvent, targetConditions);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
					if (target is global::Jalrevik.TeldeRa.Activities)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.StartEvent sourceStartEvent = (global::Jalrevik.TeldeRa.StartEvent)source;
						global::Jalrevik.TeldeRa.Activities targetActivities = (global::Jalrevik.TeldeRa.Activities)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new StartEventReferencesActivities(sourceStartEvent, targetActivities);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
					if (target is global::Jalrevik.TeldeRa.EndEvent)
					{
						// Explicit cast source and target to the target types the relationship accepts.
						global::Jalrevik.TeldeRa.StartEvent sourceStartEvent = (global::Jalrevik.TeldeRa.StartEvent)source;
						global::Jalrevik.TeldeRa.EndEvent targetEndEvent = (global::Jalrevik.TeldeRa.EndEvent)target;

						// Insert code required to initialize the relationship.
						ElementLink link = new StartEventReferencesEndEvent(sourceStartEvent, targetEndEvent);

						// Set name using the ValueTypeBase's unique name generator if the relationship exposes a name property.
						if(DomainClassInfo.HasNameProperty(link))
							DomainClassInfo.SetUniqueName(link);
							
							
						return link;
					}
				}
			}
			
			// Target type couldn't be handled - raise an exception.
			throw new InvalidOperationException();
		}
		#endregion
	}
}
#endregion
