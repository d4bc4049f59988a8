/*
 * Loads a tournament factory from the assembly file named by a module, using reflection.
 * GetFactory gives null for a null module; otherwise the module kind picks the file. A common
 * assembly is looked up by its first file name in the directory holding this core assembly, and an
 * assembly module uses its first file path. The file is loaded with Assembly.LoadFrom and its
 * types are scanned for the first one assignable to the requested factory type. That type is then
 * instantiated by its full name. A missing file, an unhandled module kind or no matching type
 * gives null.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    using System.IO;
    using System.Reflection;
    using ZENTALIO.Core.Project;

    public class ActionActivator
    {
        public static ITournamentFactory GetFactory(Project.Module module, Type factoryType)
        {
            ITournamentFactory result = null;
            if (module != null)
            {
                result = createTournamentFactory(module, factoryType);
            }
            return result;
        }

        public static string GetAssembliesDirectoryPath()
        {
            // Directory of the file this class was loaded from; CommonAssembly modules are
            // resolved relative to it.
            return Path.GetDirectoryName(typeof(ActionActivator).Assembly.Location);
        }

        private static ITournamentFactory createTournamentFactory(Project.Module module, Type factoryType)
        {
            ITournamentFactory result = null;
            string fileName;
            // Any other module kind matches no case and leaves the result null.
            switch (module.Kind)
            {
                case ModuleKindEnum.CommonAssembly:
                    {
                        fileName = Path.Combine(GetAssembliesDirectoryPath(), module.GetFirstFileName());
                        result = createTournamentFactoryFromAssembly(fileName, factoryType);
                        break;
                    }
                case ModuleKindEnum.Assembly:
                    {
                        fileName = module.GetFirstFilePath();
                        result = createTournamentFactoryFromAssembly(fileName, factoryType);
                        break;
                    }
            }
            return result;
        }

        private static ITournamentFactory createTournamentFactoryFromAssembly(string assemblyFile, Type factoryType)
        {
            if (File.Exists(assemblyFile))
            {
                Assembly assembly = Assembly.LoadFrom(assemblyFile);
                ITournamentFactory factory = getTournamentFactoryFromAssembly(assembly, factoryType);
                return factory;
            }
            return null;
        }

        private static ITournamentFactory getTournamentFactoryFromAssembly(Assembly assembly, Type factoryType)
        {
            ITournamentFactory result = null;
            if (assembly != null)
            {
                Type type = null;
                // The first assignable type in GetTypes order wins. factoryType itself also
                // matches if this assembly declares it, since a type is assignable from itself.
                foreach (Type current in assembly.GetTypes())
                {
                    if (factoryType.IsAssignableFrom(current))
                    {
                        type = current;
                        break;
                    }
                }
                if (type != null)
                {
                    // CreateInstance(string) builds the object through a parameterless
                    // constructor. The as-cast gives null if the object does not implement
                    // ITournamentFactory, even though its type matched factoryType.
                    result = (assembly.CreateInstance(type.FullName) as ITournamentFactory);
                }
            }
            return result;
        }
    }
}
