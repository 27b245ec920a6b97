/*
 * Compiles script text in memory with Microsoft.CodeAnalysis and runs it. The result holds either
 * the compile errors or the browser object that Main filled. References are the names in the
 * settings, resolved in the framework folder, then the caller's full paths, then this program's
 * assembly, so that the injected MLBrowser field compiles. Exceptions thrown by the script's Main
 * reach the caller as the script's own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.VisualBasic;

namespace PelriRia.SharePoint.Explorer.Utilities.ScriptRunner
{
	/// <summary>
	/// Compiles a script in memory and runs its Tester.Main.
	/// </summary>
	public class MLScriptRunner
	{
		private const string BrowserType = "PelriRia.SharePoint.Explorer.Utilities.ScriptRunner.MLBrowser";

		/// <summary>
		/// Gives class Tester a static "browser" that Main fills: C# gets the field written
		/// after the class's opening brace, on the same line so error line numbers stay right;
		/// VB gets it from a second, Partial declaration of the class.
		/// </summary>
		public static MLExecutionResults Execute(string code, object[] parameters, StringCollection references, CodeLanguage language)
		{
			MLExecutionResults results = new MLExecutionResults();
			// This is the folder of the assembly that defines System.Object. A setting such as
			// "System.Data.dll" is resolved to that file inside it.
			string frameworkFolder = Path.GetDirectoryName(typeof(object).Assembly.Location);
			List<MetadataReference> metadataReferences = new List<MetadataReference>();
			foreach (string reference in Properties.Settings.Default.references) {
				metadataReferences.Add(MetadataReference.CreateFromFile(Path.Combine(frameworkFolder, reference)));
			}
			if (references != null) {
				foreach (string reference in references) {
					metadataReferences.Add(MetadataReference.CreateFromFile(reference));
				}
			}
			metadataReferences.Add(MetadataReference.CreateFromFile(typeof(MLBrowser).Assembly.Location));

			Compilation compilation;
			// Each run gets a distinct assembly name, so assemblies loaded by earlier runs don't
			// clash.
			string assemblyName = "Script" + Guid.NewGuid().ToString("N");
			if (language == CodeLanguage.VBNet) {
				// VB code compiles against the Microsoft.VisualBasic runtime helpers, so that
				// library is added for VB only.
				metadataReferences.Add(MetadataReference.CreateFromFile(Path.Combine(frameworkFolder, "Microsoft.VisualBasic.dll")));
				SyntaxTree[] trees = new SyntaxTree[] {
					VisualBasicSyntaxTree.ParseText(code),
					VisualBasicSyntaxTree.ParseText(string.Format("Partial Class Tester\r\nPublic Shared browser As New {0}()\r\nEnd Class", BrowserType))
				};
				compilation = VisualBasicCompilation.Create(assemblyName, trees, metadataReferences, new VisualBasicCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
			} else {
				// This finds the first "{" after the first "class Tester", matched
				// case-sensitively. Text without "class Tester" makes the outer IndexOf return -1,
				// and IndexOf('{', -1) then throws ArgumentOutOfRangeException.
				int brace = code.IndexOf('{', code.IndexOf("class Tester"));
				code = code.Insert(brace + 1, string.Format(" public static {0} browser = new {0}();", BrowserType));
				compilation = CSharpCompilation.Create(assemblyName, new SyntaxTree[] { CSharpSyntaxTree.ParseText(code) }, metadataReferences, new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
			}

			MemoryStream image = new MemoryStream();
			Microsoft.CodeAnalysis.Emit.EmitResult emitResult = compilation.Emit(image);
			if (!emitResult.Success) {
				foreach (Diagnostic diagnostic in emitResult.Diagnostics) {
					if (diagnostic.Severity == DiagnosticSeverity.Error) {
						// Roslyn lines are zero-based, so 1 is added to match editor numbering.
						// Warnings are dropped.
						results.ErrorsCollection.Add(string.Format("Line {0}: {1}", diagnostic.Location.GetLineSpan().StartLinePosition.Line + 1, diagnostic.GetMessage()));
					}
				}
				return results;
			}

			// The class must be named Tester in the global namespace.
			Type tester = Assembly.Load(image.ToArray()).GetType("Tester");
			try {
				// Main may be public or not; the parameters are bound by position.
				tester.GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, parameters);
			} catch (TargetInvocationException ex) {
				// The script's own exception is rethrown with its original stack trace, not the
				// reflection wrapper.
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
			results.ReturnedObjects = (MLBrowser)tester.GetField("browser").GetValue(null);
			return results;
		}
	}
}
