using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CyleDor.Connector;
using CyleDor.DorbeRio;
using CyleDor.DorbeRio.Controls;
using CyleDor.DorbeRio.Forms;
using CyleDor.MJCommons.MJLogView;

namespace CyleDor.MJUIContent {

    public partial class TotalLauncherWindow
        : MJAlphaBlendingForm {

        #region Strings

        /// <summary>
        /// Each helper casts its object arguments to the types it names, so a wrong type throws
        /// InvalidCastException at the cast. NoInlining keeps every helper a separate frame in
        /// stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveConstant(int id) {
            return ResourceLookup.Activator.DqFOyMlM1X(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformValue(object id, int key) {
            return ResourceLoading.StringLoader.GetString(id, key);
        }

        #endregion

        #region Worker

        /// <summary>
        /// Adding the same handler twice makes it run twice per event, and nothing here removes
        /// handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoWorkHandler(object worker, object handler) {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProgressChangedHandler(object worker, object handler) {
            ((BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRunWorkerCompletedHandler(object worker, object handler) {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        /// <summary>
        /// Must be true before the work calls ReportProgress, which otherwise throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(object worker, bool value) {
            ((BackgroundWorker)worker).WorkerReportsProgress = value;
        }

        /// <summary>
        /// Must be true before CancelAsync is called, which otherwise throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerSupportsCancellation(object worker, bool value) {
            ((BackgroundWorker)worker).WorkerSupportsCancellation = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallDoProgress(object window, object worker) {
            ((TotalLauncherWindow)window).doProgress((BackgroundWorker)worker);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallRunProgress(object window, object worker) {
            ((TotalLauncherWindow)window).runProgress((BackgroundWorker)worker);
        }

        /// <summary>
        /// Throws InvalidOperationException while the worker is still busy, so one worker runs one
        /// job at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartWorkerAsync(object worker) {
            ((BackgroundWorker)worker).RunWorkerAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkerResult(object e) {
            // A failed or cancelled work has no result; reading Result would throw.
            RunWorkerCompletedEventArgs args = (RunWorkerCompletedEventArgs)e;
            // Work that finished with a null Result also gives null here, so callers can't tell it
            // from failure or cancellation.
            return args.Error == null && !args.Cancelled ? args.Result : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeProgressCompleted(object callback, object state) {
            ((onProgressCompleted)callback)(state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component) {
            ((Component)component).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable) {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInvokeRequired(object control) {
            // Also false when the control's handle is not created yet, even on another thread, and
            // Invoke then throws.
            return ((Control)control).InvokeRequired;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object control, object method, object args) {
            // Blocks until the UI thread has run the delegate, and rethrows its exception here.
            // Calling it while the UI thread waits on this caller deadlocks.
            return ((Control)control).Invoke((Delegate)method, (object[])args);
        }

        #endregion

        #region Window

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelMessage(object label, object text) {
            ((DorbeRioLabel)label).LabelMessage = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessageBox(object text) {
            MJLMessageBox.show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form) {
            // Blocks until the form closes. A form shown this way is not disposed on closing, so
            // the caller must dispose it.
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLastSelect(object selectWindow) {
            return ((SelectWindow)selectWindow).LastSelect;
        }

        #endregion

        #region Connector

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommunicatorInstance() {
            return Communicator.getInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListInformation(object communicator) {
            return ((Communicator)communicator).ListInformation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServerInformation(object communicator) {
            return ((Communicator)communicator).ServerInformation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFastPing(object listInfo) {
            return ((MJListInfo)listInfo).FastPing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinbinValue(object serverInfo) {
            return ((MJServerInfo)serverInfo).Linbin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddresses(object serverInfo) {
            return ((MJServerInfo)serverInfo).Addresses;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MJFileInfo.MJFileInfo.VERSION_STATUS GetVersionStatus(object fileInfo) {
            return ((MJFileInfo.MJFileInfo)fileInfo).getVersionStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTotalPath(object fileInfo) {
            return ((MJFileInfo.MJFileInfo)fileInfo).getTotalPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path) {
            // Gives false rather than throwing for a null, empty or invalid path, or one the
            // process may not read.
            return File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectorAddress(object connector, object address) {
            ((MJL1Connector)connector).IPv4 = (MJIPv4)address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartInfo(object process) {
            return ((Process)process).StartInfo;
        }

        #endregion
    }
}
