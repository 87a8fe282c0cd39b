/*
 * Builds a drop-down picker from a child text field (BaseText) and a tool-strip drop-down
 * (dropDown) that holds one menu item per string in Items. Clicking the arrow area or pressing F4
 * in the text field toggles the list, and picking an item copies its text into BaseText, stores
 * its index and raises SelectIdChanged when the index changed. OnPaint tiles BorderImage, draws
 * the arrow icon and, when BaseText is hidden as in DropDownList mode, draws Text itself. The
 * list's size comes from ItemHeight, ItemWidth, MaxDropDowItems and ControlHight. Each of their
 * setters rebuilds the list by reassigning Items.
 */
using AppControl.Properties;
using AppHelper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace AppControl{
    public class MyComboBox : UserControl
    {
        #region //属性

        #region //整体外观

        /// <summary>
        /// Created in the constructor before any setter that touches it. Text, ForeColor, ReadOnly,
        /// MaxLength and the other forwarding properties read and write through it, and several of
        /// them fall back to base or null when it is absent.
        /// </summary>
        private MyBaseTextBox BaseText;

        /// <summary>
        /// Tiled over the whole client area in OnPaint; null skips both the tiling and the blue
        /// frame. The setter calls Refresh, so the change is drawn at once.
        /// </summary>
        private Image _borderImage = (Image)Properties.Resources.InputH1;
        /// <summary>文本框背景</summary>
        [Category("附加属性")]
        [Description("文本框背景")]
        public virtual Image BorderImage
        {
            get { return _borderImage; }
            set { _borderImage = value; this.Refresh(); }
        }

        /// <summary>
        /// Kept only in _cursor and applied to the base control in OnMouseMove, so a new value
        /// shows at the next mouse move. OnMouseLeave writes Default here, so after the pointer
        /// first leaves, the Hand set by the constructor is replaced.
        /// </summary>
        private Cursor _cursor;
        /// <summary>鼠标手型</summary>
        public override Cursor Cursor
        {
            get { return _cursor; }
            set { _cursor = value; this.Refresh(); }
        }

        /// <summary>控件的最小尺寸</summary>
        public override Size MinimumSize
        {
            get { return base.MinimumSize; }
            set { base.MinimumSize = value; }
        }

        /// <summary>
        /// Fallback returned by the getter only when none of its live conditions holds.
        /// </summary>
        private EMouseState _mouseState;
        /// <summary>此对象的鼠标状态，不对让修改（值只用于文本框背影）。</summary>
        protected virtual EMouseState MouseState
        {
            // Checks run in a fixed order: a disabled text field wins over everything, focus on
            // this control reads as Hover, focus in the text field as InFocus, and the pointer
            // over the arrow as Hover.
            get
            {
                if (BaseText != null)
                {
                    if (BaseText.Disable)
                        return EMouseState.Disabled;
                    if (_focus)
                        return EMouseState.Hover;
                    if (BaseText.Focused)
                        return EMouseState.InFocus;
                    if (_downbuttonHover)
                        return EMouseState.Hover;
                }
                return _mouseState;
            }
            set
            {
                // Refresh sets MouseState back to MouseLeave, re-entering this setter. The
                // inequality check ends that recursion once the stored value is MouseLeave, which
                // is also the value kept after any set.
                if (value != _mouseState)
                { _mouseState = value; this.Refresh(); }
            }
        }

        /// <summary>
        /// Only returned by the getter before BaseText exists.
        /// </summary>
        private EMouseState _downButtonMouseState;
        /// <summary>下拉按钮的外观状态，不对让修改。</summary>
        protected virtual EMouseState DownButtonMouseState
        {
            get
            {
                // Once BaseText exists the state is derived: Disabled, Pressed while the list is
                // open, otherwise UnPressed. The stored value is bypassed, so the setter's visible
                // effect is the Invalidate on change.
                if (BaseText != null)
                {
                    if (BaseText.Disable)
                        return EMouseState.Disabled;
                    if (dropDown.Visible)
                        return EMouseState.Pressed;
                    return EMouseState.UnPressed;
                }
                return _downButtonMouseState;
            }
            set
            {
                if (value != _downButtonMouseState)
                { _downButtonMouseState = value; this.Invalidate(); }
            }
        }
        #endregion
        #region //WaterText属性

        private Image _downButtonIcon = (Image)Properties.Resources.Spinner_Down_Icon;
        /// <summary>下拉框的图标</summary>
        [Category("附加属性")]
        [Description("下拉框的图标")]
        public Image DownButtonIcon
        {
            get { return _downButtonIcon; }
            set
            {
                _downButtonIcon = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Starts as the same resource as DownButtonIcon, so hovering shows no change until a
        /// different image is set.
        /// </summary>
        private Image _downbuttonHoverIcon = (Image)Properties.Resources.Spinner_Down_Icon;
        /// <summary> 鼠标在下拉框时下拉框的图标</summary>
        [Category("附加属性")]
        [Description("鼠标在下拉框时下拉框的图标")]
        public Image DownButtonHoverIcon
        {
            get { return _downbuttonHoverIcon; }
            set { _downbuttonHoverIcon = value; this.Invalidate(); }
        }

        /// <summary> 鼠标是否在下拉按钮上</summary>
        private bool _downbuttonHover = false;

        /// <summary>
        /// 文本框和下拉按钮组合的矩形区域
        /// </summary>
        protected virtual System.Drawing.Rectangle DownButtonRect
        {
            get
            {
                Rectangle rec;
                // A square inset from the right edge, sized from the height. At the default 178x30
                // it is x = 178 - 30 - 3 = 145, y = 4, 21 by 21; at the minimum height of 25 it is
                // 16 by 16. The arrow drawing and the hit tests in OnClick, OnMouseDown and
                // OnMouseMove all use it.
                rec = new Rectangle(ClientRectangle.X + ClientRectangle.Width - base.Height - 3, 4, base.Height - 9, base.Height - 9);
                return rec;
            }
        }

        /// <summary>
        /// Null until first assigned; the setter turns null into an empty array.
        /// </summary>
        private string[] _items;
        /// <summary> 组合框中的项 </summary>
        [Category("附加属性")]
        [Description("组合框中的项")]
        public string[] Items
        {
            get
            {
                return _items;
            }
            set
            {
                // A designer-serialised null is an empty list.
                if (value == null) value = new string[0];
                _items = value;
                
                // Full height is row height times MaxDropDowItems, using 30 when ItemHeight is not
                // positive. With 8 rows of 30 and 3 items it becomes 240 * 3 / 8 = 90. The scaling
                // only runs when there are fewer items than MaxDropDowItems, which implies it is
                // above zero, so it never divides by zero; an empty list gives 0.
                int height = 30;

                if (_itemHeight <= 0)  height = 30 * MaxDropDowItems;
                else                   height = _itemHeight * MaxDropDowItems;

                if (_items.Length < MaxDropDowItems)
                    height = height * _items.Length / MaxDropDowItems;
                // ControlHight caps the list height when it is set.
                if (_controlHight > 0 && height > _controlHight)
                    height = _controlHight;

                // Width is ItemWidth, 0 by default. OnMouseDown sets the width to the control's
                // width before each open, but F4 shows the list at whatever width is set.
                dropDown.Size = new Size(_itemWidth, height);

                // Old menu items are dropped before new ones are built, so every reassignment of
                // Items rebuilds the whole list.
                dropDown.Items.Clear();

                // Shows the item at the current index only when it is in range; -1 or an index
                // past the end leaves Text unchanged.
                if (value.Length != 0 && _selectedIndex >= 0 && _selectedIndex < value.Length) Text = value[_selectedIndex];

                ToolStripMenuItem[] arr = new ToolStripMenuItem[value.Length];
 
                for (int i = 0; i < value.Length;i++)
                {
                    arr[i] = new ToolStripMenuItem();
                    arr[i].Text = value[i];
                    // item_Click finds the index by the item's position in dropDown.Items, so the
                    // menu order must match the array order.
                    arr[i].Click += new EventHandler(item_Click);
                    // Not auto-sized, so the item height and width below take effect.
                    arr[i].AutoSize = false;
                
                    // A size of 0 or less leaves the menu item's own default height or width.
                    if (_itemHeight > 0)
                    arr[i].Height = _itemHeight;

                    if (_itemWidth > 0)
                    arr[i].Width = _itemWidth;

                    dropDown.Items.Add(arr[i]);
                }
            }
        }

        /// <summary>
        /// -1 means nothing selected. Items, Value, SelectedIndex and item_Click all share this
        /// index.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary> 获取或设定当前选定项的索引</summary>
        [Category("附加属性")]
        [Description("获取或设定当前选定项的索引")]
        public virtual int SelectedIndex
        {
            get
            {
                return this._selectedIndex;
            }
            set
            {
                // Stores the index only, with no range check. Unlike Value it does not change
                // Text, and like Value it does not raise SelectIdChanged.
                this._selectedIndex = value;
            }
        }

        #endregion

        #region //基本属性

        /// <summary>控制能否更改编辑控件中的文本。</summary>
        [Category("附加属性")]
        [Description("控制能否更改编辑控件中的文本。")]
        public virtual bool ReadOnly
        {
            get { return BaseText.ReadOnly; }
            set { BaseText.ReadOnly = value; }
        }

        /// <summary>多行编辑中的文本行，作为字符串值的数组。</summary>
        [Category("附加属性")]
        [Description("多行编辑中的文本行，作为字符串值的数组。")]
        public virtual string[] Lines
        {
            get
            {
                if (BaseText == null)
                    return null;
                return BaseText.Lines;
            }
            set
            {
                if (BaseText != null)
                    BaseText.Lines = value;
            }
        }

        /// <summary> 水印文字</summary>
        [Category("附加属性")]
        [Description("水印文字")]
        public virtual string WaterText
        {
            get
            {
                if (BaseText == null)
                    return null;
                return BaseText.WaterText;
            }
            set
            {
                if (BaseText != null)
                    BaseText.WaterText = value;
            }
        }

        /// <summary> 水印颜色</summary>
        [Category("附加属性")]
        [Description("水印颜色")]
        public virtual Color WaterColor
        {
            get { return BaseText.WaterColor; }
            set
            {
                if (BaseText != null)
                    BaseText.WaterColor = value;
            }
        }

        /// <summary>指定可以在编辑控件中输入的最大字符数。</summary>
        [Category("附加属性")]
        [Description("指定可以在编辑控件中输入的最大字符数。")]
        public virtual int MaxLength
        {
            get { return BaseText.MaxLength; }
            set { BaseText.MaxLength = value; }
        }

        /// <summary>
        /// Zero or less means rows of 30 in the height calculation and the menu item's own height.
        /// </summary>
        private int _itemHeight;
        /// <summary> 下拉列表高度</summary>
        [Category("附加属性")]
        [Description("下拉列表高度")]
        [DefaultValue(0)]
        public int ItemHeight
        {
            get { return _itemHeight; }
            set
            {
                _itemHeight = value;
                
                // Reassigning Items to itself reruns its setter, which recomputes the drop-down
                // size and rebuilds the menu items with the new value. With no items, nothing is
                // recomputed until Items is next set.
                if (Items!=null && Items.Length > 0)
                {
                    Items = Items;
                }
            }
        }

        private int _itemWidth;
        /// <summary> 下拉列表宽度</summary>
        [Category("附加属性")]
        [Description("下拉列表宽度")]
        [DefaultValue(0)]
        public int ItemWidth
        { 
            get { return _itemWidth; }
            set
            {
                _itemWidth = value;
                // Rebuilds through the Items setter in the same way as ItemHeight.
                if (Items != null && Items.Length > 0)
                {
                    Items = Items;
                }
            }
        }

        /// <summary>
        /// Set to 8 by the constructor, matching the DefaultValue attribute. It scales the list
        /// height only when there are fewer items than this.
        /// </summary>
        private int _maxDropDowItems;
        /// <summary> 下拉列表个数</summary>
        [Category("附加属性")]
        [Description("下拉列表个数")]
        [DefaultValue(8)]
        public int MaxDropDowItems
        { 
            get { return _maxDropDowItems; }
            set
            {
                _maxDropDowItems = value;

                // Rebuilds through the Items setter; with no items, nothing is recomputed until
                // Items is next set.
                if (Items != null && Items.Length > 0)
                {
                    Items = Items;
                }
            }
        }

        private ComboBoxStyle _dropDownStyle;
        /// <summary> 控制组合框的功能</summary>
        [Category("附加属性")]
        [Description("控制组合框的功能")]
        public ComboBoxStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set
            {
                _dropDownStyle = value;

                switch (value)
                {
                    case ComboBoxStyle.DropDown:
                        // In DropDown mode the text field is shown and enabled and the user can
                        // type into it.
                        BaseText.Enabled = true;
                        BaseText.Visible = true;
                        break;
                    case ComboBoxStyle.DropDownList:
                        // In DropDownList mode the text field is hidden and disabled, so the text
                        // can only be set by picking an item or from code; OnPaint draws it.
                        BaseText.Enabled = false;
                        BaseText.Visible = false;
                        break;
                    // Simple leaves the text field's visibility and enabled state as they were.
                    case ComboBoxStyle.Simple:
                        break;
                }

            }
        }

        #endregion

        #region //基本属性

        private int _controlHight;
        /// <summary>Largest height of the drop-down list in pixels; 0 = no limit.</summary>
        [Category("附加属性")]
        [DefaultValue(0)]
        public int ControlHight
        {
            get { return _controlHight; }
            set
            {
                _controlHight = value;
                // Rebuilds through the Items setter so the cap applies to the current list.
                if (Items != null && Items.Length > 0)
                    Items = Items;
            }
        }

        private int _leftEdge = 4;
        /// <summary>Space left of the drawn text.</summary>
        [Category("附加属性")]
        [DefaultValue(4)]
        public int LeftEdge
        {
            get { return _leftEdge; }
            set { _leftEdge = value; Invalidate(); }
        }

        private int _rightEdge;
        /// <summary>Space right of the drawn text; 0 = up to the arrow.</summary>
        [Category("附加属性")]
        [DefaultValue(0)]
        public int RightEdge
        {
            get { return _rightEdge; }
            set { _rightEdge = value; Invalidate(); }
        }

        /// <summary>
        /// When null, OnPaint builds a centred, no-wrap, ellipsis-trimmed format on each paint.
        /// </summary>
        private StringFormat _textAlian;
        /// <summary>Alignment of the drawn text; null = left, vertically centred.</summary>
        [Browsable(false)]
        public StringFormat TextAlian
        {
            get { return _textAlian; }
            set { _textAlian = value; Invalidate(); }
        }

        /// <summary>Same as Text.</summary>
        [Category("附加属性")]
        public string TextValue
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Index of the selected item; setting it also shows that item's text when it is inside
        /// Items.
        /// </summary>
        [Category("附加属性")]
        [DefaultValue(-1)]
        public int Value
        {
            get { return _selectedIndex; }
            set
            {
                // Unlike item_Click it raises no SelectIdChanged, and an out-of-range value is
                // still stored as the index.
                _selectedIndex = value;
                if (_items != null && value >= 0 && value < _items.Length)
                    Text = _items[value];
            }
        }

        /// <summary>获取或设置要在文本框中显示的文本。</summary>
        [Browsable(true)]
        public override string Text
        {
            get
            {
                // Once BaseText exists, the text lives in the child field even in DropDownList
                // mode where the field is hidden. Changes made there reach BaseText_TextChanged
                // through the handler hooked in InitEvents.
                if (BaseText == null)
                    return base.Text;
                return BaseText.Text;
            }
            set
            {
                if (BaseText != null)
                    BaseText.Text = value;
                else
                    base.Text = value;
            }
        }
        
        #endregion
        #endregion
        #region //构造
        /// <summary>
        /// The order of steps matters. The drop-down exists before anything reads dropDown.Visible,
        /// and BaseText exists before DropDownStyle, whose setter dereferences it. DropDownList
        /// then leaves the field hidden, so OnPaint draws the text.
        /// </summary>
        public MyComboBox()
        {
            //菜单
            dropDown = new MyToolStripDropDown();
            // With AutoClose off, the list stays open when focus moves away. Here it closes only
            // on an item click, another arrow click or F4.
            dropDown.AutoClose = false;
            dropDown.DropShadowEnabled = true;
            dropDown.Size = new Size(300, 250);

            //输入控件
            BaseText = new MyBaseTextBox(this);
            // The text field starts hidden; DropDownStyle shows it for DropDown, otherwise
            // OnPaint draws the text.
            BaseText.Visible = false;
            //集合
            this.Controls.Add(BaseText);
           
            // Shown once and then hidden at once, so the list starts closed and
            // DownButtonMouseState reads UnPressed.
            dropDown.Show();
            dropDown.Visible = false;

            Cursor = System.Windows.Forms.Cursors.Hand;

            DoubleBuffered = true;

            this.MaxDropDowItems = 8;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            InitEvents();  //初始化事件

            // Sets the default 178x30 size, which goes through OnSizeChanged and positions the
            // text field.
            InitializeComponent(); //初始化控件
            
            // These setters end in Refresh or Invalidate; once BaseText exists, the getters derive
            // the states and do not return these values.
            MouseState = EMouseState.MouseLeave;
            DownButtonMouseState = EMouseState.MouseLeave;
        }
        #endregion


        #region //初始化
        
        /// <summary> 初始化拥有事件</summary>
        private void InitEvents()
        {
            // Of these handlers, KeyUp (F4 toggle), MouseMove, MouseLeave and TextChanged carry
            // behaviour.
            BaseText.LostFocus += new System.EventHandler(this.BaseText_LostFocus);
            BaseText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BaseText_MouseMove);
            BaseText.GotFocus += new System.EventHandler(this.BaseText_GotFocus);
            BaseText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseText_KeyDown);
            BaseText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BaseText_KeyPress);
            BaseText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BaseText_KeyUp);
            BaseText.MouseLeave += new System.EventHandler(this.BaseText_MouseLeave);
            BaseText.Click += new System.EventHandler(this.BaseText_Click);

            BaseText.TextChanged += new EventHandler(this.BaseText_TextChanged);
        }


        /// <summary> 控件初始化 </summary>
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.Color.Transparent;

            base.ForeColor = System.Drawing.Color.Black;
            base.Name = "FensaliaICombox";
            base.Size = new System.Drawing.Size(178, 30);
            this.ResumeLayout(false);
        }

        #endregion

        #region //事件

        /// <summary> 是否已经失去焦点</summary>
        private bool _lostfocus = true;
        //下拉选项框
        private MyToolStripDropDown dropDown;

        #region //MyTextChenged
        //文本改变
        /// <summary> 文本改变时触发 </summary>
        [Category("附加属性")]
        [Description("文本改变时触发")]
        public event System.EventHandler MyTextChanged;
        #endregion

        #region //SelectIdChanged
        //下拉项改变
        /// <summary>选项改变时触发</summary>
        [Category("附加属性")]
        [Description("选项改变时触发")]
        public event System.EventHandler SelectIdChanged;

        /// <summary>下拉项单击</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Click(object sender, EventArgs e)
        {
            // Only ToolStripItem senders are handled; anything else is ignored.
            ToolStripItem item = sender as ToolStripItem;
            if (item == null)
                return;

            // Text is set and the list hidden before the index is compared. Picking the
            // already-selected item refreshes the text but raises no SelectIdChanged. Picking a
            // different item stores the new index first, so handlers read it.
            int index = dropDown.Items.IndexOf(item);
            Text = item.Text;
            dropDown.Hide();

            if (index != _selectedIndex)
            {
                _selectedIndex = index;
                if (SelectIdChanged != null)
                    SelectIdChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region //IconClick

        public event System.EventHandler IconClick;
        /// <summary>
        /// Handlers receive null rather than EventArgs.Empty as event data.
        /// </summary>
        private void OnIconClick()
        {
            if (IconClick != null)
                IconClick(this, null);
        }

        /// <summary>单击事件</summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Click carries no coordinates, so the current screen cursor position is converted to
            // client coordinates. A click on the arrow raises IconClick before the normal Click,
            // in addition to the toggle done in OnMouseDown.
            if (DownButtonRect.Contains(PointToClient(Control.MousePosition)))
                OnIconClick();
            base.OnClick(e);
        }
        #endregion

        #endregion
        
        #region 按提示符属性

        /// <summary>此组件的前景色，用于显示文本。</summary>
        [Category("附加属性")]
        [Description("此组件的前景色，用于显示文本。")]
        public virtual Color ForeColor
        {
            // Declared with the same name as Control.ForeColor, so code in this class that says
            // ForeColor, such as OnPaint, reads BaseText's colour. InitializeComponent's
            // base.ForeColor sets the control's own colour instead.
            get { return BaseText.ForeColor; }
            set { BaseText.ForeColor = value; }
        }

        /// <summary>指示应该如何对齐编辑控件的文本。</summary>
        [Category("附加属性")]
        [Description("指示应该如何对齐编辑控件的文本。")]
        public virtual HorizontalAlignment TextAlign
        {
            // Maps to the text field's SelectionAlignment.
            get { return BaseText.SelectionAlignment; }
            set { BaseText.SelectionAlignment = value; }
        }

        /// <summary>此组件的背景色。</summary>
        [Category("附加属性")]
        [Description("此组件的前景色，用于显示文本。")]
        public virtual Color BackColor
        {
            // Same name as Control.BackColor and returns the base value; OnPaint's clear reads it.
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary> 输入的数据类型</summary>
        [Category("附加属性")]
        [Description("输入的数据类型")]
        public MyBaseTextBox.Inputtype InputTypeSet
        {
            get { return BaseText.onInputtype; }
            set { if (BaseText != null)BaseText.onInputtype = value; }
        }

        #endregion


        #region 可覆盖方法

        /// <summary>
        /// Set in OnGotFocus and cleared in OnLostFocus; MouseState reports Hover while it is true.
        /// </summary>
        private bool _focus;

        /// <summary>文本框和下拉按钮组合的矩形区域</summary>
        protected virtual void PositionTextBox()
        {
            // With the list closed at 178x30, the field gets y = 0 + 15 - 5 = 10, height 15 + 5 =
            // 20 and width 178 - 30 - 2 = 146, which stops short of the arrow. With the list open,
            // it sits at the top with height 15. Only OnSizeChanged calls this.
            if(dropDown.Visible)
            BaseText.SetBounds(ClientRectangle.X, 0,
                                ClientRectangle.Width - ClientRectangle.Height - 2,
                                15);
            else
            BaseText.SetBounds(ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height / 2 - 5,
                            ClientRectangle.Width - ClientRectangle.Height - 2,
                            ClientRectangle.Height/2 +5);
        }
        #endregion

        #region//方法

        /// <summary>下拉框按钮画三角形</summary>
        /// <param name="g"></param>
        /// <param name="rec"></param>
        /// <param name="state"></param>
        private void drawSjx(Graphics g,Rectangle rec, EMouseState state)
        {
            // Uses the hover icon while the pointer is over the arrow and one is set, otherwise
            // the normal icon. A null icon draws nothing.
            Image icon = DownButtonIcon;
            if (_downbuttonHover && DownButtonHoverIcon != null)
                icon = DownButtonHoverIcon;

            if (icon != null)
            g.DrawImage(icon, rec);
        }
        #endregion


        #region BaseText的事件

        #region 鼠标离开事件

        /// <summary>基本文本的鼠标离开事件</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BaseText_MouseLeave(object sender, EventArgs e)
        {
            // Writes the field directly rather than through the setter, then repaints.
            _mouseState = EMouseState.MouseLeave;
            this.Refresh();
        }

        #endregion

        #region 鼠标移动与离开事件
        /// <summary>基本文本的鼠标移动事件</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BaseText_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The Pressed check uses the hover flag left by the previous move, before this move
            // updates it.
            if (e.Button == MouseButtons.Left && _downbuttonHover)
                DownButtonMouseState = EMouseState.Pressed;

            if (DownButtonRect.Contains(e.X, e.Y))
            {
                _downbuttonHover = true;
            }
            else
            {
                _downbuttonHover = false;
            }
        }
        #endregion

        #region 键盘弹出事件

        /// <summary>显示或隐藏下拉列表。</summary>
        private void BaseText_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F4 toggles the list and shows it just below the control, but unlike OnMouseDown it
            // does not resize its width.
            if (e.KeyCode == Keys.F4)
            {
                if (dropDown.Visible)
                {
                    dropDown.Hide();
                }
                else
                {
                    dropDown.Show(this, 0, this.Height);
                }
            }
        }
        /// <summary>按键按下并产生字符时的事件</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }
        /// <summary>按键按下事件</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>基本文本单击事件</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BaseText_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region 文本改变
        /// <summary>基本文本改变</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseText_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Raised with null event data. The Invalidate keeps the text drawn by OnPaint in step
            // when the field is hidden.
            if (MyTextChanged != null)
                MyTextChanged(this, null); //触发文本改变事件
            Invalidate();
        }

        #endregion

        #region 基本文本获取焦点和失去焦点
        /// <summary>基本文本获取焦点</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseText_GotFocus(Object sender, EventArgs e)
        {
        }

        /// <summary>基本文本失去焦点</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseText_LostFocus(object sender, EventArgs e)
        {
        }

        #endregion
        #endregion


        #region 大小改变
        /// <summary>大小改变</summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Setting Height or Width here raises OnSizeChanged again, nested, and that call
            // passes the check. For example, a height of 20 becomes 25 before the field is
            // positioned.
            if (this.Height<25)
                this.Height = 25;
            if (this.Width<40)
                this.Width = 40;
            base.OnSizeChanged(e);
            PositionTextBox();
        }
        #endregion

        #region Mydraw属性

        #region 获取焦点和失去焦点

        /// <summary>获取焦点事件</summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(System.EventArgs e)
        {
            // MouseState reads _focus and reports Hover while this control has focus.
            _focus = true;
            _lostfocus = false;

            base.OnGotFocus(e);
        }

        /// <summary>失去焦点事件</summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(System.EventArgs e)
        {
            // Resets the stored states directly, without a repaint here.
            _focus = false;
            _mouseState = EMouseState.MouseLeave;
            _downButtonMouseState = EMouseState.MouseLeave;
            base.OnLostFocus(e);
        }

        #endregion

        #region public override void Refresh()
        /// <summary>重画此控件</summary>
        public override void Refresh()
        {
            // Forces MouseState to MouseLeave before painting. When that changes the stored value,
            // the setter calls Refresh again, so one call can repaint twice.
            MouseState = EMouseState.MouseLeave;
            base.Refresh();
        }
        #endregion

        #endregion

        #region Onpaint
        /// <summary>绘控件</summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is cleared first because double buffering is on, so no earlier
            // frame can show through; a transparent BackColor clears to the parent's colour.
            e.Graphics.Clear(this.BackColor.A == 0 && this.Parent != null ? this.Parent.BackColor : this.BackColor);
            // Runs after the clear so base painting and Paint handlers draw on the cleared
            // surface.
            base.OnPaint(e);

            #region //画图 this.BackgroundImage
            if (BorderImage != null)
            {
                // Tiled rather than stretched, so an image smaller than the control repeats across
                // it.
                using (TextureBrush Bitmapbrush = new TextureBrush(BorderImage, WrapMode.Tile))//叠状
                {
                    e.Graphics.FillRectangle(Bitmapbrush, ClientRectangle);
                }

                using (Pen pen = new Pen(Color.CornflowerBlue))
                {
                    // The frame is drawn only together with a border image.
                    e.Graphics.DrawRectangle(pen, 0, 0, Width, Height);
                }
            }
            #endregion

            #region 画图 BorderImage
            // Drawn after the background so the arrow lies on top.
            Rectangle rects = DownButtonRect;

            rects.Inflate(0, 0);
            drawSjx(e.Graphics, rects, DownButtonMouseState);
            #endregion

            // Without the text field the text is drawn here, between LeftEdge and the arrow (or
            // RightEdge when that is set).
            if (!BaseText.Visible)
            {
                // At the default width the arrow starts at 145, so the text spans from 4 to 143, a
                // width of 139. With RightEdge 20 it spans to 158 instead. Math.Max keeps the
                // width at 0 when the edges overlap.
                int right = _rightEdge > 0 ? Width - _rightEdge : rects.Left - 2;
                RectangleF textRect = new RectangleF(_leftEdge, 0, Math.Max(0, right - _leftEdge), Height);
                StringFormat format = _textAlian ?? new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                // Enabled here is this control's own state, not BaseText.Disable; a disabled
                // control draws in GrayText.
                using (SolidBrush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                {
                    e.Graphics.DrawString(Text, Font, brush, textRect, format);
                }
            }

        }
        #endregion


        #region 鼠标事件

        #region 鼠标移动事件
        /// <summary>鼠标移动事件</summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Applies the stored cursor, since the Cursor override never passes it to the base
            // control.
            base.Cursor = this.Cursor;

            // Over the arrow it reads as Hover. Outside it, holding the left button reads as
            // Pressed, otherwise MouseLeave.
            if (DownButtonRect.Contains(e.X, e.Y))
            {
                _downbuttonHover = true;
                DownButtonMouseState = EMouseState.Hover;
            }
            else
            {
                _downbuttonHover = false;
                if (e.Button == MouseButtons.Left)
                    DownButtonMouseState = EMouseState.Pressed;
                else
                    DownButtonMouseState = EMouseState.MouseLeave;
            }
        }
        #endregion

        #region 鼠标按下事件

        /// <summary>鼠标按下</summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            
            // A press on the arrow toggles the list. Each open first sets the list to the
            // control's width and shows it at (0, Height), just below the control.
            if (DownButtonRect.Contains(e.X, e.Y))
            {
                DownButtonMouseState = EMouseState.Pressed;
                #region//显示或隐藏下拉列表。

                if (!dropDown.Visible)
               {
                    dropDown.Width = this.Width;
                    dropDown.Show(this, 0, this.Height);
                }
               else
               {
                    // Closes by clearing Visible rather than calling Hide, which item_Click and F4
                    // use.
                    dropDown.Visible = false;
               }

                return;
                #endregion
            }
        }
        #endregion

        #region 鼠标释放事件
        /// <summary>鼠标释放</summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any release resets the stored arrow state, whether or not the press was on the
            // arrow.
            DownButtonMouseState = EMouseState.MouseLeave;
        }
        #endregion

        #region   鼠标离开事件

        /// <summary>鼠标离开事件</summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Goes through the Cursor override, so Default is stored, a Refresh runs, and the next
            // OnMouseMove applies it.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        #endregion

        #region 文本更改

        #region 字体更改
        /// <summary>字体改变事件</summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            // Only forwards to the base class; OnPaint draws the text with Font at its next run.
            base.OnFontChanged(e);
        }
        #endregion

        #endregion

    }
}
