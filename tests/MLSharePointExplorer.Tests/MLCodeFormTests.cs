/*
 * Covers the code window and the script runner. OpenCodeWindow checks the farm and its GetHashCode
 * method on the start page, so the generated template declares them as parameters. The tests then
 * edit the template's return line, run it, and look up the browser the result opened. A second
 * group builds templates directly, from an MLTemplateTarget instance and its ref/out, private
 * instance and private static methods plus a self-referencing list type. It fills the template's
 * blank arguments and runs the code through MLScriptRunner. The last test checks that compile
 * errors are listed by source line and that nothing runs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;
using PelriRia.SharePoint.Explorer.CodeForm;
using PelriRia.SharePoint.Explorer.CodeForm.CodeTemplates;
using PelriRia.SharePoint.Explorer.ObjectBrowser;
using PelriRia.SharePoint.Explorer.Utilities;
using PelriRia.SharePoint.Explorer.Utilities.ScriptRunner;
using Xunit;

namespace PelriRia.SharePoint.Explorer.Tests
{
	/// <summary>
	/// Gives templates methods of each awkward kind to call: ref and out parameters, a private
	/// instance method and a private static method with no result.
	/// </summary>
	public class MLTemplateTarget
	{
		/// <summary>
		/// The counter is static and lasts across runs, so the test compares it with the value read
		/// just before running, never with zero.
		/// </summary>
		public static int MarkCount = 0;

		/// <summary>
		/// Split adds one to count and returns the text after the first comma. With "a,b" and count
		/// 2, rest becomes "b" and count becomes 3. Without a comma, IndexOf gives -1, so rest is
		/// the whole text.
		/// </summary>
		public static bool Split(string text, ref int count, out string rest)
		{
			count += 1;
			rest = text.Substring(text.IndexOf(',') + 1);
			return true;
		}

		private int Twice(int value)
		{
			return value * 2;
		}

		private static void Mark()
		{
			MarkCount++;
		}
	}

	/// <summary>
	/// A type whose base takes the type itself as its generic argument.
	/// </summary>
	public class MLSelfList : List<MLSelfList>
	{
	}

	public class MLCodeFormTests
	{
		/// <summary>
		/// Checks the farm and its GetHashCode on the start page and opens a code window through
		/// Tools > New Code Window.
		/// </summary>
		private static MLCodeForm OpenCodeWindow(string language, out MLMainForm mainForm)
		{
			// The language setting is written before the menu click, so the new code window picks
			// it up.
			Properties.Settings.Default.CodeLanguage = language;
			mainForm = MLTestHelper.StartMainForm();
			TreeNode farm = MLTestHelper.Field<TreeView>(MLTestHelper.Browser(mainForm, "Start Page"), "treeView").Nodes[0];
			farm.Checked = true;
			farm.Expand();
			farm.Nodes["GetHashCode"].Checked = true;
			MLTestHelper.Click(mainForm, "codeWindowToolStripMenuItem");
			// The new code window is the active document right after the menu click.
			return (MLCodeForm)mainForm.dockPanel.ActiveDocument;
		}

		private static void RunCode(MLCodeForm codeForm, string code)
		{
			MLTestHelper.Field<TextBox>(codeForm, "codeTextBox").Text = code;
			MLTestHelper.Click(codeForm, "runToolStripButton");
		}

		/// <summary>
		/// The farm parameter's name is matched by pattern because only its trailing 1 is fixed.
		/// The edited return line sends back mo_getHashCode2.Name, and the expected result is the
		/// farm's name. So mo_getHashCode2 holds the object the checked method belongs to, not the
		/// method itself. Setting browser.Text to "Farm" titles the result browser so the test can
		/// find it.
		/// </summary>
		[Theory]
		[InlineData("CSharp", "SPFarm \\w+1\r\n", "System.Reflection.MethodInfo getHashCode2", "browser.ReturnValue = null;", "browser.ReturnValue = mo_getHashCode2.Name; browser.Text = \"Farm\";")]
		[InlineData("VBNet", "\\w+1 As Microsoft.SharePoint.Administration.SPFarm", "getHashCode2 As System.Reflection.MethodInfo", "browser.ReturnValue = Nothing", "browser.ReturnValue = mo_getHashCode2.Name : browser.Text = \"Farm\"")]
		public void CodeWindowRunsAScriptOnTheCheckedFarm(string language, string farmParameter, string methodParameter, string returnLine, string newReturnLine)
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm;
				MLCodeForm codeForm = OpenCodeWindow(language, out mainForm);
				string code = MLTestHelper.Field<TextBox>(codeForm, "codeTextBox").Text;
				Assert.Matches(farmParameter, code);
				Assert.Contains(methodParameter, code);
				Assert.Contains("mo_getHashCode2.GetHashCode()", code);

				RunCode(codeForm, code.Replace(returnLine, newReturnLine));
				Assert.Equal(new object[] { SPFarm.Local.Name }, MLTestHelper.Browser(mainForm, "Farm").BrowsedObjects);
			});
		}

		[Fact]
		public void RunShowsArraysErrorsAndExceptions()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm;
				MLCodeForm codeForm = OpenCodeWindow("CSharp", out mainForm);
				string code = MLTestHelper.Field<TextBox>(codeForm, "codeTextBox").Text;

				// An array result is shown as its elements in a browser titled "Result: Code
				// Window".
				RunCode(codeForm, code.Replace("browser.ReturnValue = null;", "browser.ReturnValue = new object[] { 1, \"two\" };"));
				MLObjectBrowser result = MLTestHelper.Browser(mainForm, "Result: Code Window");
				Assert.Equal(new object[] { 1, "two" }, result.BrowsedObjects);

				// With OpenInNewWindow false, the next result replaces the contents of that same
				// browser instead of opening another one.
				RunCode(codeForm, code.Replace("browser.ReturnValue = null;", "browser.OpenInNewWindow = false; browser.ReturnValue = 3;"));
				Assert.Equal(new object[] { 3 }, result.BrowsedObjects);

				int documents = mainForm.dockPanel.DocumentsCount;
				string message = null;
				// The dialog handler is registered before the run that raises the error box. It
				// records the box's text and closes it.
				MLTestHelper.OnModal(delegate(Form dialog) {
					message = MLTestHelper.MessageText(dialog);
					dialog.Close();
				});
				RunCode(codeForm, code.Replace("browser.ReturnValue = null;", "browser.ReturnValue = ;"));
				MLTestHelper.PumpUntil(delegate { return message != null; }, 5000);
				// Errors are numbered, then give the source line and the compiler's message. A
				// failed compile opens no document.
				Assert.Matches(new Regex("1 -> Line \\d+: Invalid expression term ';'"), message);
				Assert.Equal(documents, mainForm.dockPanel.DocumentsCount);

				RunCode(codeForm, code.Replace("browser.ReturnValue = null;", "throw new ArgumentException(\"boom\");"));
				// A script that throws opens a browser titled after the exception's message,
				// holding the exception itself.
				Assert.Same(typeof(ArgumentException), MLTestHelper.Browser(mainForm, "Exception: boom").BrowsedObjects[0].GetType());
			});
		}

		/// <summary>
		/// Generated calls leave their arguments blank: " = ;" in C#, or " = " at a line end in VB.
		/// filled is the same text with the value inserted.
		/// </summary>
		[Theory]
		[InlineData("CSharp", " = ;", " = {0};", "browser.ReturnValue = null;", "browser.ReturnValue = new object[] { value4, value2, value3, value6 };")]
		[InlineData("VBNet", " = \r\n", " = {0}\r\n", "browser.ReturnValue = Nothing", "browser.ReturnValue = New Object() { value4, value2, value3, value6 }")]
		public void TemplatesCallStaticNonPublicRefOutAndNonVoidMethods(string language, string blank, string filled, string returnLine, string newReturnLine)
		{
			MLTestHelper.ResetSettings();
			Properties.Settings.Default.CodeLanguage = language;
			Properties.Settings.Default.references.Add(MLUtils.GetSharePointDLLPath());
			MLTemplateTarget target = new MLTemplateTarget();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("split1", new MLMethodParameter(target, typeof(MLTemplateTarget).GetMethod("Split")));
			parameters.Add("twice2", new MLMethodParameter(target, typeof(MLTemplateTarget).GetMethod("Twice", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)));
			parameters.Add("mark3", new MLMethodParameter(target, typeof(MLTemplateTarget).GetMethod("Mark", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)));
			// The self-referencing list checks that the template can declare a type whose generic
			// base names the type itself.
			parameters.Add("list4", new MLSelfList());
			MLBaseCodeTemplate template;
			if (language == "VBNet") {
				template = new MLVBCodeTemplate();
			} else {
				template = new MLCSharpCodeTemplate();
			}
			template.ParametersObject = parameters;
			string code = template.GenerateTemplate().Replace(returnLine, newReturnLine);
			// Each pass fills the first blank left, so the values go to the blanks in template
			// order. The first two feed Split's text and ref count, and the third feeds Twice. If
			// fewer than three blanks exist, IndexOf gives -1 and Remove throws.
			foreach (string value in new string[] { "\"a,b\"", "2", "21" }) {
				int index = code.IndexOf(blank);
				code = code.Remove(index, blank.Length).Insert(index, string.Format(filled, value));
			}

			int marks = MLTemplateTarget.MarkCount;
			MLExecutionResults results = MLScriptRunner.Execute(code, template.MainParameters.ToArray(), template.References, (CodeLanguage)Enum.Parse(typeof(CodeLanguage), language));
			Assert.Empty(results.ErrorsCollection);
			// Traced: Split("a,b", ref 2, out rest) returns true with count 3 and rest "b", and
			// Twice(21) gives 42. The expected array shows value4, value2, value3 and value6 hold
			// these results.
			Assert.Equal(new object[] { true, 3, "b", 42 }, results.ReturnedObjects.ReturnValue);
			// A rise of exactly one proves the generated code called the private static Mark once.
			Assert.Equal(marks + 1, MLTemplateTarget.MarkCount);
		}

		[Fact]
		public void RunnerListsCompileErrorsByLineAndRunsNothing()
		{
			MLTestHelper.ResetSettings();
			// The missing ';' on the third line gives a single error, and ReturnedObjects stays
			// null because nothing ran.
			MLExecutionResults results = MLScriptRunner.Execute("public class Tester\r\n{\r\n\tstatic void Main() { browser.ReturnValue = 1 }\r\n}", null, null, CodeLanguage.CSharp);
			Assert.Equal("Line 3: ; expected", Assert.Single(results.ErrorsCollection));
			Assert.Null(results.ReturnedObjects);

			// VB errors use the same "Line n: message" form, with lines counted from the script's
			// own text.
			results = MLScriptRunner.Execute("Public Class Tester\r\n\tShared Sub Main()\r\n\t\tbrowser.ReturnValue = Undeclared\r\n\tEnd Sub\r\nEnd Class", null, null, CodeLanguage.VBNet);
			Assert.Equal("Line 3: 'Undeclared' is not declared. It may be inaccessible due to its protection level.", results.ErrorsCollection[0]);
		}
	}
}
