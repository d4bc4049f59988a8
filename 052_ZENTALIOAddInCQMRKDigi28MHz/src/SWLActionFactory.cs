using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.CQMRKDigi28MHz
{
    /// <summary>
    /// SWL 動作中心。
    /// </summary>
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        /// <summary>
        /// 動態取得裁判的型別。
        /// </summary>
        /// <returns></returns>
        protected override Type GetRefereeType()
        {
            // Listener logs are scored by SWLReferee instead of Referee.
            return typeof(SWLReferee);
        }

        #region 實作 IActionFactory 成員
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = TotalKindEnum.Adding;
        }
        #endregion
    }
}
