using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CyleDor.Connector;
using CyleDor.DorbeRio;
using CyleDor.DorbeRio.Forms;
using CyleDor.MJCommons;
using MediaPlayer;

namespace CyleDor.MJUIContent
{
    public partial class TotalLauncherWindow : MJAlphaBlendingForm
    {
        /// <summary>
        /// Width of one percent on the ticks, taken from blendingTick's image in OnWindowLoad.
        /// </summary>
        private double tickStep;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TotalLauncherWindow()
        {
            // The designer controls exist only after InitializeComponent, so it stays first.
            InitializeComponent();
            initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetStatusMessage(string s)
        {
            setLabelMessage(s);
            updateWindow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            MJAlphaBlendingProgressForm.moveTick(e, tickAutoUpdate, blendingTick, tickStep);
            updateWindow();
        }

        /// <summary>
        /// Downloads fileInfo with its progress on the current tick. The first message shows while
        /// it loads, the second when it is done; a failure shows the third in a message box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DownloadStep(object worker, object fileInfo, bool hidden, byte load, byte success, byte fail)
        {
            setLabelMessage(MesssagingBox.message[load]);
            MJDownloader downloader = new MJDownloader();
            SetDownloaderFileInfo(downloader, fileInfo);
            SetDownloaderIsHidden(downloader, hidden);
            // The download's own percentage goes to the current tick, and callers advance the
            // total tick themselves.
            downloader.Changed = delegate(int percent) { ReportWorkerProgress(worker, percent, PROGRESS_SEPARATE.CURRENT_PERCENTAGE); };
            if (DownloadFileSync(downloader))
            {
                setLabelMessage(MesssagingBox.message[success]);
                return true;
            }
            // The caller gets false only after the box has been shown.
            ShowMessageBox(MesssagingBox.message[fail]);
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadList_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                object listInfo = GetListInformation(GetCommunicatorInstance());
                object[] files = new object[] { GetListInfoDll(listInfo), GetListInfoLauncher(listInfo) };
                for (int i = 0; i < files.Length; i++)
                {
                    // Cancellation is checked only between files, so a download that has already
                    // started runs to its end.
                    if (IsCancellationPending(sender))
                        return;
                    // Only a file that is missing or older than the list says is fetched.
                    if (GetVersionStatus(files[i]) != MJFileInfo.MJFileInfo.VERSION_STATUS.LATEST)
                        DownloadStep(sender, files[i], true, MesssagingBox.MM_UPDATOR_LOADAPPINFO, MesssagingBox.MM_UPDATOR_SUCCESSUPDATE, MesssagingBox.MM_UPDATOR_FAILUPDATE);
                    // Progress counts files, not successes; with two files the total tick goes to
                    // 50 and then 100, even when a file was skipped or failed.
                    ReportWorkerProgress(sender, (i + 1) * 100 / files.Length, PROGRESS_SEPARATE.TOTAL_PERCENTAGE);
                }
                setLabelMessage(MesssagingBox.message[MesssagingBox.MM_UPDATOR_LOADSERVINFO]);
                // The server page loads on the UI thread once this work is over.
                SetDoWorkResult(e, new onProgressCompleted(delegate(object o) { RefreshContent(); }));
            }
            catch (Exception ex)
            {
                // On an exception no completion delegate is set as the result, so RefreshContent
                // never runs.
                ShowMessageBox(GetExceptionStackTrace(ex));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshContent()
        {
            NavigateWebBrowser(progressBrowser, DecryptSecureData(settings.SERVBYTES));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnProgressDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // As on the list page, only the top-level page counts, once the browser is idle.
            if (GetWebBrowserIsBusy(progressBrowser) || CompareStrings(GetUriAbsolute(GetWebBrowserUrl(progressBrowser)), GetUriAbsolute(GetDocumentCompletedUrl(e))) != 0)
                return;

            // The id includes progressBrowser.Version, so the page must hold an element for this
            // exact version or the error below is shown.
            string id = settings.SERVINFOPREFIX + progressBrowser.Version.ToString();
            object element = GetHtmlElementById(GetWebBrowserDocument(progressBrowser), id);
            if (AreHtmlElementsEqual(element, null))
            {
                // The missing id goes into the message, so the user can see which element was
                // expected.
                ShowMessageBox(FormatString(MesssagingBox.message[MesssagingBox.MM_CONTROL_ERRORPAGE], id));
                return;
            }
            object serverInfo = CreateServerInfo(GetHtmlElementInnerText(element), GetWebBrowserUrl(progressBrowser).ToString());
            if (serverInfo == null)
            {
                ShowMessageBox(MesssagingBox.message[MesssagingBox.MM_CONTROL_ERRORPAGE2]);
                return;
            }
            SetCommunicatorServerInformation(GetCommunicatorInstance(), serverInfo);
            SetLabelMessage(titleLabel, GetServerName(serverInfo));
            if (!IsNullOrEmptyString(GetServerMusic(serverInfo)))
            {
                // The player is created on first use and reused for every later server page.
                if (mediaPlayer == null)
                    mediaPlayer = new MediaPlayerClass();
                SetMediaFileName(mediaPlayer, GetServerMusic(serverInfo));
                PlayMedia(mediaPlayer);
            }
            setLabelMessage(MesssagingBox.message[MesssagingBox.MM_UPDATOR_COMPLETEDLOAD]);
            // isActive turns true only once a complete page has yielded server data; every early
            // return above leaves it unchanged.
            isActive = true;
            Activate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LaunchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                object patch = GetPatch(GetServerInformation(GetCommunicatorInstance()));
                // Without a patch address there is nothing to patch.
                if (IsNullOrEmptyString(GetFileUrl(patch)) || !DownloadStep(sender, patch, false, MesssagingBox.MM_PATCH_LOAD, MesssagingBox.MM_PATCH_DECODING, MesssagingBox.MM_PATCH_LOADFAIL))
                    return;
                // Half of the total tick marks the download and the other half the decoding.
                ReportWorkerProgress(sender, 50, PROGRESS_SEPARATE.TOTAL_PERCENTAGE);
                MJZipDecoder decoder = new MJZipDecoder();
                SetZipFileInfo(decoder, patch);
                if (!DecodeZip(decoder))
                {
                    ShowMessageBox(MesssagingBox.message[MesssagingBox.MM_PATCH_DECODINGFAIL]);
                    return;
                }
                ReportWorkerProgress(sender, 100, PROGRESS_SEPARATE.TOTAL_PERCENTAGE);
                setLabelMessage(MesssagingBox.message[MesssagingBox.MM_PATCH_SUCCESSPATCH]);
            }
            finally
            {
                // The buttons were cleared for the time the worker runs.
                isActive = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnVersionWork(object sender, DoWorkEventArgs e)
        {
            // A failed download ends the work as cancelled, so no server selection follows it.
            e.Cancel = !DownloadStep(sender, GetLinbinValue(GetServerInformation(GetCommunicatorInstance())), false, MesssagingBox.MM_LINBIN_LOAD, MesssagingBox.MM_LINBIN_SUCCESS, MesssagingBox.MM_LINBIN_FAIL);
            // Set whether or not the download succeeded.
            isActive = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FastPingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The result is ignored; a failure only shows its message box.
            DownloadStep(sender, GetFastPing(GetListInformation(GetCommunicatorInstance())), false, MesssagingBox.MM_FASTPING_DOWNLOAD, MesssagingBox.MM_FASTPING_COMPLETED, MesssagingBox.MM_FASTPING_FAIL);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunConnector(MJL1Connector connector)
        {
            // Without an address there is nothing to connect to, so no client is started.
            if (connector.IPv4 == null)
            {
                ShowMessageBox(MesssagingBox.message[MesssagingBox.MM_CONNECT_NOT_INITIALIZE]);
                return;
            }
            string client = (string)GetTotalPath(GetLinbinValue(GetServerInformation(GetCommunicatorInstance())));
            int running = 0;
            // Counts running processes named like the client file without its extension, ignoring
            // case; once the count reaches MAXCLIENT, the start is refused.
            foreach (object process in (object[])GetAllProcesses())
            {
                if (EqualsWithComparison(GetProcessName(process), Path.GetFileNameWithoutExtension(client), StringComparison.OrdinalIgnoreCase))
                    running++;
            }
            if (running >= MJL1Connector.MAXCLIENT)
            {
                ShowMessageBox(MesssagingBox.message[MesssagingBox.MM_CONNECT_MAXCLIENT]);
                return;
            }
            ProcessStartInfo info = connector.createStartInfo(client);
            if (info == null)
            {
                ShowMessageBox(MesssagingBox.message[MesssagingBox.MM_CONNECT_INVALIDDATA]);
                return;
            }
            object started;
            try
            {
                // A start error shows only its message, and a null result returns quietly.
                started = StartProcessFromInfo(info);
            }
            catch (Exception ex)
            {
                ShowMessageBox(GetExceptionMessage(ex));
                return;
            }
            if (started == null)
                return;
            // The client's update window: its two progress bars show on the ticks, then the
            // launcher waits until the client has taken its files.
            doProgress(delegate(object sender, DoWorkEventArgs e)
            {
                try
                {
                    // WaitForInputIdle throws for a process without a message loop; any exception
                    // here ends the work quietly.
                    WaitProcessInputIdle(started);
                    IntPtr hWnd = GetMainWindowHandle(started);
                    // A zero handle means the client has no main window yet, so nothing further is
                    // waited for.
                    if (!AreHandlesEqual(hWnd, IntPtr.Zero) && loop_DoWork(hWnd, (BackgroundWorker)sender))
                        WaitForLauncherFiles(hWnd);
                }
                catch (Exception)
                {
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrepareDownload(object sender, EventArgs e)
        {
            // No download has run yet, so both ticks start empty.
            SetControlSize(blendingTick, new System.Drawing.Size(0, blendingTick.Height));
            SetControlSize(tickAutoUpdate, new System.Drawing.Size(0, tickAutoUpdate.Height));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseShowMessage(object sender, MouseEventArgs e)
        {
            // Only the left button shows the tip.
            if (e.Button != MouseButtons.Left) return;
            // The status line's text, shown over the button.
            statusToolTip.Show(labelMessage.LabelMessage, buttonDownload);
        }

        private void OnConnectLoad(object sender, EventArgs e)
        {
        }

        private void OnWindowShown(object sender, EventArgs e)
        {
        }

        private void OnLoadingGifLoad(object sender, EventArgs e)
        {
        }

        private void OnCleanRelaunchLoad(object sender, EventArgs e)
        {
        }

        private void OnHomepageMouseDown(object sender, MouseEventArgs e)
        {
        }

        private void OnFastPingMouseDown(object sender, MouseEventArgs e)
        {
        }

        private void OnRelaunchMouseDown(object sender, MouseEventArgs e)
        {
        }

        private void OnPatchMouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}
