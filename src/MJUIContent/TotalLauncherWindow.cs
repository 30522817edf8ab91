/*
 * Drives a launcher window's background work and what follows it: status messages, background
 * workers, a version check, server selection and starting a helper program. Work runs on a
 * BackgroundWorker that is wired with progress and completion handlers and then started through
 * runProgress. That method keeps only one worker as activeWorker. When the version check finds the
 * build current, server selection opens at once. Otherwise an update worker runs first, and its
 * completion opens server selection. A chosen server address is handed to an MJL1Connector.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using MediaPlayer;
using CyleDor.Connector;
using CyleDor.DorbeRio;
using CyleDor.DorbeRio.Controls;
using CyleDor.DorbeRio.Forms;
using CyleDor.MJCommons;
using CyleDor.MJFileInfo;

namespace CyleDor.MJUIContent
{
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
	public partial class TotalLauncherWindow : MJAlphaBlendingForm
	{
		private DorbeRioTick blendingTick;
		private DorbeRioTick tickAutoUpdate;
		private DorbeRioButton buttonConnect;
		private DorbeRioButton buttonHomepage;
		private IContainer components;
		private DorbeRioButton buttonClose;
		private DorbeRioButton buttonMinimize;
		private DorbeRioButton buttonInfo;
		private DorbeRioButton buttonPatch;
		private DorbeRioButton buttonRefresh;
		private DorbeRioButton buttonNotice;
		private DorbeRioLabel labelMessage;
		private WebBrowser browser;
		private WebBrowser progressBrowser;
		private bool isActive;
		private int listPageMisses;
		private int retryCount;
		private double opacityValue;
		private AutoResetEvent workerDoneEvent;
		/// <summary>
		/// Holds the worker most recently started by runProgress, so that it can be disposed when
		/// the next one replaces it.
		/// </summary>
		private BackgroundWorker activeWorker;
		private DorbeRioButton buttonFastPing;
		private DorbeRioButton buttonRelaunch;
		private DorbeRioButton buttonCleanRelaunch;
		private ToolTip statusToolTip;
		private DorbeRioGIF loadingGif;
		private DorbeRioButton buttonDownload;
		private MediaPlayerClass mediaPlayer;
		private DateTime lastCheckTime;
		private DorbeRioLabel titleLabel;
		private bool isBusy;

		protected void setLabelMessage(string s)
		{
			// Calls from a worker thread are marshalled to the UI thread through SetStatusMessage
			// rather than touching labelMessage directly.
			if (IsInvokeRequired(this))
			{
				InvokeOnControl(this, new Action<string>(SetStatusMessage), new object[] { s });
				return;
			}
			SetLabelMessage(labelMessage, s);
		}

		protected virtual void doProgress(DoWorkEventHandler handler)
		{
			// Builds a fresh worker around the given DoWork handler and hands it to CallDoProgress
			// to be wired and started.
			BackgroundWorker worker = new BackgroundWorker();
			AddDoWorkHandler(worker, handler);
			CallDoProgress(this, worker);
		}

		protected virtual void doProgress(BackgroundWorker worker)
		{
			// Cancellation and progress reporting are enabled before the handlers are attached, so
			// that OnProgressChanged can receive reports.
			SetWorkerReportsProgress(worker, true);
			SetWorkerSupportsCancellation(worker, true);
			AddProgressChangedHandler(worker, new ProgressChangedEventHandler(OnProgressChanged));
			AddRunWorkerCompletedHandler(worker, new RunWorkerCompletedEventHandler(OnWorkerCompleted));
			CallRunProgress(this, worker);
		}

		protected virtual void runProgress(BackgroundWorker worker)
		{
			try
			{
				if (activeWorker != null)
				{
					// Any error while disposing the previous worker is swallowed, so the new
					// worker still gets stored and started.
					DisposeComponent(activeWorker);
				}
			}
			catch (Exception)
			{
			}
			activeWorker = worker;
			StartWorkerAsync(activeWorker);
		}

		private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			object result = GetWorkerResult(e);
			// Only a result that is an onProgressCompleted delegate triggers a callback, and it is
			// invoked with a null argument. Any other result is ignored.
			if (result is onProgressCompleted)
			{
				InvokeProgressCompleted(result as onProgressCompleted, null);
			}
		}

		private void RunVersionCheck(object sender, RunWorkerCompletedEventArgs e)
		{
			MJFileInfo.MJFileInfo.VERSION_STATUS status = GetVersionStatus(GetLinbinValue(GetServerInformation(GetCommunicatorInstance())));
			if (status == MJFileInfo.MJFileInfo.VERSION_STATUS.LATEST)
			{
				// A null event argument marks this as a direct call, so ShowServerSelection skips
				// its error and cancellation check.
				ShowServerSelection(null, null);
				return;
			}
			ShowMessageBox(MesssagingBox.message[MesssagingBox.MM_CONTROL_NEEDLINBIN]);
			// For an outdated build the user is told first, then isActive is cleared and an update
			// worker built on OnVersionWork is started.
			isActive = false;
			BackgroundWorker worker = new BackgroundWorker();
			AddDoWorkHandler(worker, new DoWorkEventHandler(OnVersionWork));
			SetWorkerReportsProgress(worker, true);
			SetWorkerSupportsCancellation(worker, true);
			AddProgressChangedHandler(worker, new ProgressChangedEventHandler(OnProgressChanged));
			// Server selection opens when the update worker completes, unless the update failed or
			// was cancelled.
			AddRunWorkerCompletedHandler(worker, new RunWorkerCompletedEventHandler(ShowServerSelection));
			CallRunProgress(this, worker);
		}

		private void ShowServerSelection(object sender, RunWorkerCompletedEventArgs e)
		{
			// Returns without showing the dialog when the update worker failed or was cancelled.
			if (e != null && (e.Error != null || e.Cancelled))
				return;
			SelectWindow selectWindow = new SelectWindow();
			try
			{
				ShowFormDialog(selectWindow);
				// A selection of -1 means no server was chosen, so no connection is made.
				if (GetLastSelect(selectWindow) == -1)
				{
					return;
				}
				MJIPv4 address = null;
				try
				{
					// A failed cast or an out-of-range index ends the selection silently, without
					// connecting.
					address = (MJIPv4)((object[])GetAddresses(GetServerInformation(GetCommunicatorInstance())))[GetLastSelect(selectWindow)];
				}
				catch (Exception)
				{
					return;
				}
				MJL1Connector mjl1Connector = new MJL1Connector();
				SetConnectorAddress(mjl1Connector, address);
				RunConnector(mjl1Connector);
			}
			finally
			{
				if (selectWindow != null)
				{
					DisposeObject(selectWindow);
				}
			}
		}

		private void LaunchFastPing(object sender, RunWorkerCompletedEventArgs e)
		{
			MJFastPing mjfastPing = (MJFastPing)GetFastPing(GetListInformation(GetCommunicatorInstance()));
			// Returns without starting anything when the executable at the fast-ping path does not
			// exist.
			if (!FileExists(GetTotalPath(mjfastPing)))
			{
				return;
			}
			Process process = new Process();
			try
			{
				SetProcessFileName(GetStartInfo(process), GetTotalPath(mjfastPing));
				SetProcessUseShellExecute(GetStartInfo(process), true);
				SetProcessCreateNoWindow(GetStartInfo(process), true);
				SetProcessWindowStyle(GetStartInfo(process), ProcessWindowStyle.Maximized);
				SetProcessRaisingEvents(process, false);
				StartProcess(process);
				// The process is launched through the shell with a maximized window and no exit
				// events. The Process object is closed and disposed right after the start, so the
				// launcher does not track the started program.
				CloseProcess(process);
			}
			finally
			{
				if (process != null)
				{
					DisposeObject(process);
				}
			}
		}
	}
}
