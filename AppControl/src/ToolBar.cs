/*
 * Holds per-button data (image, text, attached tag, layout rectangle and mouse state) in ToolItem,
 * and keeps the buttons in ToolItemCollection, a list tied to a ToolBar owner that can map an item
 * back to an index by its position.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    public class ToolItem
    {
        /// <summary>
        /// 默认背景图
        /// </summary>
        private Image _image;
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }


        /// <summary>
        /// 保存附近数据
        /// </summary>
        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// 按钮显示文字
        /// </summary>
        private string _text = "toolItem";
        /// <summary>
        /// Matches the field initializer above, so the designer treats "toolItem" as the unchanged
        /// value.
        /// </summary>
        [DefaultValue("toolItem")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// 按钮显示区域
        /// </summary>
        private Rectangle _rectangle = Rectangle.Empty;
        /// <summary>
        /// 按钮显示区域
        /// </summary>
        internal Rectangle Rectangle
        {
            get { return _rectangle; }
            set { _rectangle = value; }
        }

        /// <summary>
        /// 按钮状态
        /// </summary>
        private EMouseState _mouseState = EMouseState.None;
        /// <summary>
        /// 按钮状态
        /// </summary>
        internal EMouseState MouseState
        {
            get { return _mouseState; }
            set { _mouseState = value; }
        }
    }

    [ListBindable(false)]
    public class ToolItemCollection : List<ToolItem>
    {
        /// <summary>
        /// 所有者
        /// </summary>
        private ToolBar _owner;

        public ToolItemCollection(ToolBar owner)
        {
            // The owner is only stored here; nothing in this class reads it.
            _owner = owner;
        }

        /// <summary>
        /// 取出某个范围内的按钮的最大索引
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public int GetIndexOfRange(ToolItem item)
        {
            Point point = item.Rectangle.Location;

            for (int i = 0; i < this.Count; i++)
            {
                // Items are scanned in list order, skipping those whose top is above the item's
                // top or whose right edge is left of its X. Example: two cells in one row at X
                // 0–32 and 33–65, with the item at X 33. Index 0 is skipped because Right 32 < 33,
                // and index 1 is the item, so 1 is returned.
                if (this[i].Rectangle.Top < point.Y)
                    continue;
                if (this[i].Rectangle.Right < point.X)
                    continue;
                // The first item not skipped decides the result. It gives its own index if it is
                // the item, else the index before it, which is -1 at index 0.
                if (item == this[i])
                    return i;
                else
                    return i - 1;
            }
            // Reached when every item was skipped or the list is empty.
            return -1;
        }
    }
}
