using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CyleDor.Connector;
using CyleDor.MJUIContent;
using GameServer;
using MediaPlayer;
using StartupLoader;
using Xunit;

namespace CyleDor.Tests
{
    public class ButtonTests
    {
        static MJServerInfo ServerInfo
        {
            get { return Communicator.getInstance().ServerInformation; }
        }

        static string[] Lines(string path)
        {
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        [Fact]
        public void ConnectPatchesUpdatesTheClientAndStartsItAtTheChosenAddressAndThrottles()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                string clientLog = Path.Combine(folder, "client.log");
                // Patch; the client-update notice; the server selection closed without a click,
                // which keeps the first server.
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("YesBTN"), Dialogs.Click("ButtonOK"), form => form.Close()))
                {
                    Ui.Click(window, "buttonConnect");
                    Ui.Until(() => Lines(clientLog).Length == 1);
                    // The client gets host and port as two arguments; 2000 is the port of the
                    // first of the three server records that ServerData serves, kept because the
                    // selection window was closed.
                    Assert.Equal("started: " + settings.Host + " 2000", Lines(clientLog)[0]);
                    Assert.Equal(new[] { "MJLQuestionBox", "MJLMessageBox", "SelectWindow" }, dialogs.Seen);
                    // The patch archive was unpacked beside the launcher, since its entries sit
                    // under patch/.
                    Assert.True(File.Exists(Path.Combine(folder, "patch", "notice.txt")));
                    Ui.Until(() => Ui.Field<bool>(window, "isActive"));

                    // A second click within 25 seconds only shows the throttle message.
                    Ui.Click(window, "buttonConnect");
                    // The fourth window is the throttle message; because it is not the patch
                    // question, no second patch or launch began.
                    Assert.Equal(4, dialogs.Seen.Count);
                    Assert.NotEqual("MJLQuestionBox", dialogs.Seen[3]);
                }

                // Later, declining the patch goes straight on; the client is up to date now.
                typeof(TotalLauncherWindow).GetField("lastCheckTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, DateTime.Now.AddSeconds(-30));
                // Setting lastCheckTime 30 seconds back, beyond the 25-second throttle, lets the
                // next click through; deleting the unpacked patch lets the last assertion show
                // that declining it unpacks nothing.
                Directory.Delete(Path.Combine(folder, "patch"), true);
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("NoBTN"), form => form.Close()))
                {
                    Ui.Click(window, "buttonConnect");
                    // The second launch appends a second line to the same log.
                    Ui.Until(() => Lines(clientLog).Length == 2);
                    Assert.Equal(new[] { "MJLQuestionBox", "SelectWindow" }, dialogs.Seen);
                    Assert.False(Directory.Exists(Path.Combine(folder, "patch")));
                }
            });
        }

        [Fact]
        public void ConnectorWithoutAddressOrWithABadOneStartsNoClient()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                // RunConnector is private, so it is fetched by reflection and called with
                // connectors built by hand.
                MethodInfo runConnector = typeof(TotalLauncherWindow).GetMethod("RunConnector", BindingFlags.NonPublic | BindingFlags.Instance);
                using (Dialogs dialogs = new Dialogs())
                {
                    // First a connector with no IPv4 set, then one whose address is not an IP
                    // address; each must end in one message box and no launch.
                    runConnector.Invoke(window, new object[] { new MJL1Connector() });
                    runConnector.Invoke(window, new object[] { new MJL1Connector { IPv4 = new MJIPv4("not.an.address", 2000) } });
                    Assert.Equal(new[] { "MJLMessageBox", "MJLMessageBox" }, dialogs.Seen);
                }
                Assert.False(File.Exists(Path.Combine(folder, "client.log")));
            });
        }

        [Fact]
        public void PatchIsDownloadedAndUnpackedIntoTheLauncherFolder()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                Ui.Click(window, "buttonInfo");
                Ui.Until(() => Ui.Field<bool>(window, "isActive"));
                Assert.Equal("patch/notice.txt " + Server.Version, File.ReadAllText(Path.Combine(folder, "patch", "notice.txt")));
            });
        }

        [Fact]
        public void PatchWithoutAddressDoesNothingAndAFailedDownloadIsReported()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                using (Dialogs dialogs = new Dialogs())
                {
                    // With an empty patch address the click shows nothing, and the window comes
                    // back active.
                    ServerInfo.Patch.Url = "";
                    Ui.Click(window, "buttonPatch");
                    Ui.Until(() => Ui.Field<bool>(window, "isActive"));
                    Assert.Empty(dialogs.Seen);

                    ServerInfo.Patch.Url = Server.FileUrl("missing.zip");
                    Ui.Click(window, "buttonPatch");
                    Ui.Until(() => Ui.Field<bool>(window, "isActive") && dialogs.Seen.Count == 1);
                    Assert.Equal("MJLMessageBox", dialogs.Seen[0]);
                    Assert.False(File.Exists(Path.Combine(folder, "missing.zip")));
                }
            });
        }

        [Fact]
        public void FastPingIsDownloadedWhenOutOfDateThenStarted()
        {
            Ui.Serve(folder =>
            {
                string log = Path.Combine(folder, "fastping.log");
                Ui.Click(Ui.Launcher(), "buttonFastPing");
                Ui.Until(() => Lines(log).Length == 1);

                // Up to date now, so a new window starts it at once; without an address nothing starts.
                TotalLauncherWindow window = Ui.Launcher();
                Ui.Click(window, "buttonFastPing");
                Ui.Until(() => Lines(log).Length == 2);
                Communicator.getInstance().ListInformation.FastPing.Url = null;
                Ui.Click(window, "buttonFastPing");
                Assert.True(Ui.Field<bool>(window, "isActive"));
            });
        }

        [Fact]
        public void BackAndExitStopTheMusicAndReplaceTheWindow()
        {
            Ui.Serve(folder =>
            {
                foreach (string button in new[] { "buttonRelaunch", "buttonCleanRelaunch" })
                {
                    TotalLauncherWindow window = Ui.Launcher();
                    // The player is taken before the click, because the click disposes the window
                    // that holds it.
                    MediaPlayerClass player = Ui.Field<MediaPlayerClass>(window, "mediaPlayer");
                    Ui.Click(window, button);
                    Assert.Equal(MPPlayStateConstants.mpStopped, player.PlayState);
                    Assert.True(window.IsDisposed);
                    // The application's main form must now be a fresh launcher window, not the
                    // disposed one.
                    Assert.IsType<TotalLauncherWindow>(Startup.AppContext.MainForm);
                    Assert.NotSame(window, Startup.AppContext.MainForm);
                    // Each replacement window is left to become active before the next button is
                    // tried.
                    Ui.Until(() => Ui.Field<bool>(Startup.AppContext.MainForm, "isActive"));
                }
            });
        }

        [Fact]
        public void CloseClosesTheWindow()
        {
            Ui.Serve(folder =>
            {
                TotalLauncherWindow window = Ui.Launcher();
                Ui.Click(window, "buttonClose");
                Assert.True(window.IsDisposed);
            });
        }
    }
}
