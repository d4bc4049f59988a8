/*
 * Exposes user32.dll's Unicode SendMessageW so managed code can send a window message and read its
 * pointer-sized result.
 */
using System;
using System.Runtime.InteropServices;

namespace Common.Win32.Api
{
    /// <summary>
    /// Calls into USER32.
    /// </summary>
    public static class NativeUser32Api
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);
    }
}
