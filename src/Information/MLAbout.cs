using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Information
{
	public partial class MLAbout : Form
	{
	}
}
