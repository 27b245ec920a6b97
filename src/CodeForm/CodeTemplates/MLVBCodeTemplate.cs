/*
 * Builds the VB.NET source a code window starts with: Imports lines from the namespaces setting,
 * then class Tester whose Shared Sub Main takes one parameter per main value and calls each chosen
 * method, then the output lines. The browser those lines set is not declared here;
 * MLScriptRunner.Execute adds it to Tester as a Partial declaration.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using PelriRia.SharePoint.Explorer.Utilities;
using PelriRia.SharePoint.Explorer.Properties;

namespace PelriRia.SharePoint.Explorer.CodeForm.CodeTemplates
{
	/// <summary>
	/// The VB.NET skeleton. Lines break only where VB continues a statement by itself: after
	/// "(", "{", "," and "=".
	/// </summary>
	class MLVBCodeTemplate : MLBaseCodeTemplate
	{
		public override string GenerateTemplate()
		{
			StringBuilder template = new StringBuilder();
			foreach (string ns in Settings.Default.namespaces) {
				template.Append("Imports " + ns + "\r\n");
			}
			template.Append("\r\n");
			template.Append("Public Class Tester\r\n");
			// With two parameters a and b this becomes "Shared Sub Main(", then "a As T," and "b
			// As U" each on its own line, then ")".
			template.Append("\tShared Sub Main(");
			this.AddMainParameters(template);
			template.Append(")\r\n");
			this.GenerateMethodsCallTemplate(template);
			this.GenerateOutput(template);
			template.Append("\tEnd Sub\r\n");
			template.Append("End Class\r\n");
			return template.ToString();
		}

		protected override void GenerateOutput(StringBuilder template)
		{
			template.Append("\t\t' Output browser configuration\r\n");
			// Only ReturnValue is set; the other browser settings are left commented out.
			template.Append("\t\t'browser.Text = \"Browser window\"\r\n");
			template.Append("\t\t'browser.DisplayMode = PelriRia.SharePoint.Explorer.Utilities.ScriptRunner.DisplayMode.Expanded\r\n");
			template.Append("\t\t'browser.OpenInNewWindow = False\r\n");
			template.Append("\t\tbrowser.ReturnValue = Nothing\r\n");
		}

		protected override void AddMainParameter(StringBuilder template, ref bool firstParam, string paramName, object paramValue)
		{
			// firstParam is shared by reference across calls, so every parameter but the first is
			// preceded by a comma.
			if (!firstParam) {
				template.Append(",");
			}
			firstParam = false;
			Type paramType = MLUtils.GetPublicType(paramValue.GetType());
			if (paramValue is MethodInfo) {
				paramType = typeof(MethodInfo);
			}
			this.mainParams.Add(paramValue);
			// References are taken from the value's runtime type, not from the declared type.
			this.AddTypeReferences(paramValue.GetType());
			template.AppendFormat("\r\n\t\t{0} As {1}", paramName, MLUtils.GetTypeOutput(paramType));
		}

		/// <summary>
		/// VB passes a local ByRef by itself, so ref and out locals differ only in that an out
		/// local is declared without "= ".
		/// </summary>
		protected override void GenerateMethodCallTemplate(StringBuilder template, MLMethodParameter methParam)
		{
			MethodInfo methodInfo = methParam.MethodInfo;
			template.AppendFormat("\t\t' Calling method {0}\r\n", methodInfo.Name);
			List<ParameterNameAndType> paramList = this.AddMethodParameters(template, methodInfo.GetParameters());
			foreach (ParameterNameAndType paramTypeAndName in paramList) {
				// A non-out local ends in " = " so the user types its value after it; an out local
				// is declared without one.
				template.AppendFormat("\t\tDim {0} As {1}{2}\r\n", paramTypeAndName.Name, paramTypeAndName.TypeName, paramTypeAndName.IsOutParameter ? "" : " = ");
			}
			if (paramList.Count > 0) {
				template.Append("\r\n");
			}
			bool nonVoidIndent = false;
			if (methodInfo.ReturnType != typeof(void)) {
				// The call follows on the next line as the continuation of this "=". The counter
				// only moves for non-void methods, which gives value0, value1 and so on.
				template.AppendFormat("\t\tDim value{0} As {1} =\r\n", methodsParamCounter++, MLUtils.GetTypeOutput(MLUtils.GetPublicType(methodInfo.ReturnType)));
				nonVoidIndent = true;
			}
			if (methodInfo.IsPublic) {
				AddPublicMethod(template, methParam, methodInfo, paramList, nonVoidIndent);
			} else {
				AddNonPublicMethod(template, methParam, methodInfo, paramList, nonVoidIndent);
			}
			template.Append("\r\n");
		}

		protected override void AddNonPublicMethod(StringBuilder template, MLMethodParameter methParam, MethodInfo methodInfo, List<ParameterNameAndType> paramList, bool nonVoidIndent)
		{
			// The MethodInfo parameter is named by dropping the first three characters of
			// MainParamName. So "mo_list" gives "list.Invoke(mo_list, ...)", or Nothing as the
			// target for a static method.
			template.AppendFormat("\t\t{0}{1}{2}.Invoke({3}, ",
				nonVoidIndent ? "\t" : "",
				nonVoidIndent ? "CType(" : "",
				methParam.MainParamName.Substring("mo_".Length),
				methodInfo.IsStatic ? "Nothing" : methParam.MainParamName);
			// Arguments are packed in an Object array; with none, Nothing is passed.
			if (paramList.Count > 0) {
				template.Append("New Object() {");
				GetParameters(template, paramList, nonVoidIndent, true);
				template.Append("}");
			} else {
				template.Append("Nothing");
			}
			template.Append(")");
			// Invoke returns Object, so a result is converted with CType to the method's public
			// return type.
			if (nonVoidIndent) {
				template.AppendFormat(", {0})", MLUtils.GetTypeOutput(MLUtils.GetPublicType(methodInfo.ReturnType)));
			}
			template.Append("\r\n");
		}

		protected override void AddPublicMethod(StringBuilder template, MLMethodParameter methParam, MethodInfo methodInfo, List<ParameterNameAndType> paramList, bool nonVoidIndent)
		{
			// Static methods are called on the type name of ObjectValue's runtime type, and
			// instance methods on the main parameter.
			template.AppendFormat("\t\t{0}{1}.{2}(",
				nonVoidIndent ? "\t" : "",
				methodInfo.IsStatic ? MLUtils.GetTypeOutput(methParam.ObjectValue.GetType()) : methParam.MainParamName,
				methodInfo.Name);
			GetParameters(template, paramList, nonVoidIndent, false);
			template.Append(")\r\n");
		}

		protected override void GetParameters(StringBuilder template, List<ParameterNameAndType> paramList, bool nonVoidIndent, bool isInvoke)
		{
			for (int index = 0; index < paramList.Count; index++) {
				// Each argument starts a new line after "(" or a comma, for example "(", "a,", "b"
				// and then ")".
				template.AppendFormat("{0}\r\n\t\t\t{1}{2}", index > 0 ? "," : "", nonVoidIndent ? "\t" : "", paramList[index].Name);
			}
		}
	}
}
