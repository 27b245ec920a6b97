// Part of a small working replacement of the docking library (stubs/Docking): see README.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Docking
{
	public class DockPanel : Panel
	{
		private List<IDockContent> documents = new List<IDockContent>();
		private DocumentStyle documentStyle = DocumentStyle.DockingMdi;
		private bool allowEndUserDocking = true;
		private DockPanelSkin skin;
		private Color dockBackColor;
		private IDockContent activeAutoHideContent;

		public event EventHandler ActiveDocumentChanged;

		public DocumentStyle DocumentStyle
		{
			get { return documentStyle; }
			set { documentStyle = value; }
		}

		public IDockContent ActiveDocument
		{
			get
			{
				Form form = FindForm();
				if (form == null || !(form.ActiveMdiChild is IDockContent))
				{
					return null;
				}
				return form.ActiveMdiChild as IDockContent;
			}
		}

		public DockPane ActiveDocumentPane
		{
			get { return null; }
		}

		public int DocumentsCount
		{
			get { return documents.Count; }
		}

		public IDockContent[] DocumentsToArray()
		{
			return documents.ToArray();
		}

		public bool AllowEndUserDocking
		{
			get { return allowEndUserDocking; }
			set { allowEndUserDocking = value; }
		}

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
			get { return skin; }
			set { skin = value; }
		}

		public void SuspendLayout(bool allWindows)
		{
			SuspendLayout();
		}

		public void ResumeLayout(bool performLayout, bool allWindows)
		{
			ResumeLayout(performLayout);
		}

		internal void AddDocument(DockContent content)
		{
			documents.Add(content);
			content.FormClosed += delegate(object sender, FormClosedEventArgs e)
			{
				documents.Remove(content);
				OnActiveDocumentChanged();
			};
			content.MdiParent = FindForm();
			content.Show();
			OnActiveDocumentChanged();
		}

		private void OnActiveDocumentChanged()
		{
			if (ActiveDocumentChanged != null)
			{
				ActiveDocumentChanged(this, EventArgs.Empty);
			}
		}
	}
}
