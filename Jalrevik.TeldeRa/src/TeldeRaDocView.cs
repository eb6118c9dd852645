using System;
using Microsoft.VisualStudio.Modeling.Shell;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// DocView for the TeldeRa designer: shows the document's TeldeRaDiagram.
	/// </summary>
	internal partial class TeldeRaDocView : SingleDiagramDocView
	{
		/// <summary>
		/// Constructs a new TeldeRaDocView.
		/// </summary>
		public TeldeRaDocView(ModelingDocData docData, IServiceProvider serviceProvider)
			: base(docData, serviceProvider)
		{
		}

		/// <summary>
		/// Called when the DocData is loaded: the view shows the store's TeldeRaDiagram.
		/// </summary>
		protected override bool LoadView()
		{
			base.LoadView();
			foreach (TeldeRaDiagram diagram in this.DocData.Store.ElementDirectory.FindElements<TeldeRaDiagram>())
			{
				this.Diagram = diagram;
				return true;
			}
			return false;
		}
	}
}
