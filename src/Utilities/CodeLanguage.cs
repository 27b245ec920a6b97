/*
 * The languages a script can be generated and compiled in.
 */
namespace PelriRia.SharePoint.Explorer.Utilities
{
	public enum CodeLanguage
	{
		CSharp,
		VBNet
	}
}
