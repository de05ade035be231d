/*
 * Shows a form with no controls, sized and titled by its designer part.
 */
using System.Windows.Forms;
namespace RalreLor
{
    public partial class CalculationSplit : Form
    {
        public CalculationSplit()
        {
            InitializeComponent();
        }
    }
}
