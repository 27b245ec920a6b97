using System.Collections.Generic;
using System.ComponentModel;
using PelriRia.SharePoint.Explorer.Docking;

namespace PelriRia.SharePoint.Explorer.ObjectBrowser
{
	public partial class MLObjectBrowser : DockContent
	{
		private object[] browsedObjects;
		private BackgroundWorker asyncWorker;

		public object[] BrowsedObjects
		{
			get { return browsedObjects; }
			set { browsedObjects = value; }
		}

		public BackgroundWorker AsyncWorker
		{
			get { return asyncWorker; }
		}

		public bool IsRunning
		{
			get { return false; }
		}

		public Dictionary<string, object> GetCheckedObjects()
		{
			return new Dictionary<string, object>();
		}

		public void UncheckAll()
		{
		}

		/// <summary>
		/// Expands every root node, reading its members.
		/// </summary>
		public void ExpandRoots()
		{
		}
	}
}
