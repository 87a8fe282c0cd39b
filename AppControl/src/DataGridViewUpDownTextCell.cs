using System;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Text-box cell whose edits go through an UpDownTextEditingControl, as EditType declares.
    /// </summary>
    public class DataGridViewUpDownTextCell : DataGridViewTextBoxCell
    {
        private UpDownTextEditingControl ctl;
        private Type defaultValueType;

        /// <summary>
        /// Constructor for the DataGridViewUpDownTextCell
        /// </summary>
        public DataGridViewUpDownTextCell()
        {
        }

        /// <summary>
        /// Sets the value of the cell
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object
            initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base setup runs first, with the row, formatted value and style that the grid
            // passes in.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            
        }


        /// <summary>
        /// Sets the EditingControl as a UpDownTextEditingControl
        /// </summary>
        public UpDownTextEditingControl EditingControl
        {
            get
            {
                return ctl;
            }
        }

        /// <summary>
        /// Get the editing control type
        /// </summary>
        public override Type EditType
        {
            get
            {
                // The grid hosts one control of this type while a cell edits. The type must
                // implement IDataGridViewEditingControl.
                return typeof(UpDownTextEditingControl);
            }
        }

        /// <summary>
        /// Get the value type
        /// </summary>
        public override Type ValueType
        {
            get
            {
                // Use the default type if the Column is unbound. If the Column
                // is bound, get the value type from the Column.
                return OwningColumn == null ? defaultValueType : base.ValueType;
            }
        }

        /// <summary>
        /// Sets the default value
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // While ctl is null this falls back to the base new-row value. Otherwise the
                // control's current Value seeds a new row.
                return ctl == null ? base.DefaultNewRowValue : ctl.Value;
            }
        }
    }
}
