/*
 * Supplies the application's registry key path and opens a per-tournament subkey named by the
 * identity of the tournament's action site.
 */
namespace ZENTALIO.Classes
{
    using System;

    using Common.Registry;
    using Common.Win32;

    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Project;

    public class Registry : CustomRegistry
    {
        protected override string GetApplicationKeyName()
        {
            return @"Software\ZENTALIO.Studio\1.0";
        }

        public static IRegistryKey GetTournamentSubKey(IRegistryKey key, Tournament tournament)
        {
            IActionSite site = getActionSite( tournament );

            if ( site != null )
            {
                // The subkey name comes from the site's GetIdentity, so each action site keeps its
                // own values under key.
                return key.OpenSubKey( site.GetIdentity() );
            }

            return key;
        }

        private static IActionSite getActionSite(Tournament tournament)
        {
            if( tournament == null )
            {
                // Both a null tournament and a tournament without an action site raise
                // ArgumentNullException, so callers never receive null from this method.
                throw new ArgumentNullException( "tournament" );
            }

            IActionSite site = tournament.GetActionSite();
            if( site == null )
            {
                throw new ArgumentNullException( "ActionSite" );
            }

            return site;
        }
    }
}
