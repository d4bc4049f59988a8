/*
 * Gives static access to the running application object and the services it holds, by casting the
 * shared Common.Application.Instance to this program's own types, and turns short file names into
 * full paths in the folder of the executing assembly.
 */
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using ZENTALIO.Forms;
using ZENTALIO.Classes;
using Common;

namespace ZENTALIO
{
    public static class Engine
    {
        public static ZENTALIO.Classes.Application Application
        {
            get { return (ZENTALIO.Classes.Application) Common.Application.Instance; }
        }
        public static ZENTALIO.Forms.FormsManager Forms
        {
            // Each service accessor reads Application again on every call, so it reflects whatever
            // instance is current; a non-null object of another type makes the cast throw
            // InvalidCastException.
            get { return (ZENTALIO.Forms.FormsManager) ((Common.CustomApplication) Application).FormsManager; }
        }
        public static ZENTALIO.Classes.Registry Registry
        {
            get { return (ZENTALIO.Classes.Registry) ((Common.CustomApplication) Application).Registry; }
        }
        public static ZENTALIO.Forms.HelpProviderFactory HelpProviderFactory
        {
            get { return (ZENTALIO.Forms.HelpProviderFactory) ((Common.CustomApplication) Application).HelpProviderFactory; }
        }

        public static string GetAssemblyLocation()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        public static string ResolveApplicationFile(string shortFileName)
        {
            // Example: for an assembly in folder Bin, "ZENTALIO.en.chm" gives Bin\ZENTALIO.en.chm;
            // a rooted shortFileName makes Path.Combine return it unchanged.
            return Path.Combine(GetAssemblyLocation(), shortFileName);
        }

    }
}
