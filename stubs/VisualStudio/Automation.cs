// Stand-in for MPF for Projects' automation objects (Microsoft.VisualStudio.Package.Automation): the EnvDTE project, items and properties of a ProjectNode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using EnvDTE;

namespace Microsoft.VisualStudio.Package.Automation
{
    public class OAProject : Project
    {
        internal OAProject(ProjectNode node)
        {
            Node = node;
            Items = new OAProjectItems(this, this);
        }

        public ProjectNode Node { get; }

        internal OAProjectItems Items { get; }

        internal static DTE Dte
        {
            get { return (DTE)Shell.Package.GetGlobalService(typeof(DTE)); }
        }

        public string Name
        {
            get { return Path.GetFileNameWithoutExtension(Node.FileName); }
            // Renaming throws in this stub, whereas the MPF project renames its project file.
            set { throw new NotImplementedException(); }
        }

        public string FullName => Node.FileName;
        public string FileName => Node.FileName;
        public string UniqueName => Node.FileName;
        public ProjectItems ProjectItems => Items;
        public object Object => Node;
        public DTE DTE => Dte;
        public string Kind => Node.GetType().GUID.ToString("B");
        /// <summary>
        /// These always report a clean, saved project, whatever has changed; MPF reports the
        /// project file's real dirty state.
        /// </summary>
        public bool IsDirty { get => false; set { } }
        public bool Saved { get => true; set { } }

        /// <summary>
        /// The file name argument is ignored, and the project file is written only if it already
        /// exists; MPF's save honours a new name.
        /// </summary>
        public void Save(string FileName) => Node.SaveProject();
        public void SaveAs(string NewFileName) => throw new NotImplementedException();
        public void Delete() => throw new NotImplementedException();
        public CodeModel CodeModel => throw new NotImplementedException();
        public Projects Collection => throw new NotImplementedException();
        public ConfigurationManager ConfigurationManager => throw new NotImplementedException();
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public Globals Globals => throw new NotImplementedException();
        public ProjectItem ParentProjectItem => null;
        public Properties Properties => new OAProperties(this, FullName);
    }

    public class OAProjectItems : ProjectItems
    {
        private readonly List<OAProjectItem> items = new List<OAProjectItem>();

        internal OAProjectItems(OAProject project, object parent)
        {
            Project = project;
            Parent = parent;
        }

        internal OAProject Project { get; }

        public object Parent { get; }

        private string Folder
        {
            get { return Parent is OAProjectItem ? ((OAProjectItem)Parent).FullPath : Project.Node.ProjectFolder; }
        }

        internal void Add(OAProjectItem item) => items.Add(item);

        internal void Remove(OAProjectItem item) => items.Remove(item);

        internal OAProjectItem Find(string name)
        {
            return items.Find(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        internal IEnumerable<OAProjectItem> All()
        {
            foreach (OAProjectItem item in items)
            {
                yield return item;
                foreach (OAProjectItem child in ((OAProjectItems)item.ProjectItems).All())
                    yield return child;
            }
        }

        public ProjectItem Item(object index)
        {
            if (index is int)
                return items[(int)index - 1];
            return Find(index.ToString());
        }

        public IEnumerator GetEnumerator() => items.ToArray().GetEnumerator();
        public int Count => items.Count;
        public Project ContainingProject => Project;
        public DTE DTE => OAProject.Dte;
        public string Kind => Constants.vsProjectItemsKindSolutionItems;

        public ProjectItem AddFolder(string Name, string Kind)
        {
            string path = Path.Combine(Folder, Name);
            Directory.CreateDirectory(path);
            OAFolderItem folder = new OAFolderItem(Project, this, path);
            items.Add(folder);
            Project.Node.AddItem(path, true);
            return folder;
        }

        public ProjectItem AddFromFileCopy(string FilePath)
        {
            string path = Path.Combine(Folder, Path.GetFileName(FilePath));
            File.Copy(FilePath, path, true);
            OAProjectItem file = Find(Path.GetFileName(FilePath));
            if (file == null)
            {
                file = Project.Node.CreateFileItem(Project, this, path);
                items.Add(file);
                Project.Node.AddItem(path, false);
            }
            return file;
        }

        public ProjectItem AddFromFile(string FileName)
        {
            OAProjectItem file = Project.Node.CreateFileItem(Project, this, Path.GetFullPath(FileName));
            items.Add(file);
            Project.Node.AddItem(file.FullPath, false);
            return file;
        }

        public ProjectItem AddFromDirectory(string Directory) => throw new NotImplementedException();
        /// <summary>
        /// This stub throws, whereas MPF adds a copy of the template to the project.
        /// </summary>
        public ProjectItem AddFromTemplate(string FileName, string Name) => throw new NotImplementedException();
    }

    public abstract class OAProjectItem : ProjectItem
    {
        protected OAProjectItem(OAProject project, OAProjectItems collection, string fullPath)
        {
            Project = project;
            Items = collection;
            FullPath = fullPath;
            Children = new OAProjectItems(project, this);
        }

        protected OAProject Project { get; }

        private OAProjectItems Items { get; }

        private OAProjectItems Children { get; }

        internal string FullPath { get; private set; }

        public string Name
        {
            get { return Path.GetFileName(FullPath); }
            set
            {
                string newPath = Path.Combine(Path.GetDirectoryName(FullPath), value);
                if (this is OAFolderItem)
                    Directory.Move(FullPath, newPath);
                else
                {
                    File.Move(FullPath, newPath);
                    if (File.Exists(FullPath + ".diagram"))
                        File.Move(FullPath + ".diagram", newPath + ".diagram");
                }
                Project.Node.RenameItem(FullPath, newPath);
                FullPath = newPath;
            }
        }

        public ProjectItems Collection => Items;
        public ProjectItems ProjectItems => Children;
        public Project ContainingProject => Project;
        public DTE DTE => OAProject.Dte;
        public Properties Properties => new OAProperties(this, FullPath);
        public virtual object Object => this;
        public short FileCount => 1;
        public string get_FileNames(short index) => FullPath;
        public bool IsDirty { get => Document != null && !Document.Saved; set { } }
        public bool Saved { get => !IsDirty; set { } }
        public abstract string Kind { get; }

        public Document Document
        {
            get
            {
                foreach (Document document in OAProject.Dte.Documents)
                    if (string.Equals(document.FullName, FullPath, StringComparison.OrdinalIgnoreCase))
                        return document;
                return null;
            }
        }

        public bool get_IsOpen(string ViewKind) => Document != null;

        public Window Open(string ViewKind) => OAProject.Dte.ItemOperations.OpenFile(FullPath, ViewKind);

        public void Save(string FileName)
        {
            Document?.Save(FileName);
        }

        public void Remove()
        {
            Items.Remove(this);
            Project.Node.RemoveItem(FullPath);
        }

        public void Delete()
        {
            Document?.Close(vsSaveChanges.vsSaveChangesNo);
            Remove();
            if (Directory.Exists(FullPath))
                Directory.Delete(FullPath, true);
            else if (File.Exists(FullPath))
            {
                File.Delete(FullPath);
                File.Delete(FullPath + ".diagram");
            }
        }

        public bool SaveAs(string NewFileName) => throw new NotImplementedException();
        public void ExpandView() => throw new NotImplementedException();
        public ConfigurationManager ConfigurationManager => throw new NotImplementedException();
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public FileCodeModel FileCodeModel => throw new NotImplementedException();
        public Project SubProject => null;
    }

    public class OAFileItem : OAProjectItem
    {
        public OAFileItem(OAProject project, OAProjectItems collection, string fullPath)
            : base(project, collection, fullPath)
        {
        }

        public override string Kind => Constants.vsProjectItemKindPhysicalFile;
    }

    public class OAFolderItem : OAProjectItem
    {
        public OAFolderItem(OAProject project, OAProjectItems collection, string fullPath)
            : base(project, collection, fullPath)
        {
        }

        public override string Kind => Constants.vsProjectItemKindPhysicalFolder;
    }

    internal class OAProperties : Properties
    {
        private readonly object parent;
        private readonly string fullPath;

        public OAProperties(object parent, string fullPath)
        {
            this.parent = parent;
            this.fullPath = fullPath;
        }

        /// <summary>
        /// Only FullPath, LocalPath and FileName are known here, and any other name throws
        /// ArgumentException; MPF automation objects expose their whole property set.
        /// </summary>
        public Property Item(object index)
        {
            switch (index.ToString())
            {
                case "FullPath":
                case "LocalPath":
                    return new OAProperty(this, index.ToString(), fullPath);
                case "FileName":
                    return new OAProperty(this, "FileName", Path.GetFileName(fullPath));
                default:
                    throw new ArgumentException(index.ToString());
            }
        }

        public object Parent => parent;
        public int Count => 3;
        public IEnumerator GetEnumerator() => new[] { Item("FullPath"), Item("LocalPath"), Item("FileName") }.GetEnumerator();
        public object Application => throw new NotImplementedException();
        public DTE DTE => OAProject.Dte;
    }

    internal class OAProperty : Property
    {
        public OAProperty(Properties parent, string name, object value)
        {
            Parent = parent;
            Name = name;
            Value = value;
        }

        public Properties Parent { get; }
        public string Name { get; }
        /// <summary>
        /// Setting a value only changes this object; in MPF it writes through to the project or
        /// item.
        /// </summary>
        public object Value { get; set; }
        public Properties Collection => Parent;
        public short NumIndices => 0;
        public object Object { get => Value; set => Value = value; }
        public object get_IndexedValue(object Index1, object Index2, object Index3, object Index4) => throw new NotImplementedException();
        public void set_IndexedValue(object Index1, object Index2, object Index3, object Index4, object Val) => throw new NotImplementedException();
        public void let_Value(object lppvReturn) => Value = lppvReturn;
        public object Application => throw new NotImplementedException();
        public DTE DTE => OAProject.Dte;
    }
}
