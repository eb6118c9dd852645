// Stand-in for Visual Studio's solution: IVsSolution, the automation solution and projects (EnvDTE.Solution, EnvDTE80.Solution2, EnvDTE.Projects) and the "Miscellaneous Files" project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell.Interop;

namespace VisualStudioHost
{
    internal class MiscellaneousFilesProject : ProjectNode
    {
        public MiscellaneousFilesProject()
        {
            Load("Miscellaneous Files");
        }
    }

    internal class SolutionService : IVsSolution, Solution, Solution2, Projects
    {
        private readonly Host host;
        private readonly List<IVsHierarchy> hierarchies = new List<IVsHierarchy>();
        private readonly Dictionary<IVsHierarchy, Guid> guids = new Dictionary<IVsHierarchy, Guid>();

        public SolutionService(Host host)
        {
            this.host = host;
        }

        public MiscellaneousFilesProject MiscellaneousFiles { get; } = new MiscellaneousFilesProject();

        public string FullName { get; set; } = "";

        /// <summary>
        /// Unlike Visual Studio, where an open solution can hold no projects, this is true only
        /// once at least one hierarchy has been added.
        /// </summary>
        public bool IsOpen => hierarchies.Count > 0;

        public Projects Projects => this;

        public int Count => hierarchies.Count;

        public DTE DTE => host.Dte;

        public DTE Parent => host.Dte;

        public static Project ProjectOf(IVsHierarchy hierarchy)
        {
            object project;
            hierarchy.GetProperty(VSConstants.VSITEMID_ROOT, (int)__VSHPROPID.VSHPROPID_ExtObject, out project);
            return (Project)project;
        }

        public void Add(IVsHierarchy hierarchy, Guid projectGuid)
        {
            hierarchies.Add(hierarchy);
            guids[hierarchy] = projectGuid;
        }

        /// <summary>
        /// An int index is 1-based, so 1 gives the first added hierarchy's project; a name or
        /// unique name with no match throws ArgumentException.
        /// </summary>
        public Project Item(object index)
        {
            if (index is int)
                return ProjectOf(hierarchies[(int)index - 1]);
            foreach (IVsHierarchy hierarchy in hierarchies)
                if (ProjectOf(hierarchy).Name == index.ToString() || ProjectOf(hierarchy).UniqueName == index.ToString())
                    return ProjectOf(hierarchy);
            throw new ArgumentException(index.ToString());
        }

        public IEnumerator GetEnumerator() => hierarchies.ConvertAll(ProjectOf).GetEnumerator();

        public ProjectItem FindProjectItem(string FileName)
        {
            List<Project> projects = hierarchies.ConvertAll(ProjectOf);
            projects.Add(MiscellaneousFiles.Automation);
            foreach (Project project in projects)
            {
                ProjectItem item = Find(project.ProjectItems, FileName);
                if (item != null)
                    return item;
            }
            return null;
        }

        private static ProjectItem Find(ProjectItems items, string fileName)
        {
            foreach (ProjectItem item in items)
            {
                if (string.Equals(item.Name, fileName, StringComparison.OrdinalIgnoreCase)
                    || Path.IsPathRooted(fileName) && string.Equals(item.get_FileNames(1), Path.GetFullPath(fileName), StringComparison.OrdinalIgnoreCase))
                    return item;
                ProjectItem found = Find(item.ProjectItems, fileName);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// grfEnumFlags and rguidEnumOnlyThisType are ignored, so every added hierarchy is
        /// enumerated, with no filtering by load state or project type as in Visual Studio.
        /// </summary>
        public int GetProjectEnum(uint grfEnumFlags, ref Guid rguidEnumOnlyThisType, out IEnumHierarchies ppenum)
        {
            ppenum = new HierarchyEnumerator(hierarchies);
            return VSConstants.S_OK;
        }

        public int GetProjectOfUniqueName(string pszUniqueName, out IVsHierarchy ppHierarchy)
        {
            ppHierarchy = hierarchies.Find(h => string.Equals(ProjectOf(h).UniqueName, pszUniqueName, StringComparison.OrdinalIgnoreCase));
            return ppHierarchy != null ? VSConstants.S_OK : VSConstants.E_FAIL;
        }

        /// <summary>
        /// A hierarchy never passed to Add makes the dictionary lookup throw KeyNotFoundException
        /// instead of returning a failure code.
        /// </summary>
        public int GetGuidOfProject(IVsHierarchy pHierarchy, out Guid pguidProjectID)
        {
            pguidProjectID = guids[pHierarchy];
            return VSConstants.S_OK;
        }

        private class HierarchyEnumerator : IEnumHierarchies
        {
            private readonly List<IVsHierarchy> hierarchies;
            private int position;

            public HierarchyEnumerator(List<IVsHierarchy> hierarchies)
            {
                // The list is copied, so hierarchies added after the enumerator is made are not
                // returned by it.
                this.hierarchies = new List<IVsHierarchy>(hierarchies);
            }

            public int Next(uint celt, IVsHierarchy[] rgelt, out uint pceltFetched)
            {
                pceltFetched = 0;
                while (pceltFetched < celt && position < hierarchies.Count)
                    rgelt[pceltFetched++] = hierarchies[position++];
                return pceltFetched == celt ? VSConstants.S_OK : VSConstants.S_FALSE;
            }

            public int Reset()
            {
                position = 0;
                return VSConstants.S_OK;
            }

            /// <summary>
            /// Skip and Clone throw NotImplementedException, unlike Visual Studio's enumerators,
            /// which support them.
            /// </summary>
            int IEnumHierarchies.Skip(uint celt) => throw new NotImplementedException();
            int IEnumHierarchies.Clone(out IEnumHierarchies ppenum) => throw new NotImplementedException();
        }

        /// <summary>
        /// This and every member below throw NotImplementedException, whereas Visual Studio
        /// implements them, so opening, saving or building a solution, solution events and property
        /// queries all fail in this host.
        /// </summary>
        int IVsSolution.CreateProject(ref Guid rguidProjectType, string lpszMoniker, string lpszLocation, string lpszName, uint grfCreateFlags, ref Guid iidProject, out IntPtr ppProject) => throw new NotImplementedException();
        int IVsSolution.GenerateUniqueProjectName(string lpszRoot, out string pbstrProjectName) => throw new NotImplementedException();
        int IVsSolution.GetProjectOfGuid(ref Guid rguidProjectID, out IVsHierarchy ppHierarchy) => throw new NotImplementedException();
        int IVsSolution.GetSolutionInfo(out string pbstrSolutionDirectory, out string pbstrSolutionFile, out string pbstrUserOptsFile) => throw new NotImplementedException();
        int IVsSolution.AdviseSolutionEvents(IVsSolutionEvents pSink, out uint pdwCookie) => throw new NotImplementedException();
        int IVsSolution.UnadviseSolutionEvents(uint dwCookie) => throw new NotImplementedException();
        int IVsSolution.SaveSolutionElement(uint grfSaveOpts, IVsHierarchy pHier, uint docCookie) => throw new NotImplementedException();
        int IVsSolution.CloseSolutionElement(uint grfCloseOpts, IVsHierarchy pHier, uint docCookie) => throw new NotImplementedException();
        int IVsSolution.GetProjectOfProjref(string pszProjref, out IVsHierarchy ppHierarchy, out string pbstrUpdatedProjref, VSUPDATEPROJREFREASON[] puprUpdateReason) => throw new NotImplementedException();
        int IVsSolution.GetProjrefOfProject(IVsHierarchy pHierarchy, out string pbstrProjref) => throw new NotImplementedException();
        int IVsSolution.GetProjectInfoOfProjref(string pszProjref, int propid, out object pvar) => throw new NotImplementedException();
        int IVsSolution.AddVirtualProject(IVsHierarchy pHierarchy, uint grfAddVPFlags) => throw new NotImplementedException();
        int IVsSolution.GetItemOfProjref(string pszProjref, out IVsHierarchy ppHierarchy, out uint pitemid, out string pbstrUpdatedProjref, VSUPDATEPROJREFREASON[] puprUpdateReason) => throw new NotImplementedException();
        int IVsSolution.GetProjrefOfItem(IVsHierarchy pHierarchy, uint itemid, out string pbstrProjref) => throw new NotImplementedException();
        int IVsSolution.GetItemInfoOfProjref(string pszProjref, int propid, out object pvar) => throw new NotImplementedException();
        int IVsSolution.GetUniqueNameOfProject(IVsHierarchy pHierarchy, out string pbstrUniqueName) => throw new NotImplementedException();
        int IVsSolution.GetProperty(int propid, out object pvar) => throw new NotImplementedException();
        int IVsSolution.SetProperty(int propid, object var) => throw new NotImplementedException();
        int IVsSolution.OpenSolutionFile(uint grfOpenOpts, string pszFilename) => throw new NotImplementedException();
        int IVsSolution.QueryEditSolutionFile(out uint pdwEditResult) => throw new NotImplementedException();
        int IVsSolution.CreateSolution(string lpszLocation, string lpszName, uint grfCreateFlags) => throw new NotImplementedException();
        int IVsSolution.GetProjectFactory(uint dwReserved, Guid[] pguidProjectType, string pszMkProject, out IVsProjectFactory ppProjectFactory) => throw new NotImplementedException();
        int IVsSolution.GetProjectTypeGuid(uint dwReserved, string pszMkProject, out Guid pguidProjectType) => throw new NotImplementedException();
        int IVsSolution.OpenSolutionViaDlg(string pszStartDirectory, int fDefaultToAllProjectsFilter) => throw new NotImplementedException();
        int IVsSolution.AddVirtualProjectEx(IVsHierarchy pHierarchy, uint grfAddVPFlags, ref Guid rguidProjectID) => throw new NotImplementedException();
        int IVsSolution.QueryRenameProject(IVsProject pProject, string pszMkOldName, string pszMkNewName, uint dwReserved, out int pfRenameCanContinue) => throw new NotImplementedException();
        int IVsSolution.OnAfterRenameProject(IVsProject pProject, string pszMkOldName, string pszMkNewName, uint dwReserved) => throw new NotImplementedException();
        int IVsSolution.RemoveVirtualProject(IVsHierarchy pHierarchy, uint grfRemoveVPFlags) => throw new NotImplementedException();
        int IVsSolution.CreateNewProjectViaDlg(string pszExpand, string pszSelect, uint dwReserved) => throw new NotImplementedException();
        int IVsSolution.GetVirtualProjectFlags(IVsHierarchy pHierarchy, out uint pgrfAddVPFlags) => throw new NotImplementedException();
        int IVsSolution.GenerateNextDefaultProjectName(string pszBaseName, string pszLocation, out string pbstrProjectName) => throw new NotImplementedException();
        int IVsSolution.GetProjectFilesInSolution(uint grfGetOpts, uint cProjects, string[] rgbstrProjectNames, out uint pcProjectsFetched) => throw new NotImplementedException();
        int IVsSolution.CanCreateNewProjectAtLocation(int fCreateNewSolution, string pszFullProjectFilePath, out int pfCanCreate) => throw new NotImplementedException();
        void _Solution.SaveAs(string FileName) => throw new NotImplementedException();
        Project _Solution.AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive) => throw new NotImplementedException();
        Project _Solution.AddFromFile(string FileName, bool Exclusive) => throw new NotImplementedException();
        void _Solution.Open(string FileName) => throw new NotImplementedException();
        void _Solution.Close(bool SaveFirst) => throw new NotImplementedException();
        void _Solution.Remove(Project proj) => throw new NotImplementedException();
        void _Solution.Create(string Destination, string Name) => throw new NotImplementedException();
        string _Solution.ProjectItemsTemplatePath(string ProjectKind) => throw new NotImplementedException();
        string _Solution.FileName { get => throw new NotImplementedException(); }
        Properties _Solution.Properties { get => throw new NotImplementedException(); }
        bool _Solution.IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string get_TemplatePath(string ProjectType) => throw new NotImplementedException();
        bool _Solution.Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        Globals _Solution.Globals { get => throw new NotImplementedException(); }
        AddIns _Solution.AddIns { get => throw new NotImplementedException(); }
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        object _Solution.ExtenderNames { get => throw new NotImplementedException(); }
        string _Solution.ExtenderCATID { get => throw new NotImplementedException(); }
        SolutionBuild _Solution.SolutionBuild { get => throw new NotImplementedException(); }
        void Solution2.SaveAs(string FileName) => throw new NotImplementedException();
        Project Solution2.AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive) => throw new NotImplementedException();
        Project Solution2.AddFromFile(string FileName, bool Exclusive) => throw new NotImplementedException();
        void Solution2.Open(string FileName) => throw new NotImplementedException();
        void Solution2.Close(bool SaveFirst) => throw new NotImplementedException();
        void Solution2.Remove(Project proj) => throw new NotImplementedException();
        void Solution2.Create(string Destination, string Name) => throw new NotImplementedException();
        string Solution2.ProjectItemsTemplatePath(string ProjectKind) => throw new NotImplementedException();
        string Solution2.FileName { get => throw new NotImplementedException(); }
        Properties Solution2.Properties { get => throw new NotImplementedException(); }
        bool Solution2.IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        bool Solution2.Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        Globals Solution2.Globals { get => throw new NotImplementedException(); }
        AddIns Solution2.AddIns { get => throw new NotImplementedException(); }
        object Solution2.ExtenderNames { get => throw new NotImplementedException(); }
        string Solution2.ExtenderCATID { get => throw new NotImplementedException(); }
        SolutionBuild Solution2.SolutionBuild { get => throw new NotImplementedException(); }
        Project Solution2.AddSolutionFolder(string Name) => throw new NotImplementedException();
        string Solution2.GetProjectTemplate(string TemplateName, string Language) => throw new NotImplementedException();
        string Solution2.GetProjectItemTemplate(string TemplateName, string Language) => throw new NotImplementedException();
        Properties Projects.Properties { get => throw new NotImplementedException(); }
        string Projects.Kind { get => throw new NotImplementedException(); }
    }
}
