/*
 * A dialog that looks up a typed callsign in several reference books and shows what each one says
 * as a tree, which the user can copy to the clipboard as indented text. The Get Info button and
 * the Enter key both call loadCallsignInfo, which normalises the text through getFormCallsign and
 * builds a CallsignInfo. It then adds one top-level node per reference book, with detail rows as
 * child nodes. The Copy button and the Ctrl+C context-menu item both call copyToClipboard, which
 * reads the callsign from the text box again and walks the tree recursively. The last callsign
 * typed is stored under "LastCallsign" and restored through the settings overrides.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Common;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Refbook.WAE;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Refbook.DXCC;
using ZENTALIO.Core.Refbook.P150C;

namespace ZENTALIO.Forms
{
	public class CallsignInfoForm : BaseDialogForm
	{

		public CallsignInfoForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.TextEdit textEditCallsign;
		private DevExpress.XtraEditors.LabelControl labelControlCallsign;
		private DevExpress.XtraEditors.SimpleButton simpleButtonGetInfo;
		private System.Windows.Forms.TreeView treeViewInfo;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopyToClipboard;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem barButtonCopy;
		private IContainer components;
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallsignInfoForm));
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.textEditCallsign = new DevExpress.XtraEditors.TextEdit();
			this.labelControlCallsign = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonGetInfo = new DevExpress.XtraEditors.SimpleButton();
			this.treeViewInfo = new System.Windows.Forms.TreeView();
			this.simpleButtonCopyToClipboard = new DevExpress.XtraEditors.SimpleButton();
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.textEditCallsign.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.AccessibleDescription = null;
			this.simpleButtonClose.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
			this.simpleButtonClose.BackgroundImage = null;
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			// 
			// textEditCallsign
			// 
			resources.ApplyResources(this.textEditCallsign, "textEditCallsign");
			this.textEditCallsign.BackgroundImage = null;
			this.textEditCallsign.EditValue = null;
			this.textEditCallsign.Name = "textEditCallsign";
			this.textEditCallsign.Properties.AccessibleDescription = null;
			this.textEditCallsign.Properties.AccessibleName = null;
			this.textEditCallsign.Properties.AutoHeight = ((bool)(resources.GetObject("textEditCallsign.Properties.AutoHeight")));
			this.textEditCallsign.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditCallsign.Properties.Mask.AutoComplete")));
			this.textEditCallsign.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditCallsign.Properties.Mask.BeepOnError")));
			this.textEditCallsign.Properties.Mask.EditMask = resources.GetString("textEditCallsign.Properties.Mask.EditMask");
			this.textEditCallsign.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditCallsign.Properties.Mask.IgnoreMaskBlank")));
			this.textEditCallsign.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditCallsign.Properties.Mask.MaskType")));
			this.textEditCallsign.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditCallsign.Properties.Mask.PlaceHolder")));
			this.textEditCallsign.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditCallsign.Properties.Mask.SaveLiteral")));
			this.textEditCallsign.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditCallsign.Properties.Mask.ShowPlaceHolders")));
			this.textEditCallsign.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditCallsign.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEditCallsign.Properties.NullValuePrompt = resources.GetString("textEditCallsign.Properties.NullValuePrompt");
			this.textEditCallsign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditCallsign_KeyDown);
			// 
			// labelControlCallsign
			// 
			this.labelControlCallsign.AccessibleDescription = null;
			this.labelControlCallsign.AccessibleName = null;
			resources.ApplyResources(this.labelControlCallsign, "labelControlCallsign");
			this.labelControlCallsign.Name = "labelControlCallsign";
			// 
			// simpleButtonGetInfo
			// 
			this.simpleButtonGetInfo.AccessibleDescription = null;
			this.simpleButtonGetInfo.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonGetInfo, "simpleButtonGetInfo");
			this.simpleButtonGetInfo.BackgroundImage = null;
			this.simpleButtonGetInfo.Name = "simpleButtonGetInfo";
			this.simpleButtonGetInfo.Click += new System.EventHandler(this.simpleButtonGetInfo_Click);
			// 
			// treeViewInfo
			// 
			this.treeViewInfo.AccessibleDescription = null;
			this.treeViewInfo.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this.treeViewInfo, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("treeViewInfo.AllowHtmlText"))));
			resources.ApplyResources(this.treeViewInfo, "treeViewInfo");
			this.treeViewInfo.BackgroundImage = null;
			this.treeViewInfo.Font = null;
			this.treeViewInfo.Name = "treeViewInfo";
			this.barManager.SetPopupContextMenu(this.treeViewInfo, this.popupMenu);
			this.defaultToolTipController.SetTitle(this.treeViewInfo, resources.GetString("treeViewInfo.Title"));
			this.defaultToolTipController.SetToolTip(this.treeViewInfo, resources.GetString("treeViewInfo.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.treeViewInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("treeViewInfo.ToolTipIconType"))));
			// 
			// simpleButtonCopyToClipboard
			// 
			this.simpleButtonCopyToClipboard.AccessibleDescription = null;
			this.simpleButtonCopyToClipboard.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonCopyToClipboard, "simpleButtonCopyToClipboard");
			this.simpleButtonCopyToClipboard.BackgroundImage = null;
			this.simpleButtonCopyToClipboard.Image = global::ZENTALIO.Properties.Resources.edit_copy;
			this.simpleButtonCopyToClipboard.Name = "simpleButtonCopyToClipboard";
			this.simpleButtonCopyToClipboard.Click += new System.EventHandler(this.simpleButtonCopyToClipboard_Click);
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCopy)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			// 
			// barButtonCopy
			// 
			this.barButtonCopy.AccessibleDescription = null;
			this.barButtonCopy.AccessibleName = null;
			resources.ApplyResources(this.barButtonCopy, "barButtonCopy");
			this.barButtonCopy.Glyph = global::ZENTALIO.Properties.Resources.edit_copy;
			this.barButtonCopy.Id = 41;
			this.barButtonCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C))));
			this.barButtonCopy.Name = "barButtonCopy";
			this.barButtonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCopy_ItemClick);
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonCopy});
			this.barManager.MaxItemId = 42;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.AccessibleDescription = null;
			this.barDockControlTop.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this.barDockControlTop, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("barDockControlTop.AllowHtmlText"))));
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Font = null;
			this.defaultToolTipController.SetTitle(this.barDockControlTop, resources.GetString("barDockControlTop.Title"));
			this.defaultToolTipController.SetToolTip(this.barDockControlTop, resources.GetString("barDockControlTop.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.barDockControlTop, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlTop.ToolTipIconType"))));
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.AccessibleDescription = null;
			this.barDockControlBottom.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this.barDockControlBottom, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("barDockControlBottom.AllowHtmlText"))));
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Font = null;
			this.defaultToolTipController.SetTitle(this.barDockControlBottom, resources.GetString("barDockControlBottom.Title"));
			this.defaultToolTipController.SetToolTip(this.barDockControlBottom, resources.GetString("barDockControlBottom.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.barDockControlBottom, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlBottom.ToolTipIconType"))));
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.AccessibleDescription = null;
			this.barDockControlLeft.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this.barDockControlLeft, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("barDockControlLeft.AllowHtmlText"))));
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Font = null;
			this.defaultToolTipController.SetTitle(this.barDockControlLeft, resources.GetString("barDockControlLeft.Title"));
			this.defaultToolTipController.SetToolTip(this.barDockControlLeft, resources.GetString("barDockControlLeft.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.barDockControlLeft, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlLeft.ToolTipIconType"))));
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.AccessibleDescription = null;
			this.barDockControlRight.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this.barDockControlRight, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("barDockControlRight.AllowHtmlText"))));
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Font = null;
			this.defaultToolTipController.SetTitle(this.barDockControlRight, resources.GetString("barDockControlRight.Title"));
			this.defaultToolTipController.SetToolTip(this.barDockControlRight, resources.GetString("barDockControlRight.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.barDockControlRight, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlRight.ToolTipIconType"))));
			// 
			// CallsignInfoForm
			// 
			this.AcceptButton = this.simpleButtonGetInfo;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButtonClose;
			this.Controls.Add(this.simpleButtonCopyToClipboard);
			this.Controls.Add(this.treeViewInfo);
			this.Controls.Add(this.simpleButtonGetInfo);
			this.Controls.Add(this.labelControlCallsign);
			this.Controls.Add(this.textEditCallsign);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = null;
			this.Name = "CallsignInfoForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
			this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
			((System.ComponentModel.ISupportInitialize)(this.textEditCallsign.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Settings

		protected override void ReadSettings(Common.Registry.IRegistryKey key)
		{
			base.ReadSettings(key);
			// The current text is passed as the default, so the designer's text stays when no
			// value was saved yet.
			this.textEditCallsign.Text = key.ReadString("LastCallsign", this.textEditCallsign.Text);
		}

		protected override void WriteSettings(Common.Registry.IRegistryKey key)
		{
			base.WriteSettings(key);
			key.WriteString("LastCallsign", this.textEditCallsign.Text);
		}

		#endregion

		#region Event Handlers

		private void simpleButtonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void simpleButtonGetInfo_Click(object sender, System.EventArgs e)
		{
			this.loadCallsignInfo();
		}

		private void textEditCallsign_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only the Return key starts a lookup; other keys pass through to the editor
			// unchanged.
			if (e.KeyCode == Keys.Return)
			{
				this.loadCallsignInfo();
			}
		}

		#endregion

		#region Private methods

		private string getFormCallsign()
		{
			// Surrounding spaces are dropped and letters upper-cased, so " ua3abc " becomes
			// "UA3ABC" before any lookup or clipboard header uses it.
			return this.textEditCallsign.Text.Trim().ToUpper();
		}

		private void loadCallsignInfo()
		{
			string callsign = this.getFormCallsign();
			// The check runs after trimming, so whitespace-only input counts as empty: the tree
			// gets a single message node, and the copy button's state is left as it was.
			if (string.IsNullOrEmpty(callsign))
			{
				this.treeViewInfo.Nodes.Clear();
				this.treeViewInfo.Nodes.Add(Properties.Resources.CallsignInfoForm_EmptyCallsign);
				return;
			}
			CallsignInfo callsignInfo;

			// EndUpdate sits in the finally block so the tree resumes drawing even if a reference
			// lookup throws partway through.
			this.treeViewInfo.BeginUpdate();
			try
			{
				this.treeViewInfo.Nodes.Clear();
				TreeNode node;

				callsignInfo = new CallsignInfo(callsign);

				#region CTY
				string text;
				// When CTY version data is loaded, the section header also shows that version's
				// country, primary prefix and raw version text.
				if (!CTY.Version.IsEmpty())
				{
					text = string.Format("{0} ({1} {2}, {3})",
						Properties.Resources.CallsignInfoForm_CTY,
						CTY.Version.Entity.Country,
						CTY.Version.Entity.PrimaryPrefix,
						CTY.Version.Raw);
				}
				else
				{
					text = Properties.Resources.CallsignInfoForm_CTY;
				}
				node = this.treeViewInfo.Nodes.Add(text);
				if (callsignInfo.CTY != null)
				{
					// The matched prefix is looked up separately from callsignInfo so it can be
					// shown quoted before the country; without it only country and continent are
					// shown.
					ICtyIdentity i = CTY.GetRelevanceIdentity(callsign);
					if (i != null)
					{
						node.Nodes.Add(string.Format("'{0}'  {1}, {2}", 
							i.Prefix,
							callsignInfo.CTY.Country, 
							callsignInfo.CTY.Continent));
					}
					else
					{
						node.Nodes.Add(string.Format("{0}, {1}",
							callsignInfo.CTY.Country, 
							callsignInfo.CTY.Continent));
					}
					// Zones and coordinates come from the CTY entity that CallsignInfo resolved,
					// not from the matched prefix identity.
					node.Nodes.Add(string.Format("PrimaryPrefix:'{0}'  CQ:{1}  ITU:{2}  Lat/Long:{3}/{4}",
						callsignInfo.CTY.PrimaryPrefix, 
						callsignInfo.CTY.CQZone,
						callsignInfo.CTY.ITUZone,
						callsignInfo.CTY.Latitude,
						callsignInfo.CTY.Longitude));
				}
				else
				{
					node.Nodes.Add(Properties.Resources.CallsignInfoForm_UnknownCTYentry);
				}
				#endregion

				#region RussiaRegion
				// Unlike the CTY, DXCC and P150C sections, this section is added only when a
				// region was found; an unmatched callsign gets no node here at all.
				if (callsignInfo.RussiaRegion != null)
				{
					node = this.treeViewInfo.Nodes.Add(Properties.Resources.CallsignInfoForm_RussiaRegion);
					IRegionIdentity i = ZENTALIO.Core.Refbook.RussiaRegion.Region.GetRelevanceIdentity(callsign);
					if (i != null)
					{
						node.Nodes.Add(string.Format("'{0}'  {1} ('{2}', {3})",
							i.Prefix,
							callsignInfo.RussiaRegion.Name,
							callsignInfo.RussiaRegion.TwoLetter,
							callsignInfo.RussiaRegion.Continent));
					}
					else
					{
						node.Nodes.Add(string.Format("{0} ('{1}', {2})",
							callsignInfo.RussiaRegion.Name,
							callsignInfo.RussiaRegion.TwoLetter,
							callsignInfo.RussiaRegion.Continent));
					}
					node.Nodes.Add(callsignInfo.RussiaRegion.District.Name);
				}
				#endregion

				#region DXCC
				node = this.treeViewInfo.Nodes.Add(Properties.Resources.CallsignInfoForm_DXCC);
				if (callsignInfo.DXCC != null)
				{
					// The DXCC entity itself is asked for the prefix that matched this callsign;
					// when none is returned, only the country name is shown.
					DxccIdentity i = callsignInfo.DXCC.GetRelevanceIdentity(callsign);
					if (i != null)
					{
						node.Nodes.Add(string.Format("'{0}'  {1}, {2}",
							i.Prefix,
							callsignInfo.DXCC.Country,
							callsignInfo.DXCC.Continent));
					}
					else
					{
						node.Nodes.Add(callsignInfo.DXCC.Country);
					}
				}
				else
				{
					node.Nodes.Add(Properties.Resources.CallsignInfoForm_UnknownDXCCentry);
				}
				#endregion

				#region P150C
				node = this.treeViewInfo.Nodes.Add(Properties.Resources.CallsignInfoForm_P150C);
				if (callsignInfo.P150C != null)
				{
					P150cIdentity i = callsignInfo.P150C.GetRelevanceIdentity(callsign);
					if (i != null)
					{
						node.Nodes.Add(string.Format("'{0}'  {1}, {2}",
							i.Prefix,
							callsignInfo.P150C.Name,
							callsignInfo.P150C.Continent));
					}
					else
					{
						node.Nodes.Add(string.Format("{0}, {1}",
							callsignInfo.P150C.Name,
							callsignInfo.P150C.Continent));
					}
				}
				else
				{
					node.Nodes.Add(Properties.Resources.CallsignInfoForm_UnknownP150Centry);
				}
				#endregion

				#region WAE
				// WAE is keyed by the CTY primary prefix, so without a CTY entry the whole WAE
				// section is omitted rather than marked unknown.
				if (callsignInfo.CTY != null)
				{
					WAEEntity waeInfo = WAE.GetEntity(callsignInfo.CTY.PrimaryPrefix);
					if (waeInfo != null)
					{
						node = this.treeViewInfo.Nodes.Add(Properties.Resources.CallsignInfoForm_WAE);
						node.Nodes.Add(string.Format("'{0}' {1}", 
							waeInfo.Prefix, waeInfo.Land));
					}
					else
					{
						node = this.treeViewInfo.Nodes.Add(Properties.Resources.CallsignInfoForm_WAE);
						node.Nodes.Add(Properties.Resources.CallsignInfoForm_UnknownWAEentry);
					}
				}
				#endregion

				#region WPX
				node = this.treeViewInfo.Nodes.Add(Properties.Resources.CallsignInfoForm_WPX);
				// A null or empty WPX prefix is shown as the unknown-WPX message.
				if (!string.IsNullOrEmpty(callsignInfo.WPXPrefix))
				{
					node.Nodes.Add(string.Format("Prefix: '{0}'",
						callsignInfo.WPXPrefix));
				}
				else
				{
					node.Nodes.Add(Properties.Resources.CallsignInfoForm_UnknownWPXentry);
				}
				#endregion

				if (this.treeViewInfo.Nodes.Count > 0)
				{
					// Every section node is expanded so all detail rows are visible without
					// clicking.
					this.treeViewInfo.ExpandAll();
				}
				else
				{
					this.treeViewInfo.Nodes.Add(Properties.Resources.CallsignInfoForm_UnknownCallsign);
				}
				
			}
			finally
			{
				this.treeViewInfo.EndUpdate();
			}
			// The copy button is enabled only after a non-empty lookup finishes without an
			// exception.
			this.simpleButtonCopyToClipboard.Enabled = true;
		}

		#endregion

		#region Menu

		private void simpleButtonCopyToClipboard_Click(object sender, System.EventArgs e)
		{
			this.copyToClipboard();
		}

		private void barButtonCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.copyToClipboard();
		}

		private void copyToClipboard()
		{
			string callsign = this.getFormCallsign();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The header uses the text box as it is now, so it shows whatever was typed after the
			// last lookup, normalised the same way.
			sb.AppendLine(string.Format("Callsign: {0}", callsign));
			sb.AppendLine();
			this.getNodesText(this.treeViewInfo.Nodes, sb, 0);
			if (sb.Length > 0)
			{
				// The clipboard is cleared first, then replaced with the whole report as one
				// string.
				Clipboard.Clear();
				Clipboard.SetText(sb.ToString());
			}
		}

		/// <summary>
		/// Appends each node as a line, depth first, indenting four spaces per level below the top:
		/// level 1 gets 4 spaces, level 2 gets 8, and top-level sections start at column zero.
		/// </summary>
		private void getNodesText(TreeNodeCollection nodes, System.Text.StringBuilder sb, int level)
		{
			string text;
			foreach (TreeNode node in nodes)
			{
				text = node.Text;
				if (level > 0)
				{
					text = new string(' ', level * 4) + text;
				}
				sb.AppendLine(text);
				if (node.Nodes != null && node.Nodes.Count > 0)
				{
					// Children are written right after their parent, before the next sibling, so
					// the text follows the order in the tree.
					this.getNodesText(node.Nodes, sb, level + 1);
				}
			}
		}

		#endregion

	}
}
