/*
 * Resolves a callsign to its CTY entity and classifies it as maritime mobile, European or DX. For
 * European stations it also keeps the received or sent exchange as an area, but only when that
 * exchange contains a letter. Referee builds one instance for the log owner and one for each QSO
 * partner.
 */
using System;
using ZENTALIO.Core.Refbook.CTY;
namespace ZENTALIO.AddIn.EUPSKDXContest {
internal class Membership {
#region [.fields.]
private string callsign;
private string euArea;
private ICtyEntity cty;
private bool isMM;
private bool isEU;
private bool isDX;
#endregion
public Membership( string callsign, string exch ) {
this.callsign = callsign;
this.cty = CTY.GetEntity( callsign );
this.isMM = this.getIsMM( callsign );
this.isEU = this.getIsEU( this.cty );
// DX is simply the complement of EU, so a callsign whose CTY lookup returns null counts as DX.
this.isDX = !this.isEU;
if ( this.isEU && this.isValidEUArea( exch ) ) {
this.euArea = exch;
}
}
private bool getIsMM( string callsign ) {
// The check is greater than zero rather than not negative, so "/MM" must follow at least one
// character to count.
return callsign == null ? false : ( callsign.IndexOf( "/MM", StringComparison.CurrentCultureIgnoreCase ) > 0 );
}
private bool getIsEU( ICtyEntity cty ) {
return cty == null ? false : string.Equals( cty.Continent, "EU", StringComparison.Ordinal );
}
/// <summary>
/// For example "15" gives false and "K15" gives true.
/// </summary>
private bool isValidEUArea( string exch ) {
if ( string.IsNullOrEmpty( exch ) ) return false;
for ( int i = 0; i < exch.Length; i++ ) {
if ( char.IsLetter( exch, i ) ) return true;
}
return false;
}
#region [.public property.]
public string Callsign {
get { return this.callsign ?? string.Empty; }
}
public string EUArea {
get { return this.euArea ?? string.Empty; }
}
public ICtyEntity Cty {
get { return this.cty; }
}
public bool IsMM {
get { return this.isMM; }
}
public bool IsEU {
get { return this.isEU; }
}
public bool IsDX {
get { return this.isDX; }
}
#endregion
}
}
