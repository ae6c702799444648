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

        /// <summary>
        /// True while the grid sets the current cell, or handles a key before the table's
        /// KeyPress handler has seen it.
        /// </summary>
        private bool edycjaSiatki;

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            bool poprzednio = edycjaSiatki;
            edycjaSiatki = true;
            try
            {
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }
            finally
            {
                edycjaSiatki = poprzednio;
            }
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            edycjaSiatki = true;
            try
            {
                return base.ProcessKeyEventArgs(ref m);
            }
            finally
            {
                edycjaSiatki = false;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            edycjaSiatki = false;
            base.OnKeyPress(e);
        }

        /// <summary>
        /// With EditProgrammatically only the table starts an edit. Mono's grid also starts one
        /// on a click into the current cell and on a key; that edit is refused, so a list cell
        /// does not open the grid's own drop-down and the key that opens a picker does not wait
        /// in a hidden editor to be written over the picked value.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (EditMode == DataGridViewEditMode.EditProgrammatically && edycjaSiatki)
            {
                e.Cancel = true;
                return;
            }
            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// A click on a row header selects whole rows, as the table's CellMouseDown handler sets
        /// for a header; Mono raises no CellMouseDown for a row header, so the mode is set here.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (HitTest(e.X, e.Y).Type == DataGridViewHitTestType.RowHeader)
            {
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            base.OnMouseDown(e);
        }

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
