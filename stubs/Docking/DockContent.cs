// Part of a small working replacement of the docking library (stubs/Docking): see README.
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Docking
{
	public class DockContent : Form, IDockContent
	{
		private DockContentHandler dockHandler;

		public DockContent()
		{
			dockHandler = new DockContentHandler(this);
		}

		public DockContentHandler DockHandler
		{
			get { return dockHandler; }
		}

		public void Show(DockPanel dockPanel)
		{
			dockPanel.AddDocument(this);
		}
	}
}
