/*
 * Scores each logged QSO for the contest. BeforeFight loads the point values from ActionParams,
 * and Evaluate then runs once per QSO. Evaluate stops on a round violation, a duplicate call or a
 * call missing from the CTY data. Otherwise it sets points by whether the worked call's primary
 * prefix is YO, and it counts up to two multipliers: a Romanian county and a DXCC country.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.YOPSKContest
{
    internal class Referee : DefaultReferee
    {
        private int POINTS = 1;
        private int POINTS_YO = 2;

        public override void BeforeFight(IActionBox fighterActionBox)
        {
            var args = Site.ActionParams as ActionParams;
            // If the params are another type, the defaults of 1 and 2 stay in use.
            if (args != null) 
            {
                POINTS = args.Points;
                POINTS_YO = args.PointsYO;
            }
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            if (DiscoverRoundViolation(fighter)) return;
            var dupl = new DefaultSingularityEntry(fighter.Fields.RcvdCall);
            // Duplicates are keyed by the received callsign alone.
            if (DiscoverDuplicate(fighter, dupl)) return;

            int score = 0, mult = 0;

            var ent = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (ent == null) 
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                // This returns before Score and Mult are set in this method.
                return;
            }

            bool isYO = ent.PrimaryPrefix.Equals("YO", StringComparison.OrdinalIgnoreCase);

            if (isYO) score = POINTS_YO;
            else score = POINTS;

            if (isYO)
            {
                // Romania Counties
                string county = getCounty(fighter.Fields.RcvdExch);
                if(!string.IsNullOrEmpty(county))
                {
                    var cmult = new DefaultMultEntry(county);
                    if(DiscoverMult(cmult))
                    {
                        mult++;
                        fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Romania county '{0}' (mult+1)", cmult.Name)));
                    }
                }
            }

            // DXCC
            var mEnt = new DefaultMultEntry(ent.Country);
            if (DiscoverMult(mEnt))
            {
                mult++;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("DXCC Country '{0}' (mult+1)", mEnt.Name)));
            }
            

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        /// <summary>
        /// Drops the first three characters of the exchange: "001CJ" yields "CJ", while three or
        /// fewer characters yield an empty string, so no county multiplier is tried.
        /// </summary>
        private string getCounty(string value)
        {
            if (value.Length > 3) return value.Substring(3);
            return string.Empty;
        }


    }

}
