/*
 * Sets up scoring for listener entries: it supplies SWLReferee as the referee type and makes
 * totals use the Adding kind.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.RUAsiaChamp
{
  public class SWLActionFactory : DefaultSWLActionFactory
  {
    protected override Type GetRefereeType()
    {
      return typeof(SWLReferee);
    }


    public override void PrepareTotal(IActionBoxTotal total)
    {
      total.Kind = TotalKindEnum.Adding;
    }
  }
}
