/*
 * Supplies the default action factory with this add-in's Parser and Referee types, and sets every
 * total to the adding kind.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.ArcticCupDigital 
{
	public class ActionFactory : DefaultActionFactory
	{
    protected override Type GetParserType()
		{
			return typeof(Parser);
		}

    protected override Type GetRefereeType()
    {
      return typeof(Referee);
    }

    /// <summary>
    /// The mults are added to the points.
    /// </summary>
    public override void PrepareTotal(IActionBoxTotal total)
    {
      total.Kind = TotalKindEnum.Adding;
    }
	}
}
