using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using QTHLocatorUtils = ZENTALIO.Core.Refbook.QTHLocator.Utils;

namespace ZENTALIO.AddIn.FieldDaySpassk
{
	/// <summary>
	/// Each failed check returns early, leaving the contact to whatever the diagnosis and approval
	/// flags already say.
	/// </summary>
	public class Referee : DefaultReferee
	{
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // 1. Définir le numéro du Round
            var round = this.GetRoundNumber(fighter);

            // 2. Vérifier la validité du round annoncé.
            if (DiscoverRoundViolation(fighter, round)) return;

            // 3. Vérifier la validité de la bande précisée.
            if (DiscoverBandViolation(fighter)) return;

            // 4. Vérifier si le QSO n'a pas déjà eu lieu.
            var id = new SingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Mode, fighter.Fields.Band, round);
            // Duplicates are keyed by call, mode, band and round, so the same station may be
            // worked again in another round.
            if (DiscoverDuplicate(fighter, id)) return;

            // 5. Calculer
            // 5.1. Calculer la distance pour chaque QSO.
            var sentRst = fighter.Fields.SentRst;
            // The sent and received report fields carry grid locators in this contest, not signal
            // reports.
            if (!QTHLocatorUtils.IsValidLocator(sentRst))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid QTH Locator '{0}'", sentRst)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            var rcvdRst = fighter.Fields.RcvdRst;
            if (!QTHLocatorUtils.IsValidLocator(rcvdRst))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid received QTH Locator '{0}'", rcvdRst)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            var dist = QTHLocatorUtils.Distance(sentRst, rcvdRst);
            // Whole tens of kilometres only: 187.6 km gives 18 points, and anything under 10 km
            // gives 0.
            var points = Math.Truncate((decimal)dist / 10M);
            fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("~distance: {0:F1}km", dist)));

            // 5.2. Calculer le score en fonction de la bande.
            var spScore = 0M;
            // Any other band keeps a score of zero.
            switch (fighter.Fields.Band.FreqKHz)
            {
                case 144000:
                    spScore = points;
                    break;
                case 430000:
                    spScore = points * 3;
                    break;
                case 1260000:
                    spScore = points * 6;
                    break;
            }


            // 5.3. Multiplier le score par 1,5 en CW.
            if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase))
            {
                // Applied after the band multiplier, so 18 points on 430 MHz in CW score 18 * 3 *
                // 1.5 = 81.
                spScore *= 1.5M;
                fighter.Diagnosis.Add(ActionDiagnose.Create("CW (x 1.5)"));
            }

            // 6. Attribuer le résultat.
            fighter.ActionArgs.Score = spScore;
            // Multipliers are not used; the score comes from distance alone.
            fighter.ActionArgs.Mult = 0;
        }
    }
}
