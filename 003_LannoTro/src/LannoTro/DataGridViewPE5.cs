using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LannoTro
{
    /// <summary>
    /// The grid of the protocol tables. Enter ends the editing of a cell without moving to the
    /// next row, and is remembered in endEditOnPressEnter, so the table can choose the next cell
    /// itself (auto finger).
    /// </summary>
    class DataGridViewPE5 : KryptonDataGridView
    {
        /// <summary>
        /// Set when the last edit was ended with Enter; the table clears it after it moved on.
        /// </summary>
        internal bool endEditOnPressEnter;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && IsCurrentCellInEditMode)
            {
                endEditOnPressEnter = true;
                EndEdit();
                return true;
            }
            // Escape only cancels an edit; outside one it is used up here, so its character does
            // not start an edit that writes it into the cell.
            if ((keyData & Keys.KeyCode) == Keys.Escape && !IsCurrentCellInEditMode)
            {
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// A key the table's KeyDown handler marked handled (Enter starts editing there) is not
        /// processed again by the grid, which would move to the next row first.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.Handled) return true;
            return base.ProcessDataGridViewKey(e);
        }
    }
}
