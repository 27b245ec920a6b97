// Part of a small working replacement of the docking library (stubs/Docking): see README.
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Docking
{
	public class DockContentHandler
	{
		private Form form;
		private string tabText;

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

		public void Close()
		{
			form.Close();
		}

		public void Show(DockPane pane, DockAlignment alignment, double proportion)
		{
		}
	}
}
