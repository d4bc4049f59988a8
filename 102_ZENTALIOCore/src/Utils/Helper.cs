using System.Reflection;

namespace ZENTALIO.Core.Utils
{
    public static class Helper
    {
        /// <summary>
        /// Version of the running program, or of this library when no program assembly is known.
        /// </summary>
        public static string GetApplicationVersion()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(Helper).Assembly;
            return assembly.GetName().Version.ToString();
        }
    }
}
