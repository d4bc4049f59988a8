/*
 * Tree node for a setup group. It is marked as a system node that cannot be opened, takes its text
 * from the group's caption, and always uses the setup folder icons, which unlike GroupNode do not
 * depend on storage.
 */
using System;

using ZENTALIO.Core.Setup;

namespace ZENTALIO.TournamentTree
{
	public class SetupGroupNode : CustomNode
    {
		public SetupGroupNode(SetupGroup value, ObserverControl observer)
			: base(value, observer)
		{ }

		protected override Type GetPropertiesType()
		{
			return typeof(SetupGroupProperties);
		}

		private SetupGroup Target { get { return (SetupGroup)base.Target; } }

		protected override bool GetIsSystem()
		{
			return true;
		}

		protected override bool GetCanOpen()
		{
			return false;
		}

		protected override void Update()
		{
			base.Update ();
			if (Target != null)
			{
				Text = Target.GetCaption();
				CollapsedImageIndex = ObserverImages.II_SETUP_FOLDER_CLOSE;
				ExpandedImageIndex = ObserverImages.II_SETUP_FOLDER_OPEN;
			}
		}
	}
}
