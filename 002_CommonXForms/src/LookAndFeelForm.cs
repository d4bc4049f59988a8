/*
 * A dialog that lets the user pick a DevExpress look-and-feel style or skin and toggle XP theming
 * and form skins, passing the choices through a LookAndFeelAdapter. StyleEntries builds the list
 * of choices once in the constructor, drawing a small preview bitmap for each skin. ShowTo fills
 * the list box and preselects the adapter's current style. doLoad copies adapter state into the
 * controls; doApply copies it back, calls Apply and raises LookAndFeelChanged. The list box is
 * owner-drawn so that each entry shows its preview beside its caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace Common.XForms
{
	public class LookAndFeelForm : BaseDialogForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
		private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.CheckEdit checkEditUseWindowsXPTheme;
		private DevExpress.XtraEditors.CheckEdit checkEditAllowFormSkins;
		private DevExpress.XtraEditors.ListBoxControl listBoxStyle;
		private DevExpress.XtraEditors.CheckEdit checkEditUseSkin;
		private LookAndFeelAdapter adapter = new LookAndFeelAdapter();
		private StyleEntries styleEntries;
		/// <summary>
		/// Raised after every apply with null EventArgs; OK, Apply and double-click trigger it,
		/// Cancel does not.
		/// </summary>
		public EventHandler LookAndFeelChanged;

		#region ctor

		public LookAndFeelForm()
		{
			InitializeComponent();

			styleEntries = new StyleEntries(adapter);
		}

		#endregion

		#region Private methods

		private void fireLookAndFeelChanged()
		{
			if (LookAndFeelChanged != null)
				LookAndFeelChanged(this, null);
		}

		#endregion

		/// <summary>
		/// Controls are filled from the adapter here, when the load sequence reaches this hook, not
		/// in the constructor.
		/// </summary>
		protected override void LoadControls()
		{
			base.LoadControls();

			doLoad();
		}

		#region Event handlers

		private void simpleButtonApply_Click(object sender, EventArgs e)
		{
			doApply();
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void simpleButtonOk_Click(object sender, EventArgs e)
		{
			// Applying before Close means LookAndFeelChanged fires while the dialog is still open.
			doApply();

			Close();
		}

		private void doLoad()
		{
			checkEditUseWindowsXPTheme.Checked = adapter.UseWindowsXPTheme;
			// The two check edits share RadioGroupIndex 1 and so act as a radio pair: the skin
			// option is shown as chosen whenever XP theming is off.
			checkEditUseSkin.Checked = !adapter.UseWindowsXPTheme;
			checkEditAllowFormSkins.Checked = adapter.AllowFormSkins;
			styleEntries.ShowTo(listBoxStyle);
		}

		/// <summary>
		/// With no list selection, the adapter keeps its style and skin name and only the check
		/// boxes are written. Only the XP-theme box is read, because the skin box is its radio
		/// partner and holds no separate state.
		/// </summary>
		private void doApply()
		{
			StyleEntry entry = listBoxStyle.SelectedItem as StyleEntry;
			
			if (entry != null)
			{
				adapter.Style = entry.Style;
				adapter.SkinName = entry.SkinName;
			}

			adapter.AllowFormSkins = checkEditAllowFormSkins.Checked;
			adapter.UseWindowsXPTheme = checkEditUseWindowsXPTheme.Checked;
			
			adapter.Apply();
			fireLookAndFeelChanged();
		}

		private void listBoxStyle_DoubleClick(object sender, EventArgs e)
		{
			if (listBoxStyle.SelectedItem != null)
				doApply();
		}

		private void listBoxStyle_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
		{
			using (Brush selBrush = new SolidBrush(Color.FromArgb(253, 192, 47)))
			{
				Rectangle rect = e.Bounds;
				Point selPoint = new Point(e.Bounds.Left, e.Bounds.Top);
				// Text starts 37 px into the item when a preview exists, leaving room for the 32
				// px bitmap plus a gap; otherwise it starts 5 px in.
				if (((StyleEntry)e.Item).SkinBitmap != null)
					rect.Offset(37, 0);
				else	
					rect.Offset(5, 0);

				string caption = listBoxStyle.GetItemText(e.Index);

				if ((e.State & DrawItemState.Selected) != 0)
				{
					e.Cache.FillRectangle(selBrush, e.Bounds);

					drawItemBitmap(e.Graphics, ((StyleEntry)e.Item).SkinBitmap, selPoint);
					
					ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);

					e.Cache.DrawString(caption, new Font(e.Appearance.Font.Name, e.Appearance.Font.Size, FontStyle.Bold), new SolidBrush(Color.Black), rect, e.Appearance.GetStringFormat());

					// Handled stops the list box from drawing the item again over this painting.
					e.Handled = true;
				}
				else
				{
					drawItemBitmap(e.Graphics, ((StyleEntry)e.Item).SkinBitmap, selPoint);

					e.Cache.DrawString(caption, e.Appearance.Font, new SolidBrush(Color.Black), rect, e.Appearance.GetStringFormat());
					e.Handled = true;
				}
			}
		}

		private void drawItemBitmap(Graphics g, Bitmap bitmap, Point point)
		{
			if (bitmap != null)
				g.DrawImage(bitmap, point);
		}

		/// <summary>
		/// Rows of 20 px fit the 19 px previews built by StyleEntries.
		/// </summary>
		private void listBoxStyle_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			e.ItemHeight = 20;
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LookAndFeelForm));
			this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.checkEditUseWindowsXPTheme = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditAllowFormSkins = new DevExpress.XtraEditors.CheckEdit();
			this.listBoxStyle = new DevExpress.XtraEditors.ListBoxControl();
			this.checkEditUseSkin = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseWindowsXPTheme.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAllowFormSkins.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxStyle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseSkin.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonOk
			// 
			this.simpleButtonOk.AccessibleDescription = null;
			this.simpleButtonOk.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
			this.simpleButtonOk.BackgroundImage = null;
			this.simpleButtonOk.Name = "simpleButtonOk";
			this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
			// 
			// simpleButtonApply
			// 
			this.simpleButtonApply.AccessibleDescription = null;
			this.simpleButtonApply.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonApply, "simpleButtonApply");
			this.simpleButtonApply.BackgroundImage = null;
			this.simpleButtonApply.Name = "simpleButtonApply";
			this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.AccessibleDescription = null;
			this.simpleButtonCancel.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.BackgroundImage = null;
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			// 
			// checkEditUseWindowsXPTheme
			// 
			resources.ApplyResources(this.checkEditUseWindowsXPTheme, "checkEditUseWindowsXPTheme");
			this.checkEditUseWindowsXPTheme.BackgroundImage = null;
			this.checkEditUseWindowsXPTheme.Name = "checkEditUseWindowsXPTheme";
			this.checkEditUseWindowsXPTheme.Properties.AccessibleDescription = null;
			this.checkEditUseWindowsXPTheme.Properties.AccessibleName = null;
			this.checkEditUseWindowsXPTheme.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditUseWindowsXPTheme.Properties.AutoHeight")));
			this.checkEditUseWindowsXPTheme.Properties.Caption = resources.GetString("checkEditUseWindowsXPTheme.Properties.Caption");
			this.checkEditUseWindowsXPTheme.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.checkEditUseWindowsXPTheme.Properties.RadioGroupIndex = 1;
			this.checkEditUseWindowsXPTheme.TabStop = false;
			// 
			// checkEditAllowFormSkins
			// 
			resources.ApplyResources(this.checkEditAllowFormSkins, "checkEditAllowFormSkins");
			this.checkEditAllowFormSkins.BackgroundImage = null;
			this.checkEditAllowFormSkins.Name = "checkEditAllowFormSkins";
			this.checkEditAllowFormSkins.Properties.AccessibleDescription = null;
			this.checkEditAllowFormSkins.Properties.AccessibleName = null;
			this.checkEditAllowFormSkins.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditAllowFormSkins.Properties.AutoHeight")));
			this.checkEditAllowFormSkins.Properties.Caption = resources.GetString("checkEditAllowFormSkins.Properties.Caption");
			// 
			// listBoxStyle
			// 
			this.listBoxStyle.AccessibleDescription = null;
			this.listBoxStyle.AccessibleName = null;
			resources.ApplyResources(this.listBoxStyle, "listBoxStyle");
			this.listBoxStyle.BackgroundImage = null;
			this.listBoxStyle.Name = "listBoxStyle";
			this.listBoxStyle.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxStyle_MeasureItem);
			this.listBoxStyle.DoubleClick += new System.EventHandler(this.listBoxStyle_DoubleClick);
			this.listBoxStyle.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBoxStyle_DrawItem);
			// 
			// checkEditUseSkin
			// 
			resources.ApplyResources(this.checkEditUseSkin, "checkEditUseSkin");
			this.checkEditUseSkin.BackgroundImage = null;
			this.checkEditUseSkin.Name = "checkEditUseSkin";
			this.checkEditUseSkin.Properties.AccessibleDescription = null;
			this.checkEditUseSkin.Properties.AccessibleName = null;
			this.checkEditUseSkin.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditUseSkin.Properties.AutoHeight")));
			this.checkEditUseSkin.Properties.Caption = resources.GetString("checkEditUseSkin.Properties.Caption");
			this.checkEditUseSkin.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.checkEditUseSkin.Properties.RadioGroupIndex = 1;
			this.checkEditUseSkin.TabStop = false;
			// 
			// LookAndFeelForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.checkEditUseSkin);
			this.Controls.Add(this.checkEditAllowFormSkins);
			this.Controls.Add(this.checkEditUseWindowsXPTheme);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonApply);
			this.Controls.Add(this.simpleButtonOk);
			this.Controls.Add(this.listBoxStyle);
			this.Icon = null;
			this.Name = "LookAndFeelForm";
			this.defaultToolTipController.SetSuperTip(this, null);
			this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
			this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseWindowsXPTheme.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAllowFormSkins.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxStyle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseSkin.Properties)).EndInit();
			this.ResumeLayout(false);

		}

	}

	/// <summary>
	/// One choice in the style list: a look-and-feel style, plus a skin name and a preview bitmap
	/// that are filled only for skin entries.
	/// </summary>
	internal class StyleEntry
	{
		private LookAndFeelStyle style = LookAndFeelStyle.Skin;
		private string skinName = string.Empty;
		private Bitmap skinBitmap;
		
		public LookAndFeelStyle Style
		{
			get { return this.style; }
		}
		
		public string SkinName
		{
			get	{	return this.skinName;				}
		}
		
		public Bitmap SkinBitmap
		{
			get	{	return this.skinBitmap;				}
		}

		public static StyleEntry Create(LookAndFeelStyle style)
		{
			return Create(style, string.Empty, null);
		}

		public static StyleEntry Create(LookAndFeelStyle style, string skinName, Bitmap skinBitmap)
		{
			StyleEntry entry = new StyleEntry();
			entry.style = style;
			entry.skinName = skinName;
			entry.skinBitmap = skinBitmap;

			return entry;
		}

		/// <summary>
		/// Gives the caption text, such as "Flat" for a plain style, or "Skin : " followed by the
		/// skin name for a skin.
		/// </summary>
		public override string ToString()
		{
			if (style != LookAndFeelStyle.Skin)
				return style.ToString();

			return string.Format("{0} : {1}", style.ToString(), skinName); 
		}
	}

	/// <summary>
	/// Ordered list of choices: one entry per skin in SkinManager.Default, followed by Flat,
	/// UltraFlat, Style3D and Office2003.
	/// </summary>
	internal class StyleEntries : System.Collections.Generic.List<StyleEntry>
	{
		private LookAndFeelAdapter adapter;

		public StyleEntries(LookAndFeelAdapter adapter)
		{
			this.adapter = adapter;

			// A single off-screen button is reused, and its skin is switched before each preview
			// is painted, so each bitmap shows that skin.
			SimpleButton button = new SimpleButton();
			
			foreach(SkinContainer skinContainer in SkinManager.Default.Skins)
			{
				button.LookAndFeel.SetSkinStyle(skinContainer.SkinName);
				registerStyle(LookAndFeelStyle.Skin, skinContainer.SkinName, getSkinImage(button, 32, 19, 2));
			}

			registerStyle(LookAndFeelStyle.Flat);
			registerStyle(LookAndFeelStyle.UltraFlat);
			registerStyle(LookAndFeelStyle.Style3D);
			registerStyle(LookAndFeelStyle.Office2003);
		}

		private void registerStyle(LookAndFeelStyle style)
		{
			this.registerStyle(style, string.Empty, null);
		}

		private void registerStyle(LookAndFeelStyle style, string skinName, Bitmap skinBitmap)
		{
			this.Add(StyleEntry.Create(style, skinName, skinBitmap));
		}

		public void ShowTo(ListBoxControl listBox)
		{
			listBox.BeginUpdate();
			listBox.Items.Clear();

			for (int i = 0; i < Count; i++)
			{
				listBox.Items.Add(this[i]);
				// Matches on both style and skin name, so a plain-style entry, whose skin name is
				// empty, is selected only when the adapter's skin name is also empty. With several
				// matches, the last one stays selected.
				if (this[i].Style == adapter.Style && this[i].SkinName.Equals(adapter.SkinName))
				{
					listBox.SelectedIndex = i;
				}
			}

			listBox.EndUpdate();
		}


		/// <summary>
		/// With 32 x 19 and indent 2, the group panel and border fill the whole 0,0,32,19 area, and
		/// the button is drawn inset at 2,2 with size 28 x 15. The caller owns the returned bitmap.
		/// </summary>
		private Bitmap getSkinImage(SimpleButton button, int width, int height, int indent)
		{
			Bitmap bitmap = new Bitmap(width, height);

			using(Graphics g = Graphics.FromImage(bitmap))
			{
				StyleObjectInfoArgs e = new StyleObjectInfoArgs(new GraphicsCache(g));

				e.Bounds = new Rectangle(0, 0, width, height);
				button.LookAndFeel.Painter.GroupPanel.DrawObject(e);
				button.LookAndFeel.Painter.Border.DrawObject(e);

				e.Bounds = new Rectangle(indent, indent, width - indent * 2, height - indent * 2);
				button.LookAndFeel.Painter.Button.DrawObject(e);
			}

			return bitmap;
		}
	}
}
