using ZENTALIO.Core.Action;
#pragma warning disable 1591

namespace ZENTALIO.AddIn.EPCCISDXPSK63
{
  /// <summary>
  /// ActionFactory
  /// </summary>
  public class ActionFactory : DefaultActionFactory
  {
    #region IActionFactory
    protected override System.Type GetRefereeType()
    {
      return typeof(Referee);
    }

    protected override void PrepareParser(ICabrilloParser parser)
    {
      // QSO lines carry RST and one exchange field each way.
      parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
    }

    public override void PrepareTotal(IActionBoxTotal total)
    {
      total.Kind = TotalKindEnum.Multiplication;
    }

    #endregion
  }
}
