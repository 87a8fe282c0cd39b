/*
 * Wraps a MyBaseTextBox child in a user control that adds a border image, a hover image and a
 * small clickable icon at the right edge. Most text properties pass straight through to the child,
 * while colours and images are kept in fields here. Mouse and key events from the child are routed
 * back into this control, so its hit tests, IconClick, ValueChanged and key events fire even
 * though the child fills the whole client area. Each text change shows or hides the icon according
 * to whether the text is blank. Showing or hiding the icon goes through Refresh, which lays out
 * the child again and repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AppResource;
using AppHelper;

namespace AppControl
{
    #region 类型 MyTextBox
    /// <summary>
    /// 自动设置TextBox中的字符以匹配输入限制的控件。
    /// </summary>
    public class MyTextBox : UserControl
    {
        #region 字段
        /// <summary>
        /// The only child control; every pass-through property dereferences it, so it must exist
        /// before any property is touched.
        /// </summary>
        private MyBaseTextBox BaseText;
        private Image _borderImage;
        private Image _moveImage;
        private Cursor _cursor;
        /// <summary>
        /// Hover state for the whole control; OnPaint draws MouseMoveImage only while this is
        /// MouseHover.
        /// </summary>
        private EMouseState _mouseState;
        /// <summary>
        /// Whether the cursor is inside DownButtonRect; while it is MouseHover, OnPaint draws a red
        /// frame around the icon.
        /// </summary>
        private EMouseState _downButtonMouseState;
        /// <summary>
        /// Set from BaseText_TextChanged on every edit; when false, DownButtonRect is empty and no
        /// click can hit the icon.
        /// </summary>
        private bool _showDownButton;
        private Image _downButtonIcon;
        private Color _enableBackColor;
        private Color _disableBackColor;
        private Color _foreColor;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化 MyTextBox 类的新实例。
        /// </summary>
        public MyTextBox()
        {
            // InitializeComponent creates BaseText, so it has to run before InitEvents and before
            // the WordWrap setter below, which both use the child.
            InitializeComponent();
            InitEvents();

            // Forwarded to the child, so a new instance wraps words by default whether or not
            // Multiline is later turned on.
            this.WordWrap = true;

            // Besides this handler, OnSizeChanged also calls PositionTextBox before raising
            // SizeChanged, so the child is laid out twice on each resize.
            base.SizeChanged += new System.EventHandler(this.MyTextBox_SizeChanged);
        }
        #endregion

        #region 事件

        #region IconClick
        /// <summary>
        /// Backing delegate for IconClick; it is null while nothing is subscribed.
        /// </summary>
        private EventHandler IconClickEvent;

        /// <summary>
        /// 图片按钮被点击
        /// </summary>
        public event EventHandler IconClick
        {
            // Lock-free subscribe: read the current delegate, build the combined one, and store it
            // only if the field still holds what was read; if another thread changed it in
            // between, CompareExchange returns the new value and the loop retries.
            add
            {
                EventHandler handler2;
                EventHandler iconClickEvent = this.IconClickEvent;
                do
                {
                    handler2 = iconClickEvent;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    iconClickEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.IconClickEvent, handler3, handler2);
                }
                while (iconClickEvent != handler2);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove; removing a handler that
            // was never added leaves the list as it was.
            remove
            {
                EventHandler handler2;
                EventHandler iconClickEvent = this.IconClickEvent;
                do
                {
                    handler2 = iconClickEvent;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    iconClickEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.IconClickEvent, handler3, handler2);
                }
                while (iconClickEvent != handler2);
            }
        }

        /// <summary>
        /// Called from OnMouseDown when the press lands inside DownButtonRect; the sender is this
        /// control, not the child.
        /// </summary>
        private void OnIconClick()
        {
            if (this.IconClickEvent != null)
            {
                this.IconClickEvent(this, EventArgs.Empty);
            }
        }
        #endregion

        #endregion

        #region 公共成员

        /// <summary>
        /// 获取或设置允许输入的字符类型
        /// </summary>
        [Category("附加属性")]
        [Description("输入的数据类型")]
        public MyBaseTextBox.Inputtype InputTypeSet
        {
            get { return BaseText.InputTypeSet; }
            set
            {
                // Skips reassigning the child when the value is unchanged.
                if (value == BaseText.InputTypeSet)
                    return;
                BaseText.InputTypeSet = value;


            }
        }

        /// <summary>
        /// 获取或设置要在编辑控件中输入的最大字符数。
        /// </summary>
        [Description("指定可以在编辑控件中输入的最大字符数。")]
        [Category("附加属性")]
        public virtual int MaxLength
        {
            get { return BaseText.MaxLength; }
            set
            {
                BaseText.MaxLength = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示此编辑控件的文本是否跨越多行。
        /// </summary>
        [Category("附加属性")]
        [Description("控件编辑控件的文本是否能够跨越多行。")]
        public virtual bool Multiline
        {
            get { return BaseText.Multiline; }
            set
            {
                BaseText.Multiline = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示将为单行编辑控件的密码输入显示的字符。
        /// </summary>
        [Description("指示将为单行编辑控件的密码输入显示的字符。")]
        [Category("附加属性")]
        public char IsPasswordChat
        {
            // Pass-through to the child's PasswordChar.
            get { return BaseText.PasswordChar; }
            set { BaseText.PasswordChar = value; }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示是否可更改编辑控件中的文本。
        /// </summary>
        [Description("控制能否更改编辑控件中的文本。")]
        [Category("附加属性")]
        public virtual bool ReadOnly
        {
            get { return BaseText.ReadOnly; }
            set
            {
                BaseText.ReadOnly = value;
            }
        }


        /// <summary>
        /// 获取或设置一个值，该值指示编辑控件中的文本是否以默认的密码字符显示。
        /// </summary>
        [Category("附加属性")]
        [Description("指示编辑控件中的文本是否以默认的密码字符显示。")]
        public virtual bool IsSystemPasswordChar
        {
            get { return BaseText.UseSystemPasswordChar; }
            set { BaseText.UseSystemPasswordChar = value; }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示多行编辑控件是否自动换行。
        /// </summary>
        [Category("附加属性")]
        [Description("指示多行编辑控件是否自动换行。")]
        public virtual bool WordWrap
        {
            get { return BaseText.WordWrap; }
            set { BaseText.WordWrap = value; }
        }

        /// <summary>
        /// 获取或设置组件的前景颜色。
        /// </summary>
        [Category("附加属性")]
        [Description("此组件的前景色，用于显示文本。")]
        public override Color ForeColor
        {
            // Returns the cached field rather than the base control's colour, so until a value is
            // set the getter gives default(Color), which is Color.Empty.
            get { return this._foreColor; }
            set
            {
                this._foreColor = value;
                // The same colour is pushed into both the child's ForeColor and its TextColor.
                BaseText.ForeColor = this._foreColor;
                BaseText.TextColor = this._foreColor;
            }
        }

        /// <summary>
        /// 获取或设置此组件可用时的文本框的背景颜色。
        /// </summary>
        [Category("附加属性")]
        [Description("此组件可用时的文本框的背景色，控件背景颜色。")]
        public virtual Color TextEnableBackColor
        {
            get { return this._enableBackColor; }
            set
            {
                this._enableBackColor = value;

                // Only forwarded; which of the two back colours the child shows is decided inside
                // MyBaseTextBox.
                BaseText.EnableBackColor = this._enableBackColor;
            }
        }

        /// <summary>
        /// 获取或设置此组件不启用时的文本框的背景颜色。
        /// </summary>
        [Category("附加属性")]
        [Description("此组件可用时的文本框的背景色，控件背景颜色。")]
        public virtual Color TextDisableBackColor
        {
            get { return this._disableBackColor; }
            set
            {
                this._disableBackColor = value;

                BaseText.DisableBackColor = this._disableBackColor;
            }
        }

        /// <summary>
        /// 获取或设置多行编辑中的文本行。
        /// </summary>
        [Category("附加属性")]
        [Description("多行编辑中的文本行，作为字符串值的数组。")]
        public virtual string[] Lines
        {
            get { return BaseText.Lines; }
            set
            {
                BaseText.Lines = value;
            }
        }

        /// <summary>
        /// 设置多行编辑控件显示的滚动条。
        /// </summary>
        [Category("附加属性")]
        [Description("指示对于多行编辑控件，将为此控件显示哪些滚动条。")]
        public virtual ScrollBars ScrollBars
        {
            get { return BaseText.ScrollBars; }
            set { BaseText.ScrollBars = value; }
        }

        /// <summary>
        /// 获取或设置应如何对齐编辑控件的文本。
        /// </summary>
        [Category("附加属性")]
        [Description("指示应该如何对齐编辑控件的文本。")]
        public virtual HorizontalAlignment TextAlign
        {
            get { return BaseText.TextAlign; }
            set { BaseText.TextAlign = value; }
        }

        /// <summary>
        /// Setting a new image does not repaint by itself; it shows on the next paint, for example
        /// after the next Refresh.
        /// </summary>
        [Category("附加属性")]
        [Description("文本框背景")]
        public virtual Image BorderImage
        {
            get { return this._borderImage; }
            set
            {
                // Assigning the same image instance again is ignored.
                if (object.ReferenceEquals(this._borderImage, value))
                    return;

                this._borderImage = value;
            }
        }

        [Description("鼠标划过")]
        [Category("附加属性")]
        public virtual Image MouseMoveImage
        {
            get { return this._moveImage; }
            set
            {
                if (object.ReferenceEquals(this._moveImage, value))
                    return;

                this._moveImage = value;
            }
        }

        /// <summary>
        /// Unlike BorderImage, a change here calls Refresh right away, so the icon is laid out and
        /// repainted at once.
        /// </summary>
        [Category("附加属性")]
        [Description("文本框的图标")]
        public virtual Image DownButtonIcon
        {
            get { return this._downButtonIcon; }
            set
            {
                if (object.ReferenceEquals(this._downButtonIcon, value))
                    return;

                this._downButtonIcon = value;
                this.Refresh();
            }
        }

        [Category("附加属性")]
        [Description("文本框是否显示向下按钮")]
        public virtual bool ShowDownButton
        {
            get { return this._showDownButton; }
            // Refreshes on every assignment, even when the value does not change;
            // BaseText_TextChanged sets this on each edit.
            set
            {
                this._showDownButton = value;
                this.Refresh();
            }
        }
        #endregion

        #region 水印相关
        [Description("水印文字")]
        [Category("附加属性")]
        public virtual string WaterText
        {
            get { return BaseText.WaterText; }
            set
            {
                BaseText.WaterText = value;
            }
        }

        [Category("附加属性")]
        [Description("水印颜色")]
        public virtual Color WaterColor
        {
            get { return BaseText.WaterColor; }
            set
            {
                BaseText.WaterColor = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示控件中的编辑控件是否将输入字符更改为大写或小写。
        /// </summary>
        [Category("附加属性")]
        [Description("指示所有字符应保持不变还是应转换为大写或小写。")]
        [DefaultValue(CharacterCasing.Normal)]
        public virtual CharacterCasing CharacterCasing
        {
            get { return BaseText.CharacterCasing; }
            set
            {
                BaseText.CharacterCasing = value;
            }
        }
        #endregion


        #region 重写

        /// <summary>
        /// 获取或设置控件中关联的文本。
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            // Text lives only in the child; this control keeps no copy.
            get { return BaseText.Text; }
            set { BaseText.Text = value; }
        }

        public override Cursor Cursor
        {
            get { return base.Cursor; }
            set
            {
                base.Cursor = value;
            }
        }

        /// <summary>
        /// Applied to both this control and the child, so PositionTextBox cannot shrink the child
        /// below the same minimum.
        /// </summary>
        public override Size MinimumSize
        {
            get { return base.MinimumSize; }
            set
            {
                base.MinimumSize = value;
                BaseText.MinimumSize = value;
            }
        }
        #endregion

        #region 属性相关控制


        protected virtual EMouseState MouseState
        {

            get { return this._mouseState; }
            set
            {
                // Equal values return early. The setter never repaints, so callers call Refresh
                // themselves when the new state has to show.
                if (this._mouseState == value)
                    return;

                this._mouseState = value;
            }
        }

        protected virtual EMouseState DownButtonMouseState
        {
            get { return this._downButtonMouseState; }
            set
            {
                if (this._downButtonMouseState == value)
                    return;
                this._downButtonMouseState = value;
            }
        }

        /// <summary>
        /// Hit and draw area of the icon, in this control's client coordinates. It is a square
        /// anchored to the right edge and centred vertically.
        /// </summary>
        protected virtual Rectangle DownButtonRect
        {
            get
            {
                if (this._showDownButton == false)
                    return new Rectangle(0, 0, 0, 0);

                // With offX at 0 the square touches the right edge exactly.
                int offX = 0;      //图标离边的距离
                int size;

                // The side is the control height clamped to 20..30. Height 25, width 200 gives
                // (175, 0, 25, 25). Height 40 gives side 30 at Y = 20 - 15 = 5. Height 10 gives
                // side 20 at Y = 5 - 10 = -5, so the square sticks out above the control.
                if (base.Height > 30)
                {
                    size = 30;
                }
                else if (base.Height < 20)
                {
                    size = 20;
                }
                else
                {
                    size = base.Height;
                }

                return new Rectangle(base.Width - size - offX, base.Height / 2 - size / 2, size, size);
            }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// Wires the child's events to this control. The mouse handlers feed the icon hover and
        /// click logic, the key handlers re-raise keys on this control, and TextChanged drives
        /// ValueChanged and ShowDownButton.
        /// </summary>
        private void InitEvents()
        {
            this.BaseText.MouseLeave += new EventHandler(this.BaseText_MouseLeave);
            this.BaseText.MouseMove += new MouseEventHandler(this.BaseText_MouseMove);
            // BaseText covers the icon: its mouse down is this control's, or IconClick never fires.
            this.BaseText.MouseDown += (s, e) => this.OnMouseDown(e);
            this.BaseText.KeyUp += new KeyEventHandler(this.BaseText_KeyUp);
            this.BaseText.KeyPress += new KeyPressEventHandler(this.BaseText_KeyPress);
            this.BaseText.KeyDown += new KeyEventHandler(this.BaseText_KeyDown);
            this.BaseText.TextChanged += new System.EventHandler(this.BaseText_TextChanged);
            this.BaseText.Leave += new System.EventHandler(this.BaseText_Leave);
        }

        #endregion

        #region 私有方法、事件响应函数
        /// <summary>
        /// Makes the child fill the whole control from the origin, so the icon area lies on top of
        /// the child's text area.
        /// </summary>
        protected virtual void PositionTextBox()
        {
            BaseText.Size = this.Size;
            BaseText.Location = new Point(0, 0);
            BaseText.Height = this.Height;
        }
        private void InitializeComponent()
        {
            this.BaseText = new MyBaseTextBox();
            // 
            // BaseText
            // 
            this.BaseText.Location = new Point(0, 0);
            this.BaseText.Name = "BaseText";
            this.Controls.Add(this.BaseText);
            // 
            // MyTextBox
            // 
            this.Name = "MyTextBox";
        }

        /// <summary>
        /// Handler for this control's own SizeChanged event, subscribed in the constructor.
        /// </summary>
        private void MyTextBox_SizeChanged(object sender, EventArgs e)
        {
            PositionTextBox();
        }

        #region BaseText相关
        /// <summary>
        /// The cursor leaving the child clears both hover states and repaints, which removes the
        /// red icon frame.
        /// </summary>
        protected void BaseText_MouseLeave(object sender, EventArgs e)
        {
            this.MouseState = EMouseState.MouseLeave;
            this.DownButtonMouseState = EMouseState.MouseLeave;

            this.Refresh();
        }

        /// <summary>
        /// Uses the screen cursor position converted to this control's coordinates rather than
        /// e.Location, which is relative to the child. The same test then works for events from the
        /// child and from this control. No repaint happens here.
        /// </summary>
        protected void BaseText_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.DownButtonRect.Contains(this.PointToClient(Control.MousePosition)) == true)
            {
                this.DownButtonMouseState = EMouseState.MouseHover;
            }
            else
            {
                this.DownButtonMouseState = EMouseState.MouseLeave;
            }
        }

        private void BaseText_KeyUp(object sender, KeyEventArgs e)
        {
            // Calling the base OnKeyUp raises this control's KeyUp, with this control as sender,
            // for keys typed into the child.
            base.OnKeyUp(e);
        }

        private void BaseText_KeyPress(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        private void BaseText_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        #endregion

        #region ValueChanged相关
        /// <summary>
        /// Backing delegate for ValueChanged; it uses the same compare-and-swap add and remove
        /// pattern as IconClick.
        /// </summary>
        private EventHandler TextValueChanged;

        /// <summary>
        /// 文本改变时触发
        /// </summary>
        [Description("文本改变时触发")]
        [Category("附加属性")]
        public event EventHandler ValueChanged
        {
            add
            {
                EventHandler handler2;
                EventHandler textValueChanged = this.TextValueChanged;
                do
                {
                    handler2 = textValueChanged;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    textValueChanged = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.TextValueChanged, handler3, handler2);
                }
                while (textValueChanged != handler2);
            }
            remove
            {
                EventHandler handler2;
                EventHandler textValueChanged = this.TextValueChanged;
                do
                {
                    handler2 = textValueChanged;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    textValueChanged = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.TextValueChanged, handler3, handler2);
                }
                while (textValueChanged != handler2);
            }
        }


        /// <summary>
        /// Raises ValueChanged first, then updates the icon. Because the ShowDownButton setter
        /// calls Refresh, every edit also lays out the child again and repaints.
        /// </summary>
        private void BaseText_TextChanged(object sender, EventArgs e)
        {
            if (this.TextValueChanged != null)
            {
                this.TextValueChanged(this, EventArgs.Empty);
            }
            // Whitespace-only text counts as empty: "   " hides the icon and " a" shows it.
            if (string.IsNullOrEmpty(BaseText.Text.Trim()) == true)
            {
                ShowDownButton = false;
            }
            else
            {
                ShowDownButton = true;
            }
        }
        #endregion

        #region 绘制相关
        /// <summary>
        /// The child is positioned before the base call raises SizeChanged, so subscribers already
        /// see the child at its new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            PositionTextBox();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Layers are drawn in order: border image, then hover image, then icon, then hover frame,
        /// so each later layer sits on top. Every image is stretched from its full size to the
        /// target rectangle.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            ///绘制边框
            if (this._borderImage != null)
            {
                ///参数：图片，要在其中绘制图像的矩形，要绘制的图像部分，Graphics.DrawImage 拉伸或收缩图像来填充 destRect 参数指定的区域。
                e.Graphics.DrawImage(this._borderImage, this.ClientRectangle, new Rectangle(0, 0, this._borderImage.Width, this._borderImage.Height), GraphicsUnit.Pixel);
            }

            ///绘制鼠标经过效果
            if (this._mouseState == EMouseState.MouseHover
                && this._moveImage != null)
            {
                ///绘制图像的相关资料 参数：所绘制的图像 要在矩形绘制图像 要绘制到的图像的像素层
                e.Graphics.DrawImage(this._moveImage, this.ClientRectangle, new Rectangle(0, 0, this._moveImage.Width, this._moveImage.Height), GraphicsUnit.Pixel);
            }


            #region ---绘制图标

            ///将要删除的矩形区域
            Rectangle deleteRect = this.DownButtonRect;

            // Insets the icon by 5 px on each side. A 25x25 square at (175, 0) becomes (180, 5,
            // 15, 15). When ShowDownButton is false the rectangle is empty and is left as it is.
            if (deleteRect.Width > 5
                && deleteRect.Width > 5)
            {
                deleteRect.X += 5;
                deleteRect.Y += 5;
                deleteRect.Width -= 10;
                deleteRect.Height -= 10;
            }

            // With ShowDownButton false the icon is drawn into a zero-size rectangle, so nothing
            // shows even if DownButtonIcon is set.
            if (this._downButtonIcon != null)
            {
                e.Graphics.DrawImage(this._downButtonIcon, deleteRect, new Rectangle(0, 0, this._downButtonIcon.Width, this._downButtonIcon.Height), GraphicsUnit.Pixel);
            }

            ///画鼠标划过图标效果
            if (this._downButtonMouseState == EMouseState.MouseHover)
            {
                // A 1-pixel red outline around the inset icon rectangle, drawn only while
                // DownButtonMouseState is MouseHover.
                e.Graphics.DrawRectangle(new Pen(Brushes.Red), deleteRect);
            }
            #endregion
        }
        #endregion

        #region 鼠标事件controlRowEdit
        /// <summary>
        /// Same hit test as BaseText_MouseMove, for the cursor moving over parts of this control
        /// not covered by the child.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.DownButtonRect.Contains(this.PointToClient(Control.MousePosition)) == true)
            {
                this.DownButtonMouseState = EMouseState.MouseHover;
            }
            else
            {
                this.DownButtonMouseState = EMouseState.MouseLeave;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A press is treated as an icon click if the current cursor position falls inside
        /// DownButtonRect, whatever button was pressed. Presses on the child also arrive here
        /// through the lambda in InitEvents.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.DownButtonRect.Contains(this.PointToClient(Control.MousePosition)) == true)
            {
                this.OnIconClick();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Runs the base handler first, then clears both hover states and repaints so no hover
        /// image or frame stays on screen.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MouseState = EMouseState.MouseLeave;
            this.DownButtonMouseState = EMouseState.MouseLeave;
            this.Refresh();
        }
        #endregion

        #region 大小改变
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Before repainting, re-runs the size handling so the child is laid out again; this is
        /// skipped while BaseText is still null. OnSizeChanged also raises SizeChanged, so size
        /// subscribers run on every Refresh.
        /// </summary>
        public override void Refresh()
        {
            if (this.BaseText != null)
            {
                OnSizeChanged(new EventArgs());
            }
            base.Refresh();
        }

        /// <summary>
        /// When focus leaves the child, the control is laid out again and repainted.
        /// </summary>
        private void BaseText_Leave(object sender, EventArgs e)
        {
            Refresh();
        }
        #endregion

        #endregion
    }
    #endregion
}
