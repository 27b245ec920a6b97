// Part of a small working replacement of the docking library (stubs/Docking): see README.
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Docking
{
	public class DockContentHandler
	{
		private Form form;
		private string tabText;
		private DockPanel dockPanel;
		private DockPane pane;

		public DockContentHandler(Form form)
		{
			this.form = form;
		}

		public IDockContent Content
		{
			get { return form as IDockContent; }
		}

		public string TabText
		{
			get { return tabText == null ? form.Text : tabText; }
			set { tabText = value; }
		}

		internal DockPanel DockPanel
		{
			get { return dockPanel; }
			set { dockPanel = value; }
		}

		internal DockPane Pane
		{
			get { return pane; }
			set { pane = value; }
		}

		public void Close()
		{
			form.Close();
		}

		/// <summary>
		/// Moves the content into a new pane made of proportion of pane's area on the alignment side.
		/// </summary>
		public void Show(DockPane pane, DockAlignment alignment, double proportion)
		{
			DockPane newPane = new DockPane();
			newPane.Area = pane.Split(alignment, proportion);
			dockPanel.MoveContent(Content, newPane);
		}
	}
}
