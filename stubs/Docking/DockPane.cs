// Part of a small working replacement of the docking library (stubs/Docking): see README.
using System.Collections.Generic;
using System.Drawing;

namespace PelriRia.SharePoint.Explorer.Docking
{
	/// <summary>
	/// A rectangle of the document area whose documents all fill it. Area is in units of
	/// DockPanel.Whole, so the panes follow the window's size and neighbours meet exactly.
	/// </summary>
	public class DockPane
	{
		private List<IDockContent> contents = new List<IDockContent>();
		private Rectangle area;

		public List<IDockContent> Contents
		{
			get { return contents; }
		}

		internal Rectangle Area
		{
			get { return area; }
			set { area = value; }
		}

		/// <summary>
		/// Cuts proportion of the area off on the alignment side and returns that part.
		/// </summary>
		internal Rectangle Split(DockAlignment alignment, double proportion)
		{
			Rectangle cut = area;
			Rectangle rest = area;
			if (alignment == DockAlignment.Left || alignment == DockAlignment.Right) {
				cut.Width = (int)(area.Width * proportion);
				rest.Width -= cut.Width;
				if (alignment == DockAlignment.Right) {
					cut.X = rest.Right;
				} else {
					rest.X = cut.Right;
				}
			} else {
				cut.Height = (int)(area.Height * proportion);
				rest.Height -= cut.Height;
				if (alignment == DockAlignment.Bottom) {
					cut.Y = rest.Bottom;
				} else {
					rest.Y = cut.Bottom;
				}
			}
			area = rest;
			return cut;
		}
	}
}
