using System;
using System.Runtime.InteropServices;

namespace Common.Win32.Api
{
    /// <summary>
    /// Window messages of the tree view control.
    /// </summary>
    public enum Messages
    {
        TVM_SETITEMW = 0x113F
    }

    /// <summary>
    /// Which members of a TVITEMEX are valid.
    /// </summary>
    [Flags]
    public enum MaskFlag
    {
        TVIF_TEXT = 0x0001,
        TVIF_IMAGE = 0x0002,
        TVIF_PARAM = 0x0004,
        TVIF_STATE = 0x0008,
        TVIF_HANDLE = 0x0010,
        TVIF_SELECTEDIMAGE = 0x0020,
        TVIF_CHILDREN = 0x0040,
        TVIF_INTEGRAL = 0x0080
    }

    /// <summary>
    /// The state bits of a tree view item.
    /// </summary>
    [Flags]
    public enum StateFlag
    {
        TVIS_SELECTED = 0x0002,
        TVIS_CUT = 0x0004,
        TVIS_DROPHILITED = 0x0008,
        TVIS_BOLD = 0x0010,
        TVIS_EXPANDED = 0x0020
    }

    /// <summary>
    /// A tree view item as the TVM_SETITEM message takes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TVITEMEX
    {
        public MaskFlag mask;
        public IntPtr hItem;
        public StateFlag state;
        public StateFlag stateMask;
        public IntPtr pszText;
        public int cchTextMax;
        public int iImage;
        public int iSelectedImage;
        public int cChildren;
        public IntPtr lParam;
        public int iIntegral;
    }

    /// <summary>
    /// Calls into USER32.
    /// </summary>
    public static class NativeUser32Api
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);
    }
}
