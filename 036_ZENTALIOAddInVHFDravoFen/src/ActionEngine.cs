/*
 * Reloads the callsign-to-locator table from the tournament's notes, then runs the default engine
 * initialization.
 */
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.VHFDravoFen{
  public class ActionEngine : DefaultActionEngine {
    #region DoInitialize()
    protected override void DoInitialize(){
      Locators.Initialize( this.Site );

      base.DoInitialize();
    }
    #endregion
  }
}
