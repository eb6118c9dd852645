namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Class cnnStartToConditions.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class cnnStartToConditions : global::Jalrevik.TeldeRa.cnnStartToConditionsBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of <see cref="cnnStartToConditions"/>.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and their values to be set when the element is created.</param>
		public cnnStartToConditions(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of <see cref="cnnStartToConditions"/>.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and their values to be set when the element is created.</param>
		public cnnStartToConditions(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((partition != null ? partition : null), propertyAssignments)
		{
		}
		#endregion
	}
}
