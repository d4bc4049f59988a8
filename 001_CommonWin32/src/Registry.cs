/*
 * Wraps Microsoft.Win32 registry keys behind the IRegistry and IRegistryKey abstractions, creating
 * any key it opens. Registry hands out root wrappers for the current-user or local-machine hive,
 * and each RegistryKey then moves down the tree in place and reads or writes typed values.
 */
using System;
using Microsoft.Win32;

using Common.Registry;

namespace Common.Win32
{
    public class RegistryKey : IRegistryKey, IDisposable
    {
        private Microsoft.Win32.RegistryKey win32RegistryKey;

        public RegistryKey(Microsoft.Win32.RegistryKey key)
        {
            this.win32RegistryKey = key;
        }

        public void Close()
        {
            win32RegistryKey.Close();
        }

        public void Dispose()
        {
            Close();
        }

        public IRegistryKey OpenSubKey(string name)
        {
            // Replaces the wrapped key with the child, which is created if missing, and returns
            // this same object. Chained calls therefore descend, and the wrapper ends on the
            // deepest key.
            win32RegistryKey = win32RegistryKey.CreateSubKey(name);

            return this;
        }

        public int ReadInteger(string name, int defaultValue)
        {
            // GetValue yields the default when the value is absent. A string value is parsed, and
            // a non-numeric one makes Convert throw.
            return Convert.ToInt32(win32RegistryKey.GetValue(name, defaultValue));
        }

        public bool ReadBool(string name, bool defaultValue)
        {
            // Booleans are stored as DWORD 0 or 1, and any non-zero number, such as 2, reads back
            // as true.
            return Convert.ToBoolean(this.ReadInteger(name, Convert.ToInt32(defaultValue)));
        }

        public string ReadString(string name, string defaultValue)
        {
            return (string)win32RegistryKey.GetValue(name, defaultValue);
        }

        public byte[] ReadBinary(string name)
        {
            // Returns null when the value does not exist.
            return (byte[])win32RegistryKey.GetValue(name);
        }

        public void WriteInteger(string name, int value)
        {
            win32RegistryKey.SetValue(name, value, RegistryValueKind.DWord);
        }

        public void WriteBool(string name, bool value)
        {
            this.WriteInteger(name, Convert.ToInt32(value));
        }

        public void WriteString(string name, string value)
        {
            win32RegistryKey.SetValue(name, value, RegistryValueKind.String);
        }

        public void WriteBinary(string name, byte[] value)
        {
            // Without an explicit kind, SetValue infers a binary value from the byte array.
            win32RegistryKey.SetValue(name, value);
        }
    }

    public class Registry : IRegistry
    {
        public IRegistryKey GetCurrentUserRootKey(string name)
        {
            // CreateSubKey opens the key, creating it first if it does not exist.
            return new Common.Win32.RegistryKey(Microsoft.Win32.Registry.CurrentUser.CreateSubKey(name));
        }

        public IRegistryKey GetLocalMachineRootKey(string name)
        {
            return new Common.Win32.RegistryKey(Microsoft.Win32.Registry.LocalMachine.CreateSubKey(name));
        }
    }
}
