/*
 * Fills the Spassk station list from the site, then runs the default initialization.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.FieldDaySpassk
{
	public class ActionEngine : DefaultActionEngine
	{
        protected override void DoInitialize()
		{
		    Spassk.Initialize(Site);
		    base.DoInitialize();
		}
	}
}
