/*
 * Fills the about dialog with the product name from resources and the version of the running
 * assembly.
 */
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Information
{
	public partial class MLAbout : Form
	{
		public MLAbout()
		{
			InitializeComponent();
			productLabel.Text = Properties.Resources.ProductName;
			versionLabel.Text = string.Format("Version {0}", GetType().Assembly.GetName().Version);
		}
	}
}
