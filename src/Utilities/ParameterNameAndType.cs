namespace PelriRia.SharePoint.Explorer.Utilities
{
	/// <summary>
	/// A local that a generated method call passes: its name, its type as the script writes it,
	/// and whether it is passed out or by reference.
	/// </summary>
	public class ParameterNameAndType
	{
		private string name;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		private string typeName;
		public string TypeName
		{
			get { return typeName; }
			set { typeName = value; }
		}

		private bool isOutParameter = false;
		public bool IsOutParameter
		{
			get { return isOutParameter; }
			set { isOutParameter = value; }
		}

		private bool isRefParameter = false;
		public bool IsRefParameter
		{
			get { return isRefParameter; }
			set { isRefParameter = value; }
		}
	}
}
