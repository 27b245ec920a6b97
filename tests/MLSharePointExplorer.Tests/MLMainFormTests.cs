/*
 * Checks the main form at start and its async-mode toggle. The start page browses the local farm,
 * then the SPManager instance. The async menu item and the Async toolbar button always show the
 * same state, and the UseAsyncMethod setting is written so that it outlives closing the form.
 */
using System.Threading;
using PelriRia.SharePoint.Explorer.Managment;
using PelriRia.SharePoint.Explorer.ObjectBrowser;
using Microsoft.SharePoint.Administration;
using Xunit;

namespace PelriRia.SharePoint.Explorer.Tests
{
	public class MLMainFormTests
	{
		[Fact]
		public void StartShowsTheStartPageWithTheFarmAndSPManager()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				MLObjectBrowser startPage = MLTestHelper.Browser(mainForm, "Start Page");
				Assert.NotNull(startPage);
				Assert.Same(SPFarm.Local, startPage.BrowsedObjects[0]);
				Assert.Same(SPManager.Instance, startPage.BrowsedObjects[1]);
				Assert.Equal("Contoso Explorer for SharePoint :: Start Page", mainForm.Text);
			});
		}

		[Fact]
		public void AsyncModeMenuAndButtonStayInStepAndAreKept()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				MLTestHelper.Click(mainForm, "asyncModeToolStripMenuItem");
				Assert.True(mainForm.Async.Checked);
				mainForm.Close();

				// Reload reads the stored value back, proving that closing the form saved the
				// setting.
				Properties.Settings.Default.Reload();
				Assert.True(Properties.Settings.Default.UseAsyncMethod);
				MLMainForm nextStart = MLTestHelper.StartMainForm();
				Assert.True(nextStart.asyncModeToolStripMenuItem.Checked);
				Assert.True(nextStart.Async.Checked);

				// Clicking the button clears both the menu item and the setting.
				MLTestHelper.Click(nextStart, "Async");
				Assert.False(nextStart.asyncModeToolStripMenuItem.Checked);
				Assert.False(Properties.Settings.Default.UseAsyncMethod);
			});
		}
	}
}
