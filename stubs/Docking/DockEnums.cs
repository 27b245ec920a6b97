// Part of a small working replacement of the docking library (stubs/Docking): see README.
namespace PelriRia.SharePoint.Explorer.Docking
{
	public enum DocumentStyle
	{
		DockingMdi,
		SystemMdi
	}

	public enum DockAlignment
	{
		Left,
		Right,
		Top,
		Bottom
	}
}
