/*
 * Builds text reports for one checked log: DefaultProtocol lists the header, the scores and every
 * QSO with its diagnoses, while DefaultDefects lists what a defectoscope finds. Both get their
 * helpers from the site's factory, so an add-in's types are used.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    using ZENTALIO.Core.Diagnostics;

    /// <summary>
    /// The full protocol of a checked log: its header, the totals, then every QSO with its
    /// score, mult and all diagnoses.
    /// </summary>
    public class DefaultProtocol : BaseActionTextBuilder
    {
        protected override void PerformBuild(IActionBox actionBox)
        {
            // A new total comes from the factory, so the add-in's type and PrepareTotal apply;
            // Evaluate must run before the scores are read.
            IActionBoxTotal total = Site.ActionFactory.CreateTotal();
            total.Evaluate(actionBox);
            AppendLine(String.Format("{0} : {1}", CabrilloTag.CALLSIGN, actionBox.Header.GetField(CabrilloTag.CALLSIGN)));
            AppendLine(String.Format("{0} : {1}", CabrilloTag.NAME, actionBox.Header.GetField(CabrilloTag.NAME)));
            // The middle label is "mult" or "extra", by the kind of total; e.g. points 120, extra
            // 15 and total 1800 print as "Score (points/mult/total): 120/15/1800".
            AppendLine(String.Format("Score (points/{0}/total): {1}/{2}/{3}", ActionSiteUtils.GetExtraScoreName(Site).ToLower(),
                total.ScorePoints, total.ScoreExtra, total.ScoreTotal));
            AppendLine(String.Format("QSO (total/confirmed): {0}/{1} [{2:F1}%]", total.QsoCountTotal, total.QsoCountApproved, total.QsoPercent));
            if (!actionBox.Header.Diagnosis.IsEmpty)
            {
                AppendLine(actionBox.Header.Diagnosis.ToString());
            }
            AppendLine();
            // The field list is fetched once, so every QSO row has the same columns; each row ends
            // with its diagnoses joined by ", ".
            string[] fields = actionBox.QSO.GetFields();
            foreach (IQSO qso in actionBox.QSO)
            {
                AppendQSOFields(qso, fields);
                Append(Diagnosis.ToStringJoined(qso.Diagnosis.GetDiagnoses(), ", "));
                AppendLine();
            }
        }
    }

    /// <summary>
    /// The defects of a log, one per line, with the line of the log they were found at.
    /// </summary>
    public class DefaultDefects : BaseActionTextBuilder
    {
        protected override void PerformBuild(IActionBox actionBox)
        {
            IDefectoscope defectoscope = Site.ActionFactory.CreateDefectoscope();
            defectoscope.Evaluate(actionBox);
            AppendLine(String.Format("{0} : {1}", CabrilloTag.CALLSIGN, actionBox.Header.GetField(CabrilloTag.CALLSIGN)));
            foreach (IDefect defect in defectoscope.GetDefects())
            {
                // A line number of 0 or less is left out, which gives just "priority: text".
                if (defect.LineNumber > 0)
                    AppendLine(String.Format("{0} (line {1}): {2}", defect.Priority, defect.LineNumber, defect.Text));
                else
                    AppendLine(String.Format("{0}: {1}", defect.Priority, defect.Text));
            }
        }
    }
}
