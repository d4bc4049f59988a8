/*
 * Configures listener scoring like the participant factory, but without parser setup: it names
 * SWLReferee as the referee type and uses a multiplication total.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
namespace ZENTALIO.AddIn.Nauryz
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        #region IActionFactory Members

        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }

        #endregion
    }
}
