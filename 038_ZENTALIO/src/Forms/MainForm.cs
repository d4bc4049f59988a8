/*
 * This is the main MDI window. It turns menu and toolbar clicks into Command objects and hands
 * them to the Dispatcher, either to the current processor through processCommand or to every
 * processor through processBroadcastCommand. The form also registers itself as an
 * ICommandProcessor, so the commands for opening files, refbooks, tournaments, items and reports
 * come back to it through ProcessCommand, along with license-change notices. InitializeForm sets
 * up the status and progress observers, registers with the Dispatcher, loads the recent-tournament
 * list and may start a background update check. FinalizeForm finalizes those observers and the
 * tree and properties controls, unregisters, and saves the list. updateActions recomputes which
 * buttons are enabled whenever the Dispatcher's processor changes or an MDI tab is added or
 * removed.
 */
namespace ZENTALIO.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;
    using System.ComponentModel;

    using Microsoft.Win32;

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraTabbedMdi;
    using DevExpress.XtraBars.Docking;

    using Common;
    using Common.XForms;
    using Common.Registry;
    using Common.Exceptions;

    using ZENTALIO.StatusBar;
    using ZENTALIO.ProgressBar;
    using ZENTALIO.Commands;
    using ZENTALIO.Views;
    using ZENTALIO.Recents;
    using ZENTALIO.EventLog;
    using ZENTALIO.Core.Refbook.RussiaRegion;
    using ZENTALIO.Core.Refbook.DXCC;
    using ZENTALIO.Core.Refbook.P150C;
    using ZENTALIO.Core.Refbook.WAE;
    using ZENTALIO.Core.Refbook.CTY;
    using ZENTALIO.Core.Storage;
    using ZENTALIO.Core.Project;
    using ZENTALIO.Forms.NewProjectWizard;
    using ZENTALIO.Classes;
    using ZENTALIO.Licensing;

    /// <summary>
    /// Главная форма приложения.
    /// </summary>
    public partial class MainForm : BaseForm, ICommandProcessor
    {
        /// <summary>
        /// Created in InitializeForm by getStatusObserver and bound to barStaticItem. It is
        /// finalized in FinalizeForm, so it is null before InitializeForm runs.
        /// </summary>
        private XStatusObserver statusObserver;
        /// <summary>
        /// Bound to the status-bar progress edit item. Its VisibilityChanged event drives whether
        /// the Cancel button is shown.
        /// </summary>
        private XProgressObserver progressObserver;

        /// <summary>
        /// Holds the file paths of recently opened tournaments. It is loaded in InitializeForm and
        /// saved in FinalizeForm. openTournamentHandler and the new-project wizard add to it, the
        /// recent popup reads it, and ClearRecentsForm edits this same instance.
        /// </summary>
        private Recent<string> recentProjects = new Recent<string>("RecentProjects");

        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm"/> class.
        /// </summary>
        public MainForm()
        {
            // Only the designer controls are built here. Observers, the Dispatcher and settings
            // are set up in the InitializeForm override.
            InitializeComponent();

        }

        /// <summary/>
        protected override void InitializeForm()
        {
            // The base initialization runs before any of this form's own setup.
            base.InitializeForm();

            // The updates button stays hidden unless the background check in
            // checkForUpdatesRunWorkerCompleted finds that an update is needed.
            this.barButtonUpdatesAvailable.Visibility = BarItemVisibility.Never; // сначала скрыть

            // The Dispatcher must be initialized before this form registers with it and before
            // updateActions queries it further down.
            Dispatcher.Initialize();

            // The status observer writes into barStaticItem, the spring-sized text item on the
            // status bar.
            this.statusObserver = this.getStatusObserver();
            this.statusObserver.Initialize();

            // getProgressObserver also subscribes progressObserverVisibilityChanged, so the Cancel
            // button follows the progress indicator from the start.
            this.progressObserver = this.getProgressObserver();
            this.progressObserver.Initialize();

            // The output-window and properties-window controls are initialized here. The
            // tournament tree is only opened later, on demand.
            this.eventLogObserver.Initialize();
            this.propertiesObserver.Initialize();

            // Registering makes this form a target for commands, including the open-file
            // broadcasts it sends to itself. This happens after the observers above are ready.
            Dispatcher.Register(this);

            // The debug submenu stays hidden at runtime, as the designer also sets it. The only
            // menu link to Set Window Size is therefore not shown.
            barSubItemDebug.Visibility = BarItemVisibility.Never;

            // Status.Clear is called here so the status area starts with no text.
            Status.Clear();

            // The list must be loaded before the recent-tournament popup first builds its items
            // from it.
            this.recentProjects.Load();

            // обновить текущую лицензию и начать мониторинг
            LicenseEngine.Initialize();

            // обновления
            if (Engine.Application.Settings.AutoCheckUpdates)
            {
                // The check runs on a BackgroundWorker, so startup is not blocked. Its only
                // visible effect is showing barButtonUpdatesAvailable.
                this.checkForUpdatesAsync();
            }

            // Whenever the Dispatcher switches to another command processor, the enabled state of
            // the command buttons is recomputed.
            Dispatcher.ProcessorChanged += delegate
            {
                // The enabled states depend on the new processor's answers to IsSupportCommand.
                this.updateActions();
            };

            // The initial enabled state is computed once, before any processor change or tab event
            // has happened.
            this.updateActions();
        }

        /// <summary/>
        protected override void FinalizeForm()
        {
            // Teardown runs in this order: the properties and tree observers, then unregistering,
            // then the log, status and progress observers, then saving the recent list, then the
            // base class.
            this.propertiesObserver.Finalization();

            this.tournamentObserver.Finalization();

            Dispatcher.Unregister(this);

            this.eventLogObserver.Finalization();

            this.statusObserver.Finalization();

            this.progressObserver.Finalization();

            // Any changes made through the recent popup, the wizard or ClearRecentsForm are
            // written out here.
            this.recentProjects.Save();

            base.FinalizeForm();
        }


        /// <summary>
        /// The same UpdateInfo instance is passed to the worker as its argument and comes back as
        /// the result. The network check runs off the UI thread, and only the completion handler
        /// touches controls.
        /// </summary>
        private void checkForUpdatesAsync()
        {
            var info = new UpdateInfo();
            BackgroundWorker wrk = new BackgroundWorker();

            // DoWork runs on a thread-pool thread.
            wrk.DoWork += this.checkForUpdatesDoWork;

            // With BackgroundWorker, RunWorkerCompleted is raised through the synchronization
            // context captured when RunWorkerAsync is called from the UI thread, so the handler
            // can change bar items.
            wrk.RunWorkerCompleted += this.checkForUpdatesRunWorkerCompleted;

            wrk.RunWorkerAsync(info);
        }


        /// <summary>
        /// The boolean returned by CheckForUpdates is ignored here. If the argument is not an
        /// UpdateInfo, Result stays null and the completion handler does nothing.
        /// </summary>
        private void checkForUpdatesDoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is UpdateInfo)
            {
                ((UpdateInfo)e.Argument).CheckForUpdates();

                // The same object is returned, now filled in by CheckForUpdates, for the
                // completion handler to test with NeedForUpdate.
                e.Result = e.Argument;
            }
        }


        private void checkForUpdatesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The button is shown only for an UpdateInfo that reports an update is needed.
            // Otherwise it keeps the Never visibility set in InitializeForm.
            if ((e.Result is UpdateInfo) && ((UpdateInfo)e.Result).NeedForUpdate())
            {
                this.barButtonUpdatesAvailable.Visibility = BarItemVisibility.Always;
            }
        }


        /// <summary>
        /// The status observer is bound to barStaticItem, which is where status text is written.
        /// </summary>
        private XStatusObserver getStatusObserver()
        {
            XStatusObserver ret = new XStatusObserver();
            ret.PlainStatusItem = this.barStaticItem;

            return ret;
        }

        /// <summary>
        /// The progress observer drives barItemProgressBar, the status-bar edit item that uses the
        /// repository progress bar.
        /// </summary>
        private XProgressObserver getProgressObserver()
        {
            XProgressObserver ret = new XProgressObserver();

            ret.EditItem = this.barItemProgressBar;

            ret.VisibilityChanged += this.progressObserverVisibilityChanged;

            return ret;
        }

        /// <summary>
        /// Если индикатор прогресса включается (есть опреация) - то отобразить кнопку отмены. 
        /// Если выключается, то скрываем эту кнопку.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void progressObserverVisibilityChanged(object sender, EventArgs e)
        {
            // A sender that is not an IProgressObserver, or one reporting Visible false, hides the
            // Cancel button. Cancel is therefore shown only while an operation is in progress.
            if ((sender is IProgressObserver) && ((IProgressObserver)sender).Visible)
            {
                this.barButtonCancel.Visibility = BarItemVisibility.Always;
            }
            else
            {
                this.barButtonCancel.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Считать настройки формы.
        /// </summary>
        /// <param name="key"></param>
        protected override void ReadSettings(IRegistryKey key)
        {
            // The base settings are read first, then this form's own keys.
            base.ReadSettings(key);

            // When the key is absent, the current Checked value is the default, which the designer
            // sets to true. So a first run shows the status bar.
            this.barCheckShowStatusBar.Checked = key.ReadBool("ShowStatusBar", this.barCheckShowStatusBar.Checked);
            // This restores the dock panel layout saved by WriteSettings under the same value
            // name.
            Common.XForms.Utils.ReadDockManagerLayout(this.dockManager, key, "DockManagerLayout");

            // The value just read is applied to the bar directly rather than waiting for the
            // CheckedChanged handler.
            this.showStatusBar();
        }

        /// <summary>
        /// Записать настройки формы.
        /// </summary>
        /// <param name="key"></param>
        protected override void WriteSettings(IRegistryKey key)
        {
            // The base settings are written first, mirroring the order used in ReadSettings.
            base.WriteSettings(key);

            // The checkbox state is saved because ReadSettings restores the bar's visibility from
            // it.
            key.WriteBool("ShowStatusBar", this.barCheckShowStatusBar.Checked);

            // The layout saved here is read back by ReadSettings under the same name.
            Common.XForms.Utils.WriteDockManagerLayout(this.dockManager, key, "DockManagerLayout");
        }

        private void barButtonExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing goes through OnClosing, where the tournament tree can veto it.
            this.Close();
        }

        private void barButtonAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            AboutForm.Execute();
        }

        private void barButtonHomePage_ItemClick(object sender, ItemClickEventArgs e)
        {
            Helper.OpenHomepage();
        }

        private void barButtonHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The argument is the help topic key that this.Help opens.
            this.Help("intro_about");
        }


        #region ICommandProcessor Members

        /// <summary>
        /// Определяет, поддерживает ли процессор данную команду.
        /// </summary>
        /// <param name="kind"></param>
        /// <returns></returns>
        public bool IsSupportCommand(CommandKind kind)
        {
            // ввиду того, что есть команды, которые могут быть отправлены (широковещательно), 
            // или конкретной форме, то здесь указано что всегда истино.
            return true;
        }

        /// <summary>
        /// Обработка команды.
        /// </summary>
        /// <param name="command"></param>
        public void ProcessCommand(Command command)
        {
            // Если это команда на открытие файла
            if (command is CommandOpenFile)
            {
                // The handler is chosen from OpenAs. A kind not listed in this switch is ignored.
                switch (((CommandOpenFile)command).OpenAs)
                {
                    case CommandOpenFileAsKind.Empty:
                        // Empty carries no file, so the open-file dialog is shown instead.
                        this.openHandler();
                        break;

                    case CommandOpenFileAsKind.File:
                        // File opens the path in a view through ViewFactory, without touching the
                        // tournament tree.
                        this.openFileHandler((CommandOpenFile)command);
                        break;

                    case CommandOpenFileAsKind.DXCC:
                        this.openDXCCHandler((CommandOpenFile)command);
                        break;

                    case CommandOpenFileAsKind.P150C:
                        this.openP150CHandler((CommandOpenFile)command);
                        break;

                    case CommandOpenFileAsKind.CTY:
                        this.openCTYHandler((CommandOpenFile)command);
                        break;

                    case CommandOpenFileAsKind.RussiaRegion:
                        this.openRussiaRegionHandler((CommandOpenFile)command);
                        break;

                    case CommandOpenFileAsKind.WAE:
                        this.openWAEHandler((CommandOpenFile)command);
                        break;

                    case CommandOpenFileAsKind.Tournament:
                        // Tournament loads the file into the tree and records it in the recent
                        // list.
                        this.openTournamentHandler((CommandOpenFile)command);
                        break;
                }
            }
            // Открыть айтем проекта соревнований
            else if (command is CommandOpenTournamentItem)
            {
                // The item comes straight from the command and is opened in a view through
                // ViewFactory.
                ITournamentItem item = ((CommandOpenTournamentItem)command).Item;

                this.openTournamentItemHandler(item);
            }
            // Команда открыть отчет
            else if (command is CommandOpenReport)
            {
                CommandOpenReport cmd = (CommandOpenReport)command;

                // The report command's Descriptor is passed on to ViewFactory.OpenReportView.
                this.openReportHandler(cmd);
            }
            // лицензия изменилась
            else if (command.Kind == CommandKind.LicenseChanged)
            {
                // Only the license-changed command kind refreshes the status-bar license
                // indicator. Other command kinds reach no branch and are ignored.
                this.showApplicationLicense();
            }
        }

        /// <summary>
        /// Отобразить в главном окне состояние лиценизии программы.
        /// </summary>
        private void showApplicationLicense()
        {
            // Valid hides the unregistered indicator. Expired shows it with the expired caption.
            // Any other status shows it with the empty-license caption.
            switch (LicenseEngine.GetApplicationLicenseStatus())
            {
                case ApplicationLicenseStatus.Valid:
                    this.barSubItemUnregistered.Visibility = BarItemVisibility.Never;
                    break;

                case ApplicationLicenseStatus.Expired:
                    this.barSubItemUnregistered.Visibility = BarItemVisibility.Always;
                    this.barSubItemUnregistered.Caption = ZENTALIO.Properties.Resources.MainForm_ApplicationLicenseExpired;
                    break;

                default:
                    this.barSubItemUnregistered.Visibility = BarItemVisibility.Always;
                    this.barSubItemUnregistered.Caption = ZENTALIO.Properties.Resources.MainForm_ApplicationLicenseEmpty;
                    break;
            }
        }

        #endregion

        /// <summary/>
        private void popupMenuRecentTournament_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The list is rebuilt every time the popup opens, in recentProjects enumeration order.
            // This keeps e.Index in barListItemRecent_ListItemClick aligned with the current list.
            this.barListItemRecent.Strings.Clear();

            foreach (string r in this.recentProjects)
            {
                this.barListItemRecent.Strings.Add(r);
            }
        }

        private void barListItemRecent_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            // e.Index points into the Strings collection that was just rebuilt by the popup.
            string fileName = this.barListItemRecent.Strings[e.Index];

            // An empty entry or a file that no longer exists raises a GuidedException whose
            // message includes the path.
            if ((!string.IsNullOrEmpty(fileName)) && (File.Exists(fileName)))
            {
                // closeTournament only closes the tree if CanClose agrees. The open command below
                // is sent either way.
                this.closeTournament();

                CommandOpenFile command = new CommandOpenFile();
                command.FileName = fileName;
                command.OpenAs = CommandOpenFileAsKind.Tournament;

                // This is a broadcast, so it also reaches this form's own ProcessCommand, which
                // calls openTournamentHandler.
                processBroadcastCommand(command);
            }
            else
            {
                throw new GuidedException(string.Format(ZENTALIO.Properties.Resources.MainForm_RecentItem_FileNotFound, fileName));
            }
        }

        private void barButtonOpenFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.openHandler();
        }

        private void openHandler()
        {
            // The using block disposes the dialog after it has been shown.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = ZENTALIO.Properties.Resources.MainForm_OpenDlg_Filter;
                openFileDialog.Title = ZENTALIO.Properties.Resources.MainForm_OpenDlg_Title;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    CommandOpenFile command = new CommandOpenFile();
                    command.FileName = openFileDialog.FileName;
                    // FilterIndex is 1-based. The first filter entry opens the file as a
                    // tournament, and any other index, for example 2, opens it as a plain file
                    // view.
                    if (openFileDialog.FilterIndex == 1)
                        command.OpenAs = CommandOpenFileAsKind.Tournament;
                    else
                        command.OpenAs = CommandOpenFileAsKind.File;

                    // The command is broadcast and comes back through ProcessCommand to
                    // openTournamentHandler or openFileHandler.
                    processBroadcastCommand(command);
                }

            }
        }

        private void openFileHandler(CommandOpenFile command)
        {
            ViewFactory.OpenFileView(command.FileName, this);
        }

        private void openTournamentItemHandler(ZENTALIO.Core.Project.ITournamentItem item)
        {
            ViewFactory.OpenTournamentItemView(item, this);
        }


        /// <summary>
        /// If info is null, nothing happens and the log is not cleared. Otherwise the output log is
        /// cleared and one line is written with the name and the entity and identity counts, plus
        /// the diagnose text when HasDiagnose is set.
        /// </summary>
        private void showRefbookInfo(string name, ZENTALIO.Core.Refbook.IInfo info)
        {
            if (info != null)
            {
                ZENTALIO.EventLog.Log.Clear();

                ZENTALIO.EventLog.Log.WriteInfo(string.Format(ZENTALIO.Properties.Resources.RefbookInfo_Fmt, name, info.Entities, info.Identities));

                if (info.HasDiagnose)
                {
                    ZENTALIO.EventLog.Log.WriteInfo(info.Diagnose);
                }
            }
        }

        private void openDXCCHandler(CommandOpenFile command)
        {
            // The command carries no file name here. The view opens the DXCC refbook's own
            // FileName, and its statistics are then written to the output log.
            ViewFactory.OpenFileView(DXCC.FileName, this);

            this.showRefbookInfo("DXCC", DXCC.GetInfo());
        }

        private void openP150CHandler(CommandOpenFile command)
        {
            // The view opens P150C's own file, and the refbook statistics follow in the output
            // log.
            ViewFactory.OpenFileView(P150C.FileName, this);

            this.showRefbookInfo("P150C", P150C.GetInfo());
        }

        private void openCTYHandler(CommandOpenFile command)
        {
            // The CTY refbook is opened in a view and its statistics are logged, like the other
            // refbooks.
            ViewFactory.OpenFileView(CTY.FileName, this);

            this.showRefbookInfo("CTY", CTY.GetInfo());

            // An extra version line, with country, primary prefix and raw text, is logged only
            // when the CTY version is not empty.
            if (!CTY.Version.IsEmpty())
            {
                ZENTALIO.EventLog.Log.WriteInfo(string.Format("version ({0} {1}, {2})",
                    CTY.Version.Entity.Country, CTY.Version.Entity.PrimaryPrefix, CTY.Version.Raw));
            }
        }

        private void openRussiaRegionHandler(CommandOpenFile command)
        {
            // RussiaRegion is reached through its fully qualified Region class name.
            ViewFactory.OpenFileView(ZENTALIO.Core.Refbook.RussiaRegion.Region.FileName, this);

            this.showRefbookInfo("RussiaRegion", ZENTALIO.Core.Refbook.RussiaRegion.Region.GetInfo());
        }


        private void openWAEHandler(CommandOpenFile command)
        {
            // The view opens WAE's own file, and its refbook statistics follow in the output log.
            ViewFactory.OpenFileView(WAE.FileName, this);

            this.showRefbookInfo("WAE", WAE.GetInfo());
        }


        private void openTournamentHandler(CommandOpenFile command)
        {
            // If Open throws, the exception propagates and the path below is not added to the
            // recent list.
            this.openTournamentObserver(command.FileName);

            // The path goes into the recent list only after the tree has opened it.
            this.recentProjects.Insert(command.FileName);
        }

        private void openReportHandler(CommandOpenReport command)
        {
            // The report command's Descriptor is handed to ViewFactory.
            ViewFactory.OpenReportView(command.Descriptor, this);
        }

        private void updateActions()
        {
            // The window-list menu is enabled only while at least one MDI tab exists.
            this.barMdiChildrenListItem.Enabled = this.xtraTabbedMdiManager.Pages.Count > 0;

            // Each button is enabled exactly when the Dispatcher reports that the current
            // processor supports its command kind.
            this.barButtonRun.Enabled = Dispatcher.IsSupportCommand(CommandKind.Run);
            this.barButtonCompile.Enabled = Dispatcher.IsSupportCommand(CommandKind.Compile);
            this.barButtonCreateClaim.Enabled = Dispatcher.IsSupportCommand(CommandKind.CreateClaim);
            this.barButtonCreateProtocol.Enabled = Dispatcher.IsSupportCommand(CommandKind.CreateProtocol);
            this.barButtonCreateUBN.Enabled = Dispatcher.IsSupportCommand(CommandKind.CreateUbn);
            this.barButtonSendByEMail.Enabled = Dispatcher.IsSupportCommand(CommandKind.SendByEMail);
            this.barButtonSave.Enabled = Dispatcher.IsSupportCommand(CommandKind.Save);
            // Save All is enabled from the Save kind, since Save All broadcasts CommandKind.Save.
            this.barButtonSaveAll.Enabled = Dispatcher.IsSupportCommand(CommandKind.Save);

            this.barButtonCut.Enabled = Dispatcher.IsSupportCommand(CommandKind.Cut);
            this.barButtonCopy.Enabled = Dispatcher.IsSupportCommand(CommandKind.Copy);
            this.barButtonPaste.Enabled = Dispatcher.IsSupportCommand(CommandKind.Paste);
            this.barButtonUndo.Enabled = Dispatcher.IsSupportCommand(CommandKind.Undo);
            this.barButtonRedo.Enabled = Dispatcher.IsSupportCommand(CommandKind.Redo);

            this.barButtonFind.Enabled = Dispatcher.IsSupportCommand(CommandKind.Find);
            this.barButtonFindReplace.Enabled = Dispatcher.IsSupportCommand(CommandKind.FindReplace);
            this.barButtonFindNext.Enabled = Dispatcher.IsSupportCommand(CommandKind.FindNext);

            this.barButtonGoToLine.Enabled = Dispatcher.IsSupportCommand(CommandKind.GoToLine);

            this.barButtonSelectAll.Enabled = Dispatcher.IsSupportCommand(CommandKind.SelectAll);

            // Exclude and Delete follow their own command kinds, just like the edit buttons above.
            this.barButtonExcludeItem.Enabled = Dispatcher.IsSupportCommand(CommandKind.Exclude);
            this.barButtonDeleteItem.Enabled = Dispatcher.IsSupportCommand(CommandKind.Delete);
        }

        private void xtraTabbedMdiManager_PageAdded(object sender, MdiTabPageEventArgs e)
        {
            // Adding a tab can change which processor is current and what the window list shows,
            // so the enabled states are refreshed.
            this.updateActions();
        }

        private void xtraTabbedMdiManager_PageRemoved(object sender, MdiTabPageEventArgs e)
        {
            // Removing the last tab disables the window list through updateActions.
            this.updateActions();
        }

        private void barButtonSelectSkin_ItemClick(object sender, ItemClickEventArgs e)
        {
            LookAndFeelForm form = new LookAndFeelForm();

            // Each look-and-feel change chosen in the dialog is persisted right away through
            // handleLookAndFeelChanged.
            form.LookAndFeelChanged += delegate
            {
                this.handleLookAndFeelChanged();
            };

            form.ShowDialog();
        }


        private void handleLookAndFeelChanged()
        {
            // The forms registry key is disposed by the using block after the adapter has written
            // the current look and feel to it.
            using (IRegistryKey formKey = Engine.Registry.GetFormsKey())
            {
                Common.XForms.LookAndFeelAdapter adapter = new Common.XForms.LookAndFeelAdapter();
                adapter.WriteTo(formKey);
            }
        }

        private void barButtonCallsignInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is shown through Engine.Forms by type, not by creating the form here.
            Engine.Forms.ShowDialog(typeof(CallsignInfoForm));
        }

        private void barButtonQTHLocator_ItemClick(object sender, ItemClickEventArgs e)
        {
            Engine.Forms.ShowDialog(typeof(QTHLocator));
        }

        private void processCommand(Command command)
        {
            // Process sends the command to a single target processor, while ProcessBroadcast sends
            // it to every registered processor.
            Dispatcher.Process(command);
        }

        private void processBroadcastCommand(Command command)
        {
            Dispatcher.ProcessBroadcast(command);
        }


        private void showStatusBar()
        {
            // The status bar's visibility always follows the View-menu checkbox.
            this.barStatusBar.Visible = this.barCheckShowStatusBar.Checked;
        }

        private void barCheckShowStatusBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            this.showStatusBar();
        }

        private void barButtonCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The edit, save, find and navigation buttons below each send their command kind to
            // the current processor only. These are the same kinds that updateActions uses to
            // enable them.
            processCommand(Command.GetCommand(CommandKind.Cut));
        }

        private void barButtonCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Copy));
        }

        private void barButtonPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Paste));
        }

        private void barButtonUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Undo));
        }

        private void barButtonRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Redo));
        }

        private void barButtonSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.SelectAll));
        }

        private void barButtonSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Save));
        }

        private void barButtonSendByEMail_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.SendByEMail));
        }

        private void barButtonFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Find));
        }

        private void barButtonFindReplace_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.FindReplace));
        }

        private void barButtonFindNext_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.FindNext));
        }

        private void barButtonGoToLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.GoToLine));
        }


        private void barButtonSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save As has no enabling line in updateActions, so the button stays enabled
            // regardless of the processor.
            processCommand(Command.GetCommand(CommandKind.SaveAs));
        }

        private void barButtonSaveAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save All broadcasts Save to every processor, whereas the Save button targets only
            // the current one.
            processBroadcastCommand(Command.GetCommand(CommandKind.Save));
        }

        private void barButtonClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Close targets the current processor. Closing the whole tournament goes through
            // barButtonCloseTournament instead.
            processCommand(Command.GetCommand(CommandKind.Close));
        }

        private void barButtonAddFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.AddFolder));
        }

        private void barButtonAddExistingItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.AddExistingItem));
        }

        private void barButtonAddNewItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.AddNewItem));
        }

        private void barButtonDeleteItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Delete));
        }

        private void barButtonExcludeItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Exclude));
        }

        private void barButtonProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Properties is broadcast to all processors rather than sent to the current one.
            processBroadcastCommand(Command.GetCommand(CommandKind.Properties));
        }


        private void barButtonDXCCRefBook_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The refbook buttons broadcast a file-less open command. It comes back to this form's
            // ProcessCommand and is routed by its OpenAs kind.
            processBroadcastCommand(new CommandOpenFile(CommandOpenFileAsKind.DXCC));
        }

        private void barButtonP150CRefBook_ItemClick(object sender, ItemClickEventArgs e)
        {
            processBroadcastCommand(new CommandOpenFile(CommandOpenFileAsKind.P150C));
        }

        private void barButtonWAERefBook_ItemClick(object sender, ItemClickEventArgs e)
        {
            processBroadcastCommand(new CommandOpenFile(CommandOpenFileAsKind.WAE));
        }

        private void barButtonCTYRefBook_ItemClick(object sender, ItemClickEventArgs e)
        {
            processBroadcastCommand(new CommandOpenFile(CommandOpenFileAsKind.CTY));
        }

        private void barButtonRussiaRegionRefBook_ItemClick(object sender, ItemClickEventArgs e)
        {
            processBroadcastCommand(new CommandOpenFile(CommandOpenFileAsKind.RussiaRegion));
        }

        private void barButtonRun_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Run, Compile and the Create buttons target the current processor. updateActions
            // enables them from the same command kinds.
            processCommand(Command.GetCommand(CommandKind.Run));
        }

        private void barButtonCompile_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Compile));
        }

        private void barButtonCreateClaim_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.CreateClaim));
        }


        private void barButtonCreateProtocol_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.CreateProtocol));
        }

        private void barButtonCreateUBN_ItemClick(object sender, ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.CreateUbn));
        }

        private void barButtonCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cancel is broadcast so that any processor running an operation can stop it. The
            // button is visible only while progress is shown.
            processBroadcastCommand(Command.GetCommand(CommandKind.Cancel));
        }

        #region Обработка создания файлов соревнований

        private void barButtonNewProjectWizard_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wizard starts from the last used project location, which is stored back into the
            // settings after creation.
            ProjectDescriptor descriptor = new ProjectDescriptor();

            descriptor.Location = Engine.Application.Settings.NewProjectLocation;

            NewProjectWizardForm form = new NewProjectWizardForm();
            form.Descriptor = descriptor;
            if (form.Execute())
            {
                // If CanClose refuses, the current tournament stays open and the IsEmpty check
                // below skips creating a new one.
                this.closeTournament();

                if (this.tournamentObserver.IsEmpty)
                {
                    bool doCreate = true;

                    string file = TournamentStorage.GetTournamentFileName(descriptor);

                    // An existing file at the target path is replaced only if the user confirms
                    // the warning.
                    if (File.Exists(file))
                        doCreate = Dialog.WarningConfirm(string.Format(ZENTALIO.Properties.Resources.NewProjectForm_ReplaceExistingFile, file));

                    if (doCreate)
                    {
                        Tournament tournament = TournamentStorage.CreateNewTournament(descriptor);

                        // A null result from CreateNewTournament opens nothing and adds nothing to
                        // the recent list. The location is still saved.
                        if (tournament != null)
                        {
                            this.openTournamentObserver(tournament);

                            this.recentProjects.Insert(file);
                        }

                        Engine.Application.Settings.NewProjectLocation = descriptor.Location;
                    }
                }
            }
        }

        private void barButtonCloseTournament_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.closeTournament();
        }


        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // Cancel is assigned rather than combined with other conditions, so the tree
            // observer's CanClose answer replaces whatever the base class set.
            e.Cancel = !this.tournamentObserver.CanClose();
        }

        /// <summary>
        /// Status.Clear in the finally block removes the "opening" message even when Open throws.
        /// </summary>
        private void openTournamentObserver(string fileName)
        {
            try
            {
                Status.WriteInfo(ZENTALIO.Properties.Resources.MainForm_OpeningTournament_Msg);

                this.tournamentObserver.Open(fileName);

                this.ensureVisibleDocPanel(this.dockPanelTournamentExplorer);
            }
            finally
            {
                Status.Clear();
            }
        }

        /// <summary>
        /// This overload opens a tournament object that is already built, using the same status and
        /// panel steps as the file overload.
        /// </summary>
        private void openTournamentObserver(Tournament tournament)
        {
            try
            {
                Status.WriteInfo(ZENTALIO.Properties.Resources.MainForm_OpeningTournament_Msg);

                this.tournamentObserver.Open(tournament);

                this.ensureVisibleDocPanel(this.dockPanelTournamentExplorer);
            }
            finally
            {
                Status.Clear();
            }
        }


        private void closeTournament()
        {
            // Nothing happens when CanClose refuses. Otherwise the tree is finalized and the
            // output log is cleared.
            if (this.tournamentObserver.CanClose())
            {
                this.tournamentObserver.Finalization();

                ZENTALIO.EventLog.Log.Clear();
            }
        }

        #endregion


        private void setStatusText(string text)
        {
            // This sets the text of the spring-sized status item directly.
            this.barStaticItem.Caption = text;
        }

        private void barSubItemView_Popup(object sender, EventArgs e)
        {
            // The checkbox is synced with the real bar visibility each time the View menu opens.
            this.barCheckShowStatusBar.Checked = this.barStatusBar.Visible;
        }

        private void ensureVisibleDocPanel(DockPanel dockPanel)
        {
            // Panels in AutoHide state are slid out with Show and stay auto-hidden. Any other
            // panel is made visible.
            if (dockPanel.Visibility != DockVisibility.AutoHide)
            { 
                dockPanel.Visibility = DockVisibility.Visible; 
            }
            else
            {
                dockPanel.Show();
            }

            // The panel is made active in either case, so it receives focus in the dock manager.
            this.dockManager.ActivePanel = dockPanel;
        }

        private void barButtonTournamentExplorer_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ensureVisibleDocPanel(this.dockPanelTournamentExplorer);
        }

        private void barButtonViewOutput_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ensureVisibleDocPanel(this.dockPanelOutputWindow);
        }

        private void barButtonPropertiesView_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ensureVisibleDocPanel(this.dockPanelPropertiesWindow);
        }



        private void barButtonRegistration_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The licensing wizard is shown modally. License changes come back through the
            // LicenseChanged command.
            LicensingWizardForm form = new LicensingWizardForm();

            form.ShowDialog();
        }


        /// <summary>
        /// Очистить список недавно открытых соревнований
        /// </summary>
        private void barButtonClearRecentProjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClearRecentsForm form = new ClearRecentsForm();
            // The clearing form edits this same list, and the change reaches storage in
            // FinalizeForm.
            form.Recents = this.recentProjects;

            form.Execute();
        }

        /// <summary/>
        private void checkForUpdates()
        {
            UpdateInfo updateInfo = new UpdateInfo();

            // A false result from CheckForUpdates leads to the service-unavailable error.
            // Otherwise the code either reports that no update is needed or offers the update.
            if (updateInfo.CheckForUpdates())
            {

                if (updateInfo.NeedForUpdate())
                {
                    UpdateInfoForm updateInfoForm = new UpdateInfoForm();
                    updateInfoForm.UpdateInfo = updateInfo;

                    if (updateInfoForm.Execute())
                    {
                        UpdateDownloadForm form = new UpdateDownloadForm();
                        form.UpdateInfo = updateInfo;

                        form.Execute();

                        // The installer is offered only if the download completed and the file
                        // exists on disk.
                        if ((form.DownloadComplete) && File.Exists(form.DownloadFileName))
                        {
                            if (Dialog.Confirm(string.Format(ZENTALIO.Properties.Resources.UpdateInfo_ConfirmInstallFmt, form.UpdateInfo.LatestVersion), form.DownloadFileName))
                            {
                                try
                                {
                                    Process.Start(form.DownloadFileName);
                                }
                                catch (Exception e)
                                {
                                    // A failure to start the installer is rethrown as a
                                    // GuidedException, and the main form is not closed.
                                    throw new GuidedException(e.Message, e);
                                }

                                // This Close still passes through OnClosing, where the tournament
                                // tree can cancel it.
                                this.Close();
                            }
                        }
                    }
                }
                else
                {
                    UpdateUnnecessarilyForm.ShowInfo(updateInfo);
                }
            }
            else
            {
                Dialog.ErrorDlg(ZENTALIO.Properties.Resources.UpdateInfo_ServiceNotAvailable);
            }
        }


        /// <summary>
        /// Проверка наличия обновлений.
        /// </summary>
        private void barButtonCheckForUpdates_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This handler is also wired to the status-bar updates-available button, so both
            // buttons run the same synchronous check.
            this.checkForUpdates();
        }


        /// <summary>
        /// Отладочная функция: установить размер главного окна.
        /// </summary>
        private void barButtonSetWindowSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The window is resized to a fixed 800 by 600. The only menu link to this handler is
            // in the hidden debug submenu.
            this.Size = new System.Drawing.Size(800, 600);
        }
    }
}
