using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.VHFDravoFen{
/// <summary>
/// Provides standard Action entities for particular Tournament
/// </summary>
public class ActionFactory : DefaultActionFactory{
  protected override Type GetRefereeType(){
    return typeof( Referee );
  }

  protected override Type GetParserType(){
    return typeof( CabrilloUHFParser );
  }

  protected override Type GetActionEngineType(){
    return typeof( ActionEngine );
  }

  /// <summary>
  /// QSO lines carry RST and one exchange field each way.
  /// </summary>
  protected override void PrepareParser(ICabrilloParser parser){
    parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
  }

  /// <summary>
  /// The mults are added to the points.
  /// </summary>
  public override void PrepareTotal(IActionBoxTotal total){
    total.Kind = TotalKindEnum.Adding;
  }
}

}
