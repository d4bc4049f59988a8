namespace ZENTALIO.AddIn.PFOFieldDay
{
    using System;
    using ZENTALIO.Core;
    using ZENTALIO.Core.Action;

    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // The exchange is parsed as four tags, which supplies the tail field read by the
            // referee.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
