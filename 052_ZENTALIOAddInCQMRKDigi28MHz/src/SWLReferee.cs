/*
 * Scores each observed contact: two points when IsDoubleCatch holds for the observer and the
 * reviewed entry, otherwise zero, noted as Double or Single. The mult stays zero here, and the
 * total is set directly as their sum, which matches the adding total that SWLActionFactory
 * selects.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.CQMRKDigi28MHz
{
    /// <summary>
    /// SWL 專用的裁判。
    /// </summary>
    public class SWLReferee : DefaultSWLReferee
    {
        #region 覆寫
        /// <summary>
        /// 評分。
        /// </summary>
        /// <param name="observer">觀察者。</param>
        /// <param name="review">觀察到的。</param>
        public override void Evaluate(IQSO observer, IQSO review)
        {
            int score;
            int mult = 0;

            // 雙抄。
            if (IsDoubleCatch(observer, review))
            {
                score = 2;     // 得分
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                score = 0;     // 得分
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }
            
            // 設定戰果
            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
            // Because mult is always 0, the total equals the score; a double catch gives 2 + 0 =
            // 2.
            observer.ActionArgs.Total = score + mult;
        }
        #endregion
    }
}
