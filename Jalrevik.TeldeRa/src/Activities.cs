namespace Jalrevik.TeldeRa
{
	#region Domain-specific classes

	#region Activities

	/// <summary>
	/// Domain class Activities.
	/// </summary>
	[global::System.CLSCompliant(true)]
	#if !DSLTOOLSPRIVATE
	public
	#endif
	class Activities : global::Jalrevik.TeldeRa.ActivitiesBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public Activities(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public Activities(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}

	#endregion // Activities


	#endregion Domain-specific classes
}
