using System;
using System.CodeDom.Compiler;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	#region SubprocessReferencesEndEvent

	/// <summary>
	/// DomainRelationship SubprocessReferencesEndEvent
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class SubprocessReferencesEndEvent : global::Jalrevik.TeldeRa.SubprocessReferencesEndEventBase
	{
		#region Constructor
		/// <summary>
		/// SubprocessReferencesEndEvent relationship.
		/// </summary>
		/// <param name="source">Source ModelElement</param>
		/// <param name="target">EndEvent instance.</param>
		public SubprocessReferencesEndEvent(
					global::Jalrevik.TeldeRa.Subprocess source
					, global::Jalrevik.TeldeRa.EndEvent target
				) : 
				base((source != null) ? source.Partition : null, 
					new global::Microsoft.VisualStudio.Modeling.RoleAssignment[]
					{
						new global::Microsoft.VisualStudio.Modeling.RoleAssignment(SubprocessDomainRoleId, source)
						, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(EndEventDomainRoleId, target)
					}
					, null
				)
		{
		}
		
		/// <summary>
		/// SubprocessReferencesEndEvent relationship.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="roleAssignments">Role instances to be linked to the new element.</param>
		public SubprocessReferencesEndEvent(
					global::Microsoft.VisualStudio.Modeling.Store store
					, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments
				) : 
				base((store != null) ? store.DefaultPartition : null, 
					roleAssignments
					, null
				)
		{
		}
		
		/// <summary>
		/// SubprocessReferencesEndEvent relationship.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="roleAssignments">Role instances to be linked to the new element.</param>
		/// <param name="propertyAssignments">Property assignments for new element.</param>
		public SubprocessReferencesEndEvent(
					global::Microsoft.VisualStudio.Modeling.Store store
					, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments
					, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments
				) : 
				base((store != null) ? store.DefaultPartition : null, 
					roleAssignments
					, propertyAssignments
				)
		{
		}
		
		/// <summary>
		/// SubprocessReferencesEndEvent relationship.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">Role instances to be linked to the new element.</param>
		public SubprocessReferencesEndEvent(
					global::Microsoft.VisualStudio.Modeling.Partition partition
					, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments
				) : 
				base(partition, 
					roleAssignments
					, null
				)
		{
		}
		
		/// <summary>
		/// SubprocessReferencesEndEvent relationship.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">Role instances to be linked to the new element.</param>
		/// <param name="propertyAssignments">Property assignments for new element.</param>
		public SubprocessReferencesEndEvent(
					global::Microsoft.VisualStudio.Modeling.Partition partition
					, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments
					, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments
				) : 
				base(partition, 
					roleAssignments
					, propertyAssignments
				)
		{
		}
		#endregion
	}
	#endregion
}
