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
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }
        #endregion
    }
}
