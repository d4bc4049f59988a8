/*
 * Keeps the application license, read from the registry, and uses it to cut down what action boxes
 * and reports may use. Initialize or SetApplicationLicense reads the stored value, first under the
 * machine key and then under the user key. It turns the value into an ApplicationLicense through
 * LicenseFactory, caches it in a static field and broadcasts a LicenseChanged command.
 * ApplyRestrictions then checks the status for the site's round start date, or for now when there
 * is no site. Unless the status is Valid, every QSO from index 50 on is cleared and excluded, and
 * one diagnosis note is attached to the first of them.
 */
using System;

using ZENTALIO.Actions;
using ZENTALIO.Commands;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Licenses;

namespace ZENTALIO.Classes
{
	public static class LicenseEngine
    {
		private const string HKCU_LICENSES_KEY = @"HKEY_CURRENT_USER\Software\ZENTALIO.Studio\1.0\Licenses";
		private const string HKLM_LICENSES_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZENTALIO.Studio\1.0\Licenses";

		/// <summary>
		/// Null before Initialize runs, when nothing is stored, or when the stored value does not
		/// produce an ApplicationLicense; each of these gives the Empty status.
		/// </summary>
		private static ApplicationLicense applicationLicense;
		/// <summary>
		/// Gets application license status for current moment.
		/// </summary>
		public static ApplicationLicenseStatus GetApplicationLicenseStatus()
		{
			return GetApplicationLicenseStatus(DateTime.Now);
		}

		/// <summary>
		/// Gets application license status for the specified date.
		/// </summary>
		/// <param name="date">The date to examine status</param>
		public static ApplicationLicenseStatus GetApplicationLicenseStatus(DateTime date)
		{
			// Whether the license is expired is decided by the license itself for the given date.
			if (ApplicationLicense != null)
			{
				if (ApplicationLicense.IsExpired(date))
					return ApplicationLicenseStatus.Expired;
				else
					return ApplicationLicenseStatus.Valid;
			}
			else
				return ApplicationLicenseStatus.Empty;
		}

		public static ApplicationLicense ApplicationLicense { get { return applicationLicense; } }

		public static void Initialize()
		{
			LoadApplicationLicense();
		}
      
		private static void LoadApplicationLicense()
		{
			applicationLicense = GetApplicationLicense();
			// The field is assigned before the broadcast, so listeners that read
			// ApplicationLicense see the new value.
			ZENTALIO.Commands.Dispatcher.ProcessBroadcast(Command.GetCommand(CommandKind.LicenseChanged));
		}

		private static ApplicationLicense GetApplicationLicense()
		{
			string licenseValue = GetLicenseValue("ApplicationLicense");
			if (!string.IsNullOrEmpty(licenseValue))
			{
				License license = LicenseFactory.GetLicense(licenseValue);
				// The as cast yields null if the factory returns some other kind of License, which
				// later reads as Empty.
				return license as ApplicationLicense;
			}
			else
				return null;
		}

		private static string GetLicenseValue(string identity)
		{
			// A value under the machine key takes precedence over one under the user key.
			object o = Microsoft.Win32.Registry.GetValue(HKLM_LICENSES_KEY, identity, null);
			if (o == null)
				o = Microsoft.Win32.Registry.GetValue(HKCU_LICENSES_KEY, identity, null);
			// When neither key holds the value, an empty string is returned, which
			// GetApplicationLicense treats as no license.
			if (o == null)
				return string.Empty;

			return o.ToString();
		}

		private static void SetLicenseValue(string identity, string value)
		{
			// An exception from the user-key write propagates, while any failure writing the
			// machine key is swallowed, so the value may be stored under the user key only.
			Microsoft.Win32.Registry.SetValue(HKCU_LICENSES_KEY, identity, value);
			try
			{
				Microsoft.Win32.Registry.SetValue(HKLM_LICENSES_KEY, identity, value);
			}
			catch { }
		}

		public static void SetApplicationLicense(string value)
		{
			SetLicenseValue("ApplicationLicense", value);
			// Reloading refreshes the cached license and notifies listeners of the change.
			LoadApplicationLicense();
		}

		public static bool ApplyRestrictions(IActionBox box, IActionSite site)
		{
			if (IsLicenseRestricted(site))
			{
				RestrictActionBox(box);
				return true;
			}
			else
				return false;
		}

		public static void ApplyRestrictions(Report report)
		{
			if (report == null)
				return;

			IActionSite site = null;
			// The site comes from casting the report to IActionSiteItem.
			if (report != null) site = ((IActionSiteItem)report).Site;

			if (IsLicenseRestricted(site))
			{
				// Each fighter's action box is trimmed in the same way as a single box.
				Fighters fighters = report.GetInternalFighters();
				if (fighters != null)
				{
					for (int i=0; i < fighters.Count; i++)
						LicenseEngine.RestrictActionBox(fighters[i]);
				}
				// The flag is set in both branches, so a report that was marked restricted is
				// cleared once the license checks as valid.
				report.IsRestricted = true;
			}
			else
				report.IsRestricted = false;
		}

		/// <summary>
		/// The first 50 entries, indexes 0 to 49, are kept and every later one is cut.
		/// </summary>
		private static int RESTRICTION_LIMIT = 50;

		private static bool IsLicenseRestricted(IActionSite site)
		{
			// The license is checked against the rounds' start date, so a license that expires
			// after the contest starts still counts as valid for that site.
			if (site != null)
				return !(LicenseEngine.GetApplicationLicenseStatus(site.Settings.Rounds.Starts) 
					== ApplicationLicenseStatus.Valid);
			else
				return !(LicenseEngine.GetApplicationLicenseStatus() 
					== ApplicationLicenseStatus.Valid);
		}

		private static void RestrictActionBox(IActionBox box)
		{
			bool isNote = false;
			// With 120 QSOs, indexes 50 to 119 (70 entries) are cleared; with 50 or fewer, the
			// loop does not run.
			for (int i=RESTRICTION_LIMIT; i < box.QSO.Count; i++)
			{
				box.QSO[i].ActionArgs.Clear();
				box.QSO[i].ActionArgs.Excluded = true;
				((IDiagnozable)box.QSO[i]).Diagnosis.Clear();
				// Only the first cleared entry gets the licensing note, and the others just lose
				// their diagnoses.
				if (!isNote)
				{
					((IDiagnozable)box.QSO[i]).Diagnosis.Add(ActionDiagnose.Create(ZENTALIO.Properties.Resources.LicenseEngine_LicensingRestriction));
					isNote = true;
				}
			}
		}
	}
}
