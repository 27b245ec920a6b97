using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using Microsoft.CSharp;
using Microsoft.SharePoint.Administration;
using Microsoft.VisualBasic;
using PelriRia.SharePoint.Explorer.ObjectBrowser.TreeExpand;
using PelriRia.SharePoint.Explorer.Properties;

namespace PelriRia.SharePoint.Explorer.Utilities
{
	/// <summary>
	/// Helpers shared by the main window, the object browser and the code templates.
	/// </summary>
	public class MLUtils
	{
		private static List<MLRuleProperty> rules = new List<MLRuleProperty>();

		/// <summary>
		/// The display rules that AddRules read last.
		/// </summary>
		internal static List<MLRuleProperty> Rules
		{
			get { return rules; }
		}

		/// <summary>
		/// Reads rulesToDisplay anew, one rule a line: "name;title;kind;hidden", where kind is
		/// Field, Property or Method and hidden is true or false. A line of another shape, or
		/// whose kind or hidden does not parse, is passed over.
		/// </summary>
		public static void AddRules()
		{
			rules.Clear();
			foreach (string line in Settings.Default.rulesToDisplay)
			{
				string[] parts = line.Split(';');
				MLRuleProperty.MLType kind;
				bool hidden;
				if (parts.Length == 4 && Enum.TryParse(parts[2].Trim(), true, out kind) && bool.TryParse(parts[3].Trim(), out hidden))
				{
					rules.Add(new MLRuleProperty(parts[0].Trim(), parts[1].Trim(), kind, hidden));
				}
			}
		}

		/// <summary>
		/// The program's folder, ending in a backslash.
		/// </summary>
		public static string GetRoot()
		{
			return Path.GetDirectoryName(typeof(MLUtils).Assembly.Location) + "\\";
		}

		public static CodeLanguage GetCodeLanguage(string path)
		{
			if (path.EndsWith(Resources.VBNetExtention))
			{
				return CodeLanguage.VBNet;
			}
			return CodeLanguage.CSharp;
		}

		/// <summary>
		/// A missing file throws FileNotFoundException, whose message starts "Could not find file".
		/// </summary>
		public static string LoadCode(string path)
		{
			return File.ReadAllText(path);
		}

		/// <summary>
		/// The type's name as a script in the CodeLanguage setting writes it.
		/// </summary>
		public static string GetTypeOutput(Type type)
		{
			CodeDomProvider provider;
			if (Settings.Default.CodeLanguage == "VBNet")
			{
				provider = new VBCodeProvider();
			}
			else
			{
				provider = new CSharpCodeProvider();
			}
			return provider.GetTypeOutput(new CodeTypeReference(type));
		}

		/// <summary>
		/// The type a script can name: the type itself when it is public, else its nearest public
		/// base type.
		/// </summary>
		public static Type GetPublicType(Type type)
		{
			while (!(type.IsPublic || type.IsNestedPublic) && type.BaseType != null)
			{
				type = type.BaseType;
			}
			return type;
		}

		/// <summary>
		/// The full path of the Microsoft.SharePoint.dll that the program has loaded.
		/// </summary>
		public static string GetSharePointDLLPath()
		{
			return typeof(SPFarm).Assembly.Location;
		}
	}
}
