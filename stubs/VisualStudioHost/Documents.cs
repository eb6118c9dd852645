// Stand-in for Visual Studio's open documents: the running document table (IVsRunningDocumentTable) and the automation documents (EnvDTE.Documents, EnvDTE.Document).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace VisualStudioHost
{
    internal class HostDocument : Document
    {
        private readonly Host host;

        public HostDocument(Host host, uint cookie, string fullName, object docData, ProjectItem projectItem, IVsHierarchy hierarchy)
        {
            this.host = host;
            Cookie = cookie;
            FullName = fullName;
            DocData = docData;
            ProjectItem = projectItem;
            Hierarchy = hierarchy;
        }

        public uint Cookie { get; }

        public object DocData { get; }

        public IVsHierarchy Hierarchy { get; }

        public Frame Frame { get; set; }

        public string FullName { get; private set; }

        public string Name => System.IO.Path.GetFileName(FullName);

        public string Path => System.IO.Path.GetDirectoryName(FullName) + System.IO.Path.DirectorySeparatorChar;

        public ProjectItem ProjectItem { get; }

        public Window ActiveWindow => Frame;

        public DTE DTE => host.Dte;

        public bool Saved
        {
            get
            {
                int dirty;
                ((IVsPersistDocData)DocData).IsDocDataDirty(out dirty);
                return dirty == 0;
            }
            // Assigning Saved is ignored here; in EnvDTE, setting it changes whether the document
            // counts as saved.
            set { }
        }

        /// <summary>
        /// FileName is ignored and the document is saved under its current name; EnvDTE's
        /// Document.Save writes to the given file name when one is passed.
        /// </summary>
        public vsSaveStatus Save(string FileName = "")
        {
            string newName;
            int canceled;
            ErrorHandler.ThrowOnFailure(((IVsPersistDocData)DocData).SaveDocData(VSSAVEFLAGS.VSSAVE_Save, out newName, out canceled));
            return canceled == 0 ? vsSaveStatus.vsSaveSucceeded : vsSaveStatus.vsSaveCancelled;
        }

        public void Close(vsSaveChanges Save = vsSaveChanges.vsSaveChangesPrompt)
        {
            if (!Saved && (Save == vsSaveChanges.vsSaveChangesYes || Save == vsSaveChanges.vsSaveChangesPrompt
                && System.Windows.Forms.MessageBox.Show("¿Desea guardar los cambios en " + Name + "?", "Business Process Designer BPMN", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes))
                this.Save();
            host.CloseDocument(this);
        }

        public void Activate()
        {
            Frame.Show();
        }

        /// <summary>
        /// From here down, the explicitly implemented members throw NotImplementedException, where
        /// Visual Studio's document object returns values.
        /// </summary>
        Window Document.NewWindow() => throw new NotImplementedException();
        bool Document.Redo() => throw new NotImplementedException();
        bool Document.Undo() => throw new NotImplementedException();
        object Document.Object(string ModelKind) => throw new NotImplementedException();
        void Document.PrintOut() => throw new NotImplementedException();
        void Document.ClearBookmarks() => throw new NotImplementedException();
        bool Document.MarkText(string Pattern, int Flags) => throw new NotImplementedException();
        bool Document.ReplaceText(string FindText, string ReplaceText, int Flags) => throw new NotImplementedException();
        string Document.Kind { get => throw new NotImplementedException(); }
        Documents Document.Collection { get => throw new NotImplementedException(); }
        bool Document.ReadOnly { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        EnvDTE.Windows Document.Windows { get => throw new NotImplementedException(); }
        object Document.Selection { get => throw new NotImplementedException(); }
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        object Document.ExtenderNames { get => throw new NotImplementedException(); }
        string Document.ExtenderCATID { get => throw new NotImplementedException(); }
        int Document.IndentSize { get => throw new NotImplementedException(); }
        string Document.Language { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int Document.TabSize { get => throw new NotImplementedException(); }
        string Document.Type { get => throw new NotImplementedException(); }
    }

    internal class DocumentTable : IVsRunningDocumentTable, Documents
    {
        private readonly Host host;
        private readonly List<HostDocument> documents = new List<HostDocument>();
        private uint lastCookie;

        public DocumentTable(Host host)
        {
            this.host = host;
        }

        public HostDocument Add(string fullName, object docData, ProjectItem projectItem, IVsHierarchy hierarchy)
        {
            HostDocument document = new HostDocument(host, ++lastCookie, fullName, docData, projectItem, hierarchy);
            documents.Add(document);
            return document;
        }

        public void Remove(HostDocument document)
        {
            documents.Remove(document);
        }

        public HostDocument Find(string fullName)
        {
            return documents.Find(d => string.Equals(d.FullName, fullName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// itemid does not narrow the documents here, unlike the running document table, which
        /// saves only the named item of the hierarchy.
        /// </summary>
        public int SaveDocuments(uint grfSaveOpts, IVsHierarchy pHier, uint itemid, uint docCookie)
        {
            // A document closed by the save of another (SaveStore closes and reopens an open sub-process) is not saved.
            foreach (HostDocument document in documents.ToArray())
                if (documents.Contains(document) && (docCookie == 0 || document.Cookie == docCookie) && (pHier == null || document.Hierarchy == pHier)
                    && (!document.Saved || (grfSaveOpts & (uint)__VSRDTSAVEOPTIONS.RDTSAVEOPT_ForceSave) != 0))
                    document.Save();
            return VSConstants.S_OK;
        }

        public int GetRunningDocumentsEnum(out IEnumRunningDocuments ppenum)
        {
            ppenum = new CookieEnumerator(documents.ConvertAll(d => d.Cookie));
            return VSConstants.S_OK;
        }

        public int GetDocumentInfo(uint docCookie, out uint pgrfRDTFlags, out uint pdwReadLocks, out uint pdwEditLocks, out string pbstrMkDocument, out IVsHierarchy ppHier, out uint pitemid, out IntPtr ppunkDocData)
        {
            HostDocument document = documents.Find(d => d.Cookie == docCookie);
            // Flags, read locks, edit locks and item id are fixed values here, not the document's
            // own lock counts and item id as the running document table reports them.
            pgrfRDTFlags = 0;
            pdwReadLocks = 0;
            pdwEditLocks = 1;
            pbstrMkDocument = document.FullName;
            ppHier = document.Hierarchy;
            pitemid = VSConstants.VSITEMID_NIL;
            ppunkDocData = Marshal.GetIUnknownForObject(document.DocData);
            return VSConstants.S_OK;
        }

        public Document Item(object index)
        {
            HostDocument document = index is int ? documents[(int)index - 1] : Find(index.ToString());
            if (document == null)
                throw new ArgumentException(index.ToString());
            return document;
        }

        public int Count => documents.Count;

        public IEnumerator GetEnumerator() => documents.ToArray().GetEnumerator();

        public DTE DTE => host.Dte;

        private class CookieEnumerator : IEnumRunningDocuments
        {
            private readonly List<uint> cookies;
            private int position;

            public CookieEnumerator(List<uint> cookies)
            {
                this.cookies = cookies;
            }

            public int Next(uint celt, uint[] rgelt, out uint pceltFetched)
            {
                pceltFetched = 0;
                while (pceltFetched < celt && position < cookies.Count)
                    rgelt[pceltFetched++] = cookies[position++];
                return pceltFetched == celt ? VSConstants.S_OK : VSConstants.S_FALSE;
            }

            public int Reset()
            {
                position = 0;
                return VSConstants.S_OK;
            }

            int IEnumRunningDocuments.Skip(uint celt) => throw new NotImplementedException();
            int IEnumRunningDocuments.Clone(out IEnumRunningDocuments ppenum) => throw new NotImplementedException();
        }

        int IVsRunningDocumentTable.RegisterAndLockDocument(uint grfRDTLockType, string pszMkDocument, IVsHierarchy pHier, uint itemid, IntPtr punkDocData, out uint pdwCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.LockDocument(uint grfRDTLockType, uint dwCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.UnlockDocument(uint grfRDTLockType, uint dwCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.FindAndLockDocument(uint dwRDTLockType, string pszMkDocument, out IVsHierarchy ppHier, out uint pitemid, out IntPtr ppunkDocData, out uint pdwCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.RenameDocument(string pszMkDocumentOld, string pszMkDocumentNew, IntPtr pHier, uint itemidNew) => throw new NotImplementedException();
        int IVsRunningDocumentTable.AdviseRunningDocTableEvents(IVsRunningDocTableEvents pSink, out uint pdwCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.UnadviseRunningDocTableEvents(uint dwCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.NotifyDocumentChanged(uint dwCookie, uint grfDocChanged) => throw new NotImplementedException();
        int IVsRunningDocumentTable.NotifyOnAfterSave(uint dwCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.NotifyOnBeforeSave(uint dwCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.RegisterDocumentLockHolder(uint grfRDLH, uint dwCookie, IVsDocumentLockHolder pLockHolder, out uint pdwLHCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.UnregisterDocumentLockHolder(uint dwLHCookie) => throw new NotImplementedException();
        int IVsRunningDocumentTable.ModifyDocumentFlags(uint docCookie, uint grfFlags, int fSet) => throw new NotImplementedException();
        Document Documents.Add(string Kind) => throw new NotImplementedException();
        void Documents.CloseAll(vsSaveChanges Save) => throw new NotImplementedException();
        void Documents.SaveAll() => throw new NotImplementedException();
        Document Documents.Open(string PathName, string Kind, bool ReadOnly) => throw new NotImplementedException();
        /// <summary>
        /// Read through the Documents interface, DTE and Parent throw NotImplementedException,
        /// because these explicit members fill the interface slots instead of the public DTE
        /// property; EnvDTE's Documents returns the automation root.
        /// </summary>
        DTE Documents.DTE { get => throw new NotImplementedException(); }
        DTE Documents.Parent { get => throw new NotImplementedException(); }
    }
}
