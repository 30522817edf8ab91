/*
 * Shows the current server's name and notice text in an alpha-blended window. The constructor
 * creates the controls and then calls initialize. When the form loads, it reads server information
 * from the Communicator singleton and copies the name, font, color and notice into the labels,
 * between beginUpdate and endUpdate. A left click on the close button closes the window.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CyleDor.Connector;

namespace CyleDor.MJUIContent
{
    /// <summary>
    /// Window that shows the notice of the current server.
    /// </summary>
    public class NoticeWindow: DorbeRio.Forms.MJAlphaBlendingForm
    {
        public NoticeWindow()
        {
            // The controls are created here, so they exist before the Load handler writes to them.
            InitializeComponent();
            initialize();
        }

        /// <summary>
        /// Creates and lays out the controls of the window.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoticeWindow));
            this.closeButton = new CyleDor.DorbeRio.Controls.DorbeRioButton();
            this.noticeLabel = new CyleDor.DorbeRio.Controls.DorbeRioLabel();
            this.serverNameLabel = new CyleDor.DorbeRio.Controls.DorbeRioLabel();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PeCMVEHbO.BackgroundImage")));
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.closeButton.BaseImage = ((System.Drawing.Image)(resources.GetObject("PeCMVEHbO.BaseImage")));
            this.closeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("PeCMVEHbO.HoverImage")));
            this.closeButton.Location = new System.Drawing.Point(383, 232);
            this.closeButton.Name = "PeCMVEHbO";
            this.closeButton.OnMouseEnterNotify = null;
            this.closeButton.OnMouseLeaveNotify = null;
            this.closeButton.Size = new System.Drawing.Size(46, 28);
            this.closeButton.TabIndex = 0;
            this.closeButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseClick);
            // 
            // noticeLabel
            // 
            this.noticeLabel.BackColor = System.Drawing.Color.Transparent;
            this.noticeLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FlyBil28E.BackgroundImage")));
            this.noticeLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.noticeLabel.BaseImage = null;
            this.noticeLabel.HoverImage = null;
            this.noticeLabel.LabelColor = System.Drawing.SystemColors.ControlText;
            this.noticeLabel.LabelFont = new System.Drawing.Font("SansSerif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.noticeLabel.LabelMessage = "";
            this.noticeLabel.Location = new System.Drawing.Point(25, 52);
            this.noticeLabel.Name = "FlyBil28E";
            this.noticeLabel.OnMouseEnterNotify = null;
            this.noticeLabel.OnMouseLeaveNotify = null;
            this.noticeLabel.Size = new System.Drawing.Size(402, 184);
            this.noticeLabel.TabIndex = 1;
            // 
            // serverNameLabel
            // 
            this.serverNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.serverNameLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ko5iv9ePh.BackgroundImage")));
            this.serverNameLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.serverNameLabel.BaseImage = null;
            this.serverNameLabel.HoverImage = null;
            this.serverNameLabel.LabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.serverNameLabel.LabelFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverNameLabel.LabelMessage = "서버 명";
            this.serverNameLabel.Location = new System.Drawing.Point(114, 21);
            this.serverNameLabel.Name = "Ko5iv9ePh";
            this.serverNameLabel.OnMouseEnterNotify = null;
            this.serverNameLabel.OnMouseLeaveNotify = null;
            this.serverNameLabel.Size = new System.Drawing.Size(221, 18);
            this.serverNameLabel.TabIndex = 2;
            this.serverNameLabel.Load += new System.EventHandler(this.serverNameLabel_Load);
            // 
            // NoticeWindow
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(470, 294);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.serverNameLabel);
            this.Controls.Add(this.noticeLabel);
            this.Name = "NoticeWindow";
            this.Load += new System.EventHandler(this.NoticeWindow_Load);
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Handles the load event.
        /// </summary>
        /// <param name="sender">The object of the event.</param>
        /// <param name="e">The event arguments.</param>
        void NoticeWindow_Load(object sender, EventArgs e)
        {
            this.beginUpdate();
            // Any exception while fetching or applying server information is swallowed. The labels
            // can then be partly set: for example, the name is updated but the notice stays empty.
            try
            {
                MJServerInfo info = Communicator.getInstance().ServerInformation;

                this.serverNameLabel.LabelMessage = string.Format(CyleDor.Properties.Resources.ServerName, info.ServerName);
                this.noticeLabel.LabelFont = info.createFont();
                this.noticeLabel.LabelColor = info.NoticeColor;

                this.noticeLabel.LabelMessage = info.Notice;
            }
            catch (Exception)
            {

            }
            // This runs both after success and after a caught exception.
            this.endUpdate();
        }

        /// <summary>
        /// The event is called when the mouse click is occur.
        /// </summary>
        /// <param name="sender">the sender of the event.</param>
        /// <param name="e">the event arguments.</param>
        void closeButton_MouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            this.Close();
        }

        /// <summary>
        /// Handles the load event of the server name label.
        /// </summary>
        /// <param name="sender">The object of the event.</param>
        /// <param name="e">The event arguments.</param>
        void serverNameLabel_Load(object sender, EventArgs e)
        {

        }

        DorbeRio.Controls.DorbeRioButton closeButton;
        DorbeRio.Controls.DorbeRioLabel noticeLabel;
        DorbeRio.Controls.DorbeRioLabel serverNameLabel;


    }

}
