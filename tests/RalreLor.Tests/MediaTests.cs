/*
 * Tests that add, play, delete and clear media through the main window's controls. Each checks the
 * saved media XML, the files staged for each fan under downloads/<serial>, and the UDP commands
 * the two fake fans receive. The constructor makes both fans say hello and sets the download queue
 * back to idle. Add drives one add to its completion message, then checks each fan's .md5 index,
 * its mask and main JSON, and the DOWNLOAD request that fan got. Clip makes short test videos with
 * ffmpeg. Every test that changes media ends with Restore, which puts back the single seeded
 * medium and empties the staged files, so the tests share one starting state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Accord.Video.FFMPEG;
using Newtonsoft.Json;
using RalreLor.DB;
using RalreLor.control;
using RalreLor.model;
using Shared.Model;
using Xunit;

namespace RalreLor.Tests
{
    /// <summary>Media on wall split1 (Ui.Sn1, Ui.Sn2) with the fixture's two fans (Ui.Dev1, Ui.Dev2).</summary>
    public class MediaTests
    {
        /// <summary>
        /// The two fans in wall column order: index 0 is Sn1, the first column, and index 1 is Sn2.
        /// </summary>
        readonly FakeDevice[] peers;
        static readonly string Downloads = Path.Combine(Directory.GetCurrentDirectory(), "downloads");
        /// <summary>
        /// Same order as peers. Add counts columns from 1 and uses Sns[c - 1], while Tile takes a
        /// 0-based index.
        /// </summary>
        static readonly string[] Sns = { Ui.Sn1, Ui.Sn2 };

        public MediaTests()
        {
            Ui.Run(() => { });
            // Hello sends the serial number and skips datagrams until JOIN arrives, so both fans
            // are known before a test sends to them.
            peers = new[] { Ui.Dev1.Hello(), Ui.Dev2.Hello() };
            // An idle download queue: an entry left by another test holds a new download back up to its 30 s timeout.
            lock (Ui.Main.queueBroad)
            {
                Ui.Main.queueBroad.Clear();
                Ui.Main.bDown = true;
                RalreLor.socket.SsdpBroadcast.CreateInstrance().StartDown = false;
            }
        }

        /// <summary>
        /// Writes a 2-second, 24 fps clip from an ffmpeg lavfi test source, at the given size and
        /// pixel format, overwriting any earlier file of that name, and waits for ffmpeg to exit.
        /// The defaults give 64x48 yuv420p.
        /// </summary>
        static string Clip(string name, string src = "testsrc", string size = "64x48", string pixels = "yuv420p")
        {
            string dir = Path.Combine(Path.GetTempPath(), "ralrelor-media");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i " + src + "=size=" + size + ":rate=24 -t 2 -pix_fmt " + pixels + " -y \"" + path + "\"") { UseShellExecute = false }).WaitForExit();
            return path;
        }

        /// <summary>
        /// Uppercase hex with no dashes. The .md5 index lines are compared against this form as
        /// they are, so they must use it too.
        /// </summary>
        static string Md5Of(string file) => BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(file))).Replace("-", "");

        /// <summary>Back to the seeded media list and an empty downloads folder.</summary>
        static void Restore()
        {
            // The reset media list is saved to the XML and shown again through the window's
            // private LoadMediaList, called by reflection. File.Delete does nothing when the .md5
            // file is missing, so this works after tests that never staged anything.
            Ui.Run(() =>
            {
                BaseData.Sfm = new List<SplitFileModel> { new SplitFileModel { FileID = 1, FileName = "demo.mp4" } };
                new XmlSerializerData().CreatePO(BaseData.XmlFilePath, BaseData.Sfm);
                typeof(SplitMain).GetMethod("LoadMediaList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Main, null);
            });
            foreach (string sn in Sns)
            {
                if (Directory.Exists(Path.Combine(Downloads, sn))) Directory.Delete(Path.Combine(Downloads, sn), true);
                File.Delete(Path.Combine(Downloads, sn + ".md5"));
            }
        }

        /// <summary>Starts an add, waits for the completion message and checks what each fan got; returns the new medium.</summary>
        SplitFileModel Add(Action start, int mode)
        {
            // done holds the text returned by Ui.CloseDialog, which must be the completion
            // message. The new medium is then the last entry in the saved XML.
            Ui.Run(start);
            string done = Ui.CloseDialog(() => { });
            Assert.Contains("Video processing has been completed", done);
            List<SplitFileModel> all = new XmlSerializerData().ReadPO(BaseData.XmlFilePath);
            SplitFileModel media = all.Last();
            Assert.Equal(mode, media.DisplayMode);
            SplitModel wall = BaseData.smList[0];
            for (int c = 1; c <= 2; c++)
            {
                string dir = Path.Combine(Downloads, Sns[c - 1]);
                // The fan must be sent DOWNLOAD:<HTTP port>, which FakeDevice answers with START
                // and SUCCESS.
                Assert.True(peers[c - 1].Wait("DOWNLOAD:" + HttpProvider.Port));
                // Each .md5 line names one staged file by its hash: those of each medium added (all but the seeded one).
                string[] lines = File.ReadAllLines(dir + ".md5");
                // A line is a 32-character hash, three separator characters, then a path relative
                // to downloads. The names listed must be the .mp4 and .msk.json of each medium
                // added since the seed, plus main.json, compared with order ignored.
                Assert.Equal(all.Skip(1).SelectMany(x => new[] { x.FileID + ".mp4", x.FileID + ".msk.json" }).Concat(new[] { "main.json" }).OrderBy(x => x), lines.Select(l => Path.GetFileName(l)).OrderBy(x => x));
                foreach (string l in lines)
                    Assert.Equal(l.Substring(0, 32), Md5Of(Path.Combine(Downloads, l.Substring(35))));
                var m = JsonConvert.DeserializeObject<split_msk>(File.ReadAllText(Path.Combine(dir, media.FileID + ".msk.json")));
                // The mask's four flags are packed with top at bit 0, right at bit 1, bottom at
                // bit 2 and left at bit 3, so right and left set gives 2 + 8 = 10. Layer and site
                // must each equal what merge computes for this mode, row 1, column c and the first
                // wall.
                Assert.Equal(merge.GetLevel(mode, 1, c, wall), m.SharedPrefe_MERGE_layerTopMask | m.SharedPrefe_MERGE_layerRightMask << 1 | m.SharedPrefe_MERGE_layerBottomMask << 2 | m.SharedPrefe_MERGE_layerLeftMask << 3);
                Assert.Equal(merge.GetPosition(mode, 1, c, wall), m.SharedPrefe_MERGE_siteTopMask | m.SharedPrefe_MERGE_siteRightMask << 1 | m.SharedPrefe_MERGE_siteBottomMask << 2 | m.SharedPrefe_MERGE_siteLeftMask << 3);
                var main = JsonConvert.DeserializeObject<split_main>(File.ReadAllText(Path.Combine(dir, "main.json")));
                // Column 1 is the master, and each fan learns its own column out of a total of 2.
                Assert.Equal(new[] { c == 1 ? 1 : 0, c, 2 }, new[] { main.SharedPrefe_MERGE_IS_MASTER, main.SharedPrefe_MERGE_COLUMN, main.SharedPrefe_MERGE_TOTAL_COLUMN });
            }
            return media;
        }

        SplitFileModel AddVideo(string radio, string clip, int mode)
        {
            var btn = Ui.Get<Button>("btn_AddMedia");
            var rdb = Ui.Get<RadioButton>(radio);
            var txt = Ui.Get<TextBox>("txt_FileName");
            var inscribe = Ui.Get<RadioButton>("rdb_in");
            // The mode's radio button is checked, the clip path filled in and the add clicked. The
            // inscribe button is checked again in finally, so the next test starts in that mode
            // whatever happened.
            try { return Add(() => { rdb.Checked = true; txt.Text = clip; btn.PerformClick(); }, mode); }
            finally { Ui.Run(() => inscribe.Checked = true); }
        }

        static string Tile(SplitFileModel media, int c)
        {
            var r = new VideoFileReader();
            string file = Path.Combine(Downloads, Sns[c], media.FileID + ".mp4");
            r.Open(file);
            // Returns the tile's size and hash as "WxH HASH", so one value shows both whether the
            // tiles differ and how large they are.
            return r.Width + "x" + r.Height + " " + Md5Of(file);
        }

        [Fact]
        public void InscribeCutsATilePerFan()
        {
            try
            {
                // Mode 1 from the 64x48 clip gives 52x52 tiles, and the two fans' tiles differ.
                SplitFileModel media = AddVideo("rdb_in", Clip("in.mp4"), 1);
                Assert.StartsWith("52x52 ", Tile(media, 0));
                Assert.NotEqual(Tile(media, 0), Tile(media, 1));
            }
            finally { Restore(); }
        }

        [Fact]
        public void ThreeAddsOfOneClipGetThreeNamesAndTheThirdPlaysItself()
        {
            var list = Ui.Get<ListBox>("lib_Media");
            try
            {
                // Named so that its name is the seeded medium's, "demo.mp4".
                string clip = Clip("demo.mp4.mp4");
                // The clip's file name already gives the seeded name, so the three adds are
                // expected to become demo.mp4(1), (2) and (3) instead of repeating it.
                SplitFileModel[] added = Enumerable.Range(0, 3).Select(i => AddVideo("rdb_in", clip, 1)).ToArray();
                Assert.Equal(new[] { "demo.mp4", "demo.mp4(1)", "demo.mp4(2)", "demo.mp4(3)" }, list.Items.Cast<string>());
                Ui.Run(() => list.SelectedIndex = 3);
                // Selecting the fourth entry, the third add, tells the first fan to play that
                // medium's FileID.
                Assert.True(peers[0].Wait("SET:PLAY:" + added[2].FileID));
            }
            finally
            {
                Ui.Run(() => list.SelectedIndex = -1);
                Restore();
            }
        }

        [Fact]
        public void CircumscribedCutsATilePerFan()
        {
            try
            {
                // Mode 2 gives 46x46 tiles, again one different tile for each fan.
                SplitFileModel media = AddVideo("rdb_Out", Clip("out.mp4"), 2);
                Assert.StartsWith("46x46 ", Tile(media, 0));
                Assert.NotEqual(Tile(media, 0), Tile(media, 1));
            }
            finally { Restore(); }
        }

        [Fact]
        public void SeparateGivesEachFanTheWholeSquaredVideo()
        {
            try
            {
                // Mode 3 squares the 64x48 clip to 64x64 and gives both fans the identical file.
                SplitFileModel media = AddVideo("rdb_single", Clip("single.mp4"), 3);
                Assert.StartsWith("64x64 ", Tile(media, 0));
                Assert.Equal(Tile(media, 0), Tile(media, 1));
            }
            finally { Restore(); }
        }

        [Fact]
        public void SyncVideoGivesEachFanItsOwnFile()
        {
            // Two different lavfi sources, so the two clips differ and each fan's file can be
            // matched to its own clip.
            string[] clips = { Clip("a.mp4"), Clip("b.mp4", "testsrc2") };
            try
            {
                var open = Ui.Get<Button>("btn_addAsy");
                SplitFileModel media = Add(() =>
                {
                    open.PerformClick();
                    // The sync dialog has one text box for each fan, named "tb" plus its serial
                    // number, on its first inner page.
                    Form asy = Application.OpenForms.OfType<AddAsy>().Single();
                    Control page = asy.Controls[0].Controls[0];
                    page.Controls["tb" + Ui.Sn1].Text = clips[0];
                    page.Controls["tb" + Ui.Sn2].Text = clips[1];
                    ((Button)page.Controls["btn_AddMedia"]).PerformClick();
                }, 4);
                for (int c = 0; c < 2; c++)
                    Assert.Equal(Md5Of(clips[c]), Md5Of(Path.Combine(Downloads, Sns[c], media.FileID + ".mp4")));
            }
            finally { Restore(); }
        }

        [Fact]
        public void SelectingAMediumPlaysItOnTheWallsFirstFan()
        {
            var list = Ui.Get<ListBox>("lib_Media");
            Ui.Run(() => list.SelectedIndex = 0);
            // Only the first fan is checked for SET:PLAY with the seeded FileID 1. The selection
            // is cleared afterwards so the next test starts with none.
            Assert.True(peers[0].Wait("SET:PLAY:1"));
            Ui.Run(() => list.SelectedIndex = -1);
        }

        [Fact]
        public void DeleteRemovesTheMediumEverywhere()
        {
            string dir = Path.Combine(Downloads, Ui.Sn1);
            Directory.CreateDirectory(dir);
            // Staged files are made for a FileID 7 that only the in-memory list knows about, not
            // the saved XML.
            foreach (string f in new[] { "7.mp4", "7.msk.json", "main.json" })
                File.WriteAllText(Path.Combine(dir, f), f);
            try
            {
                var list = Ui.Get<ListBox>("lib_Media");
                var delete = Ui.Get<Button>("btn_Delete");
                Ui.Run(() =>
                {
                    BaseData.Sfm.Add(new SplitFileModel { FileID = 7, FileName = "gone" });
                    typeof(SplitMain).GetMethod("LoadMediaList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Main, null);
                    list.SelectedIndex = 1;
                    delete.PerformClick();
                });
                Assert.Equal(new[] { "demo.mp4" }, list.Items.Cast<string>());
                Assert.Equal(new[] { 1 }, new XmlSerializerData().ReadPO(BaseData.XmlFilePath).Select(x => x.FileID));
                // Deleting removes medium 7's files but keeps main.json, and the .md5 index keeps
                // a single line. Both fans are told CMD:DELETE:7, even though only Sn1 had files
                // for it.
                Assert.Equal(new[] { "main.json" }, Directory.GetFiles(dir).Select(Path.GetFileName));
                Assert.Single(File.ReadAllLines(dir + ".md5"));
                Assert.All(peers, p => Assert.True(p.Wait("CMD:DELETE:7")));
            }
            finally { Restore(); }
        }

        [Fact]
        public void ClearEmptiesEverything()
        {
            Directory.CreateDirectory(Path.Combine(Downloads, Ui.Sn2));
            // A folder for Sn2 and a non-empty .md5 are staged so that clearing has something to
            // remove.
            File.WriteAllText(Path.Combine(Downloads, Ui.Sn2 + ".md5"), "x");
            try
            {
                var clear = Ui.Get<Button>("btn_DeleteAll");
                Ui.Run(() => clear.PerformClick());
                Assert.Empty(Ui.Get<ListBox>("lib_Media").Items);
                Assert.Empty(new XmlSerializerData().ReadPO(BaseData.XmlFilePath));
                Assert.Empty(Directory.GetDirectories(Downloads));
                // Clearing leaves the .md5 file in place but truncates it to zero length. Every
                // fan folder is removed and each fan gets CMD:DELETE:ALL.
                Assert.Equal(0, new FileInfo(Path.Combine(Downloads, Ui.Sn2 + ".md5")).Length);
                Assert.All(peers, p => Assert.True(p.Wait("CMD:DELETE:ALL")));
            }
            finally { Restore(); }
        }

        [Fact]
        public void AddRefusesNoFileAndAVideoOver4096AndEndsAfterAVideoError()
        {
            var btn = Ui.Get<Button>("btn_AddMedia");
            var txt = Ui.Get<TextBox>("txt_FileName");
            Ui.Run(() => txt.Text = "");
            // An empty file name and a clip 4112 wide are both refused with a message. Nothing is
            // added, and the button is enabled again afterwards.
            Assert.Contains("please select the correct video file", Ui.CloseDialog(() => btn.PerformClick()));
            string big = Clip("big.mp4", "testsrc", "4112x16");
            Ui.Run(() => txt.Text = big);
            Assert.Contains("less than 4096*4096", Ui.CloseDialog(() => btn.PerformClick()));
            Assert.Single(BaseData.Sfm);
            Assert.True(btn.Enabled);

            // A first add (no fan has files yet) of an odd-sided video in Separate mode: it squares
            // to 65x65, which its encoder refuses. The error is told once for each of the two
            // walls, and the add still comes to its end.
            var single = Ui.Get<RadioButton>("rdb_single");
            var inscribe = Ui.Get<RadioButton>("rdb_in");
            string odd = Clip("odd.mp4", "testsrc", "65x48", "yuv444p");
            Restore();
            try
            {
                Ui.Run(() => { single.Checked = true; txt.Text = odd; });
                // BeginInvoke queues the click without waiting for it, so the test can read each
                // dialog the add shows while the add is still running.
                Ui.Main.BeginInvoke((Action)(() => btn.PerformClick()));
                Assert.Contains("Video error", Ui.OnDialog());
                Assert.Contains("Video error", Ui.OnDialog());
                Assert.Contains("Video processing has been completed", Ui.OnDialog());
            }
            finally
            {
                Ui.Run(() => inscribe.Checked = true);
                Restore();
            }
        }
    }
}
