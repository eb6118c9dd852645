using System;
using Microsoft.VisualStudio.Modeling.Shell;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// The tree of the TeldeRa model explorer.
	/// </summary>
	internal partial class TeldeRaExplorer : ModelExplorerTreeContainer
	{
		/// <summary>
		/// Constructs a new TeldeRaExplorer.
		/// </summary>
		public TeldeRaExplorer(IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}
	}
}
