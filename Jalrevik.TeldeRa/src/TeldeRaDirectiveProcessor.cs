#pragma warning disable 1591

namespace Jalrevik.TeldeRa
{
	using System;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Collections;
	using System.Collections.Generic;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.TextTemplating;
	
	
	/// <summary>
	/// Base class for the Jalrevik.TeldeRa directive processor.
	/// </summary>
	public class TeldeRaDirectiveProcessorBase : Microsoft.VisualStudio.TextTemplating.RequiresProvidesDirectiveProcessor
	{
		public const string TeldeRaDirectiveProcessorName = "TeldeRaDirectiveProcessor";
		
		private const string requiresFileParameter = "FileName"; // Directive parameter giving the path of the model file.
		private const string requiresValidationParameter = "Validation"; // Directive parameter giving the validation rule category identifier.
		private const string providesModelParameter = "DesignerModel"; // Directive parameter giving the name of the model class member.
		private const string defaultProvidesModelParameter = "DesignerModel";  // Default name of the model class member.
		private const string supportedDirectiveName = "TeldeRa";
		private bool oneTimeCodeGenerated;
	
		/// <summary>
		/// Specifies the human-readable name of this directive processor.
		/// </summary>
		protected override string FriendlyName
		{
			get
			{
				return TeldeRaDirectiveProcessorBase.TeldeRaDirectiveProcessorName;
			}
		}
	
		/// <summary>
		/// Determines whether the specified directive is supported.
		/// </summary>
		public override bool IsDirectiveSupported(string directiveName)
		{
			return StringComparer.OrdinalIgnoreCase.Compare(directiveName, TeldeRaDirectiveProcessorBase.supportedDirectiveName) == 0;
		}
	
		/// <summary>
		/// Performs processing required to initialize a directive processor before 
		/// useage. 
		/// </summary>
		/// <param name="languageProvider">The <see cref="CodeDomProvider"/> language for the processing run.</param>
		/// <param name="templateContents">The contents of the text template being processed.</param>
		/// <param name="errors">The errors in which to register any syntax errors.</param>
		public override void StartProcessingRun(CodeDomProvider languageProvider, String templateContents, CompilerErrorCollection errors)
		{
			// The flag is per processing run, so it is cleared here; otherwise a second run on the
			// same processor instance would never emit the path conversion helper.
			this.oneTimeCodeGenerated = false;
			base.StartProcessingRun(languageProvider, templateContents, errors);
		}
	
		/// <summary>
		/// Initializes the name/value pairs of the Requires parameters of the specified directive.
		/// </summary>
		protected override void InitializeRequiresDictionary(String directiveName, IDictionary<String,String> requiresDictionary)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, TeldeRaDirectiveProcessorBase.supportedDirectiveName) == 0)
			{
				// A null default makes FileName a required parameter, so a directive without it is
				// reported by the base class instead of reaching code generation.
				requiresDictionary[requiresFileParameter] = null;
				// Validation defaults to an empty string, which is optional; an empty value means
				// no ValidateStore call is generated.
				requiresDictionary[requiresValidationParameter] = "";
			}
		}
		
		/// <summary>
		/// Initializes the name/value pairs of the Provides parameters of the specified directive.
		/// </summary>
		protected override void InitializeProvidesDictionary(String directiveName, IDictionary<String,String> providesDictionary)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, TeldeRaDirectiveProcessorBase.supportedDirectiveName) == 0)
			{
				// The provides value names the generated property; with the default, a template
				// accesses the model as DesignerModel and the backing field becomes
				// "designermodelValue".
				providesDictionary[providesModelParameter] = defaultProvidesModelParameter;
			}
		}
		
		/// <summary>
		/// Generates the statements which transform the specified directive to code in the language of its host project.
		/// </summary>
		protected override void GenerateTransformCode(String directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<String,String> requiresArguments, IDictionary<String,String> providesArguments)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, TeldeRaDirectiveProcessorBase.supportedDirectiveName) == 0 && languageProvider != null)
			{
				// Generate a backing field.
				CodeMemberField modelBackingField = new CodeMemberField();
				// The field name is the lower-cased property name plus "Value", for example
				// "MyModel" gives "mymodelValue". GeneratePostInitializationCode builds the same
				// name to assign the loaded model, so both must change together.
				modelBackingField.Name = providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture) + "Value";
				modelBackingField.Type = new CodeTypeReference(typeof(DesignerModel));
				modelBackingField.Attributes = MemberAttributes.Private;
	
				// Generate the model property itself.
				CodeMemberProperty modelProperty = new CodeMemberProperty();
				modelProperty.Name = providesArguments[providesModelParameter];
				modelProperty.Type = new CodeTypeReference(typeof(DesignerModel));
				modelProperty.Attributes = MemberAttributes.Private;
				modelProperty.HasSet = false;
				modelProperty.HasGet = true;
				modelProperty.GetStatements.Add(new CodeMethodReturnStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), modelBackingField.Name)));
	
				CodeMemberMethod convertMethod = null;
				CodeVariableDeclarationStatement varStmt;
				CodeMethodReturnStatement convertStmt;
				// The conversion helper is a public method on the generated class, so emitting it
				// twice when several directives are in one template would produce a duplicate
				// member; it is also skipped when the template has no file on disk, because its
				// path is baked into the helper.
				if (!this.oneTimeCodeGenerated
					&& File.Exists(this.Host.TemplateFile))
				{
					convertMethod = new CodeMemberMethod();
					convertMethod.Name = "ConvertDesignerModelRelativePathToTemplateRelativePath";
					convertMethod.ReturnType = new CodeTypeReference(typeof(String));
					convertMethod.Parameters.Add(new CodeParameterDeclarationExpression(typeof(String), "path"));
					convertMethod.Attributes = MemberAttributes.Public;
					// The model path is embedded as a literal; by this point PostProcessArguments
					// has already resolved it, so the helper sees an absolute path.
					varStmt = new CodeVariableDeclarationStatement(typeof(String), "modelPath", new CodePrimitiveExpression(requiresArguments[requiresFileParameter]));
					convertMethod.Statements.Add(varStmt);					
					varStmt = new CodeVariableDeclarationStatement(typeof(String), "templatePath", new CodePrimitiveExpression(this.Host.TemplateFile));
					convertMethod.Statements.Add(varStmt);
					convertStmt = new CodeMethodReturnStatement(new CodeMethodInvokeExpression(
						new CodeMethodReferenceExpression(
						new CodeTypeReferenceExpression("Microsoft.VisualStudio.TextTemplating.VSHost.ModelingTextTransformation"),
						"ConvertModelRelativePathToTemplateRelativePath"),
						new CodeVariableReferenceExpression("modelPath"), new CodeVariableReferenceExpression("templatePath"), new CodeVariableReferenceExpression("path")));
					convertMethod.Statements.Add(convertStmt);
				}
			
				// Setup the options for the code generation.
				CodeGeneratorOptions codeGenOptions = new CodeGeneratorOptions();
				codeGenOptions.BlankLinesBetweenMembers = true;
				codeGenOptions.IndentString = "    ";
				// VerbatimOrder keeps members in the order they are written below, so the field
				// precedes the property that reads it.
				codeGenOptions.VerbatimOrder = true;
				codeGenOptions.BracingStyle = "C";
	
				// Generate code for the member.
				using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
				{
					languageProvider.GenerateCodeFromMember(modelBackingField, writer, codeGenOptions);
					languageProvider.GenerateCodeFromMember(modelProperty, writer, codeGenOptions);
					if (convertMethod != null)
					{
						languageProvider.GenerateCodeFromMember(convertMethod, writer, codeGenOptions);
					}
				}

				// Set even when the helper was skipped because the template file was missing, so
				// later directives in the same run do not emit it either.
				oneTimeCodeGenerated = true;
			}
		}
	
		/// <summary>
		/// Generates the statements which initialize the state model prior to Store initialization.
		/// </summary>
		protected override void GeneratePreInitializationCode(String directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<String,String> requiresArguments, IDictionary<String,String> providesArguments)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, TeldeRaDirectiveProcessorBase.supportedDirectiveName) == 0 && languageProvider != null)
			{
				// Setup the options for the code generation.
				String[] domainModels = new String[] { ("Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel"), ("Jalrevik.TeldeRa.TeldeRaDomainModel")};
				CodeGeneratorOptions codeGenOptions = new CodeGeneratorOptions();
				codeGenOptions.BlankLinesBetweenMembers = true;
				codeGenOptions.IndentString = "    ";
				codeGenOptions.VerbatimOrder = true;
				codeGenOptions.BracingStyle = "C";
	
				// Generate the code for each explicitly declared dependent domain model.
				using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
				{
					foreach (String domainModel in domainModels)
					{
						CodeExpressionStatement addDomainModelStmt = new CodeExpressionStatement(new CodeMethodInvokeExpression(
							new CodeMethodReferenceExpression(
							new CodeThisReferenceExpression(),
							"AddDomainModel"),
							new CodeTypeOfExpression(domainModel)));
						languageProvider.GenerateCodeFromStatement(addDomainModelStmt, writer, codeGenOptions);
					}
				}
			}
		}

		/// <summary>
		/// If set to true, loads the Diagram data.
		/// </summary>
		protected virtual bool LoadDiagramData
		{
			get
			{
				// Returning false loads only the model file; a derived processor can return true
				// to also load the companion ".diagram" file and enable diagram rules.
				return false;
			}
		}
		
		/// <summary>
		/// Generates the statements which instantiate the state model and load its data.
		/// </summary>
		protected override void GeneratePostInitializationCode(String directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<String,String> requiresArguments, IDictionary<String,String> providesArguments)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, TeldeRaDirectiveProcessorBase.supportedDirectiveName) == 0)
			{
				string modelPath = requiresArguments[requiresFileParameter];
				if (!string.IsNullOrEmpty(modelPath))
				{
					// The output encoding follows the model file only when it exists; a missing
					// file leaves the host encoding unchanged and the load in the generated code
					// will report the failure.
					if (File.Exists(modelPath))
					{
						// Set the encoding used by the template host to match the encoding of the model file
						this.Host.SetOutputEncoding(EncodingHelper.GetEncoding(modelPath), false);
					}
				}
				if (languageProvider != null)
				{
					CodeMethodInvokeExpression loadInvoke;

					// Declare a Transaction to manage the loading of the model, and base the 
					// declared model member on it.
					String transactionName = providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture) + "Transaction";
					// The transaction variable starts as null so the finally block can test it; if
					// BeginTransaction itself throws, Dispose is not called on a null reference.
					CodeVariableDeclarationStatement transactionStmt = new CodeVariableDeclarationStatement(new CodeTypeReference(typeof(Transaction)), transactionName, new CodePrimitiveExpression(null));
	
					// ensure the transaction is disposed.
					CodeStatement disposeTransaction = new CodeConditionStatement(
							new CodeBinaryOperatorExpression(new CodeVariableReferenceExpression(transactionName), CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null)),
							new CodeStatement[] {
								new CodeExpressionStatement( new CodeMethodInvokeExpression( new CodeVariableReferenceExpression(transactionName), "Dispose")),
							});

					// Create a try block.
					List<CodeStatement> trySection = new List<CodeStatement>();
	
					// Declare a SerializationResult object to hold the results of the load.
					CodeVariableDeclarationStatement resultStmt = new CodeVariableDeclarationStatement(new CodeTypeReference(typeof(SerializationResult)), "serializationResult", new CodeObjectCreateExpression(typeof(SerializationResult)));

					CodeMethodInvokeExpression enableDiagramRulesCall = null;
					CodeVariableDeclarationStatement diagramFileNameDeclaration = null;
					CodeAssignStatement diagramFileNameAssignment = null;
					// With diagram data, the generated code enables diagram rules and derives the
					// diagram path by appending ".diagram" to the model path, for example
					// "Process.mvx" gives "Process.mvx.diagram".
					if (LoadDiagramData)
					{
						enableDiagramRulesCall = new CodeMethodInvokeExpression(
							new CodeMethodReferenceExpression(
								new CodeTypeReferenceExpression("TeldeRaDomainModel"),
								"EnableDiagramRules"),
							new CodePropertyReferenceExpression(
								new CodeThisReferenceExpression(),
								"Store"));
	
						diagramFileNameDeclaration =
							new CodeVariableDeclarationStatement(
								new CodeTypeReference(typeof(String)), "diagramFileName");
	
						diagramFileNameAssignment = new CodeAssignStatement(
							new CodeVariableReferenceExpression("diagramFileName"),
							new CodeBinaryOperatorExpression(
								new CodePrimitiveExpression(requiresArguments[requiresFileParameter]),
								CodeBinaryOperatorType.Add,
								new CodePrimitiveExpression(".diagram")));
						
						// Generate a model load.
						CodeMethodInvokeExpression diagramLoadInvoke = new CodeMethodInvokeExpression(
							new CodeMethodReferenceExpression(
								new CodeFieldReferenceExpression(
									new CodeTypeReferenceExpression(typeof(TeldeRaSerializationHelper)),
									"Instance"),
								"LoadModelAndDiagram"),
							new CodeVariableReferenceExpression("serializationResult"),
							new CodePropertyReferenceExpression(
								new CodeThisReferenceExpression(),
								"Store"),
							new CodePrimitiveExpression(requiresArguments[requiresFileParameter]),
							new CodeVariableReferenceExpression("diagramFileName"),
							new CodePrimitiveExpression(null),
							new CodePrimitiveExpression(null));
						loadInvoke = diagramLoadInvoke;
					}
					else
					{
						// Generate a model load.
						CodeMethodInvokeExpression modelLoadInvoke = new CodeMethodInvokeExpression(
							new CodeMethodReferenceExpression(
								new CodeFieldReferenceExpression(
									new CodeTypeReferenceExpression(typeof(TeldeRaSerializationHelper)),
									"Instance"),
								"LoadModel"),
							new CodeVariableReferenceExpression("serializationResult"),
							new CodePropertyReferenceExpression(
								new CodeThisReferenceExpression(),
								"Store"),
							new CodePrimitiveExpression(requiresArguments[requiresFileParameter]),
							new CodePrimitiveExpression(null),
							new CodePrimitiveExpression(null));
						loadInvoke = modelLoadInvoke;
					}

					// Assign the model to its property.
					CodeAssignStatement assignStmt = new CodeAssignStatement(
						new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture) + "Value"),
						loadInvoke);
					// The result object is declared before the transaction begins, so the load can
					// record errors into it; the order is declare, begin, load, check, commit.
					trySection.Add(resultStmt);
					trySection.Add(new CodeAssignStatement(
						new CodeVariableReferenceExpression(transactionName),
						new CodeMethodInvokeExpression(
						new CodePropertyReferenceExpression(
						new CodePropertyReferenceExpression(
						new CodeThisReferenceExpression(),
						"Store"),
						"TransactionManager"),
						"BeginTransaction",
						new CodePrimitiveExpression("Load"),
						new CodePrimitiveExpression(true))));
					trySection.Add(assignStmt);

					// Throw on error.
					CodeConditionStatement errThrowStmt = new CodeConditionStatement(
							new CodePropertyReferenceExpression(
								new CodeVariableReferenceExpression("serializationResult"),
								"Failed"),
							new CodeStatement[] { 
								new CodeThrowExceptionStatement(
									new CodeObjectCreateExpression(
										typeof(SerializationException),
										new CodeVariableReferenceExpression("serializationResult"))),
							});	
					trySection.Add(errThrowStmt);

					// Commit the transaction.
					trySection.Add(new CodeExpressionStatement(new CodeMethodInvokeExpression(new CodeVariableReferenceExpression(transactionName), "Commit", new CodeExpression[] { })));
					
					// Build the try-finally statement.
					CodeTryCatchFinallyStatement tryCatchFinallyStmt = new CodeTryCatchFinallyStatement(trySection.ToArray(), new CodeCatchClause[] { }, new CodeStatement[] { disposeTransaction });
					
					// Validation.
					String validation = requiresArguments[requiresValidationParameter];
					CodeMethodInvokeExpression validationStmt = null;
					// Validation runs after the try/finally, so it sees only a committed model; it
					// is reached only if the load did not throw.
					if (!string.IsNullOrEmpty(validation))
					{
						validationStmt = new CodeMethodInvokeExpression(
							new CodeThisReferenceExpression(),
							"ValidateStore",
							new CodePrimitiveExpression(validation),
							new CodePropertyReferenceExpression(
							new CodeThisReferenceExpression(),
							"Errors"));
					}

					// Setup the options for the code generation.
					CodeGeneratorOptions codeGenOptions = new CodeGeneratorOptions();
					codeGenOptions.BlankLinesBetweenMembers = true;
					codeGenOptions.IndentString = "    ";
					codeGenOptions.VerbatimOrder = true;
					codeGenOptions.BracingStyle = "C";
		
					// Generate code for the statements.
					using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
					{
						// The diagram rules call and the diagram file name are emitted before the
						// transaction so they are in effect and in scope when LoadModelAndDiagram
						// runs.
						if (enableDiagramRulesCall != null)
						{
							languageProvider.GenerateCodeFromStatement(new CodeExpressionStatement(enableDiagramRulesCall), writer, codeGenOptions);
						}
						if (diagramFileNameDeclaration != null)
						{
							languageProvider.GenerateCodeFromStatement(diagramFileNameDeclaration, writer, codeGenOptions);
							languageProvider.GenerateCodeFromStatement(diagramFileNameAssignment, writer, codeGenOptions);
						}
						languageProvider.GenerateCodeFromStatement(transactionStmt, writer, codeGenOptions);
						languageProvider.GenerateCodeFromStatement(tryCatchFinallyStmt, writer, codeGenOptions);
						if (validationStmt != null)
						{
							languageProvider.GenerateCodeFromStatement(new CodeExpressionStatement(validationStmt), writer, codeGenOptions);
						}
					}
				}	
			}
		}

		/// <summary>
		/// Performs any last minute argument tweaking. We take this opportunity 
		/// to resolve the path to the model if it is given as a relative path.
		/// </summary>
		protected override void PostProcessArguments(String directiveName, IDictionary<String,String> requiresArguments, IDictionary<String,String> providesArguments)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, TeldeRaDirectiveProcessorBase.supportedDirectiveName) == 0)
			{
				// Resolving against the host turns a template-relative FileName into a full path
				// before any code generation reads it, so every generated literal uses the same
				// resolved path.
				requiresArguments[requiresFileParameter] = this.Host.ResolvePath(requiresArguments[requiresFileParameter]);
			}
		}
		
		/// <summary>
		/// Gets any imports required by code generated by this directive processor.
		/// </summary>
		public override String[] GetImportsForProcessingRun()
		{
			return new List<String>(base.GetImportsForProcessingRun())
			{
				"Microsoft.VisualStudio.Modeling",
				"System.CodeDom.Compiler",
				"Jalrevik.TeldeRa",
			}.ToArray();
		}

		/// <summary>
		/// Gets any assembly references needed by code generated by this directive 
		/// processor.
		/// </summary>
		public override String[] GetReferencesForProcessingRun()
		{
			// The generated transformation references this assembly and the modeling and diagram
			// assemblies by their loaded locations, so it compiles against the same copies the
			// processor uses.
			return new List<String>(base.GetReferencesForProcessingRun())
			{
				this.GetType().Assembly.Location,
				typeof(Microsoft.VisualStudio.Modeling.Diagrams.Diagram).Assembly.Location,
				typeof(Microsoft.VisualStudio.Modeling.Store).Assembly.Location,
			}.ToArray();
		}
	}

	/// <summary>
	/// Encapsulates the Jalrevik.TeldeRa.tt directive processor.
	/// </summary>
	public sealed class TeldeRaDirectiveProcessor : TeldeRaDirectiveProcessorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TeldeRaDirectiveProcessor"/> class.
		/// </summary>
		public TeldeRaDirectiveProcessor()
			: base()
		{
		}	
	}
}

#pragma warning restore 1591
