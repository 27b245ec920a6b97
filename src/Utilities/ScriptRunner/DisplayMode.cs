namespace PelriRia.SharePoint.Explorer.Utilities.ScriptRunner
{
	/// <summary>
	/// How a script's result opens: as it comes, with its roots expanded, or as one root even when
	/// it is an array.
	/// </summary>
	public enum DisplayMode
	{
		Default,
		Expanded,
		StringValues
	}
}
