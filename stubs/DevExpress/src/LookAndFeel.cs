// Stand-in for DevExpress's WinForms suite (DevExpress.LookAndFeel, DevExpress.Skins,
// DevExpress.UserSkins): keeps the registered skin names and the chosen style and paints with the
// colours of the chosen skin.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>The look of a control, or with Default, of the whole application.</summary>
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);

        private readonly UserLookAndFeel parent;
        private LookAndFeelStyle? style;
        private string skinName;
        private bool? useWindowsXPTheme;
        private bool useDefaultLookAndFeel = true;

        public UserLookAndFeel(UserLookAndFeel parent)
        {
            this.parent = parent;
        }

        public static UserLookAndFeel Default
        {
            get { return defaultLookAndFeel; }
        }

        public bool UseDefaultLookAndFeel
        {
            get { return parent != null && useDefaultLookAndFeel; }
            set { useDefaultLookAndFeel = value; }
        }

        private UserLookAndFeel active
        {
            get { return UseDefaultLookAndFeel ? parent : this; }
        }

        public LookAndFeelStyle Style
        {
            get { return active == this ? style ?? LookAndFeelStyle.Skin : active.Style; }
            set { style = value; useDefaultLookAndFeel = false; }
        }

        public string SkinName
        {
            get { return active == this ? skinName ?? "Caramel" : active.SkinName; }
            set { skinName = value; useDefaultLookAndFeel = false; }
        }

        public bool UseWindowsXPTheme
        {
            get { return active == this ? useWindowsXPTheme ?? false : active.UseWindowsXPTheme; }
            set { useWindowsXPTheme = value; useDefaultLookAndFeel = false; }
        }

        public void SetSkinStyle(string skinName)
        {
            this.style = LookAndFeelStyle.Skin;
            this.skinName = skinName;
            useDefaultLookAndFeel = false;
        }

        public LookAndFeelPainters Painter
        {
            get { return new LookAndFeelPainters(this); }
        }

        /// <summary>The back colour of the current skin or style.</summary>
        public Color GetBackColor()
        {
            if (Style != LookAndFeelStyle.Skin)
                return SystemColors.Control;
            SkinContainer skin = SkinManager.Default.Skins[SkinName];
            return skin != null ? skin.BackColor : SystemColors.Control;
        }
    }

    public class LookAndFeelPainters
    {
        private readonly UserLookAndFeel lookAndFeel;

        public LookAndFeelPainters(UserLookAndFeel lookAndFeel)
        {
            this.lookAndFeel = lookAndFeel;
        }

        public ObjectPainter GroupPanel { get { return new ObjectPainter(lookAndFeel.GetBackColor, Border3DStyle.Flat); } }
        public ObjectPainter Border { get { return new ObjectPainter(lookAndFeel.GetBackColor, Border3DStyle.Sunken); } }
        public ObjectPainter Button { get { return new ObjectPainter(() => ControlPaint.Light(lookAndFeel.GetBackColor()), Border3DStyle.Raised); } }
    }

    public static class LookAndFeelHelper
    {
        /// <summary>The open forms paint again, with the colours of the skin now chosen.</summary>
        public static void ForceDefaultLookAndFeelChanged()
        {
            foreach (Form form in Application.OpenForms)
                form.Invalidate(true);
        }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string skinName, Color backColor)
        {
            SkinName = skinName;
            BackColor = backColor;
        }

        public string SkinName { get; private set; }
        public Color BackColor { get; private set; }
    }

    public class SkinContainerCollection : List<SkinContainer>
    {
        public SkinContainer this[string skinName]
        {
            get { return Find(s => string.Equals(s.SkinName, skinName, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    /// <summary>The registry of skins the application knows.</summary>
    public class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager();
        private static bool allowFormSkins;

        private SkinManager()
        {
            RegisterSkin("Caramel", Color.FromArgb(239, 225, 194));
        }

        public static SkinManager Default
        {
            get { return defaultManager; }
        }

        public SkinContainerCollection Skins { get; } = new SkinContainerCollection();

        public void RegisterSkin(string skinName, Color backColor)
        {
            if (Skins[skinName] == null)
                Skins.Add(new SkinContainer(skinName, backColor));
        }

        public static bool AllowFormSkins
        {
            get { return allowFormSkins; }
        }

        /// <summary>
        /// In this stub this only sets the flag that AllowFormSkins returns, and nothing paints
        /// form title bars. In DevExpress it lets skinned forms draw their own title bar and
        /// border.
        /// </summary>
        public static void EnableFormSkins()
        {
            allowFormSkins = true;
        }

        public static void DisableFormSkins()
        {
            allowFormSkins = false;
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class OfficeSkins
    {
        /// <summary>
        /// In this stub each skin is only a name and one back colour. DevExpress registers full
        /// skins that paint the controls' elements.
        /// </summary>
        public static void Register()
        {
            SkinManager.Default.RegisterSkin("Office 2007 Blue", Color.FromArgb(191, 219, 255));
            SkinManager.Default.RegisterSkin("Office 2007 Black", Color.FromArgb(83, 83, 83));
            SkinManager.Default.RegisterSkin("Office 2007 Silver", Color.FromArgb(208, 212, 221));
        }
    }

    public static class BonusSkins
    {
        public static void Register()
        {
            SkinManager.Default.RegisterSkin("Black", Color.FromArgb(64, 64, 64));
            SkinManager.Default.RegisterSkin("Blue", Color.FromArgb(200, 216, 238));
            SkinManager.Default.RegisterSkin("Coffee", Color.FromArgb(221, 212, 196));
            SkinManager.Default.RegisterSkin("Money Twins", Color.FromArgb(197, 215, 239));
        }
    }
}
