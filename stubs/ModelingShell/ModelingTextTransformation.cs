// Stand-in for the DSL Tools text templating host pieces (Microsoft.VisualStudio.TextTemplating.VSHost): the base class of templates that read a model, and the directive processor registration.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Microsoft.VisualStudio.TextTemplating.VSHost
{
    public abstract class ModelingTextTransformation : TextTransformation
    {
        private readonly List<Type> domainModels = new List<Type>();
        private Store store;

        protected Store Store
        {
            get { return store ?? (store = new Store(domainModels.ToArray())); }
        }

        protected void AddDomainModel(Type domainModelType)
        {
            domainModels.Add(domainModelType);
        }

        protected void ValidateStore(string categories, CompilerErrorCollection errorCollection)
        {
            ValidationCategories validationCategories = 0;
            foreach (string category in categories.Split('|'))
                validationCategories |= (ValidationCategories)Enum.Parse(typeof(ValidationCategories), category.Trim(), true);
            ValidationController controller = new ValidationController();
            controller.Validate(Store, validationCategories);
            foreach (ValidationMessage message in controller.ValidationMessages)
                errorCollection.Add(new CompilerError(message.File, message.Line, message.Column, message.Code, message.Description) { IsWarning = message.Type != ViolationType.Error });
        }

        public static string ConvertModelRelativePathToTemplateRelativePath(string modelPath, string templatePath, string path)
        {
            string fullPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(modelPath)), path));
            Uri templateDirectory = new Uri(Path.GetDirectoryName(Path.GetFullPath(templatePath)) + Path.DirectorySeparatorChar);
            return Uri.UnescapeDataString(templateDirectory.MakeRelativeUri(new Uri(fullPath)).ToString()).Replace('/', Path.DirectorySeparatorChar);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                store?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// This stub only holds its three values, whereas the Visual Studio attribute is a registration
    /// attribute that writes the directive processor into the registry when the package is
    /// registered.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideDirectiveProcessorAttribute : Attribute
    {
        public ProvideDirectiveProcessorAttribute(Type type, string processorName, string description)
        {
            Type = type;
            ProcessorName = processorName;
            Description = description;
        }

        public Type Type { get; }

        public string ProcessorName { get; }

        public string Description { get; }
    }
}
