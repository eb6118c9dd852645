using System;
using Microsoft.VisualStudio.Modeling.Shell;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Command handler base class for the TeldeRa designer.
	/// </summary>
	internal abstract class TeldeRaCommandSetBase : CommandSet
	{
		/// <summary>
		/// Constructs a new TeldeRaCommandSetBase.
		/// </summary>
		protected TeldeRaCommandSetBase(IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		/// <summary>
		/// Returns the currently focused TeldeRa document view, or null if it is not one.
		/// </summary>
		protected TeldeRaDocView CurrentTeldeRaDocView
		{
			get
			{
				return this.CurrentDocView as TeldeRaDocView;
			}
		}
	}
}
