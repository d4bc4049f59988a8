using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.NordeZa
{
    /// <summary>
    /// Контроллер соревнований.
    /// </summary>
    public class Referee : DefaultReferee
    {
        /// <summary>
        /// Количество очков за 1 QSO в независимости от зачетности.
        /// </summary>
        private const int POINTS = 1;

        /// <summary>
        /// Увеличение мультипликатора за каждый уникальный район в независимости от зачетности.
        /// </summary>
        private const int MULT = 1;

        /// <summary>
        /// Минут между дубликатами.
        /// </summary>
        private const int MINUTES_BETWEEN_DUPLICATE = 5;

        /// <summary>
        /// Предыдущий оппонент.
        /// </summary>
        private PrevPartner prevPartner;

        /// <inheritdoc/>
        public override void BeforeFight(IActionBox fighterActionBox)
        {
            base.BeforeFight(fighterActionBox);

            // Created once and kept across fights, so the previous partner from earlier processing
            // carries over into later ones.
            if (prevPartner == null)
                prevPartner = new PrevPartner(MINUTES_BETWEEN_DUPLICATE);
        }

        /// <inheritdoc/>
        public override void AfterProcessingQSO(IQSO fighter)
        {
            base.AfterProcessingQSO(fighter);

            // Recorded after every processed contact, including rejected ones, so the back-to-back
            // check always compares with the immediately preceding log line.
            prevPartner.AssignFrom(fighter);
        }

        /// <inheritdoc/>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // номер раунда, точнее количество секунд для мобильного участника.
            int rnd = GetRoundNumber(fighter);

            // Проверка на выход из раунда
            if (DiscoverRoundViolation(fighter, rnd))
                return;

            // One credited contact per received call, band and round; a repeat of that triple is
            // rejected before the back-to-back check.
            var singularityEntry = new CallBandRoundSingularityEntry(
                fighter.Fields.RcvdCall, fighter.Fields.Band, rnd);

            // Дубликаты принятого позывного
            if (DiscoverDuplicate(fighter, singularityEntry))
                return;

            // Дубликат если начало QSO с предыдущим оппонентом.
            if (prevPartner.IsDuplicate(fighter))
            {
                // The previous contact's index is assumed to be one less, which holds because
                // AssignFrom runs after each contact in log order.
                fighter.Diagnosis.Add(ActionDiagnose.Create($"Duplicate [QSO {fighter.Index - 1}]."));
                fighter.ActionArgs.Approved = false;
                return;
            }

            var points = POINTS;

            // Mult stays 0 unless this district and band pair is new, so each pair adds MULT only
            // once per log.
            int mult = 0;
            var multEntry = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
            if (DiscoverMult(multEntry))
            {
                mult = MULT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    $"RDA '{multEntry.Name}' band {multEntry.Band.CaptionMHz} (+{MULT} mult)"));
            }

            // Every accepted contact earns POINTS; rejected contacts return earlier without
            // setting Score or Mult.
            fighter.ActionArgs.Score = points;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
