namespace AppControl
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the buttons of a MyButtonList in display order; a button's position here decides which
    /// layout cell it is drawn in.
    /// </summary>
    [ListBindable(false)]
    public class ButtonItemCollection : List<ButtonItem>
    {
        private Control _owner;

        public ButtonItemCollection(Control owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returns the zero-based position of the item, or -1 when it is not in the collection.
        /// </summary>
        public int GetIndexOfRange(ButtonItem item)
        {
            var curIndex = IndexOf(item);
            return curIndex;
        }
    }
}
