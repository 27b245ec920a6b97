using System.Collections.Generic;
using PelriRia.SharePoint.Explorer.Docking;
using PelriRia.SharePoint.Explorer.Utilities;

namespace PelriRia.SharePoint.Explorer.CodeForm
{
	public partial class MLCodeForm : DockContent
	{
		private CodeLanguage codeLanguage;
		private Dictionary<string, object> parametersObject;
		private MLMainForm mainForm;

		public CodeLanguage CodeLanguage
		{
			get { return codeLanguage; }
			set { codeLanguage = value; }
		}

		public Dictionary<string, object> ParametersObject
		{
			get { return parametersObject; }
			set { parametersObject = value; }
		}

		public MLMainForm MainForm
		{
			get { return mainForm; }
			set { mainForm = value; }
		}
	}
}
