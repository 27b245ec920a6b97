using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Managment
{
	public partial class MLManageScripts : Form
	{
		private MLMainForm mainForm;

		public MLMainForm MainForm
		{
			get { return mainForm; }
			set { mainForm = value; }
		}
	}
}
