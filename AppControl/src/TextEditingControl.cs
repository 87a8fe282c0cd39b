/*
 * Lets a DataGridView host a MyValueText as the editor of a cell;
 * DataGridViewValueTextCell.EditType names this type. The grid assigns EditingControlDataGridView
 * and the row index, then reads or writes the value through EditingControlFormattedValue. Any
 * change of Value runs OnValueChanged, which raises the dirty flag and tells the grid the current
 * cell is dirty so it can commit the edit later. The grid must be assigned before Value changes,
 * because OnValueChanged dereferences it.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 设置的编辑框
    /// </summary>
    public class TextEditingControl : MyValueText, IDataGridViewEditingControl
    {
        DataGridView dataGridView;

        private bool valueChanged = false;

        int rowIndex;

        public TextEditingControl()
            :base()
        {
        }

        private void TextEditingControl_ValueChanged(object sender, EventArgs e)
        {
            // Notify the DataGridView that the contents of the cell
            // have changed.
            valueChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

        #region IDataGridViewEditingControl 成员

        public object EditingControlFormattedValue
        {
            get
            {
                return this.Value;
            }
            set
            {
                // The string is parsed as a decimal; null gives 0. Any non-string value throws
                // InvalidCastException.
                this.Value = Convert.ToDecimal((string)value);
            }
        }

        /// <summary>
        /// The context is ignored; parsing, display and commit all get the same value.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        /// <summary>
        /// Returning true for every key leaves Tab, Enter and arrow keys to this control instead of
        /// the grid's navigation.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            return true;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {

           
        }

        /// <summary>
        /// Asks the grid to reposition the editor after each value change.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get { return true; }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView=value;
            }
        }

        /// <summary>
        /// Raised in OnValueChanged; the grid reads it to decide whether to commit and can clear it
        /// afterwards.
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// The base call runs first so ValueChanged subscribers see the new value before the grid
        /// is told the cell is dirty.
        /// </summary>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            this.valueChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
