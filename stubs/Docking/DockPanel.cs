// Part of a small working replacement of the docking library (stubs/Docking): see README.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Docking
{
	/// <summary>
	/// In DockingMdi style the panel is the tab strip above its form's MDI area (docked Top once
	/// on the form); its documents are MDI children laid out by pane in that area.
	/// </summary>
	public class DockPanel : Panel
	{
		internal const int Whole = 10000;

		private List<IDockContent> documents = new List<IDockContent>();
		private List<DockPane> panes = new List<DockPane>();
		private IDockContent activeDocument;
		private MdiClient mdiClient;
		private bool layoutSuspended;
		private DocumentStyle documentStyle = DocumentStyle.DockingMdi;
		private bool allowEndUserDocking = true;
		private DockPanelSkin skin;
		private Color dockBackColor;
		private IDockContent activeAutoHideContent;

		public event EventHandler ActiveDocumentChanged;

		public DockPanel()
		{
			DoubleBuffered = true;
		}

		public DocumentStyle DocumentStyle
		{
			get { return documentStyle; }
			set { documentStyle = value; }
		}

		public IDockContent ActiveDocument
		{
			get { return activeDocument; }
		}

		public DockPane ActiveDocumentPane
		{
			get { return activeDocument == null ? null : activeDocument.DockHandler.Pane; }
		}

		public int DocumentsCount
		{
			get { return documents.Count; }
		}

		public IDockContent[] DocumentsToArray()
		{
			return documents.ToArray();
		}

		/// <summary>
		/// In this stub the value is only stored, and no dragging exists. In the docking library it
		/// lets the user drag contents to new dock positions.
		/// </summary>
		public bool AllowEndUserDocking
		{
			get { return allowEndUserDocking; }
			set { allowEndUserDocking = value; }
		}

		/// <summary>
		/// In this stub the value is only stored. The docking library slides the given auto-hide
		/// content out.
		/// </summary>
		public IDockContent ActiveAutoHideContent
		{
			get { return activeAutoHideContent; }
			set { activeAutoHideContent = value; }
		}

		public Color DockBackColor
		{
			get { return dockBackColor; }
			set { dockBackColor = value; }
		}

		public DockPanelSkin Skin
		{
			// In this stub the skin is stored but never used, and tabs are painted in system
			// colors. The docking library draws its tabs and strips from the skin.
			get { return skin; }
			set { skin = value; }
		}

		/// <summary>
		/// allWindows is ignored in this stub. The docking library also suspends the layout of its
		/// floating windows when allWindows is true.
		/// </summary>
		public void SuspendLayout(bool allWindows)
		{
			layoutSuspended = true;
		}

		public void ResumeLayout(bool performLayout, bool allWindows)
		{
			layoutSuspended = false;
			if (performLayout) {
				LayoutDocuments();
			}
		}

		private MdiClient MdiArea
		{
			get
			{
				if (mdiClient == null) {
					foreach (Control control in Parent.Controls) {
						if (control is MdiClient) {
							mdiClient = (MdiClient)control;
							mdiClient.Resize += delegate { LayoutDocuments(); };
						}
					}
				}
				return mdiClient;
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (documentStyle == DocumentStyle.DockingMdi && Parent != null) {
				Dock = DockStyle.Top;
				Height = Font.Height + 10;
			}
		}

		/// <summary>
		/// A new document joins the active document's pane, or a pane of the whole area.
		/// </summary>
		internal void AddDocument(DockContent content)
		{
			DockPane pane = ActiveDocumentPane;
			if (pane == null) {
				pane = new DockPane();
				pane.Area = new Rectangle(0, 0, Whole, Whole);
			}
			documents.Add(content);
			content.DockHandler.DockPanel = this;
			content.FormBorderStyle = FormBorderStyle.None;
			content.MdiParent = FindForm();
			content.TextChanged += delegate { Invalidate(); };
			content.Activated += delegate {
				if (activeDocument != content) {
					ActivateDocument(content);
				}
			};
			content.FormClosed += delegate { RemoveDocument(content); };
			MoveContent(content, pane);
			content.Show();
			LayoutDocuments();
			if (activeDocument != content) {
				ActivateDocument(content);
			}
		}

		private void ActivateDocument(IDockContent content)
		{
			activeDocument = content;
			Form form = (Form)content;
			form.BringToFront();
			form.Activate();
			Invalidate();
			OnActiveDocumentChanged();
		}

		/// <summary>
		/// When the active document closes, the front one of its pane (or of all) becomes active.
		/// </summary>
		private void RemoveDocument(IDockContent content)
		{
			DockPane pane = content.DockHandler.Pane;
			documents.Remove(content);
			MoveContent(content, null);
			if (content == activeDocument) {
				activeDocument = null;
				foreach (Control control in MdiArea.Controls) {
					IDockContent front = control as IDockContent;
					if (documents.Contains(front) && (pane.Contents.Count == 0 || front.DockHandler.Pane == pane)) {
						activeDocument = front;
						break;
					}
				}
				if (activeDocument != null) {
					((Form)activeDocument).BringToFront();
					((Form)activeDocument).Activate();
				}
			}
			Invalidate();
			OnActiveDocumentChanged();
		}

		internal void MoveContent(IDockContent content, DockPane pane)
		{
			DockPane oldPane = content.DockHandler.Pane;
			if (oldPane != null) {
				oldPane.Contents.Remove(content);
				if (oldPane.Contents.Count == 0) {
					panes.Remove(oldPane);
					GiveAreaBack(oldPane.Area);
				}
			}
			if (pane != null) {
				if (!panes.Contains(pane)) {
					panes.Add(pane);
				}
				pane.Contents.Add(content);
			}
			content.DockHandler.Pane = pane;
			LayoutDocuments();
		}

		/// <summary>
		/// The panes along one side of the freed area that together cover that side grow over it.
		/// </summary>
		private void GiveAreaBack(Rectangle area)
		{
			for (int side = 0; side < 4; side++) {
				List<DockPane> takers = new List<DockPane>();
				long gained = 0;
				foreach (DockPane pane in panes) {
					Rectangle gain = Gain(pane.Area, area, side);
					if (area.Contains(gain)) {
						takers.Add(pane);
						gained += (long)gain.Width * gain.Height;
					}
				}
				if (takers.Count > 0 && gained == (long)area.Width * area.Height) {
					foreach (DockPane pane in takers) {
						pane.Area = Rectangle.Union(pane.Area, Gain(pane.Area, area, side));
					}
					return;
				}
			}
		}

		/// <summary>
		/// The part of area a pane would gain growing over it from the side given: 0 left of it,
		/// 1 right, 2 above, 3 below.
		/// </summary>
		private static Rectangle Gain(Rectangle pane, Rectangle area, int side)
		{
			switch (side) {
				case 0:
					return new Rectangle(pane.Right, pane.Y, area.Width, pane.Height);
				case 1:
					return new Rectangle(pane.X - area.Width, pane.Y, area.Width, pane.Height);
				case 2:
					return new Rectangle(pane.X, pane.Bottom, pane.Width, area.Height);
				default:
					return new Rectangle(pane.X, pane.Y - area.Height, pane.Width, area.Height);
			}
		}

		private void LayoutDocuments()
		{
			if (layoutSuspended || MdiArea == null) {
				return;
			}
			Size size = MdiArea.ClientSize;
			foreach (DockPane pane in panes) {
				Rectangle area = pane.Area;
				Rectangle bounds = Rectangle.FromLTRB(area.Left * size.Width / Whole, area.Top * size.Height / Whole, area.Right * size.Width / Whole, area.Bottom * size.Height / Whole);
				foreach (IDockContent content in pane.Contents) {
					((Form)content).Bounds = bounds;
				}
			}
		}

		private List<Rectangle> TabBounds()
		{
			List<Rectangle> tabs = new List<Rectangle>();
			int left = 2;
			foreach (IDockContent content in documents) {
				int width = Math.Min(TextRenderer.MeasureText(content.DockHandler.TabText, Font).Width, 180) + 20;
				tabs.Add(new Rectangle(left, 3, width, Height - 4));
				left += width + 1;
			}
			return tabs;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			List<Rectangle> tabs = TabBounds();
			for (int index = 0; index < tabs.Count; index++) {
				Color textColor = SystemColors.GrayText;
				if (documents[index] == activeDocument) {
					e.Graphics.FillRectangle(SystemBrushes.Window, tabs[index]);
					textColor = SystemColors.ControlText;
				}
				e.Graphics.DrawRectangle(SystemPens.ControlDark, tabs[index]);
				TextRenderer.DrawText(e.Graphics, documents[index].DockHandler.TabText, Font, tabs[index], textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
			}
		}

		/// <summary>
		/// Either button activates the tab under the mouse; the right one then shows the
		/// ContextMenuStrip as every control does.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			List<Rectangle> tabs = TabBounds();
			for (int index = 0; index < tabs.Count; index++) {
				if (tabs[index].Contains(e.Location) && documents[index] != activeDocument) {
					ActivateDocument(documents[index]);
				}
			}
			base.OnMouseDown(e);
		}

		private void OnActiveDocumentChanged()
		{
			if (ActiveDocumentChanged != null) {
				ActiveDocumentChanged(this, EventArgs.Empty);
			}
		}
	}
}
