using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENTALIO.Commands;
using ZENTALIO.Core.Project;
using ZENTALIO.TournamentTree;
using ZENTALIO.Views;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// A member's log in the editor, and the jobs on a checked tournament.
    /// </summary>
    public class MemberTests
    {
        const string D = "2026-05-09";

        /// <summary>
        /// Runs the command; the editor's prompt that opens gets the values.
        /// </summary>
        private static void prompt(FileViewControl view, CommandKind kind, params string[] values)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null && !(f is Forms.MainForm));
                if (form == null)
                    return;
                timer.Stop();
                TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
                for (int i = 0; i < values.Length; i++)
                    boxes[i].Text = values[i];
                ((Button)form.AcceptButton).PerformClick();
            };
            timer.Start();
            view.ProcessCommand(Command.GetCommand(kind));
            timer.Stop();
        }

        [Fact]
        public void TheEditorReplacesTextAndGoesToALine()
        {
            string file = Path.Combine(Path.GetTempPath(), "zentalio-edit-" + Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(file, AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001"));
            using (Form host = new Form())
            using (FileViewControl view = new FileViewControl())
            {
                host.Controls.Add(view);
                host.Show();
                view.SetFileName(file);
                view.Open();
                prompt(view, CommandKind.FindReplace, "UA3BB", "UA3CC");
                Assert.Contains("UA3AA 599 001 UA3CC 599 001", view.Text);
                Assert.DoesNotContain("UA3BB", view.Text);
                prompt(view, CommandKind.GoToLine, "4");
                RichTextBox box = ProjectTests.find<Common.SynEdit.SynEditorControl>(view, "synEditorControl").Controls.OfType<RichTextBox>().Single();
                Assert.Equal(3, box.GetLineFromCharIndex(box.SelectionStart));
            }
        }
    
        private static Tournament twoLogs()
        {
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] {
                AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001", "14000 CW " + D + " 1210 UA3AA 599 002 UA3CC 599 005"),
                AddInCheck.Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001") }, null);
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
                for (int i = 0; i < 100 && Directory.GetFiles(destination).Length < 6; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                form.Close();
            }, true);
            string[] files = Directory.GetFiles(destination).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { "UA3AA Claim.txt", "UA3AA Protocol.txt", "UA3AA UBN.txt", "UA3BB Claim.txt", "UA3BB Protocol.txt", "UA3BB UBN.txt" }, files);
            Assert.Contains("UA3CC", File.ReadAllText(Path.Combine(destination, "UA3AA Claim.txt")));
        }
    
        /// <summary>
        /// Lets the form's background work run until the condition holds.
        /// </summary>
        private static void waitFor(Func<bool> done)
        {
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
            Assert.Equal(new[] { "UA3AA" }, search<FindMentionsForm>("Find Mentions", "UA3CC"));
        }

        [Fact]
        public void FindMemberListsTheMemberWithTheCallsign()
        {
            Assert.Equal(new[] { "UA3BB" }, search<FindMemberForm>("Find Member", "UA3BB"));
        }
    }
}
