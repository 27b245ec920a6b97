/*
 * Drives document docking on a live main form. It opens two exception browsers beside the start
 * page and switches between them through tab clicks on the dock panel, the Windows menu and the
 * strip's right-click menu. It checks the window title, z-order and bounds after each step.
 * ClickTab simulates a press by reading the panel's private tab rectangles through reflection and
 * raising the panel's own mouse-down handling. The steps depend on each other: tab indexes 0, 1
 * and 2 are the start page, "one" and "two" in opening order, and each tiling result builds on the
 * active document chosen just before.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PelriRia.SharePoint.Explorer.Docking;
using Xunit;

namespace PelriRia.SharePoint.Explorer.Tests
{
	public class DockingTests
	{
		/// <summary>
		/// Two exceptions open beside the start page; the strip's tabs, the Windows menu and the
		/// strip's right-click menu activate, tile, lock and close them.
		/// </summary>
		[Fact]
		public void TabsAndMenusActivateTileLockAndCloseDocuments()
		{
			MLTestHelper.Run(delegate {
				MLTestHelper.ResetSettings();
				MLMainForm mainForm = MLTestHelper.StartMainForm();
				mainForm.DisplayException(new Exception("one"));
				mainForm.DisplayException(new Exception("two"));
				MLTestHelper.Pump(200);
				DockPanel panel = mainForm.dockPanel;
				Form start = MLTestHelper.Browser(mainForm, "Start Page");
				Form one = MLTestHelper.Browser(mainForm, "Exception: one");
				Form two = MLTestHelper.Browser(mainForm, "Exception: two");
				// The start page's parent is the area hosting the documents. Its client size is
				// the reference for every bounds assertion below.
				Control mdi = start.Parent;
				Size area = mdi.ClientSize;
				Assert.Equal(DockStyle.Top, panel.Dock);
				Assert.Equal("Contoso Explorer for SharePoint :: Exception: two", mainForm.Text);
				// Before any tiling, each document fills the whole area without a border, as a tab
				// page does.
				Assert.Equal(new Rectangle(Point.Empty, area), one.Bounds);
				Assert.Equal(FormBorderStyle.None, one.FormBorderStyle);

				ClickTab(panel, 0, MouseButtons.Left);
				Assert.Equal("Contoso Explorer for SharePoint :: Start Page", mainForm.Text);
				// A lower child index is nearer the front of the z-order, so activating the start
				// tab brings it above "two".
				Assert.True(mdi.Controls.GetChildIndex(start) < mdi.Controls.GetChildIndex(two));

				MLTestHelper.Click(mainForm, "tileHorizontallyToolStripMenuItem");
				// Tiling horizontally while the start page is active gives it the bottom half, and
				// the other documents share the top half at the same bounds. For an 800x600 area,
				// the start page gets (0,300,800,300) and one and two each get (0,0,800,300).
				Assert.Equal(Rectangle.FromLTRB(0, area.Height / 2, area.Width, area.Height), start.Bounds);
				Assert.Equal(new Rectangle(0, 0, area.Width, area.Height / 2), one.Bounds);
				Assert.Equal(one.Bounds, two.Bounds);

				ClickTab(panel, 1, MouseButtons.Left);
				Assert.Equal("Contoso Explorer for SharePoint :: Exception: one", mainForm.Text);
				MLTestHelper.Click(mainForm, "tileVerticalToolStripMenuItem");
				// With "one" active, vertical tiling splits the top half between "one" and "two".
				// "two" takes the left area.Width / 2 and "one" takes the rest, so an odd width
				// loses no pixel: with width 801, "two" is 400 wide and "one" starts at 400 and is
				// 401 wide.
				Assert.Equal(new Rectangle(area.Width / 2, 0, area.Width - area.Width / 2, area.Height / 2), one.Bounds);
				Assert.Equal(new Rectangle(0, 0, area.Width / 2, area.Height / 2), two.Bounds);

				// The two lock items stay in step: clicking either one sets the checked state of
				// both.
				MLTestHelper.Click(mainForm, "lockLayoutsToolStripMenuItem");
				Assert.True(MLTestHelper.Field<ToolStripMenuItem>(mainForm, "lockLayoutsToolStripMenuItem").Checked);
				Assert.True(MLTestHelper.Field<ToolStripMenuItem>(mainForm, "lockLayoutsToolStripMenuItem1").Checked);
				MLTestHelper.Click(mainForm, "lockLayoutsToolStripMenuItem1");
				Assert.False(MLTestHelper.Field<ToolStripMenuItem>(mainForm, "lockLayoutsToolStripMenuItem").Checked);
				Assert.False(MLTestHelper.Field<ToolStripMenuItem>(mainForm, "lockLayoutsToolStripMenuItem1").Checked);

				// Closing "two" empties its pane, whose area goes back to "one".
				ClickTab(panel, 2, MouseButtons.Right);
				MLTestHelper.Click(mainForm, "closeToolStripMenuItem1");
				Assert.True(two.IsDisposed);
				Assert.Equal(new Rectangle(0, 0, area.Width, area.Height / 2), one.Bounds);

				// Close-all-but-this acts on the right-clicked tab, here the start page.
				// Afterwards the start page fills the area again and the title follows it.
				ClickTab(panel, 0, MouseButtons.Right);
				MLTestHelper.Click(mainForm, "closeAllButThisToolStripMenuItem1");
				Assert.True(one.IsDisposed);
				Assert.Equal(new Form[] { start }, mainForm.MdiChildren);
				Assert.Equal(new Rectangle(Point.Empty, area), start.Bounds);
				Assert.Equal("Contoso Explorer for SharePoint :: Start Page", mainForm.Text);

				MLTestHelper.Click(mainForm, "closeAllToolStripMenuItem");
				Assert.Empty(mainForm.MdiChildren);
				// With no document left, the title has no " :: " part.
				Assert.Equal("Contoso Explorer for SharePoint", mainForm.Text);
			});
		}

		/// <summary>
		/// TabBounds is private and returns one rectangle per tab in tab order. Pressing 5 pixels
		/// inside a tab's top-left corner lands within that tab. OnMouseDown is looked up on
		/// Control, but invoking it through reflection still runs the panel's override.
		/// MLTestHelper.Pump runs before the caller asserts.
		/// </summary>
		private static void ClickTab(DockPanel panel, int index, MouseButtons button)
		{
			List<Rectangle> tabs = (List<Rectangle>)typeof(DockPanel).GetMethod("TabBounds", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, null);
			MouseEventArgs e = new MouseEventArgs(button, 1, tabs[index].X + 5, tabs[index].Y + 5, 0);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { e });
			MLTestHelper.Pump(100);
		}
	}
}
