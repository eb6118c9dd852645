using System;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
	#region ConditionsReferencesSubproConditions domain relationship class
	/// <summary>
	/// Hand-written subclass of the generated base, where the public constructors live. The base
	/// keeps only the protected constructor.
	/// </summary>
	[CLSCompliant(true)]
	public class ConditionsReferencesSubproConditions : ConditionsReferencesSubproConditionsBase
	{
		/// <summary>
		/// Initializes a new instance of <see cref="ConditionsReferencesSubproConditions"/>.
		/// </summary>
		/// <param name="source">
		/// <see cref="global::Jalrevik.TeldeRa.Conditions"/> to play the role of <see cref="global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.ConditionSubpro"/>.
		/// </param>
		/// <param name="target">
		/// <see cref="global::Jalrevik.TeldeRa.Subprocess"/> to play the role of <see cref="global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.SubproCondition"/>.
		/// </param>
		public ConditionsReferencesSubproConditions(global::Jalrevik.TeldeRa.Conditions source, global::Jalrevik.TeldeRa.Subprocess target) : 
				base((source != null ? source.Partition : null), new RoleAssignment[] {
                    new RoleAssignment(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.ConditionSubproDomainRoleId, source),
                    new RoleAssignment(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.SubproConditionDomainRoleId, target)}, null)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ConditionsReferencesSubproConditions"/>.
		/// </summary>
		/// <param name="store">
		/// A <see cref="Store"/> where the new <see cref="ElementLink"/> will be created.
		/// </param>
		/// <param name="roleAssignments">
		/// An <see cref="T:RoleAssignment[]"/> explicitly specifying one or more (up to two)
		/// role players for the new relationship. Every specified Role must be defined on ConditionsReferencesSubproConditions.
		/// <para>May be <c>null</c>.</para>
		/// </param>
		public ConditionsReferencesSubproConditions(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base((store != null ? store.DefaultPartition : null), roleAssignments, null)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ConditionsReferencesSubproConditions"/>.
		/// </summary>
		/// <param name="store">
		/// A <see cref="Store"/> where the new <see cref="ElementLink"/> will be created.
		/// </param>
		/// <param name="roleAssignments">
		/// An <see cref="T:RoleAssignment[]"/> explicitly specifying one or more (up to two)
		/// role players for the new relationship. Every specified Role must be defined on ConditionsReferencesSubproConditions.
		/// <para>May be <c>null</c>.</para>
		/// </param>
		/// <param name="propertyAssignments">
		/// A <see cref="T:PropertyAssignment[]"/> explicitly specifying one or more property values
		/// for the new relationship. May be <c>null</c>.
		/// </param>
		public ConditionsReferencesSubproConditions(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ConditionsReferencesSubproConditions"/>.
		/// </summary>
		/// <param name="partition">
		/// The <see cref="Partition"/> where the <see cref="ElementLink"/> will be created.
		/// </param>
		/// <param name="roleAssignments">
		/// An <see cref="T:RoleAssignment[]"/> explicitly specifying one or more (up to two)
		/// role players for the new relationship. Every specified Role must be defined on ConditionsReferencesSubproConditions.
		/// <para>May be <c>null</c>.</para>
		/// </param>
		public ConditionsReferencesSubproConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ConditionsReferencesSubproConditions"/>.
		/// </summary>
		/// <param name="partition">
		/// The <see cref="Partition"/> where the <see cref="ElementLink"/> will be created.
		/// </param>
		/// <param name="roleAssignments">
		/// An <see cref="T:RoleAssignment[]"/> explicitly specifying one or more (up to two)
		/// role players for the new relationship. Every specified Role must be defined on ConditionsReferencesSubproConditions.
		/// <para>May be <c>null</c>.</para>
		/// </param>
		/// <param name="propertyAssignments">
		/// A <see cref="T:PropertyAssignment[]"/> explicitly specifying one or more property values
		/// for the new relationship. May be <c>null</c>.
		/// </param>
		public ConditionsReferencesSubproConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
	}
	#endregion
}
