/*
 * A modal message dialog shown over the application's main form, or centred on screen when there
 * is none. show passes the message to showMessageBox on the main form's UI thread, or straight
 * away when no marshalling is needed. showMessageBox builds the dialog, stores the parent and text
 * in fields, shows it modally and disposes it afterwards. OnFormLoad then positions the dialog and
 * puts the text into the label, and either button closes it on a left click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using CyleDor.DorbeRio;
using CyleDor.DorbeRio.Forms;
using CyleDor.DorbeRio.Controls;
using StartupLoader;

namespace CyleDor.MJCommons.MJLogView
{
    public class MJLMessageBox : MJAlphaBlendingForm
    {
        private DorbeRioLabel LabelMessage;
        private DorbeRioButton ButtonOK;
        private DorbeRioButton ButtonClose;

        /// <summary>
        /// Set by showMessageBox before ShowDialog and read in OnFormLoad, so both must be assigned
        /// before the dialog is shown.
        /// </summary>
        private Form mParentForm;
        private string mText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MJLMessageBox()
        {
            InitializeComponent();
            initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void show(string message)
        {
            Form form = Startup.AppContext.MainForm;
            if (form != null)
            {
                // Invoke blocks the calling thread until the modal dialog has closed on the main
                // form's thread.
                if(form.InvokeRequired)
                {
                    form.Invoke((MethodInvoker)delegate
                    { 
                        showMessageBox(form, message);
                    });
                    return;
                }
                else
                {
                    showMessageBox(form, message);
                    return;
                }
            }
            else
            {
                showMessageBox(null, message);
                return;
            }
        }

        /**
         * 메시지 박스 
         * @param parentForm
         * @param message
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void showMessageBox(object parentForm, object message)
        {
            MJLMessageBox showForm = new MJLMessageBox();

            try
            {
                showForm.mParentForm = (Form)parentForm;
                // A null parent leaves mParentForm null, so OnFormLoad skips parent centring and
                // this screen-centre position is used instead.
                if (parentForm == null)
                {
                    showForm.StartPosition = FormStartPosition.CenterScreen;
                }
                showForm.mText = (string)message;
               
                // ShowDialog returns only after Close, and a modal form is not disposed on
                // closing, hence the finally.
                showForm.ShowDialog();

            }
            finally
            {
                if(showForm != null)
                {
                    showForm.Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MJLMessageBox));
            LabelMessage = new CyleDor.DorbeRio.Controls.DorbeRioLabel();
            ButtonClose = new CyleDor.DorbeRio.Controls.DorbeRioButton();
            ButtonOK = new CyleDor.DorbeRio.Controls.DorbeRioButton();
            this.SuspendLayout();
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            // 
            // LabelMessage
            // 
            LabelMessage.BackColor = System.Drawing.Color.Transparent;
            LabelMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LabelMessage.BackgroundImage")));
            LabelMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            LabelMessage.BaseImage = null;
            LabelMessage.HoverImage = null;
            LabelMessage.LabelColor = System.Drawing.Color.White;
            LabelMessage.LabelFont = new System.Drawing.Font("Malgun Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            LabelMessage.LabelMessage = "";
            LabelMessage.Location = new System.Drawing.Point(30, 45);
            LabelMessage.Name = "LabelMessage";
            LabelMessage.OnMouseEnterNotify = null;
            LabelMessage.OnMouseLeaveNotify = null;
            LabelMessage.Size = new System.Drawing.Size(253, 52);
            LabelMessage.TabIndex = 2;
            // 
            // ButtonClose
            // 
            ButtonClose.BackColor = System.Drawing.Color.Transparent;
            ButtonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonClose.BackgroundImage")));
            ButtonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ButtonClose.BaseImage = ((System.Drawing.Image)(resources.GetObject("ButtonClose.BaseImage")));
            ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            ButtonClose.HoverImage = null;
            ButtonClose.Location = new System.Drawing.Point(275, 11);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.OnMouseEnterNotify = null;
            ButtonClose.OnMouseLeaveNotify = null;
            ButtonClose.Size = new System.Drawing.Size(8, 8);
            ButtonClose.TabIndex = 0;
            ButtonClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseClick);
            // 
            // ButtonOK
            // 
            ButtonOK.BackColor = System.Drawing.Color.Transparent;
            ButtonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonOK.BackgroundImage")));
            ButtonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ButtonOK.BaseImage = ((System.Drawing.Image)(resources.GetObject("ButtonOK.BaseImage")));
            ButtonOK.Cursor = System.Windows.Forms.Cursors.Hand;
            ButtonOK.HoverImage = ((System.Drawing.Image)(resources.GetObject("ButtonOK.HoverImage")));
            ButtonOK.Location = new System.Drawing.Point(193, 112);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.OnMouseEnterNotify = null;
            ButtonOK.OnMouseLeaveNotify = null;
            ButtonOK.Size = new System.Drawing.Size(90, 31);
            ButtonOK.TabIndex = 3;
            ButtonOK.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseClick);
            // 
            // MJLMessageBox
            // 
            this.ClientSize = new System.Drawing.Size(305, 155);
            this.Controls.Add(ButtonOK);
            this.Controls.Add(LabelMessage);
            this.Controls.Add(ButtonClose);
            this.Name = "MJLMessageBox";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnButtonMouseClick(object sender, MouseEventArgs e)
        {
            // The OK and close buttons share this handler, and only a left click closes the
            // dialog.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e)
        {
            this.TopMost = true;

            if (this.mParentForm != null)
            {
                Point point = MJCalculator.calcFormCenterPoint(this.mParentForm, this);

                Left = point.X;
                Top = point.Y;
            }

            // The text is applied on Load because mText is assigned after the constructor has run.
            LabelMessage.LabelMessage = mText;
            this.updateWindow();
        }
    }
}
