// Part of a small working replacement of the docking library (stubs/Docking): see README.
namespace PelriRia.SharePoint.Explorer.Docking
{
	public interface IDockContent
	{
		DockContentHandler DockHandler { get; }
	}
}
