using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using PelriRia.SharePoint.Explorer.Utilities;

namespace PelriRia.SharePoint.Explorer.Managment
{
	/// <summary>
	/// Edits the startupScripts and storedScripts settings; only OK saves them.
	/// </summary>
	public partial class MLManageScripts : Form
	{
		private MLMainForm mainForm;

		public MLMainForm MainForm
		{
			get { return mainForm; }
			set { mainForm = value; }
		}

		public MLManageScripts()
		{
			InitializeComponent();
			foreach (string path in Properties.Settings.Default.startupScripts) {
				startupList.Items.Add(path);
			}
			foreach (string path in Properties.Settings.Default.storedScripts) {
				storedList.Items.Add(path);
			}
		}

		/// <summary>
		/// Adds a script file to the stored list as MLMainForm reads it: a file in the program's
		/// folder by its name, any other by its full path written with backslashes.
		/// </summary>
		public void AddScript(string fileName)
		{
			if (Path.GetDirectoryName(fileName) + "\\" == MLUtils.GetRoot()) {
				fileName = Path.GetFileName(fileName);
			}
			storedList.Items.Add(fileName.Replace('/', '\\'));
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "C# and VB.NET scripts (*.cs;*.vb)|*.cs;*.vb";
			if (dialog.ShowDialog() == DialogResult.OK) {
				AddScript(dialog.FileName);
			}
		}

		/// <summary>
		/// Keeps one selection across both lists, the one that Remove and the arrows act on.
		/// </summary>
		private void list_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((ListBox)sender).SelectedIndex >= 0) {
				(sender == startupList ? storedList : startupList).ClearSelected();
			}
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			startupList.Items.Remove(startupList.SelectedItem);
			storedList.Items.Remove(storedList.SelectedItem);
		}

		private void toStartupButton_Click(object sender, EventArgs e)
		{
			MoveSelected(storedList, startupList);
		}

		private void toStoredButton_Click(object sender, EventArgs e)
		{
			MoveSelected(startupList, storedList);
		}

		private static void MoveSelected(ListBox from, ListBox to)
		{
			if (from.SelectedItem != null) {
				to.Items.Add(from.SelectedItem);
				from.Items.Remove(from.SelectedItem);
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.startupScripts = ToCollection(startupList);
			Properties.Settings.Default.storedScripts = ToCollection(storedList);
			Properties.Settings.Default.Save();
		}

		private static StringCollection ToCollection(ListBox list)
		{
			StringCollection paths = new StringCollection();
			foreach (string path in list.Items) {
				paths.Add(path);
			}
			return paths;
		}
	}
}
