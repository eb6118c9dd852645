using System;
using System.Drawing.Design;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Jalrevik.TeldeRa;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// DocData class for the TeldeRa designer.
	///
	/// This class can be customized to control the creation and initialization of
	/// the Store for a new model. By default, this class creates the Store,
	/// adds a partition for a diagram view and initializes the diagram/Store
	/// with required extensions. It can also be used to initialize the model.
	/// </summary>
	public partial class TeldeRaDocData
	{
		#region Constructor
		/// <summary>
		/// TeldeRaDocData constructor
		/// </summary>
		/// <param name="serviceProvider">Service provider</param>
		/// <param name="editorFactoryId">Id of the editor factory that opens the document</param>
		public TeldeRaDocData(IServiceProvider serviceProvider, Guid editorFactoryId)
        : base(serviceProvider, editorFactoryId)
		{
		}

		#endregion
		/// <summary>
		/// Runs after the base merge so that the extra DesignerModel the merge leaves in the target
		/// store can be taken out again.
		/// </summary>
		protected override void MergeIntoStore(Microsoft.VisualStudio.Modeling.Store sourceStore, Microsoft.VisualStudio.Modeling.Store targetStore, Microsoft.VisualStudio.Modeling.MergeDisposition mergeDisposition)
{
      // The base merge has to finish first; otherwise the loop below would see the target store
      // before the merged elements arrive.
      base.MergeIntoStore(sourceStore, targetStore, mergeDisposition);
      // FindElements with true also returns elements of types derived from DesignerModel. The
      // result is cast to IEnumerable so it can be walked with foreach.
      foreach (Microsoft.VisualStudio.Modeling.ModelElement modelElement in (System.Collections.Generic.IEnumerable<Microsoft.VisualStudio.Modeling.ModelElement>)targetStore.ElementDirectory.FindElements<DesignerModel>(true))
      {
        // Only the first DesignerModel the directory returns is removed. If the store holds none,
        // the loop body never runs and nothing changes.
        modelElement.Remove();
        // Removing an element inside the loop changes the directory, so the loop must stop after
        // the first removal rather than keep iterating.
        break;
      }
}
	}
}
