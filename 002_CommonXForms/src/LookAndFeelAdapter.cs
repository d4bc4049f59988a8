using DevExpress.Skins;
using DevExpress.LookAndFeel;
using Common.Registry;

namespace Common.XForms
{
	/// <summary>
	/// Uses to store look&amp;feel setup in registry (or ini file)
	/// </summary>
	public class LookAndFeelAdapter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LookAndFeelAdapter"/> class.
		/// </summary>
		public LookAndFeelAdapter()
		{
			// Starts from the live global look-and-feel, so unchanged properties keep the current
			// settings when Apply is called.
			this.internalLoad();
		}

		/// <summary>
		/// Gets or sets the style.
		/// </summary>
		/// <value>The style.</value>
		public LookAndFeelStyle Style
		{
			get { return this.style; }
			set { this.style = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the skin.
		/// </summary>
		/// <value>The name of the skin.</value>
		public string SkinName
		{
			get { return this.skinName; }
			set { this.skinName = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to [use windows XP theme].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [use windows XP theme]; otherwise, <c>false</c>.
		/// </value>
		public bool UseWindowsXPTheme
		{
			get { return this.useWindowsXPTheme; }
			set { this.useWindowsXPTheme = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to [allow form skins].
		/// </summary>
		/// <value><c>true</c> if [allow form skins]; otherwise, <c>false</c>.</value>
		public bool AllowFormSkins
		{
			get { return this.allowFormSkins; }
			set { this.allowFormSkins = value; }
		}

        /// <summary>
        /// Sets the default.
        /// </summary>
		public static void RestoreDefault()
		{
			// Loading current settings first is harmless here, because SetDefault overwrites every
			// field before applying.
			LookAndFeelAdapter adapter = new LookAndFeelAdapter();
			adapter.SetDefault();
		}
		

		/// <summary>
		/// Applies the current look&amp;feel settings.
		/// </summary>
		public void Apply()
		{
			// Form skins are switched before the style and skin name are set, so forms repainted
			// by the change notification below already see the new border mode.
			if (this.allowFormSkins)
				SkinManager.EnableFormSkins();
			else
				SkinManager.DisableFormSkins();
				
			UserLookAndFeel.Default.UseWindowsXPTheme = this.useWindowsXPTheme;
			UserLookAndFeel.Default.Style = this.style;
			UserLookAndFeel.Default.SkinName = this.skinName;
			
			// Assigning the properties alone may not repaint open forms; this raises the change
			// notification for all of them.
			LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
		}
		

		/// <summary>
		/// Internals the load.
		/// </summary>
		private void internalLoad()
		{
			allowFormSkins = SkinManager.AllowFormSkins;
			useWindowsXPTheme = UserLookAndFeel.Default.UseWindowsXPTheme;
			style = UserLookAndFeel.Default.Style;
			skinName = UserLookAndFeel.Default.SkinName;
		}

		/// <summary>
		/// Sets to default.
		/// </summary>
		public void SetDefault()
		{
			this.internalReset();
			this.Apply();
		}

		/// <summary>
		/// Changes fields only; call Apply (as SetDefault does) to make the values take effect.
		/// </summary>
		private void internalReset()
		{
			style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			skinName = "Caramel";
			useWindowsXPTheme = false;
			allowFormSkins = false;
		}

		
		private LookAndFeelStyle style;
		private string skinName;
		private bool useWindowsXPTheme;
		private bool allowFormSkins;

		/// <summary>
		/// Writes to.
		/// </summary>
		/// <param name="key">The key.</param>
		public void WriteTo(IRegistryKey key)
		{
			// The style is stored as its integer enum value, so renumbering LookAndFeelStyle would
			// change what saved settings mean.
			key.WriteInteger("Style", (int) this.style);
			key.WriteString("SkinName", this.skinName);
			key.WriteBool("UseWindowsXPTheme", this.useWindowsXPTheme);
			key.WriteBool("AllowFormSkins", this.allowFormSkins);
		}

		/// <summary>
		/// Reads from.
		/// </summary>
		/// <param name="key">The key.</param>
		public void ReadFrom(IRegistryKey key)
		{
			// Each stored value falls back to the current field when absent, so a missing entry
			// leaves that setting unchanged. An integer outside the enum range is cast without
			// checking.
			this.style = (DevExpress.LookAndFeel.LookAndFeelStyle) key.ReadInteger("Style", (int) this.style);
			this.skinName = key.ReadString("SkinName", this.skinName);
			this.useWindowsXPTheme = key.ReadBool("UseWindowsXPTheme", this.useWindowsXPTheme);
			this.allowFormSkins = key.ReadBool("AllowFormSkins", this.allowFormSkins);
		}
	}
}
