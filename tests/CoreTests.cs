/*
 * Each test writes Cabrillo logs into a fresh tournament folder, lets the engine fight one
 * member's box with exact precision and the category filter of its parent, and asserts on the QSO
 * verdicts, diagnoses and totals. Every tournament has the same period, 12:00 to 13:59, with a
 * TimeDiff of 2, and the last test saves and reloads the tournament instead of checking it.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// A tournament on disk with three Cabrillo logs, checked the way the program does it:
    /// the tournament's action site gives the factory, the factory the engine and the referee.
    /// </summary>
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder, which
        /// Dispose deletes with all its files.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "zentalio-core-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>
        /// For example Log("UA3AA", q) gives the START-OF-LOG, CALLSIGN: UA3AA and NAME: Op UA3AA
        /// lines, one "QSO: q" line and END-OF-LOG, each ending in CRLF.
        /// </summary>
        static string Log(string call, params string[] qsos)
        {
            return "START-OF-LOG: 3.0\r\nCALLSIGN: " + call + "\r\nNAME: Op " + call + "\r\n"
                + string.Concat(qsos.Select(q => "QSO: " + q + "\r\n")) + "END-OF-LOG:\r\n";
        }

        Tournament CreateTournament(params string[] logs)
        {
            ProjectDescriptor descriptor = new ProjectDescriptor();
            descriptor.Location = folder;
            descriptor.ProjectFileName = "Cup";
            descriptor.Title = "Cup";
            descriptor.Starts = new DateTime(2026, 5, 9, 12, 0, 0);
            descriptor.Ends = new DateTime(2026, 5, 9, 13, 59, 0);
            descriptor.RoundDuration = 0;
            descriptor.TimeDiff = 2;
            Tournament tournament = TournamentStorage.CreateNewTournament(descriptor);
            TournamentStorage.EnsureTournamentRootFolders(tournament);
            // Each log is written as log0.log, log1.log and so on, copied into the members'
            // storage, and the member keeps only the copy's file name.
            for (int i = 0; i < logs.Length; i++)
            {
                string file = Path.Combine(folder, "log" + i + ".log");
                File.WriteAllText(file, logs[i]);
                CustomMember member = tournament.Members.AddMember();
                member.File = Path.GetFileName(TournamentStorage.CopyItemFile(file, tournament.Members));
            }
            TournamentStorage.SaveTournamentToFile(tournament, TournamentStorage.GetTournamentFileName(descriptor));
            return tournament;
        }

        /// <summary>
        /// Returns the fought box rather than a total; a test that needs a total evaluates one
        /// itself.
        /// </summary>
        static IActionBox Check(Tournament tournament, int memberIndex)
        {
            IActionSite site = tournament.GetActionSite();
            ICustomActionEngine engine = site.ActionFactory.CreateActionEngine();
            Member member = tournament.Members.ToArray()[memberIndex];
            IActionBox box = site.ActionFactory.CreateActionBox(member);
            engine.Fight(box, DefaultActionContext.Create(ActionPrecisionEnum.Exact, site.ActionFactory.CreateCategoryFilter(member.Parent)));
            return box;
        }

        static bool Has(IQSO qso, ActionDiagnoseKind kind)
        {
            // Only ActionDiagnose entries are looked at; OfType skips other kinds of diagnosis.
            return qso.Diagnosis.GetDiagnoses().OfType<ActionDiagnose>().Any(d => d.Kind == kind);
        }

        [Fact]
        public void EngineApprovesMatchingQsoAndReportsMissingLogAndTimeDifference()
        {
            Tournament tournament = CreateTournament(
                Log("UA3AA",
                    "14000 CW 2026-05-09 1200 UA3AA 599 001 UA3BB 599 001",
                    "14000 CW 2026-05-09 1210 UA3AA 599 002 UA3CC 599 005",
                    "7000 CW 2026-05-09 1300 UA3AA 599 003 UA3BB 599 002"),
                Log("UA3BB",
                    "14000 CW 2026-05-09 1201 UA3BB 599 001 UA3AA 599 001",
                    "7000 CW 2026-05-09 1305 UA3BB 599 002 UA3AA 599 003"));

            IActionBox box = Check(tournament, 0);

            // UA3BB logged this QSO at 12:01, one minute off, within the TimeDiff of 2, so it is
            // approved with a score of 1.
            Assert.True(box.QSO[0].ActionArgs.Approved);
            Assert.Equal(1m, box.QSO[0].ActionArgs.Score);
            Assert.False(box.QSO[1].ActionArgs.Approved);
            // Only UA3AA and UA3BB sent logs, so the QSO with UA3CC gets a NoLog diagnosis.
            Assert.True(Has(box.QSO[1], ActionDiagnoseKind.NoLog));
            Assert.False(box.QSO[2].ActionArgs.Approved);
            // UA3BB put this QSO at 13:05 against 13:00 here, five minutes apart and beyond the
            // TimeDiff of 2.
            Assert.True(Has(box.QSO[2], ActionDiagnoseKind.TimeDiff));

            IActionBoxTotal total = tournament.GetActionSite().ActionFactory.CreateTotal();
            total.Evaluate(box);
            // Three QSOs in the log, of which only the first is approved, giving one point.
            Assert.Equal(3, total.QsoCountTotal);
            Assert.Equal(1, total.QsoCountApproved);
            Assert.Equal(1, total.ScoreTotal);
        }

        [Fact]
        public void PartnerQsoConfirmsOnlyOneOfTwoDuplicates()
        {
            Tournament tournament = CreateTournament(
                Log("UA3AA",
                    "14000 CW 2026-05-09 1200 UA3AA 599 001 UA3BB 599 001",
                    "14000 CW 2026-05-09 1201 UA3AA 599 002 UA3BB 599 001"),
                Log("UA3BB", "14000 CW 2026-05-09 1200 UA3BB 599 001 UA3AA 599 001"));

            IActionBox box = Check(tournament, 0);

            Assert.True(box.QSO[0].ActionArgs.Approved);
            // UA3BB's log holds a single QSO with UA3AA, so only the first of the two matching
            // lines is confirmed and the repeat at 12:01 is not.
            Assert.False(box.QSO[1].ActionArgs.Approved);
        }

        [Fact]
        public void QsoOutsideThePeriodIsNotApproved()
        {
            Tournament tournament = CreateTournament(
                Log("UA3AA", "14000 CW 2026-05-09 1500 UA3AA 599 001 UA3BB 599 001"),
                Log("UA3BB", "14000 CW 2026-05-09 1500 UA3BB 599 001 UA3AA 599 001"));

            IActionBox box = Check(tournament, 0);

            // 15:00 lies after the end at 13:59, so even a QSO both logs agree on is refused.
            Assert.False(box.QSO[0].ActionArgs.Approved);
        }

        [Fact]
        public void LogWithoutCallsignHasCriticalDefectsAndParserDiagnoses()
        {
            Tournament tournament = CreateTournament("START-OF-LOG: 3.0\r\nQSO: 14000 CW 2026-05-09 1200 UA3AA 599 001 UA3BB 599\r\n"
                + "QSO: 14000 CW 2026-05-09 12:01 UA3AA 599 002 UA3BB 599 002\r\nEND-OF-LOG:\r\n");
            // A time shift back leaves the line whose time did not parse as it is.
            tournament.Members.ToArray()[0].TimeShift = -60;
            IActionSite site = tournament.GetActionSite();
            IActionBox box = site.ActionFactory.CreateActionBox(tournament.Members.ToArray()[0]);
            // The first line's 12:00 shifted by -60 gives 11:00, so TimeShift counts in minutes.
            Assert.Equal(new DateTime(2026, 5, 9, 11, 0, 0), box.QSO[0].Fields.DateTime);
            Assert.Equal(DateTime.MinValue, box.QSO[1].Fields.DateTime);

            Assert.Contains("CALLSIGN", box.Header.Diagnosis.ToString());
            // The first QSO line ends after the received report, with no serial.
            Assert.False(box.QSO[0].Diagnosis.IsEmpty);
            // The box is not fought here; the defectoscope is asked about it straight after
            // parsing.
            IDefectoscope defectoscope = site.ActionFactory.CreateActionEngine().GetDefectoscope(box);
            Assert.True(defectoscope.HasCriticalDefects());
        }

        [Fact]
        public void SavedTournamentComesBackWithItsTreeAndSettings()
        {
            Tournament tournament = CreateTournament(Log("UA3AA"));
            Group group = tournament.Members.AddGroup();
            group.Name = "Single op";
            group.Folder = "Single";
            group.CategoryBands.Add(CategoryBandEnum.HF20M);
            CustomMember inGroup = group.Members.AddMember();
            inGroup.Callsign = "UA3BB";
            tournament.Notes.AddNote().FileId = "club";
            tournament.GetActionSite().Settings.TimeDiff.Value = 5;
            TournamentStorage.SaveTournamentToFile(tournament, tournament.FileName);

            Tournament loaded = TournamentStorage.CreateTournamentFromFile(tournament.FileName);

            Assert.Equal("Cup", loaded.Name);
            // Index 1 because the member made from Log("UA3AA") comes first and the group was
            // added after it.
            Group loadedGroup = (Group)loaded.Members[1];
            Assert.Equal("Single op", loadedGroup.Name);
            Assert.True(loadedGroup.CategoryBands.Contains(CategoryBandEnum.HF20M));
            Assert.Equal("UA3BB", ((CustomMember)loadedGroup.Members[0]).Callsign);
            // Loading links each child back to its loaded group itself, not to a copy.
            Assert.Same(loadedGroup, loadedGroup.Members[0].Parent);
            Assert.Equal(group.Uid, loadedGroup.Uid);
            Assert.Equal("club", loaded.Notes[0].FileId);
            Assert.Equal(5, loaded.GetActionSite().Settings.TimeDiff.Value);
        }
    }
}
