/*
 * Saves and restores a form's window state, location and size as five integers under a registry
 * key. Save captures the form's current layout and writes it out. Load starts from the form's
 * current layout, so each missing value falls back to what the form has now. It then shifts the
 * position back onto a screen and applies the result. The form's CanRestore checks decide which
 * parts are actually applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.Registry;

namespace Common.XForms {
	internal static class CustomPersistentFormLayoutAdapter {
		public static void Save(CustomPersistentForm form, IRegistryKey key) {
			CustomPersistentFormLayout layout = new CustomPersistentFormLayout();
			// GetFormLayout fills Location and Size only for a Normal window, so saving a
			// maximized form writes 0 for all four position and size values.
			layout.GetFormLayout(form);
			key.WriteInteger("WindowState", (int)layout.WindowState);
			key.WriteInteger("LocationX", layout.Location.X);
			key.WriteInteger("LocationY", layout.Location.Y);
			key.WriteInteger("SizeWidth",   layout.Size.Width);
			key.WriteInteger("SizeHeight",  layout.Size.Height);
		}
		public static CustomPersistentFormLayout Load(CustomPersistentForm form, IRegistryKey key) {
			//get current
			CustomPersistentFormLayout layout = new CustomPersistentFormLayout();
			layout.GetFormLayout(form);
			//restore state
			layout.WindowState = (FormWindowState)key.ReadInteger("WindowState", (int)layout.WindowState);
			//restore location
			int x = layout.Location.X;
			int y = layout.Location.Y;
			// The current value is passed as the default, so a key without the entry leaves that
			// coordinate unchanged.
			x = key.ReadInteger("LocationX", x);
			y = key.ReadInteger("LocationY", y);
			layout.Location = new Point(x, y);
			//restore size
			int width = layout.Size.Width;
			int height = layout.Size.Height;
			width = key.ReadInteger("SizeWidth", width);
			height = key.ReadInteger("SizeHeight", height);
			layout.Size = new Size(width, height);
			//adjust
			layout.Normalize();
			//apply loaded values
			layout.SetFormLayout(form);
			return layout;
		}
	}

	internal class CustomPersistentFormLayout {
		public FormWindowState	WindowState;
		public Point			Location;
		public Size				Size;

		/// <summary>
		/// Moves Location, never Size, so the rectangle fits the screen that holds most of it. For
		/// example, with a screen spanning 0 to 1920 and a window at X=1800 with width 400, Right
		/// is 2200, so the window shifts by -280 to X=1520. Every offset is measured from the
		/// original rectangle, and the offsets add up.
		/// </summary>
		public void Normalize() {
			Rectangle src = new Rectangle(this.Location, this.Size);
			Rectangle area = Screen.GetBounds(src);
			Point fix = this.Location;

			if(src.Right > area.Right) {
				fix.Offset(area.Right-src.Right, 0);
			}
			if(src.Left < area.Left) {
				fix.Offset(area.Left-src.Left, 0);
			}
			if(src.Bottom > area.Bottom) {
				fix.Offset(0, area.Bottom-src.Bottom);
			}
			if(src.Top < area.Top) {
				fix.Offset(0, area.Top-src.Top);
			}
			if(this.Location != fix) {
				this.Location = fix;
			}
		}
		public void GetFormLayout(CustomPersistentForm form) {
			this.WindowState = form.WindowState;
			if(WindowState == FormWindowState.Normal) {
				this.Location	= form.Location;
				this.Size		= form.Size;
			}
		}
		/// <summary>
		/// A saved Minimized state is restored as Normal so the form never reopens minimized. An
		/// empty Location or Size, which is what a non-Normal save leaves behind, is skipped, so
		/// the form keeps its own bounds.
		/// </summary>
		public void SetFormLayout(CustomPersistentForm form) {
			if(this.WindowState == FormWindowState.Minimized) {
				form.WindowState = FormWindowState.Normal;
			} else if(form.CanRestoreWindowState() && form.WindowState != this.WindowState) {
				form.WindowState = this.WindowState;
			}
			if(form.CanRestoreLocation() && !this.Location.IsEmpty) {
				form.Location = this.Location;
			}
			if(form.CanRestoreSize() && !this.Size.IsEmpty) {
				form.Size = this.Size;
			}
		}
	}
}
