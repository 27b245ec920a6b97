/*
 * The entry point: it enables visual styles, then runs the main form's message loop on an STA
 * thread.
 */
using System;
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MLMainForm());
		}
	}
}
