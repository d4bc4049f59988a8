using System;
using System.Collections;

namespace ZENTALIO.Params {
	#region decl
	/// <summary>
	/// Keeps one loaded IParams instance per type for the engine's lifetime.
	/// </summary>
	internal class ParamsEngine {

		private Hashtable paramsCache = new Hashtable();

		//! Implementation claims that parameters files initialize and load once.
		//! It caches ready IParams objects for future calls.
		//!\ Not thread-safe
		public IParams GetParams(Type paramsType) {
			// Cache hit
			if (paramsCache.Contains(paramsType))
				return paramsCache[paramsType] as IParams;

			// Params class must be IParams instance
			if (!typeof(IParams).IsAssignableFrom(paramsType))
				throw new ArgumentException("paramsType can be assignable from IParams");

			// Create new instance, ask it to load data and store in cache
			// It must be single reference for each IParams object
			IParams p = (IParams)Activator.CreateInstance(paramsType);
			// Load runs before caching, so a throwing Load leaves nothing cached and the next call
			// retries.
			p.Load();
			// Add throws on a duplicate key, so concurrent callers for the same type can fail
			// here.
			paramsCache.Add(paramsType, p);

			return p;
		}
	}
	#endregion
}
