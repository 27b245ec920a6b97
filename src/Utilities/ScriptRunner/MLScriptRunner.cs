using System;
using System.Collections.Specialized;

namespace PelriRia.SharePoint.Explorer.Utilities.ScriptRunner
{
	/// <summary>
	/// Compiles a script in memory and runs its Tester.Main.
	/// </summary>
	public class MLScriptRunner
	{
		public static MLExecutionResults Execute(string code, object[] parameters, StringCollection references, CodeLanguage language)
		{
			throw new NotImplementedException();
		}
	}
}
