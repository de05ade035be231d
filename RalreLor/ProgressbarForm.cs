/*
 * A small progress window: a bar above a read-only log box. The caller passes the total step
 * count, then calls Increase once per finished chunk. Each call advances the bar, appends the
 * text, and closes the window once the bar is full.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalreLor
{
    public class ProgressbarForm : Form
    {
        private ProgressBar bar = new ProgressBar { Dock = DockStyle.Top };
        private TextBox txtInfo = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public ProgressbarForm(int max)
        {
            bar.Maximum = max;
            Text = "Progress";
            Size = new Size(400, 200);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(txtInfo);
            Controls.Add(bar);
        }

        /// <summary>
        /// Moves on value steps and shows info; at the maximum it closes and returns false.
        /// </summary>
        public bool Increase(int value, string info)
        {
            // Math.Min clamps any overshoot: Value 8, Maximum 10, value 5 gives 10 instead of an
            // out-of-range error. With a maximum of 0, the first call closes the window.
            bar.Value = Math.Min(bar.Value + value, bar.Maximum);
            txtInfo.AppendText(info);
            if (bar.Value < bar.Maximum)
                return true;
            Close();
            return false;
        }
    }
}
