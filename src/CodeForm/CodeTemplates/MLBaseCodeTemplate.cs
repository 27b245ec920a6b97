/*
 * Builds the parts of a generated script that do not depend on the output language: the Main
 * parameters, the type references and the local declarations for method arguments.
 * AddMainParameters turns each entry of ParametersObject into one or two Main parameters, and
 * records each value in mainParams. GenerateMethodsCallTemplate then emits one call per method
 * parameter and relies on the MainParamName that AddMainParameters assigned, so it must run
 * second. Subclasses supply the actual text through the virtual hooks, and all generated locals
 * share one counter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using PelriRia.SharePoint.Explorer.Utilities;
using System.Reflection;

namespace PelriRia.SharePoint.Explorer.CodeForm.CodeTemplates
{
    public abstract class MLBaseCodeTemplate
    {
        /// <summary>
        /// Keys become Main parameter names; values are either an MLMethodParameter or a plain
        /// object, and null values produce nothing.
        /// </summary>
        protected Dictionary<string, object> parametersObject;
        /// <summary>
        /// Rebuilt by each AddMainParameters call; the subclass hook appends values in the same
        /// order as their parameters are declared.
        /// </summary>
        protected List<Object> mainParams;
        /// <summary>
        /// Created on first use by AddTypeReferences if nothing was assigned through References.
        /// </summary>
        protected StringCollection references;
        /// <summary>
        /// Types already walked, so each type adds its references only once per template object.
        /// </summary>
        private List<Type> referencedTypes = new List<Type>();
        public abstract string GenerateTemplate();

        public Dictionary<string, object> ParametersObject
        {
            get { return parametersObject; }
            set { parametersObject = value; }
        }


        public StringCollection References
        {
            get { return references; }
            set { references = value; }
        }

        public List<object> MainParameters
        {
            get
            {
                return mainParams;
            }
            set
            {
                mainParams = value;
            }
        }

        protected virtual void GenerateOutput(StringBuilder template)
        {
        }

        protected void AddTypeReferences(Type parameterType)
        {
            // A type is walked once: one whose base takes the type itself as a generic argument
            // would otherwise lead back to it without end.
            if (referencedTypes.Contains(parameterType))
            {
                return;
            }
            referencedTypes.Add(parameterType);

            // Module.Name is the bare file name checked against the settings list;
            // FullyQualifiedName is the full path that gets stored.
            string paramName = parameterType.Module.Name;
            string paramPath = parameterType.Module.FullyQualifiedName;

            if (references == null)
            {
                references = new StringCollection();
            }
            // A module named in the settings references list is never added, and a path already
            // present is not added twice.
            if (!Properties.Settings.Default.references.Contains(paramName) &&
                !references.Contains(paramPath))
            {
                references.Add(paramPath);
            }

            // Climbs the base chain until a type with no base type, adding each ancestor's module.
            if (parameterType.BaseType != null)
            {
                this.AddTypeReferences(parameterType.BaseType);
            }

            // For List<T>, the modules of both List and T are added.
            if (parameterType.IsGenericType)
                foreach (Type t in parameterType.GetGenericArguments())
                    this.AddTypeReferences(t);
        }

        protected void AddMainParameters(StringBuilder template)
        {
            ////Add main parameters
            Boolean firstParam = true;

            // With no ParametersObject, mainParams keeps whatever it held before.
            if(ParametersObject != null)
            {
                mainParams = new List<object>();

                foreach (KeyValuePair<string,object> param in ParametersObject)
                {
                    object paramValue = param.Value;

                    if (paramValue is MLMethodParameter)
                    {
                        MLMethodParameter methParam = paramValue as MLMethodParameter;

                        // A method parameter without a target object is dropped here and is also
                        // skipped by GenerateMethodsCallTemplate, so no call refers to an
                        // undeclared parameter.
                        if (methParam.ObjectValue != null)
                        {
                            // For key "Update", the target object is declared as mo_Update and its
                            // MethodInfo as Update; the call templates read MainParamName back
                            // later.
                            methParam.MainParamName = string.Format("mo_{0}", param.Key);
                            AddMainParameter(template, ref firstParam, methParam.MainParamName, methParam.ObjectValue);
                            AddMainParameter(template, ref firstParam, param.Key, methParam.MethodInfo);
                        }
                    }
                    else if (paramValue != null)
                    {
                        this.AddMainParameter(template, ref firstParam, param.Key, paramValue);
                    }
                }
            }
        }

        /// <summary>
        /// firstParam is passed by reference so an implementation can clear it after the first
        /// parameter and separate the rest.
        /// </summary>
        protected virtual void AddMainParameter(StringBuilder template, ref bool firstParam, string paramName, object paramValue)
        {
        }

        /// <summary>
        /// Uses the same filter as AddMainParameters, so it must follow that call for MainParamName
        /// to be set.
        /// </summary>
        protected void GenerateMethodsCallTemplate(StringBuilder template)
        {
            if (ParametersObject != null)
            {
                foreach (string key in ParametersObject.Keys)
                {
                    Object paramValue = ParametersObject[key];

                    if (paramValue is MLMethodParameter)
                    {
                        MLMethodParameter methParam = paramValue as MLMethodParameter;

                        if (methParam.ObjectValue != null)
                        {
                            this.GenerateMethodCallTemplate(template, methParam);
                        }
                    }
                }
            }
        }

        protected virtual void GenerateMethodCallTemplate(StringBuilder template, MLMethodParameter methParam)
        {
        }

        /// <summary>
        /// Shared by every generated local and never reset here, so names stay unique across all
        /// calls and continue across later GenerateTemplate runs on the same object.
        /// </summary>
        protected int methodsParamCounter = 1;

        protected virtual void AddNonPublicMethod(StringBuilder template, MLMethodParameter methParam, MethodInfo methodInfo, List<ParameterNameAndType> paramList, bool nonVoidIndent)
        {
        }
        protected virtual void AddPublicMethod(StringBuilder template, MLMethodParameter methParam, MethodInfo methodInfo, List<ParameterNameAndType> paramList, bool nonVoidIndent)
        {
        }

        protected List<ParameterNameAndType> AddMethodParameters(StringBuilder template, ParameterInfo[] parameters)
        {
            //Declare variables for each parameter
            List<ParameterNameAndType> paramList = new List<ParameterNameAndType>();
            foreach (ParameterInfo paramInfo in parameters)
            {
                ParameterNameAndType paramTypeAndName = new ParameterNameAndType();
                // With the counter at 1, a two-parameter method gets value1 and value2 and leaves
                // the counter at 3.
                paramTypeAndName.Name = string.Format("value{0}", methodsParamCounter++);
                Type paramType = paramInfo.ParameterType;
                // A ref int parameter reports int& as its type; GetElementType yields int, and
                // IsOut tells out from ref.
                if (paramType.IsByRef)
                {
                    paramType = paramType.GetElementType();
                    if (paramInfo.IsOut)
                    {
                        paramTypeAndName.IsOutParameter = true;
                    }
                    else
                    {
                        paramTypeAndName.IsRefParameter = true;
                    }
                }
                paramTypeAndName.TypeName = MLUtils.GetTypeOutput(paramType);
                paramList.Add(paramTypeAndName);
            }

            return paramList;
        }

        protected virtual void GetParameters(StringBuilder template, List<ParameterNameAndType> paramList, bool nonVoidIndent, bool isInvoke)
        {
        }
    }
}
