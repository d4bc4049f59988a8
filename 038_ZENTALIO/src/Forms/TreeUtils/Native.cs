/*
 * Declares the tree-view constants and the TVITEMEX layout that Accessor fills to describe a
 * bold-state change.
 */
namespace ZENTALIO.Forms.TreeUtils
{
    using System;
    using System.Runtime.InteropServices;

    enum MaskFlag
    {
        TVIF_HANDLE = 0x0010,
        TVIF_STATE = 0x0008,
    }

    enum StateFlag
    {
        TVIS_BOLD = 0x0010,
    }

    /// <summary>
    /// Sequential layout keeps the native field order; mask marks which fields count, and Accessor
    /// sets the handle and state fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
    struct TVITEMEX
    {
        public MaskFlag mask;
        public IntPtr hItem;

        public StateFlag state;
        public StateFlag stateMask;

        [MarshalAs(UnmanagedType.LPTStr)]
        public string pszText;
        public int cchTextMax;

        public int iImage;
        public int iSelectedImage;
        public int cChildren;
        public IntPtr lParam;
        public int iIntegral;
    }

    enum Messages
    {
        TV_FIRST = 0x1100,
        /// <summary>
        /// 0x1100 + 63 = 0x113F.
        /// </summary>
        TVM_SETITEMW = (TV_FIRST + 63),
    }
}
