using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Project
{
    /// <summary>
    /// Файл параметров соревнования, привязанный к данному модулю.
    /// </summary>
    public class ModuleParams : TournamentItem, IRelativeFileItem
    {
        /// <summary>
        /// Set once in the constructor; there is no setter, so the owner never changes.
        /// </summary>
        Module holder;
        string file;

        /// <summary>
        /// Создает экземпляр класса с указанием владельца.
        /// </summary>
        /// <param name="holder"></param>
        public ModuleParams(Module holder)
        {
            this.holder = holder;
        }

        public Module Holder
        {
            get { return holder; }
        }

        public string File
        {
            // Returns empty instead of null, so callers can use it without a null check.
            get { return this.file ?? String.Empty; }
            set { this.file = value; }
        }
    }
}
