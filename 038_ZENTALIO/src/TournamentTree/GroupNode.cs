/*
 * Tree node for a tournament group that shows the group's name and a folder icon. The icon depends
 * on whether the group exists in tournament storage. Sorting places groups ahead of the other node
 * kinds.
 */
using System;
using System.Windows.Forms;

using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;

namespace ZENTALIO.TournamentTree
{
	public class GroupNode : CustomNode
	{
		public GroupNode(Group value, ObserverControl observer)
			: base(value, observer)
		{ }

		protected override Type GetPropertiesType()
		{
			return typeof(GroupProperties);
		}

		public Group Target { get { return (Group)base.Target; } }

		protected override void Update()
		{
			base.Update();
			if (Target != null)
			{
				Text = Target.Name;
				// A group found in storage gets the closed and open folder icons; otherwise the
				// unavailable-folder icon is used for both states.
				if (TournamentStorage.ItemExists(Target))
				{
					CollapsedImageIndex = ObserverImages.II_GROUP_CLOSE;
					ExpandedImageIndex = ObserverImages.II_GROUP_OPEN;
				}
				else
					SetImageIndex(ObserverImages.II_UNAVALIABLE_FOLDER);
			}
		}

		protected override int DefaultComparison(TreeNode x, TreeNode y)
		{
			// Nodes of the same type use the base ordering. Otherwise a Group comes first and a
			// GroupLink comes before a Member; for example, GroupLink versus Member gives -1, and
			// any other pair gives 1.
			if (x.GetType().Equals(y.GetType()))
				return base.DefaultComparison(x, y);

			CustomNode nodeX = (CustomNode)x;
			CustomNode nodeY = (CustomNode)y;
			if (nodeX.Target is Group)
				return -1;
			if ((nodeX.Target is GroupLink) && (nodeY.Target is Member))
				return -1;

			return 1;
		}
	}
}
