/*
 * Drives the program's forms from inside their own message loops: answered and when poll with a
 * WinForms timer, whose ticks run even while a modal dialog blocks the caller, and waitFor pumps
 * events with DoEvents while background work finishes. Most tests build the same two-log
 * tournament with twoLogs and open it through the tree, the main window or a FileViewControl, then
 * find controls by name and click private bar items through reflection. Saving goes through the
 * save dialog, which saveInto fills in with a folder in front of the offered name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENTALIO.Commands;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.TournamentTree;
using ZENTALIO.Views;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// A member's log in the editor, and the jobs on a checked tournament.
    /// </summary>
    public class MemberTests
    {
        /// <summary>
        /// The day of every QSO here, inside the 12:00 to 13:59 period that AddInCheck.Create sets.
        /// </summary>
        const string D = "2026-05-09";

        /// <summary>
        /// Runs the command; the editor's prompt that opens gets the values.
        /// </summary>
        private static void prompt(FileViewControl view, CommandKind kind, params string[] values)
        {
            // Only text boxes placed directly on the form are filled, in the order of its Controls
            // collection; more values than boxes throw IndexOutOfRangeException, and AcceptButton
            // must be a Button.
            answered<Form>(() => view.ProcessCommand(Command.GetCommand(kind)), form =>
            {
                TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
                for (int i = 0; i < values.Length; i++)
                    boxes[i].Text = values[i];
                ((Button)form.AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// The text box of the file view's editor.
        /// </summary>
        private static RichTextBox editor(FileViewControl view)
        {
            // Single throws unless the editor control holds exactly one RichTextBox.
            return ProjectTests.find<Common.SynEdit.SynEditorControl>(view, "synEditorControl").Controls.OfType<RichTextBox>().Single();
        }

        [Fact]
        public void TheEditorReplacesTextUndoesAndRedoesItAndGoesToALine()
        {
            ProgramTests.RunProgram(main => { });
            string file = Path.Combine(Path.GetTempPath(), "zentalio-edit-" + Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(file, AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001"));
            using (Form host = new Form())
            using (FileViewControl view = new FileViewControl())
            {
                host.Controls.Add(view);
                host.Show();
                view.SetFileName(file);
                view.Open();
                string loaded = view.Text;
                // The first value is the text to find and the second its replacement.
                prompt(view, CommandKind.FindReplace, "UA3BB", "UA3CC");
                string replaced = view.Text;
                Assert.Contains("UA3AA 599 001 UA3CC 599 001", replaced);
                Assert.DoesNotContain("UA3BB", replaced);
                view.ProcessCommand(Command.GetCommand(CommandKind.Undo));
                Assert.Equal(loaded, view.Text);
                view.ProcessCommand(Command.GetCommand(CommandKind.Redo));
                Assert.Equal(replaced, view.Text);
                // A replace that finds nothing is no step to undo.
                prompt(view, CommandKind.FindReplace, "UA3ZZ", "UA3BB");
                // So this Undo reaches the earlier replace and brings back the text as loaded.
                view.ProcessCommand(Command.GetCommand(CommandKind.Undo));
                Assert.Equal(loaded, view.Text);
                prompt(view, CommandKind.GoToLine, "4");
                RichTextBox box = editor(view);
                Assert.Equal(3, box.GetLineFromCharIndex(box.SelectionStart));
            }
        }
    
        private static Tournament twoLogs()
        {
            // UA3AA worked UA3BB, who logged the contact back, and UA3CC, who has no log.
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] {
                AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001", "14000 CW " + D + " 1210 UA3AA 599 002 UA3CC 599 005"),
                AddInCheck.Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001") }, null);
            // The callsigns are set on the members here; the batch job's file names and the rows
            // found below carry these values.
            tournament.Members.ToArray()[0].Callsign = "UA3AA";
            tournament.Members.ToArray()[1].Callsign = "UA3BB";
            return tournament;
        }

        [Fact]
        public void TheBatchJobWritesTheClaimProtocolAndUbnOfEveryMember()
        {
            string destination = Path.Combine(Path.GetTempPath(), "zentalio-batch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(destination);
            ObserverControl observer = TreeTests.open(twoLogs());
            TreeTests.menu<BatchJobForm>(observer, "Members", "Batch Job", form =>
            {
                ProjectTests.find<TextBox>(form, "buttonEditDestinationFolder").Text = destination;
                foreach (string part in new[] { "checkEditUBN", "checkEditProtocol", "checkEditClaim" })
                    ProjectTests.find<CheckBox>(form, part).Checked = true;
                ProjectTests.find<Button>(form, "btnStart").PerformClick();
                // Two members times three outputs gives six files; waitFor gives up silently after
                // about 5 s and the assertion below then fails.
                waitFor(() => Directory.GetFiles(destination).Length == 6);
                form.Close();
            }, true);
            string[] files = Directory.GetFiles(destination).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { "UA3AA Claim.txt", "UA3AA Protocol.txt", "UA3AA UBN.txt", "UA3BB Claim.txt", "UA3BB Protocol.txt", "UA3BB UBN.txt" }, files);
            // UA3CC, the contact whose partner sent no log, appears in UA3AA's claim.
            Assert.Contains("UA3CC", File.ReadAllText(Path.Combine(destination, "UA3AA Claim.txt")));
        }
    
        /// <summary>
        /// Lets the form's background work run until the condition holds.
        /// </summary>
        private static void waitFor(Func<bool> done)
        {
            // At most 100 rounds of 50 ms, about 5 s; DoEvents lets the forms' timers and posted
            // work run on this thread, and the method returns without an error when the condition
            // never holds.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Searches the callsign in the form the context menu's item opens; the callsigns listed.
        /// </summary>
        private static string[] search<T>(string caption, string callsign) where T : Form
        {
            ObserverControl observer = TreeTests.open(twoLogs());
            // Stays null if the grid never gets a DataTable, and then reading its Rows below
            // throws a NullReferenceException.
            System.Data.DataTable found = null;
            TreeTests.menu<T>(observer, "Members", caption, form =>
            {
                ProjectTests.find<TextBox>(form, "textEditCallsign").Text = callsign;
                ProjectTests.find<Button>(form, "simpleButtonSearch").PerformClick();
                DevExpress.XtraGrid.GridControl grid = ProjectTests.find<DevExpress.XtraGrid.GridControl>(form, "gridControlMembers");
                waitFor(() => grid.DataSource is System.Data.DataTable);
                found = grid.DataSource as System.Data.DataTable;
                form.Close();
            });
            return found.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Callsign"]).ToArray();
        }

        [Fact]
        public void FindMentionsListsTheLogsThatWorkedTheCallsign()
        {
            // Only UA3AA's log has a QSO with UA3CC.
            Assert.Equal(new[] { "UA3AA" }, search<FindMentionsForm>("Find Mentions", "UA3CC"));
        }

        [Fact]
        public void FindMemberListsTheMemberWithTheCallsign()
        {
            // UA3BB is a member itself, and the only one with that callsign.
            Assert.Equal(new[] { "UA3BB" }, search<FindMemberForm>("Find Member", "UA3BB"));
        }

        /// <summary>
        /// Runs act; answer gets the form of type T that it opens.
        /// </summary>
        internal static void answered<T>(Action act, Action<T> answer) where T : Form
        {
            // A WinForms timer ticks on this thread, also inside the modal loop that act enters,
            // so the answer runs while act is still blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // LastOrDefault takes the most recently opened visible modal form of type T.
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null)
                    return;
                // Stopped before answer, so a second tick cannot answer the same form twice.
                timer.Stop();
                answer(form);
            };
            timer.Start();
            act();
            // Also stopped when act returns without having opened such a form.
            timer.Stop();
        }

        /// <summary>
        /// Opens the first member's log in the program's window as the tree does; act gets its view.
        /// </summary>
        private static void inProgram(Tournament tournament, Action<MemberView> act)
        {
            ProgramTests.RunProgram(main =>
            {
                // Opening the member is a broadcast command; Single then requires exactly one
                // MemberView among the main window's MDI children.
                Dispatcher.ProcessBroadcast(new CommandOpenTournamentItem(tournament.Members.ToArray()[0]));
                MemberView view = main.MdiChildren.OfType<MemberView>().Single();
                act(view);
                view.Close();
            });
        }

        [Fact]
        public void AfterTheTreeHadTheFocusTheToolBarsSaveWritesTheEditedLog()
        {
            Tournament tournament = twoLogs();
            // The project file is written first so its text can be compared after the save below.
            TournamentStorage.SaveTournamentToFile(tournament, tournament.FileName);
            string project = File.ReadAllText(tournament.FileName);
            string log = TournamentStorage.GetPath(tournament.Members.ToArray()[0]);
            ProgramTests.RunProgram(main =>
            {
                Dispatcher.ProcessBroadcast(new CommandOpenFile(CommandOpenFileAsKind.Tournament) { FileName = tournament.FileName });
                TreeView tree = ProjectTests.find<TreeView>(main, "treeView");
                // The first node whose text starts with UA3AA is selected and its target opened,
                // as the tree does.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(TreeTests.all).First(n => n.Text.StartsWith("UA3AA"));
                Dispatcher.ProcessBroadcast(new CommandOpenTournamentItem((ITournamentItem)((CustomNode)tree.SelectedNode).Target));
                MemberView view = main.MdiChildren.OfType<MemberView>().Single();
                // The tree gets the focus first and the editor after it, each followed by DoEvents
                // so the focus change is processed before the edit.
                tree.Focus();
                Application.DoEvents();
                RichTextBox box = editor(ProjectTests.find<FileViewControl>(view, "fileViewControl"));
                box.Focus();
                Application.DoEvents();
                // A semicolon at the very start of the log, which the assertion below finds as its
                // first character.
                box.Select(0, 0);
                box.SelectedText = ";";
                ((DevExpress.XtraBars.BarItem)typeof(Forms.MainForm).GetField("barButtonSave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main)).PerformClick();
                // A log left unsaved asks on closing; it is not saved then.
                answered<Form>(view.Close, dialog => dialog.DialogResult = DialogResult.No);
            });
            // The log carries the edit while the project file is unchanged, so the toolbar's Save
            // wrote only the log.
            Assert.StartsWith(";START-OF-LOG", File.ReadAllText(log));
            Assert.Equal(project, File.ReadAllText(tournament.FileName));
        }

        /// <summary>
        /// Clicks the item of the editor's popup menu.
        /// </summary>
        private static void popup(MemberView view, string item)
        {
            // The bar item is a private field of FileViewControl named by item; a wrong name makes
            // GetField return null and the GetValue call throw.
            FileViewControl file = ProjectTests.find<FileViewControl>(view, "fileViewControl");
            ((DevExpress.XtraBars.BarItem)typeof(FileViewControl).GetField(item, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(file)).PerformClick();
        }

        [Fact]
        public void GoToQsoSelectsTheLineOfTheContact()
        {
            inProgram(twoLogs(), view =>
            {
                answered<GoToQSOForm>(() => popup(view, "barButtonGoToQSO"), form =>
                {
                    // QSO number 2 is on line index 4: three header lines, then QSO 1 on index 3.
                    ProjectTests.find<DevExpress.XtraEditors.SpinEdit>(form, "spinEditNumber").Value = 2;
                    ProjectTests.find<Button>(form, "simpleButtonGoTo").PerformClick();
                });
                RichTextBox box = editor(ProjectTests.find<FileViewControl>(view, "fileViewControl"));
                Assert.Equal(4, box.GetLineFromCharIndex(box.SelectionStart));
            });
        }

        [Fact]
        public void QsoStatisticsCountTheContactsByBandAndMode()
        {
            System.Data.DataTable table = null;
            inProgram(twoLogs(), view => answered<QSOStatisticsForm>(() => popup(view, "barButtonQSOStatistics"), form =>
            {
                table = (System.Data.DataTable)ProjectTests.find<DevExpress.XtraGrid.GridControl>(form, "gridControl").DataSource;
                form.Close();
            }));
            // Both contacts of the first log are on 14000 kHz CW, so there is a single row, the 20
            // m band, with 2 in each count.
            Assert.Equal(new object[] { "20m (14 MHz)", 2, 2 }, table.Rows.Cast<System.Data.DataRow>().Single().ItemArray);
        }

        [Fact]
        public void ViewCharsShowsTheCodesOfTheSelectedText()
        {
            string shown = null;
            inProgram(twoLogs(), view =>
            {
                RichTextBox box = editor(ProjectTests.find<FileViewControl>(view, "fileViewControl"));
                // Selects the nine characters UA3AA 599; the form shows the space between them as
                // \32, its character code.
                box.Select(box.Text.IndexOf("UA3AA 599"), 9);
                answered<ViewCharsForm>(() => popup(view, "barButtonShowChars"), form =>
                {
                    shown = ProjectTests.find<DevExpress.XtraEditors.MemoEdit>(form, "memoEditVerbatim").Text;
                    form.Close();
                });
            });
            Assert.Equal(@"UA3AA\32599", shown);
        }

        /// <summary>
        /// Saves into the folder, under the name that the platform's save dialog offers.
        /// </summary>
        private static void saveInto(Form dialog, string folder)
        {
            // The name box is taken to be the first ComboBox with DropDown style among all nested
            // controls, and the Save button is matched without its & mnemonic marker.
            Control[] all = dialog.Controls.Cast<Control>().SelectMany(TreeTests.everything).ToArray();
            ComboBox name = all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            // The name the dialog offers is kept; only the folder is put in front of it.
            name.Text = Path.Combine(folder, name.Text);
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        }

        [Fact]
        public void TheClaimProtocolAndUbnAreSavedUnderTheNameOfTheLog()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zentalio-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Tournament tournament = twoLogs();
            inProgram(tournament, view =>
            {
                foreach (CommandKind kind in new[] { CommandKind.CreateClaim, CommandKind.CreateProtocol, CommandKind.CreateUbn })
                {
                    // Each document is created and then saved through the dialog before the next
                    // kind is made.
                    Dispatcher.Process(Command.GetCommand(kind));
                    answered<Form>(() => Dispatcher.Process(Command.GetCommand(CommandKind.Save)), dialog => saveInto(dialog, folder));
                }
            });
            string log = Path.GetFileNameWithoutExtension(tournament.Members.ToArray()[0].File);
            // With ordinal sorting " Claim.txt" comes before " Protocol.txt" and both before
            // ".UBN", since a space (32) sorts before a dot (46); the UBN is saved here as .UBN,
            // not as " UBN.txt" like the batch job's.
            Assert.Equal(new[] { log + " Claim.txt", log + " Protocol.txt", log + ".UBN" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray());
            Assert.Contains("UA3CC", File.ReadAllText(Path.Combine(folder, log + " Claim.txt")));
        }

        /// <summary>
        /// Runs then once the condition holds; the forms go on running meanwhile.
        /// </summary>
        private static void when(Func<bool> ready, Action then)
        {
            // Unlike waitFor it does not block: it returns at once and the caller's message loop,
            // such as a modal form's, runs the ticks; the timer never stops if the condition never
            // holds.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                if (!ready())
                    return;
                timer.Stop();
                then();
            };
            timer.Start();
        }

        [Fact]
        public void FolderStatisticsCountTheMembersAndTheirContacts()
        {
            string[] lines = null;
            TreeTests.menu<StatForm>(TreeTests.open(twoLogs()), "Members", "Statistics of the folder", form =>
            {
                TreeView tree = ProjectTests.find<TreeView>(form, "treeView");
                // The statistics tree fills only after a while, so the nodes are read once the
                // root has children.
                when(() => tree.Nodes.Count > 0 && tree.Nodes[0].Nodes.Count > 0, () =>
                {
                    lines = tree.Nodes.Cast<TreeNode>().SelectMany(TreeTests.all).Select(n => n.Text).ToArray();
                    form.Close();
                });
            });
            // Logs: 2 for the two members, and Contacts: 3 for UA3AA's two QSOs plus UA3BB's one.
            Assert.Equal(new[] { "Contest", "Members", "Logs: 2", "Countries: 1", "Continents: 1", "Contacts: 3" }, lines);
        }

        [Fact]
        public void AMissingLogMadeFromThePartnersContactsIsSavedAndAdded()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zentalio-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Tournament tournament = twoLogs();
            ObserverControl observer = TreeTests.open(tournament);
            TreeTests.menu<CreateMissingLog>(observer, "Members", "Create Missing File", form =>
            {
                DevExpress.XtraEditors.ButtonEdit callsign = ProjectTests.find<DevExpress.XtraEditors.ButtonEdit>(form, "buttonEditCallsign");
                // Clicking the callsign's button opens the selector; its OK is clicked once it
                // becomes enabled.
                answered<CreateMissingLogSelector>(() => callsign.PerformClick(callsign.Properties.Buttons[0]), selector =>
                {
                    Button ok = ProjectTests.find<Button>(selector, "simpleButtonOk");
                    when(() => ok.Enabled, ok.PerformClick);
                });
                TextViewControl content = ProjectTests.find<TextViewControl>(form, "contentViewControl");
                // The missing log's text shows up in the content view only after a while, so it is
                // waited for before Save As.
                waitFor(() => content.Text.Length > 0);
                answered<Form>(ProjectTests.find<Button>(form, "simpleButtonSaveAs").PerformClick, dialog => saveInto(dialog, folder));
                form.Close();
            });
            string log = Path.Combine(folder, "UA3CC.cbr");
            // UA3AA's 12:10 QSO seen from UA3CC: the sent and received parts change places, so
            // UA3CC 599 005 comes before UA3AA 599 002.
            Assert.Contains("QSO: 14000  CW  2026-05-09  1210  UA3CC  599  005  UA3AA  599  002", File.ReadAllText(log));
            TreeTests.menu<Form>(observer, "Members", "Add Existing Member File", dialog => TreeTests.pick(dialog, log));
            // Adding the saved file as a member brings UA3CC into the tournament's members.
            Assert.Contains("UA3CC", tournament.Members.ToArray().Select(m => m.Callsign));
        }
    }
}
