using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CyleDor.MJUIContent
{
    public partial class TotalLauncherWindow : CyleDor.DorbeRio.Forms.MJAlphaBlendingForm
    {
        /// <summary>
        /// Builds and wires every control; both web views sit offscreen at -100,-100.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetTypeFromRuntimeHandle(typeof(TotalLauncherWindow).TypeHandle));
            blendingTick = new DorbeRio.Controls.DorbeRioTick();
            tickAutoUpdate = new DorbeRio.Controls.DorbeRioTick();
            buttonConnect = new DorbeRio.Controls.DorbeRioButton();
            buttonSettings = new DorbeRio.Controls.DorbeRioButton();
            buttonCancel = new DorbeRio.Controls.DorbeRioButton();
            buttonStart = new DorbeRio.Controls.DorbeRioButton();
            buttonInfo = new DorbeRio.Controls.DorbeRioButton();
            buttonClose = new DorbeRio.Controls.DorbeRioButton();
            buttonMinimize = new DorbeRio.Controls.DorbeRioButton();
            buttonHelp = new DorbeRio.Controls.DorbeRioButton();
            buttonOk = new DorbeRio.Controls.DorbeRioButton();
            buttonBack = new DorbeRio.Controls.DorbeRioButton();
            buttonExit = new DorbeRio.Controls.DorbeRioButton();
            labelMessage = new DorbeRio.Controls.DorbeRioLabel();
            browser = new System.Windows.Forms.WebBrowser();
            progressBrowser = new System.Windows.Forms.WebBrowser();
            statusToolTip = new System.Windows.Forms.ToolTip(components);
            loadingGif = new DorbeRio.Controls.DorbeRioGIF();
            buttonDownload = new DorbeRio.Controls.DorbeRioButton();
            titleLabel = new DorbeRio.Controls.DorbeRioLabel();
            SuspendControlLayout(this);

            // blendingTick
            SetControlBackColor(blendingTick, GetTransparentColor());
            SetControlBackgroundImage(blendingTick, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2990), 59631)));
            SetControlBackgroundImageLayout(blendingTick, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(blendingTick, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2886), 62533)));
            SetHoverImage(blendingTick, null);
            SetControlLocation(blendingTick, new System.Drawing.Point(119, 470));
            SetControlName(blendingTick, TransformValue(ResolveConstant(2922), 61330));
            SetMouseEnterHandler(blendingTick, null);
            SetMouseLeaveHandler(blendingTick, null);
            SetControlSize(blendingTick, new System.Drawing.Size(225, 12));
            SetControlTabIndex(blendingTick, 1);

            // tickAutoUpdate
            SetControlBackColor(tickAutoUpdate, GetTransparentColor());
            SetControlBackgroundImage(tickAutoUpdate, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2938), 62960)));
            SetControlBackgroundImageLayout(tickAutoUpdate, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(tickAutoUpdate, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1550), 59619)));
            SetHoverImage(tickAutoUpdate, null);
            SetControlLocation(tickAutoUpdate, new System.Drawing.Point(119, 436));
            SetControlName(tickAutoUpdate, TransformValue(ResolveConstant(1590), 61419));
            SetMouseEnterHandler(tickAutoUpdate, null);
            SetMouseLeaveHandler(tickAutoUpdate, null);
            SetControlSize(tickAutoUpdate, new System.Drawing.Size(226, 11));
            SetControlTabIndex(tickAutoUpdate, 2);

            // buttonConnect
            SetControlBackColor(buttonConnect, GetTransparentColor());
            SetControlBackgroundImage(buttonConnect, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1610), 62210)));
            SetControlBackgroundImageLayout(buttonConnect, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonConnect, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1662), 60162)));
            SetControlCursor(buttonConnect, GetHandCursor());
            SetHoverImage(buttonConnect, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3038), 63548)));
            SetControlLocation(buttonConnect, new System.Drawing.Point(351, 399));
            SetControlName(buttonConnect, TransformValue(ResolveConstant(3080), 58689));
            SetMouseEnterHandler(buttonConnect, null);
            SetMouseLeaveHandler(buttonConnect, null);
            SetControlSize(buttonConnect, new System.Drawing.Size(102, 104));
            SetControlTabIndex(buttonConnect, 3);
            AddUserControlLoadHandler(buttonConnect, new System.EventHandler(OnLoadNoop));
            AddControlMouseClickHandler(buttonConnect, new System.Windows.Forms.MouseEventHandler(StartBackgroundLaunch));

            // buttonSettings
            SetControlBackColor(buttonSettings, GetTransparentColor());
            SetControlBackgroundImage(buttonSettings, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3100), 59053)));
            SetControlBackgroundImageLayout(buttonSettings, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonSettings, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3304), 57731)));
            SetControlCursor(buttonSettings, GetHandCursor());
            SetHoverImage(buttonSettings, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3342), 62369)));
            SetControlLocation(buttonSettings, new System.Drawing.Point(567, 427));
            SetControlName(buttonSettings, TransformValue(ResolveConstant(3382), 60688));
            SetMouseEnterHandler(buttonSettings, null);
            SetMouseLeaveHandler(buttonSettings, null);
            SetControlSize(buttonSettings, new System.Drawing.Size(103, 25));
            SetControlTabIndex(buttonSettings, 0);
            AddControlMouseClickHandler(buttonSettings, new System.Windows.Forms.MouseEventHandler(OpenHomepage));
            AddControlMouseDownHandler(buttonSettings, new System.Windows.Forms.MouseEventHandler(OnMouseNoopOne));

            // buttonCancel
            SetControlBackColor(buttonCancel, GetTransparentColor());
            SetControlBackgroundImage(buttonCancel, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3150), 60503)));
            SetControlBackgroundImageLayout(buttonCancel, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonCancel, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3202), 63068)));
            SetControlCursor(buttonCancel, GetHandCursor());
            SetHoverImage(buttonCancel, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3242), 61485)));
            SetControlLocation(buttonCancel, new System.Drawing.Point(715, 86));
            SetControlName(buttonCancel, TransformValue(ResolveConstant(3284), 58514));
            SetMouseEnterHandler(buttonCancel, null);
            SetMouseLeaveHandler(buttonCancel, null);
            SetControlSize(buttonCancel, new System.Drawing.Size(28, 27));
            SetControlTabIndex(buttonCancel, 4);
            AddControlMouseClickHandler(buttonCancel, new System.Windows.Forms.MouseEventHandler(OnCloseClick));

            // buttonStart
            SetControlBackColor(buttonStart, GetTransparentColor());
            SetControlBackgroundImage(buttonStart, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2606), 63228)));
            SetControlBackgroundImageLayout(buttonStart, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonStart, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2654), 60082)));
            SetControlCursor(buttonStart, GetHandCursor());
            SetHoverImage(buttonStart, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2690), 62093)));
            SetControlLocation(buttonStart, new System.Drawing.Point(690, 87));
            SetControlName(buttonStart, TransformValue(ResolveConstant(2728), 60129));
            SetMouseEnterHandler(buttonStart, null);
            SetMouseLeaveHandler(buttonStart, null);
            SetControlSize(buttonStart, new System.Drawing.Size(22, 27));
            SetControlTabIndex(buttonStart, 5);
            AddControlMouseClickHandler(buttonStart, new System.Windows.Forms.MouseEventHandler(OnMinimizeClick));

            // buttonInfo
            SetControlBackColor(buttonInfo, GetTransparentColor());
            SetControlBackgroundImage(buttonInfo, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3876), 58856)));
            SetControlBackgroundImageLayout(buttonInfo, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonInfo, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3928), 61390)));
            SetControlCursor(buttonInfo, GetHandCursor());
            SetHoverImage(buttonInfo, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3968), 61304)));
            SetControlLocation(buttonInfo, new System.Drawing.Point(837, 25));
            SetControlName(buttonInfo, TransformValue(ResolveConstant(4010), 60914));
            SetMouseEnterHandler(buttonInfo, null);
            SetMouseLeaveHandler(buttonInfo, null);
            SetControlSize(buttonInfo, new System.Drawing.Size(48, 12));
            SetControlTabIndex(buttonInfo, 6);
            AddControlMouseClickHandler(buttonInfo, new System.Windows.Forms.MouseEventHandler(OnPatchClick));

            // buttonClose
            SetControlBackColor(buttonClose, GetTransparentColor());
            SetControlBackgroundImage(buttonClose, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3400), 59071)));
            SetControlBackgroundImageLayout(buttonClose, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonClose, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3454), 59037)));
            SetControlCursor(buttonClose, GetHandCursor());
            SetHoverImage(buttonClose, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3496), 59508)));
            SetControlLocation(buttonClose, new System.Drawing.Point(603, 462));
            SetControlName(buttonClose, TransformValue(ResolveConstant(3540), 61411));
            SetMouseEnterHandler(buttonClose, null);
            SetMouseLeaveHandler(buttonClose, null);
            SetControlSize(buttonClose, new System.Drawing.Size(99, 23));
            SetControlTabIndex(buttonClose, 256);
            AddControlMouseClickHandler(buttonClose, new System.Windows.Forms.MouseEventHandler(OnPatchClick));
            AddControlMouseDownHandler(buttonClose, new System.Windows.Forms.MouseEventHandler(OnMouseNoopFour));

            // buttonMinimize
            SetControlBackColor(buttonMinimize, GetTransparentColor());
            SetControlBackgroundImage(buttonMinimize, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1930), 60698)));
            SetControlBackgroundImageLayout(buttonMinimize, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonMinimize, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1982), 60295)));
            SetControlCursor(buttonMinimize, GetHandCursor());
            SetHoverImage(buttonMinimize, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1888), 58269)));
            SetControlLocation(buttonMinimize, new System.Drawing.Point(887, 50));
            SetControlName(buttonMinimize, TransformValue(ResolveConstant(4030), 63347));
            SetMouseEnterHandler(buttonMinimize, null);
            SetMouseLeaveHandler(buttonMinimize, null);
            SetControlSize(buttonMinimize, new System.Drawing.Size(23, 22));
            SetControlTabIndex(buttonMinimize, 257);
            AddControlMouseClickHandler(buttonMinimize, new System.Windows.Forms.MouseEventHandler(OnRefreshClick));

            // buttonHelp
            SetControlBackColor(buttonHelp, GetTransparentColor());
            SetControlBackgroundImage(buttonHelp, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(4050), 57770)));
            SetControlBackgroundImageLayout(buttonHelp, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonHelp, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(4104), 59277)));
            SetControlCursor(buttonHelp, GetHandCursor());
            SetHoverImage(buttonHelp, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(4146), 59434)));
            SetControlLocation(buttonHelp, new System.Drawing.Point(918, 161));
            SetControlName(buttonHelp, TransformValue(ResolveConstant(2744), 57943));
            SetMouseEnterHandler(buttonHelp, null);
            SetMouseLeaveHandler(buttonHelp, null);
            SetControlSize(buttonHelp, new System.Drawing.Size(140, 34));
            SetControlTabIndex(buttonHelp, 258);
            AddControlMouseClickHandler(buttonHelp, new System.Windows.Forms.MouseEventHandler(OnNoticeClick));

            // buttonOk
            SetControlBackColor(buttonOk, GetTransparentColor());
            SetControlBackgroundImage(buttonOk, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2766), 59207)));
            SetControlBackgroundImageLayout(buttonOk, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonOk, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2824), 57523)));
            SetControlCursor(buttonOk, GetHandCursor());
            SetHoverImage(buttonOk, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3676), 58121)));
            SetControlLocation(buttonOk, new System.Drawing.Point(887, 222));
            SetControlName(buttonOk, TransformValue(ResolveConstant(3724), 59847));
            SetMouseEnterHandler(buttonOk, null);
            SetMouseLeaveHandler(buttonOk, null);
            SetControlSize(buttonOk, new System.Drawing.Size(119, 46));
            SetControlTabIndex(buttonOk, 262);
            AddControlMouseClickHandler(buttonOk, new System.Windows.Forms.MouseEventHandler(BeginFastPingDownload));
            AddControlMouseDownHandler(buttonOk, new System.Windows.Forms.MouseEventHandler(OnMouseNoopTwo));

            // buttonBack
            SetControlBackColor(buttonBack, GetTransparentColor());
            SetControlBackgroundImage(buttonBack, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3750), 59156)));
            SetControlBackgroundImageLayout(buttonBack, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonBack, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3562), 58673)));
            SetControlCursor(buttonBack, GetHandCursor());
            SetHoverImage(buttonBack, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3606), 61333)));
            SetControlLocation(buttonBack, new System.Drawing.Point(918, 371));
            SetControlName(buttonBack, TransformValue(ResolveConstant(3652), 57879));
            SetMouseEnterHandler(buttonBack, null);
            SetMouseLeaveHandler(buttonBack, null);
            SetControlSize(buttonBack, new System.Drawing.Size(119, 46));
            SetControlTabIndex(buttonBack, 263);
            AddControlMouseClickHandler(buttonBack, new System.Windows.Forms.MouseEventHandler(StopAndRelaunch));
            AddControlMouseDownHandler(buttonBack, new System.Windows.Forms.MouseEventHandler(OnMouseNoopThree));

            // buttonExit
            SetControlBackColor(buttonExit, GetTransparentColor());
            SetControlBackgroundImage(buttonExit, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1702), 62495)));
            SetControlBackgroundImageLayout(buttonExit, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonExit, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1762), 60578)));
            SetControlCursor(buttonExit, GetHandCursor());
            SetHoverImage(buttonExit, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1810), 63715)));
            SetControlLocation(buttonExit, new System.Drawing.Point(972, 505));
            SetControlName(buttonExit, TransformValue(ResolveConstant(1860), 62741));
            SetMouseEnterHandler(buttonExit, null);
            SetMouseLeaveHandler(buttonExit, null);
            SetControlSize(buttonExit, new System.Drawing.Size(65, 61));
            SetControlTabIndex(buttonExit, 264);
            AddUserControlLoadHandler(buttonExit, new System.EventHandler(OnEventNoopThree));
            AddControlMouseClickHandler(buttonExit, new System.Windows.Forms.MouseEventHandler(CloseAndRelaunch));

            // labelMessage
            SetControlBackColor(labelMessage, GetTransparentColor());
            SetControlBackgroundImage(labelMessage, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2240), 59881)));
            SetControlBackgroundImageLayout(labelMessage, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(labelMessage, null);
            SetHoverImage(labelMessage, null);
            SetLabelColor(labelMessage, GetWhiteColor());
            SetLabelFont(labelMessage, new System.Drawing.Font((string)TransformValue(ResolveConstant(2294), 61990), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)129));
            SetLabelMessage(labelMessage, "");
            SetControlLocation(labelMessage, new System.Drawing.Point(62, 491));
            SetControlName(labelMessage, TransformValue(ResolveConstant(2302), 58212));
            SetMouseEnterHandler(labelMessage, null);
            SetMouseLeaveHandler(labelMessage, null);
            SetControlSize(labelMessage, new System.Drawing.Size(315, 21));
            SetControlTabIndex(labelMessage, 259);
            AddUserControlLoadHandler(labelMessage, new System.EventHandler(PrepareDownload));

            // browser
            SetWebBrowserContextMenuEnabled(browser, false);
            SetControlLocation(browser, new System.Drawing.Point(-100, -100));
            SetControlMinimumSize(browser, new System.Drawing.Size(20, 20));
            SetControlName(browser, TransformValue(ResolveConstant(2870), 60646));
            SetScriptErrorsSuppressed(browser, true);
            SetScrollBarsEnabled(browser, false);
            SetControlSize(browser, new System.Drawing.Size(20, 20));
            SetControlTabIndex(browser, 260);
            SetWebBrowserShortcutsEnabled(browser, false);
            AddWebBrowserDocumentCompletedHandler(browser, new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(OnDocumentCompleted));

            // progressBrowser
            SetWebBrowserContextMenuEnabled(progressBrowser, false);
            SetControlLocation(progressBrowser, new System.Drawing.Point(-100, -100));
            SetControlMinimumSize(progressBrowser, new System.Drawing.Size(20, 20));
            SetControlName(progressBrowser, TransformValue(ResolveConstant(2022), 60841));
            SetScriptErrorsSuppressed(progressBrowser, true);
            SetScrollBarsEnabled(progressBrowser, false);
            SetControlSize(progressBrowser, new System.Drawing.Size(20, 20));
            SetControlTabIndex(progressBrowser, 261);
            SetWebBrowserShortcutsEnabled(progressBrowser, false);
            AddWebBrowserDocumentCompletedHandler(progressBrowser, new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(OnProgressDocumentCompleted));

            // statusToolTip
            AddToolTipPopupHandler(statusToolTip, new System.Windows.Forms.PopupEventHandler(OnPopupEvent));

            // loadingGif
            SetControlBackColor(loadingGif, GetTransparentColor());
            SetControlBackgroundImage(loadingGif, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2038), 57513)));
            SetControlBackgroundImageLayout(loadingGif, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(loadingGif, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2102), 59814)));
            SetHoverImage(loadingGif, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2154), 63688)));
            SetHoverGifState(loadingGif, false);
            SetControlLocation(loadingGif, new System.Drawing.Point(827, 108));
            SetControlName(loadingGif, TransformValue(ResolveConstant(2208), 61316));
            SetMouseEnterHandler(loadingGif, null);
            SetMouseLeaveHandler(loadingGif, null);
            SetControlSize(loadingGif, new System.Drawing.Size(401, 228));
            SetControlTabIndex(loadingGif, 268);
            AddUserControlLoadHandler(loadingGif, new System.EventHandler(OnEventNoopTwo));

            // buttonDownload
            SetControlBackColor(buttonDownload, GetTransparentColor());
            SetControlBackgroundImage(buttonDownload, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2380), 57521)));
            SetControlBackgroundImageLayout(buttonDownload, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonDownload, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2450), 61002)));
            SetControlCursor(buttonDownload, GetHandCursor());
            SetHoverImage(buttonDownload, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2508), 58119)));
            SetControlLocation(buttonDownload, new System.Drawing.Point(901, 290));
            SetControlName(buttonDownload, TransformValue(ResolveConstant(2568), 59950));
            SetMouseEnterHandler(buttonDownload, null);
            SetMouseLeaveHandler(buttonDownload, null);
            SetControlSize(buttonDownload, new System.Drawing.Size(119, 46));
            SetControlTabIndex(buttonDownload, 269);
            AddUserControlLoadHandler(buttonDownload, new System.EventHandler(OnFormEvent));
            AddControlMouseDownHandler(buttonDownload, new System.Windows.Forms.MouseEventHandler(OnMouseShowMessage));

            // titleLabel
            SetControlBackColor(titleLabel, GetTransparentColor());
            SetControlBackgroundImage(titleLabel, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2324), 59886)));
            SetControlBackgroundImageLayout(titleLabel, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(titleLabel, null);
            SetHoverImage(titleLabel, null);
            SetLabelColor(titleLabel, GetControlTextColor());
            SetLabelFont(titleLabel, new System.Drawing.Font((string)TransformValue(ResolveConstant(2294), 61990), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)129));
            SetLabelMessage(titleLabel, "");
            SetControlLocation(titleLabel, new System.Drawing.Point(448, 246));
            SetControlName(titleLabel, TransformValue(ResolveConstant(3806), 58227));
            SetMouseEnterHandler(titleLabel, null);
            SetMouseLeaveHandler(titleLabel, null);
            SetControlSize(titleLabel, new System.Drawing.Size(197, 171));
            SetControlTabIndex(titleLabel, 270);

            // TotalLauncherWindow
            SetControlBackgroundImage(this, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3830), 57973)));
            SetFormClientSize(this, new System.Drawing.Size(796, 600));
            AddControlToCollection(GetControlCollection(this), titleLabel);
            AddControlToCollection(GetControlCollection(this), loadingGif);
            AddControlToCollection(GetControlCollection(this), buttonDownload);
            AddControlToCollection(GetControlCollection(this), buttonSettings);
            AddControlToCollection(GetControlCollection(this), buttonConnect);
            AddControlToCollection(GetControlCollection(this), buttonExit);
            AddControlToCollection(GetControlCollection(this), buttonBack);
            AddControlToCollection(GetControlCollection(this), buttonOk);
            AddControlToCollection(GetControlCollection(this), progressBrowser);
            AddControlToCollection(GetControlCollection(this), browser);
            AddControlToCollection(GetControlCollection(this), labelMessage);
            AddControlToCollection(GetControlCollection(this), buttonHelp);
            AddControlToCollection(GetControlCollection(this), buttonMinimize);
            AddControlToCollection(GetControlCollection(this), buttonClose);
            AddControlToCollection(GetControlCollection(this), buttonInfo);
            AddControlToCollection(GetControlCollection(this), buttonStart);
            AddControlToCollection(GetControlCollection(this), buttonCancel);
            AddControlToCollection(GetControlCollection(this), tickAutoUpdate);
            AddControlToCollection(GetControlCollection(this), blendingTick);
            SetControlFont(this, new System.Drawing.Font((string)TransformValue(ResolveConstant(2294), 61990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)129));
            SetControlNameValue(this, TransformValue(ResolveConstant(4190), 60741));
            AddFormClosingHandler(this, new System.Windows.Forms.FormClosingEventHandler(OnFormClosingGuard));
            AddFormLoadHandler(this, new System.EventHandler(OnWindowLoad));
            AddFormShownHandler(this, new System.EventHandler(OnEventNoopOne));
            ResumeControlLayout(this, false);
        }
    }
}
