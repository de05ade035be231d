/*
 * Tests of the main window of the running program, plus one run of a separate copy of the program.
 * All control access goes through Ui.Run, and values are collected there and asserted outside. The
 * first test checks that startup makes one tab per wall, with a grid of fan serial numbers and the
 * seeded media list. The second checks that each language item retitles the window and writes the
 * choice to the settings XML. The third starts the built program under mono in a temporary folder
 * and closes each window it opens, expecting exit status 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RalreLor.DB;
using Xunit;

namespace RalreLor.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartBuildsAGridPerWallAndListsTheMedia()
        {
            var walls = Ui.Get<TabControl>("tbc_SpliceFrameWork");
            string[] cells = null;
            int pages = 0;
            Ui.Run(() =>
            {
                pages = walls.TabPages.Count;
                // The first control of the first tab page is the wall's grid, and its first row
                // holds the serial numbers one per column.
                var grid = (DataGridView)walls.TabPages[0].Controls[0];
                cells = new[] { grid.Rows[0].Cells[0].Value.ToString(), grid.Rows[0].Cells[1].Value.ToString() };
            });
            Assert.Equal(2, pages);
            Assert.Equal(new[] { Ui.Sn1, Ui.Sn2 }, cells);
            ListBox media = Ui.Get<ListBox>("lib_Media");
            // The list shows the single seeded medium.
            Assert.Equal(new object[] { "demo.mp4" }, media.Items.Cast<object>().ToArray());
        }

        [Fact]
        public void LanguageSwitchIsSavedAndRelabelsTheWindow()
        {
            var chinese = Ui.Get<ToolStripMenuItem>("中文ToolStripMenuItem");
            var english = Ui.Get<ToolStripMenuItem>("englishToolStripMenuItem");
            string text = null;
            Ui.Run(() => { chinese.PerformClick(); text = Ui.Main.Text; });
            Assert.Equal("全息广告机管理端 V1.2", text);
            // Chinese is stored as lang 1 in the "split" node under "root", and English as 0. The
            // node is read back from the file, so the choice is saved and not only shown.
            Assert.Equal(1, new XmlHelper().GetXmlNodel("root", "split").lang);

            Ui.Run(() => { english.PerformClick(); text = Ui.Main.Text; });
            Assert.StartsWith("Holographic", text);
            Assert.Equal(0, new XmlHelper().GetXmlNodel("root", "split").lang);
        }

        /// <summary>
        /// The built program in a folder of its own, under the test's display: closing its window
        /// ends it with status 0. With this run's window holding port 8080 it first says that two
        /// clients are open; that message box is closed the same way.
        /// </summary>
        [Fact]
        public void ClosingTheWindowEndsTheProgram()
        {
            Ui.Run(() => { });
            string dir = Path.Combine(Path.GetTempPath(), "ralrelor-close");
            Directory.CreateDirectory(dir);
            // The windows already on screen are recorded first. HashSet.Add is true only for a
            // handle not seen before, so each window of the new program is closed exactly once,
            // and the test's own windows are never closed.
            var closed = new HashSet<IntPtr>(X11.ShownWindows());
            var program = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(SplitMain).Assembly.Location + "\"") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                // Polls for up to 600 × 100 ms, which is 60 s, closing any new window, such as the
                // message box the summary mentions and then the main window.
                for (int i = 0; i < 600 && !program.HasExited; i++)
                {
                    Thread.Sleep(100);
                    foreach (IntPtr window in X11.ShownWindows().Where(closed.Add))
                        X11.Close(window);
                }
                // The exit must come within a further 10 s. The finally block kills the process if
                // it is still running, so no copy of the program outlives the test.
                Assert.True(program.WaitForExit(10000));
                Assert.Equal(0, program.ExitCode);
            }
            finally
            {
                if (!program.HasExited) program.Kill();
            }
        }
    }
}
