/*
 * Checks each reference book. Every book must load with a nonzero entity count and map a sample
 * callsign or prefix to an expected country, name or region. CallsignInfo must return the same
 * answers from all books together, plus a WPX prefix. The last two tests check CallsignInfoForm's
 * answer to a blank callsign and QTHPoint's coordinates, distance and bearing.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.DXCC;
using ZENTALIO.Core.Refbook.P150C;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Refbook.WAE;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// The reference books the program opens from its Tools menu, callsign info and the QTH locator.
    /// </summary>
    public class RefbookTests
    {
        [Fact]
        public void DxccBookLoadsAndFindsACallsignsCountry()
        {
            Assert.True(DXCC.GetInfo().Entities > 0);
            // The lookup takes a full callsign, not only a prefix.
            Assert.Equal("European Russia", DXCC.GetEntity("UA3AA").Country);
        }

        [Fact]
        public void P150cBookLoadsAndFindsACallsignsCountry()
        {
            Assert.True(P150C.GetInfo().Entities > 0);
            Assert.Equal("European Russia", P150C.GetEntity("RA3AA").Name);
        }

        [Fact]
        public void WaeBookLoadsAndHoldsEuropeanCountriesOnly()
        {
            Assert.True(WAE.GetInfo().Entities > 0);
            // WAE is looked up here by a bare prefix. Contains must be false for a prefix outside
            // its area.
            Assert.Equal("Ukraine", WAE.GetEntity("UR").Land);
            Assert.False(WAE.Contains("K"));
        }

        [Fact]
        public void CtyBookLoadsWithItsVersionAndFindsACallsignsCountry()
        {
            Assert.True(CTY.GetInfo().Entities > 0);
            // The CTY book also has to expose a non-empty version.
            Assert.False(CTY.Version.IsEmpty());
            Assert.Equal("Ukraine", CTY.GetEntity("UT2AA").Country);
        }

        [Fact]
        public void RussiaRegionBookLoadsAndFindsACallsignsRegion()
        {
            Assert.True(Region.GetInfo().Entities > 0);
            Assert.Equal("Москва", Region.GetEntity("UA3AA").Name);
        }

        [Fact]
        public void CallsignInfoGathersEveryBook()
        {
            CallsignInfo info = new CallsignInfo("UA3AA");
            Assert.Equal("European Russia", info.CTY.Country);
            Assert.Equal("European Russia", info.DXCC.Country);
            Assert.Equal("European Russia", info.P150C.Name);
            Assert.Equal("Москва", info.RussiaRegion.Name);
            // The expected WPX prefix is the call up to and including its digit, three characters
            // in this case.
            Assert.Equal("UA3", info.WPXPrefix);
        }

        [Fact]
        public void CallsignInfoFormAnswersAnEmptyCallsignWithOneLine()
        {
            using (Forms.CallsignInfoForm form = new Forms.CallsignInfoForm())
            {
                form.Show();
                // The callsign is whitespace only. After Get info, the tree must hold exactly one
                // top-level node with no children beneath it.
                form.Controls.Find("textEditCallsign", true).Single().Text = "  ";
                ((Button)form.Controls.Find("simpleButtonGetInfo", true).Single()).PerformClick();
                TreeView tree = (TreeView)form.Controls.Find("treeViewInfo", true).Single();
                Assert.Single(tree.Nodes.Cast<TreeNode>());
                Assert.Empty(tree.Nodes[0].Nodes.Cast<TreeNode>());
                form.Close();
            }
        }

        [Fact]
        public void LocatorsGiveCoordinatesDistanceAndBearing()
        {
            // Coordinates come from the Locator property. The bounds below are deliberately loose
            // ranges, not exact values.
            QTHPoint moscow = new QTHPoint();
            moscow.Locator = "KO85UR";
            QTHPoint berlin = new QTHPoint();
            berlin.Locator = "JO62QM";
            Assert.InRange(moscow.Coordinates.Longitude, 37.5, 37.8);
            Assert.InRange(moscow.Coordinates.Latitude, 55.7, 55.8);
            // Distance and Azimuth are measured from this point to the other one. The expected
            // bearing falls between 262 and 272, close to due west.
            Assert.InRange(moscow.Distance(berlin), 1580, 1640);
            Assert.InRange(moscow.Azimuth(berlin), 262, 272);
            // Under the Maidenhead scheme, field letters run only from A to R, so "ZZ99" must be
            // rejected.
            Assert.False(Utils.IsValidLocator("ZZ99"));
        }
    }
}
