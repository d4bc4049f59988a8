/*
 * Builds the plain-text acknowledgement of a participant's log. It starts with a header giving
 * callsign, name, address, category path, storage file name, reported QSO count and claimed score.
 * One line per QSO follows, holding its fields and any diagnoses visible in the protocol. Totals
 * come from a fresh total object from the site's action factory, evaluated over the same action
 * box before any text is written.
 */
namespace ZENTALIO.Core.Action
{
    using ZENTALIO.Core.Diagnostics;
    using ZENTALIO.Core.Project;
    using ZENTALIO.Core.Storage;
    using ZENTALIO.Core.Utils;

    public class DefaultClaim : BaseActionTextBuilder
    {
        /// <summary>
        /// Virtual so subclasses can change how category path elements are joined.
        /// </summary>
        protected virtual string NAME_PATH_SEPARATOR
        {
            get { return " / "; }
        }

        protected virtual string GetCategory(ITournamentItem tournamentItem)
        {
            // Joins the member path names with the separator, e.g. three names "A", "B", "C"
            // become "A / B / C".
            return string.Join(NAME_PATH_SEPARATOR, TournamentUtils.GetMemberPathReverse(tournamentItem));
        }

        protected virtual string GetFileName(ITournamentItem tournamentItem)
        {
            return TournamentStorage.GetItemPathName(tournamentItem);
        }

        protected override void PerformBuild(IActionBox actionBox)
        {
            // A new total object is created per build, so figures from an earlier build cannot
            // leak into this one.
            IActionBoxTotal actionBoxTotal = Site.ActionFactory.CreateTotal();
            actionBoxTotal.Evaluate(actionBox);

            AppendLine("Thank you for your participation");
            AppendLine(actionBox.Site.Tournament.Name);
            AppendLine("");
            AppendLine(string.Format("      Callsign: {0}", actionBox.Header.GetField(CabrilloTag.CALLSIGN)));
            AppendLine(string.Format("          Name: {0}", actionBox.Header.GetField(CabrilloTag.NAME)));
            AppendLine(string.Format("       Address: {0}", actionBox.Header.GetField(CabrilloTag.ADDRESS)));
            AppendLine(string.Format("      Category: {0}", GetCategory(actionBox.Environment.TournamentItem)));
            AppendLine(string.Format("          File: {0}", GetFileName(actionBox.Environment.TournamentItem)));
            AppendLine(string.Format(" Reported QSOs: {0}", actionBoxTotal.QsoCountTotal));
            // The extra score's label comes from the site, so the line reads with whatever name
            // the contest gives that component.
            AppendLine(string.Format(" Claimed score: {0} (Points: {1} {2}: {3})", actionBoxTotal.ScoreTotal, actionBoxTotal.ScorePoints, ActionSiteUtils.GetExtraScoreName(Site), actionBoxTotal.ScoreExtra));
            AppendLine("");
            AppendLine("This is acknowledgement of participation in contest and predesign:");
            AppendLine("");

            // The field list is fetched once and reused for every QSO, so all rows share the same
            // columns.
            string[] fields = actionBox.QSO.GetFields();

            foreach (IQSO qso in actionBox.QSO)
            {
                AppendQSOFields(qso, fields);

                // Diagnoses go on the same line after the QSO fields; the AppendLine below ends
                // the row in both cases.
                if (!qso.Diagnosis.IsEmpty)
                {
                    // Only diagnoses with Protocol visibility are shown, joined with ", ".
                    IDiagnose[] diagnoses = qso.Diagnosis.GetDiagnoses(ActionDiagnoseCondition.Create(ActionDiagnoseVisibility.Protocol));
                    Append(Diagnosis.ToStringJoined(diagnoses, ", "));
                }

                AppendLine();
            }

            AppendLine("");
            AppendLine("73!");
            AppendLine("Contest Branch");
        }
    }
}
