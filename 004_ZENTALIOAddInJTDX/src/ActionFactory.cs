using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.JTDX
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override System.Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// The total is reported as points.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Points;
        }
    }
}
