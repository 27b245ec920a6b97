/*
 * Tests the object browser's tree on the start page and on exception pages. Root picks a top-level
 * node of a browser's tree. Child expands a node and finds a member node by name. Value reads the
 * object a node shows from its MLTreeTag. Together they check member selection, checked objects,
 * async reading with abort, display rules, and browsing of a throwing getter, an inner exception
 * and a list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;
using PelriRia.SharePoint.Explorer.ObjectBrowser;
using PelriRia.SharePoint.Explorer.Utilities;
using Xunit;

namespace PelriRia.SharePoint.Explorer.Tests
{
	/// <summary>
	/// The exception has an inner exception, a list property that builds a new list on each read,
	/// and a getter that always throws. This gives the browser one of each case.
	/// </summary>
	public class MLSampleException : Exception
	{
		public MLSampleException() : base("outer", new InvalidOperationException("inner"))
		{
		}

		public List<string> Items
		{
			get { return new List<string>(new string[] { "a", "b" }); }
		}

		public string Broken
		{
			get { throw new NotSupportedException("broken"); }
		}
	}

	public class MLObjectBrowserTests
	{
		private static TreeNode Root(MLMainForm mainForm, string text, int index)
		{
			return MLTestHelper.Field<TreeView>(MLTestHelper.Browser(mainForm, text), "treeView").Nodes[index];
		}

		/// <summary>
		/// Expands node and gives its child for the member name (null when not shown).
		/// </summary>
		private static TreeNode Child(TreeNode node, string name)
		{
			node.Expand();
			foreach (TreeNode child in node.Nodes) {
				if (child.Name == name) {
					return child;
				}
			}
			return null;
		}

		private static object Value(TreeNode node)
		{
			return ((MLTreeTag)node.Tag).ObjInstance;
		}

		[Fact]
		public void TheStartPageExpandsAndShowsTheSelectedMember()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				// The farm's Local member is the farm again, so selecting it puts SPFarm.Local in
				// the property grid.
				TreeNode local = Child(Root(mainForm, "Start Page", 0), "Local");
				Assert.NotNull(Child(Root(mainForm, "Start Page", 1), "Instance"));
				local.TreeView.SelectedNode = local;
				Assert.Same(SPFarm.Local, MLTestHelper.Field<PropertyGrid>(MLTestHelper.Browser(mainForm, "Start Page"), "propertyGrid").SelectedObject);
			});
		}

		[Fact]
		public void CheckedMembersAndMethodsAreGivenUntilClearAllChecks()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				TreeNode farm = Root(mainForm, "Start Page", 0);
				Child(farm, "Name").Checked = true;
				Child(farm, "Local").Checked = true;
				Child(Child(farm, "Local"), "Local").Checked = true;
				Child(farm, "ToString").Checked = true;
				// Checked items are keyed by member name. The nested "Local" repeats a key, so it
				// gets "Local2". A checked method comes back as an MLMethodParameter that pairs
				// the owning object with its MethodInfo.
				Dictionary<string, object> checkedObjects = MLTestHelper.Browser(mainForm, "Start Page").GetCheckedObjects();
				Assert.Equal(4, checkedObjects.Count);
				Assert.Equal(SPFarm.Local.Name, checkedObjects["Name"]);
				Assert.Same(SPFarm.Local, checkedObjects["Local"]);
				Assert.Same(SPFarm.Local, checkedObjects["Local2"]);
				MLMethodParameter method = (MLMethodParameter)checkedObjects["ToString"];
				Assert.Same(SPFarm.Local, method.ObjectValue);
				Assert.Equal("ToString", method.MethodInfo.Name);

				MLTestHelper.Click(mainForm, "clearAllChecksToolStripMenuItem");
				Assert.Empty(MLTestHelper.Browser(mainForm, "Start Page").GetCheckedObjects());
			});
		}

		[Fact]
		public void AsyncReadingEnablesAbortAndAbortStopsIt()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				Properties.Settings.Default.UseAsyncMethod = true;
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				MLObjectBrowser startPage = MLTestHelper.Browser(mainForm, "Start Page");
				TreeNode farm = Root(mainForm, "Start Page", 0);
				// In async mode, Expand starts reading in the background, and both abort controls
				// stay enabled while the reading runs.
				farm.Expand();
				Assert.True(startPage.IsRunning);
				Assert.True(mainForm.Abort.Enabled && mainForm.abortToolStripMenuItem.Enabled);
				Assert.True(MLTestHelper.PumpUntil(delegate { return !startPage.IsRunning; }, 5000));
				Assert.NotNull(Child(farm, "Name"));
				Assert.False(mainForm.Abort.Enabled || mainForm.abortToolStripMenuItem.Enabled);

				TreeNode manager = Root(mainForm, "Start Page", 1);
				manager.Expand();
				// Abort stops the reading at once. Afterwards the manager still has a single child
				// with no tag, so no member nodes were added.
				MLTestHelper.Click(mainForm, "Abort");
				Assert.False(startPage.IsRunning);
				MLTestHelper.Pump(300);
				Assert.Null(((TreeNode)Assert.Single(manager.Nodes)).Tag);
			});
		}

		[Fact]
		public void RulesRetitleAndHideMembers()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				// The rule has four fields separated by semicolons: member, new title, kind, and a
				// flag. Here the flag is false and the member stays shown; with "true" the Message
				// rule below hides its member. The rule matches "Name" only, so the lower-case
				// "name" keeps its own title.
				Properties.Settings.Default.rulesToDisplay.Add("Name;Farm name;Property;false");
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				TreeNode farm = Root(mainForm, "Start Page", 0);
				Assert.Equal("Farm name = " + SPFarm.Local.Name, Child(farm, "Name").Text);
				Assert.Equal("name = " + SPFarm.Local.Name, Child(farm, "name").Text);

				// Set with Options' OK, a mistyped line among them: a browser opened next uses the others.
				MLTestHelper.OnModal(delegate(Form dialog) {
					// The misspelt kind "Propety" makes its line ineffective, while the Message
					// rule still applies to the next browser.
					MLTestHelper.Field<TextBox>(dialog, "rulesBox").Lines = new string[] { "Name;Farm name;Propety;false", "Message;;Property;true" };
					MLTestHelper.Field<Button>(dialog, "okButton").PerformClick();
				});
				MLTestHelper.Click(mainForm, "optionsToolStripMenuItem");
				mainForm.DisplayException(new MLSampleException());
				TreeNode root = Root(mainForm, "Exception: outer", 0);
				Assert.Null(Child(root, "Message"));
				Assert.NotNull(Child(root, "InnerException"));
			});
		}

		[Fact]
		public void AThrowingGetterAnExceptionChainAndAListAreBrowsed()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				// skipDefaultLoading keeps the start page out, so only the exception's browser
				// opens.
				Properties.Settings.Default.skipDefaultLoading = true;
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				mainForm.DisplayException(new MLSampleException());
				TreeNode root = Root(mainForm, "Exception: outer", 0);
				// The getter's exception is browsed in place of its value, and its Message is
				// "broken".
				Assert.Equal("broken", Value(Child(Child(root, "Broken"), "Message")));
				Assert.Equal("inner", Value(Child(Child(root, "InnerException"), "Message")));
				// List items appear under an "ItemsItems" node and are numbered from 0, so item1
				// is "b".
				Assert.Equal("b", Value(Child(Child(Child(root, "Items"), "ItemsItems"), "item1")));
			});
		}
	}
}
