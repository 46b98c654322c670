using System.Windows.Forms;

namespace ReAlchemy
{
    /// <summary>
    /// Make (amount): asks how many potions of one recipe to make.
    /// </summary>
    public partial class PotionCountSel : Form
    {
        public PotionCountSel()
        {
            InitializeComponent();
        }

        public int CurrentValue
        {
            get { return (int)nudCount.Value; }
        }

        /// <summary>
        /// The number starts at min and cannot leave min..max; a max below min lowers min to it.
        /// </summary>
        public void SetupValues(string name, int min, int max)
        {
            lblRecipe.Text = name;
            nudCount.Minimum = min;
            nudCount.Maximum = max;
            nudCount.Value = nudCount.Minimum;
        }
    }
}
