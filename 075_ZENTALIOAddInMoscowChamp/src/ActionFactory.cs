/*
 * Supplies the contest-specific parts to the base action factory: a Cabrillo parser, a referee
 * that scores each QSO, a multiplicative total, and a report grouping condition. The parser
 * normalises exchanges so that a leading two-letter prefix is kept and leading zeros are trimmed
 * from the rest. The referee rejects a QSO on a round, band, duplicate, repeat-time or band-change
 * violation, and otherwise gives one point plus multipliers when DiscoverMult accepts a region
 * prefix or an MA callsign. Referee state persists across the fighter QSOs it evaluates, and the
 * multi-op flag must be set in BeforeFight before any fighter is processed.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.MoscowChamp
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetParserType()
        {
            return typeof(Parser);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Exchange fields are read as RST followed by the exchange, which is the shape that
            // GetQsoSentExchange and GetQsoRcvdExchange below build.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Score and Mult, which Referee.Evaluate sets on each QSO, are combined into the total
            // by multiplication.
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }

    internal class Referee : DefaultReferee
    {
        private static readonly int CHANGE_BAND_COUNT = 30;
        private static readonly int TIME_DIFF_MINUTES = 3;

        private static readonly int POINTS = 1;
        private static readonly int MULT_RUS = 1;
        private static readonly int MULT_MA = 1;

        /// <summary>
        /// Holds the time of the last accepted new-entry contact for each received callsign, and
        /// backs the three-minute ban in Evaluate.
        /// </summary>
        private PreviousCalls prevCalls = new PreviousCalls();
        /// <summary>
        /// Created lazily and only for multi-op entrants, so it stays null for everyone else.
        /// </summary>
        private ChangeBandCounter bandCounter;

        private bool fighterIsMultiOp;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            // The comparison ignores case, so "most" and "Most" also mark the entrant as multi-op.
            fighterIsMultiOp = string.Equals(actionBox.Environment.GroupTag, "MOST", StringComparison.OrdinalIgnoreCase);
        }

        public override void BeforeProcessingFighter(IQSO fighter)
        {
            base.BeforeProcessingFighter(fighter);

            if (fighterIsMultiOp)
            {
                if (null == bandCounter)
                    bandCounter = new ChangeBandCounter();

                bandCounter.UpdateBand(fighter);
            }
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNumber = this.GetRoundNumber(fighter);

            // Checks run in a fixed order. The first violation found returns early and leaves
            // Score and Mult unset.
            if (DiscoverRoundViolation(fighter, roundNumber))
                return;

            if (DiscoverBandViolation(fighter))
                return;

            // A duplicate is keyed by callsign, band and round together, so the same call on
            // another band or in another round counts as a new entry.
            CallBandRoundSingularityEntry entry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, roundNumber);

            if (!this.IsDuplicate(entry))
            {
                // Only a new entry is time-checked. For example, an accepted contact at 10:00 and
                // a new-band contact with the same call at 10:02 gives 2 < 3, so the second is
                // refused. A refused contact is not recorded, so later attempts are measured from
                // the last accepted one.
                if (prevCalls.GetTimeDiffMinutes(fighter.Fields.RcvdCall, fighter.Fields.DateTime) < TIME_DIFF_MINUTES)
                {
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("{0} minutes ban for ['{1}', {2}]", TIME_DIFF_MINUTES, entry.Callsign, entry.Band.CaptionMHz)));
                    fighter.ActionArgs.Approved = false;
                    return;
                }
                else
                    prevCalls.Add(fighter.Fields.RcvdCall, fighter.Fields.DateTime);
            }
            else if (DiscoverDuplicate(fighter, entry))
                return;

            // The QSO is refused while the counter stays above 30.
            if (fighterIsMultiOp && null != bandCounter && bandCounter.Count > CHANGE_BAND_COUNT)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Limit of band change ({0}) is exceeded", CHANGE_BAND_COUNT)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            // Every accepted QSO scores 1 point. Mult ranges from 0 to 2, depending on whether the
            // region and MA entries are new.
            int i_points = POINTS;
            int i_mult = 0;

            string rusRegion = getRusRegion(fighter.Fields.RcvdExch);

            if (!string.IsNullOrEmpty(rusRegion))
            {
                DefaultMultEntry mult = new DefaultMultEntry(rusRegion);
                if (this.DiscoverMult(mult))
                {
                    i_mult += MULT_RUS;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Russia region '{0}'", mult.Name)));
                }
            }

            if (IsMA(fighter.Fields.RcvdExch))
            {
                DefaultMultEntry mult = new DefaultMultEntry(fighter.Fields.RcvdCall);
                if (this.DiscoverMult(mult))
                {
                    i_mult += MULT_MA;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Moscow callsign '{0}'", mult.Name)));
                }
            }

            fighter.ActionArgs.Score = i_points;
            fighter.ActionArgs.Mult = i_mult;
        }

        private string getRusRegion(string exch)
        {
            // The first two characters must be non-digits and the string must be longer than two.
            // "MA015" gives "MA", while "AB" and "1A5" give an empty string. An MA exchange
            // therefore also yields region "MA".
            return (!string.IsNullOrEmpty(exch) && exch.Length > 2 && !char.IsDigit(exch, 0) && !char.IsDigit(exch, 1)) ? exch.Substring(0, 2).ToUpper() : string.Empty;
        }

        internal static bool IsMA(string exch)
        {
            return !string.IsNullOrEmpty(exch) && exch.StartsWith("MA", StringComparison.OrdinalIgnoreCase);
        }
    }

    internal class Parser : CabrilloParser
    {
        protected override string GetQsoSentExch(IQSO qso)
        {
            return normalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
        }

        protected override string GetQsoRcvdExch(IQSO qso)
        {
            return normalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
        }

        protected override string GetQsoSentExchange(IQSO qso)
        {
            // Both parts lose their leading zeros and are joined by a space. Trim removes the
            // space when a part is empty. For example, RST "599" with exchange "MA015" gives "599
            // MA15".
            string s = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
            string e = StrUtils.TrimLeadingZeros(normalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
            return (s + " " + e).Trim();
        }

        protected override string GetQsoRcvdExchange(IQSO qso)
        {
            string s = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
            string e = StrUtils.TrimLeadingZeros(normalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
            return (s + " " + e).Trim();
        }

        private string normalizeExch(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            // With a letter prefix, only the part after the first two characters is trimmed, so
            // "MA015" becomes "MA15". Otherwise the whole value is trimmed, so "0015" becomes
            // "15". Null or empty input is returned unchanged.
            if (value.Length > 2 && !char.IsDigit(value, 0) && !char.IsDigit(value, 1))
                return value.Substring(0, 2) + StrUtils.TrimLeadingZeros(value.Substring(2));

            return StrUtils.TrimLeadingZeros(value);
        }
    }

    internal class CustomGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            // Report members whose callsign starts with MA, compared without case, fall into the
            // "MA" group. For any other item, null assigns no group.
            return (item is IReportMemberItem && Referee.IsMA(((IReportMemberItem)item).Callsign)) ? new string[1] { "MA" } : null;
        }

        public string GetGroupCaption(string value)
        {
            // Only the "MA" group has a caption. Any other value gets an empty string.
            return value.Equals("MA") ? "Отдельный зачёт: Участники (радиостанции) г. Москвы" : string.Empty;
        }
    }
}
