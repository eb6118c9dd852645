// Stand-in for the DSL Tools shell registration attributes (RegisterAsDslToolsEditor, ProvideRelatedFile), kept as plain data.
using System;

namespace Microsoft.VisualStudio.Modeling.Shell
{
    [Flags]
    public enum RelatedFileType
    {
        None = 0,
        IsPrimary = 1
    }

    /// <summary>
    /// Empty in this stub, so it registers nothing, unlike the DSL Tools attribute, which is a
    /// package registration attribute that writes the editor's registry entries.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class RegisterAsDslToolsEditorAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideRelatedFileAttribute : Attribute
    {
        public ProvideRelatedFileAttribute(string primaryFileExtension, string relatedFileExtension)
        {
            PrimaryFileExtension = primaryFileExtension;
            RelatedFileExtension = relatedFileExtension;
        }

        public string PrimaryFileExtension { get; }

        public string RelatedFileExtension { get; }

        public string ProjectSystem { get; set; }

        public RelatedFileType FileOptions { get; set; }
    }
}
