/*
 * Drives the program's real main window through the Ui fixture. Handlers and clicks run on its UI
 * thread, and anything that opens a modal window is started with BeginInvoke so the test thread
 * can find that window, act on it and wait for it to close. The tests share BaseData.smList, the
 * saved wall file, the grids and SplitMain's static device list and selection. For that reason,
 * the tests that edit walls or devices restore them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RalreLor.DB;
using RalreLor.model;
using Xunit;

namespace RalreLor.Tests
{
    public class SpliceWallTests
    {
        [Fact]
        public void GenerateSavesTheWallsOnTheFormAndRebuildsTheGrids()
        {
            try
            {
                // The menu item opens AddSplit modally, so it is clicked through Begin; closed is
                // set only once that form is gone.
                var menu = Ui.Get<ToolStripMenuItem>("m_AddSplice");
                ManualResetEvent closed = Begin(() => menu.PerformClick());
                Form add = Ui.WaitFor(f => f is AddSplit);
                Ui.Run(() =>
                {
                    ((Button)Find(add, "btn_Add")).PerformClick();
                    ((Button)Find(add, "btn_reduce")).PerformClick();
                    // The 'x' in the second wall's column count gives the refused case checked
                    // next.
                    Find(add, "tbWidth1").Text = "2"; Find(add, "tbHeight1").Text = "1";
                    Find(add, "tbWidth2").Text = "x"; Find(add, "tbHeight2").Text = "3";
                });
                // A column count that is no number is refused and the walls stay as they were.
                Form asked = Generate(add);
                // OnDialog waits for a window that is neither AddSplit nor the confirmation, which
                // is the error message, and closes it.
                Assert.Contains("whole numbers", Ui.OnDialog(null, add, asked));
                Assert.Equal(new[] { "split1", "split2" }, BaseData.smList.Select(w => w.name));
                Ui.Run(() => Find(add, "tbWidth2").Text = "1");
                Generate(add);
                Assert.True(closed.WaitOne(5000));

                List<SplitModel> read = new XmlHelper().GetXmlNodelList("root");
                Assert.Equal(new[] { "2x1", "1x3" }, read.Select(w => w.width + "x" + w.height));
                string[] grids = null;
                var walls = Ui.Get<TabControl>("tbc_SpliceFrameWork");
                Ui.Run(() => grids = walls.TabPages.Cast<TabPage>().Select(p => (DataGridView)p.Controls[0])
                    .Select(g => g.RowCount + "x" + g.ColumnCount + " cell " + g.Columns[0].Width).ToArray());
                // A 2x1 wall becomes a grid of 1 row and 2 columns, so width is the column count
                // and height the row count.
                Assert.Equal(new[] { "1x2 cell 275", "3x1 cell 133" }, grids);
                Assert.Equal("tabPage2", Ui.Get<TabControl>("tabControl1").SelectedTab.Name);
            }
            finally { Reseed(); }
        }

        [Fact]
        public void DoubleClickPlacesAChosenDeviceAndAClickSelectsIt()
        {
            const string sn = "AABBCCDDEE09";
            using (var device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.9"), 0)))
            {
                // A 500 ms receive timeout makes Receive throw SocketException when nothing
                // arrives, which the drain below relies on.
                device.Client.ReceiveTimeout = 500;
                byte[] hello = Encoding.Default.GetBytes("SSDP:" + sn);
                try
                {
                    // Says hello until it is listed and heard (its first datagram adds it, later ones mark it heard).
                    for (int i = 0; i < 50 && !SplitMain.wsDc.ToArray().Any(d => d?.Sn == sn && d.Last_time.AddSeconds(9) > DateTime.Now); i++)
                    {
                        device.Send(hello, hello.Length, "127.0.0.1", 28990);
                        Thread.Sleep(100);
                    }
                    DataGridView grid = Grid(1);
                    // Column 0, row 2 of the second wall's grid is the last cell of its 1x3
                    // layout; the double click opens SelectDevice modally, so it goes through
                    // Begin.
                    ManualResetEvent closed = Begin(() => Handler("dataGridView1_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(0, 2, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0))));
                    Form select = Ui.WaitFor(f => f is SelectDevice);
                    Ui.Run(() =>
                    {
                        var list = select.Controls.OfType<ListBox>().First();
                        list.SelectedItem = sn;
                        select.Controls.OfType<Button>().First().PerformClick();
                    });
                    Assert.True(closed.WaitOne(5000));

                    // The choice is saved: wall index 1 in the file holds sn at items[2, 0],
                    // matching the row and column clicked.
                    Assert.Equal(sn, new XmlHelper().GetXmlNodelList("root")[1].items[2, 0].sn);
                    string shown = null;
                    System.Drawing.Color colour = default;
                    grid = Grid(1);
                    Ui.Run(() => { var cell = grid.Rows[2].Cells[0]; shown = cell.Value.ToString(); colour = cell.Style.ForeColor; });
                    Assert.Equal(sn, shown);
                    Assert.Equal(System.Drawing.Color.Green, colour);

                    // Reads and drops any datagrams already waiting until the timeout throws, so
                    // the Receive below sees only what the click sends.
                    try { while (true) device.Receive(ref any); } catch (SocketException) { }
                    Ui.Run(() => Handler("dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(0, 2)));
                    Assert.Equal(sn, SplitMain.CurrentSn);
                    Assert.Equal(new[] { sn }, SplitMain.listCurrentSn);
                    Assert.Equal("JOIN", Encoding.Default.GetString(device.Receive(ref any)));
                }
                finally
                {
                    Ui.Run(() => SplitMain.wsDc.RemoveAll(d => d.Sn == sn));
                    SplitMain.CurrentSn = ""; SplitMain.listCurrentSn.Clear();
                    Reseed();
                }
            }
        }

        [Fact]
        public void ClickOnAnEmptyCellSelectsNoDevice()
        {
            SplitMain.CurrentSn = ""; SplitMain.listCurrentSn.Clear();
            DataGridView grid = Grid(1);
            // split2 is seeded empty, so row 1 column 0 holds no device and the click must leave
            // both selections empty.
            Ui.Run(() => Handler("dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(0, 1)));
            Assert.Equal("", SplitMain.CurrentSn);
            Assert.Empty(SplitMain.listCurrentSn);
        }

        static IPEndPoint any = new IPEndPoint(IPAddress.Any, 0);

        static DataGridView Grid(int page) =>
            (DataGridView)Ui.Get<TabControl>("tbc_SpliceFrameWork").TabPages[page].Controls[0];

        /// <summary>
        /// Calls a private instance handler of SplitMain by name on the main window. It runs on the
        /// calling thread, so callers wrap it in Ui.Run or Begin. An exception inside comes out
        /// wrapped in TargetInvocationException.
        /// </summary>
        static void Handler(string name, params object[] args) =>
            typeof(SplitMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Main, args);

        static Control Find(Form form, string name) => form.Controls.Find(name, true)[0];

        /// <summary>Clicks Generate on the form and confirms; returns the confirmation window.</summary>
        static Form Generate(Form add)
        {
            // The click opens the confirmation modally, so it is started with Begin and found by
            // its caption.
            Begin(() => ((Button)Find(add, "btn_DeviceCount")).PerformClick());
            Form ask = Ui.WaitFor(f => f.Text == "Create a patchwork");
            Ui.Run(() => ask.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
            return ask;
        }

        /// <summary>Starts an action on the UI thread (one that opens a modal window); set once it has returned.</summary>
        static ManualResetEvent Begin(Action action)
        {
            var done = new ManualResetEvent(false);
            // BeginInvoke returns at once, leaving the caller free to find the modal window; done
            // is set only after the action returns, which is when that window closes.
            Ui.Main.BeginInvoke((Action)(() => { action(); done.Set(); }));
            return done;
        }

        /// <summary>Puts back the fixture's walls: split1 2x1 with Sn1/Sn2, an empty 1x3 split2.</summary>
        static void Reseed()
        {
            BaseData.smList = new List<SplitModel> { DataFileTests.SplitModelOf("split1", 2, 1, Ui.Sn1, Ui.Sn2), DataFileTests.SplitModelOf("split2", 1, 3, "", "", "") };
            BaseData.UpdateSplitDataList(BaseData.smList);
            var tabs = Ui.Get<TabControl>("tabControl1");
            Ui.Run(() => { Ui.Main.LoadDataGridViewSn(); Ui.Main.LoadDataGridView(); tabs.SelectedIndex = 0; });
        }
    }
}
