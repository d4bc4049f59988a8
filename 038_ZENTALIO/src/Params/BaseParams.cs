/*
 * Base for settings objects stored under a per-object registry key. Subclasses fill in Read and
 * Write, and each change is saved at once unless a load or a BeginUpdates/EndUpdates block is in
 * progress.
 */
using Common.Registry;
using ZENTALIO.Core;

namespace ZENTALIO.Params
{
	internal class BaseParams : IParams
	{
		private int updatesLevel = 0;
		private bool locked;
		
		public void BeginUpdates() 
		{
			this.updatesLevel++;
		}
		
		public void EndUpdates()
		{
			// Only the outermost EndUpdates saves, so nested blocks produce a single write.
			if ((--this.updatesLevel) == 0) ValueChanged();
		}
		
		private bool isLocked()
		{
			return this.locked || this.updatesLevel > 0;
		}
		
		protected void ValueChanged()
		{
			if (!this.isLocked()) Save();
		}
		
		public virtual void Load()
		{
			// Stops ValueChanged calls made during Read from writing back the values being loaded.
			this.locked = true;
			try
			{
				using (IRegistryKey key = GetParamsRegistryKey())
				{
					Read(key);
				}
			}
			finally
			{
				this.locked = false;
			}
		}
		
		public virtual void Save()
		{
			using (IRegistryKey key = GetParamsRegistryKey())
			{
				Write(key);
			}	
		}
		
		protected IRegistryKey GetParamsRegistryKey()
		{
			return Engine.Registry.GetObjectKey(this);
		}
		
		protected virtual void Read(IRegistryKey key)
		{
		}
		
		protected virtual void Write(IRegistryKey key)
		{
		}
	}
}
