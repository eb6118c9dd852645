namespace Jalrevik.TeldeRa
{
	using System;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	
	
	/// <summary>
	/// Represents a reference from an activity to the subprocess it invokes.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class ActivitiesReferencesSubproActivity : ActivitiesReferencesSubproActivityBase
	{
		#region Constructors
		// This relationship has constructors that take the source and/or 
		// target roles as parameters rather than using DomainClassId. 
		// This supports better diagramming integration and code readability.
		/// <summary>
		/// Initializes a new instance of ActivitiesReferencesSubproActivity
		/// </summary>
		public ActivitiesReferencesSubproActivity(Activities source, Subprocess target) 
			: 
				base(((source != null) ? source.Partition : null),
						new RoleAssignment[] { new RoleAssignment(ActSubproDomainRoleId, source),
						new RoleAssignment(SubproActivityDomainRoleId, target) },
						null)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of ActivitiesReferencesSubproActivity
		/// </summary>
		public ActivitiesReferencesSubproActivity(Store store,  params RoleAssignment[] roleAssignments)
			: 
				base(((store != null) ? store.DefaultPartition : null),
						roleAssignments,
						null)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of ActivitiesReferencesSubproActivity
		/// </summary>
		public ActivitiesReferencesSubproActivity(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
				base(((store != null) ? store.DefaultPartition : null),
						roleAssignments,
						propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of ActivitiesReferencesSubproActivity
		/// </summary>
		public ActivitiesReferencesSubproActivity(Partition partition,  params RoleAssignment[] roleAssignments)
			: 
				base(partition,
						roleAssignments,
						null)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of ActivitiesReferencesSubproActivity
		/// </summary>
		public ActivitiesReferencesSubproActivity(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
				base(partition,
						roleAssignments,
						propertyAssignments)
		{
		}
		#endregion
	}
}
