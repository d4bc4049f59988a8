using System;
using ZENTALIO.Core.Action;
namespace ZENTALIO.AddIn.CQMRKDigi28MHz
{
    /// <summary>
    /// 動作中心。
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        /// <summary>
        /// 動態取得裁判的型別。
        /// </summary>
        /// <returns></returns>
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        #region 實作 IActionFactory 成員
        public override void PrepareTotal(IActionBoxTotal total) 
        {
            // Operator totals are counted with multipliers, matching the mult set by Referee.
            total.Kind = TotalKindEnum.Multiplication;
        }
        #endregion
    }
}
