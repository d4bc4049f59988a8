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
  /// Exchange is read as a locator, which the parser must know before parsing.
  /// </summary>
  protected override void PrepareParser(ICabrilloParser parser){
    parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
  }

  /// <summary>
  /// Totals are marked as supplied rather than computed here.
  /// </summary>
  public override void PrepareTotal(IActionBoxTotal total){
    total.Kind = TotalKindEnum.Adding;
  }
}

}
