namespace CyleDor.MJUIContent {
    using CyleDor.DorbeRio.Controls;
    using CyleDor.DorbeRio.Forms;
    
    
    public partial class SelectWindow : MJAlphaBlendingForm {
        
        private DorbeRioButton leftButton;
        private DorbeRioButton rightButton;
        private DorbeRioButton closeButton;
        private DorbeRioLabel messageLabel;
        private DorbeRioButton middleButton;
        
        void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectWindow));
            this.messageLabel = new CyleDor.DorbeRio.Controls.DorbeRioLabel();
            this.closeButton = new CyleDor.DorbeRio.Controls.DorbeRioButton();
            this.rightButton = new CyleDor.DorbeRio.Controls.DorbeRioButton();
            this.middleButton = new CyleDor.DorbeRio.Controls.DorbeRioButton();
            this.leftButton = new CyleDor.DorbeRio.Controls.DorbeRioButton();
            SuspendControlLayout(this);
            // 
            // messageLabel
            // 
            SetBackColor(this.messageLabel, GetTransparentColor());
            SetBackgroundImage(this.messageLabel, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(992), 58800)))));
            SetBackgroundImageLayout(this.messageLabel, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(this.messageLabel, null);
            SetHoverImage(this.messageLabel, null);
            SetLabelColor(this.messageLabel, GetWhiteColor());
            SetLabelFont(this.messageLabel, new System.Drawing.Font(((string)(LookupResource(GetStringKey(1404), 63606))), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129))));
            SetLabelMessage(this.messageLabel, LookupResource(GetStringKey(1412), 59351));
            SetLocation(this.messageLabel, new System.Drawing.Point(34, 105));
            SetControlName(this.messageLabel, LookupResource(GetStringKey(1450), 61142));
            SetMouseEnterNotify(this.messageLabel, null);
            SetMouseLeaveNotify(this.messageLabel, null);
            SetControlSize(this.messageLabel, new System.Drawing.Size(251, 30));
            SetTabIndex(this.messageLabel, 4);
            // 
            // closeButton
            // 
            SetBackColor(this.closeButton, GetTransparentColor());
            SetBackgroundImage(this.closeButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(900), 57896)))));
            SetBackgroundImageLayout(this.closeButton, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(this.closeButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(952), 63577)))));
            SetCursor(this.closeButton, GetHandCursor());
            SetHoverImage(this.closeButton, null);
            SetLocation(this.closeButton, new System.Drawing.Point(284, 7));
            SetControlName(this.closeButton, LookupResource(GetStringKey(1460), 60644));
            SetMouseEnterNotify(this.closeButton, null);
            SetMouseLeaveNotify(this.closeButton, null);
            SetControlSize(this.closeButton, new System.Drawing.Size(8, 8));
            SetTabIndex(this.closeButton, 3);
            AddMouseClick(this.closeButton, new System.Windows.Forms.MouseEventHandler(this.OnSelectButtonClick));
            // 
            // rightButton
            // 
            SetBackColor(this.rightButton, GetTransparentColor());
            SetBackgroundImage(this.rightButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1062), 61818)))));
            SetBackgroundImageLayout(this.rightButton, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(this.rightButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1150), 61426)))));
            SetCursor(this.rightButton, GetHandCursor());
            SetHoverImage(this.rightButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1182), 58300)))));
            SetLocation(this.rightButton, new System.Drawing.Point(198, 59));
            SetControlName(this.rightButton, LookupResource(GetStringKey(830), 60360));
            SetMouseEnterNotify(this.rightButton, null);
            SetMouseLeaveNotify(this.rightButton, null);
            SetControlSize(this.rightButton, new System.Drawing.Size(90, 31));
            SetTabIndex(this.rightButton, 2);
            AddMouseClick(this.rightButton, new System.Windows.Forms.MouseEventHandler(this.OnSelectButtonClick));
            // 
            // middleButton
            // 
            SetBackColor(this.middleButton, GetTransparentColor());
            SetBackgroundImage(this.middleButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1106), 63648)))));
            SetBackgroundImageLayout(this.middleButton, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(this.middleButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1262), 63234)))));
            SetCursor(this.middleButton, GetHandCursor());
            SetHoverImage(this.middleButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1294), 59045)))));
            SetLocation(this.middleButton, new System.Drawing.Point(108, 59));
            SetControlName(this.middleButton, LookupResource(GetStringKey(842), 62266));
            SetMouseEnterNotify(this.middleButton, null);
            SetMouseLeaveNotify(this.middleButton, null);
            SetControlSize(this.middleButton, new System.Drawing.Size(90, 31));
            SetTabIndex(this.middleButton, 1);
            AddMouseClick(this.middleButton, new System.Windows.Forms.MouseEventHandler(this.OnSelectButtonClick));
            // 
            // leftButton
            // 
            SetBackColor(this.leftButton, GetTransparentColor());
            SetBackgroundImage(this.leftButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1328), 58859)))));
            SetBackgroundImageLayout(this.leftButton, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(this.leftButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1372), 61430)))));
            SetCursor(this.leftButton, GetHandCursor());
            SetHoverImage(this.leftButton, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(854), 63640)))));
            SetLocation(this.leftButton, new System.Drawing.Point(18, 59));
            SetControlName(this.leftButton, LookupResource(GetStringKey(888), 59060));
            SetMouseEnterNotify(this.leftButton, null);
            SetMouseLeaveNotify(this.leftButton, null);
            SetControlSize(this.leftButton, new System.Drawing.Size(90, 31));
            SetTabIndex(this.leftButton, 0);
            AddMouseClick(this.leftButton, new System.Windows.Forms.MouseEventHandler(this.OnSelectButtonClick));
            // 
            // SelectWindow
            // 
            SetBackgroundImage(this, ((System.Drawing.Image)(GetImageResource(resources, LookupResource(GetStringKey(1216), 62277)))));
            SetClientSize(this, new System.Drawing.Size(305, 154));
            AddControl(GetControls(this), this.messageLabel);
            AddControl(GetControls(this), this.closeButton);
            AddControl(GetControls(this), this.rightButton);
            AddControl(GetControls(this), this.middleButton);
            AddControl(GetControls(this), this.leftButton);
            this.Name = ((string)(LookupResource(GetStringKey(1034), 57356)));
            ResumeControlLayout(this, false);
        }
    }
}
