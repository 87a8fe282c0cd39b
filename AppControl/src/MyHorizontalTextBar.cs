/*
 * A Windows Forms user control that pairs a MyUpDownText number box with a MyTrackBar, draws a
 * caption string beside them, and paints its own tick marks and border. The float field _value
 * holds the current value. Setting Value, scrolling the bar, changing the box, pressing Enter in
 * the box or turning the mouse wheel over the bar each copy the result into the other child.
 * SetControlSize lays the children out on construction and on resize, and OnPaint moves them again
 * on every repaint while the bar is shown. DrawTick then draws the tick marks from MinValue,
 * MaxValue and TickLargeStep. The ValueChanged, UpDowClick, BarMouseUp and BarMouseMove events are
 * kept in private delegate fields and raised from the child handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using AppControl.Properties;
using AppHelper;
using AppResource;

namespace AppControl
{
    /// <summary>
    /// 含有文本的拉动条
    /// </summary>
    public class MyHorizontalTextBar : UserControl, IText
    {
        #region 变量
        /// <summary>
        /// Holds the value as a float, while the trackbar only ever receives its truncation to int.
        /// </summary>
        private float _value;            // TrackBar的值   
        private float _maxValue;
        private float _minValue;
        private TickStyle _tickStyle;
        private int _tickFrequency;
        /// <summary>
        /// Zero means no width was chosen, so SetControlSize keeps the box at its reset width of
        /// 70.
        /// </summary>
        private int _upDownTextWith;
        /// <summary>
        /// Only the mouse-wheel handler reads this step. It starts at 0, so the wheel changes
        /// nothing until a step is set.
        /// </summary>
        private float _smallChange;
        private int _places;
        /// <summary>
        /// The span of value units between major tick marks. DrawTick divides by it, and it
        /// defaults to 100 in the constructor.
        /// </summary>
        private int _tickLargeStep;
        private Color _textColor;
        private TickMode _tickType;
        private int _tickMaxLength;
        private int _trackPadding;
        private Color _tickColor;
        private Font _textFont;
        private bool _readonly;
        private string _controlIndex;
        private int _channelId;
        private string _channelName;
        private int _modAddr;
        private BorderStyle _borderStyle;
        /// <summary>
        /// The x position where the caption starts.
        /// </summary>
        private int x_txtstar = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler _valueChangedHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler _upDowClickHandler;
        private bool _lostfocus = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler _barMouseUpHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler _barMouseMoveHandler;
        private float offsety;
        private System.ComponentModel.IContainer components;
        private MyUpDownText upDowTxt;
        private MyTrackBar tBar;
        #endregion

        public MyHorizontalTextBar()
        {
            // The children must exist before any property below forwards to them, so
            // InitializeComponent runs first and SetControlSize runs last.
            InitializeComponent();
            TickType = TickMode.Precision;
            TextColor = Color.Black;
            _tickType = TickMode.Precision;
            _tickLargeStep = 100;
            _tickStyle = TickStyle.TopLeft;

            TextFont = new Font("Microsoft YaHei", 12, FontStyle.Bold | FontStyle.Italic);
            SetControlSize();
        }

        #region 公共属性
        /// <summary>
        /// 文本
        /// </summary>
        [Category("附加属性")]
        [Description("文本")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Pads the caption with one space on each side, and the getter returns the padded
                // string. OnPaint and MeasureString work on the trimmed text.
                base.Text = " " + value + " ";
            }
        }

        /// <summary>
        /// 刻度样式
        /// </summary>
        [Description("刻度样式")]
        [DefaultValue(MyHorizontalTextBar.TickMode.Precision)]
        [Category("附加属性")]
        public TickMode TickType
        {
            get { return _tickType; }
            set { _tickType = value; Invalidate(); }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        [Category("附加属性")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [Description("文本颜色")]
        public Color TextColor
        {
            get
            {
                return _textColor;
            }
            set
            {
                // There is no Invalidate here, so a new color shows only on the next repaint. The
                // same is true of TextFont.
                _textColor = value;
            }
        }
                
        /// <summary>
        /// 标题字体
        /// </summary>
        [Description("标题字体")]
        [DefaultValue(typeof(Font), "Microsoft YaHei, 12pt, style=Bold, Italic")]
        [Category("附加属性")]
        public Font TextFont
        {
            get
            {
                return _textFont;
            }
            set
            {
                _textFont = value;
            }
        } 

        /// <summary>
        /// 单位
        /// </summary>
        [Category("附加属性")]
        [DefaultValue("")]
        [Description("单位")]
        public string Unit
        {
            get
            {
                // Unit, ReadOnly, Places and MinValueText store nothing here and read and write
                // the number box directly.
                return upDowTxt.Unit;
            }
            set
            {
                upDowTxt.Unit = value;
            }
        }

        /// <summary>
        /// 只读
        /// </summary>
        [Category("附加属性")]
        [Description("只读")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return upDowTxt.ReadOnly;
            }
            set
            {
                upDowTxt.ReadOnly = value;
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [Category("附加属性")]
        [Description("最大值")]
        public float MaxValue
        {
            get {
                return _maxValue;
            }
            set
            {
                // Changing a bound only triggers a repaint of the ticks. The trackbar's own
                // Minimum and Maximum keep the 0 and 100 set in InitializeComponent.
                if (value != _maxValue)
                {
                    _maxValue = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Category("附加属性")]
        [Description("最小值")]
        public float MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                if (value != _minValue)
                {
                    _minValue = value;
                    Invalidate();
                }
            }
        }
        
        /// <summary>
        /// 控件滑块的值
        /// </summary>
        [Description("控件滑块的值")]
        [Category("附加属性")]
        public float Value
        {
            get
            {
                return _value;
            }
            set
            {
                // The value is pushed into both children without clamping to MinValue or MaxValue.
                // The bar gets the truncated int, so 12.7 becomes 12.
                if (value != _value)
                {
                    _value = value;
                    upDowTxt.Value = _value;
                    tBar.Value = (int)_value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 指示在TrackBar哪些位置显示刻度
        /// </summary>
        [Description("指示在TrackBar哪些位置显示刻度")]
        [Category("附加属性")]
        public System.Windows.Forms.TickStyle TickStyle
        {
            get
            {
                return _tickStyle;
            }
            set
            {
                _tickStyle = value;
                Invalidate(); 
            }
        }

        /// <summary>
        /// 指示在TrackBar刻度线间的位置数
        /// </summary>
        [Description("指示在TrackBar刻度线间的位置数")]
        [Category("附加属性")]
        public int TickFrequency
        {
            get
            {
                return _tickFrequency;
            }
            set
            {
                _tickFrequency = value;
                Invalidate();
            }
        }

        /// <summary>
        /// UpDownText的宽度
        /// </summary>
        [Description("UpDownText的宽度")]
        [Category("附加属性")]
        public int UpDownTextWith
        {
            get
            {
                return _upDownTextWith;
            }
            set
            {
                // Relayout runs right away, but SetControlSize only uses this width when the
                // up/down buttons are hidden.
                _upDownTextWith = value;
                SetControlSize();
            }
        }

        /// <summary>
        /// 滑块为响应键盘输入（箭头键）而移动的位置数
        /// </summary>
        [Description("滑块为响应键盘输入（箭头键）而移动的位置数")]
        [Category("附加属性")]
        public float SmallChange
        {
            get
            {
                return _smallChange;
            }
            set
            {
                _smallChange = value;
            }
        }

        /// <summary> 
        /// 获取或设置显示的小数位数
        /// </summary>
        [Description("指定显示的小数位")]
        [DefaultValue(0)]
        [Category("附加属性")]
        public virtual int Places
        {
            get
            {
                return upDowTxt.Places;
            }
            set
            {
                upDowTxt.Places = value;
            }
        }

        /// <summary>
        /// 表示该控件的身份标识
        /// </summary>
        [Description("表示该控件的身份标识")]
        [Category("附加属性")]
        public string ControlIndex
        {
            get
            {
                return _controlIndex;
            }
            set
            {
                _controlIndex = value;
            }
        }

        /// <summary>
        /// 通道序号
        /// </summary>
        [Category("附加属性")]
        [Description("通道序号")]
        public int ChannelId
        {
            get
            {
                return _channelId;
            }
            set
            {
                _channelId = value;
            }
        }

        /// <summary>
        /// 通道名称
        /// </summary>
        [Description("通道名称")]
        [Category("附加属性")]
        public string ChannelName
        {
            get
            {
                return _channelName;
            }
            set
            {
                _channelName = value;
            }
        }

        /// <summary>
        /// 模块地址
        /// </summary>
        [Category("附加属性")]
        [Description("模块地址")]
        public int ModAddr
        {
            get
            {
                return _modAddr;
            }
            set
            {
                _modAddr = value;
            }
        }

        /// <summary>
        /// 控件中的边框样式
        /// </summary>
        [Description("控件中的边框样式")]
        [Category("附加属性")]
        public BorderStyle BorderStyle
        {
            get
            {
                return _borderStyle;
            }
            set
            {
                // Invalidate only queues a paint, so the field is already set by the time OnPaint
                // reads it.
                this.Invalidate();
                _borderStyle = value;
            }

        }

        /// <summary>
        /// Hides the base property and passes straight through to it.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// 控件中的TrackBar
        /// </summary>
        [Description("控件中的TrackBar")]
        [Category("附加属性")]
        public MyTrackBar TkBar
        {
            get
            {
                // Exposes the child itself. Changes made through it do not go through Value or
                // update _value.
                return tBar;
            }
        }    

        /// <summary>
        /// 控件中的MyUpDownText
        /// </summary>
        [Description("控件中的MyUpDownText")]
        [Category("附加属性")]
        public MyUpDownText UpDownText
        {
            get
            {
                return upDowTxt;
            }
        }

        /// <summary>
        /// 是否显示文本的上下微调按钮
        /// </summary>
        [Category("附加属性")]
        [Description("是否显示文本的上下微调按钮")]
        public bool ShowUpDown
        {
            get
            {
                return upDowTxt.ShowUpDown;
            }
            set
            {
                upDowTxt.ShowUpDown = value;
                // Showing or hiding the buttons changes which layout branch SetControlSize takes,
                // so the layout is redone.
                SetControlSize();
            }
        }

        /// <summary>
        /// 显示最小值时用来替换原文本的字符串
        /// </summary>
        [Description("显示最小值时用来替换原文本的字符串")]
        [Category("附加属性")]
        [DefaultValue("")]
        public string MinValueText
        {
            get
            {
                return upDowTxt.MinValueText;
            }
            set
            {
                upDowTxt.MinValueText = value; 
            }
        }

        /// <summary>
         /// 刻度最大格步进值
        /// </summary>
        [Category("附加属性")]
        [DefaultValue(100)]
        [Description("刻度最大格步进值")]
        public int TickLargeStep
        {
            get
            {
                return _tickLargeStep;
            }
            set
            {
                _tickLargeStep = value;

                Invalidate();
            }
        }

        /// <summary>
        /// 指示拉杆控件按钮是否显示图片样式
        /// </summary>
        [Category("附加属性")]
        [Description("指示拉杆控件按钮是否显示图片样式")]
        public bool ButtonImage { get; set; }

        #endregion
        #region 公共方法

        public string GetLableText()
        { return upDowTxt.Text.Trim();}

        public void SetLableText(string NameAndTexts)
        {
            // The argument is passed unchanged to the box, which decides how to use it.
            upDowTxt.SetLableText(NameAndTexts);
            
        }

        #endregion

        #region 控件构成方法
        /// <summary>
        /// 绘制拉动条控件
        /// </summary>
        private void SetControlSize()
        {
            // Every layout pass reapplies the user-paint and double-buffer styles, and
            // ResizeRedraw makes each resize repaint the whole control.
            this.SetStyle(ControlStyles.UserPaint, true);
            // 重绘图形时就不会出现闪烁和抖动的情况 哦，这样就会出现空白的拉动条
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // 绘图表面初始化
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//使用双缓冲区以降低闪烁
            // The built-in ticks are switched off because DrawTick paints its own ticks over this
            // control.
            tBar.TickStyle = TickStyle.None;
            upDowTxt.TextAling = StringAlignment.Center;
            // Each layout first resets the box to 70 wide, showing the value; the checks below
            // then narrow or widen it.
            upDowTxt.Width = 70;
            upDowTxt.Height = this.Height;
            upDowTxt.Value = _value;
            upDowTxt.Location = new Point(0, 0);//都是文本框
            // The else branch is reached only when Height is 0, and then the box falls back to a
            // height of 50.
            if (this.Height != 0)
            {
                upDowTxt.Height = this.Height;
            }
            else if (Height < 50)
            {
                upDowTxt.Height = 50;
            }
            if (!upDowTxt.ShowUpDown)
            {
                if (UpDownTextWith != 0)
                {
                    upDowTxt.Width = UpDownTextWith;

                }
                else if (upDowTxt.Width > 100)
                {
                    upDowTxt.Width = 100;
                }

                // The bar is shown only if at least 100 pixels remain beside the box. At the
                // default size of 219×36 with a 70-wide box, 219 > 170, so the bar is 219 − 8 − 70
                // = 141 wide and sits at x = 78.
                if (this.Width > upDowTxt.Width + 100)
                {
                    tBar.Visible = true;
                    tBar.Width = this.Width - 8 - upDowTxt.Width;
                    tBar.Height = this.Height - 4;
                    tBar.Location = new Point(this.Width - tBar.Width, 0);

                }
                //不显示拉动条
                else
                {
                    // At a width of 150, for example, 150 is not greater than 170, so the bar is
                    // hidden and the box is 146 wide at (1,1).
                    tBar.Visible = false;
                    upDowTxt.Width = this.Width - 4;
                    upDowTxt.Location = new Point(1, 1);//不显示拉动条文本框占整个控件

                }
            }
            //显示上下按钮
            else
            {
                if (this.Width > upDowTxt.Width + 100)
                {
                    tBar.Visible = true;
                    tBar.Width = this.Width - 8 - upDowTxt.Width;
                    tBar.Height = this.Height - 4;
                    // With buttons the bar is inset to (Width − bar width − 2, 3) instead of being
                    // flush right at y 0.
                    tBar.Location = new Point(this.Width - tBar.Width - 2, 3);
                }
                //不显示拉动条
                else
                {
                    tBar.Visible = false;
                    upDowTxt.Width = this.Width - 2;
                    upDowTxt.Location = new Point(1, 1);//不显示拉动条文本框占整个控件

                }
            }
        
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // The layout runs before base.OnSizeChanged raises SizeChanged, so subscribers already
            // see the children in their new places.
            SetControlSize();
            base.OnSizeChanged(e);
        }

        #endregion

        #region 重新处理TrackBar的ValueChanged   相当于得到TrackBar中的值

        /// <summary>
        /// 控件的Value值改变时触发
        /// </summary>
        [Description("控件的Value值改变时触发")]
        [Category("附加属性")]
        public new event EventHandler ValueChanged
        {
            // The handlers are held in a private delegate field; a scroll or a value the user
            // enters in the box invokes it.
            add
            {
                // Subscribers are combined into one multicast delegate. Removing a handler that
                // was never added leaves the list unchanged.
                _valueChangedHandler = (EventHandler)Delegate.Combine(_valueChangedHandler, value);
            }
            remove
            {
                _valueChangedHandler = (EventHandler)Delegate.Remove(_valueChangedHandler, value);
            }
        }
        private void tBar_Scroll(object sender, EventArgs e)
        {
            // The bar only holds integers, so both _value and the box take its whole-number
            // position. ValueChanged then fires with this control as the sender.
            _value = tBar.Value;
            upDowTxt.Value = tBar.Value;
            if (_valueChangedHandler != null)
                _valueChangedHandler(this, e);
        }

        #endregion

        #region 当单击UpDownText时的几个事件监听   向文本框添加几个自定义事件
        /// <summary>
        /// 点击文本框右边的上下按钮时触发
        /// </summary>
        [Description("点击文本框右边的上下按钮时触发")]
        [Category("附加属性")]
        public event EventHandler UpDowClick
        {
            add
            {
                _upDowClickHandler = (EventHandler)Delegate.Combine(_upDowClickHandler, value);
            }
            remove
            {
                _upDowClickHandler = (EventHandler)Delegate.Remove(_upDowClickHandler, value);
            }
        }

        private void upDowTxt_Click(object sender, EventArgs e)
        {
            // The control takes focus before UpDowClick handlers run, and they receive this
            // control as the sender.
            Focus();
            if (_upDowClickHandler != null)
            {
                _upDowClickHandler(this, e);
            }
        }




        /// <summary>
        /// 拉杆控件中的文本框修改时相应的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upDowTxt_ValueChanged(object sender, EventArgs e)
        {
            _value = upDowTxt.Value;
            // Clamps typed values into [MinValue, MaxValue] and writes the clamped value back to
            // the box. With range 0–100, an entry of 130 leaves _value, the box and the bar at 100
            // before ValueChanged fires.
            if (upDowTxt.Value < _minValue)
            {
                _value = _minValue;
                upDowTxt.Value = _minValue;
            }
            else if (upDowTxt.Value > _maxValue)
            {
                _value = _maxValue;
                upDowTxt.Value = _maxValue;
            }
            tBar.Value = (int)_value;
            Invalidate();
            if (_valueChangedHandler != null)
                _valueChangedHandler(this, e);
        }

        private void upDowTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return, so only the Enter key commits the typed value
            // to the bar.
            if (e.KeyChar == 13)
            {
                _value = upDowTxt.Value;
                if (upDowTxt.Value < _minValue)
                {
                    upDowTxt.Value = _minValue;
                }
                else if (upDowTxt.Value > _maxValue)
                {
                    _value = _maxValue;
                    upDowTxt.Value = _maxValue;
                }
                tBar.Value = (int)_value;
                Invalidate();
            }

        }

        private void upDowTxt_LostFocus(object sender, EventArgs e)
        {
            _value = upDowTxt.Value;
            if (upDowTxt.Value < _minValue)
            {
                upDowTxt.Value = _minValue;
            }
            else if (upDowTxt.Value > _maxValue)
            {
                _value = _maxValue;
                upDowTxt.Value = _maxValue;
            }
            tBar.Value = (int)_value;
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            _lostfocus = true;
            Invalidate();

            base.OnLostFocus(e);

        }

        #endregion

        #region 关于TrackBar的几个自定义事件

        /// <summary>
        /// 点击TrackBar上的画片松开鼠标时触发
        /// </summary>
        [Category("附加属性")]
        [Description("点击TrackBar上的画片松开鼠标时触发")]
        public event MouseEventHandler BarMouseUp
        {
            add
            {
                _barMouseUpHandler = (MouseEventHandler)Delegate.Combine(_barMouseUpHandler, value);
            }
            remove
            {
                _barMouseUpHandler = (MouseEventHandler)Delegate.Remove(_barMouseUpHandler, value);
            }
        }
        private void tBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_barMouseUpHandler != null)
            {
                // Unlike UpDowClick, this forwards the trackbar as the sender, not this control.
                // BarMouseMove does the same.
                _barMouseUpHandler(sender, e);
            }

        }

        /// <summary>
        /// 在TrackBar的滑片上滑动鼠标时触发
        /// </summary>
        [Description("在TrackBar的滑片上滑动鼠标时触发")]
        [Category("附加属性")]
        public event MouseEventHandler BarMouseMove
        {
            add
            {
                _barMouseMoveHandler = (MouseEventHandler)Delegate.Combine(_barMouseMoveHandler, value);
            }
            remove
            {
                _barMouseMoveHandler = (MouseEventHandler)Delegate.Remove(_barMouseMoveHandler, value);
            }
        }
        private void tBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_barMouseMoveHandler != null)
            {
                _barMouseMoveHandler(sender, e);
            }
        }

        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;

            // A negative delta, meaning the wheel turned toward the user, raises the value by
            // SmallChange up to MaxValue. A positive delta lowers it down to MinValue. Both
            // children are updated directly, and no ValueChanged handler is invoked.
            if (me.Delta < 0)
            {
                _value += _smallChange;
                if (_value > _maxValue) _value = _maxValue;
                tBar.Value = (int)_value;
                upDowTxt.Value = _value;
            }
            else
            {
                _value -= _smallChange;
                if (_value < _minValue) _value = _minValue;
                tBar.Value = (int)_value;
                upDowTxt.Value = _value;
            }
            Invalidate();
         }
        #endregion

        #region 重绘背景及拉动条

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            //画标题
            SizeF size2 = g.MeasureString(this.Text.Trim(), this.TextFont, this.Size);

            // While the control is disabled, a WhiteSmoke brush replaces the text color.
            Brush brush = new SolidBrush(this.TextColor);

            if (TextFont == null)
            {
                TextFont = this.Font;
            }
            if (!this.Enabled)
            {
                brush = new SolidBrush(Color.WhiteSmoke);
            }
            {
                x_txtstar = this.Width - (int)size2.Width;
                g.DrawString(this.Text.Trim(), this.TextFont, brush, this.Width - (int)size2.Width, (this.Height - (int)size2.Height) / 2);
            }
            {
                x_txtstar = 2;
                g.DrawString(this.Text.Trim(), this.TextFont, brush, 0, (this.Height - (int)size2.Height) / 2);
            }
            // While the bar is visible, each paint moves the children again, overriding the
            // positions SetControlSize set.
            if (this.tBar.Visible == true)
            {
                if (x_txtstar < tBar.Width)
                {
                    tBar.Width = this.Width - 8 - (int)size2.Width;
                    tBar.Location = new Point(x_txtstar, tBar.Location.Y);

                }
                if (!upDowTxt.ShowUpDown)
                {

                    this.tBar.Height = this.Height - 4;
                    upDowTxt.Height = this.Height - 2;
                    upDowTxt.Top = tBar.Location.Y + tBar.Height - upDowTxt.Height - 2;
                    upDowTxt.Left = tBar.Location.X + 1;
                    // The bar ends 2 pixels above the bottom edge. At a height of 36 it is 32 tall
                    // with its top at 36 − 32 − 2 = 2.
                    tBar.Top = this.Height - tBar.Height - 2;

                    // The bar shrinks to make room for the box and the caption. For example, a
                    // width of 219, a box of 70 and a caption 40 wide give a bar 219 − 70 − 40 − 8
                    // = 101 wide with its left at 219 − 101 − 4 = 114.
                    tBar.Width = this.Width - upDowTxt.Width - (int)size2.Width - 8;
                    tBar.Left = this.Width - tBar.Width - 4;
                }
                else
                {
                    this.tBar.Height = this.Height - 4;
                    upDowTxt.Height = this.Height - 2;
                    upDowTxt.Top = tBar.Location.Y + tBar.Height - upDowTxt.Height - 2;
                    upDowTxt.Left = tBar.Location.X + 1;
                    tBar.Top = this.Height - tBar.Height - 2;

                    // With up/down buttons, 18 more pixels are taken from the bar and it moves 12
                    // pixels further left, leaving room for the buttons.
                    tBar.Width = this.Width  - upDowTxt.Width - (int)size2.Width - 26;
                    tBar.Left = this.Width - tBar.Width - 4 - 12;
                }
            }
            switch (this.BorderStyle)
            {
                case BorderStyle.FixedSingle:
                    // The border is drawn around the clip rectangle, so a partial repaint outlines
                    // only the invalidated region.
                    ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
                                             Color.DarkGray, ButtonBorderStyle.Solid);
                    break;
                case BorderStyle.Fixed3D:
                    {
                        Color clr = Color.FromArgb(165, 165, 165);
                        ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
                                              clr, ButtonBorderStyle.Solid);
                        break;
                    }
                case BorderStyle.None:
                    break;
            }

            // Ticks are drawn last so they appear on top of the caption and border.
            DrawTick(g);

        }

        /// <summary>
        /// 判断a是否整除b
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private bool Mod(int a, int b)
        {
            // The quotient counts as whole when it is at least 1 and its fractional part is at
            // most 0.01. Mod(100, 10) gives 10.0, which is true; Mod(150, 100) gives 1.5, which is
            // false; Mod(100, 100000) gives 0.001, which is false too.
            float deci = (float)a / (float)b;
            if (deci >= 1 && deci - (int)deci <= 0.01)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// 用来画出整条拉动条
        /// </summary>
        /// <param name="g"></param>
        private void DrawTick(Graphics g)
        {
            // The pen starts as WhiteSmoke, but every mark sets it to black with width 2 before
            // drawing.
            Pen b = new Pen(Color.WhiteSmoke, 1);
            offsety = 15;
            // Counts whole large steps in the range. This count chooses the highest power of ten
            // tried when searching for the minor tick spacing: 5 for one step, 3 for two to five
            // steps, and 2 for any other count, including zero.
            int maxTick = (int)((_maxValue - _minValue) / _tickLargeStep);
            int tickFreguency = (int)tBar.Width / _tickLargeStep;
            int min;
            if (maxTick > 0 && maxTick <= 1)
            {
                min = 5;
            }
            else if (maxTick > 1 && maxTick <= 5)
            {
                min = 3;
            }
            else
            {
                min = 2;
            }
            for (int i_inner = min; i_inner >= 0; i_inner--)
            {
                // Finds the largest power of ten that divides TickLargeStep into a whole quotient.
                // For range 0–100 with step 50, maxTick is 2, so the search starts at 10³. That
                // gives 0.05, which fails, then 10² gives 0.5, which fails, then 10¹ gives 5,
                // which matches, and the loop stops after this power.
                if (Mod(_tickLargeStep, (int)Math.Pow(10, i_inner)))
                {
                    // These give the range of large-step indices to walk. Both divisions truncate
                    // toward zero, so 0–100 with step 50 gives indices 0 and 1.
                    int j_innerMax = (int)(_maxValue / (float)_tickLargeStep);
                    int j_innerMin = (int)(_minValue / (float)_tickLargeStep);
                    int n_inner = (int)Math.Pow(10, i_inner);
                    // Draws minor ticks at every multiple of n_inner inside each large step, then
                    // repeats with ten times the spacing while it is still below the step. For
                    // step 50 with n_inner 10, ticks are drawn at 10, 20, 30, 40, 60, 70, 80 and
                    // 90. When n_inner equals the step, as 100 does for step 100, no minor ticks
                    // are drawn.
                    while (n_inner < _tickLargeStep)
                    {
                        for (int j_inner = j_innerMin; j_inner < j_innerMax; j_inner++)
                        {
                            for (int m_inner = 1; m_inner < _tickLargeStep / n_inner; m_inner++)
                            {
                                b.Color = Color.Black;
                                _tickMaxLength = 6;
                                b.Width = 2;
                                // The tick height depends on how much of the control's width the
                                // bar fills. Above 80% and below 90%, ticks run from 14 to 19
                                // pixels below the bar's top. At 90% or more they run from 15 to
                                // 22, and at 80% or less from 11 to 16.
                                if (tBar.Width > this.Width * 0.8 && tBar.Width < this.Width * 0.9)
                                {
                                    // The x position maps a value onto the bar. It starts at the
                                    // bar's left edge, adds half of the GetBounds width minus 5.5,
                                    // then adds round((value − min) × (bar width − (GetBounds
                                    // width − 4) − 1) / (max − min)). With a GetBounds width of
                                    // 20, a bar 141 wide and a range of 0–100, value 50 gives 62 +
                                    // 4.5, which is 66.5 pixels from the left.
                                    g.DrawLine(b, new PointF(tBar.Left + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5) + (int)Math.Round(((n_inner * m_inner + j_inner * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 4) - 1) / (_maxValue - _minValue))),
                                       tBar.Top + 14), new PointF(tBar.Left + (int)Math.Round(((n_inner * m_inner + j_inner * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 4) - 1) / (_maxValue - _minValue))) + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5),
                                       tBar.Top + 19));
                                }
                                if (tBar.Width >= this.Width * 0.9)
                                {
                                    g.DrawLine(b, new PointF(tBar.Left + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5) + (int)Math.Round(((n_inner * m_inner + j_inner * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 4) - 1) / (_maxValue - _minValue))),
                                        tBar.Top + 15), new PointF(tBar.Left + (int)Math.Round(((n_inner * m_inner + j_inner * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 4) - 1) / (_maxValue - _minValue))) + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5),
                                        tBar.Top + 22));
                                }
                                if (tBar.Width <= this.Width * 0.8)
                                {
                                    g.DrawLine(b, new PointF(tBar.Left + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5) + (int)Math.Round(((n_inner * m_inner + j_inner * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 4) - 1) / (_maxValue - _minValue))),
                                           tBar.Top + 11), new PointF(tBar.Left + (int)Math.Round(((n_inner * m_inner + j_inner * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 4) - 1) / (_maxValue - _minValue))) + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5),
                                            tBar.Top + 16));
                                }                                
                            }
                        }
                        n_inner *= 10;
                    }

                    // This loop draws one mark at the end of each large step; its scale subtracts
                    // (thumb width - 2) in two bands instead of (thumb width - 4).
                    for (int j_inner_lastboard = j_innerMin; j_inner_lastboard < j_innerMax; j_inner_lastboard++)
                    {

                        if (tBar.Width > this.Width * 0.8 && tBar.Width < this.Width * 0.9)
                        {
                            b.Color = Color.Black;
                            _tickMaxLength = 6;
                            b.Width = 2;
                            g.DrawLine(b, new PointF(tBar.Left + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5) + (int)Math.Round((((j_inner_lastboard + 1) * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 2) - 1) / (_maxValue - _minValue))),
                                tBar.Top + 14), new PointF(tBar.Left + (int)Math.Round((((j_inner_lastboard + 1) * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 2) - 1) / (_maxValue - _minValue))) + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5),
                                tBar.Top + 19));
                        }

                        if (tBar.Width >= this.Width * 0.9)
                        {
                            b.Color = Color.Black;
                            _tickMaxLength = 6;
                            b.Width = 2;
                            g.DrawLine(b, new PointF(tBar.Left + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5) + (int)Math.Round((((j_inner_lastboard + 1) * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 4) - 1) / (_maxValue - _minValue))),
                                tBar.Top + 15), new PointF(tBar.Left + (int)Math.Round((((j_inner_lastboard + 1) * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 4) - 1) / (_maxValue - _minValue))) + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5),
                                tBar.Top + 22));
                        }
                        if (tBar.Width <= this.Width * 0.8)
                        {
                            b.Color = Color.Black;
                            _tickMaxLength = 6;
                            b.Width = 2;
                            g.DrawLine(b, new PointF(tBar.Left + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5) + (int)Math.Round((((j_inner_lastboard + 1) * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 2) - 1) / (_maxValue - _minValue))),
                                tBar.Top + 11), new PointF(tBar.Left + (int)Math.Round((((j_inner_lastboard + 1) * _tickLargeStep) - _minValue) * ((tBar.Width - (TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width - 2) - 1) / (_maxValue - _minValue))) + (float)((TrackBarRenderer.GetBounds(tBar, TrackBarThumbState.Normal).Width / 2) - 5.5),
                                tBar.Top + 16));
                        }
                    }
                    // Only the first matching power of ten is drawn. Later, smaller powers are
                    // never tried.
                    break;
                }
                tickFreguency /= 10;
            }
        }
        #endregion

        #region 释放控件资源

        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose through the Controls collection, so only
            // the components container is handled here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 重新配置控件

        /// <summary>
        ///   重新配置控件的各方面属性
        /// </summary>
        private void InitializeComponent()
        {
            this.upDowTxt = new AppControl.MyUpDownText();
            this.tBar = new AppControl.MyTrackBar();
            this.SuspendLayout();
            // 
            // upDowTxt
            // 
            this.upDowTxt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upDowTxt.ForeColor = System.Drawing.Color.Black;
            this.upDowTxt.Increment = 1F;
            this.upDowTxt.Location = new System.Drawing.Point(0, 0);
            this.upDowTxt.MaximumValue = 100F;
            this.upDowTxt.MinimumValue = 0F;
            this.upDowTxt.ModAddr = 1;
            this.upDowTxt.Name = "upDowTxt";
            this.upDowTxt.Places = 2;
            this.upDowTxt.PointLocation = System.Drawing.Point.Empty;
            this.upDowTxt.ReadOnly = true;
            this.upDowTxt.ShowUpDown = false;
            this.upDowTxt.Size = new System.Drawing.Size(70, 32);
            this.upDowTxt.TabIndex = 0;
            this.upDowTxt.TextAling = System.Drawing.StringAlignment.Center;
            this.upDowTxt.UnitExtraHeight = 50.33198F;
            this.upDowTxt.UnitExtraWidth = 20F;
            this.upDowTxt.ValueChanged += new System.EventHandler(this.upDowTxt_ValueChanged);
            this.upDowTxt.Click += new System.EventHandler(this.upDowTxt_Click);
            this.upDowTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.upDowTxt_KeyPress);
            // 
            // tBar
            // 
            this.tBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tBar.LargeChange = 5;
            this.tBar.Location = new System.Drawing.Point(80, 0);
            this.tBar.Maximum = 100;
            this.tBar.Minimum = 0;
            this.tBar.Name = "tBar";
            this.tBar.Size = new System.Drawing.Size(139, 32);
            this.tBar.TabIndex = 1;
            this.tBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBar.TickTrackBarActionMode = AppControl.MyTrackBarActionMode.InPercentScale;
            this.tBar.Value = 0;
            this.tBar.Scroll += new System.EventHandler(this.tBar_Scroll);
            this.tBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseUp);
            this.tBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseMove);
            this.tBar.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseWheel);
            // 
            // MyHorizontalTextBar
            // 
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.upDowTxt);
            this.DoubleBuffered = true;
            this.Name = "MyHorizontalTextBar";
            this.Size = new System.Drawing.Size(219, 36);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// The values for TickType. The constructor selects Precision.
        /// </summary>
        public enum TickMode : int
        {
            Standard,
            Precision
        }
    }
}
