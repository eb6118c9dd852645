// Stand-in for the DSL Tools ModelingEditorFactory (creates the document data and view of a DSL file).
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace Microsoft.VisualStudio.Modeling.Shell
{
    public abstract class ModelingEditorFactory : IVsEditorFactory
    {
        protected ModelingEditorFactory(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        protected IServiceProvider ServiceProvider { get; }

        protected abstract ModelingDocData CreateDocData(string fileName, IVsHierarchy hierarchy, uint itemId);

        protected abstract ModelingDocView CreateDocView(ModelingDocData docData, string physicalView, out string editorCaption);

        public int CreateEditorInstance(uint grfCreateDoc, string pszMkDocument, string pszPhysicalView, IVsHierarchy pvHier, uint itemid, IntPtr punkDocDataExisting, out IntPtr ppunkDocView, out IntPtr ppunkDocData, out string pbstrEditorCaption, out Guid pguidCmdUI, out int pgrfCDW)
        {
            ModelingDocData docData = punkDocDataExisting != IntPtr.Zero
                ? (ModelingDocData)Marshal.GetObjectForIUnknown(punkDocDataExisting)
                : CreateDocData(pszMkDocument, pvHier, itemid);
            ModelingDocView docView = CreateDocView(docData, pszPhysicalView, out pbstrEditorCaption);
            if (docData.Store != null)
                docView.LoadView();
            ppunkDocView = Marshal.GetIUnknownForObject(docView);
            ppunkDocData = Marshal.GetIUnknownForObject(docData);
            pguidCmdUI = GetType().GUID;
            pgrfCDW = 0;
            return VSConstants.S_OK;
        }

        public int MapLogicalView(ref Guid rguidLogicalView, out string pbstrPhysicalView)
        {
            // Every logical view is accepted and mapped to the null (primary) physical view, where
            // a Visual Studio editor factory refuses the logical views it does not support.
            pbstrPhysicalView = null;
            return VSConstants.S_OK;
        }

        public int SetSite(IOleServiceProvider psp)
        {
            return VSConstants.S_OK;
        }

        public int Close()
        {
            return VSConstants.S_OK;
        }
    }
}
