/*
 * Represents the tournament as a system node, edited through TournamentProperties and captioned
 * with the tournament's name and image.
 */
using System;
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	/// <summary>
	/// The root of the tree: the tournament, shown by its name.
	/// </summary>
	public class TournamentNode : CustomNode
	{
		public TournamentNode(Tournament value, ObserverControl observer)
			: base(value, observer)
		{
		}

		protected override Type GetPropertiesType()
		{
			return typeof(TournamentProperties);
		}

		private new Tournament Target
		{
			get { return (Tournament)base.Target; }
		}

		protected override bool GetIsSystem()
		{
			return true;
		}

		protected override void Update()
		{
			base.Update();
			// Caption and image are set only once a tournament is attached; with none, the base
			// update's result stands.
			if (Target != null)
			{
				this.Text = Target.Name;
				this.SetImageIndex(ObserverImages.II_TOURNAMENT);
			}
		}
	}
}
