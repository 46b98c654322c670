using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ReAlchemy
{
    /// <summary>
    /// Set Ingredients: a tick and a count for every ingredient that is not hidden. OK writes them to
    /// the database; Cancel writes nothing.
    /// </summary>
    public partial class IngredientIn : Form
    {
        private BindingList<Ingredient> ingredients;

        public IngredientIn()
        {
            InitializeComponent();
            dgvIngredients.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Reloads the rows from the database, so edits of a cancelled dialog are not shown again.
        /// </summary>
        public void ResetList()
        {
            ingredients = new BindingList<Ingredient>(MainDB.tblIngredient.Where(ingr => !ingr.Hidden).OrderBy(ingr => ingr.Name).ToList());
            dgvIngredients.DataSource = ingredients;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A count still being edited is validated first; a refused one keeps the dialog open.
            if (!dgvIngredients.EndEdit())
                return;
            MainDB.db.UpdateAll(ingredients);
            DialogResult = DialogResult.OK;
        }

        private void dgvIngredients_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A tick is committed at once, so its count follows without leaving the cell.
            if (dgvIngredients.CurrentCell?.OwningColumn == colUse)
                dgvIngredients.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvIngredients_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ticking raises a zero count to one, which the row then shows.
            if (e.RowIndex >= 0)
                dgvIngredients.InvalidateRow(e.RowIndex);
        }

        private void dgvIngredients_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int count;
            if (e.ColumnIndex == colCount.Index && (!int.TryParse(Convert.ToString(e.FormattedValue), out count) || count < 0))
            {
                e.Cancel = true;
                dgvIngredients.Rows[e.RowIndex].ErrorText = "The count must be a whole number.";
            }
        }

        private void dgvIngredients_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgvIngredients.Rows[e.RowIndex].ErrorText = "";
        }
    }
}
