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
      // QSO lines carry RST and one exchange field each way.
      parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
    }

    public override void PrepareTotal(IActionBoxTotal total)
    {
      // The points are multiplied by the mults.
      total.Kind = TotalKindEnum.Multiplication;
    }

    #endregion // DefaultActionFactory overrides

  } // ActionFactory

}
