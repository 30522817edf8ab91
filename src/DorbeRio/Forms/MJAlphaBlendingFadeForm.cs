using System;
using System.Windows.Forms;

using System.Drawing;
using System.Threading;

using System.ComponentModel;
using CyleDor.MJCommons.MJLogView;


namespace CyleDor.DorbeRio.Forms
{
	/// <summary>
	/// 알파블랜딩 Fade 지원 클래스 입니다.
	/// </summary>
	public class MJAlphaBlendingFadeForm : MJAlphaBlendingForm
	{
		public MJAlphaBlendingFadeForm()
		{
			InitializeComponent();
			initialize();
		}

		#region Properties

		/// <summary>
		/// Fade 적용 중인지 확인합니다.
		/// </summary>
		public bool IsFading
		{
			get { return m_bIsFading; }
		}

		public bool IsAutoFading
		{
			get { return m_bIsAutoFading; }
			set { m_bIsAutoFading = value; }
		}

		#endregion Properties


		#region Public Methods

		/// <summary>
		/// 윈도우의 투명도를 이용한 효과를 처리합니다.
		/// doFadeInWork, doFadeOutWork
		/// </summary>
		/// <param name="args">
		/// MJAlphaBlendingFadeArgs 구조체 변수로 지정된 파라메터는 아래와 같습니다.
		/// int startOpacity;
		/// int endOpacity;
		/// int fadingDelay;
		/// int transValue;
		/// RunWorkerCompletedEventHandler handler;
		/// </param>
		public void fadeWindow(MJAlphaBlendingFadeArgs args)
		{
			BackgroundWorker backWorker = new BackgroundWorker();
		
			backWorker.WorkerSupportsCancellation = true;
			// Equal start and end opacities take the fade-in path.
			backWorker.DoWork += (args.startOpacity > args.endOpacity) ? new DoWorkEventHandler(doFadeOutWork) : (new DoWorkEventHandler(doFadeInWork));

			if (args.handler != null)
				backWorker.RunWorkerCompleted += args.handler;

			// These floors keep the loops finite and paced: a step of 0 would never reach the end,
			// and each step waits at least 10 ms.
			if (args.fadingDelay < 10)
				args.fadingDelay = 10;

			if (args.transValue < 1)
				args.transValue = 1;

			// Only onFadeInCompleted and onFadeOutCompleted reset this flag.
			m_bIsFading = true;

			backWorker.RunWorkerAsync(args);
		}

		#endregion Public Methods


		#region Protected Methods

		/// <summary>
		/// Fade In 기능을 수행하는 Background Thread.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Arguments</param>
		protected void doFadeInWork(Object sender, DoWorkEventArgs e)
		{
			try
			{
				BackgroundWorker worker = (sender as BackgroundWorker);

				MJAlphaBlendingFadeArgs fadeArgs = (MJAlphaBlendingFadeArgs)e.Argument;

				int alpha = fadeArgs.startOpacity;

				// With the load values, 0 to 255 in steps of 5, this runs 52 times, about 520 ms
				// at 10 ms each.
				while (alpha <= fadeArgs.endOpacity)
				{
					if (worker.CancellationPending)
					{
						e.Cancel = true;
						break;
					}

					CurrentOpacity = alpha;

					Invoke(new Action<Image>(SelectBitmap), new object[] { BackgroundImage });

					alpha += fadeArgs.transValue;

					System.Threading.Thread.Sleep(fadeArgs.fadingDelay);
				}
			}
			catch (Exception ex)
			{
				// Exceptions are caught here, so the completion handler still runs and clears the
				// fading flag.
				MJLMessageBox.show(ex.StackTrace);
			}

		}

		/// <summary>
		/// Fade Out 기능을 수행하는 Background Thread.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Arguments</param>
		protected void doFadeOutWork(Object sender, DoWorkEventArgs e)
		{
			try
			{
				BackgroundWorker worker = (sender as BackgroundWorker);

				MJAlphaBlendingFadeArgs fadeArgs = (MJAlphaBlendingFadeArgs)e.Argument;

				int alpha = fadeArgs.startOpacity;

				while (alpha >= fadeArgs.endOpacity) 
				{
					if (worker.CancellationPending)
					{
						e.Cancel = true;
						break;
					}

					CurrentOpacity = alpha;

					updateWindow();

					alpha -= fadeArgs.transValue;

					System.Threading.Thread.Sleep(fadeArgs.fadingDelay);
				}
			}
			catch (Exception ex)
			{	
				MJLMessageBox.show(ex.StackTrace);
			}
		}

		/// <summary>
		/// 자동 Fade 사용 시 로드 Fade In 을 한 번 수행합니다.
		/// </summary>
		protected void doLoadFadeIn()
		{
			MJAlphaBlendingFadeArgs fadeArgs = new MJAlphaBlendingFadeArgs();

			fadeArgs.startOpacity = 0;
			fadeArgs.endOpacity = 255;
			fadeArgs.fadingDelay = 10;
			fadeArgs.transValue = 5;
			fadeArgs.handler = onFadeInCompleted;

			// The load fade-in runs at most once per form, and only when auto fading is on.
			if (IsAutoFading && !m_bIsLoadFadeStarted && !m_bIsFading)
			{
				m_bIsLoadFadeStarted = true;
				
				fadeWindow(fadeArgs);
			}
			
		}

		/// <summary>
		/// Fade In 작업이 끝난 후 호출됩니다.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Arguments</param>
		protected virtual void onFadeInCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The loop stops at the last value not above endOpacity, so a cancelled fade or a step
			// that does not divide the range can leave opacity below 255. For example, a step of
			// 10 stops at 250.
			if (CurrentOpacity < 255)
			{
				CurrentOpacity = 255;
				updateWindow();
			}

			m_bIsFading = false;

			// A close that came during the fade-in is taken up now, with its fade-out.
			if (m_bIsClosePending)
				this.Close();
		}

		#endregion Protected Methods


		#region Form Events

		/// <summary>
		/// 폼 클로징 처리를 수행합니다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is cancelled while a fade runs: onFadeOutCompleted closes the form again once
			// opacity is 0, and onFadeInCompleted once the fade-in is over.
			if (IsFading)
			{
				m_bIsClosePending = true;
				e.Cancel = true;
			}
			else if (IsAutoFading && CurrentOpacity > 0)
			{
				// FadeOut 창 세팅
				MJAlphaBlendingFadeArgs fadeArgs = new MJAlphaBlendingFadeArgs();

				// Fade-out always starts from full opacity, whatever the current value.
				fadeArgs.startOpacity = 255;
				fadeArgs.endOpacity = 0;
				fadeArgs.fadingDelay = 10;
				fadeArgs.transValue = 5;
				fadeArgs.handler = onFadeOutCompleted;

				// FadeOut 작업을 수행합니다.
				fadeWindow(fadeArgs);

				// Form 종료 시 자원 사용까지 다 끝나려면 시간 지연이 생기기 때문에 아움.
				e.Cancel = true;
			}
		}


		/// <summary>
		/// Fade Out 작업이 끝난 후 호출됩니다.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Arguments</param>
		private void onFadeOutCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Set to 0 before Close so the CurrentOpacity > 0 check in OnFormClosing fails, and
			// this second close is not cancelled into another fade-out.
			CurrentOpacity = 0;

			m_bIsFading = false;

			this.Close();
		}

		#endregion Form Events


		#region Auto-Generated Methods by Visual Studio

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ClientSize = new System.Drawing.Size(978, 723);
			this.Name = (string)ResourceLoading.StringLoader.GetString(ResourceLookup.Activator.DqFOyMlM1X(7422), 58323);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.Load += new System.EventHandler(this.FormLoading);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 폼의 Load event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormLoading(object sender, EventArgs e)
		{
		}

		#endregion Auto-Generated Methods by Visual Studio

		bool m_bIsLoadFadeStarted = false;

		bool m_bIsFading = false;

		bool m_bIsClosePending = false;

		bool m_bIsAutoFading = false;
	}
}
