using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Editor factory for the TeldeRa designer (.pbpx with its .pbpx.diagram).
	/// </summary>
	[Guid("6a5c7a3e-2f4b-4d86-9b1e-0c8d3f2a7b15")]
	internal partial class TeldeRaEditorFactory : ModelingEditorFactory
	{
		/// <summary>
		/// Constructs a new TeldeRaEditorFactory.
		/// </summary>
		public TeldeRaEditorFactory(IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		/// <summary>
		/// Creates a new DocData for the given file.
		/// </summary>
		protected override ModelingDocData CreateDocData(string fileName, IVsHierarchy hierarchy, uint itemId)
		{
			return new TeldeRaDocData(this.ServiceProvider, typeof(TeldeRaEditorFactory).GUID);
		}

		/// <summary>
		/// Creates a new DocView for the given DocData.
		/// </summary>
		protected override ModelingDocView CreateDocView(ModelingDocData docData, string physicalView, out string editorCaption)
		{
			editorCaption = string.Empty;
			return new TeldeRaDocView(docData, this.ServiceProvider);
		}
	}
}
