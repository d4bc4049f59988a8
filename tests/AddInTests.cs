/*
 * Runs each contest add-in against a few small hand-made logs and asserts the totals it reports.
 * Every QSO line follows the Cabrillo field order: frequency, mode, date, time, sent call, RST,
 * exchange, received call, RST, exchange. Each contact is written into both partners' logs with
 * the same time and the exchanges swapped. Score takes station logs, and SWLScore takes a listener
 * log followed by the station logs. Tests that need side data call Create, attach a named text
 * list with Note, and then call Check, whose flag picks participant or listener scoring. Swapping
 * the logs passed to Score changes the result, as the KPC test shows, so the asserted total
 * belongs to the first log.
 */
using Xunit;
using static ZENTALIO.Tests.AddInCheck;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// One check per add-in: two or three logs that work each other, scored by the add-in's rules.
    /// </summary>
    public class AddInTests
    {
        /// <summary>
        /// Every QSO line built from D carries this one date, so QSOs within a test differ only by
        /// time, band and mode. The JTDX test at the end writes the same date out literally instead
        /// of using D.
        /// </summary>
        const string D = "2026-05-09";

        /// <summary>
        /// UR5AA's log is passed first, so the asserted 2 is UR5AA's total. The lines carry no RST,
        /// only the bare numbers 15 and 14 after each call, and each side's number reappears as the
        /// received exchange in the partner's line.
        /// </summary>
        [Fact]
        public void OZChUA_ScoresByContinentWithCountryMults()
        {
            // Exchange only; DL1AA is on the same continent: 2 points, Germany a new mult: 2 * 1.
            var total = Score("ZENTALIO.AddIn.OZChUA",
                Log("UR5AA", "14000 CW " + D + " 1200 UR5AA 15 DL1AA 14"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 14 UR5AA 15"));
            // 2 = 2 points × 1 mult: a single QSO with a single new country.
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// Each exchange is RST, serial 001 and a four-character locator. Both stations send KO85,
        /// so they stand in one square, and the two lines mirror each other so the partner's log
        /// holds the same contact.
        /// </summary>
        [Fact]
        public void RussiaCup_ScoresByDistanceAndAddsLocatorBonus()
        {
            // Same square KO85: under 1001 km gives 31 points, the new field "KO" on 20 m adds 100.
            var total = Score("ZENTALIO.AddIn.RussiaCup",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 KO85 UA3BB 599 001 KO85"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 KO85 UA3AA 599 001 KO85"));
            // 131 = 31 for the distance band plus 100 for the field KO. Both amounts come from
            // this single QSO.
            Assert.Equal(131, total.ScoreTotal);
        }

        /// <summary>
        /// The letters A and B follow the serial as part of each exchange. The expected 60 for one
        /// QSO includes the bonus for UA3BB as a call UA3AA has not worked before in the log.
        /// </summary>
        [Fact]
        public void RenmeZo_AddsNewCallBonusToPoints()
        {
            var total = Score("ZENTALIO.AddIn.RenmeZo",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 A UA3BB 599 001 B"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 B UA3AA 599 001 A"));
            Assert.Equal(60, total.ScoreTotal);
        }

        /// <summary>
        /// UA3AA logs two QSOs: DL1AA sent 88 and UA3BB sent 73, ten minutes apart. Each partner's
        /// log holds only its own QSO with UA3AA.
        /// </summary>
        [Fact]
        public void QUALENOR_GivesYLFivePointsAndAMult()
        {
            // "88" marks a YL: 5 points and a mult; an ordinary station on the same continent 1.
            var total = Score("ZENTALIO.AddIn.QUALENOR",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 88 DL1AA 599 88", "14000 CW " + D + " 1210 UA3AA 599 88 UA3BB 599 73"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 88 UA3AA 599 88"),
                Log("UA3BB", "14000 CW " + D + " 1210 UA3BB 599 73 UA3AA 599 88"));
            // 6 = (5 for the YL + 1 for UA3BB) × 1, because the YL is the only mult in the log.
            Assert.Equal(6, total.ScoreTotal);
        }

        /// <summary>
        /// UN7AA sends the letter K in place of a serial, while UA3BB sends an ordinary 001. The
        /// same three station logs a, b and c serve both the station check and the listener check
        /// below.
        /// </summary>
        [Fact]
        public void AtamanCup_CountsKazakhExchangeDoubleAndListenerDouble()
        {
            // UA3AA's two QSOs are ten minutes apart, at 1200 with UN7AA and at 1210 with UA3BB.
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 K", "14000 CW " + D + " 1210 UA3AA 599 002 UA3BB 599 001");
            string b = Log("UN7AA", "14000 CW " + D + " 1200 UN7AA 599 K UA3AA 599 001");
            string c = Log("UA3BB", "14000 CW " + D + " 1210 UA3BB 599 001 UA3AA 599 002");
            // 2 points for the Kazakh exchange, 1 for the other; two new calls: 3 * 2.
            Assert.Equal(6, Score("ZENTALIO.AddIn.AtamanCup", a, b, c).ScoreTotal);
            // The listener heard both sides: 3 points.
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.AtamanCup", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 K"), a, b, c).ScoreTotal);
        }

        /// <summary>
        /// DL1AA's log is first, so its total is the one checked. RY is the mode field of both
        /// lines, and the 3 is 3 points times the single mult from the received 050.
        /// </summary>
        [Fact]
        public void EPCCISDXPSK63_GivesDXStationsThreePointsForCIS()
        {
            // DL1AA (outside the CIS) working UA3AA gets 3, and the received exchange is a mult.
            var total = Score("ZENTALIO.AddIn.EPCCISDXPSK63",
                Log("DL1AA", "14000 RY " + D + " 1200 DL1AA 599 100 UA3AA 599 050"),
                Log("UA3AA", "14000 RY " + D + " 1200 UA3AA 599 050 DL1AA 599 100"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// DL1AA sends BB and receives MA, and its log comes first, so the 4 is DL1AA's total for
        /// its one QSO with UA3AA.
        /// </summary>
        [Fact]
        public void EUPSKDXContest_CountsCountryAndEUAreaMults()
        {
            // EU to EU, other country: 2 points; Russia and the area "MA" are two mults: 2 * 2.
            var total = Score("ZENTALIO.AddIn.EUPSKDXContest",
                Log("DL1AA", "14000 RY " + D + " 1200 DL1AA 599 BB UA3AA 599 MA"),
                Log("UA3AA", "14000 RY " + D + " 1200 UA3AA 599 MA DL1AA 599 BB"));
            Assert.Equal(4, total.ScoreTotal);
        }

        /// <summary>
        /// UA3AA sends unit A1 in both QSOs and receives B2 from two different stations. The unit
        /// pair therefore repeats even though the worked call differs.
        /// </summary>
        [Fact]
        public void MilitaryRadioContest_CountsAPairOfUnitsOncePerRound()
        {
            // The second QSO repeats the pair of units A1-B2 in the round: only the first counts.
            var total = Score("ZENTALIO.AddIn.MilitaryRadioContest",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 A1 UA3BB 599 001 B2", "14000 CW " + D + " 1210 UA3AA 599 002 A1 UA3CC 599 001 B2"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 B2 UA3AA 599 001 A1"),
                Log("UA3CC", "14000 CW " + D + " 1210 UA3CC 599 001 B2 UA3AA 599 002 A1"));
            // A QsoCountApproved of 1 shows that the repeated pair is not approved at all, rather
            // than approved with zero points.
            Assert.Equal(1, total.QsoCountApproved);
            // The single approved QSO yields a total of 1.
            Assert.Equal(1, total.ScoreTotal);
        }

        /// <summary>
        /// UA3AA sends MO and works MA at 1200 and KA at 1210. The station total and the listener
        /// total are asserted on the same three station logs.
        /// </summary>
        [Fact]
        public void MoscowChamp12_CountsMoscowAndRegionMults()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 MO UA3BB 599 001 MA", "14000 CW " + D + " 1210 UA3AA 599 002 MO UA3CC 599 001 KA");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 MA UA3AA 599 001 MO");
            string c = Log("UA3CC", "14000 CW " + D + " 1210 UA3CC 599 001 KA UA3AA 599 002 MO");
            // 4 is UA3AA's total over both QSOs, one for each partner region MA and KA.
            Assert.Equal(4, Score("ZENTALIO.AddIn.MoscowChamp12", a, b, c).ScoreTotal);
            // The listener hears only the 1200 QSO between UA3AA and UA3BB, and scores 3 for that
            // one double.
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.MoscowChamp12", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 MO UA3BB 599 001 MA"), a, b, c).ScoreTotal);
        }

        /// <summary>
        /// UN7AA sends KA, a Kazakh district, instead of a serial. The CW QSO gives the station 2,
        /// and the listener who heard both sides of it also gets 2.
        /// </summary>
        [Fact]
        public void Nauryz_GivesCWTwoPointsAndKazakhDistrictMult()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 KA");
            string b = Log("UN7AA", "14000 CW " + D + " 1200 UN7AA 599 KA UA3AA 599 001");
            Assert.Equal(2, Score("ZENTALIO.AddIn.Nauryz", a, b).ScoreTotal);
            Assert.Equal(2, SWLScore("ZENTALIO.AddIn.Nauryz", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 KA"), a, b).ScoreTotal);
            // UA3AA worked UN7AA twice in the round: the listener's repeat of it scores nothing.
            a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 KA", "14000 CW " + D + " 1201 UA3AA 599 002 UN7AA 599 KA");
            b = Log("UN7AA", "14000 CW " + D + " 1200 UN7AA 599 KA UA3AA 599 001", "14000 CW " + D + " 1201 UN7AA 599 KA UA3AA 599 002");
            Assert.Equal(2, SWLScore("ZENTALIO.AddIn.Nauryz", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 KA", "14000 CW " + D + " 1201 UA3AA 599 002 UN7AA 599 KA"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UA3AA sends its own ITU zone 29. DL1AA sends zone 28, and UN7AA sends district KA where
        /// a zone would go.
        /// </summary>
        [Fact]
        public void NauryzDXContest_ScoresByITUZoneAndCountsZoneAndDistrictMults()
        {
            // Zone 28 on the same continent: 3 points; a Kazakh district "KA": 1 point; two mults.
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 29 DL1AA 599 28", "14000 CW " + D + " 1210 UA3AA 599 29 UN7AA 599 KA");
            string b = Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 28 UA3AA 599 29");
            string c = Log("UN7AA", "14000 CW " + D + " 1210 UN7AA 599 KA UA3AA 599 29");
            // 8 = (3 + 1) × 2, combining the points and the two mults named in the comment above.
            Assert.Equal(8, Score("ZENTALIO.AddIn.NauryzDXContest", a, b, c).ScoreTotal);
            // The listener in Russia hears UA3AA, in its own ITU zone: 1 point and the zone mult.
            Assert.Equal(1, SWLScore("ZENTALIO.AddIn.NauryzDXContest", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 29 DL1AA 599 28"), a, b, c).ScoreTotal);
        }

        /// <summary>
        /// UA3BB sends BA12 and UA3CC sends 05 as the exchange after the RST. UA3AA's own exchange
        /// is a plain serial.
        /// </summary>
        [Fact]
        public void Teldevia_GivesBAExchangesFourPointsAndARegionMult()
        {
            // "BA12": 4 points, its region and the prefix UA3 are two mults; "05": 1 point: 5 * 2.
            var total = Score("ZENTALIO.AddIn.Teldevia",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 BA12", "14000 CW " + D + " 1210 UA3AA 599 002 UA3CC 599 05"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 BA12 UA3AA 599 001"),
                Log("UA3CC", "14000 CW " + D + " 1210 UA3CC 599 05 UA3AA 599 002"));
            // 10 = (4 + 1) × 2.
            Assert.Equal(10, total.ScoreTotal);
        }

        /// <summary>
        /// UA3AA works DL1AA in another country and UA3BB in its own. The only prefixes worked are
        /// DL1 and UA3.
        /// </summary>
        [Fact]
        public void PFOFieldDay_ScoresByContinentWithPrefixMults()
        {
            var total = Score("ZENTALIO.AddIn.PFOFieldDay",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 DL1AA 599 001", "14000 CW " + D + " 1210 UA3AA 599 002 UA3BB 599 001"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 001 UA3AA 599 001"),
                Log("UA3BB", "14000 CW " + D + " 1210 UA3BB 599 001 UA3AA 599 002"));
            // 6 is UA3AA's total for the two QSOs, at 1200 and 1210.
            Assert.Equal(6, total.ScoreTotal);
        }

        /// <summary>
        /// The RST here is the two-digit 59, and the number after it is the value that is scored.
        /// UA3AA receives 12, so the station total is 12.
        /// </summary>
        [Fact]
        public void DRADAVO_ScoresTheReceivedNumberAndListenerBothSides()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 59 05 UA3BB 59 12");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 59 12 UA3AA 59 05");
            // The score follows the number received from UA3BB, not UA3AA's own 05.
            Assert.Equal(12, Score("ZENTALIO.AddIn.DRADAVO", a, b).ScoreTotal);
            // A number above 99 is an error and scores nothing.
            Assert.Equal(0, Score("ZENTALIO.AddIn.DRADAVO", Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 59 05 UA3BB 59 120"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 59 120 UA3AA 59 05")).ScoreTotal);
            // Heard both sides: 5 + 12 points, two calls as mults.
            Assert.Equal(34, SWLScore("ZENTALIO.AddIn.DRADAVO", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 59 05 UA3BB 59 12"), a, b).ScoreTotal);
        }

        /// <summary>
        /// The frequency 144000 is in kHz. Each exchange glues the six-character locator PN78KK to
        /// the serial 001, and both stations share that one square.
        /// </summary>
        [Fact]
        public void R0JVHFUHF_GivesTwoPointsInTheOwnSquareAndLocatorMult()
        {
            var total = Score("ZENTALIO.AddIn.R0JVHFUHF",
                Log("R0JA", "144000 FM " + D + " 1200 R0JA 59 PN78KK001 R0JB 59 PN78KK001"),
                Log("R0JB", "144000 FM " + D + " 1200 R0JB 59 PN78KK001 R0JA 59 PN78KK001"));
            // 2 = 2 points for the own square × the one locator mult.
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// The band is written here as 144 instead of 144000 kHz, and the exchange is RST 59
        /// followed directly by the locator.
        /// </summary>
        [Fact]
        public void R0LFieldDay_ScoresTenKilometreStepsOn144()
        {
            // KO85 to KO86 is about 111 km: 12 steps of 10 km.
            var total = Score("ZENTALIO.AddIn.R0LFieldDay",
                Log("UA3AA", "144 FM " + D + " 1200 UA3AA 59 KO85 UA3BB 59 KO86"),
                Log("UA3BB", "144 FM " + D + " 1200 UA3BB 59 KO86 UA3AA 59 KO85"));
            // 111 km / 10 = 11.1, and the started step makes 12.
            Assert.Equal(12, total.ScoreTotal);
        }

        /// <summary>
        /// Two QSOs with two different stations at a point each give 2.
        /// </summary>
        [Fact]
        public void ZalteTix_GivesAPointPerQso()
        {
            var total = Score("ZENTALIO.AddIn.ZalteTix",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001", "14000 CW " + D + " 1210 UA3AA 599 002 UA3CC 599 001"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001"),
                Log("UA3CC", "14000 CW " + D + " 1210 UA3CC 599 001 UA3AA 599 002"));
            Assert.Equal(2, total.ScoreTotal);
            // The same station again two minutes later on the same band in SSB: an illegal mode change.
            total = Score("ZENTALIO.AddIn.ZalteTix",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001", "14000 PH " + D + " 1202 UA3AA 59 002 UA3BB 59 002"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001", "14000 PH " + D + " 1202 UA3BB 59 002 UA3AA 59 002"));
            // 1 is the CW QSO at 1200 alone.
            Assert.Equal(1, total.ScoreTotal);
        }

        /// <summary>
        /// Every station is in call area 1 and sends a single-letter district A, B or C. UA3AA's
        /// partners are UA1BB with B and UA1CC with C.
        /// </summary>
        [Fact]
        public void NordeZa_CountsDistrictMultsAndListenerDouble()
        {
            string a = Log("UA1AA", "14000 CW " + D + " 1200 UA1AA 599 A UA1BB 599 B", "14000 CW " + D + " 1210 UA1AA 599 A UA1CC 599 C");
            string b = Log("UA1BB", "14000 CW " + D + " 1200 UA1BB 599 B UA1AA 599 A");
            string c = Log("UA1CC", "14000 CW " + D + " 1210 UA1CC 599 C UA1AA 599 A");
            // 4 is UA1AA's total for two QSOs that bring districts B and C.
            Assert.Equal(4, Score("ZENTALIO.AddIn.NordeZa", a, b, c).ScoreTotal);
            // The listener hears the first QSO only and gets 3, its double.
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.NordeZa", Log("R1SWL", "14000 CW " + D + " 1200 UA1AA 599 A UA1BB 599 B"), a, b, c).ScoreTotal);
        }

        /// <summary>
        /// UA3LL sends SM01 and UA3BB sends a plain serial. The station total covers both QSOs,
        /// while the listener heard only the SM01 contact.
        /// </summary>
        [Fact]
        public void R3LChamp_GivesSmolenskStationsThreePoints()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3LL 599 SM01", "14000 CW " + D + " 1210 UA3AA 599 002 UA3BB 599 001");
            string b = Log("UA3LL", "14000 CW " + D + " 1200 UA3LL 599 SM01 UA3AA 599 001");
            string c = Log("UA3BB", "14000 CW " + D + " 1210 UA3BB 599 001 UA3AA 599 002");
            // 8 for the two QSOs, of which the one with UA3LL carries the Smolensk points.
            Assert.Equal(8, Score("ZENTALIO.AddIn.R3LChamp", a, b, c).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.R3LChamp", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3LL 599 SM01"), a, b, c).ScoreTotal);
        }

        /// <summary>
        /// Both cases run on 432 with FM, RST 59, a serial and a locator in each exchange.
        /// </summary>
        [Fact]
        public void ZenbeDor_ScoresKilometresOn432AndAddsNewSquareBonus()
        {
            // KO85 to KO86 on 432 MHz: 111 km scores 111, the new square adds 10.
            var total = Score("ZENTALIO.AddIn.ZenbeDor",
                Log("UA3AA", "432 FM " + D + " 1200 UA3AA 59 001 KO85 UA3BB 59 001 KO86"),
                Log("UA3BB", "432 FM " + D + " 1200 UA3BB 59 001 KO86 UA3AA 59 001 KO85"));
            // 121 = 111 + 10.
            Assert.Equal(121, total.ScoreTotal);
            // Both in KO85: 0 km still scores the minimum of 1, plus 10 for the square.
            total = Score("ZENTALIO.AddIn.ZenbeDor",
                Log("UA3AA", "432 FM " + D + " 1200 UA3AA 59 001 KO85 UA3BB 59 001 KO85"),
                Log("UA3BB", "432 FM " + D + " 1200 UA3BB 59 001 KO85 UA3AA 59 001 KO85"));
            // 11 = 1 + 10, the distance score never dropping below 1.
            Assert.Equal(11, total.ScoreTotal);
        }

        /// <summary>
        /// UA3AA logs the received number as RCC0123 while UA3BB sent RCC123, and a trailing X
        /// field appears on both sides. The asserted 2 still credits the QSO, so the leading zero
        /// does not break the match.
        /// </summary>
        [Fact]
        public void RCCCup12_GivesClubMembersAPointAndTwoMults()
        {
            // An RCC member: 1 point; its callsign and its ITU zone are two mults.
            var total = Score("ZENTALIO.AddIn.RCCCup12",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 X UA3BB 599 RCC0123 X"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 RCC123 X UA3AA 599 001 X"));
            // 2 = 1 point × 2 mults.
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// The two-digit exchanges 23 and 45 are the square numbers that the distance is measured
        /// between.
        /// </summary>
        [Fact]
        public void RUAsiaChamp_AddsSquareDistanceToModePoints()
        {
            // CW scores 10; squares 23 and 45 are 2 + 2 apart, which is added.
            string a = Log("UA9AA", "14000 CW " + D + " 1200 UA9AA 599 23 UA9BB 599 45");
            string b = Log("UA9BB", "14000 CW " + D + " 1200 UA9BB 599 45 UA9AA 599 23");
            // 14 = 10 + 4.
            Assert.Equal(14, Score("ZENTALIO.AddIn.RUAsiaChamp", a, b).ScoreTotal);
            // The listener at square 23 hears UA9BB at 45: the distance is its score.
            string swl = "START-OF-LOG: 3.0\r\nCALLSIGN: R9SWL\r\nNAME: Op\r\nLOCATION: 23\r\nQSO: 14000 CW " + D + " 1200 UA9BB 599 45 UA9AA 599 23\r\nEND-OF-LOG:\r\n";
            // swl is written out in full Cabrillo form with a LOCATION: 23 line, and its QSO is
            // listed from UA9BB's side. The 4 is the same 2 + 2 square distance that the station
            // pair added to its 10.
            Assert.Equal(4, SWLScore("ZENTALIO.AddIn.RUAsiaChamp", swl, a, b).ScoreTotal);
        }

        /// <summary>
        /// UA3AA sends its ITU zone 29. DL1AA sends a serial and UA3BB sends MSK.
        /// </summary>
        [Fact]
        public void RUChampExt_ScoresByZoneAndCountsInternalStations()
        {
            // DL1AA in ITU zone 28, same continent: 3 points; "MSK" is an internal station: 1.
            var total = Score("ZENTALIO.AddIn.RUChampExt",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 29 DL1AA 599 001", "14000 CW " + D + " 1210 UA3AA 599 29 UA3BB 599 MSK"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 001 UA3AA 599 29"),
                Log("UA3BB", "14000 CW " + D + " 1210 UA3BB 599 MSK UA3AA 599 29"));
            // 8 is twice the 3 + 1 points.
            Assert.Equal(8, total.ScoreTotal);
        }

        /// <summary>
        /// One QSO from Russia to Germany with plain serials on both sides gives a total of 2.
        /// </summary>
        [Fact]
        public void RUChampInt_CountsCountryAndZoneMults()
        {
            var total = Score("ZENTALIO.AddIn.RUChampInt",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 DL1AA 599 001"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 001 UA3AA 599 001"));
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// SV1AA is the Greek station, and both lines carry a trailing X field.
        /// </summary>
        [Fact]
        public void TriathlonDXContest_AddsGreekBonusAndMult()
        {
            // Same continent 2 + Greece 3 = 5 points; the country and the Greek call are mults.
            var total = Score("ZENTALIO.AddIn.TriathlonDXContest",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 X SV1AA 599 001 X"),
                Log("SV1AA", "14000 CW " + D + " 1200 SV1AA 599 001 X UA3AA 599 001 X"));
            // 10 = 5 × 2.
            Assert.Equal(10, total.ScoreTotal);
        }

        /// <summary>
        /// DL1AA's log is first. G3AA sends LO, and DL1AA, outside the UK, gets 3 for working it on
        /// RY.
        /// </summary>
        [Fact]
        public void UKDXBPSK63_GivesDXStationsThreePointsForUK()
        {
            var total = Score("ZENTALIO.AddIn.UKDXBPSK63",
                Log("DL1AA", "14000 RY " + D + " 1200 DL1AA 599 001 G3AA 599 LO"),
                Log("G3AA", "14000 RY " + D + " 1200 G3AA 599 LO DL1AA 599 001"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// UR5AA sends KV01 and UA3AA a serial. The station gets 1 for the QSO.
        /// </summary>
        [Fact]
        public void URDAContest_CountsUkrainianDistrictsAndListenerDouble()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UR5AA 599 KV01");
            string b = Log("UR5AA", "14000 CW " + D + " 1200 UR5AA 599 KV01 UA3AA 599 001");
            Assert.Equal(1, Score("ZENTALIO.AddIn.URDAContest", a, b).ScoreTotal);
            // A double: 2 points; the district KV1 is a mult.
            Assert.Equal(2, SWLScore("ZENTALIO.AddIn.URDAContest", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UR5AA 599 KV01"), a, b).ScoreTotal);
        }

        /// <summary>
        /// 111 is the plain kilometre distance from KO85 to KO86. No 10 km steps apply and no bonus
        /// is added.
        /// </summary>
        [Fact]
        public void URDXX_ScoresKilometresToThePartnersLocator()
        {
            var total = Score("ZENTALIO.AddIn.URDXX",
                Log("UA3AA", "144 FM " + D + " 1200 UA3AA 59 001 KO85 UA3BB 59 001 KO86"),
                Log("UA3BB", "144 FM " + D + " 1200 UA3BB 59 001 KO86 UA3AA 59 001 KO85"));
            Assert.Equal(111, total.ScoreTotal);
        }

        /// <summary>
        /// The QSO lines carry no locators. Create builds the tournament without listener logs,
        /// given as null, and Note attaches the locators list, which maps each call to a
        /// six-character locator.
        /// </summary>
        [Fact]
        public void VHFDravoFen_ScoresByDistanceFromTheLocatorList()
        {
            // 111 km on 144 MHz: 10 + 4 + 5 * 3.
            var tournament = Create("ZENTALIO.AddIn.VHFDravoFen", new[] {
                Log("UA3AA", "144 FM " + D + " 1200 UA3AA 59 001 UA3BB 59 001"),
                Log("UA3BB", "144 FM " + D + " 1200 UA3BB 59 001 UA3AA 59 001") }, null);
            // Note runs before Check, and the distance comes from this list. KO85MM and KO86MM lie
            // one degree of latitude apart, about 111 km.
            Note(tournament, "locators", "UA3AA KO85MM\r\nUA3BB KO86MM\r\n");
            Core.Action.IActionBox box;
            // false selects the participants' total. The box output is not inspected.
            Assert.Equal(29, Check(tournament, false, out box).ScoreTotal);
        }

        /// <summary>
        /// EA1AA sends M and EA3BB sends its number 123, which becomes the mult: 5 points × 1 = 5.
        /// </summary>
        [Fact]
        public void A1A_GivesMembersFivePointsAndTheirNumberAsMult()
        {
            var total = Score("ZENTALIO.AddIn.A1A",
                Log("EA1AA", "14000 CW " + D + " 1200 EA1AA 599 M EA3BB 599 123"),
                Log("EA3BB", "14000 CW " + D + " 1200 EA3BB 599 123 EA1AA 599 M"));
            Assert.Equal(5, total.ScoreTotal);
        }

        /// <summary>
        /// A CW QSO with serials only gives the station 3.
        /// </summary>
        [Fact]
        public void TELTARIO_GivesCWThreePointsAndListenerItsMult()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 002");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 002 UA3AA 599 001");
            Assert.Equal(3, Score("ZENTALIO.AddIn.TELTARIO", a, b).ScoreTotal);
            // A double scores 3 and the received exchange adds a mult: 3 + 1.
            Assert.Equal(4, SWLScore("ZENTALIO.AddIn.TELTARIO", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 002"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UE0ZZZ is the jubilee station, and the asserted 26 is UA3AA's total for its one QSO with
        /// it.
        /// </summary>
        [Fact]
        public void TeltarioChamp_AddsTheJubileeStationsBonus()
        {
            var total = Score("ZENTALIO.AddIn.TeltarioChamp",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UE0ZZZ 599 001"),
                Log("UE0ZZZ", "14000 CW " + D + " 1200 UE0ZZZ 599 001 UA3AA 599 001"));
            Assert.Equal(26, total.ScoreTotal);
            // The same station again two minutes later on the same band in SSB: an illegal mode change.
            total = Score("ZENTALIO.AddIn.TeltarioChamp",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001", "14000 PH " + D + " 1202 UA3AA 59 002 UA3BB 59 002"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001", "14000 PH " + D + " 1202 UA3BB 59 002 UA3AA 59 002"));
            Assert.Equal(1, total.QsoCountApproved);
        }

        /// <summary>
        /// UA3BB sends the member code KR05. The station gets 2, and a listener who heard the QSO
        /// gets 3.
        /// </summary>
        [Fact]
        public void ARCKContest_GivesMembersAPointAndExchangeMult()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 KR05");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 KR05 UA3AA 599 001");
            Assert.Equal(2, Score("ZENTALIO.AddIn.ARCKContest", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.ARCKContest", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 KR05"), a, b).ScoreTotal);
        }

        /// <summary>
        /// The exchanges are the bare zone numbers 1 and 2.
        /// </summary>
        [Fact]
        public void ArckFEChamp_ScoresZoneTableAndAddsZoneBonus()
        {
            // Zones 1 and 2: 11 points; zone 2 new on the band adds 100.
            var total = Score("ZENTALIO.AddIn.ArckFEChamp",
                Log("UA0AA", "14000 CW " + D + " 1200 UA0AA 599 1 UA0BB 599 2"),
                Log("UA0BB", "14000 CW " + D + " 1200 UA0BB 599 2 UA0AA 599 1"));
            // 111 = 11 + 100.
            Assert.Equal(111, total.ScoreTotal);
        }

        /// <summary>
        /// Squares 23 and 45 are 2 + 2 apart, as in the RUAsiaChamp test, so 6 = 2 + 4. An X field
        /// trails each exchange.
        /// </summary>
        [Fact]
        public void ArckR0_AddsSquareDistanceToTwoPoints()
        {
            var total = Score("ZENTALIO.AddIn.ArckR0",
                Log("UA0AA", "14000 CW " + D + " 1200 UA0AA 599 23 X UA0BB 599 45 X"),
                Log("UA0BB", "14000 CW " + D + " 1200 UA0BB 599 45 X UA0AA 599 23 X"));
            Assert.Equal(6, total.ScoreTotal);
        }

        /// <summary>
        /// Zones 5 and 7 differ by 2, the score of the first case.
        /// </summary>
        [Fact]
        public void PelroLio_ScoresZoneDifferenceAndListenerDouble()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 5 UA3BB 599 7");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 7 UA3AA 599 5");
            Assert.Equal(2, Score("ZENTALIO.AddIn.PelroLio", a, b).ScoreTotal);
            // A new zone and a new club in one exchange are two mults.
            Assert.Equal(4, Score("ZENTALIO.AddIn.PelroLio", Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 5 UA3BB 599 7ABC"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 7ABC UA3AA 599 5")).ScoreTotal);
            // The listener hearing the single QSO gets 3.
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.PelroLio", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 5 UA3BB 599 7"), a, b).ScoreTotal);
        }

        /// <summary>
        /// a is UA3BB's log, so the 12 asserted by Score is the total of UA3BB, which receives AC05
        /// from UA3AA.
        /// </summary>
        [Fact]
        public void ArcticCupDigital_GivesArcticStationsTenPointsAndTwoMults()
        {
            string a = Log("UA3BB", "14000 RY " + D + " 1200 UA3BB 599 001 UA3AA 599 AC05");
            string b = Log("UA3AA", "14000 RY " + D + " 1200 UA3AA 599 AC05 UA3BB 599 001");
            Assert.Equal(12, Score("ZENTALIO.AddIn.ArcticCupDigital", a, b).ScoreTotal);
            // The listener line lists UA3AA's side first, the reverse of UA3BB's log, and it
            // scores the same 12.
            Assert.Equal(12, SWLScore("ZENTALIO.AddIn.ArcticCupDigital", Log("R3SWL", "14000 RY " + D + " 1200 UA3AA 599 AC05 UA3BB 599 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// Note attaches the list obvetia_club, whose only entry is DL1AA. DL1AA sends 05, and
        /// UA3AA's total of 5 comes from working that listed call.
        /// </summary>
        [Fact]
        public void OBVETIA_GivesClubMembersFivePoints()
        {
            var tournament = Create("ZENTALIO.AddIn.OBVETIA", new[] {
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 DL1AA 599 05"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 05 UA3AA 599 001") }, null);
            Note(tournament, "obvetia_club", "DL1AA\r\n");
            Core.Action.IActionBox box;
            Assert.Equal(5, Check(tournament, false, out box).ScoreTotal);
        }

        /// <summary>
        /// 20 = 10 × 2.
        /// </summary>
        [Fact]
        public void BSCI_GivesBlackSeaCountriesTenPointsAndTheirMults()
        {
            // Germany is a Black Sea region country: 10 points; the country and the HQ "28".
            var total = Score("ZENTALIO.AddIn.BSCI",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 29 DL1AA 599 28"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 28 UA3AA 599 29"));
            Assert.Equal(20, total.ScoreTotal);
        }

        /// <summary>
        /// 28000 kHz is on 10 m, and RY is the mode. The station gets 1, and a listener who heard
        /// the QSO gets 2.
        /// </summary>
        [Fact]
        public void CQMRKDigi28MHz_CountsNewCallsAndListenerDoubles()
        {
            string a = Log("UA3AA", "28000 RY " + D + " 1200 UA3AA 599 001 UA3BB 599 002");
            string b = Log("UA3BB", "28000 RY " + D + " 1200 UA3BB 599 002 UA3AA 599 001");
            Assert.Equal(1, Score("ZENTALIO.AddIn.CQMRKDigi28MHz", a, b).ScoreTotal);
            Assert.Equal(2, SWLScore("ZENTALIO.AddIn.CQMRKDigi28MHz", Log("R3SWL", "28000 RY " + D + " 1200 UA3AA 599 001 UA3BB 599 002"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UA3QQ sends A: 3 points with one mult makes 3.
        /// </summary>
        [Fact]
        public void CQVRN11_GivesCQVRNStationsThreePointsAndAMult()
        {
            var total = Score("ZENTALIO.AddIn.CQVRN11",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3QQ 599 A"),
                Log("UA3QQ", "14000 CW " + D + " 1200 UA3QQ 599 A UA3AA 599 001"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// UA3CC logs its QSO at 1211 against UA3AA's 1210, and the expected 2 still credits both
        /// of UA3AA's QSOs.
        /// </summary>
        [Fact]
        public void Default_GivesAPointPerQsoAndListenerDoubleThree()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 002", "14000 CW " + D + " 1210 UA3AA 599 002 UA3CC 599 001");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 002 UA3AA 599 001");
            string c = Log("UA3CC", "14000 CW " + D + " 1211 UA3CC 599 001 UA3AA 599 002");
            Assert.Equal(2, Score("ZENTALIO.AddIn.Default", a, b, c).ScoreTotal);
            // The listener hears the 1200 QSO in full and gets 3.
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.Default", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 002"), a, b, c).ScoreTotal);
        }

        /// <summary>
        /// UA3DD sends DO05, and UA3AA gets 3 for working it.
        /// </summary>
        [Fact]
        public void DOChamp_GivesDOStationsThreePoints()
        {
            var total = Score("ZENTALIO.AddIn.DOChamp",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3DD 599 DO05"),
                Log("UA3DD", "14000 CW " + D + " 1200 UA3DD 599 DO05 UA3AA 599 001"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// UA3MM sends MIDEVIO12: 5 points × 1 mult = 5.
        /// </summary>
        [Fact]
        public void SelmeRio_GivesMembersFivePointsAndAMult()
        {
            var total = Score("ZENTALIO.AddIn.SelmeRio",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3MM 599 MIDEVIO12"),
                Log("UA3MM", "14000 CW " + D + " 1200 UA3MM 599 MIDEVIO12 UA3AA 599 001"));
            Assert.Equal(5, total.ScoreTotal);
        }

        /// <summary>
        /// UA3SS sends SELMEZO1. The station gets 10 and the listener gets 3.
        /// </summary>
        [Fact]
        public void SELMEZO_GivesMembersTenPointsAndListenerDouble()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3SS 599 SELMEZO1");
            string b = Log("UA3SS", "14000 CW " + D + " 1200 UA3SS 599 SELMEZO1 UA3AA 599 001");
            Assert.Equal(10, Score("ZENTALIO.AddIn.SELMEZO", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.SELMEZO", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3SS 599 SELMEZO1"), a, b).ScoreTotal);
        }

        /// <summary>
        /// 3500 kHz is the 80 m band. UA3AA and DL1AA, both in Europe, give UA3AA 3.
        /// </summary>
        [Fact]
        public void EPCWWDX_GivesThreePointsOnEightyMetresInTheContinent()
        {
            var total = Score("ZENTALIO.AddIn.EPCWWDX",
                Log("UA3AA", "3500 RY " + D + " 1200 UA3AA 599 001 DL1AA 599 001"),
                Log("DL1AA", "3500 RY " + D + " 1200 DL1AA 599 001 UA3AA 599 001"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// 111 km / 10 = 11.1. The remainder of 1 km is not counted here, whereas the R0LFieldDay
        /// test's 12 counts it.
        /// </summary>
        [Fact]
        public void FieldDaySpassk_ScoresTenKilometreStepsBetweenLocators()
        {
            // The locators stand in the RST fields: KO85 to KO86 is 111 km, 11 on 144 MHz.
            var total = Score("ZENTALIO.AddIn.FieldDaySpassk",
                Log("UA3AA", "144 FM " + D + " 1200 UA3AA KO85 001 UA3BB KO86 001"),
                Log("UA3BB", "144 FM " + D + " 1200 UA3BB KO86 001 UA3AA KO85 001"));
            Assert.Equal(11, total.ScoreTotal);
        }

        /// <summary>
        /// UA3EA is the station that carries the Orel points, and UA3AA gets 3 for working it.
        /// </summary>
        [Fact]
        public void FirstSalute_GivesOrelStationsThreePoints()
        {
            var total = Score("ZENTALIO.AddIn.FirstSalute",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3EA 599 001"),
                Log("UA3EA", "14000 CW " + D + " 1200 UA3EA 599 001 UA3AA 599 001"));
            Assert.Equal(3, total.ScoreTotal);
        }

        [Fact]
        public void GeorgiaContest_GivesGeorgiaEightPointsAndThreeMults()
        {
            // Georgia: 8 points; its country, its prefix 4L1 and its call are mults.
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 4L1AA 599 001");
            string b = Log("4L1AA", "14000 CW " + D + " 1200 4L1AA 599 001 UA3AA 599 001");
            // 24 = 8 × 3.
            Assert.Equal(24, Score("ZENTALIO.AddIn.GeorgiaContest", a, b).ScoreTotal);
            // The listener in Russia hears UA3AA in full: 3 + 1 points, country and prefix mults.
            Assert.Equal(8, SWLScore("ZENTALIO.AddIn.GeorgiaContest", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 4L1AA 599 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UA3HQ sends HQ05, and the single QSO gives UA3AA 15.
        /// </summary>
        [Fact]
        public void QUAVINOR_GivesHeadquartersFifteenPoints()
        {
            var total = Score("ZENTALIO.AddIn.QUAVINOR",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3HQ 599 HQ05"),
                Log("UA3HQ", "14000 CW " + D + " 1200 UA3HQ 599 HQ05 UA3AA 599 001"));
            Assert.Equal(15, total.ScoreTotal);
        }

        /// <summary>
        /// Two QSOs with different stations at a point each give 2.
        /// </summary>
        [Fact]
        public void JRInternal_GivesAPointPerQso()
        {
            var total = Score("ZENTALIO.AddIn.JRInternal",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001", "14000 CW " + D + " 1210 UA3AA 599 002 UA3CC 599 001"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001"),
                Log("UA3CC", "14000 CW " + D + " 1210 UA3CC 599 001 UA3AA 599 002"));
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// On 144 FM the station gets 12 and the listener gets 2.
        /// </summary>
        [Fact]
        public void KhabarovskNY11_AddsCallBonusToBandPoints()
        {
            string a = Log("UA0CA", "144 FM " + D + " 1200 UA0CA 59 001 UA0CB 59 001");
            string b = Log("UA0CB", "144 FM " + D + " 1200 UA0CB 59 001 UA0CA 59 001");
            Assert.Equal(12, Score("ZENTALIO.AddIn.KhabarovskNY11", a, b).ScoreTotal);
            Assert.Equal(2, SWLScore("ZENTALIO.AddIn.KhabarovskNY11", Log("R0SWL", "144 FM " + D + " 1200 UA0CA 59 001 UA0CB 59 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// Create receives the listener log as its third argument. Note then adds coordinates lines
        /// of call, latitude and longitude.
        /// </summary>
        [Fact]
        public void KhabarovskOpenChamp_ScoresKilometresFromTheCoordinatesList()
        {
            string a = Log("UA0CA", "144 FM " + D + " 1200 UA0CA 59 001 UA0CB 59 001");
            string b = Log("UA0CB", "144 FM " + D + " 1200 UA0CB 59 001 UA0CA 59 001");
            var tournament = Create("ZENTALIO.AddIn.KhabarovskOpenChamp", new[] { a, b },
                new[] { Log("R0SWL", "144 FM " + D + " 1200 UA0CA 59 001 UA0CB 59 001") });
            Note(tournament, "coordinates", "UA0CA 48.5 135.0\r\nUA0CB 49.5 135.0\r\n");
            Core.Action.IActionBox box;
            // A degree of latitude apart: 111 km on 144 MHz, and the new call adds 20.
            Assert.Equal(131, Check(tournament, false, out box).ScoreTotal);
            // true selects the listener total, 2 for R0SWL.
            Assert.Equal(2, Check(tournament, true, out box).ScoreTotal);
        }

        /// <summary>
        /// DL1AA sends L01 and UA9XX sends the Komi district KO01: 3 points × 1 mult.
        /// </summary>
        [Fact]
        public void KomiRuhrgebiet_GivesKomiDistrictsThreePointsAndAMult()
        {
            var total = Score("ZENTALIO.AddIn.KomiRuhrgebiet",
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 L01 UA9XX 599 KO01"),
                Log("UA9XX", "14000 CW " + D + " 1200 UA9XX 599 KO01 DL1AA 599 L01"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// Score(a, b) checks UA3AA working North America for 3. Score(b, a) checks K1AA receiving
        /// KP from UA3AA for 30.
        /// </summary>
        [Fact]
        public void KPC_GivesNorthAmericaThreePointsAndKPThirty()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 KP K1AA 599 001");
            string b = Log("K1AA", "14000 CW " + D + " 1200 K1AA 599 001 UA3AA 599 KP");
            Assert.Equal(3, Score("ZENTALIO.AddIn.KPC", a, b).ScoreTotal);
            Assert.Equal(30, Score("ZENTALIO.AddIn.KPC", b, a).ScoreTotal);
        }

        /// <summary>
        /// UR5AA sends KV and UR5BB sends CG, and the QSO gives UR5AA 2.
        /// </summary>
        [Fact]
        public void KrivbassCup_GivesKrivoyRogDistrictsTwoPoints()
        {
            var total = Score("ZENTALIO.AddIn.KrivbassCup",
                Log("UR5AA", "14000 CW " + D + " 1200 UR5AA 599 KV UR5BB 599 CG"),
                Log("UR5BB", "14000 CW " + D + " 1200 UR5BB 599 CG UR5AA 599 KV"));
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// LZ1AA sends 5. The station gets 10 and the listener gets 3.
        /// </summary>
        [Fact]
        public void LZDXContest_GivesBulgariaTenPointsAndListenerDouble()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 LZ1AA 599 5");
            string b = Log("LZ1AA", "14000 CW " + D + " 1200 LZ1AA 599 5 UA3AA 599 001");
            Assert.Equal(10, Score("ZENTALIO.AddIn.LZDXContest", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.LZDXContest", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 LZ1AA 599 5"), a, b).ScoreTotal);
        }

        /// <summary>
        /// 4 = 2 points × 2 QSOs.
        /// </summary>
        [Fact]
        public void TormeTra_GivesTwoPointsPerQso()
        {
            var total = Score("ZENTALIO.AddIn.TormeTra",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001", "14000 CW " + D + " 1210 UA3AA 599 002 UA3CC 599 001"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001"),
                Log("UA3CC", "14000 CW " + D + " 1210 UA3CC 599 001 UA3AA 599 002"));
            Assert.Equal(4, total.ScoreTotal);
        }

        /// <summary>
        /// UA3BB sends TRC, and UA3AA gets 10.
        /// </summary>
        [Fact]
        public void LZTRCContest_GivesClubMembersTenPoints()
        {
            var total = Score("ZENTALIO.AddIn.LZTRCContest",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 TRC"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 TRC UA3AA 599 001"));
            Assert.Equal(10, total.ScoreTotal);
        }

        /// <summary>
        /// UA3MA sends MA05, and UA3AA's total is 2.
        /// </summary>
        [Fact]
        public void MoscowChamp_CountsRegionAndMoscowCallMults()
        {
            var total = Score("ZENTALIO.AddIn.MoscowChamp",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3MA 599 MA05"),
                Log("UA3MA", "14000 CW " + D + " 1200 UA3MA 599 MA05 UA3AA 599 001"));
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// b is passed first, so the 3 is UA3BB's score for receiving AC05 from UA3AA.
        /// </summary>
        [Fact]
        public void FenvaNor_GivesArcticStationsThreePointsAndAMult()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 AC05 UA3BB 599 001");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 AC05");
            Assert.Equal(3, Score("ZENTALIO.AddIn.FenvaNor", b, a).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.FenvaNor", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 AC05 UA3BB 599 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// b is passed first, so the 3 is UA3BB's score for receiving AC01.
        /// </summary>
        [Fact]
        public void PolarSprint_GivesArcticStationsThreePointsAndAMult()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 AC01 UA3BB 599 001");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 AC01");
            Assert.Equal(3, Score("ZENTALIO.AddIn.PolarSprint", b, a).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.PolarSprint", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 AC01 UA3BB 599 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// 3 points × 1 mult for the call UA3BB.
        /// </summary>
        [Fact]
        public void SyvaVia_GivesCWThreePointsWithCallMults()
        {
            var total = Score("ZENTALIO.AddIn.SyvaVia",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// The codes AB and XY ride on the serials 001 and 005. The listener gets 1.
        /// </summary>
        [Fact]
        public void CyraVo_AddsBonusForANewCallAndItsConfirmedCode()
        {
            // A point for the QSO, 5 for the new call in the round, 5 for the code both logged.
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001AB UA3BB 599 005XY");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 005XY UA3AA 599 001AB");
            Assert.Equal(11, Score("ZENTALIO.AddIn.CyraVo", a, b).ScoreTotal);
            Assert.Equal(1, SWLScore("ZENTALIO.AddIn.CyraVo", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001AB UA3BB 599 005XY"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UA3AA sends MO01, and DL1AA sends a serial.
        /// </summary>
        [Fact]
        public void RDA_GivesRussianStationsThreePointsForEuropeanDX()
        {
            var total = Score("ZENTALIO.AddIn.RDA",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 MO01 DL1AA 599 001"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 001 UA3AA 599 MO01"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// The squares match the RussiaCup test and the mode is RY, giving the same 131. The
        /// listener gets 3.
        /// </summary>
        [Fact]
        public void RTTYCup_ScoresByDistanceAndAddsFieldBonus()
        {
            string a = Log("UA3AA", "14000 RY " + D + " 1200 UA3AA 599 KO85 UA3BB 599 KO85");
            string b = Log("UA3BB", "14000 RY " + D + " 1200 UA3BB 599 KO85 UA3AA 599 KO85");
            Assert.Equal(131, Score("ZENTALIO.AddIn.RTTYCup", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.RTTYCup", Log("R3SWL", "14000 RY " + D + " 1200 UA3AA 599 KO85 UA3BB 599 KO85"), a, b).ScoreTotal);
        }

        /// <summary>
        /// The letters after the serials are the classes: UA3BB sent A, UA3AA sent B. The listener
        /// gets 1.
        /// </summary>
        [Fact]
        public void GarriLio_GivesClassAFivePointsAndListenerDoubleAPoint()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001B UA3BB 599 001A");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001A UA3AA 599 001B");
            Assert.Equal(5, Score("ZENTALIO.AddIn.GarriLio", a, b).ScoreTotal);
            Assert.Equal(1, SWLScore("ZENTALIO.AddIn.GarriLio", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001B UA3BB 599 001A"), a, b).ScoreTotal);
        }

        /// <summary>
        /// The 4 includes the 3 for UA6BB as a new call on 20 m.
        /// </summary>
        [Fact]
        public void StarsOfKuban_AddsThreeForANewCallOnTheBand()
        {
            var total = Score("ZENTALIO.AddIn.StarsOfKuban",
                Log("UA6AA", "14000 CW " + D + " 1200 UA6AA 599 001 UA6BB 599 001"),
                Log("UA6BB", "14000 CW " + D + " 1200 UA6BB 599 001 UA6AA 599 001"));
            Assert.Equal(4, total.ScoreTotal);
        }

        /// <summary>
        /// Two new calls give two mults, so 4 = 2 × 2.
        /// </summary>
        [Fact]
        public void StavropolChamp_CountsEachNewCallAsAMult()
        {
            var total = Score("ZENTALIO.AddIn.StavropolChamp",
                Log("UA6AA", "14000 CW " + D + " 1200 UA6AA 599 001 UA6BB 599 001", "14000 CW " + D + " 1210 UA6AA 599 002 UA6CC 599 001"),
                Log("UA6BB", "14000 CW " + D + " 1200 UA6BB 599 001 UA6AA 599 001"),
                Log("UA6CC", "14000 CW " + D + " 1210 UA6CC 599 001 UA6AA 599 002"));
            Assert.Equal(4, total.ScoreTotal);
        }

        /// <summary>
        /// 005TOPS carries the club membership after the serial: 4 = (2 + 2) × 1.
        /// </summary>
        [Fact]
        public void TAC_AddsClubBonusWithPrefixMults()
        {
            // Another country 2, a TOPS member 2 more; the prefix DL1 is a mult.
            var total = Score("ZENTALIO.AddIn.TAC",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 DL1AA 599 005TOPS"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 005TOPS UA3AA 599 001"));
            Assert.Equal(4, total.ScoreTotal);
        }

        /// <summary>
        /// UN7AA sends A01: 20 = 10 × 2.
        /// </summary>
        [Fact]
        public void UNDXContest_GivesKazakhstanTenPointsWithCountryAndDistrictMults()
        {
            var total = Score("ZENTALIO.AddIn.UNDXContest",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UN7AA 599 A01"),
                Log("UN7AA", "14000 CW " + D + " 1200 UN7AA 599 A01 UA3AA 599 001"));
            Assert.Equal(20, total.ScoreTotal);
        }

        /// <summary>
        /// The station gets 2 and the listener gets 1.
        /// </summary>
        [Fact]
        public void SOLNEDEX_AddsAPointForANewCallAndListenerDouble()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 002");
            string b = Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 002 UA3AA 599 001");
            Assert.Equal(2, Score("ZENTALIO.AddIn.SOLNEDEX", a, b).ScoreTotal);
            Assert.Equal(1, SWLScore("ZENTALIO.AddIn.SOLNEDEX", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 002"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UR5AA sends KV: 20 = 10 × 2.
        /// </summary>
        [Fact]
        public void URDXContest_GivesUkraineTenPointsWithCountryAndRegionMults()
        {
            var total = Score("ZENTALIO.AddIn.URDXContest",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UR5AA 599 KV"),
                Log("UR5AA", "14000 CW " + D + " 1200 UR5AA 599 KV UA3AA 599 001"));
            Assert.Equal(20, total.ScoreTotal);
        }

        /// <summary>
        /// One QSO between Russia and Germany gives 2.
        /// </summary>
        [Fact]
        public void VolgaOpen_ScoresByContinentWithPrefixMults()
        {
            var total = Score("ZENTALIO.AddIn.VolgaOpen",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 DL1AA 599 001"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 001 UA3AA 599 001"));
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// The event call keeps its /P suffix in both logs, and the 1210 QSO with UA3BB adds
        /// nothing.
        /// </summary>
        [Fact]
        public void VolgaOpenExtern_ScoresOnlyTheEventStations()
        {
            // A point for the event station ZZ0XA/P, none for anyone else.
            var total = Score("ZENTALIO.AddIn.VolgaOpenExtern",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 ZZ0XA/P 599 001", "14000 CW " + D + " 1210 UA3AA 599 002 UA3BB 599 001"),
                Log("ZZ0XA/P", "14000 CW " + D + " 1200 ZZ0XA/P 599 001 UA3AA 599 001"),
                Log("UA3BB", "14000 CW " + D + " 1210 UA3BB 599 001 UA3AA 599 002"));
            Assert.Equal(1, total.ScoreTotal);
        }

        /// <summary>
        /// 001BU is the serial plus the county BU: 4 = 2 × 2. The listener gets 3.
        /// </summary>
        [Fact]
        public void YOPSKContest_GivesRomaniaTwoPointsWithCountyAndCountryMults()
        {
            string a = Log("UA3AA", "14000 RY " + D + " 1200 UA3AA 599 001 YO3AA 599 001BU");
            string b = Log("YO3AA", "14000 RY " + D + " 1200 YO3AA 599 001BU UA3AA 599 001");
            Assert.Equal(4, Score("ZENTALIO.AddIn.YOPSKContest", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.YOPSKContest", Log("R3SWL", "14000 RY " + D + " 1200 UA3AA 599 001 YO3AA 599 001BU"), a, b).ScoreTotal);
        }

        /// <summary>
        /// Each exchange ends with a locator: KO83 for UA3YA and JO62 for DL1AA.
        /// </summary>
        [Fact]
        public void EVDAVIA_ScoresByContinentAndGroupsRussiansByDistrict()
        {
            // Germany on the continent: 2 points; its country and the locator JO62 are mults.
            var tournament = Create("ZENTALIO.AddIn.EVDAVIA", new[] {
                Log("UA3YA", "14000 CW " + D + " 1200 UA3YA 599 001 KO83 DL1AA 599 001 JO62"),
                Log("DL1AA", "14000 CW " + D + " 1200 DL1AA 599 001 JO62 UA3YA 599 001 KO83") }, null);
            Core.Action.IActionBox box;
            // 4 = 2 × 2.
            Assert.Equal(4, Check(tournament, false, out box).ScoreTotal);
            // The scores report puts the Bryansk station into its federal district.
            var descriptor = new Core.Action.Reporting.ReportDescriptor();
            descriptor.Kind = Core.Action.Reporting.ReportKind.Scores;
            descriptor.TournamentItem = tournament.Members;
            var report = (Core.Action.Reporting.Report)tournament.GetActionSite().ActionFactory.CreateReport(descriptor);
            report.PerformInitialization();
            report.PerformBuild();
            report.PerformFinalization();
            Assert.Contains("Центральный федеральный округ", report.GetText());
        }

        /// <summary>
        /// UA3BB sends category 5, and UA3AA gets 10.
        /// </summary>
        [Fact]
        public void Jaldavan_GivesCategoryFiveTenPoints()
        {
            var total = Score("ZENTALIO.AddIn.Jaldavan",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 1 UA3BB 599 5"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 5 UA3AA 599 1"));
            Assert.Equal(10, total.ScoreTotal);
        }

        /// <summary>
        /// UA4PA is the Tatarstan station, and UA3AA gets 5.
        /// </summary>
        [Fact]
        public void TatarstanChamp13_GivesTatarstanTwoPointsAndCallBonus()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA4PA 599 001");
            string b = Log("UA4PA", "14000 CW " + D + " 1200 UA4PA 599 001 UA3AA 599 001");
            Assert.Equal(5, Score("ZENTALIO.AddIn.TatarstanChamp13", a, b).ScoreTotal);
            // A double with a Tatarstan station counts twice: 2 * 2.
            Assert.Equal(4, SWLScore("ZENTALIO.AddIn.TatarstanChamp13", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA4PA 599 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UA3RA sends W12: 3 points × 1 mult.
        /// </summary>
        [Fact]
        public void WolfHunting13_GivesClubMembersThreePointsAndAMult()
        {
            var total = Score("ZENTALIO.AddIn.WolfHunting13",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3RA 599 W12"),
                Log("UA3RA", "14000 CW " + D + " 1200 UA3RA 599 W12 UA3AA 599 001"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// The station gets 13 and the listener gets 3.
        /// </summary>
        [Fact]
        public void ChampSchool_AddsCountryBonusToCWPoints()
        {
            string a = Log("UA3YA", "14000 CW " + D + " 1200 UA3YA 599 001 UA3EA 599 001");
            string b = Log("UA3EA", "14000 CW " + D + " 1200 UA3EA 599 001 UA3YA 599 001");
            Assert.Equal(13, Score("ZENTALIO.AddIn.ChampSchool", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.ChampSchool", Log("R3SWL", "14000 CW " + D + " 1200 UA3YA 599 001 UA3EA 599 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// 6 = 3 + 1 + 2.
        /// </summary>
        [Fact]
        public void ChampSchool12_AddsThousandKilometreStepsAndSquareBonus()
        {
            // CW 3 + one started 1000 km step; the new square adds 2.
            var total = Score("ZENTALIO.AddIn.ChampSchool12",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 KO85 UA3BB 599 001 KO86"),
                Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 KO86 UA3AA 599 001 KO85"));
            Assert.Equal(6, total.ScoreTotal);
        }

        /// <summary>
        /// The station gets 3 and the listener gets 3.
        /// </summary>
        [Fact]
        public void ChampSchool3E_GivesCWThreePointsAndListenerDouble()
        {
            string a = Log("UA3EA", "14000 CW " + D + " 1200 UA3EA 599 001 UA3YA 599 001");
            string b = Log("UA3YA", "14000 CW " + D + " 1200 UA3YA 599 001 UA3EA 599 001");
            Assert.Equal(3, Score("ZENTALIO.AddIn.ChampSchool3E", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.ChampSchool3E", Log("R3SWL", "14000 CW " + D + " 1200 UA3EA 599 001 UA3YA 599 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// 3 = 1 × 3.
        /// </summary>
        [Fact]
        public void WELSAVO_CountsCountryLocatorAndRegionMults()
        {
            // Russia to Russia in Europe: 1 point; the country, KO83 and Bryansk are three mults.
            var total = Score("ZENTALIO.AddIn.WELSAVO",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 KO85 UA3YA 599 KO83"),
                Log("UA3YA", "14000 CW " + D + " 1200 UA3YA 599 KO83 UA3AA 599 KO85"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// One QSO with UA3SA gives 2.
        /// </summary>
        [Fact]
        public void EseninRus_CountsCountryAndRegionMults()
        {
            var total = Score("ZENTALIO.AddIn.EseninRus",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3SA 599 001"),
                Log("UA3SA", "14000 CW " + D + " 1200 UA3SA 599 001 UA3AA 599 001"));
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// UA3EA sends OR05, and UA3AA gets 2.
        /// </summary>
        [Fact]
        public void FirstSalute10_CountsOrelRegionAndDistrictMults()
        {
            var total = Score("ZENTALIO.AddIn.FirstSalute10",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3EA 599 OR05"),
                Log("UA3EA", "14000 CW " + D + " 1200 UA3EA 599 OR05 UA3AA 599 001"));
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// UA3TA sends NN01. The station gets 1 and the listener gets 1.
        /// </summary>
        [Fact]
        public void TalneTro_CountsNizhnyNovgorodDistrictsAndListenerDouble()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3TA 599 NN01");
            string b = Log("UA3TA", "14000 CW " + D + " 1200 UA3TA 599 NN01 UA3AA 599 001");
            Assert.Equal(1, Score("ZENTALIO.AddIn.TalneTro", a, b).ScoreTotal);
            Assert.Equal(1, SWLScore("ZENTALIO.AddIn.TalneTro", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3TA 599 NN01"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UA3YA sends PB01, and UA3AA gets 4.
        /// </summary>
        [Fact]
        public void PartisanRadio10_CountsRegionAndPartisanMults()
        {
            var total = Score("ZENTALIO.AddIn.PartisanRadio10",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3YA 599 PB01"),
                Log("UA3YA", "14000 CW " + D + " 1200 UA3YA 599 PB01 UA3AA 599 001"));
            Assert.Equal(4, total.ScoreTotal);
        }

        /// <summary>
        /// With the same PB01 exchange, the station gets 4 and the listener gets 3.
        /// </summary>
        [Fact]
        public void PartisanRadio11_CountsRegionAndPartisanMultsAndListenerDouble()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3YA 599 PB01");
            string b = Log("UA3YA", "14000 CW " + D + " 1200 UA3YA 599 PB01 UA3AA 599 001");
            Assert.Equal(4, Score("ZENTALIO.AddIn.PartisanRadio11", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.PartisanRadio11", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3YA 599 PB01"), a, b).ScoreTotal);
        }

        /// <summary>
        /// The CW QSO with UA3NA gives 5.
        /// </summary>
        [Fact]
        public void R3NOpenTest_GivesCWFivePoints()
        {
            var total = Score("ZENTALIO.AddIn.R3NOpenTest",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3NA 599 001"),
                Log("UA3NA", "14000 CW " + D + " 1200 UA3NA 599 001 UA3AA 599 001"));
            Assert.Equal(5, total.ScoreTotal);
        }

        /// <summary>
        /// The station gets 2 and the listener gets 3.
        /// </summary>
        [Fact]
        public void R3PChamp11_CountsCountryAndRegionMultsAndListenerDouble()
        {
            string a = Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3PA 599 001");
            string b = Log("UA3PA", "14000 CW " + D + " 1200 UA3PA 599 001 UA3AA 599 001");
            Assert.Equal(2, Score("ZENTALIO.AddIn.R3PChamp11", a, b).ScoreTotal);
            Assert.Equal(3, SWLScore("ZENTALIO.AddIn.R3PChamp11", Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3PA 599 001"), a, b).ScoreTotal);
        }

        /// <summary>
        /// UA4FA sends 001PE, a serial plus PE: 2.
        /// </summary>
        [Fact]
        public void R4FOpenChamp11_GivesPenzaTwoPointsAndDistrictMult()
        {
            var total = Score("ZENTALIO.AddIn.R4FOpenChamp11",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA4FA 599 001PE"),
                Log("UA4FA", "14000 CW " + D + " 1200 UA4FA 599 001PE UA3AA 599 001"));
            Assert.Equal(2, total.ScoreTotal);
        }

        /// <summary>
        /// These logs match the R4FOpenChamp11 test but are scored 1 here.
        /// </summary>
        [Fact]
        public void R4FOpenTest_CountsPenzaDistrictMult()
        {
            var total = Score("ZENTALIO.AddIn.R4FOpenTest",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA4FA 599 001PE"),
                Log("UA4FA", "14000 CW " + D + " 1200 UA4FA 599 001PE UA3AA 599 001"));
            Assert.Equal(1, total.ScoreTotal);
        }

        /// <summary>
        /// UA6UA is the Astrakhan station, and UA3AA gets 3.
        /// </summary>
        [Fact]
        public void ZALLERELChamp12_GivesAstrakhanThreePoints()
        {
            var total = Score("ZENTALIO.AddIn.ZALLERELChamp12",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA6UA 599 001"),
                Log("UA6UA", "14000 CW " + D + " 1200 UA6UA 599 001 UA3AA 599 001"));
            Assert.Equal(3, total.ScoreTotal);
        }

        /// <summary>
        /// The same squares as the RTTYCup test give 131.
        /// </summary>
        [Fact]
        public void RTTYCup10_ScoresByDistanceAndAddsFieldBonus()
        {
            var total = Score("ZENTALIO.AddIn.RTTYCup10",
                Log("UA3AA", "14000 RY " + D + " 1200 UA3AA 599 KO85 UA3BB 599 KO85"),
                Log("UA3BB", "14000 RY " + D + " 1200 UA3BB 599 KO85 UA3AA 599 KO85"));
            Assert.Equal(131, total.ScoreTotal);
        }

        /// <summary>
        /// UA3RA sends a plain serial here, which gives 1.
        /// </summary>
        [Fact]
        public void WolfHunting_GivesAPointPerQso()
        {
            var total = Score("ZENTALIO.AddIn.WolfHunting",
                Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3RA 599 001"),
                Log("UA3RA", "14000 CW " + D + " 1200 UA3RA 599 001 UA3AA 599 001"));
            Assert.Equal(1, total.ScoreTotal);
        }

        [Fact]
        public void JTDX_ScoresByContinentWithCountryMultsPerBand()
        {
            // UA3AA works DL1AA (same continent, 2 points) and UA3BB (same country, 1 point); two
            // new countries on 20 m, so (2 + 1) * 2 = 6.
            var total = Score("ZENTALIO.AddIn.JTDX",
                Log("UA3AA", "14000 CW 2026-05-09 1200 UA3AA 599 001 DL1AA 599 001", "14000 CW 2026-05-09 1210 UA3AA 599 002 UA3BB 599 001"),
                Log("DL1AA", "14000 CW 2026-05-09 1200 DL1AA 599 001 UA3AA 599 001"),
                Log("UA3BB", "14000 CW 2026-05-09 1210 UA3BB 599 001 UA3AA 599 002"));
            Assert.Equal(2, total.QsoCountApproved);
            // ScorePoints holds the 3 points before the mults, while ScoreTotal is 6.
            Assert.Equal(3, total.ScorePoints);
            Assert.Equal(6, total.ScoreTotal);
            // DL1AA worked twice on 20 m: the repeat is a duplicate.
            total = Score("ZENTALIO.AddIn.JTDX",
                Log("UA3AA", "14000 CW 2026-05-09 1200 UA3AA 599 001 DL1AA 599 001", "14000 CW 2026-05-09 1210 UA3AA 599 002 DL1AA 599 002"),
                Log("DL1AA", "14000 CW 2026-05-09 1200 DL1AA 599 001 UA3AA 599 001", "14000 CW 2026-05-09 1210 DL1AA 599 002 UA3AA 599 002"));
            // Both logs carry the 1210 repeat, so the 2 comes from the duplicate rule: 2 points ×
            // Germany alone.
            Assert.Equal(2, total.ScoreTotal);
        }
    }
}
