/*
 * Builds a plain-text UBN report for one action box. The report gives the callsign, name and
 * address, then score and QSO totals, then any header diagnosis, then one line with UBN-visible
 * diagnoses for each QSO that is neither approved nor excluded. It runs inside the inherited
 * Build, which clears the text and calls PerformBuild only for a non-null box. Site must be set,
 * since the totals come from Site.ActionFactory.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    using System.Collections.Generic;

    ///<summary>
    /// Represents the UBN builder
    ///</summary>
    public class DefaultUbn : BaseActionTextBuilder
    {
        ///<summary>
        /// Represents the column delimiter string variable
        ///</summary>
        private string m_line;
        private string LINE
        {
            // Built once on first use and then reused; these 84 dashes separate the header, the
            // totals and the body.
            get { return m_line ?? (m_line = new string('-', 84)); }
        }

        ///<summary>
        /// Default class constructor
        ///</summary>
        public DefaultUbn()
        {
        }

        ///<summary>
        /// Performs by derived classes only when non null value has passed by <paramref name="actionBox"/> parameter.
        ///</summary>
        ///<param name="actionBox">A non null <see cref="IActionBox"/> instance</param>
        protected override void PerformBuild(IActionBox actionBox)
        {
            AppendLine(String.Format("{0} : {1}", CabrilloTag.CALLSIGN, actionBox.Header.GetField(CabrilloTag.CALLSIGN)));
            AppendLine(String.Format("{0} : {1}", CabrilloTag.NAME, actionBox.Header.GetField(CabrilloTag.NAME)));
            AppendLine(String.Format("{0} : {1}", CabrilloTag.ADDRESS, actionBox.Header.GetField(CabrilloTag.ADDRESS)));
            AppendLine(LINE);

            // A new total is created and evaluated on each build, so the figures come from the box
            // passed in.
            IActionBoxTotal total = Site.ActionFactory.CreateTotal();
            total.Evaluate(actionBox);

            // ScoreToString rounds to a whole number and shows "-" for zero, so a score of 0
            // prints as "-" and 12.4 prints as 12.
            AppendLine(
                String.Format(
                    "Score summary (score/{0}/total): {1}/{2}/{3}", 
                    ActionSiteUtils.GetExtraScoreName(Site).ToLower(), 
                    ScoreToString(total.ScorePoints), 
                    ScoreToString(total.ScoreExtra), 
                    ScoreToString(total.ScoreTotal)));

            // The counts also go through ScoreToString, so zero QSOs prints "-". The percent keeps
            // one decimal, e.g. 37.5 prints as 37.5%.
            AppendLine(
                String.Format(
                    "QSO summary (total/confirmed): {0}/{1} [{2:F1}%]", 
                    ScoreToString(total.QsoCountTotal), 
                    ScoreToString(total.QsoCountApproved), 
                    total.QsoPercent));

            AppendLine(LINE);

            if (!actionBox.Header.Diagnosis.IsEmpty)
            {
                AppendLine(actionBox.Header.Diagnosis.ToString());
            }

            AppendLine();
            
            // Uses the same test as the loop below, so the "UBN reports:" heading appears only
            // when at least one QSO line will follow it.
            if (ContainsNotApprovedQSO(actionBox))
            {
                AppendLine("UBN reports:");
                AppendLine();
                foreach (IQSO qso in actionBox.QSO)
                {
                    if (!qso.ActionArgs.Approved && !qso.ActionArgs.Excluded)
                    {
                        // The index is right-aligned in three characters, so index 7 gives "QSO
                        // 7 : ", followed by the tab-separated frequency, mode, time and received
                        // call.
                        Append(String.Format("QSO {0,3} : ", qso.Index));
                        Append(qso.GetField(CabrilloTag.QSO_FIELD_FREQ));
                        Append("\t");
                        Append(qso.GetField(CabrilloTag.QSO_FIELD_MODE));
                        Append("\t");
                        Append(qso.GetField(CabrilloTag.QSO_FIELD_TIME));
                        Append("\t");
                        Append(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL));

                        Append("\t: ");

                        if (!qso.Diagnosis.IsEmpty)
                        {
                            var diags = qso.Diagnosis.GetDiagnoses(Diagnostics.ActionDiagnoseCondition.Create(Diagnostics.ActionDiagnoseVisibility.UBN));
                            // Only diagnoses marked visible for UBN are taken. When any of them is
                            // a not-in-log diagnosis, all others are dropped, so the line shows
                            // just the not-in-log entries.
                            if (containsActionDiagnose(diags, Diagnostics.ActionDiagnoseKind.NotInLog))
                            {
                                diags = Normalize(diags);
                            }
                            Append(Diagnostics.Diagnosis.ToStringJoined(diags, ", "));
                        }

                        AppendLine();
                    }
                }
            }
        }

        ///<summary>
        ///Normalizes the diagnoses
        ///</summary>
        ///<param name="diags">Source diagnoses</param>
        protected Diagnostics.IDiagnose[] Normalize(Diagnostics.IDiagnose[] diags)
        {
            // Keeps only ActionDiagnose entries of kind NotInLog, in their original order; for
            // example [NotInLog, other] becomes [NotInLog].
            List<Diagnostics.IDiagnose> result = new List<Diagnostics.IDiagnose>(diags.Length);
            for (int i = 0; i < diags.Length; i++)
            {
                if (diags[i] is Diagnostics.ActionDiagnose && ((Diagnostics.ActionDiagnose)diags[i]).Kind == Diagnostics.ActionDiagnoseKind.NotInLog)
                {
                    result.Add(diags[i]);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Returns true at the first ActionDiagnose of the given kind; an empty array gives false.
        /// </summary>
        private bool containsActionDiagnose(Diagnostics.IDiagnose[] diags, Diagnostics.ActionDiagnoseKind kind)
        {
            for (int i = 0; i < diags.Length; i++)
            {
                if (diags[i] is Diagnostics.ActionDiagnose && ((Diagnostics.ActionDiagnose)diags[i]).Kind == kind)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
