/*
 * Describes one member rule by name, display title, member kind (field, property or method) and a
 * hidden flag. Name and Title are fixed at construction, while Type and Hidden can be changed
 * later through their setters.
 */
using System;

namespace PelriRia.SharePoint.Explorer.ObjectBrowser.TreeExpand
{
    class MLRuleProperty
    {
        public enum MLType { Field, Property, Method }

        private string name;
        public string Name
        {
            get { return name; }
        }
        private string title;
        public string Title
        {
            get { return title; }
        }

        private MLType type;
        public MLType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        private bool hidden;
        public bool Hidden
        {
            get
            {
                return hidden;
            }
            set
            {
                hidden = value;
            }
        }
        /// <summary>
        /// Defaults use empty strings rather than null, the Property kind and a visible rule.
        /// </summary>
        public MLRuleProperty()
        {
            name = string.Empty;
            title = string.Empty;
            type = MLType.Property;            
            hidden = false;
        }
        /// <summary>
        /// Arguments are stored as given, so a null name or title stays null.
        /// </summary>
        public MLRuleProperty(string name, string title, MLType type, bool hidden)
        {
            this.name = name;
            this.title = title;
            this.type = type;
            this.hidden = hidden;
        }
    }
}
