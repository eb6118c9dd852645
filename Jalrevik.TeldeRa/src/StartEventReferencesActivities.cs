namespace Jalrevik.TeldeRa
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Collections.ObjectModel;
	using global::System.Diagnostics;
	using global::System.Diagnostics.CodeAnalysis;
	using global::System.ComponentModel;
	using global::Microsoft.VisualStudio.Modeling;
	using global::Microsoft.VisualStudio.Modeling.Design;
	using global::Microsoft.VisualStudio.Modeling.Diagrams;
	using global::Microsoft.VisualStudio.Modeling.Design.Serialization;
	using global::Microsoft.VisualStudio.Modeling.Validation;
	#region StartEventReferencesActivities
	#region StartEventReferencesActivities
	/// <summary>
	/// There are no comments for StartEventReferencesActivities in the schema.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class StartEventReferencesActivities : global::Jalrevik.TeldeRa.StartEventReferencesActivitiesBase
	{
		#region Constructor
		/// <summary>
		/// StartEventReferencesActivities domain class constructor.
		/// </summary>
		public StartEventReferencesActivities(global::Jalrevik.TeldeRa.StartEvent source, global::Jalrevik.TeldeRa.Activities target)
			: base((source == null) ? null : source.Partition, new RoleAssignment[] {new global::Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesActivitiesBase.StartEventDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(StartEventReferencesActivitiesBase.ActivitiesDomainRoleId, target)}, null)
		{
		}
		/// <summary>
		/// StartEventReferencesActivities domain class constructor.
		/// </summary>
		public StartEventReferencesActivities(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
			: base((store == null) ? null : store.DefaultPartition, roleAssignments, null)
		{
		}
		/// <summary>
		/// StartEventReferencesActivities domain class constructor.
		/// </summary>
		public StartEventReferencesActivities(global::Microsoft.VisualStudio.Modeling.Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store == null) ? null : store.DefaultPartition, roleAssignments, propertyAssignments)
		{
		}
		#region Default Constructor, DomainClassId
		/// <summary>
		/// StartEventReferencesActivities domain class constructor.
		/// </summary>
		public StartEventReferencesActivities(global::Microsoft.VisualStudio.Modeling.Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// StartEventReferencesActivities domain class constructor.
		/// </summary>
		public StartEventReferencesActivities(global::Microsoft.VisualStudio.Modeling.Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#endregion
	}
	#endregion
	#endregion
}
