/*
 * Makes a tree node's text bold: a request shaped like the native TVM_SETITEMW message is handled
 * by setting the node's WinForms font instead.
 */
namespace ZENTALIO.Forms.TreeUtils
{
    using System;
    using System.Security;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    using Common.Win32.Api;

    internal sealed class Accessor
    {
        private static HandleRef NullHandleRef = new HandleRef();

        /// <summary>
        /// Sets the item's bold state as TVM_SETITEMW would, through WinForms (USER32 is absent
        /// under Mono); returns nonzero as SendMessage does on success.
        /// </summary>
        private static int SetItemW(HandleRef hWnd, Messages msg, int wParam, ref TVITEMEX lParam)
        {
            // hWnd must wrap the TreeView itself, as SetTreeViewItemColor builds it; any other
            // wrapper fails this cast.
            TreeView treeView = (TreeView)hWnd.Wrapper;
            // The new font copies the tree's font and changes only its style, so the family and
            // size stay the same.
            TreeNode.FromHandle(treeView, lParam.hItem).NodeFont = new System.Drawing.Font(treeView.Font, (lParam.state & StateFlag.TVIS_BOLD) != 0 ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            return 1;
        }

        private Accessor()
        {
        }

        public static int SetTreeViewItemColor(TreeView treeView, TreeNodeEx node)
        {
            // The OS version text is compared with a fixed version string using string ordering;
            // the node is changed only when it sorts at or after that string.
            if ( Environment.OSVersion.ToString().CompareTo( "4.10.1998.1" ) >= 0 )
            {
                if ( node.Handle != null && !node.Handle.Equals( IntPtr.Zero ) )
                {
                    HandleRef treeViewInternal = new HandleRef( treeView, treeView.Handle );

                    TVITEMEX accessor = new TVITEMEX();

                    accessor.hItem = node.Handle;
                    accessor.mask = MaskFlag.TVIF_HANDLE | MaskFlag.TVIF_STATE;
                    accessor.stateMask = StateFlag.TVIS_BOLD;
                    accessor.state = StateFlag.TVIS_BOLD;

                    // SetItemW always returns 1, so a handled node yields -1; nodes skipped by
                    // either check yield 0.
                    int res = SetItemW( treeViewInternal, Messages.TVM_SETITEMW, 0, ref accessor );
                    if ( res != 0 )
                    {
                        return -1;
                    }
                }
            }

            return 0;
        }
    }
}
