using System;
using System.Windows.Forms;

namespace AppControl
{
    public class DataGridViewUpDownTextColumn : DataGridViewColumn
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
            // Null skips the check. Any other template is tested against
            // DataGridViewUpDownTextCell before it is stored.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewUpDownTextCell.
                if (value != null && !value.GetType().
                       IsAssignableFrom(typeof(DataGridViewUpDownTextCell)))
                {
                    throw new InvalidCastException("Must be a DateTimePickerCell");
                }
                // Reached with null or with a template that passed the type check. The base column
                // keeps it as the pattern for new cells.
                base.CellTemplate = value;
            }
        }
    }
}
