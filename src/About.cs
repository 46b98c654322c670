/*
 * Fills the About labels from the running assembly: its title attribute, or the assembly name when
 * no title attribute is set, and "Version " plus its version, after InitializeComponent creates
 * them.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ReAlchemy
{
    /// <summary>
    /// Help → About/License: the program's title and version.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyTitleAttribute title = assembly.GetCustomAttribute<AssemblyTitleAttribute>();
            lblTitle.Text = title != null ? title.Title : assembly.GetName().Name;
            lblVersion.Text = "Version " + assembly.GetName().Version;
        }
    }
}
