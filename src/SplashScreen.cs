using System.Windows.Forms;

namespace ReAlchemy
{
    /// <summary>
    /// A small "please wait" window, shown while the main window does long work.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }
    }
}
