using System;
using Common.Registry;

namespace Common.XForms
{
	/// <summary>
	/// A form that keeps its settings in the application registry under its own form key: they are
	/// read when the form loads and written when it closes, the window layout first.
	/// </summary>
	public class CustomPersistentForm : CustomForm
	{
		private IRegistryKey getFormKey()
		{
			Common.CustomApplication application = Application.Instance as Common.CustomApplication;

			if (application != null && application.Registry != null)
				return application.Registry.GetFormKey(this);
			return null;
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!isDesignMode)
			{
				using (IRegistryKey key = getFormKey())
				{
					if (key != null)
						ReadSettings(key);
				}
			}
			base.OnLoad(e);
		}

		protected override void BeforeCloseForm()
		{
			base.BeforeCloseForm();

			using (IRegistryKey key = getFormKey())
			{
				if (key != null)
					WriteSettings(key);
			}
		}

		protected virtual void ReadSettings(IRegistryKey key)
		{
			CustomPersistentFormLayoutAdapter.Load(this, key);
		}

		protected virtual void WriteSettings(IRegistryKey key)
		{
			CustomPersistentFormLayoutAdapter.Save(this, key);
		}

		public virtual bool CanRestoreWindowState()
		{
			return true;
		}

		public virtual bool CanRestoreLocation()
		{
			return true;
		}

		public virtual bool CanRestoreSize()
		{
			return true;
		}
	}
}
