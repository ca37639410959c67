/*
 * Shows the usage help as read-only, vertically scrolling text that fills the whole window.
 */
using System.Windows.Forms;

namespace PhotoTouch
{
    public partial class HelpInfo : Form
    {
        public HelpInfo()
        {
            InitializeComponent();
        }
    }
}
