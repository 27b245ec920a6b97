// Part of a small working replacement of the docking library (stubs/Docking): see README.
using System.Collections.Generic;

namespace PelriRia.SharePoint.Explorer.Docking
{
	public class DockPane
	{
		private List<IDockContent> contents = new List<IDockContent>();

		public List<IDockContent> Contents
		{
			get { return contents; }
		}
	}
}
