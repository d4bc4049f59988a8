using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.SelmeRio
{

  public class ActionFactory : DefaultActionFactory
  {

    #region DefaultActionFactory overrides

    protected override System.Type GetRefereeType()
    {
      return typeof(Referee);
    }

    protected override System.Type GetParserType()
    {
      return typeof(Parser);
    }

    protected override void PrepareParser(ICabrilloParser parser)
    {
      // Reads the exchange as a name field, so member exchanges stay text.
      parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
    }

    public override void PrepareTotal(IActionBoxTotal total)
    {
      // Selects a multiplier-based total, which uses the Mult values that Referee sets.
      total.Kind = TotalKindEnum.Multiplication;
    }

    #endregion // DefaultActionFactory overrides

  } // ActionFactory

}
