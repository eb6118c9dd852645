// Stand-in for the DSL Tools ModelingDocData (the document data of a DSL file: its store, root element and load/save).
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Modeling.Shell
{
    public abstract class ModelingDocData : IVsPersistDocData
    {
        private readonly List<ModelingDocView> docViews = new List<ModelingDocView>();
        private bool dirty;

        protected ModelingDocData(IServiceProvider serviceProvider, Guid editorFactoryId)
        {
            ServiceProvider = serviceProvider;
            EditorFactoryId = editorFactoryId;
        }

        public IServiceProvider ServiceProvider { get; }

        public Guid EditorFactoryId { get; }

        public Store Store { get; private set; }

        public ModelElement RootElement { get; private set; }

        public string FileName { get; private set; }

        public IList<ModelingDocView> DocViews
        {
            get { return docViews; }
        }

        protected virtual IList<Type> GetDomainModels()
        {
            return new Type[0];
        }

        protected void SetRootElement(ModelElement rootElement)
        {
            RootElement = rootElement;
        }

        protected abstract void Load(string fileName, bool isReload);

        protected abstract void Save(string fileName);

        protected virtual void MergeIntoStore(Store sourceStore, Store targetStore, MergeDisposition mergeDisposition)
        {
        }

        private void CreateStore()
        {
            List<Type> domainModels = new List<Type>(GetDomainModels());
            Store = new Store(ServiceProvider, domainModels.ToArray());
            Store.TransactionManager.TransactionCommitted += (s, e) =>
            {
                if (!e.IsSerializing)
                    dirty = true;
            };
        }

        public int LoadDocData(string pszMkDocument)
        {
            FileName = Path.GetFullPath(pszMkDocument);
            CreateStore();
            Load(FileName, false);
            dirty = false;
            foreach (ModelingDocView view in docViews)
                view.LoadView();
            return VSConstants.S_OK;
        }

        public int SaveDocData(VSSAVEFLAGS dwSave, out string pbstrMkDocumentNew, out int pfSaveCanceled)
        {
            // The dwSave flags are ignored here, so Save As and Save Copy As write back to the
            // current FileName and report it unchanged, whereas those Visual Studio save flags
            // have the document data let the user choose a new file.
            Save(FileName);
            dirty = false;
            pbstrMkDocumentNew = FileName;
            pfSaveCanceled = 0;
            return VSConstants.S_OK;
        }

        public int IsDocDataDirty(out int pfDirty)
        {
            pfDirty = dirty ? 1 : 0;
            return VSConstants.S_OK;
        }

        public int GetGuidEditorType(out Guid pClassID)
        {
            pClassID = EditorFactoryId;
            return VSConstants.S_OK;
        }

        public int Close()
        {
            Store?.Dispose();
            return VSConstants.S_OK;
        }

        public int ReloadDocData(uint grfFlags)
        {
            CreateStore();
            Load(FileName, true);
            dirty = false;
            foreach (ModelingDocView view in docViews)
                view.LoadView();
            return VSConstants.S_OK;
        }

        public int IsDocDataReloadable(out int pfReloadable)
        {
            pfReloadable = 1;
            return VSConstants.S_OK;
        }

        public int RenameDocData(uint grfAttribs, IVsHierarchy pHierNew, uint itemidNew, string pszMkDocumentNew)
        {
            FileName = pszMkDocumentNew;
            return VSConstants.S_OK;
        }

        public int OnRegisterDocData(uint docCookie, IVsHierarchy pHierNew, uint itemidNew)
        {
            return VSConstants.S_OK;
        }

        public int SetUntitledDocPath(string pszDocDataPath)
        {
            throw new NotImplementedException();
        }
    }
}
