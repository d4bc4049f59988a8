/*
 * Builds reports through ReportFactory for small tournaments made by AddInCheck and checks their
 * text with regular expressions over tab-separated lines. build runs a report's initialization,
 * build and finalization phases synchronously, in that order. The cancellation test instead runs a
 * report asynchronously under a context that executes posted callbacks at once, so it can cancel
 * at a known point. The licence test opens a ReportView inside the running program and waits for
 * its text.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Project;
using ZENTALIO.Views;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// The reports the Run command and the report menu open, made through the tournament's
    /// factory as ReportView makes them; the licence restriction through ReportView itself.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Every contact line uses this same day; only the times differ.
        /// </summary>
        const string D = "2026-05-09";

        private static Report build(Tournament tournament, ReportKind kind, ITournamentItem item = null, string customId = null)
        {
            // When no item is given, the tournament's members folder is reported. The cast exposes
            // the phase methods that RunAsync would otherwise call.
            Report report = (Report)ReportFactory.CreateReport(new ReportDescriptor { Kind = kind, CustomId = customId, TournamentItem = item ?? tournament.Members });
            report.PerformInitialization();
            report.PerformBuild();
            report.PerformFinalization();
            return report;
        }

        /// <summary>
        /// The first log has two contacts: the first is confirmed by the second log, and the second
        /// goes to a call that sent no log.
        /// </summary>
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
            // Each line reads call, two tabs, a pair, two tabs, a triple. The log with two
            // contacts shows 2/1 and the other log shows 1/1, while both triples are expected to
            // be 1/0/1.
            Assert.Matches(@"UA3BB\t\t1/1\t\t1/0/1", text);
            Assert.Matches(@"UA3AA\t\t2/1\t\t1/0/1", text);
        }

        [Fact]
        public void SWLMembersAreScoredByTheAddInsSWLFactory()
        {
            string a = AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 K");
            string b = AddInCheck.Log("UN7AA", "14000 CW " + D + " 1200 UN7AA 599 K UA3AA 599 001");
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.AtamanCup", new[] { a, b },
                new[] { AddInCheck.Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 K") });
            // Only the SWL folder is scored. Its single heard exchange is expected to give 1/1 and
            // 3/0/3 under this add-in.
            string text = build(tournament, ReportKind.Scores, tournament.SWLMembers).GetText();
            Assert.Matches(@"R3SWL\t\t1/1\t\t3/0/3", text);
            // A custom report comes from the operator factory that lists it, on SWL folders too.
            tournament = AddInCheck.Create("ZENTALIO.AddIn.UNDXContest", new[] { a, b }, new[] { AddInCheck.Log("R3SWL", "14000 CW " + D + " 1200 UN7AA 599 A01 UA3AA 599 001") });
            Assert.Matches(@"KDA: A01\s+.*\s+1\.\tR3SWL", build(tournament, ReportKind.Custom, tournament.SWLMembers, "6b15b07a-7da7-4e82-b5ca-6541a3f9eff4").GetText());
        }

        /// <summary>
        /// Runs what a background worker posts at once, on the worker: its progress and
        /// completion come in order.
        /// </summary>
        private class AtOnce : SynchronizationContext
        {
            /// <summary>
            /// Post runs the callback immediately on the calling thread instead of queueing it.
            /// Progress and completion therefore arrive on the worker, in the order they are
            /// raised.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                d(state);
            }
        }

        /// <summary>
        /// FirstSalute writes its own scores text from the totals of the scored items.
        /// </summary>
        [Fact]
        public void AScoresReportCancelledAfterItsFirstLogShowsNoUntotalledScore()
        {
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.FirstSalute", new[] {
                AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3EA 599 001"),
                AddInCheck.Log("UA3EA", "14000 CW " + D + " 1200 UA3EA 599 001 UA3AA 599 001") }, null);
            IReport report = ReportFactory.CreateReport(new ReportDescriptor { Kind = ReportKind.Scores, TournamentItem = tournament.Members });
            ManualResetEvent completed = new ManualResetEvent(false);
            int progress = 0;
            // The first progress is the initialization's, the second comes after the first log.
            report.ProgressChanged += (sender, e) => { if (++progress == 2) report.CancelAsync(); };
            report.Completed += (sender, e) => completed.Set();
            SynchronizationContext context = SynchronizationContext.Current;
            // The context is swapped only around RunAsync, so the asynchronous run picks up AtOnce
            // when it starts. The test thread's own context is restored right after.
            SynchronizationContext.SetSynchronizationContext(new AtOnce());
            report.RunAsync();
            SynchronizationContext.SetSynchronizationContext(context);
            // A ten-second bound turns a hang into a test failure instead of a blocked run.
            Assert.True(completed.WaitOne(10000));
            Assert.True(report.IsCancelled);
            // A cancelled report must contain no numbered "1." score line.
            Assert.DoesNotContain("1.\t", report.GetText());
        }

        [Fact]
        public void TheMissingFilesReportNamesTheCallWithoutALogAndWhoWorkedIt()
        {
            string text = build(twoLogsAndAMissingOne(), ReportKind.MissingFiles).GetText();
            // The expected line is: rank 1, the call without a log, how many logs worked it (1),
            // and who worked it.
            Assert.Matches(@"1\.\tUA3CC\t\t1\t\tUA3AA", text);
        }

        [Fact]
        public void WithoutALicenceTheScoresCountTheFirstFiftyContactsOnly()
        {
            // Sixty contacts whose worked call carries i itself as its digit field. For example, i
            // = 12 puts "12" there, so every worked call is different and none of them has a log.
            string[] qsos = Enumerable.Range(0, 60).Select(i => string.Format("14000 CW " + D + " 12{0:00} UA3AA 599 001 UA{1}BB 599 001", i, i)).ToArray();
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] { AddInCheck.Log("UA3AA", qsos) }, null);
            // ApproveMissing is switched on with RefCount 1. The expected line later shows fifty
            // of these contacts counted.
            tournament.GetActionSite().Settings.ApproveMissing.Approve = true;
            tournament.GetActionSite().Settings.ApproveMissing.RefCount = 1;
            string text = null;
            bool warned = false;
            ProgramTests.RunProgram(main =>
            {
                Form view = (Form)ViewFactory.OpenReportView(new ReportDescriptor { Kind = ReportKind.Scores, TournamentItem = tournament.Members }, main);
                TextViewControl textView = ProjectTests.find<TextViewControl>(view, "textViewControl");
                // The view marks its text modified once the report has completed, then warns.
                System.DateTime end = System.DateTime.Now.AddSeconds(60);
                MemberTests.answered<Common.XForms.MessageDialogForm>(() => { while (!textView.Modified && System.DateTime.Now < end) Application.DoEvents(); }, dialog => { warned = true; dialog.Close(); });
                text = textView.Text;
            });
            Assert.True(warned);
            // Both the pair and the triple stop at fifty, although the log holds sixty contacts.
            Assert.Matches(@"UA3AA\t\t50/50\t\t50/0/50", text);
        }

        [Fact]
        public void ALogThatDoesNotParseIsReportedWithItsDefects()
        {
            // The only log has no header and a QSO line with no fields.
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] { "no header\r\nQSO: nothing\r\n" }, null);
            string text = build(tournament, ReportKind.Bugreport).GetText();
            // The bug report is expected to have a numbered line with a word followed by a nonzero
            // count.
            Assert.Matches(@"1\.\t\w+\t\t[1-9]", text);
        }
    }
}
