using System.Linq;
using Xunit;
using ZENTALIO.Classes;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Project;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// The reports the Run command and the report menu open, built as ReportView builds them:
    /// through the tournament's factory, with the licence restriction applied after the build.
    /// </summary>
    public class ReportTests
    {
        const string D = "2026-05-09";

        private static Report build(Tournament tournament, ReportKind kind)
        {
            Report report = (Report)ReportFactory.CreateReport(new ReportDescriptor { Kind = kind, TournamentItem = tournament.Members });
            report.PerformInitialization();
            report.PerformBuild();
            LicenseEngine.ApplyRestrictions(report);
            report.PerformFinalization();
            return report;
        }

        private static Tournament twoLogsAndAMissingOne()
        {
            return AddInCheck.Create("ZENTALIO.AddIn.Default", new[] {
                AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001", "14000 CW " + D + " 1210 UA3AA 599 002 UA3CC 599 005"),
                AddInCheck.Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001") }, null);
        }

        [Fact]
        public void RunScoresEveryMemberOfTheFolder()
        {
            string text = build(twoLogsAndAMissingOne(), ReportKind.Scores).GetText();
            Assert.Matches(@"UA3BB\t\t1/1\t\t1/0/1", text);
            Assert.Matches(@"UA3AA\t\t2/1\t\t1/0/1", text);
        }

        [Fact]
        public void TheMissingFilesReportNamesTheCallWithoutALogAndWhoWorkedIt()
        {
            string text = build(twoLogsAndAMissingOne(), ReportKind.MissingFiles).GetText();
            Assert.Matches(@"1\.\tUA3CC\t\t1\t\tUA3AA", text);
        }

        [Fact]
        public void WithoutALicenceTheScoresCountTheFirstFiftyContactsOnly()
        {
            string[] qsos = Enumerable.Range(0, 60).Select(i => string.Format("14000 CW " + D + " 12{0:00} UA3AA 599 001 UA{1}BB 599 001", i, i)).ToArray();
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] { AddInCheck.Log("UA3AA", qsos) }, null);
            tournament.GetActionSite().Settings.ApproveMissing.Approve = true;
            tournament.GetActionSite().Settings.ApproveMissing.RefCount = 1;
            Report report = build(tournament, ReportKind.Scores);
            Assert.True(report.IsRestricted);
            Assert.Matches(@"UA3AA\t\t50/50\t\t50/0/50", report.GetText());
        }

        [Fact]
        public void ALogThatDoesNotParseIsReportedWithItsDefects()
        {
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] { "no header\r\nQSO: nothing\r\n" }, null);
            string text = build(tournament, ReportKind.Bugreport).GetText();
            Assert.Matches(@"1\.\t\w+\t\t[1-9]", text);
        }
    }
}
