using ZENTALIO.Core.Action;
using Res = ZENTALIO.Core.Properties.Resources;

namespace ZENTALIO.Core.Project
{
    public class ModuleFiles : TournamentContainer<ModuleFile>
    {
        /// <summary>
        /// Добавляет в коллекцию объект, представляющий сборку.
        /// </summary>
        /// <returns></returns>
        public ModuleFileAssembly AddAssembly()
        {
            // The cast relies on Add creating an instance of exactly the requested type. The same
            // holds in AddCode.
            ModuleFileAssembly item = (ModuleFileAssembly)Add(typeof(ModuleFileAssembly));
            return item;
        }

        /// <summary>
        /// Добавляет в коллекцию объект, представляющий файл кода.
        /// </summary>
        public ModuleFileCode AddCode()
        {
            ModuleFileCode item = (ModuleFileCode)Add(typeof(ModuleFileCode));
            return item;
        }
    }
}
