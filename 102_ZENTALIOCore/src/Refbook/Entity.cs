/*
 * Reference-book entity whose identities are created lazily and looked up by the effective prefix
 * of a callsign.
 */
namespace ZENTALIO.Core.Refbook
{
	/// <summary>
	/// Summary description for Entity.
	/// </summary>
	public class Entity : IEntity
	{
		private IIdentities identities;
        
        /// <summary>
        /// Subclasses override this to supply a different identities collection. It is called at
        /// most once per entity, on first access.
        /// </summary>
        protected virtual IIdentities CreateIdentities()
        {
            return new Identities(this);
        }
		
		public IIdentities Identities
		{
			get
			{
				return identities ?? (identities = CreateIdentities());
			}
		}

        /// <summary>
        /// Reduces the callsign with Callsign.GetEffectiveCallPfx before the lookup.
        /// </summary>
        public IIdentity GetRelevanceIdentity(string draftCallsign)
        {
            // Tests the backing field rather than the property, so the method returns null and
            // creates nothing while Identities has never been read.
            if (identities != null)
            {
                string call = Callsign.GetEffectiveCallPfx(draftCallsign);
                return Identities.GetRelevanceIdentity(call);
            }
            return null;
        }
	}
}
