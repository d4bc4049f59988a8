/*
 * Scores each QSO that passes round, band and duplicate checks at a fixed one point with zero
 * multiplier. Evaluate returns at the first check that reports a violation, without setting score
 * or mult itself.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.WolfHunting
{
    class Referee : DefaultReferee
    {
        static readonly int POINTS = 1;

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int rnd = GetRoundNumber(fighter);

            // если нарушение правил раунда - не продолжаем начисление
            if (DiscoverRoundViolation(fighter, rnd))
                return;

            // если нарушение диапазона - не продолжаем начисление
            if (DiscoverBandViolation(fighter))
                return;

            // определяем дубль
            CallBandModeRoundSingularityEntry entry = new CallBandModeRoundSingularityEntry(
                fighter.Fields.RcvdCall,
                fighter.Fields.Band,
                fighter.Fields.Mode,
                rnd);

            // Because the key includes the round number, repeating a call, band and mode in a
            // different round gives a different key.
            if (DiscoverDuplicate(fighter, entry))
                return;

            int score = POINTS;
            int mult = 0;

             // запоминаем вычисленные очки
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
