using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.UKDXBPSK63 {
    public class ActionFactory : DefaultActionFactory {
        protected override Type GetRefereeType() {
            return typeof(Referee);
        }
        
        protected override void PrepareParser(ICabrilloParser parser) {
            // Only the minimum exchange format is parsed.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }
        
        public override void PrepareTotal(IActionBoxTotal total) {
            // The total is points combined with multipliers.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
