/*
 * Fills a code box from a VB.NET or C# template built over the parameter objects, then compiles
 * and runs the edited text and shows what it returns. ParametersObject and CodeLanguage must be
 * set before the form loads, since Load hands them to the template it picks. Run needs that
 * template for Main's parameters and references, and needs MainForm to dock a result browser or
 * report an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PelriRia.SharePoint.Explorer.CodeForm.CodeTemplates;
using PelriRia.SharePoint.Explorer.Docking;
using PelriRia.SharePoint.Explorer.ObjectBrowser;
using PelriRia.SharePoint.Explorer.Utilities;
using PelriRia.SharePoint.Explorer.Utilities.ScriptRunner;

namespace PelriRia.SharePoint.Explorer.CodeForm
{
	/// <summary>
	/// A script skeleton made from the checked objects, which Run compiles and runs with those
	/// objects as Main's parameters.
	/// </summary>
	public partial class MLCodeForm : DockContent
	{
		/// <summary>
		/// Any value other than VBNet gets the C# template.
		/// </summary>
		private CodeLanguage codeLanguage;
		private Dictionary<string, object> parametersObject;
		private MLMainForm mainForm;
		/// <summary>
		/// Made in Load, so Run reads MainParameters and References only after the form has loaded.
		/// </summary>
		private MLBaseCodeTemplate template;
		/// <summary>
		/// The browser a result may reuse; once disposed it counts as gone and a new one opens.
		/// </summary>
		private MLObjectBrowser lastResultBrowser;

		public MLCodeForm()
		{
			InitializeComponent();
		}

		public CodeLanguage CodeLanguage
		{
			get { return codeLanguage; }
			set { codeLanguage = value; }
		}

		public Dictionary<string, object> ParametersObject
		{
			get { return parametersObject; }
			set { parametersObject = value; }
		}

		public MLMainForm MainForm
		{
			get { return mainForm; }
			set { mainForm = value; }
		}

		private void MLCodeForm_Load(object sender, EventArgs e)
		{
			if (codeLanguage == CodeLanguage.VBNet) {
				template = new MLVBCodeTemplate();
			} else {
				template = new MLCSharpCodeTemplate();
			}
			template.ParametersObject = parametersObject;
			codeTextBox.WordWrap = Properties.Settings.Default.WordWrap;
			// The C# template also breaks lines with a lone "\r" or "\n", which a TextBox does not.
			codeTextBox.Text = Regex.Replace(template.GenerateTemplate(), "\r\n|\r|\n", "\r\n");
			// Leaves the caret at the start with no text selected.
			codeTextBox.Select(0, 0);
		}

		/// <summary>
		/// Errors and a null result are reported as stored scripts report them. With
		/// OpenInNewWindow false the result replaces the one in the last result browser while
		/// that is still open.
		/// </summary>
		private void runToolStripButton_Click(object sender, EventArgs e)
		{
			try {
				MLExecutionResults results = MLScriptRunner.Execute(codeTextBox.Text, template.MainParameters.ToArray(), template.References, codeLanguage);
				MLBrowser resultBrowser = results.ReturnedObjects;
				StringCollection errorsCollection = results.ErrorsCollection;
				if (errorsCollection.Count > 0) {
					// Errors are numbered from 1, so two errors read "1 -> …" and "2 -> …" under
					// the header.
					int errorsNumber = 0;
					string error = "---------Errors-------- \n";
					foreach (string errString in errorsCollection) {
						errorsNumber += 1;
						error += string.Format("{0} -> {1}\n", errorsNumber, errString);
					}
					MessageBox.Show(error, Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else if (resultBrowser.ReturnValue == null) {
					MessageBox.Show("Method Main return null", Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				} else {
					object[] browsedObjects;
					// An object[] result gives each element its own root, so three items give
					// three roots; StringValues or any other value gives a single root.
					if (resultBrowser.DisplayMode == DisplayMode.StringValues || !(resultBrowser.ReturnValue is object[])) {
						browsedObjects = new object[] { resultBrowser.ReturnValue };
					} else {
						browsedObjects = resultBrowser.ReturnValue as object[];
					}
					// Reuse needs the script to ask for it and the last browser to be still open;
					// otherwise a fresh one is made.
					bool reuse = !resultBrowser.OpenInNewWindow && lastResultBrowser != null && !lastResultBrowser.IsDisposed;
					if (!reuse) {
						lastResultBrowser = new MLObjectBrowser();
					}
					lastResultBrowser.BrowsedObjects = browsedObjects;
					// With no title from the script, the browser is named after this form, as
					// "Result: " plus its text.
					if (resultBrowser.Text == null) {
						lastResultBrowser.Text = "Result: " + Text;
					} else {
						lastResultBrowser.Text = resultBrowser.Text;
					}
					// Only a new browser is docked; a reused one keeps its place and gets the new
					// objects and title.
					if (!reuse) {
						lastResultBrowser.Show(mainForm.dockPanel);
					}
					if (resultBrowser.DisplayMode == DisplayMode.Expanded) {
						lastResultBrowser.ExpandRoots();
					}
				}
			} catch (Exception ex) {
				mainForm.DisplayException(ex);
			}
		}
	}
}
