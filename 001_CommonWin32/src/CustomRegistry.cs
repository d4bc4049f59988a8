/*
 * Maps an application's settings onto per-user registry keys under Software\<title>\<version>,
 * with the title and version read from an assembly's metadata. Each public getter opens a new
 * application key and then descends through named subkeys, so each call returns a separate
 * wrapper. Group names are virtual so a subclass can move them.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;

using Common.Registry;

namespace Common.Win32
{
    public class CustomRegistry : Common.Win32.Registry, ICustomRegistry
    {
        private Assembly assembly;
        private AssemblyInfoHelper assemblyInfo;

        public CustomRegistry()
        {
            // GetEntryAssembly can return null when there is no managed entry point, so the
            // library's own assembly is used instead.
            this.assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        }

        public CustomRegistry(Assembly assembly)
        {
            this.assembly = assembly;
        }

        protected AssemblyInfoHelper AssemblyInfo
        {
            get
            {
                // Built on first use of the key name rather than in the constructor.
                if (assemblyInfo == null)
                {
                    assemblyInfo = new AssemblyInfoHelper(assembly);
                }
                
                return assemblyInfo;
            }
        }

        public IRegistryKey GetApplicationKey()
        {
            return this.GetCurrentUserRootKey(this.GetApplicationKeyName());
        }

        /// <summary>
        /// Uses the short type name without its namespace, so classes with the same name in
        /// different namespaces share one key.
        /// </summary>
        private string getObjectKeyName(object sender)
        {
            return sender.GetType().Name;
        }

        public IRegistryKey GetFormsKey()
        {
            return this.GetApplicationKey().OpenSubKey(GetFormsKeyName());
        }

        public IRegistryKey GetFormKey(Form form)
        {
            // Example: a form of class MainForm maps to Software\<title>\<version>\Forms\MainForm.
            return this.GetFormsKey().OpenSubKey(this.getObjectKeyName(form));
        }

        public IRegistryKey GetRecentsKey()
        {
            return this.GetApplicationKey().OpenSubKey(GetRecentsKeyName());
        }

        public IRegistryKey GetObjectKey(object sender)
        {
            return this.GetApplicationKey().OpenSubKey(GetObjectsKeyName()).OpenSubKey(this.getObjectKeyName(sender));
        }

        protected virtual string GetApplicationKeyName()
        {
            return String.Format(@"Software\{0}\{1}", AssemblyInfo.Title, AssemblyInfo.Version);
        }

        protected virtual string GetFormsKeyName()
        {
            return "Forms";
        }

        protected virtual string GetRecentsKeyName()
        {
            return "Recents";
        }

        protected virtual string GetObjectsKeyName()
        {
            return "Objects";
        }

        protected virtual string GetLicensesKeyName()
        {
            return "Licenses";
        }
    }
}
