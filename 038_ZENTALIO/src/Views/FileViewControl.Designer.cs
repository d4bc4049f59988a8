using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Common.SynEdit;
using Common.XForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZENTALIO.Actions;
using ZENTALIO.Commands;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.DXCC;
using ZENTALIO.Core.Refbook.P150C;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Refbook.WAE;
using ZENTALIO.Properties;
using ZENTALIO.Props;
using ZENTALIO.Recents;

namespace ZENTALIO.Views
{
    public partial class FileViewControl
    {
        private IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private BarButtonItem barButtonShowSpecial;
        private BarButtonItem barButtonCut;
        private PopupMenu popupMenu;
        private DevExpress.Utils.ImageCollection imageCollection;
        private BarButtonItem barButtonCopy;
        private BarButtonItem barButtonPaste;
        private BarListItem barListItemEncoding;
        private BarSubItem barSubItemEncoding;
        private BarButtonItem barButtonShowLineNumbers;
        private BarButtonItem barButtonSelectAll;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;

        private BarDockControl barDockControlTop;

        private BarButtonItem barButtonFind;
        private BarButtonItem barButtonFindReplace;
        private BarButtonItem barButtonFindNext;
        private BarButtonItem barButtonGoToQSO;
        private BarSubItem barSubItemView;
        private BarButtonItem barButtonHighlightCurrentLine;
        private BarButtonItem barButtonQSOStatistics;
        private BarButtonItem barButtonShowChars;
        private BarButtonItem barButtonFindMember;
        private BarButtonItem barButtonSortQSOByTime;
        private BarSubItem barSubItemAction;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (FileViewControl));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonShowSpecial = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barListItemEncoding = new DevExpress.XtraBars.BarListItem();
            this.barSubItemEncoding = new DevExpress.XtraBars.BarSubItem();
            this.barButtonShowLineNumbers = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFind = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFindReplace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFindNext = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGoToQSO = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemView = new DevExpress.XtraBars.BarSubItem();
            this.barButtonHighlightCurrentLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonQSOStatistics = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonShowChars = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFindMember = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSortQSOByTime = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemAction = new DevExpress.XtraBars.BarSubItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize) (this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
                                               {
                                                   this.barButtonShowSpecial, this.barButtonCut, this.barButtonCopy,
                                                   this.barButtonPaste, this.barListItemEncoding,
                                                   this.barSubItemEncoding, this.barButtonShowLineNumbers,
                                                   this.barButtonSelectAll, this.barButtonFind, this.barButtonFindReplace,
                                                   this.barButtonFindNext, this.barButtonGoToQSO, this.barSubItemView,
                                                   this.barButtonHighlightCurrentLine, this.barButtonQSOStatistics,
                                                   this.barButtonShowChars, this.barButtonFindMember,
                                                   this.barButtonSortQSOByTime, this.barSubItemAction
                                               });
            this.barManager.MaxItemId = 20;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer) (resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(3, "find.png");
            this.imageCollection.Images.SetKeyName(4, "find_replace.png");
            this.imageCollection.Images.SetKeyName(5, "find_next.png");
            this.imageCollection.Images.SetKeyName(6, "gotoline.png");
            this.imageCollection.Images.SetKeyName(7, "stat.png");
            this.imageCollection.Images.SetKeyName(8, "ab.png");
            this.imageCollection.Images.SetKeyName(9, "find_file.png");
            this.imageCollection.Images.SetKeyName(10, "sort2.png");
            // 
            // barButtonShowSpecial
            // 
            this.barButtonShowSpecial.AccessibleDescription = null;
            this.barButtonShowSpecial.AccessibleName = null;
            this.barButtonShowSpecial.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonShowSpecial, "barButtonShowSpecial");
            this.barButtonShowSpecial.Id = 0;
            this.barButtonShowSpecial.Name = "barButtonShowSpecial";
            this.barButtonShowSpecial.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowSpecial_ItemClick);
            // 
            // barButtonCut
            // 
            this.barButtonCut.AccessibleDescription = null;
            this.barButtonCut.AccessibleName = null;
            resources.ApplyResources(this.barButtonCut, "barButtonCut");
            this.barButtonCut.Id = 1;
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
            this.barButtonCopy.Id = 2;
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
            this.barButtonPaste.Id = 3;
            this.barButtonPaste.ImageIndex = 2;
            this.barButtonPaste.Name = "barButtonPaste";
            this.barButtonPaste.ShortcutKeyDisplayString = "Ctrl+P";
            this.barButtonPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPaste_ItemClick);
            // 
            // barListItemEncoding
            // 
            this.barListItemEncoding.AccessibleDescription = null;
            this.barListItemEncoding.AccessibleName = null;
            resources.ApplyResources(this.barListItemEncoding, "barListItemEncoding");
            this.barListItemEncoding.Id = 5;
            this.barListItemEncoding.Name = "barListItemEncoding";
            this.barListItemEncoding.ListItemClick +=
                new DevExpress.XtraBars.ListItemClickEventHandler(this.barListItemEncoding_ListItemClick);
            // 
            // barSubItemEncoding
            // 
            this.barSubItemEncoding.AccessibleDescription = null;
            this.barSubItemEncoding.AccessibleName = null;
            resources.ApplyResources(this.barSubItemEncoding, "barSubItemEncoding");
            this.barSubItemEncoding.Id = 6;
            this.barSubItemEncoding.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
                                                                  {
                                                                      new DevExpress.XtraBars.LinkPersistInfo(
                                                                          this.barListItemEncoding)
                                                                  });
            this.barSubItemEncoding.Name = "barSubItemEncoding";
            // 
            // barButtonShowLineNumbers
            // 
            this.barButtonShowLineNumbers.AccessibleDescription = null;
            this.barButtonShowLineNumbers.AccessibleName = null;
            this.barButtonShowLineNumbers.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonShowLineNumbers, "barButtonShowLineNumbers");
            this.barButtonShowLineNumbers.Id = 7;
            this.barButtonShowLineNumbers.Name = "barButtonShowLineNumbers";
            this.barButtonShowLineNumbers.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowLineNumbers_ItemClick);
            // 
            // barButtonSelectAll
            // 
            this.barButtonSelectAll.AccessibleDescription = null;
            this.barButtonSelectAll.AccessibleName = null;
            resources.ApplyResources(this.barButtonSelectAll, "barButtonSelectAll");
            this.barButtonSelectAll.Id = 8;
            this.barButtonSelectAll.Name = "barButtonSelectAll";
            this.barButtonSelectAll.ShortcutKeyDisplayString = "Ctrl+A";
            this.barButtonSelectAll.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSelectAll_ItemClick);
            // 
            // barButtonFind
            // 
            this.barButtonFind.AccessibleDescription = null;
            this.barButtonFind.AccessibleName = null;
            resources.ApplyResources(this.barButtonFind, "barButtonFind");
            this.barButtonFind.Id = 9;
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
            this.barButtonFindReplace.Id = 10;
            this.barButtonFindReplace.ImageIndex = 4;
            this.barButtonFindReplace.Name = "barButtonFindReplace";
            this.barButtonFindReplace.ShortcutKeyDisplayString = "Ctrl+H";
            this.barButtonFindReplace.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindReplace_ItemClick);
            // 
            // barButtonFindNext
            // 
            this.barButtonFindNext.AccessibleDescription = null;
            this.barButtonFindNext.AccessibleName = null;
            resources.ApplyResources(this.barButtonFindNext, "barButtonFindNext");
            this.barButtonFindNext.Id = 11;
            this.barButtonFindNext.ImageIndex = 5;
            this.barButtonFindNext.Name = "barButtonFindNext";
            this.barButtonFindNext.ShortcutKeyDisplayString = "F3";
            this.barButtonFindNext.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindNext_ItemClick);
            // 
            // barButtonGoToQSO
            // 
            this.barButtonGoToQSO.AccessibleDescription = null;
            this.barButtonGoToQSO.AccessibleName = null;
            resources.ApplyResources(this.barButtonGoToQSO, "barButtonGoToQSO");
            this.barButtonGoToQSO.Id = 12;
            this.barButtonGoToQSO.ImageIndex = 6;
            this.barButtonGoToQSO.Name = "barButtonGoToQSO";
            this.barButtonGoToQSO.ItemClick += new ItemClickEventHandler(this.barButtonGoToQSO_ItemClick);
            // 
            // barSubItemView
            // 
            this.barSubItemView.AccessibleDescription = null;
            this.barSubItemView.AccessibleName = null;
            resources.ApplyResources(this.barSubItemView, "barSubItemView");
            this.barSubItemView.Id = 13;
            this.barSubItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
                                                              {
                                                                  new DevExpress.XtraBars.LinkPersistInfo(
                                                                      this.barButtonShowLineNumbers),
                                                                  new DevExpress.XtraBars.LinkPersistInfo(
                                                                      this.barButtonShowSpecial),
                                                                  new DevExpress.XtraBars.LinkPersistInfo(
                                                                      this.barButtonHighlightCurrentLine)
                                                              });
            this.barSubItemView.Name = "barSubItemView";
            // 
            // barButtonHighlightCurrentLine
            // 
            this.barButtonHighlightCurrentLine.AccessibleDescription = null;
            this.barButtonHighlightCurrentLine.AccessibleName = null;
            this.barButtonHighlightCurrentLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonHighlightCurrentLine, "barButtonHighlightCurrentLine");
            this.barButtonHighlightCurrentLine.Id = 14;
            this.barButtonHighlightCurrentLine.Name = "barButtonHighlightCurrentLine";
            this.barButtonHighlightCurrentLine.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonHighlightCurrentLine_ItemClick);
            // 
            // barButtonQSOStatistics
            // 
            this.barButtonQSOStatistics.AccessibleDescription = null;
            this.barButtonQSOStatistics.AccessibleName = null;
            resources.ApplyResources(this.barButtonQSOStatistics, "barButtonQSOStatistics");
            this.barButtonQSOStatistics.Id = 15;
            this.barButtonQSOStatistics.ImageIndex = 7;
            this.barButtonQSOStatistics.Name = "barButtonQSOStatistics";
            this.barButtonQSOStatistics.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonQSOStatistics_ItemClick);
            // 
            // barButtonShowChars
            // 
            this.barButtonShowChars.AccessibleDescription = null;
            this.barButtonShowChars.AccessibleName = null;
            resources.ApplyResources(this.barButtonShowChars, "barButtonShowChars");
            this.barButtonShowChars.Id = 16;
            this.barButtonShowChars.ImageIndex = 8;
            this.barButtonShowChars.Name = "barButtonShowChars";
            this.barButtonShowChars.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowChars_ItemClick);
            // 
            // barButtonFindMember
            // 
            this.barButtonFindMember.AccessibleDescription = null;
            this.barButtonFindMember.AccessibleName = null;
            resources.ApplyResources(this.barButtonFindMember, "barButtonFindMember");
            this.barButtonFindMember.Id = 17;
            this.barButtonFindMember.ImageIndex = 9;
            this.barButtonFindMember.Name = "barButtonFindMember";
            this.barButtonFindMember.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindMember_ItemClick);
            // 
            // barButtonSortQSOByTime
            // 
            this.barButtonSortQSOByTime.AccessibleDescription = null;
            this.barButtonSortQSOByTime.AccessibleName = null;
            resources.ApplyResources(this.barButtonSortQSOByTime, "barButtonSortQSOByTime");
            this.barButtonSortQSOByTime.Id = 18;
            this.barButtonSortQSOByTime.ImageIndex = 10;
            this.barButtonSortQSOByTime.Name = "barButtonSortQSOByTime";
            this.barButtonSortQSOByTime.ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSortQSOByTime_ItemClick);
            // 
            // barSubItemAction
            // 
            this.barSubItemAction.AccessibleDescription = null;
            this.barSubItemAction.AccessibleName = null;
            resources.ApplyResources(this.barSubItemAction, "barSubItemAction");
            this.barSubItemAction.Id = 19;
            this.barSubItemAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
                                                                {
                                                                    new DevExpress.XtraBars.LinkPersistInfo(
                                                                        this.barButtonGoToQSO),
                                                                    new DevExpress.XtraBars.LinkPersistInfo(
                                                                        this.barButtonQSOStatistics),
                                                                    new DevExpress.XtraBars.LinkPersistInfo(
                                                                        this.barButtonSortQSOByTime, true)
                                                                });
            this.barSubItemAction.Name = "barSubItemAction";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Font = null;
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
                                                         {
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonCut),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonCopy),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonPaste),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonFind, true),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonFindReplace),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonFindNext),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonSelectAll, true),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonShowChars, true),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barSubItemView, true),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barSubItemEncoding),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barSubItemAction),
                                                             new DevExpress.XtraBars.LinkPersistInfo(
                                                                 this.barButtonFindMember, true)
                                                         });
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.BeforePopup +=
                new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
            // 
            // FileViewControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = null;
            this.Name = "FileViewControl";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            ((System.ComponentModel.ISupportInitialize) (this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.popupMenu)).EndInit();
            this.ResumeLayout(false);
        }
    }

    public partial class FileViewControl : TextViewControl
    {
        private readonly Recent<string> recentEncodings = new Recent<string>("RecentEncodings", 5);
        private int currCodePage;
        private string defaultEncoding = string.Empty;
        private ActionController actions;

        public FileViewControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                initialize();
                initializeActions();
            }
        }

        private void initialize()
        {
            UseInternalContextMenu = false;
            ContextMenuPopup += (c, e) =>
                                    {
                                        handleContextMenuPopup();
                                    };
        }

        private void initializeActions()
        {
            actions = new ActionController();
            actions.Register(ZENTALIO.Actions.Action.Create(ActionEnum.GoToQSO, barButtonGoToQSO));
            actions.Register(ZENTALIO.Actions.Action.Create(ActionEnum.QSOStatistics, barButtonQSOStatistics));
            actions.Register(ZENTALIO.Actions.Action.Create(ActionEnum.SortQSOByTime, barButtonSortQSOByTime));
        }

        protected override CustomProperties GetInternalProperties()
        {
            return new FileViewControlProperties();
        }

        public FileViewControlProperties Properties
        {
            get { return (FileViewControlProperties) InternalProperties; }
        }

        public override void SetFileName(string fileName)
        {
            base.SetFileName(fileName);
            Properties.SetFile(fileName);
        }

        public void SetDefaultEncoding(string encoding)
        {
            defaultEncoding = encoding;
        }

        public override void Open()
        {
            base.Open();
            loadControls();
        }

        public override void Close()
        {
            recentEncodings.Save();
            base.Close();
        }

        private void loadEncodings()
        {
            recentEncodings.Load();
            if (recentEncodings.Count == 0)
            {
                recentEncodings.Insert("windows-1251");
                recentEncodings.Insert("cp866");
            }
        }

        public void ReloadFile()
        {
            loadFromFile();
        }

        public void GotoLine(int lineNumber)
        {
            SynEditor.GotoLine(lineNumber);
        }

        private void prepareLoadControls()
        {
            string encoding;
            if (string.IsNullOrEmpty(defaultEncoding))
            {
                encoding = getEncodingByFileExt();
            }
            else
            {
                encoding = defaultEncoding;
            }
            if (!string.IsNullOrEmpty(encoding))
            {
                Properties.SetEncoding(encoding);
            }
        }

        private void loadControls()
        {
            prepareLoadControls();
            loadFromFile();
            loadEncodings();
            currCodePage = Properties.Encoding.CodePage;
        }

        private void loadFromFile()
        {
            var sr =
                new System.IO.StreamReader(FileName,
                                           System.Text.Encoding.GetEncoding(Properties.Encoding.CodePage));
            ClearText();
            Text = sr.ReadToEnd();
            sr.Close();
            Modified = false;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (currCodePage != Properties.Encoding.CodePage)
            {
                loadFromFile();
                currCodePage = Properties.Encoding.CodePage;
                recentEncodings.Insert(Properties.Encoding.Encoding);
            }
        }

        private string getEncodingByFileExt()
        {
            if (FileInfo.Extension.ToLower().Equals(".xml"))
            {
                return System.Text.Encoding.UTF8.BodyName;
            }
            return string.Empty;
        }

        protected override void SaveToFile()
        {
            var sw =
                new System.IO.StreamWriter(FileName, false,
                                           System.Text.Encoding.GetEncoding(Properties.Encoding.CodePage));
            sw.Write(Text);
            sw.Close();
            Modified = false;
        }

        protected override void HandleSaveCommand()
        {
            base.HandleSaveCommand();
            if (FileName.Equals(DXCC.FileName))
            {
                DXCC.Invalidate();
            }
            else if (FileName.Equals(P150C.FileName))
            {
                P150C.Invalidate();
            }
            else if (FileName.Equals(CTY.FileName))
            {
                CTY.Invalidate();
            }
            else if (FileName.Equals(Core.Refbook.RussiaRegion.Region.FileName))
            {
                Core.Refbook.RussiaRegion.Region.Invalidate();
            }
            else if (FileName.Equals(WAE.FileName))
            {
                WAE.Invalidate();
            }
        }

        private void handleContextMenuPopup()
        {
            popupMenu.ShowPopup(Control.MousePosition);
        }

        #region PopupMenu eventHandlers

        private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            barButtonShowSpecial.Down = SynEditorAdapter.ShowSpecial;
            barButtonShowLineNumbers.Down = SynEditorAdapter.ShowLineNumbers;
            barButtonHighlightCurrentLine.Down = SynEditorAdapter.HighlightCurrentLine;
            barButtonFindMember.Enabled = SynEditor.Selection.IsValid;
            createEncodings();
            actions.SetEnabled(FileViewActionScenario.GetActionState(Holder));
        }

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

        private void barButtonGoToQSO_ItemClick(object sender, ItemClickEventArgs e)
        {
            var form = new GoToQSOForm();
            if (form.Execute())
            {
                if (form.SelectedNumber > 0)
                {
                    Dispatcher.Process(new CommandGoToQSO(form.SelectedNumber));
                }
            }
        }

        private void barButtonQSOStatistics_ItemClick(object sender, ItemClickEventArgs e)
        {
            Dispatcher.Process(Command.GetCommand(CommandKind.QSOStatistics));
        }

        private void barButtonSortQSOByTime_ItemClick(object sender, ItemClickEventArgs e)
        {
            Dispatcher.Process(Command.GetCommand(CommandKind.SortQSOByTime));
        }

        private void createEncodings()
        {
            barListItemEncoding.Strings.Clear();
            foreach (string encoding in recentEncodings)
            {
                barListItemEncoding.Strings.Add(encoding);
            }
        }

        private void barListItemEncoding_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            Properties.Encoding.Encoding = barListItemEncoding.Strings[e.Index];
            Dispatcher.Process(Command.GetCommand(CommandKind.InvalidateViewProperties));
        }

        private void barButtonShowChars_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SynEditor.Selection.IsValid)
            {
                var form = new ViewCharsForm();
                form.Value = SynEditor.Selection.Text;
                form.ExecuteDialog();
            }
            else
            {
                Forms.Dialog.WarningDlg(Resources.ViewChard_SelectText_Msg);
            }
        }

        private void barButtonFindMember_ItemClick(object sender, ItemClickEventArgs e)
        {
            HandleFindMember();
        }
        #endregion
    }
}
