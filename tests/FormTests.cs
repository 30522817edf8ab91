/*
 * Drives the launcher's own dialogs and forms on the shared UI thread. It covers message and
 * question boxes answered by Dialogs, the fade form's opacity on show and close, the progress
 * form's tick widths, and when the label draws. Each test runs inside Ui.Run, which disposes every
 * open form afterwards, and uses Ui.Until to pump messages while timers and background work
 * advance. Small subclasses expose protected members so that the tests can start a fade or read
 * tick widths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using CyleDor.DorbeRio;
using CyleDor.DorbeRio.Controls;
using CyleDor.DorbeRio.Forms;
using CyleDor.MJCommons.MJLogView;
using Xunit;

namespace CyleDor.Tests
{
    public class FormTests
    {
        [Fact]
        public void MessageBoxClosesOnOkAndQuestionBoxAnswersYesOrNo()
        {
            Ui.Run(() =>
            {
                // Answers go out in the order the dialogs open: OK for the message box, Yes for
                // the first question and No for the second.
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("ButtonOK"), Dialogs.Click("YesBTN"), Dialogs.Click("NoBTN")))
                {
                    MJLMessageBox.show("note");
                    Assert.True(MJLQuestionBox.show("first"));
                    Assert.False(MJLQuestionBox.show("second"));
                    Assert.Equal(new[] { "MJLMessageBox", "MJLQuestionBox", "MJLQuestionBox" }, dialogs.Seen);
                }
            });
        }

        /// <summary>
        /// Exposes the protected fade-in so the test can start it itself.
        /// </summary>
        class FadeForm : MJAlphaBlendingFadeForm
        {
            public void LoadFadeIn()
            {
                doLoadFadeIn();
            }
        }

        [Fact]
        public void FadeInReachesFullOpacityAndClosingFadesOut()
        {
            Ui.Run(() =>
            {
                FadeForm form = new FadeForm { IsAutoFading = true };
                form.Show();
                // Opacity is set to 0 first, so reaching 255 shows a full fade from transparent.
                form.CurrentOpacity = 0;
                form.LoadFadeIn();
                Assert.True(form.IsFading);
                Ui.Until(() => !form.IsFading);
                Assert.Equal(255, form.CurrentOpacity);

                // Closing is held back while the window fades out, then goes through.
                form.Close();
                Assert.False(form.IsDisposed);
                Ui.Until(() => form.IsDisposed);
                Assert.Equal(0, form.CurrentOpacity);

                // A close during the fade-in waits for it, then fades out too.
                form = new FadeForm { IsAutoFading = true };
                form.Show();
                // Close comes straight after the fade starts, before any message is pumped.
                form.LoadFadeIn();
                form.Close();
                Assert.False(form.IsDisposed);
                Ui.Until(() => form.IsDisposed);
                Assert.Equal(0, form.CurrentOpacity);
            });
        }

        class ProgressForm : MJAlphaBlendingProgressForm
        {
            public ProgressForm()
            {
                // The now-tick's image is 400 pixels wide, and widths are checked against that:
                // 25% gives 100, 50% gives 200 and 100% gives 400.
                mbcNowTick.BackgroundImage = new Bitmap(400, 15);
                // The test supplies the completion event so that a worker can block on it.
                CompletionEvent = new AutoResetEvent(false);
            }

            public AutoResetEvent Completion { get { return CompletionEvent; } }
            public int Now { get { return mbcNowTick.Width; } }
            public int Total { get { return mbcTotalTick.Width; } }
        }

        [Fact]
        public void ProgressMovesEachTickToItsPercent()
        {
            Ui.Run(() =>
            {
                ProgressForm form = new ProgressForm();
                form.Show();
                // The work reports the current tick at 25% and the total at 50%, with the
                // separator value choosing which tick moves.
                form.doProgress((sender, e) =>
                {
                    ((BackgroundWorker)sender).ReportProgress(25, PROGRESS_SEPARATE.CURRENT_PERCENTAGE);
                    ((BackgroundWorker)sender).ReportProgress(50, PROGRESS_SEPARATE.TOTAL_PERCENTAGE);
                });
                Ui.Until(() => form.Total == 200);
                Assert.Equal(100, form.Now);

                // The auto progress runs while the work waits for it to end.
                BackgroundWorker worker = new BackgroundWorker();
                // This work ends only when the completion event is signalled, so the ticks can
                // reach full width only through the auto progress.
                worker.DoWork += (sender, e) => form.Completion.WaitOne();
                form.doProgress(worker);
                form.startAutoProgress(worker, 0, 100, 25, 1);
                Ui.Until(() => form.Total == 400 && form.Now == 400);

                // A work that fails ends without a result, and its error reaches later handlers.
                Exception error = null;
                worker = new BackgroundWorker();
                worker.DoWork += (sender, e) => { throw new IOException("failed"); };
                form.doProgress(worker);
                // The handler is added after the work has started, but completion is raised
                // through the message loop that Until pumps, so the handler is still in time.
                worker.RunWorkerCompleted += (sender, e) => error = e.Error;
                Ui.Until(() => error != null);
                Assert.IsType<IOException>(error);
            });
        }

        [Fact]
        public void LabelDrawsItsTextOnceItHasBothFontAndColour()
        {
            Ui.Run(() =>
            {
                DorbeRioLabel label = new DorbeRioLabel { Size = new Size(60, 20) };
                label.LabelMessage = "text";
                label.LabelColor = Color.Black;
                // With text and colour but no font, nothing is drawn and no pixel has any alpha.
                Assert.Equal(0, Inked((Bitmap)label.getCurrentImage()));
                label.LabelFont = new Font(FontFamily.GenericSansSerif, 12f);
                Assert.NotEqual(0, Inked((Bitmap)label.getCurrentImage()));
            });
        }

        /// <summary>
        /// Counts the pixels that are not fully transparent, so an undrawn label counts 0.
        /// </summary>
        static int Inked(Bitmap bitmap)
        {
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).A != 0)
                        count++;
            return count;
        }
    }
}
