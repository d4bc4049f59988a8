/*
 * Dialog that downloads the update file from the update URL to a path the user picks, running the
 * transfer on a BackgroundWorker. Data is first written to a temporary file named after the
 * target; if that file already exists, a ranged request resumes the download from its current
 * length. Progress reports travel to the UI thread and update the label and progress bar. When the
 * download finishes, the temporary file replaces the target and the form closes. acceptThreadState
 * enables buttons according to whether the worker is busy, and FormClosing refuses to close while
 * it is.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Common;
using System.Net;
using System.ComponentModel;
using ZENTALIO.Core.Action;
using ZENTALIO.Properties;
using DevExpress.XtraGrid;

namespace ZENTALIO.Forms {
    public partial class UpdateDownloadForm : BaseDialogForm {
        public UpdateDownloadForm() {
            InitializeComponent();
            // No worker exists yet, so this enables Download and Close and disables Stop.
            if (!isDesignMode) {
                acceptThreadState();
            }
        }

        BackgroundWorker backDownload = null;

        UpdateInfo updateInfo = null;
        /// <summary>
        /// On the first read with nothing assigned, creates an UpdateInfo and runs CheckForUpdates;
        /// assigning one beforehand skips that check.
        /// </summary>
        public UpdateInfo UpdateInfo {
            get {
                if (updateInfo == null) {
                    updateInfo = new UpdateInfo();
                    updateInfo.CheckForUpdates();
                }
                return updateInfo;
            }
            set {
                updateInfo = value;
            }
        }


        protected override void LoadControls() {
            textEditUrl.Text = UpdateInfo.UpdateUrl;
            labelControlUrl.Text = String.Format(Resources.UpdateDownloadForm_URLLabelFmt, UpdateInfo.LatestVersion, UpdateInfo.DeclaredSize);
            // The default target is the saved download folder combined with the update's file
            // name.
            formFileName = Path.Combine(Engine.Application.Settings.DownloadLocation, UpdateInfo.FileName);
        }

        private void buttonEditFileName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = UpdateInfo.FileName;
            if (dialog.ShowDialog() == DialogResult.OK) {
                buttonEditFileName.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// The target path is the edit box text itself, so a path typed there by hand is where the
        /// download goes.
        /// </summary>
        string formFileName {
            get {
                return buttonEditFileName.Text;
            }
            set {
                buttonEditFileName.Text = value;
            }
        }

        public string DownloadFileName {
            get {
                return formFileName;
            }
        }

        bool downloadComplete = false;
        public bool DownloadComplete {
            get {
                return downloadComplete;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e) {
            // Asks for confirmation only if the target already exists; declining returns before
            // anything changes.
            if (File.Exists(formFileName) && (!Dialog.Confirm(String.Format(Resources.UpdateDownloadForm_ConfirmOverwriteFmt, formFileName)))) {
                return;
            }

            // Remembers the chosen folder as the download location before the transfer starts.
            Engine.Application.Settings.DownloadLocation = Path.GetDirectoryName(formFileName);

            backDownload = new BackgroundWorker();
            backDownload.DoWork += new DoWorkEventHandler(downloadDoWork);
            backDownload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(downloadRunWorkerCompleted);
            backDownload.ProgressChanged += new ProgressChangedEventHandler(handleProgressChanged);
            backDownload.WorkerReportsProgress = true;
            backDownload.WorkerSupportsCancellation = true;
            backDownload.RunWorkerAsync();
            // Called after RunWorkerAsync so IsBusy is already true and the buttons switch to the
            // downloading state.
            acceptThreadState();
        }

        /// <summary>
        /// Runs on the worker thread. Example: a 1000-byte temporary file and a remote size of 5000
        /// lead to a request from byte 1000 that appends to the file. If the file already holds
        /// 5000 bytes or more, no request is made and the existing file becomes the result. A
        /// negative size means the server reported no length, so the download proceeds anyway.
        /// </summary>
        void downloadDoWork(object sender, DoWorkEventArgs e) {
            HttpWebResponse response = null;
            Stream inputStream = null;
            Stream outputStream = null;
            try {
                string tempFileName = getTempFileName( formFileName);
                
                int restartFrom = 0;
                if (File.Exists(tempFileName)) {
                    restartFrom = Convert.ToInt32(new FileInfo(tempFileName).Length);
                }
                // A separate request made only to read the full length, before any range is
                // applied.
                long total = getRemoteFileSize(UpdateInfo.UpdateUrl);
                if (total < 0 || restartFrom < total) {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(UpdateInfo.UpdateUrl);
                    request.AddRange(restartFrom);
                    request.Credentials = CredentialCache.DefaultCredentials;
                    response = (HttpWebResponse)request.GetResponse();
                    long contentLength = response.ContentLength;

                    inputStream = response.GetResponseStream();
                    // Create truncates for a fresh start; Append keeps the bytes from an earlier
                    // partial run.
                    if (restartFrom == 0) {
                        outputStream = new FileStream(tempFileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    } else {
                        outputStream = new FileStream(tempFileName, FileMode.Append, FileAccess.Write, FileShare.None);
                    }

                    int bytes = 0;
                    byte[] buffer = new byte[2048];
                    DownloadState state = new DownloadState();
                    // The ranged response length plus the bytes already on disk, e.g. 4000 + 1000
                    // = 5000.
                    state.Total = contentLength + restartFrom;
                    while ((bytes = inputStream.Read(buffer, 0, buffer.Length)) > 0) {
                        outputStream.Write(buffer, 0, bytes);
                        // File length includes the resumed part. The same state object is reported
                        // every time, so the UI reads whatever values it holds at that moment.
                        state.Downloaded = Convert.ToInt32(outputStream.Length);
                        ((BackgroundWorker)sender).ReportProgress(0, state);
                        // Checked after each chunk is written, so the data received so far stays
                        // in the temporary file for a later resume.
                        if (((BackgroundWorker)sender).CancellationPending) {
                            e.Cancel = true;
                            break;
                        }
                    }
                }
                e.Result =  tempFileName;
            } finally {
                // Runs on every path, including exceptions, which the worker passes to the
                // completed handler as e.Error.
                if (response != null) {
                    response.Close();
                } 
                if (inputStream != null) {
                    inputStream.Close();
                }
                if (outputStream != null) {
                    outputStream.Close();
                }
            }
        }

        string getTempFileName(string targetFileName) {
            // Gives the same temporary path on every run for a given target, which is what lets a
            // later run resume.
            return targetFileName + "~";
        }

        long getRemoteFileSize(string url) {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Credentials = CredentialCache.DefaultCredentials;
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            long result = response.ContentLength;
            response.Close();
            return result;
        }

        void handleProgressChanged(object sender, ProgressChangedEventArgs e) {
            DownloadState state = e.UserState as DownloadState;
            if (state != null) {
                lblProgress.Text = String.Format(Resources.UpdateDownloadForm_ProgressFmt, Utils.SizeToString(state.Downloaded),Utils.SizeToString( state.Total), state.Percent);
                progressBar.Position = state.Percent;
            }
        }

        /// <summary>
        /// Runs on the UI thread. Clearing the worker makes isDownloading false, so the buttons
        /// reset and closing is allowed again. A cancel or an error leaves the temporary file in
        /// place and keeps the form open.
        /// </summary>
        void downloadRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            backDownload = null;
            progressBar.Position = 0;
            acceptThreadState();
            if (e.Cancelled) {
                lblProgress.Text = Resources.UpdateDownloadForm_DownloadStopped;
                downloadComplete = false;
                return;
            }
            if (e.Error != null) {
                lblProgress.Text = e.Error.Message;
                downloadComplete = false;
                return;
            }
            btnDownload.Enabled = false;
            string tempFile = e.Result as string;
            if ((!string.IsNullOrEmpty(tempFile))&&(File.Exists(tempFile))) {
                // File.Move fails if the destination exists, so any older target is deleted first.
                if (File.Exists(formFileName)) {
                    File.Delete(formFileName);
                }
                File.Move(tempFile, formFileName);
            }
            lblProgress.Text = Resources.UpdateDownloadForm_DownloadComplete;
            downloadComplete = true;

          
            this.Close();
        }

        private void btnStop_Click(object sender, EventArgs e) {
            performStop();
        }

        void performStop() {
            // CancelAsync only sets a request flag; the loop notices it after the current chunk.
            if (isDownloading()) {
                backDownload.CancelAsync();
            }
        }

        void acceptThreadState() {
            if (isDownloading()) {
                btnDownload.Enabled = false;
                btnStop.Enabled = true;
                btnClose.Enabled = false;
            } else {
                btnDownload.Enabled = true;
                btnStop.Enabled = false;
                btnClose.Enabled = true;
            }
        }

        bool isDownloading() {
            return ((backDownload != null) && (backDownload.IsBusy));
        }

        private void UpdateDownloadForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (isDownloading()) {
                // Blocks every close while the worker is busy, including the Cancel button and the
                // window's close box.
                e.Cancel = true;
            }
        }


     }



    /// <summary>
    /// Percent is Downloaded * 100 / Total in integer arithmetic, capped at 100, e.g. 2500 of 5000
    /// gives 50.
    /// </summary>
    internal class DownloadState {
        public long Downloaded = 0;
        public long Total = 0;

        public int Percent { get {
                int result = Convert.ToInt32((Downloaded * 100)/ Total);
                if (result <= 100) {
                    return result;
                }
                return 100;
            } }
    }
}
