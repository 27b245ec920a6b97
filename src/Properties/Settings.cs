using System.Configuration;

namespace PelriRia.SharePoint.Explorer.Properties
{
	/// <summary>
	/// Mono's settings provider writes each setting from the text it last serialized: nothing for
	/// a default value, the old items for a list changed in place. Assigning each value again
	/// makes it serialize what it holds now.
	/// </summary>
	internal sealed partial class Settings
	{
		public override void Save()
		{
			foreach (SettingsPropertyValue value in PropertyValues)
			{
				value.PropertyValue = value.PropertyValue;
			}
			base.Save();
		}
	}
}
