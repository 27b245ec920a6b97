using System.Collections.Specialized;

namespace PelriRia.SharePoint.Explorer.Utilities.ScriptRunner
{
	/// <summary>
	/// A script run's outcome: the browser the script filled, or the compiler's errors.
	/// </summary>
	public class MLExecutionResults
	{
		private MLBrowser returnedObjects;
		public MLBrowser ReturnedObjects
		{
			get { return returnedObjects; }
			set { returnedObjects = value; }
		}

		private StringCollection errorsCollection = new StringCollection();
		public StringCollection ErrorsCollection
		{
			get { return errorsCollection; }
			set { errorsCollection = value; }
		}
	}
}
