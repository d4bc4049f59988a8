using System;
using System.IO;
using System.Linq;
using Xunit;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// Builds a tournament whose active module names an add-in, with the logs a test gives, and
    /// checks the first log the way the program does: the factory comes from the add-in through
    /// ActionActivator, then its engine fights the log and its total adds it up.
    /// </summary>
    public static class AddInCheck
    {
        public static readonly DateTime Day = new DateTime(2026, 5, 9);

        /// <summary>
        /// A Cabrillo log; each QSO line is given from the frequency on.
        /// </summary>
        public static string Log(string call, params string[] qsos)
        {
            return "START-OF-LOG: 3.0\r\nCALLSIGN: " + call + "\r\nNAME: Op " + call + "\r\n"
                + string.Concat(qsos.Select(q => "QSO: " + q + "\r\n")) + "END-OF-LOG:\r\n";
        }

        public static Tournament Create(string addIn, string[] logs, string[] swlLogs)
        {
            string folder = Path.Combine(Path.GetTempPath(), "zentalio-addin-" + Guid.NewGuid().ToString("N"));
            ProjectDescriptor descriptor = new ProjectDescriptor();
            descriptor.Location = folder;
            descriptor.ProjectFileName = "Contest";
            descriptor.Title = "Contest";
            descriptor.Starts = Day.AddHours(12);
            descriptor.Ends = Day.AddHours(13).AddMinutes(59);
            descriptor.RoundDuration = 0;
            descriptor.TimeDiff = 2;
            Tournament tournament = TournamentStorage.CreateNewTournament(descriptor);
            TournamentStorage.EnsureTournamentRootFolders(tournament);
            Module module = tournament.Modules.AddModule();
            module.Role = ModuleRoleEnum.ActionFactory;
            module.Kind = ModuleKindEnum.CommonAssembly;
            module.Active = true;
            module.Files.AddAssembly().File = addIn + ".dll";
            add(tournament, tournament.Members, logs);
            add(tournament, tournament.SWLMembers, swlLogs ?? new string[0]);
            return tournament;
        }

        internal static void add(Tournament tournament, CustomMembers members, string[] logs)
        {
            foreach (string log in logs)
            {
                string file = Path.Combine(tournament.FolderName.Length > 0 ? tournament.FolderName : Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
                File.WriteAllText(file, log);
                CustomMember member = members.AddMember();
                member.File = Path.GetFileName(TournamentStorage.CopyItemFile(file, members.Holder ?? members));
            }
        }

        /// <summary>
        /// Adds a note file (a list the add-in reads by its id) to the tournament.
        /// </summary>
        public static void Note(Tournament tournament, string fileId, string text)
        {
            Note note = tournament.Notes.AddNote();
            note.FileId = fileId;
            note.File = fileId + ".txt";
            File.WriteAllText(TournamentStorage.GetPath(note), text);
        }

        /// <summary>
        /// The checked first log of the members (or of the SWL members, with swl) and its total.
        /// </summary>
        public static IActionBoxTotal Check(Tournament tournament, bool swl, out IActionBox box)
        {
            IActionSite site = tournament.GetActionSite();
            ICustomActionFactory factory = swl ? (ICustomActionFactory)site.SWLActionFactory : site.ActionFactory;
            CustomMember member = swl ? (CustomMember)tournament.SWLMembers.ToArray()[0] : tournament.Members.ToArray()[0];
            ICustomActionEngine engine = factory.CreateActionEngine();
            box = factory.CreateActionBox(member);
            engine.Fight(box, DefaultActionContext.Create(ActionPrecisionEnum.Exact, factory.CreateCategoryFilter(member.Parent)));
            return engine.GetTotal(box);
        }

        /// <summary>
        /// The total of the first member's log, checked by the add-in's own factory.
        /// </summary>
        public static IActionBoxTotal Score(string addIn, params string[] logs)
        {
            Tournament tournament = Create(addIn, logs, null);
            Assert.Equal(addIn, tournament.GetActionSite().ActionFactory.GetType().Assembly.GetName().Name);
            IActionBox box;
            return Check(tournament, false, out box);
        }

        /// <summary>
        /// The total of an SWL log, checked by the add-in's own SWL factory against the logs.
        /// </summary>
        public static IActionBoxTotal SWLScore(string addIn, string swlLog, params string[] logs)
        {
            Tournament tournament = Create(addIn, logs, new string[] { swlLog });
            Assert.Equal(addIn, tournament.GetActionSite().SWLActionFactory.GetType().Assembly.GetName().Name);
            IActionBox box;
            return Check(tournament, true, out box);
        }
    }
}
