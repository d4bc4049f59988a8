/*
 * Tree node for a GroupLink target, which it edits through GroupLinkProperties.
 */
using System;
using ZENTALIO.Core.Project;
using ZENTALIO.Props;

namespace ZENTALIO.TournamentTree
{
	public class GroupLinkNode : CustomNode
	{
		public GroupLinkNode(GroupLink value, ObserverControl observer)
			:base(value, observer)
		{
		}

		protected override Type GetPropertiesType()
		{
			return typeof(GroupLinkProperties);
		}
		
		public new GroupLink Target
		{
			get { return (GroupLink)base.Target; }
		}

		protected override void Update()
		{
			base.Update ();
			
			if (this.Target != null)
			{
				// The name and image are applied to the selected and unselected states alike. With
				// a null target, the node keeps its previous look.
				this.Text = this.Target.GetName();
				this.SetImageIndex(23);
			}
		}

	}
}
