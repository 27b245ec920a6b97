/*
 * Drives the Options, About and Help commands of the main form and the import of an older
 * version's settings on first start. Each modal dialog is handled by a delegate registered with
 * MLTestHelper.OnModal before the click that shows it. FillOptions enters the same values in every
 * case and differs only in which button closes the dialog. The first-start test writes a
 * user.config into a sibling version folder, then calls the private FirstTimeLoad and reloads the
 * settings to see what was imported. A finally block removes that folder and resets the settings.
 */
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PelriRia.SharePoint.Explorer.CodeForm;
using PelriRia.SharePoint.Explorer.Utilities;
using Xunit;

namespace PelriRia.SharePoint.Explorer.Tests
{
	public class MLDialogsTests
	{
		private static void FillOptions(Form dialog, string button)
		{
			// Index 1 of the language box is VBNet, as the OK case shows. The whitespace-only
			// namespace line checks that blank entries are dropped.
			MLTestHelper.Field<ComboBox>(dialog, "languageBox").SelectedIndex = 1;
			MLTestHelper.Field<CheckBox>(dialog, "skipDefaultLoadingBox").Checked = true;
			MLTestHelper.Field<TextBox>(dialog, "namespacesBox").Lines = new string[] { "System", " ", "X.Y" };
			MLTestHelper.Field<Button>(dialog, button).PerformClick();
		}

		[Fact]
		public void OptionsSaveOnOkOnlyAndNewCodeWindowsTakeTheLanguage()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				Properties.Settings settings = Properties.Settings.Default;
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				MLTestHelper.OnModal(delegate(Form dialog) { FillOptions(dialog, "cancelButton"); });
				MLTestHelper.Click(mainForm, "optionsToolStripMenuItem");
				// Cancel saves nothing: the defaults are C#, no skipping and three namespaces.
				Assert.Equal("CSharp False 3", string.Format("{0} {1} {2}", settings.CodeLanguage, settings.skipDefaultLoading, settings.namespaces.Count));

				MLTestHelper.OnModal(delegate(Form dialog) { FillOptions(dialog, "okButton"); });
				MLTestHelper.Click(mainForm, "optionsToolStripMenuItem");
				// OK keeps two namespaces, "System" and "X.Y", so the whitespace-only line was
				// dropped.
				Assert.Equal("VBNet True 2 X.Y", string.Format("{0} {1} {2} {3}", settings.CodeLanguage, settings.skipDefaultLoading, settings.namespaces.Count, settings.namespaces[1]));
				MLTestHelper.Click(mainForm, "codeWindowToolStripMenuItem");
				Assert.Equal(CodeLanguage.VBNet, ((MLCodeForm)mainForm.ActiveMdiChild).CodeLanguage);

				mainForm.Close();
				// After a restart the start page is missing, so skipDefaultLoading was stored and
				// is honoured when the main form starts.
				Assert.Null(MLTestHelper.Browser(MLTestHelper.StartMainForm(), "Start Page"));
			});
		}

		[Fact]
		public void AboutShowsTheProductNameAndVersion()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				string text = null;
				MLTestHelper.OnModal(delegate(Form dialog) {
					text = MLTestHelper.Field<Label>(dialog, "productLabel").Text + " " + MLTestHelper.Field<Label>(dialog, "versionLabel").Text;
					MLTestHelper.Field<Button>(dialog, "okButton").PerformClick();
				});
				MLTestHelper.Click(mainForm, "aboutToolStripMenuItem");
				Assert.Equal("Contoso Explorer for SharePoint Version 1.0.0.0", text);
			});
		}

		[Fact]
		public void HelpContentsReturnsWithoutAnException()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLTestHelper.Click(MLTestHelper.StartMainForm(), "contentsToolStripMenuItem");
			});
		}

		[Fact]
		public void FirstStartImportsTheOlderVersionsSettings()
		{
			// Mono names the folder after the assembly that asks, here the program.
			string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath.Replace(GetType().Assembly.GetName().Name, typeof(MLMainForm).Assembly.GetName().Name);
			// The parent of the version folder holds one folder per version. Here an older
			// version's folder is created beside the current one.
			string old = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(path)), "0.9.9.9");
			Directory.CreateDirectory(old);
			File.WriteAllText(Path.Combine(old, "user.config"), "<configuration><userSettings><s><setting name=\"CodeLanguage\"><value>VBNet</value></setting>"
				+ "<setting name=\"storedScripts\"><value><ArrayOfString><string>old.cs</string></ArrayOfString></value></setting></s></userSettings></configuration>");
			try {
				MLTestHelper.Run(delegate {
					MLTestHelper.ResetSettings();
					Properties.Settings settings = Properties.Settings.Default;
					settings.firstStart = true;
					string question = null;
					MLTestHelper.OnModal(delegate(Form box) {
						question = MLTestHelper.MessageText(box);
						box.DialogResult = DialogResult.Yes;
					});
					// The question box is answered Yes. FirstTimeLoad returns true, and after
					// Reload the old language and script appear. The SharePoint assembly is among
					// the references and firstStart is cleared.
					Assert.True((bool)typeof(MLMainForm).GetMethod("FirstTimeLoad", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
					settings.Reload();
					Assert.Contains("previous version", question);
					Assert.Equal("VBNet", settings.CodeLanguage);
					Assert.Equal("old.cs", settings.storedScripts[0]);
					Assert.True(settings.references.Contains(MLUtils.GetSharePointDLLPath()));
					Assert.False(settings.firstStart);
				});
			} finally {
				// Deleting the folder and resetting the settings keeps the imported values out of
				// later tests.
				Directory.Delete(old, true);
				MLTestHelper.ResetSettings();
			}
		}
	}
}
