/*
 * Builds a message box dialog on CustomDialogForm. The caller sets Kind, Buttons, Message,
 * Details, Caption and ForceShowDetails before the form is shown, and these become controls when
 * its handle is created. Kind selects the icon and the default title. The buttons are laid out
 * from right to left in the order they are created, and the same order decides the accept and
 * cancel buttons. The details text lives in the second split panel, which opens automatically for
 * errors or when forced, and the details button toggles it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Common.XForms.Properties;
using System.Collections.Generic;

namespace Common.XForms {
	public class MessageDialogForm : CustomDialogForm {
		private System.Windows.Forms.MessageBoxButtons buttons;
		private string caption;
		/// <summary>
		/// Horizontal gap in pixels between neighbouring buttons.
		/// </summary>
		private const int BUTTON_GUTTER = 5;
		private bool forceShowDetails;
		private bool detailsVisible;
		/// <summary>
		/// Holds the buttons in creation order: the details button first when it is shown, then
		/// each created button, each placed further left than the one before.
		/// </summary>
		private List<DevExpress.XtraEditors.SimpleButton> btns = new List<DevExpress.XtraEditors.SimpleButton>();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.PictureBox pictureBox;
		private DevExpress.XtraEditors.MemoEdit textMessage;
		private DevExpress.XtraEditors.SimpleButton buttonDetails;
		private DevExpress.XtraEditors.MemoEdit textDetails;

		public MessageDialogForm() {
			InitializeComponent();
		}

		protected override void OnHandleCreated(EventArgs e) {
			// Setup waits until handle creation, so property values set before the dialog is shown
			// are the ones used.
			if(!isDesignMode) {
				loadControls();
			}
			base.OnHandleCreated(e);
		}

		private void loadControls() {
			loadImage();
			loadCaption();
			applyTextPreferredSize();
			createButtons();
			detailsVisible = getShowDetails();
			showDetails();
		}
		private bool getShowDetails() {
			// Details start open only when there is details text and either ForceShowDetails is
			// set or Kind is Error.
			return (!String.IsNullOrEmpty(this.Details) && (forceShowDetails || this.kind == MessageBoxKind.Error));
		}
		#region Properties
		private MessageBoxKind kind = MessageBoxKind.Information;
		public MessageBoxKind Kind {
			get { return kind; }
			set { kind = value; }
		}
		public System.Windows.Forms.MessageBoxButtons Buttons {
			get { return buttons; }
			set { buttons = value; }
		}
		public string Message {
			get { return this.textMessage.Text; }
			set { this.textMessage.Text = value; }
		}
		public string Details {
			get { return this.textDetails.Text; }
			set { this.textDetails.Text = value; }
		}
		public string Caption {
			get { return caption; }
			set { caption = value; }
		}
		public bool ForceShowDetails {
			get { return forceShowDetails; }
			set { forceShowDetails = value; }
		}
		#endregion
		private void applyTextPreferredSize() {
			// The message memo takes the panel's background color so it reads as plain text
			// instead of an edit box.
			this.textMessage.BackColor = this.splitContainer.Panel1.BackColor;
			Utils.PropagateScrollBar(textMessage);
		}

		private void loadCaption() {
			// An explicit Caption wins. Otherwise the title comes from Kind, and any other kind,
			// AccessDenied included, gets the generic message title.
			if(String.IsNullOrEmpty(this.caption)) {
				this.Text = getDialogCaption();
			} else {
				this.Text = this.caption;
			}
		}
		private string getDialogCaption() {
			switch(kind) {
				case MessageBoxKind.Error:		return Resources.MessageDialogForm_Text_Error;
				case MessageBoxKind.Question:	return Resources.MessageDialogForm_Text_Confirmation;
				case MessageBoxKind.Warning:	return Resources.MessageDialogForm_Text_Warning;
				case MessageBoxKind.Information:return Resources.MessageDialogForm_Text_Information;
				default: return Resources.MessageDialogForm_Text_Message;
			}
		}

		private void loadImage() {
			this.setDialogImage();
			// The Kind image is shown in the picture box, so the title bar icon is hidden.
			base.ShowIcon = false;
		}
		private void setDialogImage() {
			switch(this.kind) {
				case MessageBoxKind.Error:		pictureBox.Image = Common.XForms.Properties.Resources.error_safe_32;break;
				case MessageBoxKind.Question:	pictureBox.Image = Common.XForms.Properties.Resources.question_32;break;
				case MessageBoxKind.Warning:	pictureBox.Image = Common.XForms.Properties.Resources.warning_32;break;
				case MessageBoxKind.Information:pictureBox.Image = Common.XForms.Properties.Resources.information_32;break;
				case MessageBoxKind.AccessDenied: pictureBox.Image = Common.XForms.Properties.Resources.stop_hand_32;break;
				// Any kind that is not listed falls back to the warning image.
				default: pictureBox.Image = Common.XForms.Properties.Resources.warning_32; break;
			}
		}
		private void createButtons() {
			// The details button is listed first when it is shown, so its width is reserved before
			// any other button is placed.
			if(!Utils.IsEmpty(textDetails)) {
				buttonDetails.Visible = true;
				btns.Add(buttonDetails);
			} else {
				buttonDetails.Visible = false;
			}

			switch(this.buttons) {
				case System.Windows.Forms.MessageBoxButtons.OK:
					createButton(Resources.MessageDialogForm_buttonOk_Text, System.Windows.Forms.DialogResult.OK, 75);
					break;
				case System.Windows.Forms.MessageBoxButtons.OKCancel:
					// Cancel is created first, so it sits rightmost, and OK is placed to its left.
					createButton(Resources.MessageDialogForm_buttonCancel_Text, System.Windows.Forms.DialogResult.Cancel, 75);
					createButton(Resources.MessageDialogForm_buttonOk_Text, System.Windows.Forms.DialogResult.OK, 75);
					break;
				case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
					createButton(Resources.MessageDialogForm_buttonIgnore_Text, System.Windows.Forms.DialogResult.Ignore, 90);
					createButton(Resources.MessageDialogForm_buttonRetry_Text, System.Windows.Forms.DialogResult.Retry, 75);
					createButton(Resources.MessageDialogForm_buttonAbort_Text, System.Windows.Forms.DialogResult.Abort, 80);
					break;
				case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
					createButton(Resources.MessageDialogForm_buttonCancel_Text, System.Windows.Forms.DialogResult.Cancel, 75);
					createButton(Resources.MessageDialogForm_buttonNo_Text, System.Windows.Forms.DialogResult.No, 75);
					createButton(Resources.MessageDialogForm_buttonYes_Text, System.Windows.Forms.DialogResult.Yes, 75);
					break;
				case System.Windows.Forms.MessageBoxButtons.YesNo:
					createButton(Resources.MessageDialogForm_buttonNo_Text, System.Windows.Forms.DialogResult.No, 75);
					createButton(Resources.MessageDialogForm_buttonYes_Text, System.Windows.Forms.DialogResult.Yes, 75);
					break;
				case System.Windows.Forms.MessageBoxButtons.RetryCancel:
					createButton(Resources.MessageDialogForm_buttonCancel_Text, System.Windows.Forms.DialogResult.Cancel, 75);
					createButton(Resources.MessageDialogForm_buttonRetry_Text, System.Windows.Forms.DialogResult.Retry, 75);
					break;
			}

			setButtonsParent();

			// AcceptButton is the first listed button whose result is OK, Retry or Yes, and falls
			// back to the last, leftmost button. For CancelButton: with YesNo, No is listed before
			// Yes, so No becomes the cancel button. With AbortRetryIgnore nothing matches, so
			// Abort is used. With OK alone, OK becomes both.
			this.AcceptButton = getDialogButton(DialogResult.OK, DialogResult.Retry, DialogResult.Yes);
			this.CancelButton = getDialogButton(DialogResult.Cancel, DialogResult.No, DialogResult.Yes);
			this.ActiveControl = (Control)this.AcceptButton;
		}
		private void createButton(string text, DialogResult result, int width) {
			SimpleButton button = new SimpleButton();
			button.Text = text;
			button.DialogResult = result;
			// Only the width is changed, so the button keeps its default height.
			button.Size = new Size(width, button.Size.Height);
			// The left edge is computed before this button is added, so it lands to the left of
			// every earlier button. It shares the Y position and anchor of the details button.
			button.Location = new Point(getButtonsLeft() - width, buttonDetails.Location.Y);
			button.Anchor = buttonDetails.Anchor;
			btns.Add(button);
		}
		/// <summary>
		/// Starts at the right edge of the message memo and steps left past each listed button and
		/// its gutter. For example, with an edge at 380 and one 75-wide button, the result is 380 -
		/// 80 = 300, so a new 75-wide button gets X=225.
		/// </summary>
		private int getButtonsLeft() {
			int left = textMessage.Location.X + textMessage.Size.Width;
			for(int i = 0; i < btns.Count; i++) {
				left -= btns[i].Size.Width + BUTTON_GUTTER;
			}
			return left;
		}
		private void setButtonsParent() {
			for(int i = btns.Count - 1; i >= 0; i--) {
				btns[i].Parent = splitContainer.Panel1;
			}
		}
		private void setButtonsAnchor(AnchorStyles style) {
			for(int i = 0; i < btns.Count; i++) {
				btns[i].Anchor = style;
			}
		}
		/// <summary>
		/// Returns the first listed button whose DialogResult is in r, otherwise the last listed
		/// button, or null when the list is empty.
		/// </summary>
		private SimpleButton getDialogButton(params DialogResult[] r) {
			SimpleButton b = null;
			for(int i = 0; i < btns.Count; i++) {
				if(Array.IndexOf(r, btns[i].DialogResult) >= 0) {
					b = btns[i];
					break;
				}
			}
			if(b == null && btns.Count > 0) {
				b = btns[btns.Count - 1];
			}
			return b;
		}

		/// <summary>
		/// Each click flips the details pane and resizes the form to match.
		/// </summary>
		private void buttonDetails_Click(object sender, EventArgs e) {
			detailsVisible = !detailsVisible;
			showDetails();
		}

		private void showDetails() {
			// Anchors are set to Top|Left while ClientSize changes so the message and buttons do
			// not move or stretch. They are restored at the end.
			setButtonsAnchor(AnchorStyles.Top | AnchorStyles.Left);
			textMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			if(detailsVisible) {
				buttonDetails.Text = Resources.MessageDialogForm_buttonDetailL_Text;
				// The form only grows when the pane is collapsed, which prevents a double grow.
				// For example, a client height of 150 becomes 250 and the splitter is placed at
				// 150, which leaves the added 100 pixels for the details.
				if(splitContainer.Panel2Collapsed) {
					ClientSize = new Size(ClientSize.Width, ClientSize.Height + 100);
					splitContainer.SplitterDistance = ClientSize.Height - 100;
					splitContainer.Panel2Collapsed = false;
				}
				MinimumSize = new Size(390, 210);
			} else {
				buttonDetails.Text = Resources.MessageDialogForm_buttonDetailR_Text;
				MinimumSize = new Size(390, 150);
				// Shrinks the form by the details panel height plus the splitter width, which
				// removes exactly the space the pane used.
				ClientSize = new Size(ClientSize.Width, ClientSize.Height - splitContainer.Panel2.Height - splitContainer.SplitterWidth);
				splitContainer.Panel2Collapsed = true;
			}
			textMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			setButtonsAnchor(AnchorStyles.Bottom | AnchorStyles.Right);
		}

		protected override void Dispose(bool disposing) {
			// Disposing the components container releases anything the designer placed in it
			// before the base form cleans up.
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialogForm));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.textMessage = new DevExpress.XtraEditors.MemoEdit();
			this.buttonDetails = new DevExpress.XtraEditors.SimpleButton();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.textDetails = new DevExpress.XtraEditors.MemoEdit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textMessage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textDetails.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.AccessibleDescription = null;
			this.splitContainer.AccessibleName = null;
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.BackgroundImage = null;
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Font = null;
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.AccessibleDescription = null;
			this.splitContainer.Panel1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
			this.splitContainer.Panel1.BackgroundImage = null;
			this.splitContainer.Panel1.Controls.Add(this.textMessage);
			this.splitContainer.Panel1.Controls.Add(this.buttonDetails);
			this.splitContainer.Panel1.Controls.Add(this.pictureBox);
			this.splitContainer.Panel1.Font = null;
			this.defaultToolTipController.SetSuperTip(this.splitContainer.Panel1, null);
			this.defaultToolTipController.SetTitle(this.splitContainer.Panel1, resources.GetString("splitContainer.Panel1.Title"));
			this.defaultToolTipController.SetToolTip(this.splitContainer.Panel1, resources.GetString("splitContainer.Panel1.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.splitContainer.Panel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("splitContainer.Panel1.ToolTipIconType"))));
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.AccessibleDescription = null;
			this.splitContainer.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
			this.splitContainer.Panel2.BackgroundImage = null;
			this.splitContainer.Panel2.Controls.Add(this.textDetails);
			this.splitContainer.Panel2.Font = null;
			this.defaultToolTipController.SetSuperTip(this.splitContainer.Panel2, null);
			this.defaultToolTipController.SetTitle(this.splitContainer.Panel2, resources.GetString("splitContainer.Panel2.Title"));
			this.defaultToolTipController.SetToolTip(this.splitContainer.Panel2, resources.GetString("splitContainer.Panel2.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.splitContainer.Panel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("splitContainer.Panel2.ToolTipIconType"))));
			this.defaultToolTipController.SetSuperTip(this.splitContainer, null);
			this.defaultToolTipController.SetTitle(this.splitContainer, resources.GetString("splitContainer.Title"));
			this.defaultToolTipController.SetToolTip(this.splitContainer, resources.GetString("splitContainer.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.splitContainer, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("splitContainer.ToolTipIconType"))));
			// 
			// textMessage
			// 
			resources.ApplyResources(this.textMessage, "textMessage");
			this.textMessage.BackgroundImage = null;
			this.textMessage.EditValue = null;
			this.textMessage.Name = "textMessage";
			this.textMessage.Properties.AccessibleDescription = null;
			this.textMessage.Properties.AccessibleName = null;
			this.textMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.textMessage.Properties.ReadOnly = true;
			this.textMessage.TabStop = false;
			// 
			// buttonDetails
			// 
			this.buttonDetails.AccessibleDescription = null;
			this.buttonDetails.AccessibleName = null;
			resources.ApplyResources(this.buttonDetails, "buttonDetails");
			this.buttonDetails.BackgroundImage = null;
			this.buttonDetails.Name = "buttonDetails";
			this.buttonDetails.Click += new System.EventHandler(this.buttonDetails_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.AccessibleDescription = null;
			this.pictureBox.AccessibleName = null;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BackgroundImage = null;
			this.pictureBox.Font = null;
			this.pictureBox.Image = global::Common.XForms.Properties.Resources.information_32;
			this.pictureBox.ImageLocation = null;
			this.pictureBox.Name = "pictureBox";
			this.defaultToolTipController.SetSuperTip(this.pictureBox, null);
			this.pictureBox.TabStop = false;
			this.defaultToolTipController.SetTitle(this.pictureBox, resources.GetString("pictureBox.Title"));
			this.defaultToolTipController.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.pictureBox, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureBox.ToolTipIconType"))));
			// 
			// textDetails
			// 
			resources.ApplyResources(this.textDetails, "textDetails");
			this.textDetails.BackgroundImage = null;
			this.textDetails.EditValue = null;
			this.textDetails.Name = "textDetails";
			this.textDetails.Properties.AccessibleDescription = null;
			this.textDetails.Properties.AccessibleName = null;
			this.textDetails.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.textDetails.Properties.Appearance.Options.UseBackColor = true;
			this.textDetails.Properties.ReadOnly = true;
			this.textDetails.TabStop = false;
			// 
			// MessageDialogForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.splitContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = null;
			this.Name = "MessageDialogForm";
			this.defaultToolTipController.SetSuperTip(this, null);
			this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
			this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textMessage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textDetails.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
