using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// ListBindable(false) keeps the designer from offering this list as a data-binding source.
    /// </summary>
    [ListBindable(false)]
    public class HlpItemCollection : List<HlpItem>
    {
        private Control _owner;

        /// <summary>
        /// The owner argument is not stored, so _owner stays null.
        /// </summary>
        public HlpItemCollection(Control owner)
            : base()
        {

        }

        /// <summary>
        /// Marks the item at index as selected (Hot) or not (any other state). An index outside
        /// the list is ignored.
        /// </summary>
        public void SelectChange(int index, ControlState state)
        {
            if (index < 0 || index >= Count)
            {
                return;
            }
            this[index].IsSelect = state == ControlState.Hot;
        }

        /// <summary>
        /// Compares by reference, not by value, and returns -1 when the item is absent.
        /// </summary>
        public int GetIndexOfRange(HlpItem item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] == item)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
