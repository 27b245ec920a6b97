/*
 * Bundles an object instance with a declaring type, the instance's runtime type name and two
 * flags. Both constructors route through Initialize, which derives ClassName from the instance.
 * The two-argument constructor leaves Syntetic false, and PersistedObjectRole is only changed
 * through its setter.
 */
using System;

namespace PelriRia.SharePoint.Explorer.ObjectBrowser
{
    class MLTreeTag
    {
        /// <summary>
        /// Stays null when the constructor receives a null type, because Initialize only assigns a
        /// non-null one.
        /// </summary>
        private Type objectDeclaringType;
        public Type ObjectDeclaringType
        {
            get { return objectDeclaringType; }
            set { objectDeclaringType = value; }
        }

        /// <summary>
        /// Full runtime type name of the instance, for example "System.String"; it stays null for a
        /// null instance and can differ from ObjectDeclaringType.
        /// </summary>
        private string className;
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }

        private object objInstance = null;
        public object ObjInstance
        {
            get { return objInstance; }
            set { objInstance = value; }
        }

        private bool persistedObjectRole = false;
        public bool PersistedObjectRole
        {
            get { return persistedObjectRole; }
            set { persistedObjectRole = value; }
        }

        private bool syntetic = false;
        public bool Syntetic
        {
            get { return syntetic; }
            set { syntetic = value; }
        }

        public MLTreeTag(object objInstance, Type objectDeclaringType)
        {
            this.Initialize(objInstance, objectDeclaringType, false);
        }

        public MLTreeTag(object objInstance, Type objectDeclaringType, bool syntetic)
        {
            this.Initialize(objInstance, objectDeclaringType, syntetic);
        }

        private void Initialize(object objInstance, Type objectDeclaringType, bool syntetic)
        {
            if (objInstance != null)
            {
                // GetType returns the runtime type, so a derived instance reports its own class
                // name, not the declared type's.
                this.className = objInstance.GetType().ToString();
            }
            if (objectDeclaringType != null)
            {
                this.objectDeclaringType = objectDeclaringType;
            }
            this.objInstance = objInstance;
            this.syntetic = syntetic;
        }
    }
}
