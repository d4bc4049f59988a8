using System;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.ArcticCupDigital 
{
  public class SWLActionFactory : DefaultSWLActionFactory
	{
    protected override Type GetRefereeType()
    {
      return typeof(SWLReferee);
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
