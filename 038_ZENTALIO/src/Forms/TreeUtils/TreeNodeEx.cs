/*
 * Tree node that can show one image while expanded and another while collapsed. The static
 * handlers take a TreeView's after-expand or after-collapse event args and switch a TreeNodeEx
 * node to the stored image for its new state.
 */
using System.Windows.Forms;

namespace ZENTALIO.Forms.TreeUtils
{
	public class TreeNodeEx : TreeNode
	{
		/// <summary>
		/// A value of -1 means no image for that state, and the handlers then leave the node's
		/// current image alone.
		/// </summary>
		private int expandedImageIndex = -1;
		private int collapsedImageIndex = -1;

		#region Constructors
		public TreeNodeEx() {}
		public TreeNodeEx(string text) : base(text) {}
		#endregion

		#region AfterCollapse/AfterExpand

		public int ExpandedImageIndex
		{
			get { return expandedImageIndex; }
			set { expandedImageIndex = value; }
		}

		public int CollapsedImageIndex
		{
			get { return collapsedImageIndex; }
			// Unlike ExpandedImageIndex, this setter also applies the image at once, so a node
			// starts out looking collapsed.
			set 
			{ 
				collapsedImageIndex = value;
				SetImageIndex(value);
			}
		}

		public void SetImageIndex(int index)
		{
			this.ImageIndex = index;
			this.SelectedImageIndex = index;
		}

		internal static void afterCollapseHandler(object sender, TreeViewEventArgs e)
		{
			if (e.Node is TreeNodeEx && ((TreeNodeEx)(e.Node)).CollapsedImageIndex != -1)
			{
				((TreeNodeEx)(e.Node)).SetImageIndex( ((TreeNodeEx)(e.Node)).CollapsedImageIndex );
			}
		}
	
		internal static void afterExpandHandler(object sender, TreeViewEventArgs e)
		{
			if (e.Node is TreeNodeEx && ((TreeNodeEx)(e.Node)).ExpandedImageIndex != -1)
			{
				((TreeNodeEx)(e.Node)).SetImageIndex( ((TreeNodeEx)(e.Node)).ExpandedImageIndex );
			}
		}

		#endregion

	}
}
