/*
 * Cross-checks a participant's QSO ("fighter") against the matching QSO in the other station's log
 * ("partner"). GetDifference turns band, mode, time, exchange and partner-side callsign mismatches
 * into flags plus a time metric. IsPartnerMistake and IsNotInLog read those flags to classify the
 * pair. Diagnose attaches readable diagnoses to the fighter's QSO. The Verify and Check predicates
 * are the shared building blocks, and all are virtual so contest-specific referees can replace
 * single rules. Evaluate gives a QSO 1 point and no multiplier unless a round violation is found.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    using ZENTALIO.Core.Diagnostics;
    using ZENTALIO.Core.Utils;
    using ZENTALIO.Core.Properties;

    public class DefaultReferee : CustomReferee, IReferee
    {
        /// <summary>
        /// The pair corresponds when the partner logged the fighter's sent callsign as received,
        /// ignoring case.
        /// </summary>
        public virtual bool IsCorrespondent(IQSO fighter, IQSO partner)
        {
            return fighter.Fields.SentCall.Equals(partner.Fields.RcvdCall, StringComparison.OrdinalIgnoreCase);
        }

        public virtual IQSODifference GetDifference(IQSO fighter, IQSO partner)
        {
            // Each check sets its flag independently, so a result with no flags means every
            // checked field agrees.
            var res = new QSODifference();

            if (!VerifyFreq(fighter, partner))
            {
                res.SetFlag(QSODifferenceFlag.Freq);
            }

            if (!VerifyMode(fighter, partner))
            {
                res.SetFlag(QSODifferenceFlag.Mode);
            }

            // This flag is about the partner's copy of the fighter's call; the fighter's own
            // received callsign is compared only in Diagnose.
            if (!VerifyPartnerBadCallsign(fighter, partner))
            {
                res.SetFlag(QSODifferenceFlag.PartnerBadCallsign);
            }

            if (!VerifyTime(fighter, partner))
            {
                res.SetFlag(QSODifferenceFlag.Time);
                // The metric is filled only when times disagree and holds absolute minutes, e.g.
                // fighter 10:12 and partner 10:00 give 12.
                TimeSpan diff = (fighter.Fields.DateTime - partner.Fields.DateTime);
                res.TimeDiffMetric = Math.Abs(diff.TotalMinutes);
            }

            if (!VerifyExch(fighter, partner))
            {
                res.SetFlag(QSODifferenceFlag.Exch);
            }

            if (!VerifyPartnerReceiveError(fighter, partner))
            {
                res.SetFlag(QSODifferenceFlag.PartnerReceiveError);
            }

            return res;
        }

        /// <summary>
        /// True only when the difference has at least one flag and every flag present is
        /// partner-side. For example, PartnerReceiveError alone gives true, and PartnerReceiveError
        /// with Time gives false.
        /// </summary>
        public virtual bool IsPartnerMistake(IQSODifference diff, IQSO fighter, IQSO partner)
        {
            if (QSODifference.IsNullOrEmpty(diff))
            {
                return false;
            }

            // Walks every known flag except Empty and the two partner-side ones; any other flag
            // that is set means the fighter shares the fault.
            foreach (QSODifferenceFlag flag in QSODifference.GetFlags())
            {
                switch (flag)
                {
                    case QSODifferenceFlag.Empty:
                        continue;

                    case QSODifferenceFlag.PartnerBadCallsign:
                        continue;

                    case QSODifferenceFlag.PartnerReceiveError:
                        continue;
                }

                if (diff.HasFlag(flag))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Time, mode and band must agree. When exactExch is set, the exchange must also match in
        /// both directions first, and the &amp;&amp; stops at the first failed check.
        /// </summary>
        public virtual bool IsIndistinctPartner(IQSO fighter, IQSO partner, bool exactExch)
        {
            bool res = true;

            if (exactExch)
            {
                res = VerifyExchExact(fighter, partner);
            }

            if (res)
            {
                res = VerifyTime(fighter, partner) && VerifyMode(fighter, partner) && VerifyFreq(fighter, partner);
            }

            return res;
        }

        /// <summary>
        /// One diagnose is added for each failing check, so a single QSO can receive several in one
        /// call.
        /// </summary>
        public virtual void Diagnose(IQSO fighter, IQSO partner)
        {
            if (!VerifyFreq(fighter, partner))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.FreqDiff, GetDiagnoseText_Freq(fighter, partner)));
            }

            if (!VerifyMode(fighter, partner))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.ModeDiff, GetDiagnoseText_Mode(fighter, partner)));
            }

            if (!VerifyTime(fighter, partner))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.TimeDiff, GetDiagnoseText_Time(fighter, partner)));
            }

            if (!VerifyCallsign(fighter, partner))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.BadCallsign, GetDiagnoseText_BadCallsign(fighter, partner)));
            }

            if (!VerifyExch(fighter, partner))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.ReceiveError, GetDiagnoseText_Exch(fighter, partner)));
            }

            // Reported only when the fighter copied the partner's call correctly but the partner
            // did not copy the fighter's.
            if (CheckPartnerBadCallsign(fighter, partner))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.PartnerBadCallsign, GetDiagnoseText_PartnerBadCallsign(fighter, partner)));
            }

            if (CheckPartnerReceiveError(fighter, partner))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.PartnerReceiveError, GetDiagnoseText_PartnerReceiveError(fighter, partner)));
            }
        }

        protected virtual string GetDiagnoseText_Freq(IQSO fighter, IQSO partner)
        {
            // Fighter's value first, partner's second; the diagnose texts below keep this order.
            return string.Format("Freq ({0}/{1})", fighter.GetField(CabrilloTag.QSO_FIELD_FREQ), partner.GetField(CabrilloTag.QSO_FIELD_FREQ));
        }

        protected virtual string GetDiagnoseText_Mode(IQSO fighter, IQSO partner)
        {
            return string.Format("Mode ({0}/{1})", fighter.GetField(CabrilloTag.QSO_FIELD_MODE), partner.GetField(CabrilloTag.QSO_FIELD_MODE));
        }

        protected virtual string GetDiagnoseText_BadCallsign(IQSO fighter, IQSO partner)
        {
            string callFighter = fighter.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL);
            string callPartner = partner.GetField(CabrilloTag.QSO_FIELD_SENT_CALL);
            // The bracketed number is the edit distance between the two calls, e.g.
            // "AB1CD"/"AB1CE" gives 1.
            return string.Format("BadCallsign ({0}/{1} [{2}])", callFighter, callPartner, StrUtils.LevenshteinDistance(callFighter, callPartner));
        }

        protected virtual string GetDiagnoseText_Time(IQSO fighter, IQSO partner)
        {
            string dateFighter = fighter.GetField(CabrilloTag.QSO_FIELD_DATE);
            string timeFighter = fighter.GetField(CabrilloTag.QSO_FIELD_TIME);
            string datePartner = partner.GetField(CabrilloTag.QSO_FIELD_DATE);
            string timePartner = partner.GetField(CabrilloTag.QSO_FIELD_TIME);

            // The date is shown only when the two dates differ, e.g. same day gives "Time
            // (1000/1012)".
            if (dateFighter.Equals(datePartner))
            {
                return string.Format("Time ({0}/{1})", timeFighter, timePartner);
            }
            else
            {
                return string.Format("Time ({0} {1}/{2} {3})", dateFighter, timeFighter, datePartner, timePartner);
            }
        }

        private string getExchString(string rst, string exch, string exch2)
        {
            // TrimEnd drops trailing gaps from empty parts, e.g. "59", "001", "" gives "59 001".
            // An empty middle part still leaves a double space, as in "59  X".
            return string.Format("{0} {1} {2}", rst, exch, exch2).TrimEnd();
        }

        protected virtual string GetDiagnoseText_Exch(IQSO fighter, IQSO partner)
        {
            return
                string.Format
                (
                    "Receive error ({0}/{1})",
                    getExchString(fighter.GetField(CabrilloTag.QSO_FIELD_RCVD_RST), fighter.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH), fighter.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2)),
                    getExchString(partner.GetField(CabrilloTag.QSO_FIELD_SENT_RST), partner.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH), partner.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2))
                );
        }

        protected virtual string GetDiagnoseText_PartnerReceiveError(IQSO fighter, IQSO partner)
        {
            // Roles are swapped compared with the receive error text: here the partner's received
            // exchange is shown against what the fighter sent.
            return
                string.Format
                (
                    "Partner error ({0}/{1})",
                    getExchString(partner.GetField(CabrilloTag.QSO_FIELD_RCVD_RST), partner.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH), partner.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2)),
                    getExchString(fighter.GetField(CabrilloTag.QSO_FIELD_SENT_RST), fighter.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH), fighter.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2))
                );
        }

        public virtual string GetDiagnoseText_NoLog(IQSO fighter)
        {
            return string.Format("NoLog [{0}]", fighter.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL));
        }

        public virtual string GetDiagnoseText_NotInLog(IQSO fighter)
        {
            return string.Format("NotInLog [{0}]", fighter.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL));
        }

        public virtual string GetDiagnoseText_Response(IQSO partner)
        {
            // Points to the partner's log owner and the QSO index within that log.
            return string.Format("[{0} QSO:{1}]", partner.Owner.Callsign, partner.Index);
        }

        public virtual string GetDiagnoseText_ApproveMissing(IQSO fighter, IMissingFile mf)
        {
            return string.Format("Missing log [{0}({1})]", fighter.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL), mf.Count);
        }

        protected virtual string GetDiagnoseText_PartnerBadCallsign(IQSO fighter, IQSO partner)
        {
            string callPartner = partner.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL);
            string callFighter = fighter.GetField(CabrilloTag.QSO_FIELD_SENT_CALL);
            return string.Format("Partner bad callsign ({0}/{1} [{2}])", callPartner, callFighter, StrUtils.LevenshteinDistance(callPartner, callFighter));
        }

        protected virtual bool VerifyFreq(IQSO fighter, IQSO partner)
        {
            // Compares bands through Bands.IsEqualBand, not raw frequencies.
            return Bands.IsEqualBand(fighter.Fields.Band, partner.Fields.Band);
        }

        protected virtual bool VerifyMode(IQSO fighter, IQSO partner)
        {
            return fighter.Fields.Mode.Equals(partner.Fields.Mode, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual bool VerifyTime(IQSO fighter, IQSO partner)
        {
            // The limit is inclusive: a gap exactly equal to the allowed minutes passes.
            return Math.Abs((fighter.Fields.DateTime - partner.Fields.DateTime).TotalMinutes) <= Get_MAX_TIME_DIFFERENCE_MINUTES();
        }

        protected virtual bool VerifyCallsign(IQSO fighter, IQSO partner)
        {
            return fighter.Fields.RcvdCall.Equals(partner.Fields.SentCall, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual bool VerifyExch(IQSO fighter, IQSO partner)
        {
            return fighter.Fields.RcvdExchange.Equals(partner.Fields.SentExchange, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The exchange must match in both directions, unlike VerifyExch, which checks only what
        /// the fighter received.
        /// </summary>
        protected virtual bool VerifyExchExact(IQSO fighter, IQSO partner)
        {
            return
                fighter.Fields.RcvdExchange.Equals(partner.Fields.SentExchange, StringComparison.OrdinalIgnoreCase) &&
                partner.Fields.RcvdExchange.Equals(fighter.Fields.SentExchange, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual bool VerifyPartnerReceiveError(IQSO fighter, IQSO partner)
        {
            return partner.Fields.RcvdExchange.Equals(fighter.Fields.SentExchange, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual bool CheckPartnerBadCallsign(IQSO fighter, IQSO partner)
        {
            // True only when the fighter's side is right and the partner's side is wrong, so blame
            // falls on the partner alone.
            return
                fighter.Fields.RcvdCall.Equals(partner.Fields.SentCall, StringComparison.OrdinalIgnoreCase) &&
                !partner.Fields.RcvdCall.Equals(fighter.Fields.SentCall, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual bool CheckPartnerReceiveError(IQSO fighter, IQSO partner)
        {
            return
                fighter.Fields.RcvdExchange.Equals(partner.Fields.SentExchange, StringComparison.OrdinalIgnoreCase) &&
                !partner.Fields.RcvdExchange.Equals(fighter.Fields.SentExchange, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual bool VerifyPartnerBadCallsign(IQSO fighter, IQSO partner)
        {
            return partner.Fields.RcvdCall.Equals(fighter.Fields.SentCall, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns true only when band or time differs and the pair is too far apart to be one
        /// contact: a difference metric above 1, a time gap over three times the limit, or
        /// callsigns too unlike for a mishearing. If the limit returned 5, a 16-minute gap gives
        /// true and a 15-minute gap does not, provided the metric is at most 1.
        /// </summary>
        public virtual bool IsNotInLog(IQSODifference diff, IQSO fighter, IQSO partner)
        {
            if (diff == null || fighter == null || partner == null)
            {
                return false;
            }

            // Without a band or time difference the QSOs are never treated as not in log, however
            // different the other fields are.
            if (!(diff.HasFlag(QSODifferenceFlag.Freq) || diff.HasFlag(QSODifferenceFlag.Time)))
            {
                return false;
            }

            if (diff.GetMetric() > 1)
            {
                return true;
            }

            if (diff.TimeDiffMetric > Get_MAX_TIME_DIFFERENCE_MINUTES() * 3)
            {
                return true;
            }

            if (!IsPossibleMishear(fighter.Fields.RcvdCall, partner.Fields.SentCall))
            {
                return true;
            }

            return false;
        }

        public virtual bool IsPossibleMishear(string callsign1, string callsign2)
        {
            // A call containing the other (e.g. "AB1CD" within "AB1CD/P") or within edit distance
            // 2 counts as a possible mishearing; "AB1CD" against "XY9ZZ" (distance 5) does not. An
            // empty callsign always matches, because IndexOf of an empty string returns 0.
            return callsign1.IndexOf(callsign2) >= 0 || callsign2.IndexOf(callsign1) >= 0 || StrUtils.LevenshteinDistance(callsign1, callsign2) < 3;
        }

        /// <summary>
        /// Returns null for a null box or an empty QSO list, so callers must check the result.
        /// </summary>
        protected IQSO GetFirstQSO(IActionBox actionBox)
        {
            if (actionBox != null && actionBox.QSO.Count > 0)
            {
                return actionBox.QSO[0];
            }

            return null;
        }

        public void Evaluate(IQSO fighter)
        {
            // The partner is passed as null; the base Evaluate never reads it.
            Evaluate(fighter, null);
        }

        public virtual void Evaluate(IQSO fighter, IQSO partner)
        {
            // On a round violation the method leaves ActionArgs untouched, so they keep whatever
            // values they held before.
            if (DiscoverRoundViolation(fighter))
            {
                return;
            }

            int score = 1;
            int mult = 0;

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
            // Total is score plus multiplier, here 1 + 0 = 1.
            fighter.ActionArgs.Total = score + mult;
        }
    }
}
