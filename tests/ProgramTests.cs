using System.Linq;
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
        public void NoLicenceValueIsTakenAndACheckedLogKeepsItsFirstFiftyContacts()
        {
            try
            {
                LicenseEngine.SetApplicationLicense("FIRST-LAST-UA3AA-2026");
                Assert.Equal(ApplicationLicenseStatus.Empty, LicenseEngine.GetApplicationLicenseStatus());
            }
            finally
            {
                LicenseEngine.SetApplicationLicense(string.Empty);
            }

            string[] qsos = Enumerable.Range(0, 60).Select(i => string.Format("14000 CW 2026-05-09 12{0:00} UA3AA 599 001 UA3B{1} 599 001", i, (char)('A' + i % 26))).ToArray();
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] { AddInCheck.Log("UA3AA", qsos) }, null);
            IActionBox box;
            AddInCheck.Check(tournament, false, out box);

            Assert.True(LicenseEngine.ApplyRestrictions(box, tournament.GetActionSite()));
            Assert.All(Enumerable.Range(0, 50), i => Assert.False(box.QSO[i].ActionArgs.Excluded));
            Assert.All(Enumerable.Range(50, 10), i => Assert.True(box.QSO[i].ActionArgs.Excluded));
            Assert.Single(((IDiagnozable)box.QSO[50]).Diagnosis.GetDiagnoses());
            Assert.True(((IDiagnozable)box.QSO[51]).Diagnosis.IsEmpty);
        }
    }
}
