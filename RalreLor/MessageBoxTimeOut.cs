/*
 * Shows a modal dialog with a centred label and an OK button. It closes itself when a WinForms
 * timer ticks after ms milliseconds, or sooner if the user presses OK or Enter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalreLor
{
    public static class MessageBoxTimeOut
    {
        /// <summary>
        /// A message box that closes by itself after ms milliseconds.
        /// </summary>
        public static void Show(string text, string caption, int ms)
        {
            using (Form box = new Form { Text = caption, Size = new Size(320, 140), StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false })
            using (Timer timer = new Timer { Interval = ms })
            {
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                box.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                box.Controls.Add(ok);
                box.AcceptButton = ok;
                // The Tick handler runs on the UI thread while ShowDialog pumps messages, so Close
                // ends the modal loop. Setting Interval below 1 throws, so ms must be at least 1.
                timer.Tick += (s, e) => box.Close();
                timer.Start();
                box.ShowDialog();
            }
        }
    }
}
