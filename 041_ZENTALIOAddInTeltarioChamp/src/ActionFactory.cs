/*
 * Wires the contest into the framework: Referee judges contacts, mults are added to points, and
 * preparing an engine resets the club list.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.TeltarioChamp
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			// The mults are added to the points.
			total.Kind = TotalKindEnum.Adding;
		}

		public override void PrepareActionEngine(ICustomActionEngine engine)
		{
			base.PrepareActionEngine(engine);

			TeltarioClub.Initialize(Site);
		}
	}
}
