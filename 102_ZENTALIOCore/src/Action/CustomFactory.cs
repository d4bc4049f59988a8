/*
 * Helpers that create objects by reflection through their parameterless constructors. The
 * requested type is first checked against an optional reference type.
 */
namespace ZENTALIO.Core.Action
{
	using System;
	using System.Reflection;
	using ZENTALIO.Core.Project;

	public class CustomFactory : BaseActionSiteItem, ITournamentFactory
	{
		/// <summary>
		/// A null referenceType skips the assignability check. The created instance must implement
		/// IActionSiteItem for the cast to succeed. It is given this factory's Site.
		/// </summary>
		protected virtual IActionSiteItem CreateSiteItem(Type siteItemType, Type referenceType)
		{
			if (siteItemType == null)
			{
				throw new ArgumentNullException(string.Format("Undefined siteItemType: {0}", referenceType.FullName));
			}
			if (referenceType == null || referenceType.IsAssignableFrom(siteItemType))
			{
				IActionSiteItem result = (IActionSiteItem) Activator.CreateInstance(siteItemType);
				result.Site = Site;
				return result;
			}
			throw new ArgumentException(string.Format("Type {0} must be assignable from {1}", siteItemType.Name, referenceType.FullName));
		}

		protected virtual object CreateItem(Type itemType, Type referenceType)
		{
			// Same check as CreateSiteItem, but the created object is returned without a Site.
			if (referenceType == null || referenceType.IsAssignableFrom(itemType))
			{
				return Activator.CreateInstance(itemType);
			}
			throw new ArgumentException(string.Format("Type {0} must be assignable from {1}", itemType.Name, referenceType.FullName));
		}
	}
}
