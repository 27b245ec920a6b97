// Stand-in for SharePoint's server API (Microsoft.SharePoint.dll), which can't be had here: only the
// farm of this machine, as far as the explorer calls it.
using System;

namespace Microsoft.SharePoint.Administration
{
    /// <summary>
    /// The farm this machine belongs to: one plain object named after the machine.
    /// </summary>
    public class SPFarm
    {
        private static SPFarm local = new SPFarm(Environment.MachineName);

        private string name;

        private SPFarm(string name)
        {
            this.name = name;
        }

        public static SPFarm Local
        {
            get { return local; }
        }

        public string Name
        {
            get { return name; }
        }

        public override string ToString()
        {
            return name;
        }
    }
}
