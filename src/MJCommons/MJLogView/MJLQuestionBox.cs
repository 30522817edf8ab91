/*
 * Shows a modal yes/no question and returns the user's answer. The static show method builds the
 * box, records the application's main form as parent and stores the message, then opens it
 * modally. When called off the parent's UI thread, it runs through the parent's Invoke. On load,
 * the form positions itself over the parent, copies the message into the label and calls
 * updateWindow. A left click on Yes or No sets DialogResult and closes the form, which show turns
 * into true or false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyleDor.DorbeRio.Forms;
using CyleDor.DorbeRio.Controls;

namespace CyleDor.MJCommons.MJLogView
{
    /// <summary>
    /// 사용자에게 yes / no 형태로 물어볼 수 있는 간단한 메시지 박스입니다.
    /// </summary>
    public class MJLQuestionBox : MJAlphaBlendingForm
    {
        private DorbeRioButton NoBTN;
        private DorbeRioLabel MsgLabel;
        private DorbeRioButton YesBTN;
        private string quest;
        private Form parent;

        public MJLQuestionBox()
        {
            InitializeComponent();
            initialize();
        }

        private string Quest
        {
            get { return quest; }
            set { quest = value; }
        }

        private Form ParentWindow
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// 지정된 메시지로 yes / no 형태의 질문을 생성 후 반환합니다.
        /// 생성된 질문창이 닫히고 사용자가 어떤 결정을 내리면 yes 에 대해선 true / 
        /// no 에 대해선 false 를 반환합니다.
        /// </summary>
        public static bool show(string message)
        {
            Form parent = StartupLoader.Startup.AppContext.MainForm;

            MJLQuestionBox questW = new MJLQuestionBox();
            // The using block disposes the box after the dialog returns, on both the Invoke path
            // and the direct path.
            using (questW)
            {
                questW.ParentWindow = parent;
                if (parent == null)
                    questW.StartPosition = FormStartPosition.CenterScreen;
                questW.Quest = message;

                // Invoke blocks the caller until showDialog finishes on the parent's thread, so
                // its boxed bool can be returned directly.
                if (parent != null && parent.InvokeRequired)
                    return ((bool)parent.Invoke(new Func<MJLQuestionBox, bool>(showDialog), new object[] { questW }));

                return showDialog(questW);
            }
        }

        private static bool showDialog(MJLQuestionBox questW)
        {
            // Closing the box without the buttons leaves a result other than Yes, so this yields
            // false.
            return (questW.ShowDialog() == DialogResult.Yes);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MJLQuestionBox));
            this.MsgLabel = new DorbeRio.Controls.DorbeRioLabel();
            this.NoBTN = new DorbeRio.Controls.DorbeRioButton();
            this.YesBTN = new DorbeRio.Controls.DorbeRioButton();
            this.SuspendLayout();
            // 
            // MsgLabel
            // 
            this.MsgLabel.BackColor = System.Drawing.Color.Transparent;
            this.MsgLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MsgLabel.BackgroundImage")));
            this.MsgLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MsgLabel.BaseImage = null;
            this.MsgLabel.HoverImage = null;
            this.MsgLabel.LabelColor = System.Drawing.Color.White;
            this.MsgLabel.LabelFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.MsgLabel.LabelMessage = "Do you wish to ?";
            this.MsgLabel.Location = new System.Drawing.Point(33, 46);
            this.MsgLabel.Name = "MsgLabel";
            this.MsgLabel.OnMouseEnterNotify = null;
            this.MsgLabel.OnMouseLeaveNotify = null;
            this.MsgLabel.Size = new System.Drawing.Size(253, 53);
            this.MsgLabel.TabIndex = 6;
            // 
            // NoBTN
            // 
            this.NoBTN.BackColor = System.Drawing.Color.Transparent;
            this.NoBTN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NoBTN.BackgroundImage")));
            this.NoBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.NoBTN.BaseImage = ((System.Drawing.Image)(resources.GetObject("NoBTN.BaseImage")));
            this.NoBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NoBTN.HoverImage = ((System.Drawing.Image)(resources.GetObject("NoBTN.HoverImage")));
            this.NoBTN.Location = new System.Drawing.Point(196, 114);
            this.NoBTN.Name = "NoBTN";
            this.NoBTN.OnMouseEnterNotify = null;
            this.NoBTN.OnMouseLeaveNotify = null;
            this.NoBTN.Size = new System.Drawing.Size(90, 31);
            this.NoBTN.TabIndex = 5;
            this.NoBTN.MouseClick += new System.Windows.Forms.MouseEventHandler(this.endReaction_No);
            // 
            // YesBTN
            // 
            this.YesBTN.BackColor = System.Drawing.Color.Transparent;
            this.YesBTN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("YesBTN.BackgroundImage")));
            this.YesBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.YesBTN.BaseImage = ((System.Drawing.Image)(resources.GetObject("YesBTN.BaseImage")));
            this.YesBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YesBTN.HoverImage = ((System.Drawing.Image)(resources.GetObject("YesBTN.HoverImage")));
            this.YesBTN.Location = new System.Drawing.Point(106, 114);
            this.YesBTN.Name = "YesBTN";
            this.YesBTN.OnMouseEnterNotify = null;
            this.YesBTN.OnMouseLeaveNotify = null;
            this.YesBTN.Size = new System.Drawing.Size(90, 31);
            this.YesBTN.TabIndex = 4;
            this.YesBTN.MouseClick += new System.Windows.Forms.MouseEventHandler(this.endReaction_Yes);
            // 
            // MJLQuestionBox
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(304, 157);
            this.Controls.Add(this.NoBTN);
            this.Controls.Add(this.YesBTN);
            this.Controls.Add(this.MsgLabel);
            this.Name = "MJLQuestionBox";
            this.Load += new System.EventHandler(this.MJLQuestionBox_Load);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// With no parent, StartPosition is CenterScreen instead of this manual placement.
        /// </summary>
        private void MJLQuestionBox_Load(object sender, EventArgs e)
        {
            //fix position
            if (this.ParentWindow != null)
            {
                var loc = MJCalculator.calcFormCenterPoint(this.ParentWindow, this);
                this.Left = loc.X;
                this.Top = loc.Y;
            }
            this.MsgLabel.LabelMessage = this.Quest;
            this.updateWindow();
        }

        private void endReaction_Yes(object sender, MouseEventArgs e)
        {
            // Only left clicks answer; other buttons leave the dialog open.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DialogResult = DialogResult.Yes;
                this.Close();
            }
        }
        private void endReaction_No(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DialogResult = DialogResult.No;
                this.Close();
            }
        }

        
    }
}
