/*
 * Runs work on a BackgroundWorker and shows its progress on two tick controls: one for the current
 * pass and one for the total. doProgress sets the worker to report progress and accept
 * cancellation, then starts it. Each report goes through moveTick, which sets the chosen tick's
 * width to the percentage times _step. _step is one percent of the current tick's background image
 * width, taken on load. startAutoProgress feeds a worker's ReportProgress from a thread-pool
 * thread. On completion, a work result of type onProgressCompleted is invoked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using CyleDor.MJIO;
using CyleDor.MJUIContent;
using System.Runtime.CompilerServices;

namespace CyleDor.DorbeRio.Forms
{
    public partial class MJAlphaBlendingProgressForm : MJAlphaBlendingForm
    {
        /// <summary>
        /// Set by autoProgress in its finally block, whether the loops finish, stop on cancellation
        /// or throw; when it is null, nothing is signalled.
        /// </summary>
        protected AutoResetEvent CompletionEvent;
        protected CyleDor.DorbeRio.Controls.DorbeRioTick mbcNowTick;
        protected CyleDor.DorbeRio.Controls.DorbeRioTick mbcTotalTick;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MJAlphaBlendingProgressForm()
        {
            InitializeComponent();
            initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MJAlphaBlendingProgressForm));
            this.mbcNowTick = new CyleDor.DorbeRio.Controls.DorbeRioTick();
            this.mbcTotalTick = new CyleDor.DorbeRio.Controls.DorbeRioTick();
            this.SuspendLayout();
            // 
            // mbcNowTick
            // 
            this.mbcNowTick.Name = "mbcNowTick";
            this.mbcNowTick.Location = new System.Drawing.Point(48, 129);
            this.mbcNowTick.Size = new System.Drawing.Size(418, 15);
            this.mbcNowTick.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mbcNowTick.TabIndex = 0;
            this.mbcNowTick.BackColor = System.Drawing.Color.Transparent;
            this.mbcNowTick.OnMouseEnterNotify = null;
            this.mbcNowTick.OnMouseLeaveNotify = null;
            // 
            // mbcTotalTick
            // 
            this.mbcTotalTick.Name = "mbcTotalTick";
            this.mbcTotalTick.Location = new System.Drawing.Point(48, 157);
            this.mbcTotalTick.Size = new System.Drawing.Size(418, 15);
            this.mbcTotalTick.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mbcTotalTick.TabIndex = 1;
            this.mbcTotalTick.BackColor = System.Drawing.Color.Transparent;
            this.mbcTotalTick.OnMouseEnterNotify = null;
            this.mbcTotalTick.OnMouseLeaveNotify = null;

            // 
            // GeneralSettingForm
            // 
            this.Controls.Add(this.mbcTotalTick);
            this.Controls.Add(this.mbcNowTick);
            this.Name = "GeneralSettingForm";
            this.ClientSize = new System.Drawing.Size(978, 723);
            this.Load += new System.EventHandler(this._ExecuteOnLoad);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// The handler runs on a pool thread and can set e.Result to an onProgressCompleted
        /// delegate to be called once the work succeeds.
        /// </summary>
        public void doProgress(DoWorkEventHandler handler)
        {
            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += handler;
            doProgress(worker);
        }

        BackgroundWorker _Work;
        /// <summary>
        /// When started from the UI thread, the worker raises ProgressChanged and
        /// RunWorkerCompleted back on that thread, so those handlers can resize controls.
        /// </summary>
        public void doProgress(BackgroundWorker worker)
        {
            _Work = worker;

            _Work.WorkerReportsProgress = true;
            _Work.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_RunWorkerCompletedHandler);
            _Work.WorkerSupportsCancellation = true;

            _Work.ProgressChanged += new ProgressChangedEventHandler(_ProgressChangedEventHandler);
            _Work.RunWorkerAsync();
        }
        /// <summary>
        /// Pixels per percent; it stays 0 when the current tick has no background image, so every
        /// tick width becomes 0.
        /// </summary>
        double _step = 0;

        void _ExecuteOnLoad(object sender, EventArgs e)
        {
            if (mbcNowTick.BackgroundImage != null)
            {
                // A _step already above zero is kept; for an image 418 pixels wide it becomes
                // 4.18, so 50 percent gives 209 pixels.
                if (_step <= 0)
                    _step = (mbcNowTick.BackgroundImage.Width) * 0.01;
            }
        }        

        void _ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            moveTick(e, mbcNowTick, mbcTotalTick, _step);
            updateWindow();
        }

        /// <summary>
        /// A tick shows its percent as its width, step pixels a percent: the total tick when the
        /// state says TOTAL_PERCENTAGE, the current one otherwise.
        /// </summary>
        internal static void moveTick(ProgressChangedEventArgs e, CyleDor.DorbeRio.Controls.DorbeRioTick nowTick, CyleDor.DorbeRio.Controls.DorbeRioTick totalTick, double step)
        {
            CyleDor.DorbeRio.Controls.DorbeRioTick tick = PROGRESS_SEPARATE.TOTAL_PERCENTAGE.Equals(e.UserState) ? totalTick : nowTick;
            // The cast truncates: 33 percent at step 4.18 gives 137.94, so the width is 137.
            tick.Width = (int)(e.ProgressPercentage * step);
        }

        void _RunWorkerCompletedHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            // The callback fires only when the work handler sets an onProgressCompleted as its
            // Result. A failed or cancelled work has no Result to read.
            if(e.Error == null && !e.Cancelled && e.Result is onProgressCompleted)
                (e.Result as onProgressCompleted)(null);
        }
        public void startAutoProgress(BackgroundWorker worker, int start, int end, int adder, int delay)
        {
            MJAutoProgressArgs a = new MJAutoProgressArgs();
            a.worker = worker;
            a.start = start;
            a.end = end;
            a.adder = adder;
            a.delay = delay;

            startAutoProgress(a);
        }

        public void startAutoProgress(MJAutoProgressArgs args)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(autoProgress), args);
        }
        protected void autoProgress(object obj)
        {
            autoProgress((MJAutoProgressArgs)obj);
        }
        protected void autoProgress(MJAutoProgressArgs args)
        {
            autoProgress(args.worker, args.start, args.end, args.adder, args.delay);
        }
        /// <summary>
        /// For start 0, end 100 and adder 25, each outer pass sweeps the current tick through 0,
        /// 25, 50, 75 and 100, sleeping delay milliseconds after each, then reports i to the total
        /// tick. adder must be above zero, since at zero neither loop advances.
        /// </summary>
        protected void autoProgress(BackgroundWorker worker, int start, int end, int adder, int delay)
        {
            try
            {
                for (int i = start; i <= end; i += adder)
                {
                    if (worker.CancellationPending)
                        return;

                    for (int j = 0; j <= 100; j += adder)
                    {
                        if (worker.CancellationPending)
                            return;

                        worker.ReportProgress(j, PROGRESS_SEPARATE.CURRENT_PERCENTAGE);

                        Thread.Sleep(delay);
                    }

                    worker.ReportProgress(i, PROGRESS_SEPARATE.TOTAL_PERCENTAGE);
                }
            }
            finally
            {
                // Runs after a cancellation return or an exception too, so a waiter on
                // CompletionEvent is released in every case.
                if(CompletionEvent != null)
                    CompletionEvent.Set();
            }
        }
    }
}
