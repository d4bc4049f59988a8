/*
 * Keeps a process-wide table that maps callsigns to locator strings, filled from the tournament's
 * "locators" note file. Initialize clears the table and reloads it, so it must run before any
 * lookup. GetLocator returns an empty string for a callsign that was not loaded.
 */
using System;
using System.IO;
using System.Collections;

using ZENTALIO.Core;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Action;


namespace ZENTALIO.AddIn.VHFDravoFen{
  internal static class Locators{

    // ************************************************************* Fields ***
    private static Hashtable locators = new Hashtable();

    // ********************************************************** Constants ***
    private static string[] SEPARATORS = new string[]{ " ", ",", ";", "\t" };


    // *********************************************************** Methods ***

    #region Initialize
    /// <summary>
    /// Reset the locators collection and reload it.
    /// </summary>
    public static void Initialize( IActionSite site ){

      // Cleared first, so a null site or a missing file leaves the table empty instead of keeping
      // the previous tournament's entries.
      locators.Clear();

      if( site != null ){
        string file = site.Tournament.GetNoteFileName( "locators" );
        if( !string.IsNullOrEmpty( file ) && File.Exists( file ) ){
          loadLocators( file );
        }
      }
    }
    #endregion
    #region GetLocator
    /// <summary>
    /// Gets the locator string assigned to the callsign's owner.
    /// </summary>
    public static string GetLocator( string callsign ){
      // Keys match exactly, case included; a callsign that was not loaded gives null from the
      // Hashtable, which becomes an empty string.
      return ( locators[ callsign ] as string ) ?? string.Empty;
    }
    #endregion

    #region loadLocators
    private static void loadLocators( string filePath ){
      FileStream fin = new FileStream( filePath, FileMode.Open, FileAccess.Read );
      StreamReader rin = new StreamReader( fin );
      try{
        string l;
        while( ( l = rin.ReadLine() ) != null ){
          l = l.Trim();
          if( !string.IsNullOrEmpty( l ) && !l.StartsWith( "#" ) ){
            // Blank lines and lines starting with '#' are skipped. The first token is the callsign
            // and the second is the locator, and any further tokens are ignored. For example,
            // "CALL1, JN75ds" maps CALL1 to JN75ds.
            string[] s = l.Split( SEPARATORS, StringSplitOptions.RemoveEmptyEntries );

            if( s.Length >= 2 ){
              // A later line for the same callsign overwrites the earlier one, and lines with a
              // single token are dropped.
              locators[ s[ 0 ] ] = s[ 1 ];
            }
          }
        }
      } finally {
        rin.Close();
      }
    }
    #endregion

  }
}
