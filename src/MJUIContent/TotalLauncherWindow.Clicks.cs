/*
 * Handles the launcher window's load and mouse clicks. On load it sizes a step from the blending
 * image width, exposes the form to the browser and navigates to a decoded address. Each click
 * handler acts only on a left click while isActive is true. The launch and patch handlers clear
 * isActive before starting background work, so the other buttons ignore input until something sets
 * it back. The launch path throttles repeated clicks using lastCheckTime and isBusy, then asks
 * whether to patch: declining runs the version check at once, and accepting runs it after a
 * BackgroundWorker finishes.
 */
using CyleDor.DorbeRio.Forms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CyleDor.MJUIContent
{
    public partial class TotalLauncherWindow : MJAlphaBlendingForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWindowLoad(object sender, EventArgs e)
        {
            // tickStep is set only when it is still zero or negative and an image exists, as one
            // percent of the image width; for example, a 300-pixel image gives 3.0.
            if (blendingTick.BackgroundImage != null && tickStep <= 0)
                tickStep = blendingTick.BackgroundImage.Width * 0.01;
            // Page script can reach this form's public members through window.external.
            browser.ObjectForScripting = this;
            browser.WebBrowserShortcutsEnabled = false;
            browser.IsWebBrowserContextMenuEnabled = false;
            browser.Navigate((string)DecryptLocalData(settings.LISTBYTES1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartBackgroundLaunch(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!isActive) return;
            TimeSpan elapsed = DateTime.Now - lastCheckTime;
            // A click within 25 seconds of the last accepted one is refused with a message unless
            // isBusy is set; for example, a click 10 seconds later shows the message and returns.
            if (elapsed.TotalSeconds < 25 && !isBusy)
            {
                MessageBox.Show((string)TransformValue(ResolveConstant(4232), 59673));
                return;
            }
            // Clearing isBusy and resetting the timestamp makes the next click within 25 seconds
            // hit the throttle.
            isBusy = false;
            lastCheckTime = DateTime.Now;
            GetCommunicatorInstance();
            // Declining calls RunVersionCheck with null arguments, the same handler the worker
            // raises on completion.
            if (!ShowQuestionBox(MesssagingBox.message[MesssagingBox.MM_CONTROL_NEEDPATCH]))
            {
                RunVersionCheck(null, null);
                return;
            }
            isActive = false;
            BackgroundWorker launchWorker = new BackgroundWorker();
            launchWorker.DoWork += new DoWorkEventHandler(LaunchWorker_DoWork);
            launchWorker.WorkerReportsProgress = true;
            launchWorker.WorkerSupportsCancellation = true;
            launchWorker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            // RunWorkerCompleted is raised whether DoWork finishes, is cancelled or throws, so the
            // version check follows every run.
            launchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunVersionCheck);
            CallRunProgress(this, launchWorker);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCloseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!isActive) return;
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMinimizeClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!isActive) return;
            this.WindowState = FormWindowState.Minimized;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPatchClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!isActive) return;
            // Unlike the launch path, this has no throttle or prompt: it clears isActive and
            // passes the same DoWork handler to InvokeDoProgress.
            isActive = false;
            InvokeDoProgress(this, new DoWorkEventHandler(LaunchWorker_DoWork));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenHomepage(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!isActive) return;
            string homepage = (string)GetServerHomepage(GetServerInformation(GetCommunicatorInstance()));
            if (string.IsNullOrEmpty(homepage)) return;
            Uri homepageUri;
            // The trimmed value must parse as an absolute http or https URI; anything else ends
            // the click silently.
            if (!Uri.TryCreate(homepage.Trim(), UriKind.Absolute, out homepageUri)) return;
            if (homepageUri.Scheme != Uri.UriSchemeHttp && homepageUri.Scheme != Uri.UriSchemeHttps) return;
            using (Process homepageProcess = new Process())
            {
                // With UseShellExecute, the address goes to the system's default handler; Close
                // then releases the Process object without waiting for or ending what was started.
                homepageProcess.StartInfo.FileName = homepageUri.AbsoluteUri;
                homepageProcess.StartInfo.UseShellExecute = true;
                homepageProcess.StartInfo.CreateNoWindow = true;
                homepageProcess.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                homepageProcess.EnableRaisingEvents = false;
                homepageProcess.Start();
                homepageProcess.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!isActive) return;
            RefreshContent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNoticeClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!isActive) return;
            // ShowDialog blocks this window until the notice closes, and using disposes it
            // afterwards.
            using (NoticeWindow notice = new NoticeWindow())
            {
                notice.ShowDialog();
            }
        }
    }
}
