using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalreLor.DB;
using RalreLor.model;
using RalreLor.socket;
using Xunit;

namespace RalreLor.Tests
{
    /// <summary>
    /// Discovery and the commands of the main window, each through its own handler, with the two
    /// fans of the seeded 2x1 wall played by sockets on 127.0.0.2 and 127.0.0.3.
    /// </summary>
    public class DeviceCommandTests : IDisposable
    {
        readonly FakeDevice dev1, dev2;

        /// <summary>
        /// Hello skips everything up to JOIN, so datagrams left over from earlier tests are
        /// consumed before a test reads commands.
        /// </summary>
        public DeviceCommandTests()
        {
            Ui.Run(() => { });
            dev1 = Ui.Dev1.Hello();
            dev2 = Ui.Dev2.Hello();
        }

        /// <summary>
        /// The selection is static and shared by all tests; the "select equipment" tests need it
        /// empty.
        /// </summary>
        public void Dispose()
        {
            SplitMain.CurrentSn = "";
            SplitMain.listCurrentSn.Clear();
        }

        // Clicks a control of the main window the way a user does, on its page.
        static void Click(string name)
        {
            object c = Ui.Get<object>(name);
            Ui.Run(() =>
            {
                // Button.PerformClick does nothing when the button cannot be selected, as on a
                // hidden tab page, so every enclosing page is brought to the front first.
                for (Control p = (c as Control)?.Parent; p != null; p = p.Parent)
                    if (p is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
                if (c is ToolStripItem item) item.PerformClick();
                else if (c is RadioButton radio) radio.PerformClick();
                else ((Button)c).PerformClick();
            });
        }

        static string Dialog(string name, Action<Form> act = null)
        {
            // BeginInvoke returns at once, so this thread is free to handle the modal dialog the
            // click opens.
            Ui.Main.BeginInvoke((Action)(() => Click(name)));
            return Ui.OnDialog(act);
        }

        static void PressOk(Form f)
        {
            f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            f.BeginInvoke((Action)(() => { })); // wakes the modal loop to see it is done
        }

        [Fact]
        public void HelloGetsOkAndJoinAndIsCounted()
        {
            // A second socket with the same serial from another address still gets SSDP:OK and
            // then JOIN.
            using (var dev = new FakeDevice(Ui.Sn1, "127.0.0.4"))
            {
                dev.Say("SSDP:" + Ui.Sn1);
                Assert.Equal("SSDP:OK", dev.Next());
                Assert.Equal("JOIN", dev.Next());
            }
            var all = SplitMain.wsDc.ToList();
            // The label counts every known device and, of those, the ones placed on a wall.
            Assert.Equal("Found " + all.Count + " devices,configured to connect to " + all.Count(x => x.Fs_Broadcast.IsSplit) + " devices!", Ui.Get<Label>("lab_deviceCount").Text);
            Assert.Contains(all, x => x.Sn == Ui.Sn2 && x.Fs_Broadcast.IsSplit && x.Fs_Broadcast.column == 2);
        }

        [Fact]
        public void SearchSwitchStartsAndStopsTheBroadcast()
        {
            var search = Ui.Get<myButtonCheckTest.myButtonCheck>("cbx_Search");
            // The log folder is named by the year, month and day joined without zero padding.
            string log = Path.Combine(Directory.GetCurrentDirectory(), "log", DateTime.Now.Year.ToString() + DateTime.Now.Month + DateTime.Now.Day, "CalbeTorSend.txt");
            Func<int> sent = () => File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            Ui.Run(() => search.Checked = false);
            Assert.False(SsdpBroadcast.CreateInstrance().SendBroadcast);
            int before = sent();
            // With the search off, 10.5 s must add no line; once it is on, the loop below allows
            // the same time for exactly one send.
            Thread.Sleep(10500);
            Assert.Equal(before, sent());
            Ui.Run(() => search.Checked = true);
            for (int i = 0; i < 105 && sent() == before; i++) Thread.Sleep(100);
            Assert.Equal(before + 1, sent());
            // 15 is the byte count of "SSDP:BROADCAST2".
            Assert.EndsWith("SSDP: BROADCAST2 sendResult=15", File.ReadAllLines(log).Last());
        }

        [Fact]
        public void WallCellIsGreenWhileHeardAndBlackAfterAMinute()
        {
            dev2.Say("SSDP:" + Ui.Sn2);
            Assert.Equal("SSDP:OK", dev2.Next());
            wsDeviceClient client = SplitMain.wsDc.First(x => x.Sn == Ui.Sn2);
            Func<Color> colour = () =>
            {
                Color c = Color.Empty;
                Ui.Run(() =>
                {
                    // The cell colours are read after the window's activation handler has run, so
                    // that handler is raised by hand before each read.
                    typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Main, new object[] { EventArgs.Empty });
                    c = ((DataGridView)Ui.Get<TabControl>("tbc_SpliceFrameWork").TabPages[0].Controls[0]).Rows[0].Cells[1].Style.ForeColor;
                });
                return c;
            };
            Assert.Equal(Color.Green, colour());
            // Last heard 61 s ago, just over the minute, so the cell turns black.
            client.Last_time = DateTime.Now.AddSeconds(-61);
            Assert.Equal(Color.Black, colour());
        }

        [Fact]
        public void BroadcastFromAnotherAddressWarnsOfTwoClients()
        {
            using (var other = new FakeDevice("", "127.0.0.5"))
            {
                other.Say("SSDP:BROADCAST2");
                Assert.Equal("|System prompt:Your LAN has two clients open at the same time, please close one of them! 127.0.0.5", Ui.OnDialog());
            }
        }

        [Theory]
        [InlineData("btn_Close", "CMD:POWEROFF", 1)]
        [InlineData("btn_Resert", "CMD:REBOOT", 1)]
        [InlineData("btn_DisplayPosition", "CMD:SHOWPOS", 1)]
        [InlineData("btn_OpenAngle", "CMD:OPENANGLE", 1)]
        [InlineData("btn_CloseAngle", "CMD:CLOSEANGLE", 1)]
        [InlineData("radioButton1", "CMD:LOWLIGHT", 2)]
        [InlineData("radioButton2", "CMD:HILIGHT", 2)]
        [InlineData("buttonEx3", "CMD:ANGLESUB", 30)]
        [InlineData("老化模式ToolStripMenuItem", "CMD:AGING", 1)]
        [InlineData("退出老化模式ToolStripMenuItem", "CMD:EXITAGING", 1)]
        [InlineData("测灯模式ToolStripMenuItem", "CMD:TESTLED", 1)]
        [InlineData("退出测灯模式ToolStripMenuItem", "CMD:EXITTESTLED", 1)]
        public void WallButtonSendsToEveryDevice(string name, string command, int times)
        {
            // times is how often the command reaches each fan for one click.
            Click(name);
            Assert.Equal(Enumerable.Repeat(command, times), dev1.Commands());
            Assert.Equal(Enumerable.Repeat(command, times), dev2.Commands());
        }

        [Fact]
        public void PowerOnTellsTheFirstDeviceToPlayTheFirstMedium()
        {
            var second = new SplitFileModel { FileID = 2, FileName = "second.mp4" };
            // A second medium shows that only the first is played. It is removed even if the click
            // throws, since BaseData.Sfm is shared by all tests.
            BaseData.Sfm.Add(second);
            try
            {
                Click("btn_Open");
            }
            finally
            {
                BaseData.Sfm.Remove(second);
            }
            Assert.Equal(new[] { "CMD:POWERON", "SET:PLAY:1" }, dev1.Commands());
            Assert.Equal(new[] { "CMD:POWERON" }, dev2.Commands());
        }

        [Fact]
        public void ShadowSliderSendsItsValue()
        {
            var slider = Ui.Get<TrackBar>("trackBar1");
            Ui.Run(() => slider.Value = 37);
            Ui.Run(() => slider.Value = 0);
            // Each slider change sends its value once, in order.
            Assert.Equal(new[] { "SHADOW:0:37", "SHADOW:0:0" }, dev1.Commands());
            Assert.Equal(new[] { "SHADOW:0:37", "SHADOW:0:0" }, dev2.Commands());
        }

        [Theory]
        [InlineData("btn_add", "CMD:ANGLEADD", 1)]
        [InlineData("btn_reduce", "CMD:ANGLESUB", 1)]
        [InlineData("buttonEx2", "CMD:ANGLEADD", 450)]
        [InlineData("buttonEx1", "CMD:ANGLESUB", 450)]
        public void AngleButtonSendsToTheSelectedDevice(string name, string command, int times)
        {
            SplitMain.CurrentSn = Ui.Sn2;
            Click(name);
            Assert.Equal(Enumerable.Repeat(command, times), dev2.Commands());
            // With a wait of 0, only what has already arrived is taken; reading dev2 above already
            // waited out the silence.
            Assert.Empty(dev1.Commands(0));
        }

        [Theory]
        [InlineData("btn_add")]
        [InlineData("btn_reduce")]
        [InlineData("btn_AgainSend")]
        public void SelectedDeviceButtonWithNoneSelectedAsksForOne(string name)
        {
            Assert.Equal("|Please select equipment!", Dialog(name));
        }

        [Fact]
        public void ResendQueuesTheSelectedDeviceForDownload()
        {
            // The download list is created empty if it is missing, and deleted afterwards only if
            // this test made it.
            string md5 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "downloads", Ui.Sn1 + ".md5");
            Directory.CreateDirectory(Path.GetDirectoryName(md5));
            bool made = !File.Exists(md5);
            if (made) File.WriteAllText(md5, "");
            // First an entry queued with a tile that is gone since (the output folder cleared):
            // the device is told and the queue goes on to the resend.
            var entry = Shared.Models.fs_broadcast.GetClassValue(SplitMain.wsDc.First(d => d.Sn == Ui.Sn1).Fs_Broadcast);
            entry.downloadState = Shared.Models.DownloadState.Initial;
            entry.downloadEmpty = true;
            entry.Path = Path.Combine(Path.GetTempPath(), "ralrelor-gone.mp4");
            // The queue is filled and bDown set under the queue's lock.
            lock (Ui.Main.queueBroad) { Ui.Main.queueBroad.Clear(); Ui.Main.queueBroad.Enqueue(entry); Ui.Main.bDown = true; }
            Assert.True(dev1.Wait("DOWNLOAD:" + RalreLor.control.HttpProvider.Port));
            // FakeDevice answers START and SUCCESS, and the program acknowledges with
            // DOWNLOAD:SUCCESS:OK.
            Assert.Equal("DOWNLOAD:SUCCESS:OK", dev1.Next());
            SplitMain.CurrentSn = Ui.Sn1;
            Click("btn_AgainSend");
            string got;
            // Other datagrams are skipped until the next download offer, waiting up to 10 s for
            // each.
            while ((got = dev1.Next(10000)) != null && got != "DOWNLOAD:" + RalreLor.control.HttpProvider.Port) { }
            Assert.Equal("DOWNLOAD:" + RalreLor.control.HttpProvider.Port, got);
            Assert.Equal("DOWNLOAD:SUCCESS:OK", dev1.Next());
            if (made) File.Delete(md5);
            // The queue drains before the next test: its end (a completion check) must not meet a dialog.
            for (int i = 0; i < 100 && SsdpBroadcast.CreateInstrance().StartDown; i++) Thread.Sleep(100);
        }

        [Fact]
        public void WifiFromTheSplicePageAndTheDialogGoesToTheSelectedDevice()
        {
            SplitMain.listCurrentSn.Add(Ui.Sn2);
            Ui.Run(() => { Ui.Get<TextBox>("txt_ssid").Text = "net"; Ui.Get<TextBox>("txt_password").Text = "secret"; });
            Assert.StartsWith("退出系统|拼接设备少于20台", Dialog("btn_wifi", PressOk));
            Assert.Equal(new[] { "SET:WIFI:net:secret" }, dev2.Commands());
            Ui.Main.BeginInvoke((Action)(() => Click("m_SetWifi")));
            Form setWifi = Ui.WaitFor(f => true);
            setWifi.Invoke((Action)(() =>
            {
                setWifi.Controls["txt_ssid"].Text = "home";
                setWifi.Controls["txt_password"].Text = "pw";
                // The click is queued, so Invoke returns before the click's modal message box
                // opens; otherwise Invoke would block until the box closed.
                setWifi.BeginInvoke((Action)(() => ((Button)setWifi.Controls["btn_wifi"]).PerformClick()));
            }));
            Ui.OnDialog(PressOk, setWifi);
            setWifi.Invoke((Action)setWifi.Close);
            Assert.Equal(new[] { "SET:WIFI:home:pw" }, dev2.Commands());
            Assert.Empty(dev1.Commands(0));
        }

        [Fact]
        public void BluetoothConnectsAndDisconnectsTheWallsHost()
        {
            Ui.Run(() => Ui.Get<TextBox>("txt_Bluetooth").Text = "Speaker");
            Click("btn_Bluetooth");
            Click("btn_CloseBluetooth");
            Assert.Equal(new[] { "SET:BLUETOOTH:CONNECT:Speaker", "SET:BLUETOOTH:DISCONNECT" }, dev1.Commands());
            Assert.Empty(dev2.Commands(0));
        }

        [Fact]
        public void PlayModeCyclesWithItsTipAndShowsTheModeADeviceReports()
        {
            // Starting from 0 makes the four clicks go Loop, Single, Random and back to Loop.
            SplitMain.currPlayMode = 0;
            foreach (string mode in new[] { "Loop", "Single", "Random", "Loop" })
                Assert.Equal("提示|" + mode + " play mode has been switched!|OK", Dialog("btnPlayMode"));
            Assert.Equal(new[] { "SET:PLAYMODE:LOOP", "SET:PLAYMODE:SINGLE", "SET:PLAYMODE:RANDOM", "SET:PLAYMODE:LOOP" }, dev1.Commands());
            Assert.Empty(dev2.Commands(0));
            dev1.Say("SSDP:JOINED:" + Ui.Sn1 + ":FAN:1:SINGLE");
            // The report is handled on the receive thread, so the test polls for up to 3 s.
            for (int i = 0; i < 30 && SplitMain.currPlayMode != 2; i++) Thread.Sleep(100);
            Assert.Equal(2, SplitMain.currPlayMode);
        }

        [Fact]
        public void TimingSwitchShowsThePeriodsADeviceReported()
        {
            // Triples of index, start and end in seconds: 3600 to 7200 gives 01:00:00 to 02:00:00,
            // and 64800 to 79200 gives 18:00:00 to 22:00:00.
            dev1.Say("REPORT:ALARM0:3600:7200:1:64800:79200");
            for (int i = 0; i < 30 && Ui.Main.listTimingSwitch?.Count != 2; i++) Thread.Sleep(100);
            string rows = null;
            Dialog("m_Timingswitch", f =>
            {
                rows = string.Join(";", f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                f.Close();
            });
            Assert.Equal("0,01:00:00,02:00:00;1,18:00:00,22:00:00", rows);
        }

        [Theory]
        [InlineData("局域网版ToolStripMenuItem")]
        [InlineData("网络版ToolStripMenuItem")]
        public void EditionMenuItemsSayNotOpenYet(string name)
        {
            Assert.Equal("|System tip: this function is not open yet!", Dialog(name));
        }

        [Fact]
        public void IpConflictTimerTicksWithoutSendingAnything()
        {
            var timer = Ui.Get<System.Windows.Forms.Timer>("timer1");
            Assert.True(timer.Enabled);
            // One tick is forced through the protected OnTick instead of waiting out the interval.
            Ui.Run(() => typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { EventArgs.Empty }));
            Assert.Empty(dev1.Commands());
            Assert.Empty(dev2.Commands(0));
            Assert.False(SplitMain.IpAgain);
        }
    }
}
