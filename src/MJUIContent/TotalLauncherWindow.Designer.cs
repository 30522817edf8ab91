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
            buttonHomepage = new DorbeRio.Controls.DorbeRioButton();
            buttonClose = new DorbeRio.Controls.DorbeRioButton();
            buttonMinimize = new DorbeRio.Controls.DorbeRioButton();
            buttonInfo = new DorbeRio.Controls.DorbeRioButton();
            buttonPatch = new DorbeRio.Controls.DorbeRioButton();
            buttonRefresh = new DorbeRio.Controls.DorbeRioButton();
            buttonNotice = new DorbeRio.Controls.DorbeRioButton();
            buttonFastPing = new DorbeRio.Controls.DorbeRioButton();
            buttonRelaunch = new DorbeRio.Controls.DorbeRioButton();
            buttonCleanRelaunch = new DorbeRio.Controls.DorbeRioButton();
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
            AddUserControlLoadHandler(buttonConnect, new System.EventHandler(OnConnectLoad));
            AddControlMouseClickHandler(buttonConnect, new System.Windows.Forms.MouseEventHandler(StartBackgroundLaunch));

            // buttonHomepage
            SetControlBackColor(buttonHomepage, GetTransparentColor());
            SetControlBackgroundImage(buttonHomepage, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3100), 59053)));
            SetControlBackgroundImageLayout(buttonHomepage, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonHomepage, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3304), 57731)));
            SetControlCursor(buttonHomepage, GetHandCursor());
            SetHoverImage(buttonHomepage, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3342), 62369)));
            SetControlLocation(buttonHomepage, new System.Drawing.Point(567, 427));
            SetControlName(buttonHomepage, TransformValue(ResolveConstant(3382), 60688));
            SetMouseEnterHandler(buttonHomepage, null);
            SetMouseLeaveHandler(buttonHomepage, null);
            SetControlSize(buttonHomepage, new System.Drawing.Size(103, 25));
            SetControlTabIndex(buttonHomepage, 0);
            AddControlMouseClickHandler(buttonHomepage, new System.Windows.Forms.MouseEventHandler(OpenHomepage));
            AddControlMouseDownHandler(buttonHomepage, new System.Windows.Forms.MouseEventHandler(OnHomepageMouseDown));

            // buttonClose
            SetControlBackColor(buttonClose, GetTransparentColor());
            SetControlBackgroundImage(buttonClose, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3150), 60503)));
            SetControlBackgroundImageLayout(buttonClose, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonClose, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3202), 63068)));
            SetControlCursor(buttonClose, GetHandCursor());
            SetHoverImage(buttonClose, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3242), 61485)));
            SetControlLocation(buttonClose, new System.Drawing.Point(715, 86));
            SetControlName(buttonClose, TransformValue(ResolveConstant(3284), 58514));
            SetMouseEnterHandler(buttonClose, null);
            SetMouseLeaveHandler(buttonClose, null);
            SetControlSize(buttonClose, new System.Drawing.Size(28, 27));
            SetControlTabIndex(buttonClose, 4);
            AddControlMouseClickHandler(buttonClose, new System.Windows.Forms.MouseEventHandler(OnCloseClick));

            // buttonMinimize
            SetControlBackColor(buttonMinimize, GetTransparentColor());
            SetControlBackgroundImage(buttonMinimize, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2606), 63228)));
            SetControlBackgroundImageLayout(buttonMinimize, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonMinimize, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2654), 60082)));
            SetControlCursor(buttonMinimize, GetHandCursor());
            SetHoverImage(buttonMinimize, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2690), 62093)));
            SetControlLocation(buttonMinimize, new System.Drawing.Point(690, 87));
            SetControlName(buttonMinimize, TransformValue(ResolveConstant(2728), 60129));
            SetMouseEnterHandler(buttonMinimize, null);
            SetMouseLeaveHandler(buttonMinimize, null);
            SetControlSize(buttonMinimize, new System.Drawing.Size(22, 27));
            SetControlTabIndex(buttonMinimize, 5);
            AddControlMouseClickHandler(buttonMinimize, new System.Windows.Forms.MouseEventHandler(OnMinimizeClick));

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

            // buttonPatch
            SetControlBackColor(buttonPatch, GetTransparentColor());
            SetControlBackgroundImage(buttonPatch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3400), 59071)));
            SetControlBackgroundImageLayout(buttonPatch, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonPatch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3454), 59037)));
            SetControlCursor(buttonPatch, GetHandCursor());
            SetHoverImage(buttonPatch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3496), 59508)));
            SetControlLocation(buttonPatch, new System.Drawing.Point(603, 462));
            SetControlName(buttonPatch, TransformValue(ResolveConstant(3540), 61411));
            SetMouseEnterHandler(buttonPatch, null);
            SetMouseLeaveHandler(buttonPatch, null);
            SetControlSize(buttonPatch, new System.Drawing.Size(99, 23));
            SetControlTabIndex(buttonPatch, 256);
            AddControlMouseClickHandler(buttonPatch, new System.Windows.Forms.MouseEventHandler(OnPatchClick));
            AddControlMouseDownHandler(buttonPatch, new System.Windows.Forms.MouseEventHandler(OnPatchMouseDown));

            // buttonRefresh
            SetControlBackColor(buttonRefresh, GetTransparentColor());
            SetControlBackgroundImage(buttonRefresh, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1930), 60698)));
            SetControlBackgroundImageLayout(buttonRefresh, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonRefresh, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1982), 60295)));
            SetControlCursor(buttonRefresh, GetHandCursor());
            SetHoverImage(buttonRefresh, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1888), 58269)));
            SetControlLocation(buttonRefresh, new System.Drawing.Point(887, 50));
            SetControlName(buttonRefresh, TransformValue(ResolveConstant(4030), 63347));
            SetMouseEnterHandler(buttonRefresh, null);
            SetMouseLeaveHandler(buttonRefresh, null);
            SetControlSize(buttonRefresh, new System.Drawing.Size(23, 22));
            SetControlTabIndex(buttonRefresh, 257);
            AddControlMouseClickHandler(buttonRefresh, new System.Windows.Forms.MouseEventHandler(OnRefreshClick));

            // buttonNotice
            SetControlBackColor(buttonNotice, GetTransparentColor());
            SetControlBackgroundImage(buttonNotice, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(4050), 57770)));
            SetControlBackgroundImageLayout(buttonNotice, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonNotice, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(4104), 59277)));
            SetControlCursor(buttonNotice, GetHandCursor());
            SetHoverImage(buttonNotice, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(4146), 59434)));
            SetControlLocation(buttonNotice, new System.Drawing.Point(918, 161));
            SetControlName(buttonNotice, TransformValue(ResolveConstant(2744), 57943));
            SetMouseEnterHandler(buttonNotice, null);
            SetMouseLeaveHandler(buttonNotice, null);
            SetControlSize(buttonNotice, new System.Drawing.Size(140, 34));
            SetControlTabIndex(buttonNotice, 258);
            AddControlMouseClickHandler(buttonNotice, new System.Windows.Forms.MouseEventHandler(OnNoticeClick));

            // buttonFastPing
            SetControlBackColor(buttonFastPing, GetTransparentColor());
            SetControlBackgroundImage(buttonFastPing, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2766), 59207)));
            SetControlBackgroundImageLayout(buttonFastPing, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonFastPing, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(2824), 57523)));
            SetControlCursor(buttonFastPing, GetHandCursor());
            SetHoverImage(buttonFastPing, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3676), 58121)));
            SetControlLocation(buttonFastPing, new System.Drawing.Point(887, 222));
            SetControlName(buttonFastPing, TransformValue(ResolveConstant(3724), 59847));
            SetMouseEnterHandler(buttonFastPing, null);
            SetMouseLeaveHandler(buttonFastPing, null);
            SetControlSize(buttonFastPing, new System.Drawing.Size(119, 46));
            SetControlTabIndex(buttonFastPing, 262);
            AddControlMouseClickHandler(buttonFastPing, new System.Windows.Forms.MouseEventHandler(BeginFastPingDownload));
            AddControlMouseDownHandler(buttonFastPing, new System.Windows.Forms.MouseEventHandler(OnFastPingMouseDown));

            // buttonRelaunch
            SetControlBackColor(buttonRelaunch, GetTransparentColor());
            SetControlBackgroundImage(buttonRelaunch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3750), 59156)));
            SetControlBackgroundImageLayout(buttonRelaunch, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonRelaunch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3562), 58673)));
            SetControlCursor(buttonRelaunch, GetHandCursor());
            SetHoverImage(buttonRelaunch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(3606), 61333)));
            SetControlLocation(buttonRelaunch, new System.Drawing.Point(918, 371));
            SetControlName(buttonRelaunch, TransformValue(ResolveConstant(3652), 57879));
            SetMouseEnterHandler(buttonRelaunch, null);
            SetMouseLeaveHandler(buttonRelaunch, null);
            SetControlSize(buttonRelaunch, new System.Drawing.Size(119, 46));
            SetControlTabIndex(buttonRelaunch, 263);
            AddControlMouseClickHandler(buttonRelaunch, new System.Windows.Forms.MouseEventHandler(StopAndRelaunch));
            AddControlMouseDownHandler(buttonRelaunch, new System.Windows.Forms.MouseEventHandler(OnRelaunchMouseDown));

            // buttonCleanRelaunch
            SetControlBackColor(buttonCleanRelaunch, GetTransparentColor());
            SetControlBackgroundImage(buttonCleanRelaunch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1702), 62495)));
            SetControlBackgroundImageLayout(buttonCleanRelaunch, System.Windows.Forms.ImageLayout.None);
            SetBaseImage(buttonCleanRelaunch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1762), 60578)));
            SetControlCursor(buttonCleanRelaunch, GetHandCursor());
            SetHoverImage(buttonCleanRelaunch, (System.Drawing.Image)GetResourceObject(resources, TransformValue(ResolveConstant(1810), 63715)));
            SetControlLocation(buttonCleanRelaunch, new System.Drawing.Point(972, 505));
            SetControlName(buttonCleanRelaunch, TransformValue(ResolveConstant(1860), 62741));
            SetMouseEnterHandler(buttonCleanRelaunch, null);
            SetMouseLeaveHandler(buttonCleanRelaunch, null);
            SetControlSize(buttonCleanRelaunch, new System.Drawing.Size(65, 61));
            SetControlTabIndex(buttonCleanRelaunch, 264);
            AddUserControlLoadHandler(buttonCleanRelaunch, new System.EventHandler(OnCleanRelaunchLoad));
            AddControlMouseClickHandler(buttonCleanRelaunch, new System.Windows.Forms.MouseEventHandler(CloseAndRelaunch));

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
            AddUserControlLoadHandler(loadingGif, new System.EventHandler(OnLoadingGifLoad));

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
            AddControlToCollection(GetControlCollection(this), buttonHomepage);
            AddControlToCollection(GetControlCollection(this), buttonConnect);
            AddControlToCollection(GetControlCollection(this), buttonCleanRelaunch);
            AddControlToCollection(GetControlCollection(this), buttonRelaunch);
            AddControlToCollection(GetControlCollection(this), buttonFastPing);
            AddControlToCollection(GetControlCollection(this), progressBrowser);
            AddControlToCollection(GetControlCollection(this), browser);
            AddControlToCollection(GetControlCollection(this), labelMessage);
            AddControlToCollection(GetControlCollection(this), buttonNotice);
            AddControlToCollection(GetControlCollection(this), buttonRefresh);
            AddControlToCollection(GetControlCollection(this), buttonPatch);
            AddControlToCollection(GetControlCollection(this), buttonInfo);
            AddControlToCollection(GetControlCollection(this), buttonMinimize);
            AddControlToCollection(GetControlCollection(this), buttonClose);
            AddControlToCollection(GetControlCollection(this), tickAutoUpdate);
            AddControlToCollection(GetControlCollection(this), blendingTick);
            SetControlFont(this, new System.Drawing.Font((string)TransformValue(ResolveConstant(2294), 61990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)129));
            SetControlNameValue(this, TransformValue(ResolveConstant(4190), 60741));
            AddFormClosingHandler(this, new System.Windows.Forms.FormClosingEventHandler(OnFormClosingGuard));
            AddFormLoadHandler(this, new System.EventHandler(OnWindowLoad));
            AddFormShownHandler(this, new System.EventHandler(OnWindowShown));
            ResumeControlLayout(this, false);
        }
    }
}
