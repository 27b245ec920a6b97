/*
 * Opens a compiled HTML Help topic in a .chm file that sits beside an assembly, chosen by the
 * current UI language. ShowTopic builds the file path, picks an owner window handle, and then
 * calls the native HtmlHelp entry point with the topic number as a context ID.
 */
using System;
using System.Runtime.InteropServices;

using System.Reflection;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Windows.Forms;

namespace PelriRia.SharePoint.Explorer.Information
{
    internal class MLHtmlHelper
    {
        [DllImport("hhctrl.ocx", CharSet = CharSet.Auto)]
        public static extern int HtmlHelp(
            HandleRef hwndCaller,
            [MarshalAs(UnmanagedType.LPTStr)] string pszFile,
            int uCommand,
            int dwData);

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetActiveWindow();

        public static void ShowTopic(object parent, string prefix, int topicIndex)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // The help file is looked up in the folder of the assembly that defines the parent's
            // type, or of this assembly when parent is null.
            Assembly callerAssembly = parent != null ? parent.GetType().Module.Assembly : Assembly.GetExecutingAssembly();
            string dir_path = Path.GetDirectoryName(callerAssembly.Location);
            string code = culture.TwoLetterISOLanguageName;
            // Any UI language other than English or Russian falls back to English, so only .en and
            // .ru help files are expected.
            if (code != "en" && code != "ru")
            {
                code = "en";
            }
            // Example: prefix "Explorer" under de-DE gives "<assembly folder>\Explorer.en.chm".
            string path = string.Format("{0}\\{1}.{2}.chm", dir_path, prefix, code);
            Control ctrl = null;
            if (parent != null)
            {
                if (parent is Control)
                {
                    ctrl = (Control)parent;
                }
            }

            HandleRef hParent;
            if (ctrl != null)
            {
                // Reading Handle creates the control's window handle if it does not exist yet, and
                // HandleRef keeps the control alive for the native call.
                hParent = new HandleRef(ctrl, ctrl.Handle);
            }
            else
            {
                // A null or non-Control parent falls back to the calling thread's active window as
                // the help window's owner.
                hParent = new HandleRef(null, GetActiveWindow());
            }
            // With this command, HtmlHelp treats topicIndex as a numeric context ID that the .chm
            // maps to a topic.
            const int HH_HELP_CONTEXT = 15;
            MLHtmlHelper.HtmlHelp(hParent, path, HH_HELP_CONTEXT, topicIndex);
        }

    }
}
