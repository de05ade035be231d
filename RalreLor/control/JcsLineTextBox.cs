using System.Drawing;
using System.Windows.Forms;

namespace RalreLor.control
{
    /// <summary>
    /// 下划线文本框: with BorderStyle.None, a text box drawn as an underline of LineColor.
    /// </summary>
    public class JcsLineTextBox : TextBox
    {
        private readonly Panel line = new Panel();

        public JcsLineTextBox()
        {
            line.Dock = DockStyle.Bottom;
            line.Height = 1;
            line.BackColor = Color.Black;
            Controls.Add(line);
        }

        public Color LineColor
        {
            get { return line.BackColor; }
            set { line.BackColor = value; }
        }
    }
}
