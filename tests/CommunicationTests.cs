/*
 * Runs two round trips against local servers: a claim goes through ClaimViewControl to the
 * SmtpSink on a free port and is read back from the .eml file the sink writes, and the update
 * check reads an UpdateInfo answer from an HttpListener on a random port. The SMTP settings belong
 * to the test's own tournament, while the update address lives in Engine.Application.Settings and
 * is cleared again when the check is over.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENTALIO.Commands;
using ZENTALIO.Core.Project;
using ZENTALIO.Views;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// Sending a member's claim by e-mail to the SMTP stand-in, and the update check against a
    /// local server.
    /// </summary>
    public class CommunicationTests
    {
        const string D = "2026-05-09";

        [Fact]
        public void AClaimSentByMailArrivesWithItsSenderRecipientAndSubject()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zentalio-mail-" + Guid.NewGuid().ToString("N"));
            // Port 0 lets the listener take a free port; Port gives the real one only after Start,
            // which is why it is read further down.
            SmtpSink.Sink sink = new SmtpSink.Sink(0, folder);
            sink.Start();
            try
            {
                Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] {
                    AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001") }, null);
                CustomMember member = tournament.Members.ToArray()[0];
                member.EMail = "ua3aa@example.org";
                var smtp = tournament.GetActionSite().Settings.SmtpClient;
                smtp.Host = "127.0.0.1";
                smtp.Port = sink.Port;
                smtp.UserName = "judge";
                smtp.FromAddress = "judge@example.org";

                // SendByEMail shows a modal confirmation; this WinForms timer ticks inside that
                // dialog's message loop and clicks its OK button, which lets the command return.
                System.Windows.Forms.Timer confirm = new System.Windows.Forms.Timer { Interval = 50 };
                confirm.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Forms.SendMailConfirmDialog);
                    if (dialog != null)
                        ((Button)dialog.Controls.Find("simpleButtonOk", true).Single()).PerformClick();
                };
                using (ClaimViewControl claim = new ClaimViewControl())
                {
                    claim.SetTournamentItem(member);
                    claim.ProcessCommand(Command.GetCommand(CommandKind.Run));
                    confirm.Start();
                    claim.ProcessCommand(Command.GetCommand(CommandKind.SendByEMail));
                    confirm.Stop();
                }
                string file = Path.Combine(folder, "message-1.eml");
                // The sink writes on its own thread, so the test polls for up to 50 × 100 ms = 5
                // s; if no file appears, ReadAllText throws and the test fails.
                for (int i = 0; i < 50 && !File.Exists(file); i++)
                    Thread.Sleep(100);
                string mail = File.ReadAllText(file);
                Assert.Contains("To: ua3aa@example.org", mail);
                Assert.Contains("From: judge@example.org", mail);
                // The subject is built from the tournament title Contest that AddInCheck.Create
                // sets.
                Assert.Contains("Subject: Contest : Claim", mail);
            }
            finally
            {
                sink.Stop();
            }
        }
    
        /// <summary>
        /// Serves updates.xml naming the given version from 127.0.0.1 and runs the program's check
        /// against it.
        /// </summary>
        private static Forms.UpdateInfo check(string latestVersion)
        {
            System.Net.HttpListener server = new System.Net.HttpListener();
            // Random.Next excludes its upper bound, so the port lies between 20000 and 39999.
            int port = new Random().Next(20000, 40000);
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // Exactly one request is answered; each call of check starts a server of its own.
            server.BeginGetContext(result =>
            {
                System.Net.HttpListenerContext context = server.EndGetContext(result);
                byte[] body = System.Text.Encoding.UTF8.GetBytes("<UpdateInfo LatestVersion=\"" + latestVersion + "\" FileName=\"zentalio.zip\" DeclaredSize=\"1024\"/>");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);
            try
            {
                Engine.Application.Settings.UpdateAddress = "http://127.0.0.1:" + port;
                Forms.UpdateInfo info = new Forms.UpdateInfo();
                Assert.True(info.CheckForUpdates());
                return info;
            }
            finally
            {
                // Cleared even when the check fails, so no later test reaches the server that is
                // stopped next.
                Engine.Application.Settings.UpdateAddress = string.Empty;
                server.Stop();
            }
        }

        [Fact]
        public void TheUpdateCheckFindsANewerVersionAndNotTheSameOne()
        {
            ProgramTests.RunProgram(main => { });
            Forms.UpdateInfo newer = check("1.0.1.0");
            Assert.True(newer.NeedForUpdate());
            Assert.EndsWith("/zentalio.zip", newer.UpdateUrl);
            Assert.False(check("1.0.0.0").NeedForUpdate());
        }
    }
}
