using System;
using System.Windows.Forms;

namespace AppControl
{
    public class DataGridViewValueTextColumn : DataGridViewColumn
    {
        /// <summary>
        /// The base Cell associated with this Column
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null skips the check. Any other template is tested against DataGridViewValueTextCell
            // before it is stored.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewValueTextCell.
                if (value != null && !value.GetType().
                       IsAssignableFrom(typeof(DataGridViewValueTextCell)))
                {
                    throw new InvalidCastException("Must be a DateTimePickerCell");
                }
                base.CellTemplate = value;
            }
        }

    }
}
