namespace Jalrevik.TeldeRa
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.Modeling;

    /// <summary>
    /// There are no comments for cnnStartToAct in the schema.
    /// </summary>
    [CLSCompliant(true)]
	public class cnnStartToAct : cnnStartToActBase
	{
	    #region OnDeleting overrides
		/// <summary>
		/// Deleting this connector also deletes the start event and the activity the link joins.
		/// </summary>
		protected override void OnDeleting()
		{
            if (ModelElement is StartEventReferencesActivities)
            {
                StartEventReferencesActivities secuenceToStartTriggered = (StartEventReferencesActivities)ModelElement;
                // Each end is looked up again in the store, so an element already removed is
                // skipped rather than deleted twice.
                if (Store.ElementDirectory.FindElement(secuenceToStartTriggered.StartEvent.Id) != null)
                    Store.ElementDirectory.FindElement(secuenceToStartTriggered.StartEvent.Id).Delete();

                if (Store.ElementDirectory.FindElement(secuenceToStartTriggered.Activities.Id) != null)
                    Store.ElementDirectory.FindElement(secuenceToStartTriggered.Activities.Id).Delete();
                
                
                // Base deletion runs only for links of this relationship type; for any other model
                // element nothing at all happens here.
                base.OnDeleting();
                return;
            }
		}
		#endregion

	    #region Constructor/Destructor
		#region Constructor
		/// <summary>
		/// cnnStartToAct Constructor
		/// </summary>
		/// <param name="store">Store in which this instance will be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		public cnnStartToAct(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) 
			: 
				this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// cnnStartToAct Constructor
		/// </summary>
		/// <param name="partition">Partition where instance will be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		public cnnStartToAct(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) 
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#endregion
	}
}
