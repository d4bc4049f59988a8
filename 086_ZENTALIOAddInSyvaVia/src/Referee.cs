/*
 * Scores contest contacts and writes a protocol for them. ActionFactory names Referee as the
 * scorer and Protocol as the report writer, and sets the total kind to Multiplication. Referee
 * skips round violations and duplicates, then gives points by mode and a mult when DiscoverMult
 * counts the callsign as new. Protocol prints the header, one line per contact and then a total.
 */
using System;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.SyvaVia
{
    public class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);

            // When a round violation is found, evaluation stops, and this method assigns no score
            // or mult.
            if (DiscoverRoundViolation(fighter, round))
                return;

            // Band is left empty, so a callsign counts once per mode and round. The same call on
            // CW in round 1 and in round 2 gives two distinct entries, but a second CW contact in
            // round 1 is a duplicate.
            SingularityEntry singularityEntry = new SingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Mode, round);

            if (DiscoverDuplicate(fighter, singularityEntry))
                return;

            int score = 0;
            int mult  = 0;

            // The comparison ignores case, so "cw" also earns 3 points. Every other mode, not only
            // SSB, takes the 1-point branch.
            if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase))
            {
                score = 3;

                fighter.Diagnosis.Add(ActionDiagnose.Create("CW(+3)"));
            }
            else
            {
                score = 1;

                fighter.Diagnosis.Add(ActionDiagnose.Create("SSB(+1)"));
            }

            // The mult entry holds only the callsign, so mode and round play no part in whether it
            // counts as new.
            DefaultMultEntry multEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);

            if (DiscoverMult(multEntry))
            {
                mult = 1;

                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New callsign '{0}' (mult +1)", multEntry.Name)));
            }

            // These are set only on this path. A contact that returned early is not given a score
            // or mult here.
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
    }

    class SingularityEntry : CallBandModeSingularityEntry
    {
        public int Round;

        public SingularityEntry(string callsign, string mode, int round)
            : base(callsign, ZENTALIO.Core.Utils.Band.Empty, mode)
        {
            Round = round;
        }

        public override bool Equals(object obj)
        {
            // Entries match only when the base key matches and the rounds are equal.
            return obj is SingularityEntry && base.Equals((SingularityEntry)obj) && Round == ((SingularityEntry)obj).Round;
        }

        public override int GetHashCode()
        {
            // XOR with Round keeps the hash codes of equal entries equal, as Equals requires.
            return base.GetHashCode() ^ Round.GetHashCode();
        }
    }

    public class Protocol : DefaultProtocol
    {
        const string LINE = "-----------------------------------------------------------------------";

        protected override void PerformBuild(IActionBox actionBox)
        {
            AppendLine(string.Format("{0} : {1}", CabrilloTag.CALLSIGN, actionBox.Header.GetField(CabrilloTag.CALLSIGN)));
            AppendLine(string.Format("{0} : {1}", CabrilloTag.NAME, actionBox.Header.GetField(CabrilloTag.NAME)));
            AppendLine(string.Format("{0} : {1}", CabrilloTag.ADDRESS, actionBox.Header.GetField(CabrilloTag.ADDRESS)));

            if (!actionBox.Header.Diagnosis.IsEmpty)
            {
                AppendLine(LINE);

                AppendLine(actionBox.Header.Diagnosis.ToString());
            }

            AppendLine(LINE);

            string[] tags;

            for (int i = 0; i < actionBox.QSO.Count; i++)
            {
                IQSO fighter = actionBox.QSO[i];

                Append(string.Format("QSO {0,3} : ", fighter.Index));

                tags = fighter.GetFields();

                // Each field is followed by a tab, so score, mult and diagnoses become further
                // tab-separated columns.
                for (int k = 0; k < tags.Length; k++)
                {
                    Append(fighter.GetField(tags[k]));
                    
                    Append("\t");
                }

                Append(ScoreToString(fighter.ActionArgs.Score));
                
                Append("\t");
                
                Append(ScoreToString(fighter.ActionArgs.Mult));
                
                Append("\t");

                if (!fighter.Diagnosis.IsEmpty)
                    Append(Diagnosis.ToStringJoined(fighter.Diagnosis.GetDiagnoses(ActionDiagnoseCondition.Create(ActionDiagnoseVisibility.Protocol)), ", "));

                AppendLine();
            }

            AppendLine(LINE);

            // The cast requires the site's factory to implement ICustomActionFactory.
            IActionBoxTotal total = ((ICustomActionFactory)Site.ActionFactory).CreateTotal();

            total.Evaluate(actionBox);

            AppendLine(LINE);

            AppendLine(string.Format("Result (score/mult/total): {0}/{1}/{2} [{3:F1}%]",
                ScoreToString(total.ScorePoints),
                ScoreToString(total.ScoreExtra),
                ScoreToString(total.ScoreTotal),
                total.QsoPercent));
        }
    }

    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override Type GetProtocolType()
        {
            return typeof(Protocol);
        }
    }
}
