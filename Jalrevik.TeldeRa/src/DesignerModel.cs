namespace Jalrevik.TeldeRa
{
	using System;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	
	/// <summary>
	/// DSL Definition for TeldeRa
	/// </summary>
	[CLSCompliant(true)]
	public class DesignerModel : DesignerModelBase
	{
		#region Constructor, domain events
		/// <summary>
		/// DesignerModel domain model constructor.
		/// </summary>
		/// <param name="store">Store in which to create the model element.</param>
		/// <param name="propertyAssignments">Optional list of domain property id and value pairs.</param>
		public DesignerModel(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// DesignerModel domain model constructor.
		/// </summary>
		/// <param name="partition">Partition where CreateElement call should create the model element.</param>
		/// <param name="propertyAssignments">Optional list of domain property id and value pairs.</param>
		public DesignerModel(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
}
