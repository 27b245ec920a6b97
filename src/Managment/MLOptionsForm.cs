using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Managment
{
	public partial class MLOptionsForm : Form
	{
	}
}
