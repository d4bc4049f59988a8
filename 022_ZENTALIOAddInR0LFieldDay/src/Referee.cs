/*
 * Judges each QSO of a field-day log. BeforeFight resolves the log owner's QTH locator once per
 * log. Evaluate rejects round violations, call/band/mode/round duplicates, repeats of the
 * immediately preceding partner within five minutes, and missing locators, then scores by
 * distance. AfterProcessingQSO records each QSO in a PrevPartner so the next one can be compared
 * against it. Evaluate relies on BeforeFight having run for the same log.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.R0LFieldDay {
    class Referee : DefaultReferee  {

        /// <summary>
        /// Per-10km factors by band; 144 MHz uses the unit count directly, and POINTS_144 is also
        /// the flat score when the partner's coordinates are unknown.
        /// </summary>
        private const int POINTS_144 = 1;
        private const int POINTS_430 = 3;
        private const int POINTS_1260 = 5;
        private const int POINTS_DEFAULT = 1;

        private const int MINUTES_BETWEEN_DUPLICATE = 5;

        /// <summary>
        /// Owner's locator and coordinates, reset by BeforeFight for each log; empty values make
        /// Evaluate reject every QSO that gets past the round and duplicate checks.
        /// </summary>
        private string fighterLocator;
        private Coordinates fighterCoordinates = Coordinates.Empty;

        private PrevPartner prevPartner;

        public override void BeforeFight(IActionBox actionBox) {
            base.BeforeFight(actionBox);

            // Created only on the first call and never reset, so the remembered QSO can come from
            // the previously processed log.
            if (prevPartner == null) {
                prevPartner = new PrevPartner(MINUTES_BETWEEN_DUPLICATE);
            }

            if (tryGetLocator(actionBox, out fighterLocator)) {
                fighterCoordinates = Utils.LocatorToCoordinates(fighterLocator);
            } else {
                fighterLocator = string.Empty;
                fighterCoordinates = Coordinates.Empty;
            }
        }

        public override void AfterProcessingQSO(IQSO fighter) {
            base.AfterProcessingQSO(fighter);
            prevPartner.AssignFrom(fighter);
        }

        public override void Evaluate(IQSO fighter, IQSO partner) {
            // Round

            int round = GetRoundNumber(fighter);

            if (DiscoverRoundViolation(fighter, round)) {
                return;
            }

            // Dup

            CallBandModeRoundSingularityEntry singularity = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall,
                fighter.Fields.Band, fighter.Fields.Mode, round);

            if (DiscoverDuplicate(fighter, singularity)) {
                return;
            }

            // Catches the same station worked again within MINUTES_BETWEEN_DUPLICATE of the QSO
            // processed just before, even on another band or mode, which the singularity check
            // above lets through.
            if (prevPartner.IsDuplicate(fighter)) {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Duplicate [QSO {0}].", fighter.Index - 1)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            // QTH locator

            if (string.IsNullOrEmpty(fighterLocator)) {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Unknown QTH Locator for '{0}'",
                    fighter.Owner.Callsign)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            if (fighterCoordinates.IsEmpty) {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid QTH Locator '{0}'",
                    fighterLocator)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            string partnerLocator = string.Empty;
            Coordinates partnerCoordinates = Coordinates.Empty;

            // A matched partner log without a usable locator rejects the QSO; an unmatched partner
            // only adds a note and falls through to the flat score.
            if (partner != null) {
                if (tryGetLocator(partner.Owner, out partnerLocator)) {
                    partnerCoordinates = Utils.LocatorToCoordinates(partnerLocator);
                } else {
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Unknown QTH Locator for '{0}'",
                        fighter.Fields.RcvdCall)));
                    fighter.ActionArgs.Approved = false;
                    return;
                }
            } else {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Unknown QTH Locator for '{0}'",
                    fighter.Fields.RcvdCall)));
            }


            // Score

            decimal score = 0;
            int mult = 0;

            if (!partnerCoordinates.IsEmpty) {
                double dKm = Utils.Distance(fighterCoordinates, partnerCoordinates);
                // Distance is rounded to whole km, then taken up to 10 km units: 123.4 km gives
                // 123, 123/10 = 12, 120 < 123 so 13 units; 144 MHz scores 13, 430 MHz 39, 1260 MHz
                // 65, and any other band leaves the score at 0.
                int iKm = (int)Math.Round(dKm);

                // 10km units

                int score10Km = iKm / 10;
                if (score10Km * 10 < iKm) {
                    score10Km++;
                }

                if (Bands.IsBand(fighter.Fields.Band, CategoryFreqEnum.MHz144)) {
                    score = score10Km;
                } else if (Bands.IsBand(fighter.Fields.Band, CategoryFreqEnum.MHz430)) {
                    score = score10Km * POINTS_430;
                } else if (Bands.IsBand(fighter.Fields.Band, CategoryFreqEnum.MHz1260)) {
                    score = score10Km * POINTS_1260;
                }

                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("~{0}km", iKm)));
            } else {
                // Without partner coordinates every band gets the same single point.
                score = POINTS_144;
            }

            // Store

            fighter.ActionArgs.Score = score;
            // No multipliers are counted here; Mult is always 0.
            fighter.ActionArgs.Mult = mult;
        }

        /// <summary>
        /// Prefers the sent exchange of the log's first QSO over the header LOCATION tag; a null
        /// box or no valid value yields false with an empty locator.
        /// </summary>
        private bool tryGetLocator(IActionBox actionBox, out string locator) {
            if (actionBox == null) {
                locator = string.Empty;
                return false;
            }

            string loc = string.Empty;

            if (actionBox.QSO.Count > 0) {
                loc = normalizeLoc(actionBox.QSO[0].Fields.SentExch);
                if (Utils.IsValidLocator(loc)) {
                    locator = loc;
                    return true;
                }
            }

            loc = normalizeLoc(actionBox.Header.GetField(CabrilloTag.LOCATION));
            if (Utils.IsValidLocator(loc)) {
                locator = loc;
                return true;
            }

            locator = string.Empty;
            return false;
        }

        private string normalizeLoc(string loc) {
            // A four-character locator is extended to six characters with MM before validation;
            // other lengths pass unchanged.
            if (loc != null && loc.Length == 4) {
                return loc + "MM";
            }

            return loc;
        }
    }

    /// <summary>
    /// Remembers the received call and time of the last processed QSO; it starts empty with
    /// DateTime.MinValue, so the first QSO is never a duplicate.
    /// </summary>
    class PrevPartner {

        private string callsign = string.Empty;
        private DateTime dateTime = DateTime.MinValue;
        private int minutesBetweenDuplicate = 5;

        public PrevPartner(int minutesBetweenDuplicate) {
            this.minutesBetweenDuplicate = minutesBetweenDuplicate;
        }

        protected int MinutesBetweenDuplicate {
            get { return minutesBetweenDuplicate; }
        }

        public void AssignFrom(IQSO fighter) {
            callsign = fighter.Fields.RcvdCall;
            dateTime = fighter.Fields.DateTime;
        }

        public bool IsDuplicate(IQSO fighter) {
            // Comparison is ordinal and case-sensitive; a QSO timed earlier than the remembered
            // one gives a negative span and also counts as duplicate.
            if (string.Equals(callsign, fighter.Fields.RcvdCall)) {
                TimeSpan deltaTs = fighter.Fields.DateTime - dateTime;
                return deltaTs.TotalMinutes < MinutesBetweenDuplicate;
            }

            return false; 
        }

    }
}
