/*
 * Scores each QSO by first rejecting round violations and band duplicates. It then resolves both
 * stations through Membership and picks points from how the log owner's country and continent
 * relate to the partner's. Per-band multipliers come from the partner's country and, for European
 * partners with an area, from that area. BeforeFight must run before Evaluate, because it builds
 * the owner's Membership that every Evaluate call reuses.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
namespace ZENTALIO.AddIn.EUPSKDXContest {
internal class Referee : DefaultReferee {
#region [.fields.]
/// <summary>
/// Set once per log in BeforeFight; stays null until then.
/// </summary>
private Membership fighter_mem;
#endregion
public override void BeforeFight( IActionBox actionBox ) {
base.BeforeFight( actionBox );
if ( actionBox.QSO.Count > 0 ) {
// Only the first QSO's sent exchange is read, so sent exchanges on later QSOs never change the
// owner's area.
fighter_mem = new Membership( actionBox.Callsign, actionBox.QSO[ 0 ].Fields.SentExch );
} else {
fighter_mem = new Membership( actionBox.Callsign, string.Empty );
}
}
#region [.DefaultReferee override.]
public override void Evaluate( IQSO fighter, IQSO partner ) {
if ( this.DiscoverRoundViolation( fighter ) ) return;
// The duplicate key is received call plus band, so the same station worked on another band is
// scored again.
if ( this.DiscoverDuplicate( fighter, new CallBandSingularityEntry( fighter.Fields.RcvdCall, fighter.Fields.Band ) ) ) return;
#region [.Creating memberships.]
// When a callsign has no CTY entry, the QSO gets only a diagnosis, and its Score and Mult are
// never assigned.
if ( fighter_mem != null && fighter_mem.Cty == null ) {
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "CTY entry unknown for callsign '{0}'", fighter_mem.Callsign ) ) );
return;
}
Membership partner_mem = new Membership( fighter.Fields.RcvdCall, fighter.Fields.RcvdExch );
if ( partner_mem != null && partner_mem.Cty == null ) {
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "CTY entry unknown for callsign '{0}'", partner_mem.Callsign ) ) );
return;
}
#endregion
int qso_pts = 0;
int mult_pub = 0;
// A maritime mobile partner overrides every continent rule and scores 3 points, whatever the
// owner's location.
if ( partner_mem.IsMM ) {
qso_pts = PTS_MM;
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "MM-station '{0}'({1}pts)", partner_mem.Callsign, PTS_MM ) ) );
} else if ( fighter_mem.IsEU ) {
// A European owner scores 1 point for its own country, 2 for another European country and 3 for
// another continent.
if ( fighter_mem.Cty.IsSameCountry( partner_mem.Cty ) ) {
qso_pts = PTS_EU_SAME_COUNTRY;
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Same country '{0}'({1}pts)", partner_mem.Cty.Country, PTS_EU_SAME_COUNTRY ) ) );
} else if ( fighter_mem.Cty.IsSameContinent( partner_mem.Cty ) ) {
qso_pts = PTS_EU_SAME_CONTINENT;
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Country '{0}'({1}pts)", partner_mem.Cty.Country, PTS_EU_SAME_CONTINENT ) ) );
} else {
qso_pts = PTS_EU_OTHER_CONTINENT;
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Continent '{0}'({1}pts)", partner_mem.Cty.Continent, PTS_EU_OTHER_CONTINENT ) ) );
}
} else if ( fighter_mem.IsDX ) {
if ( fighter_mem.Cty.IsSameCountry( partner_mem.Cty ) ) {
qso_pts = PTS_DX_SAME_COUNTRY;
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Same country '{0}'({1}pts)", partner_mem.Cty.Country, PTS_DX_SAME_COUNTRY ) ) );
} else if ( fighter_mem.Cty.IsSameContinent( partner_mem.Cty ) ) {
qso_pts = PTS_DX_SAME_CONTINENT;
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Country '{0}'({1}pts)", partner_mem.Cty.Country, PTS_DX_SAME_CONTINENT ) ) );
} else {
// A DX owner on another continent from the partner scores 5 points for a European partner and 3
// otherwise. For example, a North American owner working Asia scores 3.
if ( partner_mem.IsEU ) {
qso_pts = PTS_DX_OTHER_CONTINENT_EU;
} else {
qso_pts = PTS_DX_OTHER_CONTINENT;
}
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Continent '{0}'({1}pts)", partner_mem.Cty.Continent, qso_pts ) ) );
}
}
#region [.Calcs mult.]
#region [.DXCC.]
// The partner's country is counted per band, and mult_pub can reach 2 when a QSO also yields a new
// area.
NameBandMultEntry name_band_mult_entry = new NameBandMultEntry( partner_mem.Cty.Country, fighter.Fields.Band );
if ( DiscoverMult( name_band_mult_entry ) ) {
mult_pub++;
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "DXCC '{0}' band {1} (mult+1)", name_band_mult_entry.Name, name_band_mult_entry.Band.CaptionMHz ) ) );
}
#endregion
#region [.EUArea.]
// EUArea is empty unless the partner is European and its received exchange contains a letter.
if ( partner_mem.IsEU && !string.IsNullOrEmpty( partner_mem.EUArea ) ) {
NameBandMultEntry name_band_mult_entry_euarea = new NameBandMultEntry( partner_mem.EUArea, fighter.Fields.Band );
if ( DiscoverMult( name_band_mult_entry_euarea ) ) {
mult_pub++;
fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "EUArea '{0}' band {1} (mult+1)", name_band_mult_entry_euarea.Name, name_band_mult_entry_euarea.Band.CaptionMHz ) ) );
}
}
#endregion
#endregion
fighter.ActionArgs.Score = qso_pts;
fighter.ActionArgs.Mult = mult_pub;
}
#endregion
#region [.private constant.]
private static readonly int PTS_MM = 3;
private static readonly int PTS_EU_SAME_COUNTRY = 1;
private static readonly int PTS_EU_SAME_CONTINENT = 2;
private static readonly int PTS_EU_OTHER_CONTINENT = 3;
private static readonly int PTS_DX_SAME_COUNTRY = 1;
private static readonly int PTS_DX_SAME_CONTINENT = 2;
private static readonly int PTS_DX_OTHER_CONTINENT = 3;
private static readonly int PTS_DX_OTHER_CONTINENT_EU = 5;
#endregion
}
}
