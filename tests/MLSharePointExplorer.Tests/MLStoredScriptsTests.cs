/*
 * Runs stored and startup scripts from the main form's menus. RunWithScripts writes a C# script
 * that titles its result "T" and a VB script that leaves the default title. Both return "hello",
 * and the files are deleted afterwards. ClickScript opens the script drop-down and clicks the item
 * whose Tag equals the stored path. Results counts the MDI children with a given title and checks
 * that each shows "hello". The last test adds paths through the Manage dialog and reads them back
 * from the startup menu.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PelriRia.SharePoint.Explorer.Managment;
using PelriRia.SharePoint.Explorer.ObjectBrowser;
using PelriRia.SharePoint.Explorer.Utilities;
using Xunit;

namespace PelriRia.SharePoint.Explorer.Tests
{
	public class MLStoredScriptsTests
	{
		private static string InRoot(string name)
		{
			// Scripts are written next to the program's assembly, the folder that relative script
			// paths refer to.
			return Path.Combine(Path.GetDirectoryName(typeof(MLMainForm).Assembly.Location), name);
		}

		/// <summary>
		/// Runs body with mls.cs (titled "T") and mls.vb in the program's folder.
		/// </summary>
		private static void RunWithScripts(ThreadStart body)
		{
			File.WriteAllText(InRoot("mls.cs"), "public class Tester { static void Main() { browser.ReturnValue = \"hello\"; browser.Text = \"T\"; } }");
			File.WriteAllText(InRoot("mls.vb"), "Public Class Tester\nShared Sub Main()\nbrowser.ReturnValue = \"hello\"\nEnd Sub\nEnd Class");
			try {
				MLTestHelper.Run(body);
			} finally {
				File.Delete(InRoot("mls.cs"));
				File.Delete(InRoot("mls.vb"));
			}
		}

		private static void ClickScript(MLMainForm mainForm, string path)
		{
			ToolStripDropDownButton button = MLTestHelper.Field<ToolStripDropDownButton>(mainForm, "toolStripDropDownButton1");
			button.ShowDropDown();
			foreach (ToolStripItem item in button.DropDownItems) {
				// Items are matched by Tag against the path as stored, and only the first match is
				// clicked. If no item matches, nothing runs.
				if (path.Equals(item.Tag)) {
					item.PerformClick();
					break;
				}
			}
			button.HideDropDown();
		}

		private static int Results(MLMainForm mainForm, string text)
		{
			int count = 0;
			foreach (Form form in mainForm.MdiChildren) {
				if (form.Text == text) {
					Assert.Equal("hello", ((MLObjectBrowser)form).BrowsedObjects[0]);
					count++;
				}
			}
			return count;
		}

		[Fact]
		public void StoredScriptsRunFromTheMenuInSyncAndAsyncMode()
		{
			RunWithScripts(delegate {
				MLTestHelper.ResetSettings();
				Properties.Settings.Default.storedScripts.Add("mls.cs");
				Properties.Settings.Default.storedScripts.Add("mls.vb");
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				// Without its own title, a script's result is titled "Startup:" followed by the
				// root folder and the script's path.
				string vbTitle = "Startup:" + MLUtils.GetRoot() + "mls.vb";
				ClickScript(mainForm, "mls.cs");
				ClickScript(mainForm, "mls.vb");
				Assert.Equal(1, Results(mainForm, "T"));
				Assert.Equal(1, Results(mainForm, vbTitle));
				MLTestHelper.Click(mainForm, "Async");
				ClickScript(mainForm, "mls.cs");
				ClickScript(mainForm, "mls.vb");
				// In async mode results arrive later, so the test waits until both scripts have
				// two results each, four in all.
				Assert.True(MLTestHelper.PumpUntil(delegate { return Results(mainForm, "T") + Results(mainForm, vbTitle) == 4; }, 20000));
			});
		}

		[Fact]
		public void AStartupScriptOpensItsResultAtStart()
		{
			RunWithScripts(delegate {
				MLTestHelper.ResetSettings();
				Properties.Settings.Default.startupScripts.Add("mls.vb");
				Assert.Equal(1, Results(MLTestHelper.StartMainForm(), "Startup:" + MLUtils.GetRoot() + "mls.vb"));
				File.WriteAllText(InRoot("mls.cs"), "public class Tester { static void Main() { throw new System.ArgumentException(\"boom\"); } }");
				Properties.Settings.Default.startupScripts.Add("mls.cs");
				Properties.Settings.Default.UseAsyncMethod = true;
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				Assert.True(MLTestHelper.PumpUntil(delegate { return MLTestHelper.Browser(mainForm, "Exception: boom") != null; }, 10000));
				// The exception from an async startup script opens its browser on the UI thread.
				Assert.False(MLTestHelper.Browser(mainForm, "Exception: boom").InvokeRequired);
			});
		}

		[Fact]
		public void AStoredScriptWhoseFileIsGoneIsReportedAndDropped()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				Properties.Settings.Default.storedScripts.Add("mlgone.cs");
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				string message = null;
				MLTestHelper.OnModal(delegate(Form box) {
					message = MLTestHelper.MessageText(box);
					box.DialogResult = DialogResult.OK;
				});
				ClickScript(mainForm, "mlgone.cs");
				// A missing file is reported with the file error's message and removed from the
				// stored scripts.
				Assert.StartsWith("Could not find file", message);
				Assert.Empty(Properties.Settings.Default.storedScripts);

				message = null;
				Properties.Settings.Default.storedScripts.Add("mlgone.cs");
				// Async mode must report and remove the entry the same way.
				MLTestHelper.Click(mainForm, "Async");
				ClickScript(mainForm, "mlgone.cs");
				MLTestHelper.PumpUntil(delegate { return message != null; }, 10000);
				Assert.StartsWith("Could not find file", message);
				Assert.Empty(Properties.Settings.Default.storedScripts);
			});
		}

		[Fact]
		public void ManageKeepsPathsAsTheMenusReadThem()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				MLTestHelper.OnModal(delegate(Form dialog) {
					ListBox stored = MLTestHelper.Field<ListBox>(dialog, "storedList");
					((MLManageScripts)dialog).AddScript(InRoot("a.cs"));
					((MLManageScripts)dialog).AddScript("/s/b.vb");
					((MLManageScripts)dialog).AddScript("/s/c.cs");
					stored.SelectedIndex = 1;
					MLTestHelper.Field<Button>(dialog, "toStartupButton").PerformClick();
					// Index 1 is selected again after the startup move, and that entry is then
					// removed.
					stored.SelectedIndex = 1;
					MLTestHelper.Field<Button>(dialog, "removeButton").PerformClick();
					MLTestHelper.Field<Button>(dialog, "okButton").PerformClick();
				});
				MLTestHelper.Click(mainForm, "manageToolStripMenuItem");
				ToolStripMenuItem menu = MLTestHelper.Field<ToolStripMenuItem>(mainForm, "startupScriptsToolStripMenuItem");
				menu.ShowDropDown();
				menu.HideDropDown();
				// In the startup menu, the forward slashes of "/s/b.vb" come back as backslashes.
				// A path inside the program's folder comes back relative, as "a.cs".
				Assert.Equal(4, menu.DropDownItems.Count);
				Assert.Equal("\\s\\b.vb", menu.DropDownItems[0].Text);
				Assert.Equal("a.cs", menu.DropDownItems[1].Text);
			});
		}
	}
}
