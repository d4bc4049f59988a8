/*
 * Wraps a syntax-highlighting editor as a user control that shows one file's text and can save it.
 * The host sets the file name, and optionally a default syntax, holder and editor params, before
 * calling Open. Open picks a syntax language, stores it in the properties object and applies it to
 * the editor. Editing commands arrive either through ProcessCommand or through the popup menu, and
 * both paths call the same Handle methods. Changes to the document's modified flag and to the
 * properties are passed on to listeners as ModifiedChanged and PropertiesChanged events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Common.SynEdit.Syntax;
using ZENTALIO.Params;
using ZENTALIO.Commands;
using EditorActiveView = Common.SynEdit.Editor.ActiveView;
using Common.SynEdit.Document;
using DevExpress.XtraBars;
using DevExpress.Utils;
using System.Drawing;

namespace ZENTALIO.Views
{
	public class TextViewControl: UserControl
	{
        private System.ComponentModel.IContainer components;
        private Common.SynEdit.SynEditorControl synEditorControl;
        private Common.SynEdit.Document.SyntaxDocument syntaxDocument;
        private ContextMenuStrip contextMenuStrip;
        private BarManager barManager;
        private PopupMenu popupMenu;
        private BarButtonItem barButtonCut;
        private BarButtonItem barButtonCopy;
        private BarButtonItem barButtonPaste;
        private BarButtonItem barButtonSelectAll;
        private BarButtonItem barButtonShowSpecial;
        private BarButtonItem barButtonShowLineNumbers;
        private BarButtonItem barButtonFind;
        private BarButtonItem barButtonFindReplace;
        private BarButtonItem barButtonFindNext;
        private ImageCollection imageCollection;
        private BarSubItem barSubItemView;
        private BarButtonItem barButtonHighlightCurrentLine;
        private BarButtonItem barButtonFindMember;

		/// <summary>
		/// The path and its FileInfo are set together in SetFileName, so they always describe the
		/// same file.
		/// </summary>
		private string fileName;
		private FileInfo fileInfo;
		private Props.CustomProperties properties;
		/// <summary>
		/// The language last applied to the editor; OnPropertiesChanged compares against it so the
		/// syntax is reloaded only when it really changes.
		/// </summary>
		private SyntaxLanguage currSyntaxLanguage;
		private ICustomView holder;
		private SynEditorAdapter synEditorAdapter;
		private SyntaxLanguage defaultSyntax;
		/// <summary>
		/// When true, the Save command goes through the Save As dialog instead of writing to the
		/// current path.
		/// </summary>
		private bool saveDialogForced;

		/// <summary>
		/// The components container holds the context menu strip, syntax document, bar manager,
		/// image collection and popup menu, since each was created with it; the editor control is
		/// reached through Controls in the base call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// The ContextMenuStrip assigned to the editor is only used to catch its Opening event; the
        /// DevExpress popupMenu is what is shown, and its button Ids are unique below MaxItemId.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextViewControl));
            Common.SynEdit.Editor.LineMarginRender lineMarginRender1 = new Common.SynEdit.Editor.LineMarginRender();
            this.synEditorControl = new Common.SynEdit.SynEditorControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.syntaxDocument = new Common.SynEdit.Document.SyntaxDocument(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonShowSpecial = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonShowLineNumbers = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFind = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFindReplace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFindNext = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemView = new DevExpress.XtraBars.BarSubItem();
            this.barButtonHighlightCurrentLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFindMember = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // synEditorControl
            // 
            this.synEditorControl.AccessibleDescription = null;
            this.synEditorControl.AccessibleName = null;
            this.synEditorControl.ActiveView = Common.SynEdit.Editor.ActiveView.BottomRight;
            resources.ApplyResources(this.synEditorControl, "synEditorControl");
            this.synEditorControl.AutoListPosition = null;
            this.synEditorControl.AutoListSelectedText = "a123";
            this.synEditorControl.AutoListVisible = false;
            this.synEditorControl.BackgroundImage = null;
            this.synEditorControl.ContextMenuStrip = this.contextMenuStrip;
            this.synEditorControl.CopyAsRTF = false;
            this.synEditorControl.Document = this.syntaxDocument;
            this.synEditorControl.Font = null;
            this.synEditorControl.InfoTipCount = 1;
            this.synEditorControl.InfoTipPosition = null;
            this.synEditorControl.InfoTipSelectedIndex = 1;
            this.synEditorControl.InfoTipVisible = false;
            lineMarginRender1.Bounds = new System.Drawing.Rectangle(19, 0, 19, 16);
            this.synEditorControl.LineMarginRender = lineMarginRender1;
            this.synEditorControl.LockCursorUpdate = false;
            this.synEditorControl.Name = "synEditorControl";
            this.synEditorControl.Saved = false;
            this.synEditorControl.ShowScopeIndicator = false;
            this.synEditorControl.SmoothScroll = false;
            this.synEditorControl.SplitviewH = -4;
            this.synEditorControl.SplitviewV = -4;
            this.synEditorControl.TabGuideColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(243)))), ((int)(((byte)(234)))));
            this.synEditorControl.WhitespaceColor = System.Drawing.SystemColors.ControlDark;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.AccessibleDescription = null;
            this.contextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.BackgroundImage = null;
            this.contextMenuStrip.Font = null;
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.dummyContextMenu_Opening);
            // 
            // syntaxDocument
            // 
            this.syntaxDocument.Lines = new string[] {
        ""};
            this.syntaxDocument.MaxUndoBufferSize = 1000;
            this.syntaxDocument.Modified = false;
            this.syntaxDocument.UndoStep = 0;
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonCut,
            this.barButtonCopy,
            this.barButtonPaste,
            this.barButtonSelectAll,
            this.barButtonShowSpecial,
            this.barButtonShowLineNumbers,
            this.barButtonFind,
            this.barButtonFindReplace,
            this.barButtonFindNext,
            this.barSubItemView,
            this.barButtonHighlightCurrentLine,
            this.barButtonFindMember});
            this.barManager.MaxItemId = 13;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(3, "find.png");
            this.imageCollection.Images.SetKeyName(4, "find_replace.png");
            this.imageCollection.Images.SetKeyName(5, "find_next.png");
            this.imageCollection.Images.SetKeyName(6, "find_file.png");
            // 
            // barButtonCut
            // 
            this.barButtonCut.AccessibleDescription = null;
            this.barButtonCut.AccessibleName = null;
            resources.ApplyResources(this.barButtonCut, "barButtonCut");
            this.barButtonCut.Id = 0;
            this.barButtonCut.ImageIndex = 1;
            this.barButtonCut.Name = "barButtonCut";
            this.barButtonCut.ShortcutKeyDisplayString = "Ctrl+X";
            this.barButtonCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCut_ItemClick);
            // 
            // barButtonCopy
            // 
            this.barButtonCopy.AccessibleDescription = null;
            this.barButtonCopy.AccessibleName = null;
            resources.ApplyResources(this.barButtonCopy, "barButtonCopy");
            this.barButtonCopy.Id = 1;
            this.barButtonCopy.ImageIndex = 0;
            this.barButtonCopy.Name = "barButtonCopy";
            this.barButtonCopy.ShortcutKeyDisplayString = "Ctrl+С";
            this.barButtonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCopy_ItemClick);
            // 
            // barButtonPaste
            // 
            this.barButtonPaste.AccessibleDescription = null;
            this.barButtonPaste.AccessibleName = null;
            resources.ApplyResources(this.barButtonPaste, "barButtonPaste");
            this.barButtonPaste.Id = 2;
            this.barButtonPaste.ImageIndex = 2;
            this.barButtonPaste.Name = "barButtonPaste";
            this.barButtonPaste.ShortcutKeyDisplayString = "Ctrl+P";
            this.barButtonPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPaste_ItemClick);
            // 
            // barButtonSelectAll
            // 
            this.barButtonSelectAll.AccessibleDescription = null;
            this.barButtonSelectAll.AccessibleName = null;
            resources.ApplyResources(this.barButtonSelectAll, "barButtonSelectAll");
            this.barButtonSelectAll.Id = 3;
            this.barButtonSelectAll.Name = "barButtonSelectAll";
            this.barButtonSelectAll.ShortcutKeyDisplayString = "Ctrl+A";
            this.barButtonSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSelectAll_ItemClick);
            // 
            // barButtonShowSpecial
            // 
            this.barButtonShowSpecial.AccessibleDescription = null;
            this.barButtonShowSpecial.AccessibleName = null;
            this.barButtonShowSpecial.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonShowSpecial, "barButtonShowSpecial");
            this.barButtonShowSpecial.Id = 4;
            this.barButtonShowSpecial.Name = "barButtonShowSpecial";
            this.barButtonShowSpecial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowSpecial_ItemClick);
            // 
            // barButtonShowLineNumbers
            // 
            this.barButtonShowLineNumbers.AccessibleDescription = null;
            this.barButtonShowLineNumbers.AccessibleName = null;
            this.barButtonShowLineNumbers.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonShowLineNumbers, "barButtonShowLineNumbers");
            this.barButtonShowLineNumbers.Id = 5;
            this.barButtonShowLineNumbers.Name = "barButtonShowLineNumbers";
            this.barButtonShowLineNumbers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowLineNumbers_ItemClick);
            // 
            // barButtonFind
            // 
            this.barButtonFind.AccessibleDescription = null;
            this.barButtonFind.AccessibleName = null;
            resources.ApplyResources(this.barButtonFind, "barButtonFind");
            this.barButtonFind.Id = 7;
            this.barButtonFind.ImageIndex = 3;
            this.barButtonFind.Name = "barButtonFind";
            this.barButtonFind.ShortcutKeyDisplayString = "Ctrl+F";
            this.barButtonFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFind_ItemClick);
            // 
            // barButtonFindReplace
            // 
            this.barButtonFindReplace.AccessibleDescription = null;
            this.barButtonFindReplace.AccessibleName = null;
            resources.ApplyResources(this.barButtonFindReplace, "barButtonFindReplace");
            this.barButtonFindReplace.Id = 8;
            this.barButtonFindReplace.ImageIndex = 4;
            this.barButtonFindReplace.Name = "barButtonFindReplace";
            this.barButtonFindReplace.ShortcutKeyDisplayString = "Ctrl+H";
            this.barButtonFindReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindReplace_ItemClick);
            // 
            // barButtonFindNext
            // 
            this.barButtonFindNext.AccessibleDescription = null;
            this.barButtonFindNext.AccessibleName = null;
            resources.ApplyResources(this.barButtonFindNext, "barButtonFindNext");
            this.barButtonFindNext.Id = 9;
            this.barButtonFindNext.ImageIndex = 5;
            this.barButtonFindNext.Name = "barButtonFindNext";
            this.barButtonFindNext.ShortcutKeyDisplayString = "F3";
            this.barButtonFindNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindNext_ItemClick);
            // 
            // barSubItemView
            // 
            this.barSubItemView.AccessibleDescription = null;
            this.barSubItemView.AccessibleName = null;
            resources.ApplyResources(this.barSubItemView, "barSubItemView");
            this.barSubItemView.Id = 10;
            this.barSubItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonShowLineNumbers),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonShowSpecial),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonHighlightCurrentLine)});
            this.barSubItemView.Name = "barSubItemView";
            // 
            // barButtonHighlightCurrentLine
            // 
            this.barButtonHighlightCurrentLine.AccessibleDescription = null;
            this.barButtonHighlightCurrentLine.AccessibleName = null;
            this.barButtonHighlightCurrentLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonHighlightCurrentLine, "barButtonHighlightCurrentLine");
            this.barButtonHighlightCurrentLine.Id = 11;
            this.barButtonHighlightCurrentLine.Name = "barButtonHighlightCurrentLine";
            this.barButtonHighlightCurrentLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonHighlightCurrentLine_ItemClick);
            // 
            // barButtonFindMember
            // 
            this.barButtonFindMember.AccessibleDescription = null;
            this.barButtonFindMember.AccessibleName = null;
            resources.ApplyResources(this.barButtonFindMember, "barButtonFindMember");
            this.barButtonFindMember.Id = 12;
            this.barButtonFindMember.ImageIndex = 6;
            this.barButtonFindMember.Name = "barButtonFindMember";
            this.barButtonFindMember.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindMember_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFind, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFindReplace),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFindNext),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFindMember, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemView, true)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Popup += new System.EventHandler(this.popupMenu_BeforePopup);
            // 
            // TextViewControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.synEditorControl);
            this.Font = null;
            this.Name = "TextViewControl";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Decides whether a right click shows this control's own popup menu or raises
		/// ContextMenuPopup for the host.
		/// </summary>
		private bool useInternalContextMenu = true;

		public TextViewControl()
		{
			InitializeComponent();
			// Setup that hooks events and builds properties is skipped when DesignMode reports
			// true.
			if(!DesignMode)
			{
				initialize();
			}
		}

		/// <summary>
		/// Properties come from the virtual GetInternalProperties, so a subclass can supply its own
		/// type, and both property and document changes are relayed as this control's events.
		/// </summary>
		private void initialize()
		{
			properties = GetInternalProperties();
			properties.Changed += delegate
			{
				changePropertiesHandler();
			};
            synEditorControl.Dock = DockStyle.Fill;
            this.syntaxDocument.ModifiedChanged += delegate
            {
                fireModifiedChanged();
            };        
		}

		protected SynEditorAdapter SynEditorAdapter
		{
			get
			{
				// Created on first use and then reused, so every caller shares one adapter over
				// the same editor.
				return synEditorAdapter ?? (synEditorAdapter = new SynEditorAdapter(synEditorControl));
			}
		}

		protected ICustomView Holder
		{
			get
			{
				return holder;
			}
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
		}

		public FileInfo FileInfo
		{
			get
			{
				return fileInfo;
			}
		}

		/// <summary>
		/// Builds the FileInfo at once; its Extension is later used to choose the syntax and to
		/// fill the save dialog.
		/// </summary>
		public virtual void SetFileName(string fileName)
		{
			this.fileName = fileName;
			fileInfo = new FileInfo(this.fileName);
		}

		public virtual void SetHolder(ICustomView holder)
		{
			this.holder = holder;
		}

		public virtual void SetParams(IParams editorParams)
		{
			this.SynEditorAdapter.SetParams(editorParams);
		}

		public void SetDefaultSyntax(SyntaxLanguage syntaxLanguage)
		{
			defaultSyntax = syntaxLanguage;
		}

		public bool SaveDialogForced
		{
			get
			{
				return saveDialogForced;
			}
			set
			{
				saveDialogForced = value;
			}
		}

		public bool UseInternalContextMenu
		{
			get
			{
				return useInternalContextMenu;
			}
			set
			{
				useInternalContextMenu = value;
			}
		}

		protected Props.CustomProperties InternalProperties
		{
			get
			{
				return properties;
			}
		}

		/// <summary>
		/// Runs from the constructor, so an override executes before the derived constructor body
		/// has run.
		/// </summary>
		protected virtual Props.CustomProperties GetInternalProperties()
		{
			return new Props.TextViewControlProperties();
		}
	
		public Props.CustomProperties PropertiesAdapter
		{
			get
			{
				return InternalProperties;
			}
		}

		/// <summary>
		/// Reads and writes the editor document's text rather than the control's own caption text.
		/// </summary>
		public string Text
		{
			get
			{
				return synEditorControl.Document.Text;
			}
            set
            {
                synEditorControl.Document.Text = value;
            }
		}

        protected Common.SynEdit.SynEditorControl SynEditor
        {
            get
            {
                return synEditorControl;
            }
        }

		public void ClearText()
		{
            synEditorControl.Document.Clear();
		}

		/// <summary>
		/// SetFileName must already have run when the default syntax is NoSyntax, because the
		/// syntax is then taken from FileInfo.
		/// </summary>
		public virtual void Open()
		{
			loadControls();
		}

		public virtual void Close()
		{
		}

		public virtual void Save()
		{
			SaveToFile();
		}

		/// <summary>
		/// Command kinds not listed here are ignored; Undo, Redo and GoToLine go straight to the
		/// editor without a Handle method.
		/// </summary>
		public virtual void ProcessCommand(Command command)
		{
			switch(command.Kind)
			{
				case CommandKind.Cut:
					HandleCut();
					break;
				case CommandKind.Copy:
					HandleCopy();
					break;
				case CommandKind.Paste:
					HandlePaste();
					break;
				case CommandKind.Undo:
					synEditorControl.Undo();
					break;
				case CommandKind.Redo:
					synEditorControl.Redo();
					break;
				case CommandKind.SelectAll:
					HandleSelectAll();
					break;
				case CommandKind.Save:
					HandleSaveCommand();
					break;
				case CommandKind.SaveAs:
					SaveAs();
					break;
				case CommandKind.Find:
					HandleFind();
					break;
                case CommandKind.FindReplace:
                    HandleFindReplace();
					break;
				case CommandKind.FindNext:
                    HandleFindNext();
					break;
				case CommandKind.GoToLine:
                    synEditorControl.ShowGotoLine();
					break;
			}
		}

		protected void HandleCut()
		{
            synEditorControl.Cut();
		}

		protected void HandleCopy()
		{
            synEditorControl.Copy();
		}

		protected void HandlePaste()
		{
            synEditorControl.Paste();
		}

		protected void HandleSelectAll()
		{
            synEditorControl.SelectAll();
		}

        protected void HandleFind()
        {
            synEditorControl.ShowFind();
        }

        protected void HandleFindReplace()
        {
            synEditorControl.ShowReplace();
        }

		protected void HandleFindNext()
		{
            synEditorControl.FindNext();
		}

        /// <summary>
        /// Broadcasts the selected text as a find-member command, and does nothing when there is no
        /// valid selection.
        /// </summary>
        protected void HandleFindMember()
        {
            if (SynEditor.Selection.IsValid)
            {
                Dispatcher.ProcessBroadcast(new CommandFindMember(SynEditor.Selection.Text));
            }
        }

		/// <summary>
		/// Backed by the document flag, whose ModifiedChanged event, hooked in initialize, feeds
		/// this control's ModifiedChanged.
		/// </summary>
		public bool Modified
		{
			get
			{
                return synEditorControl.Document.Modified;
			}
			set
			{
                synEditorControl.Document.Modified = value;
			}
		}

		/// <summary>
		/// The syntax is brought up to date first, so PropertiesChanged listeners see the editor
		/// already using the new language.
		/// </summary>
		private void changePropertiesHandler()
		{
			OnPropertiesChanged();
			firePropertiesChanged();
		}

		/// <summary>
		/// Only a changed language triggers a reload; for example, switching Text to XML reloads
		/// the syntax, while editing another property with the language still Text does nothing.
		/// </summary>
		protected virtual void OnPropertiesChanged()
		{
            if (properties is Props.ITextViewProperties)
            {
                if (currSyntaxLanguage != ((Props.ITextViewProperties)properties).SyntaxLanguage)
                {
                    setSyntax();
                }
            }
		}

		private void loadControls()
		{
			prepareLoadControls();
            setSyntax();
		}

		/// <summary>
		/// A default syntax other than NoSyntax wins over the file extension; otherwise the
		/// extension decides.
		/// </summary>
		private void prepareLoadControls()
		{
			if(properties is Props.ITextViewProperties)
			{
				if(defaultSyntax == SyntaxLanguage.NoSyntax)
				{
					((Props.ITextViewProperties)properties).SetSyntax(getSyntaxByFileExt());
				}
				else
				{
					((Props.ITextViewProperties)properties).SetSyntax(defaultSyntax);
				}
			}
		}

		private void setSyntax()
		{
            if (properties is Props.ITextViewProperties)
            {
                Common.SynEdit.Syntax.SynEditorSyntaxLoader.SetSyntax(synEditorControl,
                    ((Props.ITextViewProperties)properties).SyntaxLanguage);
                currSyntaxLanguage = ((Props.ITextViewProperties)properties).SyntaxLanguage;
            }
		}

		/// <summary>
		/// Matching ignores case, so "Report.XML" gives ".xml" and XML; an unknown extension such
		/// as ".txt", or none at all (empty string), falls to Text.
		/// </summary>
		private SyntaxLanguage getSyntaxByFileExt()
		{
			switch(FileInfo.Extension.ToLower())
			{
				case ".cbr":
					return SyntaxLanguage.CBR;
				case ".adi":
					return SyntaxLanguage.ADIF;
				case ".edi":
					return SyntaxLanguage.EDIFACT;
				case ".xml":
					return SyntaxLanguage.XML;
				case ".cs":
					return SyntaxLanguage.CSharp;
				case ".vb":
					return SyntaxLanguage.VBNET;
				case ".htm":
					return SyntaxLanguage.HTML;
				case ".html":
					return SyntaxLanguage.HTML;
				default:
					return SyntaxLanguage.Text;
			}
		}

		/// <summary>
		/// Overwrites the whole file rather than appending, writes UTF-8 with a byte order mark,
		/// and then clears the modified flag.
		/// </summary>
		protected virtual void SaveToFile()
		{
			var sw = new StreamWriter(FileName, false, Encoding.UTF8);
            sw.Write(synEditorControl.Document.Text);
			sw.Close();
			Modified = false;
		}

		/// <summary>
		/// The filter is formatted with the current extension; on OK the new name is stored before
		/// writing so SaveToFile uses the chosen path, and on cancel nothing changes.
		/// </summary>
		public void SaveAs()
		{
			var sfd = new SaveFileDialog();
			sfd.DefaultExt = FileInfo.Extension;
			sfd.FileName = FileName;
			sfd.Filter = String.Format(Properties.Resources.CustomFileView_SaveDlg_Filter, FileInfo.Extension);
			sfd.Title = Properties.Resources.CustomFileView_SaveDlg_Title;
			if(sfd.ShowDialog() == DialogResult.OK)
			{
				SetFileName(sfd.FileName);
				SaveToFile();
			}
		}

		/// <summary>
		/// An unmodified document is not saved at all, even when the dialog is forced.
		/// </summary>
		protected virtual void HandleSaveCommand()
		{
			if(Modified)
			{
				if(!saveDialogForced)
				{
					SaveToFile();
				}
				else
				{
					SaveAs();
				}
			}
		}

		/// <summary>
		/// Each event is raised with this control as sender and null arguments.
		/// </summary>
		public event EventHandler ModifiedChanged;
		private void fireModifiedChanged()
		{
			if(ModifiedChanged != null)
			{
				ModifiedChanged(this, null);
			}
		}

		public event EventHandler PropertiesChanged;
		private void firePropertiesChanged()
		{
			if(PropertiesChanged != null)
			{
				PropertiesChanged(this, null);
			}
		}

		public event EventHandler ContextMenuPopup;
		private void fireContextMenuPopup()
		{
			if(ContextMenuPopup != null)
			{
				ContextMenuPopup(this, null);
			}
		}

		/// <summary>
		/// The standard strip is always cancelled, so it never appears; instead either the
		/// DevExpress popup opens at the mouse position or the host is told to show its own menu.
		/// </summary>
		private void dummyContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			if(UseInternalContextMenu)
			{
                popupMenu.ShowPopup(Control.MousePosition);
			}
			else
			{
				fireContextMenuPopup();
			}
		}

        /// <summary>
        /// Check states are read back from the adapter on every opening, so the menu reflects
        /// settings changed elsewhere, and Find Member is enabled only with a valid selection.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, EventArgs e)
        {
            barButtonShowSpecial.Down = SynEditorAdapter.ShowSpecial;
            barButtonShowLineNumbers.Down = SynEditorAdapter.ShowLineNumbers;
            barButtonHighlightCurrentLine.Down = SynEditorAdapter.HighlightCurrentLine;
            barButtonFindMember.Enabled = SynEditor.Selection.IsValid;
        }

        /// <summary>
        /// Copies the check button's state into the adapter; the two sibling handlers below do the
        /// same for line numbers and current-line highlighting.
        /// </summary>
        private void barButtonShowSpecial_ItemClick(object sender, ItemClickEventArgs e)
        {
            SynEditorAdapter.ShowSpecial = barButtonShowSpecial.Down;
        }

        private void barButtonShowLineNumbers_ItemClick(object sender, ItemClickEventArgs e)
        {
            SynEditorAdapter.ShowLineNumbers = barButtonShowLineNumbers.Down;
        }

        private void barButtonHighlightCurrentLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            SynEditorAdapter.HighlightCurrentLine = barButtonHighlightCurrentLine.Down;
        }

        /// <summary>
        /// Menu clicks call the same Handle methods as ProcessCommand, so both paths behave alike.
        /// </summary>
        private void barButtonCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandleCut();
        }

        private void barButtonCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandleCopy();
        }

        private void barButtonPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandlePaste();
        }

        private void barButtonSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandleSelectAll();
        }

        private void barButtonFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandleFind();
        }

        private void barButtonFindReplace_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandleFindReplace();
        }

        private void barButtonFindNext_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandleFindNext();
        }

        private void barButtonFindMember_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandleFindMember();
        }
	}
}
