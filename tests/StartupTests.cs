using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CyleDor.Connector;
using CyleDor.DorbeRio.Controls;
using CyleDor.MJUIContent;
using GameServer;
using MediaPlayer;
using Xunit;

namespace CyleDor.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Read afresh each time, because refresh replaces the server information object.
        /// </summary>
        static MJServerInfo ServerInfo
        {
            get { return Communicator.getInstance().ServerInformation; }
        }

        [Fact]
        public void StartUpFetchesAppFilesAndServerInformation()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                // patch.dll and launcher.exe are downloaded into the working folder during
                // start-up.
                Assert.True(File.Exists(Path.Combine(folder, "patch.dll")));
                Assert.True(File.Exists(Path.Combine(folder, "launcher.exe")));
                Assert.Equal("Stand-in Server", Ui.Field<DorbeRioLabel>(window, "titleLabel").LabelMessage);
                MediaPlayerClass player = Ui.Field<MediaPlayerClass>(window, "mediaPlayer");
                Assert.Equal(Server.FileUrl("music.mp3"), player.FileName);
                Assert.Equal(MPPlayStateConstants.mpPlaying, player.PlayState);
            });
        }

        [Fact]
        public void ListPageWithoutDataFallsBackToTheNext()
        {
            Ui.Serve(folder =>
            {
                // Launcher waits until the window is active, so with list1.html empty, the next
                // list page must have supplied the list information.
                Ui.Launcher();
                Assert.NotNull(Communicator.getInstance().ListInformation);
            }, "list1.html");
        }

        [Fact]
        public void ListPagesWithoutDataAreReportedAndDecliningExits()
        {
            Ui.Serve(folder =>
            {
                // All three list pages are empty. A message box is answered OK and then a question
                // box No, and declining closes the window with no list information loaded.
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("ButtonOK"), Dialogs.Click("NoBTN")))
                {
                    TotalLauncherWindow window = new TotalLauncherWindow();
                    window.Show();
                    Ui.Until(() => window.IsDisposed);
                    Assert.Equal(new[] { "MJLMessageBox", "MJLQuestionBox" }, dialogs.Seen);
                    Assert.Null(Communicator.getInstance().ListInformation);
                }
            }, "list1.html", "list2.html", "list3.html");
        }

        [Fact]
        public void ServerPageWithoutDataIsReported()
        {
            Ui.Serve(folder =>
            {
                // Only the server page lacks data, so the list still loads, one message box
                // reports the problem and the window stays inactive.
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("ButtonOK")))
                {
                    TotalLauncherWindow window = new TotalLauncherWindow();
                    window.Show();
                    Ui.Until(() => dialogs.Seen.Count == 1);
                    Assert.NotNull(Communicator.getInstance().ListInformation);
                    Assert.Null(ServerInfo);
                    Assert.False(Ui.Field<bool>(window, "isActive"));
                }
            }, "server.html");
        }

        [Fact]
        public void HomepageOpensOnlyHttpAddresses()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                // An ftp address, a relative path and an empty string are each clicked without any
                // exception, so none of them is opened.
                foreach (string homepage in new[] { "ftp://" + settings.Host + "/", "index.html", "" })
                {
                    ServerInfo.Homepage = homepage;
                    Ui.Click(window, "buttonHomepage");
                }
                // Mono has no program here to open a web address with, so trying to is seen failing.
                ServerInfo.Homepage = settings.getUrl("/");
                // The click runs through reflection, so the failure to start a process arrives
                // wrapped, with a Win32Exception inside.
                TargetInvocationException opening = Assert.Throws<TargetInvocationException>(() => Ui.Click(window, "buttonHomepage"));
                Assert.IsType<Win32Exception>(opening.InnerException);
            });
        }

        [Fact]
        public void NoticeShowsTheServersNoticeAndRefreshReloadsIt()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                DorbeRioLabel name = null;
                DorbeRioLabel notice = null;
                // The notice dialog is modal, so the Dialogs timer catches it during the click.
                // The answer keeps its two labels, found by their control names, and then clicks
                // PeCMVEHbO.
                using (new Dialogs(form =>
                {
                    name = (DorbeRioLabel)form.Controls["Ko5iv9ePh"];
                    notice = (DorbeRioLabel)form.Controls["FlyBil28E"];
                    Ui.Click(form, "PeCMVEHbO");
                }))
                {
                    Ui.Click(window, "buttonNotice");
                }
                Assert.Equal("Stand-in Server", name.LabelMessage);
                Assert.Equal("Served by the game server stand-in.", notice.LabelMessage);
                Assert.Equal(Color.Navy.ToArgb(), notice.LabelColor.ToArgb());
                Assert.Equal(10f, notice.LabelFont.Size);

                // Refresh is checked by reference: a new server information object must replace
                // the old one.
                MJServerInfo before = ServerInfo;
                Ui.Click(window, "buttonRefresh");
                Ui.Until(() => ServerInfo != before);
            });
        }

        [Fact]
        public void DownloadButtonShowsTheStatusMessageOverItself()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                Control shownOver = null;
                // The tooltip's Popup event records which control it is shown over.
                Ui.Field<ToolTip>(window, "statusToolTip").Popup += (sender, e) => shownOver = e.AssociatedControl;
                Ui.Field<DorbeRioLabel>(window, "labelMessage").LabelMessage = "status";
                Ui.Click(window, "buttonDownload");
                Ui.Until(() => shownOver != null);
                Assert.Same(Ui.Field<DorbeRioButton>(window, "buttonDownload"), shownOver);
            });
        }

        [Fact]
        public void PicturePathComesFromTheGateway()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = new TotalLauncherWindow();
                // Only a URL with www@ before the host and a path under /Action maps to a picture
                // path. /Action is dropped and .nxl becomes .png, so /Action/maps/a.nxl gives
                // /maps/a.png, and the other two URLs give an empty string.
                Assert.Equal("/maps/a.png", window.getPicturePath("http://www@" + settings.Host + ":" + settings.Port + "/Action/maps/a.nxl"));
                Assert.Equal("", window.getPicturePath(settings.getUrl("/Action/maps/a.nxl")));
                Assert.Equal("", window.getPicturePath("http://www@" + settings.Host + ":" + settings.Port + "/maps/a.nxl"));
            });
        }
    }
}
