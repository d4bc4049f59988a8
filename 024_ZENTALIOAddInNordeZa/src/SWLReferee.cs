/*
 * Scores one listener log entry. It returns early on the first round, band or duplicate violation
 * found by the base checks. Otherwise it awards 3 points when IsDoubleCatch holds for the observer
 * and review entries, and 1 point otherwise. The multiplier is always 0.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.NordeZa
{
    /// <summary>
    /// Контроллер соревнованийдля слухачей.
    /// </summary>
    public class SWLReferee : DefaultSWLReferee
    {
        #region - Public ov methods -
        public override void Evaluate(IQSO observer, IQSO review)
        {
            #region - Time round -
            // номер раунда, точнее количество секунд для мобильного участника.
            int rnd = GetRoundNumber(observer);

            // Проверка на выход из раунда
            if (DiscoverRoundViolation(observer, rnd))
                return;
            #endregion

            #region - Check Band -
            if (DiscoverBandViolation(observer))
                return;
            #endregion

            #region - CommonCall + Round singularity -
            // Duplicates are keyed on sent call and round only, not band, so the same call heard
            // again within one round is rejected.
            var roundEntry = new CallRoundSingularityEntry(observer.Fields.SentCall, rnd);

            // Дубликаты отправленного позывного
            if (DiscoverDuplicate(observer, roundEntry))
                return;
            #endregion

            var points = 0;

            int mult = 0;

            if (IsDoubleCatch(observer, review))
            {
                points = 3;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                points = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = points;
            observer.ActionArgs.Mult = mult;
            // Total is set here as points plus mult, so a double catch gives 3 + 0 = 3.
            observer.ActionArgs.Total = points + mult;
        }
        #endregion

    }
}
