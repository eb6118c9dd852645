// Stand-in for the Visual Studio text templating RequiresProvidesDirectiveProcessor and EncodingHelper (Microsoft.VisualStudio.TextTemplating); the served Mono.TextTemplating engine runs the processor.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.VisualStudio.TextTemplating.VSHost;

namespace Microsoft.VisualStudio.TextTemplating
{
    public abstract class RequiresProvidesDirectiveProcessor : DirectiveProcessor
    {
        private readonly StringBuilder classCode = new StringBuilder();
        private readonly StringBuilder preInitializationCode = new StringBuilder();
        private readonly StringBuilder postInitializationCode = new StringBuilder();
        private CodeDomProvider languageProvider;
        private CompilerErrorCollection errors;

        protected ITextTemplatingEngineHost Host { get; private set; }

        protected abstract string FriendlyName { get; }

        public override void Initialize(ITextTemplatingEngineHost host)
        {
            base.Initialize(host);
            Host = host;
        }

        public override void StartProcessingRun(CodeDomProvider languageProvider, string templateContents, CompilerErrorCollection errors)
        {
            base.StartProcessingRun(languageProvider, templateContents, errors);
            this.languageProvider = languageProvider;
            this.errors = errors;
            classCode.Clear();
            preInitializationCode.Clear();
            postInitializationCode.Clear();
        }

        public override void FinishProcessingRun()
        {
        }

        public override void ProcessDirective(string directiveName, IDictionary<string, string> arguments)
        {
            Dictionary<string, string> requires = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> provides = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            InitializeRequiresDictionary(directiveName, requires);
            InitializeProvidesDictionary(directiveName, provides);
            foreach (string name in new List<string>(requires.Keys))
                requires[name] = Host.ResolveParameterValue(directiveName, FriendlyName, name) ?? requires[name];
            ReadArguments(arguments, "requires", requires);
            ReadArguments(arguments, "provides", provides);
            foreach (KeyValuePair<string, string> requirement in requires)
            {
                if (requirement.Value == null)
                {
                    errors.Add(new CompilerError(Host.TemplateFile, 0, 0, null, string.Format("La directiva {0} necesita el parámetro {1}.", directiveName, requirement.Key)));
                    return;
                }
            }
            PostProcessArguments(directiveName, requires, provides);
            GeneratePreInitializationCode(directiveName, preInitializationCode, languageProvider, requires, provides);
            GeneratePostInitializationCode(directiveName, postInitializationCode, languageProvider, requires, provides);
            GenerateTransformCode(directiveName, classCode, languageProvider, requires, provides);
        }

        private static void ReadArguments(IDictionary<string, string> arguments, string name, IDictionary<string, string> values)
        {
            string text;
            if (!arguments.TryGetValue(name, out text))
                return;
            foreach (string pair in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    values[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim().Trim('\'');
            }
        }

        protected abstract void InitializeRequiresDictionary(string directiveName, IDictionary<string, string> requiresDictionary);

        protected abstract void InitializeProvidesDictionary(string directiveName, IDictionary<string, string> providesDictionary);

        protected virtual void PostProcessArguments(string directiveName, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
        {
        }

        protected abstract void GeneratePreInitializationCode(string directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments);

        protected abstract void GeneratePostInitializationCode(string directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments);

        protected abstract void GenerateTransformCode(string directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments);

        public override string GetClassCodeForProcessingRun()
        {
            return classCode.ToString();
        }

        public override string GetPreInitializationCodeForProcessingRun()
        {
            return preInitializationCode.ToString();
        }

        public override string GetPostInitializationCodeForProcessingRun()
        {
            return postInitializationCode.ToString();
        }

        public override string[] GetImportsForProcessingRun()
        {
            return new string[0];
        }

        public override string[] GetReferencesForProcessingRun()
        {
            return new[] { typeof(ModelingTextTransformation).Assembly.Location };
        }
    }

    public static class EncodingHelper
    {
        public static Encoding GetEncoding(string filePath)
        {
            using (StreamReader reader = new StreamReader(filePath, true))
            {
                reader.Peek();
                return reader.CurrentEncoding;
            }
        }
    }
}
