/*
 * A composite Windows Forms control built on a PictureBox that hosts a track bar, a numeric
 * up-down text box, mute and phase image buttons, a level meter, an EQ thumbnail and a strip where
 * a scale is painted. Most property setters pass their values on to these child controls. The
 * slider position is held in three places that the code keeps in step: the _value field,
 * tBar.Value and upDowTxt.Value. Moving the slider pushes a converted value into the text box, and
 * editing the text pushes it back into the slider; both paths repaint the scale and raise
 * ValueChanged. Child clicks and mouse events are raised again as this control's own events, with
 * this control as the sender. OnPaint draws the scale numbers and marks over the pTick area,
 * scaled against tBar.Maximum.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using AppWin32;
using AppHelper;

namespace AppControl
{
    /// <summary>
    /// Child controls are created and added in InitializeComponent. The layout fields below are
    /// filled in by SetControlSize, and the flags record which optional parts are shown.
    /// </summary>
    public class MyTextBar : PictureBox, IText
    {
        /// <summary>
        /// Set to the control's full height each time SetControlSize runs.
        /// </summary>
        private int tBarHeight = 0;
        /// <summary>
        /// Worked out as Height minus tBarHeight; since tBarHeight is the full height, this comes
        /// to zero.
        /// </summary>
        private int levelHeight = 0;
        private int tBarTop = 0;
        private int levelOffsetTop = 0;//显示电平的时候，控件Button垂直向下便宜值
        private int btnMuteTop = 0;//显示电平的时候，控件静音按钮垂直向下便宜值
        private int btnPhaseTop = 0;//显示电平的时候，控件反相按钮垂直向下偏移值

        /// <summary>
        /// Raw value last given to the Value setter. The Value getter clamps it to the track bar
        /// range on every read.
        /// </summary>
        private float _value;
        private float _maxValue;
        private float _minValue;
        private TickStyle _tickStyle;
        private int _tickFrequency;
        private float _smallChange;
        private int _places;
        private bool _titleVisible;
        private int _tickLargeStep;
        /// <summary>
        /// Kept at 0 or 1. The MuteValue setter and SetType update it together with
        /// btn_Mute.Selected.
        /// </summary>
        private byte _muteValue;
        /// <summary>
        /// Kept at 0 or 1. The PhaseValue setter and SetType update it together with
        /// btn_Phase.Selected.
        /// </summary>
        private byte _phaseValue;
        private bool _showMuteButton;
        private bool _showInvertButton;
        private bool _showEqIco;
        private bool _showUpDowText;
        private bool _showLevel;

        /// <summary>
        /// Colour of the scale marks and numbers, also passed to tBar as its track colour.
        /// </summary>
        private Color _tickColor;
        private Color _buttonfontColor;

        private Image _backImage;
        private int _link;

        private Image _selectedImage;
        private Image _normalImage;
        private bool _selected;
        private bool _readonly = false;

        private string _channelName;

        private BorderStyle _borderStyle;

        private int offsety;
        /// <summary>
        /// Chooses which branch upDowTxt_LostFocus takes: true reapplies _value, and false parses
        /// the text box value back.
        /// </summary>
        private bool _lostfocus;

        private System.ComponentModel.IContainer components;
        private MyUpDownText upDowTxt;
        private MyImageButton btn_Mute;
        private MyImageButton btn_Phase;
        private MyNewTrackBar tBar;
        private MyImageButton btn_ChannelText;
        private MyLable lbl_Text;
        private MyLevel level;
        private PictureBox pTick;
        private PictureBox pEq;
        private MyEqIcon EqIcon;
        private PictureBox pBox_Lock;

        public MyTextBar()
        {
            // Child controls must exist before any style change or property setter runs, because
            // most setters touch them directly.
            InitializeComponent();


            #region Set Style
            /*设置控件的风格，双缓冲，减少闪烁*/

            SetStyle(ControlStyles.DoubleBuffer, true);
            // With UserPaint and AllPaintingInWmPaint set, the background erase is skipped and all
            // drawing happens in the paint pass, which works with the double buffer to avoid
            // flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Applies the styles set above to the control that already exists.
            this.UpdateStyles();

            #endregion

        }

        #region 附加属性

        /// <summary>
        /// 背景图片
        /// </summary>
        [Description("背景图片")]
        [Category("附加属性")]
        [DefaultValue(typeof(System.Drawing.Image))]
        public Image BackImage
        {
            set { _backImage = value; }
            get { return _backImage; }
        }

        public Image SelectedImage
        {
            set { _selectedImage = value; }
            get { return _selectedImage; }
        }


        public Image NormalImage
        {
            set { _normalImage = value; }
            get { return _normalImage; }
        }

        public bool Selected
        {
            set
            {
                if (value)//如果 选中
                {
                    // pEq only shows this image while ShowEqIco is false, because the two
                    // thumbnails are shown one at a time.
                    pEq.Image = _selectedImage;
                }
                else
                {
                    pEq.Image = _normalImage;
                }
                // The field is set after the image swap. Setting the same value again still
                // reassigns the image.
                _selected = value;
            }
            get { return _selected; }
        }

        /// <summary>
        /// 是否显示EQ视屏
        /// </summary>
        [Description("是否显示EQ视屏")]
        [Category("附加属性")]
        [DefaultValue(typeof(System.Drawing.Color))]
        public bool ShowEqIco
        {
            get { return _showEqIco; }
            set
            {
                _showEqIco = value;
                // EqIcon and pEq are shown in turn: setting true shows the live EQ curve and hides
                // the static image, and setting false does the reverse.
                EqIcon.Visible = value;
                pEq.Visible = !value;
            }
        }

        /// <summary> 
        ///  EQ段数
        /// </summary> 
        [Category("附加属性"),
        Description("EQ段数")]
        public int PeqCount {
            get { return EqIcon.PeqCount; }
            set
            {
                // The curve thumbnail keeps the band count. This control only passes it on and
                // repaints.
                EqIcon.PeqCount = value;
                this.Refresh();
            } 
        }

        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        [Description("按钮字体颜色")]
        [Category("附加属性")]
        [DefaultValue(typeof(System.Drawing.Color))]
        public Color FontColor
        {
            set
            {
                _buttonfontColor = value;
                this.Refresh();
            }
            get { return  _buttonfontColor ; }
        }

        /// <summary>
        /// 单位文本
        /// </summary>
        [Description("单位")]
        [DefaultValue("")]
        [Category("附加属性")]
        public string Unit
        {
            set
            {
                // The unit is stored and shown by the text box. This control holds no copy of it.
                upDowTxt.Unit = value;
            }
            get { return upDowTxt.Unit; }
        }

        /// <summary>
        /// 指示一个值，该值指示文本框中的值是否只读。
        /// </summary>
        [Category("附加属性")]
        [Description("只读")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readonly; }
            set { _readonly = value; }
        }


        /// <summary>
        /// 最大值
        /// </summary>
        [Category("附加属性"),
        Description("最大值")]
        public float MaxValue
        {
            // The range lives in tBar, so Value clamping, the scale drawing and the text box all
            // read the same limits.
            set { tBar.Maximum = value; }
            get { return tBar.Maximum; }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Category("附加属性"),
        Description("最小值")]
        public float MinValue
        {
            set { tBar.Minimum = value; }
            get { return tBar.Minimum; }
        }


        /// <summary>
        /// 电平最大值
        /// </summary>
        [Category("附加属性"),
        Description("电平最大值")]
        public float LevelMaxValue
        {
            // Changing the meter's maximum also moves the meter's left edge to the right edge of
            // the scale strip.
            set { level.MaxValue = value; level.Left = pTick.Right; }
            get { return level.MaxValue; }
        }

        /// <summary>
        /// 电平最小值
        /// </summary>
        [Category("附加属性"),
        Description("电平最小值")]
        public float LevelMinValue
        {
            set { level.MinValue = value; }
            get { return level.MinValue; }
        }

        /// <summary>
        /// 电平值
        /// </summary>
        [Category("附加属性"),
        Description("电平值")]
        public float LevelValue {
            set
            {
                // Passed straight to the meter, which handles its own range.
                level.Value = value;
            }
            get { return level.Value; } 
        }

        /// <summary>
        /// 控件滑块的值
        /// </summary>
        [Category("附加属性"),
        Description("控件滑块的值")]
        public float Value
        {
            get
            {
                // 允许最大值
                if (_value >= tBar.Maximum)
                {
                    return tBar.Maximum;
                }
                // 允许最小值
                else if (_value <= tBar.Minimum)
                {
                    return tBar.Minimum;
                }

                return _value;
            }

            set
            {
                // The raw value is stored before clamping. Only the below-minimum branch
                // overwrites it with the limit; above the maximum the raw value stays in the field
                // and the getter clamps it on read. Example with range 0 to 100: setting 150
                // stores 150, moves the bar and text to 100, and Value then reads 100.
                _value = value;


                // 允许最大值
                if (value > tBar.Maximum)
                {
                    tBar.Value = (float)tBar.Maximum;
                    // The limit goes to the text box without going through GetSwitchValue, unlike
                    // the in-range branch below.
                    upDowTxt.Value = tBar.Maximum;
                }
                // 允许最小值
                else if (value < tBar.Minimum)
                {
                    tBar.Value = (float)tBar.Minimum;
                    upDowTxt.Value = tBar.Minimum;
                    _value = tBar.Minimum;
                }
                else
                {
                    tBar.Value = value;

                    // In range, the text box gets the value converted by GetSwitchValue, so what
                    // it shows can differ from the raw slider position.
                    upDowTxt.Value = upDowTxt.GetSwitchValue(value);
                }
            }
        }


        /// <summary>
        /// 指示在 TrackBar 控件上哪些位置显示刻度。
        /// </summary>
        [Category("附加属性"),
        Description("指示在TrackBar哪些位置显示刻度")]
        public TickStyle TickStyle
        {
            get { return _tickStyle; }
            set { _tickStyle = value; }
        }

        /// <summary>
        /// 指示在 TrackBar 控件的刻度线间的位置数
        /// </summary>
        [Category("附加属性"),
        Description("指示在TrackBar刻度线间的位置数")]
        public int TickFrequency
        {
            get { return _tickFrequency; }
            set { _tickFrequency = value; }
        }

        /// <summary>
        /// 滑块为响应键盘输入（箭头键）而移动的位置数
        /// </summary>
        [Category("附加属性"),
        Description("滑块为响应键盘输入（箭头键）而移动的位置数")]
        public float SmallChange
        {
            // Only stored here. The scale drawing reads tBar.SmallChange instead.
            get { return _smallChange; }
            set { _smallChange = value; }
        }

        /// <summary>
        /// 显示的小数位
        /// </summary>
        [Category("附加属性")]
        [DefaultValue(0)]
        [Description("指定显示的小数位")]
        public virtual int Places
        {
            get { return _places; }
            set { _places = value; }
        }

        /// <summary>
        /// 指示是否隐藏标题
        /// </summary>
        [Category("附加属性"),
        Description("指示是否隐藏标题"),
        DefaultValue(true)]
        public bool TitleVisible
        {
            get { return _titleVisible; }
            set
            {
                _titleVisible = value;
                // Refresh repaints at once, so the change shows without waiting for another
                // invalidation.
                this.Refresh();
            }
        }

        /// <summary>
        /// 通道名称
        /// </summary>
        [Description("通道名称")]
        [Category("附加属性")]
        public string ChannelName
        {
            get { return _channelName; }
            set { _channelName = value; }
        }

        /// <summary>
        //winForm设计窗体边框为黑色固定大小1像素。属性为None时，不显示边框且大小可变化；FixedSingle时，显示固定大小边框；
        /// </summary>
        [Description("控件中的边框样式")]
        [Category("附加属性")]
        public BorderStyle BorderStyle
        {
            get { return this._borderStyle; }
            set { this._borderStyle = value; }
        }

        /// <summary>
        /// 控件中的TrackBar
        /// </summary>
        [Description("控件中的TrackBar")]
        [Category("附加属性")]
        public MyNewTrackBar TkBar
        {
            get { return tBar; }
        }

        /// <summary>
        /// 控件中的MyUpDownText
        /// </summary>
        [Description("控件中的MyUpDownText")]
        [Category("附加属性")]
        public MyUpDownText UpDownText
        {
            get { return upDowTxt; }
        }

        /// <summary>
        /// 是否显示文本的上下微调按钮
        /// </summary>
        [Description("是否显示文本的上下微调按钮")]
        [Category("附加属性")]
        public bool ShowUpDown
        {
            set
            {
                if (value)
                {
                    upDowTxt.ShowUpDown = true;

                }
                else
                {
                    upDowTxt.ShowUpDown = false;
                }
            }
            get { return upDowTxt.ShowUpDown; }
        }

        /// <summary>
        /// 显示最小值时用来替换原文本的字符串
        /// </summary>
        [Description("显示最小值时用来替换原文本的字符串")]
        [Category("附加属性")]
        [DefaultValue("")]
        public string MinValueText
        {
            set { upDowTxt.MinValueText = value; }
            get { return upDowTxt.MinValueText; }
        }

        /// <summary>
        /// 刻度最大格步进值
        /// </summary>
        [Category("附加属性"),
        Description("刻度最大格步进值"),
        DefaultValue(100)]
        public int TickLargeStep
        {
            set
            {
                _tickLargeStep = value;
                // Calls OnPaint straight away on a Graphics taken from CreateGraphics, so the
                // scale is drawn at once with the new step instead of waiting for a paint message.
                this.OnPaint(new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));
            }
            get { return _tickLargeStep; }
        }
        /// <summary>
        /// 是否显示"静音"(Mute)按钮
        /// </summary>
        [Category("附加属性"),
        Description("是否显示静音(Mute)按钮"),
        DefaultValue(true)]
        public bool ShowMuteButton
        {
            set
            {
                _showMuteButton = value;
                // The field and the button's visibility change together, so the getter matches
                // what is on screen.
                btn_Mute.Visible = value;
                this.Refresh();
            }
            get { return _showMuteButton; }
        }

        [Category("附加属性"),
        Description("是否显示静音(Mute)按钮"),
        DefaultValue(true)]
        public bool ShowLevel
        {
            set
            {
                _showLevel = value;
                // Only this setter calls SetControlSize, so layout is worked out again only when
                // the level display is switched on or off.
                SetControlSize();
                this.Refresh();
            }
            get { return _showLevel; }
        }

        /// <summary>
        /// 是否显示"反相"(Invert)按钮
        /// </summary>
        [Category("附加属性"),
        Description("是否显示反相(Invert)按钮"),
        DefaultValue(true)]
        public bool ShowInvertButton
        {
            set
            {
                _showInvertButton = value;
                btn_Phase.Visible = value;
                this.Refresh();
            }
            get { return _showInvertButton; }
        }

        /// <summary>
        /// 是否显示文本框
        /// </summary>
        [Category("附加属性"),
        Description("是否显示文本框"),
        DefaultValue(false)]
        public bool ShowUpDowText
        {
            set
            {
                _showUpDowText = value;
                upDowTxt.Visible = value;
                this.Refresh();
            }
            get { return _showUpDowText; }
        }

        /// <summary>
        /// 指示当前是否静音模式
        /// </summary>
        [Category("附加属性"),
        Description("指示当前是否静音模式"),
        DefaultValue(typeof(byte))]
        public byte MuteValue
        {
            set
            {
                // Values other than 0 and 1 are ignored and leave the current mute state as it
                // was. No event is raised.
                if (value == 1 || value == 0)
                {
                    _muteValue = value;
                    // Any nonzero value selects the button, which is only 1 here after the check
                    // above.
                    btn_Mute.Selected = (value != 0);
                }
            }
            get { return _muteValue; }
        }

        /// <summary>
        /// 指示当前是否反相模式
        /// </summary>
        [Category("附加属性"),
        Description("指示当前是否反相模式"),
        DefaultValue(typeof(byte))]
        public byte PhaseValue
        {
            set
            {
               
                // As with MuteValue, only 0 and 1 are accepted; any other byte leaves the phase
                // state alone.
                if (value == 1 || value == 0)
                {
                    _phaseValue = value;
                    btn_Phase.Selected = (value != 0);
                }
            }
            get { return _phaseValue; }
        }

        /// <summary>
        /// 拉杆经过后杆的颜色（当前杆左侧土黄色，右侧杆白色）
        /// </summary>
        [Category("附加属性"),
        Description("拉杆经过后杆的颜色")]
        public Color TrackBarColor
        {
            set
            {
                _tickColor = value;
                // The same colour is used for the bar's track and, through _tickColor, for the
                // painted scale.
                tBar.TrackBarColor = value;
                this.Refresh();
            }
            get { return _tickColor; }
        }


        /// <summary>
        /// 通道名称文本
        /// </summary>
        [Category("附加属性"),
        Description("通道名称文本")]
        public string ChannleText
        {
            set
            {
                // Sets the button caption. The Refresh that follows repaints the whole control.
                btn_ChannelText.Text = value;
                this.Refresh();
            }
            get { return btn_ChannelText.Text; }
        }

        /// <summary>
        /// 汽车通道名称文本
        /// </summary>
        [Category("附加属性"),
        Description("汽车通道名称文本")]
        public string CarChannleText
        {
            set 
            { 
                // Only the label is repainted here, not the whole control.
                lbl_Text.lableText = value;
                lbl_Text.Refresh();
            }
            get { return lbl_Text.lableText; }
        }


        public int Link
        {
            set { this._link = value; }
            get { return this._link; }
        }
        #endregion

        #region Method 

        /// <summary>
        /// 根据控件显示状态设置控件的显示位置
        /// </summary>
        private void SetControlSize() 
        {
            // The track bar, the scale strip and the text box all get the control's full height.
            // Example: with Height 85, tBarHeight is 85, levelHeight is 0, and tBarTop is (85 -
            // 85) / 2 = 0 in the level branch too.
            tBarHeight = this.Height;
            levelHeight = this.Height - tBarHeight;

            tBar.Height = tBarHeight;
            level.Height = levelHeight;
            pTick.Height = tBarHeight;
            upDowTxt.Height = tBarHeight;
            btn_Mute.Size = new Size(34, 17);
            btn_Phase.Size = new Size(34, 17);

            // With the level shown, the row of controls moves down by 18 pixels to make room for
            // the meter above it; without the level, the offset is 0.
            if (_showLevel)
            {
                tBarTop = (this.Height - tBarHeight) / 2;
                levelOffsetTop = 18;
                btnMuteTop = 21 - 5;
                btnPhaseTop = 39;
            }
            else
            {
                tBarTop = 0;
                levelOffsetTop = 0;
                btnMuteTop = 21;
                btnPhaseTop = 39;
            }


            // The scale strip and text box follow the track bar's top so the scale lines up with
            // the slider.
            tBar.Top = levelOffsetTop + tBarTop;
            lbl_Text.Top = levelOffsetTop;
            upDowTxt.Top = tBar.Top;
            pTick.Top = tBar.Top;
            level.Top = 0;

            level.Width = tBar.Width;
            // Puts the meter just above the shifted row. With levelOffsetTop 18 and levelHeight 0
            // it lands at 18.
            level.Top = levelOffsetTop - levelHeight;
            this.Refresh();
        }

        /// <summary>
        /// The body is empty and the base is not called, so the base size-change handling does not
        /// run here, and resizing does not redo the layout.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
        }
        #endregion

        #region 事件

        /// <summary>
        /// 设置特效改变类型
        /// </summary>
        /// <param name="type">0表示静音，1表示反相</param>
        /// <param name="sever">0:改变</param>
        public void SetType(byte type, byte sever)
        {
            // type selects the button: 0 is mute, 1 is phase, and any other value does nothing.
            // sever 0 clears, 1 sets, and any other value toggles. Example: sever 2 while mute is
            // selected deselects it and _muteValue becomes 0. No click events are raised.
            if (type == 0)
            {
                btn_Mute.Selected = (sever == 0) ? false : (sever == 1) ? true : !btn_Mute.Selected;
                // The byte field is taken from the button state so the two cannot drift apart
                // after a toggle.
                _muteValue = (byte)(btn_Mute.Selected ? 1 : 0);
            }
            else if (type == 1)
            {
                btn_Phase.Selected = (sever == 0) ? false : (sever == 1) ? true : !btn_Phase.Selected;
                _phaseValue = (byte)(btn_Phase.Selected ? 1 : 0);
            }
        }

        [Category("附加属性"),
        Description("Mute按钮事件")]
        public event System.EventHandler MuteButtonClick;

        private void btn_Mute_Click(object sender, System.EventArgs e)
        {
            //调用事件
            if (MuteButtonClick != null)
            {
                // The event is raised with this control as sender, not the inner button, so
                // handlers see the composite control.
                MuteButtonClick(this, e);
            }
        }


        [Category("附加属性"),
        Description("反相按钮事件")]
        public event System.EventHandler PhaseButtonClick;

        private void btn_Phase_Click(object sender, System.EventArgs e)
        {
            //调用事件
            if (PhaseButtonClick != null)
            {
                // Same pattern as the mute button: the sender is this control.
                PhaseButtonClick(this, e);
            }
        }



        [Category("附加属性"),
        Description("控件的Value值改变时触发")]
        public event System.EventHandler ValueChanged;

        private void tBar_Scroll(object sender, System.EventArgs e)
        {
            // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
            // neighbour, so the text shows whole positions. Example: 12.6 becomes 13 and 12.5
            // becomes 12.
            int v =Convert.ToInt32( tBar.Value);

            //不会触发TextChange事件
            upDowTxt.Value = upDowTxt.GetSwitchValue((float)v);
            // Draws the scale again at once so the painted marks keep up with the slider while it
            // is being dragged.
            this.OnPaint(new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));

            //调用事件
            if (ValueChanged != null)
            {
                // The same event is raised from the text box path, so handlers run whether the
                // value came from the slider or from typing.
                ValueChanged(this, e);
            }

        }

        [Category("附加属性"),
        Description("点击文本框右边的上下按钮时触发")]
        public event System.EventHandler UpDowClick;

        private void upDowTxt_Click(object sender, System.EventArgs e)
        {
            //调用事件
            if (UpDowClick != null)
            {
                UpDowClick(this, e);
            }
        }


        private void upDowTxt_ValueChanged(object sender, System.EventArgs e)
        {
            // The text value goes to the slider without the GetSwitchValue conversion used in the
            // other direction.
            tBar.Value = (float)upDowTxt.Value;
            this.OnPaint(new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));

            //调用事件
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void upDowTxt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter moves focus to pTick. The text box then loses focus, which runs
            // upDowTxt_LostFocus and commits the typed value.
            if (e.KeyChar == (char)13)
            {
                pTick.Select();
            }
        }

        private void upDowTxt_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (_lostfocus)
                {
                    // Reassigning through the Value setter clamps the stored value and pushes it
                    // back into both the slider and the text box.
                    Value = _value;
                }
                else
                {
                    // SetSwitchValue converts the displayed value back to a slider value, and the
                    // Value setter then clamps it and updates both controls.
                    Value = upDowTxt.SetSwitchValue(upDowTxt.Value);
                }
            }
            catch
            {
                // Any exception during the conversion or the assignment is absorbed here. The
                // meter is reset to its minimum, and the slider and text are left as they were.
                LevelValue = LevelMinValue;
            }
        }


        /// <summary>
        /// The empty override skips the base handling, so this control raises no LostFocus of its
        /// own. The text box's own LostFocus handler still runs.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
        }


        [Category("附加属性"),
        Description("点击TrackBar上的画片松开鼠标时触发")]
        public event System.Windows.Forms.MouseEventHandler BarMouseUp;

        private void tBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //调用事件
            if (BarMouseUp != null)
            {
                // Mouse-up on the bar is passed on with this control as sender and the original
                // mouse arguments.
                BarMouseUp(this, e);
            }
        }

        [Category("附加属性"),
        Description("在TrackBar的滑片上滑动鼠标时触发")]
        public event System.Windows.Forms.MouseEventHandler BarMouseMove;


        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (BarMouseMove != null)
            {
                BarMouseMove(this, e);
            }
        }

        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // WinForms passes HandledMouseEventArgs for wheel messages. Marking them handled while
            // the bar has focus stops the message from going on to default processing.
            if (tBar.Focused)
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }

        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Command keys (arrows, Tab, Enter and so on) go on to the children and the form, so the
            // arrows step the value box and Tab moves on.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // Raises a click as if it came from pBox_Lock, then runs this control's own mouse-down
            // handling, then moves focus to pTick so any text box being edited loses focus and
            // commits.
            base.InvokeOnClick(this.pBox_Lock, e);
            base.OnMouseDown(e);

            pTick.Select();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // The brush uses ForeColor, not BackColor, to fill a frame one pixel larger than pTick
            // on every side behind the scale.
            using (SolidBrush BrushBack = new SolidBrush(this.ForeColor))
            {
                Graphics g = e.Graphics;
                g.FillRectangle(BrushBack, new Rectangle(new Point(pTick.Left - 1, pTick.Top - 1), new Size(pTick.Size.Width + 2, pTick.Size.Height + 2)));

                // The scale is drawn only once TickFrequency and TickLargeStep are positive, as
                // MyDrcControl does: zero divides by zero, and the loops would not advance.
                if (_tickFrequency > 0 && _tickLargeStep > 0)
                {
                    DrawTickText(g, new RectangleF(pTick.Left - 1, pTick.Top - 1, pTick.Width, pTick.Height), _tickFrequency, Convert.ToInt32(tBar.Minimum), Convert.ToInt32(tBar.Maximum), _tickColor, lbl_Text.Font);//刻度（先画格子在画刻度）

                    DrawTickLine(g, new RectangleF(pTick.Left - 1, pTick.Top - 1, pTick.Width, pTick.Height), _tickLargeStep, _tickFrequency,tBar.SmallChange,tBar.SmallChange, Convert.ToInt32(tBar.Minimum), Convert.ToInt32(tBar.Maximum), _tickColor);//刻度小划线
                }

            }
        }

        /// <summary>
        /// True when a divided by b leaves a remainder of exactly half of b, using integer division
        /// throughout. Example: Mod(150, 100) gives 150 - 100 = 50, which equals 50, so true;
        /// Mod(100, 100) gives 0, so false; Mod(-50, 100) gives -50, so false. b must not be zero;
        /// OnPaint checks this before drawing.
        /// </summary>
        private bool Mod(int a, int b)
        {

            return ((a - ((int)(a / b) * b)) == (b / 2));


        }

        /// <summary>
        /// 绘制刻度线上面的刻度数值
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="drawRect">RectangleF</param>
        /// <param name="tickFrequency">刻度最大格步进值</param>
        /// <param name="minimum">最小刻度值</param>
        /// <param name="maximum">最大刻度值</param>
        /// <param name="foreColor">刻度颜色</param>
        /// <param name="font">Font字体</param>
        private void DrawTickText(Graphics g, RectangleF drawRect, int tickFrequency, int minimum, int maximum, Color foreColor, Font font)
        {
            string drawText;
            float y;
            float zero;
            SizeF sizeF;
            // The parameter maximum is reused as the loop counter: it starts at minimum and steps
            // by tickFrequency until it passes the original maximum, which is kept in i.
            int i = maximum;
            maximum = minimum;

            while (maximum <= i)
            {

                float offset = 0; int off = 0;
                // Values at a half step are drawn 10 pixels further left than the others. Both
                // labels show the value converted by GetSwitchValue.
                if (this.Mod(maximum, tickFrequency))
                {
                    drawText = Convert.ToString(upDowTxt.GetSwitchValue(maximum));


                    // The vertical position measures the value against tBar.Maximum from the
                    // bottom of the strip. Example: height 64, Maximum 100, value 50 gives Bottom
                    // - 32 - 5. With a negative minimum, labels fall below the bottom edge.
                    g.DrawString(drawText, new Font("宋体", 8), new SolidBrush(this.FontColor), drawRect.Left + 90, drawRect.Bottom - (maximum + off) * (drawRect.Height - offset) / this.tBar.Maximum - 5);
                }

                else
                {
                    drawText = Convert.ToString(upDowTxt.GetSwitchValue(maximum));

                    g.DrawString(drawText, new Font("宋体", 8), new SolidBrush(this.FontColor), drawRect.Left + 100, drawRect.Bottom - (maximum + off) * (drawRect.Height - offset) / this.tBar.Maximum - 5);
                }
                maximum = maximum + tickFrequency;
            }
            maximum = minimum;


        }


        /// <summary>
        /// 绘制刻度线
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="drawRect">RectangleF</param>
        /// <param name="tickFrequency">刻度最大格步进值</param>
        /// <param name="smallTickFrequency">刻度最小格步进值</param>
        /// <param name="smallX">X方向上在按下向上方向向下的箭头时指定TrackBar滑块滚动的增量值</param>
        /// <param name="smallY">X方向上在按下向下方向向下的箭头时指定TrackBar滑块滚动的增量值</param>
        /// <param name="minimum">最小刻度值</param>
        /// <param name="maximum">最大刻度值</param>
        /// <param name="tickColor">刻度颜色</param>
        private void DrawTickLine(Graphics g, RectangleF drawRect, int tickFrequency, int smallTickFrequency, float smallX, float smallY, int minimum, int maximum, Color tickColor)
        {
            bool flag = (maximum - minimum) > 1E+15;
            float offset = 0;

            float num12 = ((tickFrequency / 2)) - ((int)(tickFrequency / 2));
            if (num12 == 0.5)
            {
                //画刻度小划线(数字后面长的那根线)
                for (int j = tickFrequency; j <= maximum; j += tickFrequency)
                {
                    g.FillRectangle(new SolidBrush(tickColor), drawRect.Left + drawRect.Width - 10, drawRect.Bottom - ((float)j / (float)tBar.Maximum) * (drawRect.Height - offset) + 1, 10, 1);

                }
            }

            int top = maximum;
            maximum = minimum;
            float num1 = ((float)maximum) / ((float)tBar.Maximum);
            // Walks the values from minimum to the original maximum in steps of tickFrequency,
            // which OnPaint fills with _tickLargeStep.
            while (maximum <= top)
            {
                float y = ((float)maximum) / ((float)tBar.Maximum);


                // Half-step positions get the longer mark: 50 pixels wide starting 40 from the
                // right edge, against 35 wide starting 25 from the right edge.
                if (Mod(maximum, tickFrequency))
                {
                    // s is advanced both in the body and in the loop header, so marks are spaced 2
                    // × SmallChange × tickFrequency apart. Example: SmallChange 1 and step 100 put
                    // marks at s = 0, 200, 400 and so on below 28000, each placed at Bottom - s /
                    // Maximum × Height + 2.
                    for (float s = 0; s < 28000; s += (tBar.SmallChange * tickFrequency))
                    {
                        g.FillRectangle(new SolidBrush(tickColor), (drawRect.Left + drawRect.Width - 40), drawRect.Bottom - ((float)s / (float)tBar.Maximum) * (drawRect.Height - offset) + 2, 50, 1);
                        s = s + tBar.SmallChange * tickFrequency;
                    }

                }
                else
                {
                    for (float s = 0; s < 28000; s += (tBar.SmallChange * tickFrequency))
                    {
                        g.FillRectangle(new SolidBrush(tickColor), (drawRect.Left + drawRect.Width - 25), drawRect.Bottom - ((float)s / (float)tBar.Maximum) * (drawRect.Height - offset) + 2, 35, 1);
                        s = s + tBar.SmallChange * tickFrequency;

                    }

                }
                maximum += tickFrequency;

            }

            maximum = minimum;


        }

        /// <summary>
        /// 绘制刻度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">PaintEventArgs</param>
        private void pTick_Paint(object sender, PaintEventArgs e)
        {
            // The background image is loaded on first paint if none was set. If loading gives
            // null, nothing is drawn, and the load is tried again on the next paint.
            if (this.BackImage == null)
            {
                this.BackImage = AppHelper.General.LoadImageFromFile(Parameters.PARAMETER_TEXTBAR_BACKIMAGE_FILENAME);
            }
            if (this.BackImage != null)
            {
                // The image is stretched over this control's client rectangle but drawn with
                // pTick's Graphics, so only the part that falls inside pTick is visible.
                e.Graphics.DrawImage(this.BackImage, this.ClientRectangle);
            }
        }

        public void SetEq(int eqIndex, byte type, float fc, float gain, float Qvalue, byte bypass)
        {
            // Band parameters are passed straight to the thumbnail, and Invalidate schedules a
            // redraw of the curve.
            EqIcon.SetPEQParameter(eqIndex, type, fc, gain, Qvalue, bypass);
            EqIcon.Invalidate();
        }


        public void SetHlp(string HorL, float fc, byte slope, byte bypass)
        {
            // Only the exact, case-sensitive string "High" sets the high-pass fields. Any other
            // value, including null, sets the low-pass fields.
            if (HorL == "High")
            {
                EqIcon.HP_fc = fc;
                EqIcon.Hslope = slope;
                EqIcon.Hbypass = bypass;
            }
            else
            {
                EqIcon.LP_fc = fc;
                EqIcon.Lslope = slope;
                EqIcon.Lbypass = bypass;
            }
            EqIcon.Invalidate();
        }

        public string GetLableText()
        {
            string s = "";
            // Builds nine fields, each followed by '|': the label text and then eight bar texts.
            // Splitting the result gives ten parts, the last one empty, which SetLableText accepts
            // because it needs at least nine.
            s += lbl_Text.Text + "|";
            s += tBar.arrPText[0] + "|";
            s += tBar.arrPText[1] + "|";
            s += tBar.arrPText[2] + "|";
            s += tBar.arrPText[3] + "|";
            s += tBar.arrPText[4] + "|";
            s += tBar.arrPText[5] + "|";
            s += tBar.arrPText[6] + "|";
            s += tBar.arrPText[7] + "|";
            return s;
        }
        public void SetLableText(string NameAndTexts)
        {
            // Null input is ignored, and so is any string with fewer than nine '|'-separated
            // parts; in both cases nothing changes.
            if (NameAndTexts == null) return;

            string[] names = NameAndTexts.Split(new char[] {'|'});

            if (names.Length >= 9)
            {
                // Part 0 goes to the label and parts 1 to 8 go to the bar's eight texts. Any parts
                // after index 8 are ignored.
                lbl_Text.lableText = names[0];
              

                tBar.arrPText[0]=names[1];
                tBar.arrPText[1] = names[2];
                tBar.arrPText[2] = names[3];
                tBar.arrPText[3] = names[4];
                tBar.arrPText[4] = names[5];
                tBar.arrPText[5] = names[6];
                tBar.arrPText[6] = names[7];
                tBar.arrPText[7] = names[8];

                // EditName is turned on before repainting, so the bar draws the texts that were
                // just assigned.
                tBar.EditName = true;
                tBar.Invalidate();
                lbl_Text.Invalidate();
            }
        }


        /// <summary>
        /// 单击EqIcon时触发,也会触发Button的click事件
        /// </summary>
        [Category("附加属性"),
        Description("点击EQ曲线缩略图时触发")]
        public event System.EventHandler EqIconClick;
        private void EqIcon_Click(object sender, EventArgs e)
        {
            // This control's Click is raised first and EqIconClick second, so a handler attached
            // to both runs twice per thumbnail click.
            this.OnClick(e);
            //调用用户定义的代码
            if (EqIconClick != null)
            {
                EqIconClick(this, e);
            }
        }

        #endregion

        /// <summary>
        /// 释放由 MyTextBar 使用的所有资源。
        /// </summary>
        /// <param name="disposing">为 true 则释放托管资源和非托管资源；为 false 则仅释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the five fields named here are disposed and set to null explicitly. Other
            // children remain in Controls and are disposed by the base Control.Dispose.
            if (disposing)
            {
                if (btn_Mute != null)
                {
                    btn_Mute.Dispose();
                    this.btn_Mute = null;
                }

                if (btn_ChannelText != null)
                {
                    btn_ChannelText.Dispose();
                    this.btn_ChannelText = null;
                }

                if (btn_Phase != null)
                {
                    btn_Phase.Dispose();
                    this.btn_Phase = null;
                }

                if (tBar != null)
                {
                    tBar.Dispose();
                    this.tBar = null;
                }

                if (upDowTxt != null)
                {
                    upDowTxt.Dispose();
                    this.upDowTxt = null;
                }

            }
            // The base call runs on both paths, so the PictureBox releases its own resources even
            // when disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成的组件初始化代码
        /// </summary>
        private void InitializeComponent()
        {
            this.upDowTxt = new AppControl.MyUpDownText();
            this.btn_Mute = new AppControl.MyImageButton();
            this.btn_Phase = new AppControl.MyImageButton();
            this.tBar = new AppControl.MyNewTrackBar();
            this.btn_ChannelText = new AppControl.MyImageButton();
            this.lbl_Text = new AppControl.MyLable();
            this.level = new AppControl.MyLevel();
            this.pTick = new System.Windows.Forms.PictureBox();
            this.pEq = new System.Windows.Forms.PictureBox();
            this.EqIcon = new AppControl.MyEqIcon();
            this.pBox_Lock = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pTick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Lock)).BeginInit();
            this.SuspendLayout();
            // 
            // upDowTxt
            // 
            this.upDowTxt.Name = "upDowTxt";
            this.upDowTxt.Click += new System.EventHandler(this.upDowTxt_Click);
            this.upDowTxt.ValueChanged += new System.EventHandler(this.upDowTxt_ValueChanged);
            this.upDowTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.upDowTxt_KeyPress);
            this.upDowTxt.LostFocus += new System.EventHandler(this.upDowTxt_LostFocus);
            // 
            // btn_Mute
            // 
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.Click += new System.EventHandler(this.btn_Mute_Click);
            // 
            // btn_Phase
            // 
            this.btn_Phase.Name = "btn_Phase";
            this.btn_Phase.Click += new System.EventHandler(this.btn_Phase_Click);
            // 
            // tBar
            // 
            this.tBar.Name = "tBar";
            this.tBar.Scroll += new System.EventHandler(this.tBar_Scroll);
            this.tBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseUp);
            this.tBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseMove);
            this.tBar.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseWheel);
            // 
            // btn_ChannelText
            // 
            this.btn_ChannelText.Name = "btn_ChannelText";
            // 
            // lbl_Text
            // 
            this.lbl_Text.Name = "lbl_Text";
            // 
            // level
            // 
            this.level.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.level.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.level.Location = new System.Drawing.Point(0, 0);
            this.level.MaxValue = 12;
            this.level.Name = "level";
            this.level.Size = new System.Drawing.Size(158, 17);
            this.level.TabIndex = 9;
            this.level.Top = this.ClientRectangle.Top + levelOffsetTop - this.levelHeight - 2;
            // 
            // pTick
            // 
            this.pTick.BackColor = System.Drawing.SystemColors.Control;
            this.pTick.Location = new System.Drawing.Point(116, 0);
            this.pTick.Name = "pTick";
            this.pTick.Size = new System.Drawing.Size(158, 64);
            this.pTick.TabIndex = 5;
            this.pTick.TabStop = false;
            this.pTick.Paint += new System.Windows.Forms.PaintEventHandler(this.pTick_Paint);
            // 
            // pEq
            // 
            this.pEq.BackColor = System.Drawing.Color.Transparent;
            this.pEq.ErrorImage = null;
            this.pEq.InitialImage = null;
            this.pEq.Location = new System.Drawing.Point(3, 22);
            this.pEq.Name = "pEq";
            this.pEq.Size = new System.Drawing.Size(36, 36);
            this.pEq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pEq.TabIndex = 95;
            this.pEq.TabStop = false;
            this.pEq.Visible = false;
            // 
            // EqIcon
            // 
            this.EqIcon.Located = true;
            this.EqIcon.Location = new System.Drawing.Point(3, 21);
            this.EqIcon.Name = "EqIcon";
            this.EqIcon.Size = new System.Drawing.Size(36, 36);
            this.EqIcon.TabIndex = 0;
            this.EqIcon.Click += new System.EventHandler(this.EqIcon_Click);
            // 
            // pBox_Lock
            // 
            this.pBox_Lock.BackColor = System.Drawing.SystemColors.Control;
            this.pBox_Lock.Location = new System.Drawing.Point(115, 22);
            this.pBox_Lock.Name = "pBox_Lock";
            this.pBox_Lock.Size = new System.Drawing.Size(37, 41);
            this.pBox_Lock.TabIndex = 11;
            this.pBox_Lock.TabStop = false;
            // 
            // MyTextBar
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.upDowTxt);
            this.Controls.Add(this.btn_Mute);
            this.Controls.Add(this.btn_Phase);
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.btn_ChannelText);
            this.Controls.Add(this.lbl_Text);
            this.Controls.Add(this.level);
            this.Controls.Add(this.pTick);
            this.Controls.Add(this.pEq);
            this.Controls.Add(this.EqIcon);
            this.Controls.Add(this.pBox_Lock);
            this.Size = new System.Drawing.Size(257, 85);
            ((System.ComponentModel.ISupportInitialize)(this.pTick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Lock)).EndInit();
            this.ResumeLayout(false);

        }

    }




}
