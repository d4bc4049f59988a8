/*
 * Drives the new-project wizard, the recent-projects list and its clearing form the way a user
 * would: tests set named controls' text and click named buttons located with find. next clicks
 * Next while a WinForms timer closes any message dialog the click opens and keeps its text. This
 * lets a test assert on warnings instead of waiting on a modal dialog. A finished wizard only
 * fills its descriptor; TournamentStorage then creates the project from it and reopens it from
 * disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.Forms.NewProjectWizard;
using ZENTALIO.Recents;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// Creating, opening and saving a tournament project as the main window's commands do.
    /// </summary>
    public class ProjectTests
    {
        /// <summary>
        /// Controls.Find searches all descendants by name. Single fails the test when the name is
        /// absent or appears twice, and the cast fails when the control has another type.
        /// </summary>
        internal static T find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks Next; a warning the page shows is closed and its text returned.
        /// </summary>
        private static string next(Form wizard)
        {
            string warning = null;
            // A Windows Forms timer ticks on the UI thread. A modal dialog opened by the click
            // runs its own message loop, so the tick still fires and can close that dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Common.XForms.MessageDialogForm);
                if (dialog != null)
                {
                    // The warning is the text of the dialog's direct controls, joined by spaces.
                    // If no dialog appeared, next returns null.
                    warning = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text));
                    dialog.Close();
                }
            };
            timer.Start();
            find<Button>(wizard, "simpleButtonNext").PerformClick();
            // The timer is stopped once the click returns, so it cannot close a dialog opened
            // later by the test.
            timer.Stop();
            return warning;
        }

        [Fact]
        public void TheWizardsDescriptorMakesAProjectThatOpensAgain()
        {
            // The "N" format gives 32 hex digits without hyphens, so each run gets its own folder
            // under the temp path.
            string location = Path.Combine(Path.GetTempPath(), "zentalio-wizard-" + Guid.NewGuid().ToString("N"));
            ProjectDescriptor descriptor = new ProjectDescriptor();
            using (NewProjectWizardForm wizard = new NewProjectWizardForm())
            {
                wizard.Descriptor = descriptor;
                wizard.Show();
                find<TextBox>(wizard, "textEditTitle").Text = "Spring Cup";
                // A null result means the title page accepted the title without a warning.
                Assert.Null(next(wizard));
                find<TextBox>(wizard, "textEditProjectFileName").Text = "spring";
                find<TextBox>(wizard, "buttonEditLocation").Text = location;
                // Pages are stepped through until the wizard sets DialogResult to OK. On each
                // page, any approve-partner-mistakes frame gets its box checked; Find returns
                // nothing on pages without one. Every step must pass without a warning.
                while (wizard.DialogResult != DialogResult.OK)
                {
                    foreach (Control frame in wizard.Controls.Find("ApprovePartnerMistakesSetupItemFrame", true))
                        find<CheckBox>(frame, "checkEditApprove").Checked = true;
                    Assert.Null(next(wizard));
                }
            }
            // The project is created from the filled descriptor and then opened again through the
            // file name derived from that same descriptor.
            Tournament created = TournamentStorage.CreateNewTournament(descriptor);
            Tournament opened = TournamentStorage.CreateTournamentFromFile(TournamentStorage.GetTournamentFileName(descriptor));
            Assert.Equal("Spring Cup", opened.Name);
            // A matching Uid shows that the reopened tournament is the one created, not a new one.
            // The setting checked next shows that wizard options were stored.
            Assert.Equal(created.Uid, opened.Uid);
            Assert.True(opened.GetActionSite().Settings.ApprovePartnerMistakes.Value);
            // The project file name serves as both the folder name and the file name under the
            // chosen location.
            Assert.True(File.Exists(Path.Combine(location, "spring", "spring.xml")));
        }

        [Fact]
        public void TheWizardRefusesAnEmptyTitle()
        {
            using (NewProjectWizardForm wizard = new NewProjectWizardForm())
            {
                wizard.Descriptor = new ProjectDescriptor();
                wizard.Show();
                // With the title left empty, Next must raise a warning. The title box staying
                // visible shows that the wizard did not leave the first page.
                Assert.NotNull(next(wizard));
                Assert.True(find<TextBox>(wizard, "textEditTitle").Visible);
            }
        }

        [Fact]
        public void TheRecentListKeepsTheNewestFirstAndForgetsWhatIsCleared()
        {
            // The callback does nothing, so the main window closes as soon as it shows.
            ProgramTests.RunProgram(main => { });
            Recent<string> recents = new Recent<string>("TestRecentProjects");
            recents.Insert("a.xml");
            recents.Insert("b.xml");
            // Inserting an existing entry again moves it to the front without adding a duplicate,
            // so the expected order is a then b.
            recents.Insert("a.xml");
            recents.Save();
            // A second instance with the same key loads what Save wrote.
            Recent<string> loaded = new Recent<string>("TestRecentProjects");
            loaded.Load();
            Assert.Equal(new[] { "a.xml", "b.xml" }, loaded.ToArray());

            using (ClearRecentsForm form = new ClearRecentsForm())
            {
                form.Recents = loaded;
                form.Show();
                // Checking the first entry and clicking Clear removes that entry from the very
                // list the form was given, leaving b.xml.
                find<ListView>(form, "listViewRecents").Items[0].Checked = true;
                find<Button>(form, "simpleButtonClear").PerformClick();
            }
            Assert.Equal(new[] { "b.xml" }, loaded.ToArray());
        }
    }
}
