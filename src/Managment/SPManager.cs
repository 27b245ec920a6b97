namespace PelriRia.SharePoint.Explorer.Managment
{
	/// <summary>
	/// The explorer's own entry on the Start Page, beside the farm; there is one instance.
	/// </summary>
	public class SPManager
	{
		private static SPManager instance = new SPManager();

		private SPManager()
		{
		}

		public static SPManager Instance
		{
			get { return instance; }
		}
	}
}
