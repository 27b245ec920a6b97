/*
 * Carries one docked content item to event handlers, exposing it read-only through Content after
 * construction.
 */
using System;

namespace PelriRia.SharePoint.Explorer.Docking
{
    public class DockContentEventArgs : EventArgs
    {
        private IDockContent m_content;

        public DockContentEventArgs(IDockContent content)
        {
            m_content = content;
        }

        public IDockContent Content
        {
            get { return m_content; }
        }
    }
}
