/*
 * Scores each logged contact. The round is looked up first. A contact that breaks the round or
 * band rules, or repeats a received call within a round, returns early without any score being
 * set. Otherwise it earns one point, plus one mult when DiscoverMult accepts the received call,
 * and ActionFactory has the total multiply points by mults.
 */
using System;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.CQMRKDigi28MHz
{
    class Referee : DefaultReferee
    {
        #region 實作 IReferee 成員

        /// <summary>
        /// 計算戰果。
        /// </summary>
        /// <param name="fighter">要計算戰果的人。</param>
        /// <param name="partner">幸運的夥伴。</param>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNo = GetRoundNumber(fighter);
            // 超出單節時間
            if (DiscoverRoundViolation(fighter, roundNo)) return;

            // 頻帶違規。
            if (DiscoverBandViolation(fighter)) return;
            
            // The duplicate key pairs the received call with the round number, so the same call in
            // different rounds makes different keys.
            var entry = new CallRoundSingularityEntry(fighter.Fields.RcvdCall,roundNo);
            // 重覆。
            if (DiscoverDuplicate(fighter, entry)) return;

            int score = 1;    // 得分
            // Stays 0 unless DiscoverMult accepts the received call.
            int mult = 0;     // 乘數

            var mEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);
            // 檢查 Mult 通報內容
            if (DiscoverMult(mEntry))
            {
                mult = 1;     // 乘數
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("'{0}'(mult +1)", mEntry.Name)));
            }

            // 設定戰果
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        #endregion
    }
}
