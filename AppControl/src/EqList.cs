/*
 * Draws a list of EqItem buttons, tracks which one is selected, and raises selection and click
 * events. OnPaint walks the items from highest to lowest ShowIndex and picks each item's look from
 * its Enabled flag and whether its Name equals the stored selected name. OnMouseUp hit-tests the
 * items and updates the shared selection fields _selectedItem, _selectedName and _selectedIndex
 * before raising events and repainting. OnMouseMove uses the same hit test to switch the cursor.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using AppHelper;

namespace AppControl
{
    [DefaultEvent("SelectedIndexChanged")]
    [DefaultProperty("Items")]
    public class EqList : System.Windows.Forms.Control
    {
        /// <summary>
        /// 列表中的对象
        /// </summary>
        EqItemCollection _items = null;
        /// <summary>
        /// The collection is created once in the constructor and has no setter, so the designer
        /// serializes its contents rather than replacing the object.
        /// </summary>
        [Description("按钮")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), EditorBrowsable(EditorBrowsableState.Always)]
        public EqItemCollection Items
        {
            get
            {
                return _items;
            }
        }
        Size _itemSize = new Size();

        [Description("Item 的大小")]
        public Size ItemSize
        {
            get
            {
                return _itemSize;
            }
            set
            {
                _itemSize = value;
            }
        }
        Size _imageSize = new Size();
        int _itemSpace = 5;
        [Description("项与项之间的间隔")]
        public int ItemSpace
        {
            get
            {
                return _itemSpace;
            }
            set
            {
                _itemSpace = value;
            }
        }
        /// <summary>
        /// Starts at -1 so that no item counts as selected until a click sets it.
        /// </summary>
        int _selectedIndex = -1;
        RoundStyle _roundStyle = RoundStyle.All;

        [DefaultValue(typeof(RoundStyle), "1")]
        [Description("圆角路径样式"), Category("附加属性")]
        public RoundStyle RoundStyle
        {
            get { return _roundStyle; }
            set
            {
                if (_roundStyle != value)
                {
                    this._roundStyle = value;
                    Invalidate();
                }
            }
        }

        int _radius = 4;
        [Category("附加属性"), DefaultValue(4), Description("圆弧大小")]
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (_radius != value)
                {
                    _radius = value;
                    Invalidate();
                }
            }
        }
        Color _selectColor = Color.Transparent;
        Color _normalColor = Color.Transparent;
        [Category("附加属性"), DefaultValue(typeof(Color)), Description("正常背景颜色")]
        public virtual Color NormalColor
        {
            get { return _normalColor; }
            set
            {
                if (_normalColor != value)
                {
                    _normalColor = value;
                    Invalidate();
                }
            }
        }
        [Category("附加属性"), Description("选中背景颜色"), DefaultValue(typeof(Color))]
        public virtual Color SelectColor
        {
            get { return _selectColor; }
            set
            {
                if (_selectColor != value)
                {
                    _selectColor = value;
                    Invalidate();
                }
            }
        }
        EqItem _selectedItem = null;
        [Description("当前选中的 Item"), Browsable(false)]
        public EqItem SelectedItem
        {
            get
            {
                return _selectedItem;
            }
        }
        /// <summary>
        /// The setter only stores the number; it does not change SelectedItem, SelectedName or the
        /// painted selection.
        /// </summary>
        [Description("选中 Item 的索引"), Browsable(false)]
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; }
        }
        string _selectedName = string.Empty;
        /// <summary>
        /// Painting marks as selected any enabled item whose Name equals this value. Setting it
        /// does not call Invalidate, so the change shows on the next repaint.
        /// </summary>
        [Description("选中 Item 的索引"), Browsable(false)]
        public string SelectedName
        {
            get { return _selectedName; }
            set { _selectedName = value; }
        }
        bool _multiSelect = false;

        [DefaultValue(false), Description("是否允许多选"), Category("附加属性")]
        public bool MutiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }
        bool _itemBoder = false;
        [Category("附加属性"), Description("是否显示边框")]
        public bool ItemBoder
        {
            get { return _itemBoder; }
            set { _itemBoder = value; }
        }
        public System.Drawing.Color BorderColor
        {
            get 
            {
                return _borderColor;
            }
            set 
            {
                _borderColor = value;
            }
        }


        [Description("边框颜色"), Category("附加属性")]
        Color _borderColor = Color.Transparent;

        [Category("附加属性"), Description("列表中的项采用画图片显示")]
        public bool DrawItemImage { get; set; }

        /// <summary>
        /// Static keys into the control's Events list, so the two custom events hold no handler
        /// fields until someone subscribes.
        /// </summary>
        static readonly object EventSelectedIndexChanged = new object();

        public EqList()
        {
            Initialize();
            DrawItemImage = true;
        }

        void Initialize()
        {
            _items = new EqItemCollection();
        }
        /// <summary>
        /// Each item is drawn on a rounded path built from that item's own RoundStyle and Radius.
        /// When DrawItemImage is false, only the clipping step at the end of the loop runs for each
        /// item.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SetGDIHigh();
            GraphicsPath gpath;
            Region preRegion = new Region(ClientRectangle);
            // Items with higher ShowIndex are drawn first; the collection itself is not reordered.
            foreach (EqItem item in _items.OrderByDescending(item => item.ShowIndex))
            {
                ///绘制团标按钮
                gpath = CommonHelper.CreateRoundedRectanglePath(item.ClientRectangle, item.RoundStyle, item.Radius);
                if (item.Name == _selectedName && item.Enabled && DrawItemImage)
                {
                    // The selected background fades vertically from BackSelect to a fixed colour.
                    // It is skipped when BackSelect is Transparent.
                    if (item.BackSelect != Color.Transparent)
                        using (LinearGradientBrush lgbrush = new LinearGradientBrush(item.ClientRectangle, item.BackSelect, Color.FromArgb(100, 40, 40), LinearGradientMode.Vertical))
                            e.Graphics.FillPath(lgbrush, gpath);
                    // The image is placed at the item's corner plus ImagePos and shrunk by the
                    // padding on both sides. For example, Width 60 and PaddingHoriz 5 give a drawn
                    // width of 50.
                    if (item.Image != null)
                        e.Graphics.DrawImage(item.Image, item.Left + item.ImagePos.X, item.Top + item.ImagePos.Y, item.Width - item.PaddingHoriz * 2, item.Height - item.PaddingVert * 2);
                    if (item.BoderSelect != Color.Transparent)
                        e.Graphics.DrawPath(new Pen(item.BoderSelect), gpath);
                }
                else if (item.Enabled && DrawItemImage)
                {
                    // Normal enabled items fade vertically from BackColor to white instead of to
                    // the selected colour.
                    if (item.BackColor != Color.Transparent)
                        using (LinearGradientBrush lgbrush = new LinearGradientBrush(item.ClientRectangle, item.BackColor, Color.White, LinearGradientMode.Vertical))
                        e.Graphics.FillPath(lgbrush, gpath);                        
                    if (item.Image != null)
                        e.Graphics.DrawImage(item.Image, item.Left + item.ImagePos.X, item.Top + item.ImagePos.Y, item.Width - item.PaddingHoriz * 2, item.Height - item.PaddingVert * 2);
                    if (item.Boder != Color.Transparent)
                        e.Graphics.DrawPath(new Pen(item.Boder), gpath);
                }
                else if (!item.Enabled && DrawItemImage)
                {
                    // Disabled items draw only ImageDisabled, with no background or border.
                    if (item.ImageDisabled != null)
                        e.Graphics.DrawImage(item.ImageDisabled, item.Left + item.ImageDisabledPos.X, item.Top + item.ImageDisabledPos.Y, item.Width - item.PaddingHoriz * 2, item.Height - item.PaddingVert * 2);
                }

                // preRegion begins as the whole client area and grows by each item path that falls
                // outside it. If this item's path overlaps it, everything outside the path is
                // painted with the parent's background colour and a further repaint is requested.
                // Otherwise the path is added to preRegion and the clip is reset to the client
                // area.
                Region itemRegion = new Region(gpath);
                itemRegion.Intersect(preRegion);
                if (!itemRegion.IsEmpty(e.Graphics))
                {
                    e.Graphics.SetClip(new Region(gpath), CombineMode.Exclude);
                    e.Graphics.FillRectangle(new SolidBrush(Parent.BackColor), ClientRectangle);
                    Invalidate();
                }
                else
                {
                    preRegion.Union(new Region(gpath));
                    e.Graphics.SetClip(ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Size used when the control is created without an explicit size.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(120, 120);
            }
        }

        /// <summary>
        /// Items are checked in collection order and the loop stops at the first enabled item under
        /// the mouse. With an empty collection the cursor is left as it was.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            foreach (EqItem item in this.Items)
            {
                if (item.ClientRectangle.Contains(e.Location) && item.Enabled)
                {
                    this.Cursor = Cursors.Hand;
                    break;
                }
                else
                    this.Cursor = Cursors.Arrow;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        [Category("附加属性")]
        [Description("单击按钮时触发")]
        public event EventHandler ButtonClick;

        /// <summary>
        /// Only the first enabled item in collection order that contains the point counts as hit,
        /// even when items overlap.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            EqItem eqItem = null;
            foreach (EqItem item in this._items)
            {
                if (item.ClientRectangle.Contains(e.Location) && item.Enabled)
                {
                    eqItem = item;
                    break;
                }
            }

            // A hit on a different item makes it the selected item. The name, index and events
            // change only when that item has a non-empty Name. For example, clicking an unnamed
            // item sets _selectedItem but leaves the painted selection on the previously named
            // item.
            if (eqItem != null && eqItem != this.SelectedItem)
            {
                _selectedItem = eqItem;
                if (_selectedItem.Name != string.Empty)
                {
                    _selectedName = _selectedItem.Name;
                    // The index is found by equality search in a copied list. If the same item
                    // appears twice, the first position is used.
                    _selectedIndex = _items.ToList().IndexOf(_selectedItem);
                    OnSelectedItemChanged(new EventArgs());
                }
                Invalidate();
            }
            else if (eqItem != null)
            {
                if (_selectedItem.Name == string.Empty)
                {
                    if(ButtonClick != null)
                        ButtonClick(this, new EventArgs());
                }
            }
            
            base.OnMouseUp(e);
        }
        static readonly object EventSelectedItemChanged = new object();
        /// <summary>
        /// Handlers of SelectedItemChanged run first, then SelectedIndexChanged is raised with the
        /// same arguments. OnMouseUp reaches both through this one call.
        /// </summary>
        public virtual void OnSelectedItemChanged(EventArgs e)
        {
            EventHandler eh = Events[EventSelectedItemChanged] as EventHandler;
            if (eh != null)
                eh(this, e);
            OnSelectedIndexChanged(e);
        }
        public virtual void OnSelectedIndexChanged(EventArgs e)
        {
            EventHandler eh = Events[EventSelectedIndexChanged] as EventHandler;
            if (eh != null)
                eh(this, e);
        }

        public event EventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(EventSelectedIndexChanged, value); }
            remove { Events.RemoveHandler(EventSelectedIndexChanged, value); }
        }
        public event EventHandler SelectedItemChanged
        {
            add { Events.AddHandler(EventSelectedItemChanged, value); }
            remove { Events.RemoveHandler(EventSelectedItemChanged, value); }
        }
        /// <summary>
        /// Repaints the whole control after a resize, so items are redrawn against the new client
        /// area.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            Invalidate();
            base.OnSizeChanged(e);
        }
    }
}
