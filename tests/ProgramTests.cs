/*
 * Tests the program's non-window classes and its start-up path. The licence test checks which
 * contacts of a sixty-contact log stay included. RunProgram starts the program and waits on the
 * WinForms idle event until the main window is visible, then runs a callback with that window and
 * closes it. The menu and window-size tests both go through RunProgram. The size test runs the
 * program twice, so its second run can only pass if the first run's size was stored.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENTALIO.Classes;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Project;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// The program's own classes that need no window.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void WithoutALicenceACheckedLogKeepsItsFirstFiftyContacts()
        {
            // Sixty contacts: minutes run 00 to 59 within hour 12, and the worked call's last
            // letter is 'A' + i % 26. For example, i = 27 gives minute 27 and letter B, so calls
            // repeat after 26 contacts while times stay distinct.
            string[] qsos = Enumerable.Range(0, 60).Select(i => string.Format("14000 CW 2026-05-09 12{0:00} UA3AA 599 001 UA3B{1} 599 001", i, (char)('A' + i % 26))).ToArray();
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] { AddInCheck.Log("UA3AA", qsos) }, null);
            IActionBox box;
            AddInCheck.Check(tournament, false, out box);

            // The test expects ApplyRestrictions to return true for this log, with indices 0 to 49
            // left included and 50 to 59 excluded.
            Assert.True(LicenseEngine.ApplyRestrictions(box, tournament.GetActionSite()));
            Assert.All(Enumerable.Range(0, 50), i => Assert.False(box.QSO[i].ActionArgs.Excluded));
            Assert.All(Enumerable.Range(50, 10), i => Assert.True(box.QSO[i].ActionArgs.Excluded));
            // Only the first excluded contact carries a diagnosis, and exactly one. The next
            // excluded contact is expected to have an empty diagnosis.
            Assert.Single(((IDiagnozable)box.QSO[50]).Diagnosis.GetDiagnoses());
            Assert.True(((IDiagnozable)box.QSO[51]).Diagnosis.IsEmpty);
        }

        /// <summary>
        /// Starts the program as Program.Main does; once its main window shows, whileOpen runs
        /// with it and the window closes.
        /// </summary>
        public static void RunProgram(Action<Form> whileOpen)
        {
            // idle is declared before it is assigned so that the lambda can refer to itself when
            // it unsubscribes.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Idle fires whenever the message loop runs out of work. Until the main window
                // exists and is visible, each call returns and waits for the next one.
                Form main = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ZENTALIO.Forms.MainForm);
                if (main == null || !main.Visible)
                    return;
                // Unsubscribing before whileOpen runs keeps later idle events from calling
                // whileOpen again. That includes idle events raised while whileOpen pumps messages
                // and those raised as the window closes.
                System.Windows.Forms.Application.Idle -= idle;
                whileOpen(main);
                main.Close();
            };
            // The handler is attached before the program starts, so it is already in place at the
            // loop's first idle.
            System.Windows.Forms.Application.Idle += idle;
            Common.Application.Run(typeof(ZENTALIO.Classes.Application), new string[0]);
        }

        [Fact]
        public void TheWindowsMenuListsTheOpenLogsAndSwitchesBetweenThem()
        {
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] { AddInCheck.Log("UA3AA"), AddInCheck.Log("UA3BB") }, null);
            RunProgram(main =>
            {
                // ToArray takes a snapshot of the members. Each member is then opened through the
                // same broadcast command the program dispatches, which gives each log its own MDI
                // child.
                foreach (Member member in tournament.Members.ToArray())
                    Commands.Dispatcher.ProcessBroadcast(new Commands.CommandOpenTournamentItem(member));
                ToolStripDropDownItem windows = main.MainMenuStrip.Items.OfType<ToolStripDropDownItem>().Single(i => i.Text == "Windows");
                // The items are read while the drop-down is open, the state in which a user sees
                // the list.
                windows.ShowDropDown();
                ToolStripItem[] items = windows.DropDownItems.Cast<ToolStripItem>().ToArray();
                windows.HideDropDown();
                // Entry texts must equal the MDI children's titles in the same order. There must
                // be exactly two entries, one per log.
                Assert.Equal(main.MdiChildren.Select(child => child.Text), items.Select(item => item.Text));
                Assert.Equal(2, items.Length);
                // Clicking the first entry must make the first MDI child the active one.
                items[0].PerformClick();
                Assert.Same(main.MdiChildren[0], main.ActiveMdiChild);
                foreach (Form child in main.MdiChildren)
                    child.Close();
            });
        }

        /// <summary>
        /// The first run resizes the main window, the second finds that size again.
        /// </summary>
        [Fact]
        public void TheMainWindowOpensThroughTheProgramsStartAndItsSizeComesBack()
        {
            // shown is nullable, so a second run that never reaches its callback leaves null and
            // fails the comparison instead of matching some default size.
            Size? shown = null;
            RunProgram(main => main.Size = new Size(900, 640));
            RunProgram(main => shown = main.Size);
            Assert.Equal(new Size(900, 640), shown);
        }
    }
}
