/*
 * Keeps three text values for an entity: a primary prefix, a prefix and a land. Each field starts
 * as an empty string rather than null.
 */
namespace ZENTALIO.Core.Refbook.WAE
{
	public class WAEEntity : Entity
	{
		private string ctyPrimaryPrefix = string.Empty;
		private string prefix = string.Empty;
		private string land = string.Empty;

		public string CTYPrimaryPrefix
		{
			get { return ctyPrimaryPrefix; }
			set { ctyPrimaryPrefix = value; }
		}

		public string Prefix
		{
			get { return prefix; }
			set { prefix = value; }
		}

		public string Land
		{
			get { return land; }
			set { land = value; }
		}

		protected override IIdentities CreateIdentities()
		{
			return null;
		}
	}
}
