using System.Reflection;

namespace Common
{
    public class AssemblyInfoHelper
    {
        private Assembly assembly;
        public AssemblyInfoHelper()
        {
            // GetExecutingAssembly returns the assembly containing this class, not the assembly of
            // the calling program.
            assembly = Assembly.GetExecutingAssembly();
        }

        public AssemblyInfoHelper(Assembly assembly)
        {
            this.assembly = assembly;
        }

        public string Copyright
        {
            get
            {
                // Each property reads the first matching attribute directly, so the assembly must
                // carry that attribute.
                AssemblyCopyrightAttribute myAssemblyCopyrightAttribute = (AssemblyCopyrightAttribute)assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0];
                return myAssemblyCopyrightAttribute.Copyright;
            }
        }

        public string Title
        {
            get
            {
                AssemblyTitleAttribute myAssemblyTitleAttribute = (AssemblyTitleAttribute)assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0];
                return myAssemblyTitleAttribute.Title;
            }
        }

        public string Version
        {
            get
            {
                // This is the file version from AssemblyFileVersionAttribute, which can differ
                // from the assembly version.
                AssemblyFileVersionAttribute myAssemblyVersionAttribute = (AssemblyFileVersionAttribute)assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0];
                return myAssemblyVersionAttribute.Version;
            }
        }
    }
}
