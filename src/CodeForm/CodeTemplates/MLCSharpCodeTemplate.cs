/*
 * Emits a C# console-style script: using lines from settings, a Tester class whose Main takes the
 * explored objects as parameters, one block per method parameter that declares argument locals and
 * calls the method, then a browser output section. Public methods are called directly on the mo_
 * object or its type; other methods are called through MethodInfo.Invoke on the MethodInfo
 * parameter. Names of arguments and results come from the shared value counter, so they never
 * collide within one template object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using PelriRia.SharePoint.Explorer.Utilities;
using PelriRia.SharePoint.Explorer.Properties;

namespace PelriRia.SharePoint.Explorer.CodeForm.CodeTemplates
{
    class MLCSharpCodeTemplate : MLBaseCodeTemplate
    {

        /// <summary>
        /// Main parameters are written before the method calls because the calls use the mo_ names
        /// assigned while parameters are added.
        /// </summary>
        public override string GenerateTemplate()
        {
            StringBuilder template = new StringBuilder();

            ////Add namespaces
            foreach (string ns in Settings.Default.namespaces)
            {
                template.Append("using " + ns + ";\r\n");
            }

            //Generate class and main method
            template.Append("\r\n");
            template.Append("public class Tester\r\n");
            template.Append("{\r\n");
            // Each main parameter lands on its own line between this opening parenthesis and the
            // closing one below.
            template.Append("\tstatic void Main(\r\n");

            ////Add main parameters
            this.AddMainParameters(template);

            template.Append("\t\t)\r\n");
            template.Append("\t{\r");

            ////Generate invoked methods
            this.GenerateMethodsCallTemplate(template);

            template.Append("\n\t\t");
            //Browser configuration
            this.GenerateOutput(template);

            template.Append("\n\t}\r\n"); //End of Main method
            template.Append("}\r\n"); //End of class definition

            return template.ToString();
        }

        /// <summary>
        /// Emits commented sample settings plus an assignment of a null ReturnValue.
        /// </summary>
        protected override void GenerateOutput(StringBuilder template)
        {
            template.Append("\n\t\t");
            template.Append("\n\t\t// Output browser configuration");
            template.Append("\n\t\t//browser.Text = \"Browser window\";");
            template.Append("\n\t\t//browser.DisplayMode = PelriRia.SharePoint.Explorer.Utilities.ScriptRunner.DisplayMode.Expanded;");
            template.Append("\n\t\t//browser.OpenInNewWindow = false;");           
            template.Append("\n\t\tbrowser.ReturnValue = null;");
        }

        protected override void GenerateMethodCallTemplate(StringBuilder template, MLMethodParameter methParam)
        {
            MethodInfo methodInfo = methParam.MethodInfo;
            ParameterInfo[] parameters = methodInfo.GetParameters();

            template.AppendFormat("\t\t// Calling method {0}\r\n", methodInfo.Name);
            // Argument locals take counter values before the result local, e.g. value1 and value2
            // for arguments, then value3 for the result.
            List<ParameterNameAndType> paramList = this.AddMethodParameters(template, parameters);

            //Declare parameters in template
            foreach (ParameterNameAndType paramTypeAndName in paramList)
            {
                // Out locals of a public call are declared without an initializer; all others, an
                // out local that Invoke's object array reads among them, end with " = " and no
                // value, leaving the user to fill it in before the script compiles.
                template.AppendFormat("\t\t{0} {1}{2};\r\n", paramTypeAndName.TypeName, paramTypeAndName.Name, paramTypeAndName.IsOutParameter && methodInfo.IsPublic ? "" : " = ");
            }
            if (paramList.Count > 0)
            {
                template.Append("\t\t\r\n");
            }
            bool nonVoidIndent = false;
            // A non-void call gets a result local whose declaration ends with " = ", so the call
            // on the next line completes the statement; nonVoidIndent indents that call one extra
            // tab.
            if (methodInfo.ReturnType != typeof(void))
            {
                template.AppendFormat("\t\t{0} {1} = \r\n",
                    MLUtils.GetTypeOutput(MLUtils.GetPublicType(methodInfo.ReturnType)),
                    string.Format("value{0}", methodsParamCounter++));
                nonVoidIndent = true;
            }

            // Public methods are called directly; any other method goes through reflection,
            // because the generated script cannot call it by name.
            if (methodInfo.IsPublic)
                AddPublicMethod(template, methParam, methodInfo, paramList, nonVoidIndent);
            else
                AddNonPublicMethod(template, methParam, methodInfo, paramList, nonVoidIndent);

            template.Append("\t\t\r");
        }

        protected override void AddNonPublicMethod(StringBuilder template, MLMethodParameter methParam, MethodInfo methodInfo, List<ParameterNameAndType> paramList, bool nonVoidIndent)
        {
            string objectValue = string.Empty;
            string typeConversion = string.Empty;
            // An instance method is invoked on the mo_ object; a static one is invoked with a null
            // target.
            if (!methodInfo.IsStatic)
                objectValue = methParam.MainParamName;
            else
                objectValue = "null";

            // Invoke returns object, so a non-void result is cast to the declared result type.
            if (nonVoidIndent)
                typeConversion = "(" + MLUtils.GetTypeOutput(MLUtils.GetPublicType(methodInfo.ReturnType)) + ")";

            // For key "Save" with a private int method taking one argument, this writes
            // "\t\t\t(int)Save.Invoke(mo_Save, new object[]{" followed by the argument lines and
            // "});". Removing the "mo_" prefix gives back the key, which is the name of the
            // MethodInfo parameter.
            template.AppendFormat("\t\t{0}{1}{2}.Invoke({3}, ",
                nonVoidIndent ? "\t" : "",
                typeConversion,
                methParam.MainParamName.Substring("mo_".Length),
                objectValue);
            if (paramList.Count > 0)
            {
                template.Append("new object[]{");
                GetParameters(template, paramList, nonVoidIndent, true);
                template.Append("}");
            }
            else
            {
                // With no arguments, Invoke receives null instead of an empty array.
                template.Append("null");
            }
            template.Append(");\r\n");
        }

        protected override void AddPublicMethod(StringBuilder template, MLMethodParameter methParam, MethodInfo methodInfo, List<ParameterNameAndType> paramList, bool nonVoidIndent)
        {
            string objectValue = string.Empty;
            if (!methodInfo.IsStatic)
            {
                objectValue = methParam.MainParamName;
            }
            else
            {
                // A static public method is called through the runtime type of the target object
                // rather than through the object itself.
                objectValue = MLUtils.GetTypeOutput(methParam.ObjectValue.GetType());
            }

            template.AppendFormat("\t\t{0}{1}.{2}(",
                nonVoidIndent ? "\t" : "",
                objectValue,
                methodInfo.Name);

            GetParameters(template, paramList, nonVoidIndent, false);
            template.Append(");\r\n");
        }

        protected override void GetParameters(StringBuilder template, List<ParameterNameAndType> paramList, bool nonVoidIndent, bool isInvoke)
        {
            if (paramList.Count > 0)
            {
                // Every argument goes on its own line, three tabs deep, plus one tab when the call
                // follows a result declaration.
                template.AppendFormat("\r\n\t\t\t{0}", nonVoidIndent ? "\t" : "");
                int paramCounter = 0;
                foreach (ParameterNameAndType paramTypeAndName in paramList)
                {

                    if (paramCounter > 0)
                    {
                        template.AppendFormat(",\r\n\t\t\t{0}",
                            nonVoidIndent ? "\t" : "");
                    }
                    // Only direct calls get ref or out; Invoke takes a plain object array, which
                    // cannot carry these keywords.
                    if (!isInvoke)
                    {
                        if (paramTypeAndName.IsRefParameter)
                        {
                            template.Append("ref ");
                        }
                        else if (paramTypeAndName.IsOutParameter)
                        {
                            template.Append("out ");
                        }
                    }

                    template.Append(paramTypeAndName.Name);
                    paramCounter++;
                }
            }
        }

        protected override void AddMainParameter(StringBuilder template, ref bool firstParam, string paramName, object paramValue)
        {
            template.Append("\t\t");
            // The first parameter line is prefixed with a space and each later one with a comma,
            // giving lines such as " SPWeb mo_Update" then ",MethodInfo Update".
            if (firstParam)
            {
                template.Append(" ");
                firstParam = false;
            }
            else
            {
                template.Append(",");
            }

            Type paramType = MLUtils.GetPublicType(paramValue.GetType());

            // A MethodInfo value is always declared as MethodInfo, whatever its runtime type maps
            // to.
            if (paramValue is MethodInfo)
            {
                paramType = typeof(MethodInfo);
            }

            // Values are stored in declaration order, matching the position of each parameter in
            // Main.
            this.mainParams.Add(paramValue);
            // References are gathered from the runtime type of the value, not from the declared
            // type.
            this.AddTypeReferences(paramValue.GetType());


            template.Append(MLUtils.GetTypeOutput(paramType)
                + " " + paramName + "\r\n");
        }
    }
}
