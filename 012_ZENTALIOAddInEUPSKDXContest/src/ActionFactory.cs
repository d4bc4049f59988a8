using System;
using ZENTALIO.Core.Action;
namespace ZENTALIO.AddIn.EUPSKDXContest {
public class ActionFactory : DefaultActionFactory {
protected override Type GetRefereeType() {
return typeof( Referee );
}
protected override void PrepareParser( ICabrilloParser parser ) {
// The received exchange is parsed in the specified format that the referee reads as the area.
parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
}
public override void PrepareTotal( IActionBoxTotal total ) {
total.Kind = TotalKindEnum.Multiplication;
}
}
}
