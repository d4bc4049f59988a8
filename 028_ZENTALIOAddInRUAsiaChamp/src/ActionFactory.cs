/*
 * Sets up scoring for station entries: it supplies Referee as the referee type, makes totals use
 * the Adding kind, and sets the Cabrillo exchange format.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.RUAsiaChamp
{
  public class ActionFactory : DefaultActionFactory
  {
    protected override Type GetRefereeType()
    {
      return typeof(Referee);
    }


    public override void PrepareTotal(IActionBoxTotal total)
    {
      total.Kind = TotalKindEnum.Adding;
    }


    protected override void PrepareParser(ICabrilloParser parser)
    {
      // QSO lines carry RST and one exchange field each way.
      parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
    }
  }
}
