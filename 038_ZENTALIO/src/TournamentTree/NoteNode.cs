/*
 * Tree node for a Note: it can be opened, shows the note's name with image index 9 whenever it has
 * a target, and names NoteProperties as its properties type.
 */
using System;

using ZENTALIO.Core.Project;
using ZENTALIO.Actions;

namespace ZENTALIO.TournamentTree
{
	public class NoteNode : CustomNode
	{
		public NoteNode(Note value, ObserverControl observer)
			: base(value, observer)
		{
		}
		protected override Type GetPropertiesType()
		{
			return typeof(NoteProperties);
		}
		private new Note Target
		{
			get
			{
				return (Note)base.Target;
			}
		}
		protected override bool GetCanOpen()
		{
			return true;
		}
		protected override void Update()
		{
			base.Update();
			if (Target != null)
			{
				this.Text = Target.Name;
				this.SetImageIndex(9);
			}
		}
	}
}
