/*
 * Adds behaviour to WinForms tree views and offers small tree and image utilities. ExtendTreeView
 * wires four handlers: a click selects the node under the cursor, the first root node cannot be
 * collapsed, and expand and collapse events go to TreeNodeEx handlers. GetNodes flattens a whole
 * tree in depth-first pre-order. GetImageBitmap renders an image over the window colour.
 * SetNodeBoldMode switches a root node's bold state through a native tree-view message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Common.Win32.Api;

namespace ZENTALIO.Forms.TreeUtils
{
    public class Helper
    {
        #region Public methods

        public static void ExtendTreeView(TreeView treeView)
        {
            treeView.AfterExpand += new TreeViewEventHandler(TreeNodeEx.afterExpandHandler);
			treeView.AfterCollapse += new TreeViewEventHandler(TreeNodeEx.afterCollapseHandler);
			treeView.Click += new EventHandler(treeViewClickHandler);
			treeView.BeforeCollapse += new TreeViewCancelEventHandler(treeViewBeforeCollapseHandler);
		}

        #endregion
        #region Event handlers
		/// <summary>
		/// A click on empty space makes GetNodeAt return null, so the selection is cleared in that
		/// case.
		/// </summary>
		private static void treeViewClickHandler(object sender, EventArgs e)
        {
            var tv = (TreeView)sender;
            // Cursor.Position is in screen coordinates, and GetNodeAt expects client coordinates,
            // so the point is converted first.
            var pt = tv.PointToClient(Cursor.Position);
            var node = tv.GetNodeAt(pt);
			tv.SelectedNode = node;
		}

		private static void treeViewBeforeCollapseHandler(object sender, TreeViewCancelEventArgs e)
		{
			// Only the first root node (level 0, index 0) is kept from collapsing; every other
			// node collapses normally.
			e.Cancel = ((e.Node.Level == 0) && (e.Node.Index == 0));
        }
        #endregion
        public static Bitmap GetImageBitmap(Image Src)
        {
            // Format32bppRgb has no alpha channel, so transparent parts of the source show the
            // window brush colour that is painted before the image.
            Bitmap bitdest = new Bitmap(Src.Width, Src.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            using (Graphics graph = Graphics.FromImage(bitdest))
            {
                graph.CompositingQuality = CompositingQuality.HighQuality;
                Rectangle bounds = new Rectangle(0, 0, Src.Width, Src.Height);
                graph.FillRectangle(SystemBrushes.Window, bounds);
                graph.DrawImage(Src, bounds);
            }
            return bitdest;
        }
        public static TreeNode[] GetNodes(TreeView treeView)
        {
            if (treeView.Nodes.Count > 0)
            {
                var list = new List<TreeNode>();

                visitNodes(treeView.Nodes, list);

                return list.ToArray();
            }
            else
                return new TreeNode[] { };
        }
        /// <summary>
        /// Pre-order: each parent is added before its children, so a root A with children B and C
        /// yields A, B, C before A's next sibling.
        /// </summary>
        private static void visitNodes(TreeNodeCollection nodes, List<TreeNode> list)
        {
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                if (node.Nodes.Count > 0)
                    visitNodes(node.Nodes, list);
            }
        }
        private void SetNodeBoldMode(int index, TreeView treeView, bool isBold)
        {
            TVITEMEX tvItem = new TVITEMEX();
            tvItem.mask = MaskFlag.TVIF_HANDLE | MaskFlag.TVIF_STATE;
            // index addresses treeView.Nodes, so only root nodes can be targeted.
            tvItem.hItem = treeView.Nodes[index].Handle;
            tvItem.state = (isBold ? StateFlag.TVIS_BOLD : 0);
            tvItem.stateMask = StateFlag.TVIS_BOLD;

            // The struct is copied into unmanaged memory so the native control can read it, and
            // the buffer is released once the synchronous send returns.
            nint lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TVITEMEX)));

            Marshal.StructureToPtr(tvItem, lParam, false);

            NativeUser32Api.SendMessage(treeView.Handle, (int)Messages.TVM_SETITEMW, 0, lParam);

            Marshal.FreeHGlobal(lParam);
        }
    }
}
