// Stand-in for MPF for Projects (Microsoft.VisualStudio.Package): ProjectFactory, ProjectNode and the build-dependency listener.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using Microsoft.VisualStudio.Package.Automation;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace Microsoft.VisualStudio.Package
{
    public interface IBuildDependencyOnProjectContainer
    {
    }

    public class SolutionListenerForBuildDependencyUpdate
    {
        public SolutionListenerForBuildDependencyUpdate(IServiceProvider serviceProvider)
        {
            Solution = (IVsSolution)serviceProvider.GetService(typeof(SVsSolution));
        }

        public IVsSolution Solution { get; }
    }

    public abstract class ProjectFactory : IVsProjectFactory
    {
        protected ProjectFactory(Shell.Package package)
        {
            Package = package;
        }

        protected Shell.Package Package { get; }

        protected abstract ProjectNode CreateProject();

        int IVsProjectFactory.CanCreateProject(string pszFilename, uint grfCreateFlags, out int pfCanCreate)
        {
            pfCanCreate = 1;
            return VSConstants.S_OK;
        }

        /// <summary>
        /// The location, name, flags and requested interface are ignored, and no template is
        /// copied; MPF's factory uses them.
        /// </summary>
        int IVsProjectFactory.CreateProject(string pszFilename, string pszLocation, string pszName, uint grfCreateFlags, ref Guid iidProject, out IntPtr ppvProject, out int pfCanceled)
        {
            ProjectNode node = CreateProject();
            node.Load(pszFilename);
            ppvProject = Marshal.GetIUnknownForObject(node);
            pfCanceled = 0;
            return VSConstants.S_OK;
        }

        int IVsProjectFactory.SetSite(IOleServiceProvider psp)
        {
            return VSConstants.S_OK;
        }

        int IVsProjectFactory.Close()
        {
            return VSConstants.S_OK;
        }
    }

    public abstract class ProjectNode : IVsHierarchy, IBuildDependencyOnProjectContainer
    {
        private XmlDocument projectXml;

        public IServiceProvider Site { get; private set; }

        public string FileName { get; private set; }

        public string ProjectFolder
        {
            get { return Path.GetDirectoryName(FileName); }
        }

        public OAProject Automation { get; private set; }

        public virtual int SetSite(IOleServiceProvider site)
        {
            Site = site as IServiceProvider;
            return VSConstants.S_OK;
        }

        public virtual void Load(string fileName)
        {
            FileName = Path.GetFullPath(fileName);
            Automation = new OAProject(this);
            projectXml = new XmlDocument();
            if (File.Exists(FileName))
                projectXml.Load(FileName);
            else
                projectXml.LoadXml("<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\" />");
            // Include attributes are read literally, without the MSBuild evaluation of imports,
            // conditions, properties and wildcards that MPF relies on.
            foreach (XmlElement item in projectXml.GetElementsByTagName("*"))
                if ((item.LocalName == "Content" || item.LocalName == "Compile" || item.LocalName == "None" || item.LocalName == "Folder") && item.HasAttribute("Include"))
                    AddToTree(item.GetAttribute("Include"), item.LocalName == "Folder");
        }

        private void AddToTree(string relativePath, bool isFolder)
        {
            string[] parts = relativePath.Replace('/', '\\').Trim('\\').Split('\\');
            OAProjectItems items = Automation.Items;
            string path = ProjectFolder;
            for (int i = 0; i < parts.Length; i++)
            {
                path = Path.Combine(path, parts[i]);
                OAProjectItem existing = items.Find(parts[i]);
                if (i == parts.Length - 1 && !isFolder)
                {
                    if (existing == null)
                        items.Add(CreateFileItem(Automation, items, path));
                }
                else
                {
                    if (existing == null)
                    {
                        existing = new OAFolderItem(Automation, items, path);
                        items.Add(existing);
                    }
                    items = (OAProjectItems)existing.ProjectItems;
                }
            }
        }

        protected internal virtual OAFileItem CreateFileItem(OAProject project, OAProjectItems collection, string path)
        {
            return new OAFileItem(project, collection, path);
        }

        internal string Relative(string fullPath)
        {
            if (!fullPath.StartsWith(ProjectFolder, StringComparison.OrdinalIgnoreCase))
                return fullPath;
            return fullPath.Substring(ProjectFolder.Length).TrimStart('\\', '/').Replace('/', '\\');
        }

        internal void AddItem(string fullPath, bool isFolder)
        {
            XmlElement group = projectXml.CreateElement("ItemGroup", projectXml.DocumentElement.NamespaceURI);
            // New files always become Content here, and each addition gets its own ItemGroup; MPF
            // chooses Compile for code files.
            XmlElement item = projectXml.CreateElement(isFolder ? "Folder" : "Content", projectXml.DocumentElement.NamespaceURI);
            item.SetAttribute("Include", Relative(fullPath) + (isFolder ? "\\" : ""));
            group.AppendChild(item);
            projectXml.DocumentElement.AppendChild(group);
            // The change goes to disk at once; MPF marks the project dirty and writes it when the
            // project is saved.
            SaveProject();
        }

        internal void RemoveItem(string fullPath)
        {
            string relative = Relative(fullPath);
            foreach (XmlElement item in projectXml.SelectNodes("//*[@Include]"))
                if (item.GetAttribute("Include").Replace('/', '\\').TrimEnd('\\') == relative)
                    item.ParentNode.RemoveChild(item);
            SaveProject();
        }

        internal void RenameItem(string oldFullPath, string newFullPath)
        {
            string relative = Relative(oldFullPath);
            foreach (XmlElement item in projectXml.SelectNodes("//*[@Include]"))
                if (item.GetAttribute("Include").Replace('/', '\\') == relative)
                    item.SetAttribute("Include", Relative(newFullPath));
            SaveProject();
        }

        internal void SaveProject()
        {
            // A project whose file is missing is never written here, unlike MPF.
            if (File.Exists(FileName))
                projectXml.Save(FileName);
        }

        int IVsHierarchy.SetSite(IOleServiceProvider psp)
        {
            return SetSite(psp);
        }

        int IVsHierarchy.GetProperty(uint itemid, int propid, out object pvar)
        {
            // Only the automation object is answered, and for any item id; MPF answers many
            // properties per item.
            pvar = propid == (int)__VSHPROPID.VSHPROPID_ExtObject ? Automation : null;
            return pvar == null ? VSConstants.E_NOTIMPL : VSConstants.S_OK;
        }

        /// <summary>
        /// These throw, whereas MPF's ProjectNode implements site lookup, closing and hierarchy
        /// events.
        /// </summary>
        int IVsHierarchy.GetSite(out IOleServiceProvider ppSP) => throw new NotImplementedException();
        int IVsHierarchy.QueryClose(out int pfCanClose) => throw new NotImplementedException();
        int IVsHierarchy.Close() => throw new NotImplementedException();
        int IVsHierarchy.GetGuidProperty(uint itemid, int propid, out Guid pguid) => throw new NotImplementedException();
        int IVsHierarchy.SetGuidProperty(uint itemid, int propid, ref Guid rguid) => throw new NotImplementedException();
        int IVsHierarchy.SetProperty(uint itemid, int propid, object var) => throw new NotImplementedException();
        int IVsHierarchy.GetNestedHierarchy(uint itemid, ref Guid iidHierarchyNested, out IntPtr ppHierarchyNested, out uint pitemidNested) => throw new NotImplementedException();
        int IVsHierarchy.GetCanonicalName(uint itemid, out string pbstrName) => throw new NotImplementedException();
        int IVsHierarchy.ParseCanonicalName(string pszName, out uint pitemid) => throw new NotImplementedException();
        int IVsHierarchy.Unused0() => throw new NotImplementedException();
        int IVsHierarchy.AdviseHierarchyEvents(IVsHierarchyEvents pEventSink, out uint pdwCookie) => throw new NotImplementedException();
        int IVsHierarchy.UnadviseHierarchyEvents(uint dwCookie) => throw new NotImplementedException();
        int IVsHierarchy.Unused1() => throw new NotImplementedException();
        int IVsHierarchy.Unused2() => throw new NotImplementedException();
        int IVsHierarchy.Unused3() => throw new NotImplementedException();
        int IVsHierarchy.Unused4() => throw new NotImplementedException();
    }
}
