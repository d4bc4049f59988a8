/*
 * Adds DevExpress skin setup to the shared application base: after the base styles it enables form
 * skins and registers the Office and bonus skin sets.
 */
using System;
using DevExpress.UserSkins;
using DevExpress.Skins;

namespace Common.XForms {
	public class CustomApplication : Common.CustomApplication {
		protected override void InitializeVisualStyles() {
			base.InitializeVisualStyles();

			SkinManager.EnableFormSkins();
			OfficeSkins.Register();
			BonusSkins.Register();
		}
		protected override void OnThreadExit(EventArgs e) {
			base.OnThreadExit(e);

			//workaround for closing dxPopupMenu temporarily created at Utils (DevExpress)
			LookAndFeelAdapter.RestoreDefault();
		}
	}
}
