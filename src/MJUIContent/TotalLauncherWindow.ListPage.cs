/*
 * Handles the launcher window's list page and its buttons. When the embedded browser finishes
 * loading a page, an element whose id is a prefix plus the browser version is looked up. Its text
 * is parsed into list information, stored on the communicator instance, and a progress run of
 * LoadList_DoWork begins. If the element is missing, up to two fallback pages are tried before an
 * error prompt. On any error the user may delete control panel files and get a fresh window,
 * otherwise the form exits. Each button handler acts only on a left click while isActive is true
 * and clears it, so later clicks are ignored while it stays false.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Runtime.ConstrainedExecution;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using CyleDor;

using System.Media;
using System.ComponentModel;
using MediaPlayer;

using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Security;

using CyleDor.Connector;
using CyleDor.DorbeRio.Forms;

namespace CyleDor.MJUIContent
{
    public partial class TotalLauncherWindow : MJAlphaBlendingForm
    {
        /// <summary>
        /// Returns silently when the list information has no fast ping entry or that entry has no
        /// file URL.
        /// </summary>
        private void BeginFastPingDownload(object sender, MouseEventArgs e)
        {
            BackgroundWorker fastPingWorker;

            if (e.Button != System.Windows.Forms.MouseButtons.Left || !isActive)
            {
                return;
            }

            MJFileInfo.MJFastPing fastPing = (MJFileInfo.MJFastPing)GetFastPing(GetListInformation(GetCommunicatorInstance()));

            if (fastPing == null)
            {
                return;
            }

            if (IsNullOrEmptyString(GetFileUrl(fastPing)))
            {
                return;
            }

            // A latest file needs no download, so the completion handler is called directly with
            // null arguments.
            if (GetVersionStatus(fastPing) == MJFileInfo.MJFileInfo.VERSION_STATUS.LATEST)
            {
                LaunchFastPing(null, null);
                return;
            }

            // Cleared before the worker exists so a second click cannot start a parallel download.
            isActive = false;

            fastPingWorker = new BackgroundWorker();

            fastPingWorker.DoWork += new DoWorkEventHandler(FastPingWorker_DoWork);
            fastPingWorker.WorkerReportsProgress = true;
            fastPingWorker.WorkerSupportsCancellation = true;
            fastPingWorker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            // LaunchFastPing is also the handler called directly for an up-to-date file, so it
            // must accept null sender and arguments.
            fastPingWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LaunchFastPing);

            // The worker is wired up here but started by CallRunProgress, which also receives this
            // form.
            CallRunProgress(this, fastPingWorker);
        }

        private void CloseAndRelaunch(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left || !isActive)
            {
                return;
            }

            isActive = false;

            // Deletion failures are swallowed so the relaunch still happens.
            try
            {
                DeleteControlPanelFiles();
            }
            catch(Exception)
            {
            }

            // The player is stopped and released only while it is playing; a paused or stopped
            // player keeps its reference.
            if (mediaPlayer != null)
            {
                if (mediaPlayer.PlayState == MPPlayStateConstants.mpPlaying)
                {
                    mediaPlayer.Stop();
                    mediaPlayer = null;
                }
            }

            // Queued window messages are handled before this form is replaced.
            ProcessPendingEvents();

            SwapForms(this, new TotalLauncherWindow());
        }

        /// <summary>
        /// Same path as CloseAndRelaunch except that control panel files are kept.
        /// </summary>
        private void StopAndRelaunch(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left || !isActive)
            {
                return;
            }

            isActive = false;

            if (mediaPlayer != null)
            {
                if (mediaPlayer.PlayState == MPPlayStateConstants.mpPlaying)
                {
                    mediaPlayer.Stop();
                    mediaPlayer = null;
                }
            }

            ProcessPendingEvents();

            SwapForms(this, new TotalLauncherWindow());
        }

        /// <summary>
        /// DocumentCompleted can fire several times per navigation, for example once per frame.
        /// Only the final event, where the browser is idle and the completed URL matches the
        /// browser's own URL, is acted on, and about:blank is skipped.
        /// </summary>
        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if(browser.IsBusy)
            {
                return;
            }

            if(CompareStrings(GetUriAbsolute(browser.Url), GetUriAbsolute(e.Url)) != 0)
            {
                return;
            }

            if(e.Url.ToString().CompareTo("about:blank") != 0)
            {
                LoadListInfo();
            }
        }

        /// <summary>
        /// Shows the error text with the given message inserted. A yes answer to the follow-up
        /// question deletes control panel files and opens a new window, while a no answer exits the
        /// form.
        /// </summary>
        private void ShowMessage(string message)
        {
            ShowMessageBox(FormatString(MesssagingBox.message[MesssagingBox.MM_UPDATOR_ERRORPAGE], message));

            if(ShowQuestionBox(MesssagingBox.message[MesssagingBox.MM_UPDATOR_DELETECOOKIE]))
            {
                try
                {
                    DeleteControlPanelFiles();
                }
                catch(Exception)
                {
                }

                SwapForms(this, new TotalLauncherWindow());
                return;
            }

            ExitCommunicatorForm(this);
        }

        private void LoadListInfo()
        {
            MJListInfo mjListInfo;

            System.Windows.Forms.HtmlElement dataElement;
            // The id depends on the browser version, so each browser version reads its own element
            // from the page.
            dataElement = browser.Document.GetElementById(settings.LISTINFOPREFIX + browser.Version.ToString());

            if(dataElement == null)
            {
                // listPageMisses counts the failed lookups here: the first miss loads the
                // LISTBYTES2 page, the second loads LISTBYTES3, and any later miss reports the
                // missing id.
                if(listPageMisses == 0)
                {
                    NavigateWebBrowser(browser, DecryptLocalData(settings.LISTBYTES2));
                }
                else if(listPageMisses == 1)
                {
                    NavigateWebBrowser(browser, DecryptLocalData(settings.LISTBYTES3));
                }
                else
                {
                    ShowMessage(settings.LISTINFOPREFIX + browser.Version.ToString());
                }

                listPageMisses++;

                return;
            }

            // The page URL is passed along with the text, and a null result means the text could
            // not be parsed.
            mjListInfo = (MJListInfo)CreateListInfo(dataElement.InnerText, browser.Url.ToString());

            if(mjListInfo == null)
            {
                ShowMessageBox(MesssagingBox.message[MesssagingBox.MM_UPDATOR_ERRORPAGE2]);

                if(ShowQuestionBox(MesssagingBox.message[MesssagingBox.MM_UPDATOR_DELETECOOKIE]))
                {
                    try
                    {
                        DeleteControlPanelFiles();
                    }
                    catch(Exception)
                    {
                    }

                    SwapForms(this, new TotalLauncherWindow());
                    return;
                }

                ExitCommunicatorForm(this);
                return;
            }

            // The list information is stored before the background run so that later
            // GetListInformation calls, including the fast ping handler's, can find it.
            SetCommunicatorListInformation(GetCommunicatorInstance(), mjListInfo);

            InvokeDoProgress(this, new DoWorkEventHandler(LoadList_DoWork));
        }
    }

}
