namespace Jalrevik.TeldeRa
{
	using System;
	using System.ComponentModel.Design;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;

	using Microsoft.VisualStudio.Modeling.Diagrams;

	#region Relationship type

	/// <summary>
	/// SubprocessReferencesTargetSubprocess relationship.
	/// </summary>
	[CLSCompliant(true)]
	public class SubprocessReferencesTargetSubprocess : SubprocessReferencesTargetSubprocessBase
	{
		#region Constructor, domain relationship

		/// <summary>
		/// SubprocessReferencesTargetSubprocess relationship.
		/// (Constructor for SubprocessReferencesTargetSubprocess)
		/// </summary>
		public SubprocessReferencesTargetSubprocess(Subprocess source, Subprocess target)
			: base(source != null ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment[] { new Microsoft.VisualStudio.Modeling.RoleAssignment( SourceSubprocessDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment( TargetSubprocessDomainRoleId, target) }, null)
		{
		}
		/// <summary>
		/// Constructor for SubprocessReferencesTargetSubprocess, using specified <see cref="Store"/>.
		/// </summary>
		public SubprocessReferencesTargetSubprocess(Store store, params RoleAssignment[] roleAssignments)
			: base(store==null? null: store.DefaultPartition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor for SubprocessReferencesTargetSubprocess, using specified <see cref="Store"/>.
		/// </summary>
		public SubprocessReferencesTargetSubprocess(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(store==null? null: store.DefaultPartition, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor for SubprocessReferencesTargetSubprocess, using specified <see cref="Partition"/>.
		/// </summary>
		public SubprocessReferencesTargetSubprocess(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor for SubprocessReferencesTargetSubprocess, using specified <see cref="Partition"/>.
		/// </summary>
		public SubprocessReferencesTargetSubprocess(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments )
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

	}

	#endregion

}
