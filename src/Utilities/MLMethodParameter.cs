using System.Reflection;

namespace PelriRia.SharePoint.Explorer.Utilities
{
	/// <summary>
	/// A checked method node: the object the method belongs to and the method. The code template
	/// sets MainParamName to the Main parameter that holds the object.
	/// </summary>
	public class MLMethodParameter
	{
		private object objectValue;
		public object ObjectValue
		{
			get { return objectValue; }
			set { objectValue = value; }
		}

		private MethodInfo methodInfo;
		public MethodInfo MethodInfo
		{
			get { return methodInfo; }
			set { methodInfo = value; }
		}

		private string mainParamName;
		public string MainParamName
		{
			get { return mainParamName; }
			set { mainParamName = value; }
		}

		public MLMethodParameter(object objectValue, MethodInfo methodInfo)
		{
			this.objectValue = objectValue;
			this.methodInfo = methodInfo;
		}
	}
}
