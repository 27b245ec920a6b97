/*
 * Loads the settings into the dialog's controls when the dialog is built and writes them back on
 * OK. It then saves them and reapplies the display rules. String collections are shown one item a
 * line.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Managment
{
	/// <summary>
	/// Edits the settings that scripts and code windows use; only OK saves them.
	/// </summary>
	public partial class MLOptionsForm : Form
	{
		public MLOptionsForm()
		{
			InitializeComponent();
			Properties.Settings settings = Properties.Settings.Default;
			// Any stored language other than "VBNet" selects C#. The same two strings are written
			// back on OK, matching the CodeLanguage member names.
			languageBox.SelectedIndex = settings.CodeLanguage == "VBNet" ? 1 : 0;
			skipDefaultLoadingBox.Checked = settings.skipDefaultLoading;
			wordWrapBox.Checked = settings.WordWrap;
			namespacesBox.Lines = ToLines(settings.namespaces);
			referencesBox.Lines = ToLines(settings.references);
			rulesBox.Lines = ToLines(settings.rulesToDisplay);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Properties.Settings settings = Properties.Settings.Default;
			settings.CodeLanguage = languageBox.SelectedIndex == 1 ? "VBNet" : "CSharp";
			settings.skipDefaultLoading = skipDefaultLoadingBox.Checked;
			settings.WordWrap = wordWrapBox.Checked;
			settings.namespaces = ToCollection(namespacesBox);
			settings.references = ToCollection(referencesBox);
			settings.rulesToDisplay = ToCollection(rulesBox);
			settings.Save();
			// This runs after Save, once rulesToDisplay has been replaced with the edited lines.
			Utilities.MLUtils.AddRules();
		}

		private static string[] ToLines(StringCollection items)
		{
			// The array is sized to Count, so CopyTo fills it exactly; an empty collection gives
			// an empty box.
			string[] lines = new string[items.Count];
			items.CopyTo(lines, 0);
			return lines;
		}

		/// <summary>
		/// One item a line, blank lines left out.
		/// </summary>
		private static StringCollection ToCollection(TextBox box)
		{
			StringCollection items = new StringCollection();
			foreach (string line in box.Lines) {
				// Lines are stored trimmed, so "  System.Xml " is saved as "System.Xml".
				if (line.Trim().Length > 0) {
					items.Add(line.Trim());
				}
			}
			return items;
		}
	}
}
