/*
 * Registry abstraction: root keys are opened by name, and each key reads and writes typed values
 * and opens sub-keys.
 */
using Microsoft.Win32;
using System;

namespace Common.Registry
{
    public interface IRegistry
    {
        IRegistryKey GetCurrentUserRootKey(string name);
        IRegistryKey GetLocalMachineRootKey(string name);
    }

    public interface IRegistryKey : IDisposable
    {
        /// <summary>
        /// Every reader except ReadBinary takes a default value; keys are IDisposable and also
        /// expose Close.
        /// </summary>
        int ReadInteger(string name, int defaultValue);
        bool ReadBool(string name, bool defaultValue);
        string ReadString(string name, string defaultValue);
        byte[] ReadBinary(string name);
        void WriteInteger(string name, int value);
        void WriteBool(string name, bool value);
        void WriteString(string name, string value);
        void WriteBinary(string name, byte[] value);
        void Close();
        IRegistryKey OpenSubKey(string name);
    }
}
