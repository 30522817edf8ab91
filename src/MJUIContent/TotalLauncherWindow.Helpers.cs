/*
 * Static one-line wrappers for the launcher window, grouped around process start-up, WinForms and
 * custom DorbeRio controls, the embedded WebBrowser, and the connector, downloader and
 * BackgroundWorker types. Each wrapper takes its arguments as object, casts them to the concrete
 * type and performs a single property assignment, event subscription or call, returning the result
 * boxed where there is one. The wrappers share no state. Ordering matters only where the wrapped
 * API needs it: start info is set before StartProcess, and layout suspension is paired with
 * ResumeControlLayout. NoInlining stops the JIT from inlining them, so each stays a real call
 * frame in stack traces.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CyleDor.Connector;
using CyleDor.DorbeRio;
using CyleDor.DorbeRio.Controls;
using CyleDor.DorbeRio.Forms;
using CyleDor.MJCommons;
using CyleDor.MJCommons.MJLogView;
using CyleDor.MJIO;
using MediaPlayer;

namespace CyleDor.MJUIContent {

    public partial class TotalLauncherWindow
        : MJAlphaBlendingForm {

        #region Process

        /// <summary>
        /// Sets the path that StartProcess launches. A startInfo that is not a ProcessStartInfo
        /// throws InvalidCastException, while a null fileName passes through the string cast
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProcessFileName(object startInfo, object fileName) {
            ((ProcessStartInfo)startInfo).FileName = (string)fileName;
        }

        /// <summary>
        /// With true, the shell resolves FileName, so documents and URLs also open. With false, the
        /// file must be an executable, and CreateNoWindow then takes effect. Process reads these
        /// values when it starts, so set them first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProcessUseShellExecute(object startInfo, bool value) {
            ((ProcessStartInfo)startInfo).UseShellExecute = value;
        }

        /// <summary>
        /// Start returns true when a new process resource was started and false when an existing
        /// one was reused, which can happen under shell execute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartProcess(object process) {
            return ((Process)process).Start();
        }

        /// <summary>
        /// Close frees the Process object's handle but leaves the launched program running. The
        /// object can't be queried about that process afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseProcess(object process) {
            ((Process)process).Close();
        }

        /// <summary>
        /// Chooses a normal, hidden, minimized or maximized first window for the new process, and
        /// is read only at start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProcessWindowStyle(object startInfo, ProcessWindowStyle value) {
            ((ProcessStartInfo)startInfo).WindowStyle = value;
        }

        /// <summary>
        /// CreateNoWindow is honored only when UseShellExecute is false, so pair it with
        /// SetProcessUseShellExecute(startInfo, false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProcessCreateNoWindow(object startInfo, bool value) {
            ((ProcessStartInfo)startInfo).CreateNoWindow = value;
        }

        /// <summary>
        /// The Exited event fires only while EnableRaisingEvents is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProcessRaisingEvents(object process, bool value) {
            ((Process)process).EnableRaisingEvents = value;
        }

        #endregion

        #region Controls

        /// <summary>
        /// GetObject returns null when the ResourceManager has no resource by that name, so callers
        /// casting the result to Image receive null rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name) {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        /// <summary>
        /// The control must be a DorbeRioControl. A non-Image object throws InvalidCastException,
        /// while null passes through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHoverImage(object control, object image) {
            ((DorbeRioControl)control).HoverImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location) {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Performs the same assignment as SetControlNameValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name) {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// This is an assignment, not a subscription, so a second call replaces the earlier
        /// handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseEnterHandler(object control, object handler) {
            ((DorbeRioControl)control).OnMouseEnterNotify = (onDorbeRioMouseEvent)handler;
        }

        /// <summary>
        /// As with the enter handler, this assignment replaces any handler set before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseLeaveHandler(object control, object handler) {
            ((DorbeRioControl)control).OnMouseLeaveNotify = (onDorbeRioMouseEvent)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size) {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex) {
            ((Control)control).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor() {
            return Color.Transparent;
        }

        /// <summary>
        /// WinForms throws ArgumentException when Color.Transparent is assigned to a control that
        /// does not support transparent back colors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color) {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object control, object image) {
            ((Control)control).BackgroundImage = (Image)image;
        }

        /// <summary>
        /// Controls whether BackgroundImage is tiled, centered, stretched or zoomed inside the
        /// control's bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImageLayout(object control, ImageLayout layout) {
            ((Control)control).BackgroundImageLayout = layout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaseImage(object control, object image) {
            ((DorbeRioControl)control).BaseImage = (Image)image;
        }

        /// <summary>
        /// Each call adds another subscription, so calling it twice makes Load run the handler
        /// twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddUserControlLoadHandler(object control, object handler) {
            ((UserControl)control).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Passes id unchanged to SelectWindow.MapCodeToValue and returns its int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SelectWindowById(int id) {
            return SelectWindow.MapCodeToValue(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor() {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor) {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// MouseDown fires on the press itself, while MouseClick (next wrapper) fires only after a
        /// press and release over the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlMouseDownHandler(object control, object handler) {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlMouseClickHandler(object control, object handler) {
            ((Control)control).MouseClick += (MouseEventHandler)handler;
        }

        /// <summary>
        /// With false, browser keyboard shortcuts such as refresh and back navigation are ignored
        /// inside the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserShortcutsEnabled(object browser, bool value) {
            ((WebBrowser)browser).WebBrowserShortcutsEnabled = value;
        }

        /// <summary>
        /// DocumentCompleted can fire once per frame as well as for the top page. Comparing the
        /// event's Url, from GetDocumentCompletedUrl, with the browser's Url tells the main
        /// document apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWebBrowserDocumentCompletedHandler(object browser, object handler) {
            ((WebBrowser)browser).DocumentCompleted += (WebBrowserDocumentCompletedEventHandler)handler;
        }

        /// <summary>
        /// With false, right-clicking the page shows no browser context menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserContextMenuEnabled(object browser, bool value) {
            ((WebBrowser)browser).IsWebBrowserContextMenuEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object control, Size size) {
            ((Control)control).MinimumSize = size;
        }

        /// <summary>
        /// With true, script errors on loaded pages produce no error dialogs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScriptErrorsSuppressed(object browser, bool value) {
            ((WebBrowser)browser).ScriptErrorsSuppressed = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBarsEnabled(object browser, bool value) {
            ((WebBrowser)browser).ScrollBarsEnabled = value;
        }

        /// <summary>
        /// Popup fires just before the tooltip appears, so the handler can still resize it or
        /// cancel it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolTipPopupHandler(object toolTip, object handler) {
            ((ToolTip)toolTip).Popup += (PopupEventHandler)handler;
        }

        /// <summary>
        /// Requires a DorbeRioGIF. Any other control throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHoverGifState(object control, bool value) {
            ((DorbeRioGIF)control).IsHoverGIF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor() {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelColor(object label, Color value) {
            ((DorbeRioLabel)label).LabelColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelFont(object label, object font) {
            ((DorbeRioLabel)label).LabelFont = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor() {
            return SystemColors.ControlText;
        }

        /// <summary>
        /// Layout stays deferred until the matching ResumeControlLayout, so many child changes cost
        /// a single layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control) {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the Type whose runtime handle is given, as typeof would.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromRuntimeHandle(RuntimeTypeHandle handle) {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Returns the control's live child collection, so AddControlToCollection on it changes the
        /// control immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control) {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding makes the control a child of the collection's owner. A control that already has
        /// another parent is moved rather than copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object collection, object control) {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        /// <summary>
        /// ClientSize excludes the border and title bar. For example, 800 by 600 yields a larger
        /// outer window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, Size size) {
            ((Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font) {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlNameValue(object control, object name) {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// The handler can set e.Cancel to keep the form open, which also cancels CloseForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler) {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler) {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Shown is raised once, after Load, the first time the form is displayed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormShownHandler(object form, object handler) {
            ((Form)form).Shown += (EventHandler)handler;
        }

        /// <summary>
        /// Ends a SuspendControlLayout. With true, pending layout runs immediately; with false, it
        /// waits for the next layout event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Returns null when no background image is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlBackgroundImage(object control) {
            return ((Control)control).BackgroundImage;
        }

        /// <summary>
        /// Throws NullReferenceException when given the null that GetControlBackgroundImage returns
        /// for a control with no image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object image) {
            return ((Image)image).Width;
        }

        /// <summary>
        /// Page script reaches this object through window.external. The object must be COM-visible,
        /// or the assignment throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetObjectForScripting(object browser, object scriptObject) {
            ((WebBrowser)browser).ObjectForScripting = scriptObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool value) {
            ((Control)control).Visible = value;
        }

        #endregion

        #region Window

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecryptLocalData(object data) {
            // Casts data to a byte array, hands it to MJCryptor.uDecryptL and returns that result
            // boxed.
            return MJCryptor.uDecryptL((byte[])data);
        }

        /// <summary>
        /// Navigate returns before the page loads. Completion arrives through the DocumentCompleted
        /// handler, and IsBusy reports the load in progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NavigateWebBrowser(object browser, object url) {
            ((WebBrowser)browser).Navigate((string)url);
        }

        /// <summary>
        /// Button is a flags value, so a press holding two buttons can report both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object e) {
            return ((MouseEventArgs)e).Button;
        }

        /// <summary>
        /// Worked example: 10:00:05 minus 10:00:00 gives 5 seconds. With the operands reversed, the
        /// TimeSpan is negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan SubtractDateTimes(DateTime left, DateTime right) {
            return left - right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowSystemMessageBox(object text) {
            // Blocks the calling thread until the user closes the standard message box, then
            // returns the button chosen, such as DialogResult.OK.
            return MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowQuestionBox(object text) {
            // Returns MJLQuestionBox.show's bool unchanged.
            return MJLQuestionBox.show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form) {
            ((Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormWindowState(object form, FormWindowState state) {
            ((Form)form).WindowState = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeDoProgress(object window, object handler) {
            ((TotalLauncherWindow)window).doProgress((DoWorkEventHandler)handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServerHomepage(object serverInfo) {
            return ((MJServerInfo)serverInfo).Homepage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object text) {
            // True for both null and "". Any other value, including whitespace, gives false.
            return string.IsNullOrEmpty((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileUrl(object fileInfo) {
            return ((MJFileInfo.MJFileInfo)fileInfo).Url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopMediaPlayer(object player) {
            ((MediaPlayerClass)player).Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MPPlayStateConstants GetMediaPlayState(object player) {
            // Reports the player's current state, for example stopped or playing, as an
            // MPPlayStateConstants value.
            return ((MediaPlayerClass)player).PlayState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessPendingEvents() {
            // Runs every queued window message on the current thread before returning. Event
            // handlers, including the current one, can therefore re-enter before the caller
            // continues.
            Application.DoEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SwapForms(object from, object to) {
            Communicator.swapForm((Form)from, (Form)to);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteControlPanelFiles() {
            MJWin32.deleteCpl();
        }

        /// <summary>
        /// True while the browser is still navigating or downloading content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetWebBrowserIsBusy(object browser) {
            return ((WebBrowser)browser).IsBusy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebBrowserUrl(object browser) {
            // Url is null before the first navigation, and GetUriAbsolute then throws
            // NullReferenceException.
            return ((WebBrowser)browser).Url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUriAbsolute(object uri) {
            // Returns the full absolute URI string, including scheme, host, path and query.
            return ((Uri)uri).AbsoluteUri;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentCompletedUrl(object e) {
            return ((WebBrowserDocumentCompletedEventArgs)e).Url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object left, object right) {
            // Culture-sensitive comparison that returns a negative, zero or positive number. For
            // example, "a" against "b" is negative. A null right operand gives a positive result,
            // while a null left operand throws NullReferenceException.
            return ((string)left).CompareTo((string)right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg) {
            // Fills the single {0} placeholder. For example, "Server {0}" with "A" gives "Server
            // A". A format referring to {1} throws FormatException.
            return string.Format((string)format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitCommunicatorForm(object form) {
            Communicator.exitForm((Form)form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebBrowserDocument(object browser) {
            // Document is null before any page has loaded, so GetHtmlElementById needs a loaded
            // page.
            return ((WebBrowser)browser).Document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHtmlElementById(object document, object id) {
            // Returns null when no element on the page has that id.
            return ((HtmlDocument)document).GetElementById((string)id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreHtmlElementsEqual(object left, object right) {
            // HtmlElement overloads ==, so two wrappers for the same DOM element compare equal
            // even when they are different objects.
            return (HtmlElement)left == (HtmlElement)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHtmlElementInnerText(object element) {
            // InnerText is the element's text with all markup removed.
            return ((HtmlElement)element).InnerText;
        }

        #endregion

        #region Connector

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateListInfo(object first, object second) {
            return MJListInfo.create((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCommunicatorListInformation(object communicator, object listInfo) {
            ((Communicator)communicator).ListInformation = (MJListInfo)listInfo;
        }

        /// <summary>
        /// True only after CancelAsync on a worker that supports cancellation. The DoWork code must
        /// poll this value and stop on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancellationPending(object worker) {
            return ((BackgroundWorker)worker).CancellationPending;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDoWorkResult(object e, object result) {
            ((DoWorkEventArgs)e).Result = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListInfoDll(object listInfo) {
            return ((MJListInfo)listInfo).DLL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportWorkerProgress(object worker, int percent, object userState) {
            ((BackgroundWorker)worker).ReportProgress(percent, userState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepThread(int milliseconds) {
            // Blocks the calling thread. On the UI thread it freezes the window for the whole
            // interval.
            Thread.Sleep(milliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDownloaderFileInfo(object downloader, object fileInfo) {
            ((MJDownloader)downloader).fInfo = (MJFileInfo.MJFileInfo)fileInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDownloaderIsHidden(object downloader, bool value) {
            ((MJDownloader)downloader).IsHidden = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DownloadFileSync(object downloader) {
            // Blocks until the downloader finishes and returns its bool result. fInfo and IsHidden
            // are set beforehand through the two setters above.
            return ((MJDownloader)downloader).downloadFileSync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WaitForHandle(object handle) {
            // Waits with no timeout and returns true once the handle is signaled. If it is never
            // signaled, the caller blocks forever.
            return ((WaitHandle)handle).WaitOne();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListInfoLauncher(object listInfo) {
            return ((MJListInfo)listInfo).Launcher;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLauncherPath() {
            return MJL1Path.GetPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionStackTrace(object exception) {
            // StackTrace is null for an exception that was created but never thrown.
            return ((Exception)exception).StackTrace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWaitHandle(object handle) {
            ((WaitHandle)handle).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeWaitHandle(object handle) {
            ((WaitHandle)handle).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecryptSecureData(object data) {
            // Casts data to a byte array, hands it to MJCryptor.uDecryptS and returns that result
            // boxed.
            return MJCryptor.uDecryptS((byte[])data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateServerInfo(object first, object second) {
            return MJServerInfo.create((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCommunicatorServerInformation(object communicator, object serverInfo) {
            ((Communicator)communicator).ServerInformation = (MJServerInfo)serverInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServerMusic(object serverInfo) {
            return ((MJServerInfo)serverInfo).Music;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServerName(object serverInfo) {
            return ((MJServerInfo)serverInfo).ServerName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDownloaderCompleted(object downloader, object handler) {
            ((MJDownloader)downloader).Completed = (onIOCompleted)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DownloadFileAsync(object downloader) {
            // Returns the downloader's bool result without waiting for the download itself.
            // Completion is delivered through the Completed handler.
            return ((MJDownloader)downloader).downloadFileAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateServerFont(object serverInfo) {
            return ((MJServerInfo)serverInfo).createFont();
        }

        #endregion
    }
}
