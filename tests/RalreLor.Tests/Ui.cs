using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalreLor.DB;
using RalreLor.model;

namespace RalreLor.Tests
{
    /// <summary>
    /// The program's main window, started once for the whole test run on its own UI thread the
    /// way Program.Main starts it, over a working folder seeded with two walls and one medium.
    /// </summary>
    static class Ui
    {
        public const string Sn1 = "AABBCCDDEE01", Sn2 = "AABBCCDDEE02";
        static SplitMain form;
        static readonly System.Collections.Generic.List<Form> closed = new System.Collections.Generic.List<Form>();
        /// <summary>The two fans of wall split1, said hello once the window is up.</summary>
        public static FakeDevice Dev1, Dev2;

        public static SplitMain Main
        {
            get
            {
                if (form == null) Start();
                return form;
            }
        }

        static void Start()
        {
            File.Delete(BaseData.XmlPath);
            var walls = new[] { DataFileTests.SplitModelOf("split1", 2, 1, Sn1, Sn2), DataFileTests.SplitModelOf("split2", 1, 3, "", "", "") };
            BaseData.UpdateSplitDataList(walls.ToList());
            new XmlSerializerData().CreatePO(BaseData.XmlFilePath, new System.Collections.Generic.List<SplitFileModel> { new SplitFileModel { FileID = 1, FileName = "demo.mp4" } });
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                form = SplitMain.CreateInstrance();
                form.Load += (s, e) => ready.Set();
                Application.Run(form);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            Run(() => { });
            Dev1 = new FakeDevice(Sn1, "127.0.0.2").Hello();
            Dev2 = new FakeDevice(Sn2, "127.0.0.3").Hello();
        }

        /// <summary>Runs an action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            Main.Invoke(action);
        }

        public static T Get<T>(string name)
        {
            FieldInfo f = typeof(SplitMain).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            T value = default(T);
            Run(() => value = (T)f.GetValue(f.IsStatic ? null : Main));
            return value;
        }

        /// <summary>The shown window other than the main one that matches (the topmost), once it shows; null after 30 s.</summary>
        public static Form WaitFor(Func<Form, bool> match)
        {
            for (int i = 0; i < 300; i++)
            {
                Thread.Sleep(100);
                Form found = null;
                Run(() => found = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Visible && match(f)));
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Waits for the window on top of the main one (and of those under), hands it to act on its own
        /// thread (by default closes it), and returns its caption and its text: a MessageBox's
        /// message (Mono's draws it, kept in msgbox_text) or the text of its controls. A window it
        /// closed is not taken again, though it may still show for a moment.
        /// </summary>
        public static string OnDialog(Action<Form> act = null, params Form[] under)
        {
            Form f = WaitFor(x => !under.Contains(x) && !closed.Contains(x));
            if (f == null) return null;
            if (act == null) closed.Add(f);
            string text = null;
            f.Invoke((Action)(() =>
            {
                text = f.Text + "|" + (f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) ?? string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)));
                (act ?? (x => x.Close()))(f);
            }));
            return text;
        }

        /// <summary>Starts an action that opens a modal window; returns that window's text and closes it.</summary>
        public static string CloseDialog(Action opens)
        {
            Main.BeginInvoke(opens);
            return OnDialog();
        }
    }
}
