namespace PelriRia.SharePoint.Explorer.Utilities.ScriptRunner
{
	/// <summary>
	/// What a script returns and how its result opens; the script sets it through its static
	/// "browser".
	/// </summary>
	public class MLBrowser
	{
		private object returnValue;
		public object ReturnValue
		{
			get { return returnValue; }
			set { returnValue = value; }
		}

		private DisplayMode displayMode = DisplayMode.Default;
		public DisplayMode DisplayMode
		{
			get { return displayMode; }
			set { displayMode = value; }
		}

		private string text = null;
		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		private bool openInNewWindow = true;
		public bool OpenInNewWindow
		{
			get { return openInNewWindow; }
			set { openInNewWindow = value; }
		}
	}
}
