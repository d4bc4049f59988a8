namespace ZENTALIO.AddIn.ZalteTix
{
    /// <summary>
    /// Fabryka akcji
    /// </summary>
    public class ActionFactory : ZENTALIO.Core.Action.DefaultActionFactory
    {
        /// <summary>
        /// Pobiera typ sedziego
        /// </summary>
        /// <returns></returns>
        protected override System.Type GetRefereeType()
        {
            // The scoring rules for this contest live in Referee, which the base factory builds
            // from this type.
            return typeof(Referee);
        }

        /// <summary>
        /// Przygotowuje parser
        /// </summary>
        /// <param name="parser">obiekt parsera</param>
        protected override void PrepareParser(ZENTALIO.Core.Action.ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = ZENTALIO.Core.Action.CabrilloExchFormatEnum.RstExch;
        }
        
        /// <summary>
        /// Przygotowuje kalkulator sumy
        /// </summary>
        /// <param name="total">kalkulator sumy</param>
        public override void PrepareTotal(ZENTALIO.Core.Action.IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = ZENTALIO.Core.Action.TotalKindEnum.Adding;
            return;
        }
    }
}
