/*
 * Edits six numeric parameters and a bypass state in one WinForms user control: a threshold shown
 * both on a slider (tBar), with a scale drawn in pLeft, and in a value box, plus five more value
 * boxes and a toggle button. Most properties pass straight through to a child control. OnPaint
 * re-applies layout, visibility, colours and ranges on every repaint and, when FixValues is set,
 * rebuilds Attack and Release as positions in a sorted list. Child handlers record the changed
 * parameter in Logo and raise ValueChanged unless _byCode marks the write as made by code. The
 * threshold is kept in _thrdValue, because each repaint writes ThrdValue back into the slider and
 * its box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using AppHelper;
using System.Runtime.InteropServices;
namespace AppControl 
{
    /// <summary>
    /// Drc控件
    /// </summary>
    public partial class MyDrcControl : System.Windows.Forms.UserControl,IText
    {
        #region Enum
        /// <summary>
        /// Drc控件上哪个值改变引起触发
        /// </summary>
        public enum DrcLogo 
	    {
		  /// <summary>
		  /// Each member names the box whose last change or click set Logo. Thrd is also set by the
		  /// slider's Scroll and MouseWheel handlers.
		  /// </summary>
		  Thrd,
          Ratio,
          Hold,
          Attack,
          Release,
          Knee
	    }
        /// <summary>
        /// 标题样式
        /// </summary>
        public enum TitleMode
        {
            /// <summary>
            /// 显示一条横线
            /// </summary>
            Line,
            /// <summary>
            /// 显示区域框
            /// </summary>
            Box,
            /// <summary>
            /// The TitleType getter keeps a stored value only when its In check against Box and
            /// Line passes; any other value, such as this one, is read back as Line and stored as
            /// Line.
            /// </summary>
            Single,
            SingleLine,
        }
        /// <summary>
        /// TrackBar上刻度的样式
        /// </summary>
        public enum TickMode
        {
            /// <summary>
            /// DrawTickLine tests only Precision, which adds dots between the long tick lines;
            /// OnPaint also copies the chosen value to tBar.TickType.
            /// </summary>
            Standard,
            Precision,
            AutoTicks,
            None,
        }
        #endregion
        #region 字段
        private Color _buttonFontColor;
        private Color _labelFontColor;
        private Font _buttonFont;
        private Font _labelFont;
        private bool _showBtnBorder;
        private TitleMode _titleType;
        private Color _titleBoxColor;
        /// <summary>
        /// The visibility flags start true, so every box, the slider and the labels show until a
        /// caller turns them off; OnPaint and SetUprightSize read these fields directly rather than
        /// the properties.
        /// </summary>
        private bool _showtBar = true;
        private bool _showRatio = true;
        private bool _showHold = true;
        private bool _showRelease = true;
        private bool _showKnee = true;
        private bool _showAttack = true;
        private bool _showLable = true;
        private bool _showThrdLable = true;
        private BorderStyle _borderStyle;
        private Color _textColor;
        private bool _titleVisible = true;
        /// <summary>
        /// ControlIndex is placed in front of the label text list by GetLableText and is passed to
        /// SetLanguage as the key for this control.
        /// </summary>
        private string _controlIndex;
        private int _channelId;
        private string _channelName;
        private int _modAddr;
        private int _tickFrequency;
        private int _upDownTextWith;
        private int _smallChange;
        /// <summary>
        /// The threshold is held here rather than read from tBar. ThrdValue reads it, and each
        /// OnPaint pushes it back into tBar and txt_Thrd, so every path that lets the user change
        /// the threshold must also update this field.
        /// </summary>
        private float _thrdValue;
        private float _thrdMaxValue;
        private float _thrdMinValue;
        private Color _btnColor;
        private DrcLogo _logo;
        /// <summary>
        /// Set to true only around assignments made by code. RaiseValueChanged checks it, so a box
        /// value written from a property setter or from OnPaint does not raise ValueChanged.
        /// </summary>
        private bool _byCode;
        /// <summary>
        /// Toggled by btn_ByPass_Click; OnPaint turns it into the button's ImageChoose.
        /// </summary>
        private bool _isByPass;
        private bool _buttonVisible = true;
        /// <summary>
        /// When non-null, OnPaint switches the Attack and Release boxes to list mode, where each
        /// holds an index into a list built from these values.
        /// </summary>
        private uint[] _fixValues;
        /// <summary>
        /// pLeft_Paint draws the position arrow only while this is true.
        /// </summary>
        private bool _activity;
        private Font _textFont;
        private TickStyle _tickStyle;
        private Color _tickColor;
        private TickMode _tickType;
        private int _tickStep;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public MyDrcControl()
        {
            // InitializeComponent has to run first, because the child controls used below are null
            // until it creates them.
            InitializeComponent();
            // The up/down buttons of the value boxes also raise UpDowClick (their ValueChanged raises ours).
            foreach (MyUpDownText t in new MyUpDownText[] { txt_Thrd, txt_Ratio, txt_Hold, txt_Attack, txt_Release, txt_Knee })
                t.UpDownClick += txt_UpDownClick;
        }
        #region FULL
        /// <summary>
        /// 按钮的字体颜色
        /// </summary>
        [DefaultValue(typeof(Color))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("按钮的字体颜色")]
        public Color ButtonFontColor
        {
            get
            {
                return _buttonFontColor;
            }
            set 
            {
                _buttonFontColor = value;
             }
        }

        /// <summary>
        /// 标签的字体颜色
        /// </summary>
        [DefaultValue(typeof(Color))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("按钮的字体颜色")]
        public Color LabelFontColor
        {
            get { return _labelFontColor; }
            set { _labelFontColor = value; }
        }
        /// <summary>
        /// 按钮的字体
        /// </summary>
        [DefaultValue(typeof(Color))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("按钮的字体")]
        public Font ButtonFont
        {
            get { return _buttonFont; }
            set { _buttonFont = value; }

        }

        /// <summary>
        /// 指示拉杆控件按钮是否显示图片样式
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示拉杆控件按钮是否显示图片样式")]
        public bool ShowBtnBorder
        {
            get { return _showBtnBorder; }
            set { _showBtnBorder = value; }
        }
        /// <summary>
        /// 标题样式
        /// </summary>
        [DefaultValue(typeof(TitleMode))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("标题样式")]
        public TitleMode TitleType
        {
            get 
            {
                // This getter can write: a stored value that fails the In check against Box and
                // Line is replaced by Line and stored, so later reads return Line as well.
                if (_titleType.In(TitleMode.Box, TitleMode.Line))
                    return _titleType;
                else
                    return _titleType = TitleMode.Line;
            }
            set
            {
                _titleType = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 文本
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("文本")]
        public override string Text
        {
            get
            {
                // Only the value read is blanked while TitleVisible is false; base.Text keeps the
                // stored text, so turning TitleVisible back on shows it again.
                return this.TitleVisible ? base.Text : "";
            }
            set { base.Text = value; }
        }
        /// <summary>
        /// 标题框颜色
        /// </summary>
        [DefaultValue(typeof(Color))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("标题框颜色")]
        public Color TitleBoxColor
        {
            get
            {
                // Transparent is replaced by Yellow on first read and stored. The default
                // Color.Empty is not equal to Transparent, so it is returned unchanged.
                return _titleBoxColor.Equals(Color.Transparent) ? _titleBoxColor = Color.Yellow : _titleBoxColor;
            }
            set { _titleBoxColor = value; }
        }
        /// <summary>
        /// 指示是否显示电平拉杆输入框
        /// </summary>
        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示电平拉杆输入框")]
        public bool ShowtBar
        {
            get { return _showtBar; }
            set { _showtBar = value; }
        }
        /// <summary>
        /// 指示是否显示压缩比(Ratio)输入框
        /// </summary>
        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示压缩比(Ratio)输入框")]
        public bool ShowRatio
        {
            get { return _showRatio; }
            set { _showRatio = value; }
        }
        /// <summary>
        /// 指示是否显示保存时间(Hold)输入框
        /// </summary>

        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示保存时间(Hold)输入框")]
        public bool ShowHold
        {
            get { return _showHold; }
            set { _showHold = value; }
        }
        /// <summary>
        /// 指示是否显示释放时间(Release)输入框
        /// </summary>
        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示释放时间(Release)输入框")]
        public bool ShowRelease
        {
            get { return _showRelease; }
            set { _showRelease = value; }
        }
        /// <summary>
        /// 指示是否显示拐点(Kee)输入框
        /// </summary>
        
        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示拐点(Kee)输入框")]
        public bool ShowKnee
        {
            get { return _showKnee; }
            set { _showKnee = value; }
        }
        /// <summary>
        /// 指示是否显示启控时间(Attack)输入框
        /// </summary>

        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示启控时间(Attack)输入框")]
        public bool ShowAttack
        {
            get { return _showAttack; }
            set { _showAttack = value; }
        }
        /// <summary>
        /// 指示是否显示标签
        /// </summary>
        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示标签")]
        public bool ShowLable
        {
            get { return _showLable; }
            set { _showLable = value; }
        }
        /// <summary>
        /// 指示是否显示Thrd标签
        /// </summary>
        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示Thrd标签")]
        public bool ShowThrdLable
        {
            get { return _showThrdLable; }
            set { _showThrdLable = value; }
        }
        /// <summary>
        /// 控件中的边框样式
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("控件中的边框样式")]
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set 
            { 
                _borderStyle = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 文本颜色
        /// </summary>
        [DefaultValue(typeof(Color))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("文本颜色")]
        public Color TextColor
        {
            get 
            {
                // Unless the In check against Gray and Black passes, the read resets the stored
                // colour to Black. DrawTickText uses this colour for the scale numbers.
                return _textColor.In(Color.Gray, Color.Black) ? _textColor : _textColor = Color.Black;
            }
            set { _textColor = value; }
        }
        /// <summary>
        /// 指示是否隐藏标题
        /// </summary>
        [DefaultValue(true)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否隐藏标题")]
        public bool TitleVisible
        {
            get {
                return _titleVisible;
            }
            set 
            {
                _titleVisible = value;
            }
        }
        /// <summary>
        /// 控件的身份标识
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("表示该控件的身份标识")]
        public string ControlIndex
        {
            get 
            {
                return _controlIndex;
            }
            set {_controlIndex= value;}
        }
        /// <summary>
        /// 通道序号
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("通道序号")]
        public int ChannelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }
        /// <summary>
        /// 通道名称
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("通道名称")]
        public string ChannelName
        {
            get { return _channelName; }
            set { _channelName = value; }
        }
        /// <summary>
        /// 模块地址
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("模块地址")]
        public int ModAddr
        {
            get { return _modAddr; }
            set { _modAddr = value; }
        }
        /// <summary>
        /// 指示在TrackBar刻度线间的位置数
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示在TrackBar刻度线间的位置数")]
        public int TickFrequency
        {
            get { return _tickFrequency; }
            set { _tickFrequency = value; }
        }
        /// <summary>
        /// UpDownText的宽度
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("UpDownText的宽度")]
        public int UpDownTextWith
        {
            get { return _upDownTextWith; }
            set
            {
                _upDownTextWith = value;
            }
        }
        /// <summary>
        /// 滑块为响应键盘输入（箭头键）而移动的位置数
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("滑块为响应键盘输入（箭头键）而移动的位置数")]
        public int SmallChange
        {
            get { return _smallChange; }
            // Clamped to 1..100. For example, 150 is stored as 100, while 0 or -5 is stored as 1,
            // and 37 is kept. The field itself starts at 0 until this setter runs, and the
            // mouse-wheel handler steps the slider by this amount.
            set { _smallChange = value>=100?100:value<=1?1:value; }
        }

        /// <summary>
        /// 电平值
        /// </summary>
        [DefaultValue(6)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("电平值")]
        public float ThrdValue
        {
            get { 
                // When _thrdValue lies outside ThrdMinValue..ThrdMaxValue, the getter returns half
                // the span rather than the stored value. With a range of -50..50, a stored 80
                // reads as 50. Both range fields start at 0, so until they are set, any non-zero
                // stored value reads as 0.
                return  _thrdValue <= ThrdMaxValue && _thrdValue >= ThrdMinValue ? _thrdValue
                : ((ThrdMaxValue- ThrdMinValue) / 2);
            }
            set
            {
                // The value is truncated to a short before the slider gets it, and _thrdValue
                // receives the same truncated number. For example, 12.7 is stored as 12 in both.
                _thrdValue = tBar.Value = (short)value;
            }
        }
        /// <summary>
        /// 电平值最大值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("电平值最大值")]
        public float ThrdMaxValue
        {
            get
            {
                return _thrdMaxValue;
            }
            set
            {
               _thrdMaxValue=value;
                // Only tBar keeps the range. OnPaint copies tBar.Maximum and tBar.Minimum into
                // txt_Thrd's MaxValue and MinValue, so the box follows on the next repaint.
                tBar.Maximum = value;
            }
        }
        /// <summary>
        /// 电平值最小值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("电平值最小值")]
        public float ThrdMinValue
        {
            get
            {
                return _thrdMinValue;
            }
            set
            {
                _thrdMinValue = value;
                tBar.Minimum = value;
            }
        }
        /// <summary>
        /// 压缩比例
        /// </summary>
        [DefaultValue(6)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("压缩比例")]
        public float RatioValue
        {
            get {
                // This reads the box's current value. If that value lies outside the box's own
                // range, the getter returns half the span; with the default range of -50..50, that
                // is 50.
                return txt_Ratio.Value <= RatioMaxValue && txt_Ratio.Value >= RatioMinValue
                ? txt_Ratio.Value : ((RatioMaxValue - RatioMinValue) / 2); 
            }
            set
            {
                // Math.Round rounds a midpoint to the even neighbour, so 2.5 becomes 2 and 3.5
                // becomes 4. The _byCode flag keeps any ValueChanged that the box raises during
                // the write from leaving the control.
                _byCode = true; txt_Ratio.Value = (short)Math.Round(value); _byCode = false;
            }
        }
        /// <summary>
        /// 压缩比例最大值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("压缩比例最大值")]
        public float RatioMaxValue
        {
            get
            {
                return txt_Ratio.MaxValue;
            }
            set
            {
                // The fractional part is dropped by the cast. RatioValue's getter uses this bound
                // for its range check.
                txt_Ratio.MaxValue = (short)value;
            }
        }
        /// <summary>
        /// 压缩比例最小值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("压缩比例最小值")]
        public float RatioMinValue
        {
            get
            {
                return txt_Ratio.MinValue;
            }
            set
            {
                txt_Ratio.MinValue = (short)value;
            }
        }
        /// <summary>
        /// 保持时间
        /// </summary>
        [DefaultValue(typeof(uint))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("保持时间")]
        public uint HoldValue
        {
            get {
                // Outside the range, the getter returns half the span using unsigned integer
                // division. With the default range of 0..50, this gives 25.
                return txt_Hold.Value <= HoldMaxValue && txt_Hold.Value >= HoldMinValue ? (uint)txt_Hold.Value : (HoldMaxValue - HoldMinValue) / 2;
            }
            set
            {
                // This is the same code-write guard used by RatioValue, so setting the property
                // raises no ValueChanged.
                _byCode = true; txt_Hold.Value = (short)value; _byCode = false;
            }
        }
        /// <summary>
        /// 保持时间最大值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("保持时间最大值")]
        public uint HoldMaxValue
        {
            get
            {
                return (uint)txt_Hold.MaxValue;
            }
            set
            {
                txt_Hold.MaxValue = (short)value;
            }
        }
        /// <summary>
        /// 保持时间最小值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("保持时间最小值")]
        public uint HoldMinValue
        {
            get
            {
                return (uint)txt_Hold.MinValue;
            }
            set
            {
                txt_Hold.MinValue = (short)value;
            }
        }
        /// <summary>
        /// 启控时间
        /// </summary>
        [DefaultValue(typeof(uint))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("启控时间")]
        public uint AttackValue
        {
            // With FixValues the box holds a position in its list (see OnPaint): the value is the
            // entry at that position, and a value set is looked up (added when not listed yet).
            get{return txt_Attack.Value <= AttackMaxValue && txt_Attack.Value >= AttackMinValue ? (uint)txt_Attack.GetSwitchValue(txt_Attack.Value) : (AttackMaxValue - AttackMinValue) / 2;}
            // The setter writes the box inside the _byCode guard, so no ValueChanged event goes
            // out.
            set
            {
                // In list mode (Items is non-empty, as OnPaint makes it when FixValues is set), a
                // value not yet listed is appended and MaxValue is raised to the new last index,
                // so the position lookup that follows can reach it. The appended entry sits at the
                // end until the next OnPaint rebuilds the sorted list, which includes the current
                // value.
                if (txt_Attack.Items.Count > 0 && !txt_Attack.Items.Contains(value)) { txt_Attack.Items.Add(value); txt_Attack.MaxValue = txt_Attack.Items.Count - 1; }
                _byCode = true; txt_Attack.Value = (short)txt_Attack.SetSwitchValue(value); _byCode = false;
            }
        }
        /// <summary>
        /// 启控时间最大值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("启控时间最大值")]
        public uint AttackMaxValue
        {
            get
            {
                return (uint)txt_Attack.MaxValue;
            }
            set
            {
                // In list mode, MaxValue is the last list index that OnPaint and the AttackValue
                // setter maintain, so a range set from outside is ignored. In that mode the getter
                // also returns an index, not a time.
                if (txt_Attack.Items.Count == 0) txt_Attack.MaxValue = (short)value;
            }
        }
        /// <summary>
        /// 启控时间最小值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("启控时间最小值")]
        public uint AttackMinValue
        {
            get
            {
                return (uint)txt_Attack.MinValue;
            }
            set
            {
                // This follows the same rule as AttackMaxValue. In list mode, OnPaint fixes
                // MinValue at 0.
                if (txt_Attack.Items.Count == 0) txt_Attack.MinValue = (short)value;
            }
        }
        /// <summary>
        /// 释放时间
        /// </summary>

        [DefaultValue(typeof(uint))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("释放时间")]
        public uint ReleaseValue
        { get
        {
            // A position in the list with FixValues, as AttackValue.
            return txt_Release.Value <= ReleaseMaxValue && txt_Release.Value >= ReleaseMinValue ? (uint)txt_Release.GetSwitchValue(txt_Release.Value) : (ReleaseMaxValue - ReleaseMinValue) / 2;
        }
            set
            {
                // Release uses the same list-mode handling as AttackValue. Its box gets its own
                // copy of the entries, so a value appended here extends only txt_Release.Items.
                if (txt_Release.Items.Count > 0 && !txt_Release.Items.Contains(value)) { txt_Release.Items.Add(value); txt_Release.MaxValue = txt_Release.Items.Count - 1; }
                _byCode = true; txt_Release.Value = (short)txt_Release.SetSwitchValue(value); _byCode = false;
            }
        }
        /// <summary>
        /// 释放时间最大值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("释放时间最大值")]
        public uint ReleaseMaxValue
        {
            get
            {
                return (uint)txt_Release.MaxValue;
            }
            set
            {
                // This setting is ignored in list mode, as for AttackMaxValue.
                if (txt_Release.Items.Count == 0) txt_Release.MaxValue = (short)value;
            }
        }
        /// <summary>
        /// 释放时间最小值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("释放时间最小值")]
        public uint ReleaseMinValue
        {
            get
            {
                return (uint)txt_Release.MinValue;
            }
            set
            {
                if (txt_Release.Items.Count == 0) txt_Release.MinValue = (short)value;
            }
        }
        /// <summary>
        /// 拐点
        /// </summary>
        [DefaultValue(typeof(uint))]
        [CategoryAttribute("附加属性"), DescriptionAttribute("拐点")]
        public uint KneeValue
        {
            get {
                // Outside the range, the getter returns half the span; the default range is 0..50,
                // which gives 25.
                return txt_Knee.Value <= KneeMaxValue && txt_Knee.Value >= KneeMinValue ? (uint)txt_Knee.Value : (KneeMaxValue - KneeMinValue) / 2;}
            set
            {
                // This is the same code-write guard as in the other setters, so a Knee value set
                // by code raises no event.
                _byCode = true; txt_Knee.Value = (short)value; _byCode = false;
            }
        }
        /// <summary>
        /// 拐点最大值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("拐点最大值")]
        public uint KneeMaxValue
        {
            get
            {
                return (uint)txt_Knee.MaxValue;
            }
            set
            {
                txt_Knee.MaxValue = (short)value;
            }
        }
        /// <summary>
        /// 拐点最小值
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("拐点最小值")]
        public uint KneeMinValue
        {
            get
            {
                return (uint)txt_Knee.MinValue;
            }
            set
            {
                txt_Knee.MinValue = (short)value;
            }
        }
        /// <summary>
        /// 反相按钮背景色
        /// </summary>
        [DefaultValue(typeof(Color))]
        [DescriptionAttribute("反相按钮背景色")]
        [CategoryAttribute("附加属性")]
        public Color ButtonColor
        {
            get
            {
                // Transparent is replaced by DarkGray on first read and stored. OnPaint copies
                // this colour to the up/down buttons of all six boxes.
                return _btnColor.Equals(Color.Transparent) ? _btnColor =Color.DarkGray : _btnColor;
            }
            set { _btnColor = value; }
        }
        /// <summary>
        /// 指示是由于哪个值改变而触发ValueChanged事件
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是由于哪个值改变而触发相关事件")]
        public DrcLogo Logo
        {
            // This property is read-only. The handlers assign _logo just before they raise
            // ValueChanged or UpDowClick, so subscribers read the parameter behind that event
            // here.
            get { return _logo; }

        }
        /// <summary>
        /// 指示当前是否旁通模式
        /// </summary>
        [DefaultValue(false)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示当前是否旁通模式")]
        public bool IsByPass
        {
            get { return _isByPass; }
            // Storing the flag does not repaint the control. The bypass image changes at the next
            // OnPaint, which bases ImageChoose on this value.
            set { _isByPass = value; }
        }
        /// <summary>
        /// 指示是否显示旁通按钮
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示是否显示旁通按钮")]
        [DefaultValue(true)]
        public bool ButtonVisible
        {
            get { return _buttonVisible; }
            set
            {
                _buttonVisible = value;
                // The button is shown or hidden at once. The flag also decides whether the
                // button's width counts in OnPaint's width budget and whether the upright layout
                // starts the panel below the button.
                this.btn_ByPass.Visible = _buttonVisible;

            }
        }
        /// <summary>
        /// 对于Attack和Release查表方式下的值集合
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("对于Attack和Release查表方式下的值集合")]
        public uint[] FixValues
        {
            get { return _fixValues; }
            set
            {
                // The array reference is kept, not copied, and OnPaint reads it on every repaint.
                // Changes to its elements therefore reach the Attack and Release lists at the next
                // paint.
                _fixValues = value;
            }
        }
        /// <summary>
        /// 指示控件是否当前的活动控件
        /// </summary>
        [DefaultValue(false)]
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示控件是否当前的活动控件")]
        public bool Activity
        {
            get { return _activity;}
            set 
            { 
                _activity = value;
                // Both the scale and the slider are invalidated, so the arrow in pLeft_Paint
                // appears or disappears at once.
                this.pLeft.Invalidate();
                this.tBar.Invalidate();
            }
        }
        /// <summary>
        /// 文本字体
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("文本字体")]
        public Font TextFont
        {
            get
            {
               // A SimSun 12 font is created the first time the property is read while none is
               // set, and that same instance is kept for later reads.
               return _textFont = _textFont == null ? new Font("SimSun", 12) : _textFont;
            }
            set
            {
                _textFont = value;
            }
        }
        /// <summary>
        /// 指示在TrackBar那些位置显示刻度
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示在TrackBar哪些位置显示刻度")]
        public TickStyle TickStyle
        {
            get { return _tickStyle; }
            set { _tickStyle = value;
            // pLeft_Paint uses the tick style to place the scale rectangle, so pLeft is
            // invalidated to move it.
            pLeft.Invalidate();
            
            }
        }
        /// <summary>
        /// 指示多少个间隔画一刻度
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("指示多少个间隔画一刻度")]
        public int TickStep
        {
            get { return _tickStep; }
            set { _tickStep = value;
            pLeft.Invalidate();
            
            }
        }
        /// <summary>
        /// TrackBar上刻度的样式
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("刻度样式")]
        [DefaultValue(typeof(TickMode))]
        public TickMode TickType
        {
            get { return _tickType; }
            set { _tickType = value;
            // Invalidating pLeft redraws it with or without the Precision dots. The setting
            // reaches tBar.TickType only at the next OnPaint of the control itself.
            pLeft.Invalidate();
           
            }
        }
        /// <summary>
        /// 箭头如何显示
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("箭头如何显示")]
        public bool ButttonImage
        {
            // True means the picture style and false means the plain button style; no other
            // ButtonMode value is ever set through this property.
            get { return btn_ByPass.ButtonStyle == MyBaseButton.ButtonMode.Pictrue; }
            set { btn_ByPass.ButtonStyle = value ? MyBaseButton.ButtonMode.Pictrue : MyBaseButton.ButtonMode.Button; }
        }
        /// <summary>
        /// 拉杆轴颜色
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("拉杆轴颜色")]
        public Color TrackBarBackColor
        {
            get { return tBar.BackColor; }
            // One colour is applied to the slider, the outer panel and the scale so that they read
            // as one strip. The getter reports only the slider's colour.
            set { tBar.BackColor = flpnl.BackColor = pLeft.BackColor = value; }
        }
        /// <summary>
        /// 拉杆经过的轴颜色
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("拉杆经过的轴颜色")]
        public Color TrackBarColor
        {
            get { return tBar.TrackBarColor; }
            set { tBar.TrackBarColor = value; }
        }
        /// <summary>
        /// 旁通时颜色
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("旁通时按钮颜色")]
        public Color ByPassColor
        {
            // If the button's colour is Transparent, Yellow is written into the button and
            // returned; any other colour is written back unchanged. OnPaint calls this getter, so
            // the replacement happens on the first repaint at the latest.
            get { return this.btn_ByPass.ByPassColor.Equals(Color.Transparent)?this.btn_ByPass.ByPassColor=Color.Yellow :this.btn_ByPass.ByPassColor=  this.btn_ByPass.ByPassColor; }
            set { this.btn_ByPass.ByPassColor = value; }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initi()
        {
            // Setting the border style goes through the property, which invalidates the control;
            // OnPaint then applies it to flpnl.
            BorderStyle = BorderStyle.FixedSingle;

            // This detaches both panels from flpnl. Only the two that are added back below remain,
            // each still holding whatever children it had.
            flpnl.Controls.Clear();
            #region ByPass
            // The bypass button is moved to a fixed corner with a width of 48, the same width
            // OnPaint forces on every repaint.
            btn_ByPass.Location = new Point(4, 4);
            btn_ByPass.Width = 48;
            #endregion
            #region Ratio
            // The first panel fills flpnl and gains the Ratio label and box, which it already held
            // from InitializeComponent.
            flpnl.Controls.Add(flowLayoutPanel1);
            flowLayoutPanel1.Dock = DockStyle.Fill;
             flowLayoutPanel1.Controls.Add(lbl_Ratio);
            flowLayoutPanel1.Controls.Add(txt_Ratio);
            #endregion
            #region Hold
            // The second panel is docked at the bottom. Adding the Hold label and box to it moves
            // them out of the first panel, because a control has only one parent, so Hold ends up
            // beside the scale and slider. SetUprightSize moves them back.
            flpnl.Controls.Add(flowLayoutPanel2);
            flowLayoutPanel2.Dock = DockStyle.Bottom;
            flowLayoutPanel2.Controls.Add(lbl_Hold);
            flowLayoutPanel2.Controls.Add(txt_Hold);
            #endregion
          }
        /// <summary>
        /// 设置面板的显示与否的显示位置
        /// </summary>
        /// <param name="panel">面板</param>
        private void SetPanelVisible(Panel panel)
        {
            // The new width is the larger of the current width and the preferred width that
            // GetListPreferredSize reports, and the preferred width counts only while the panel
            // and flpnl are visible. The width therefore only grows. For example, a preferred
            // width of 300 against a current width of 250 gives 300, while a hidden panel stays at
            // 250.
            panel.Width = Math.Max(panel.Visible && this.flpnl.Visible ? panel.GetListPreferredSize().Width : 0, panel.Width);
        }
        /// <summary>
        /// A control taller than wide (the limiter, compressor and noise-gate panels of the pages)
        /// stands upright: the bypass button on top, the scale and the threshold slider (upright)
        /// below it, then each shown value box under its label, one row each.
        /// </summary>
        private void SetUprightSize()
        {
            // The button is centred horizontally. For example, a control 60 pixels wide puts the
            // 48-pixel button at x = 6. When the button is hidden, it is still placed there, but
            // the panel starts at the same top instead of 4 pixels under it.
            int top = base.Padding.Top + 2;
            this.btn_ByPass.Dock = DockStyle.None;
            this.btn_ByPass.Location = new Point((base.Width - this.btn_ByPass.Width) / 2, top);
            if (_buttonVisible)
                top = this.btn_ByPass.Bottom + 4;
            // The panel takes all the remaining height, with 1 pixel left free at each side. For
            // example, a height of 300 with a 20-pixel button at top 2 gives top = 26 and a panel
            // height of 300 - 0 - 1 - 26 = 273.
            this.flpnl.SetBounds(1, top, base.Width - 2, base.Height - base.Padding.Bottom - 1 - top);
            // This is the inner width shared by every row, the scale and the slider.
            int width = this.flpnl.ClientSize.Width - this.flpnl.Padding.Horizontal;

            // The rows of the shown boxes stack in the first panel (Initi puts Hold beside the slider);
            // the label of a hidden box leaves with it.
            MyLable[] lbls = { lbl_Thrd, lbl_Ratio, lbl_Hold, lbl_Attack, lbl_Release, lbl_Knee };
            MyUpDownText[] txts = { txt_Thrd, txt_Ratio, txt_Hold, txt_Attack, txt_Release, txt_Knee };
            // Thrd is always stacked, because it has no visibility flag; only its label follows
            // _showThrdLable.
            bool[] shown = { true, _showRatio, _showHold, _showAttack, _showRelease, _showKnee };
            int y = 0;
            for (int i = 0; i < txts.Length; i++)
            {
                if (!shown[i])
                {
                    // Only the label of a hidden box is taken out of its panel. The box stays
                    // where it is, and OnPaint hides it through its Visible flag.
                    if (lbls[i].Parent != null) lbls[i].Parent.Controls.Remove(lbls[i]);
                    continue;
                }
                // The parent checks keep shown controls from being added again, and they pull Hold
                // back from the second panel after Initi moved it there.
                if (lbls[i].Parent != this.flowLayoutPanel1) this.flowLayoutPanel1.Controls.Add(lbls[i]);
                if (txts[i].Parent != this.flowLayoutPanel1) this.flowLayoutPanel1.Controls.Add(txts[i]);
                // Docking is cleared because a docked control is positioned by its parent's layout
                // and would ignore the Location and SetBounds calls below.
                lbls[i].Dock = txts[i].Dock = DockStyle.None;
                // A label takes a row only while labels are shown, using ShowThrdLable for the
                // threshold and ShowLable for the rest; otherwise the box starts at the current y.
                if (i == 0 ? _showThrdLable : _showLable)
                {
                    lbls[i].Location = new Point(2, y);
                    y = lbls[i].Bottom;
                }
                // Each box is 22 pixels high, and rows are 2 pixels apart. For example, a label
                // ending at y = 15 puts its box at 15..37, and the next row starts at 39.
                txts[i].SetBounds(2, y, width - 4, 22);
                y = txts[i].Bottom + 2;
            }
            this.flowLayoutPanel1.Dock = this.flowLayoutPanel2.Dock = DockStyle.None;
            // Only the upright layout hides or shows the whole slider panel; the horizontal layout
            // only toggles pLeft and tBar in OnPaint.
            this.flowLayoutPanel2.Visible = _showtBar;
            if (_showtBar)
            {
                // The slider takes the height the rows leave; the scale stands on its left.
                int bar = this.flpnl.ClientSize.Height - this.flpnl.Padding.Vertical - y;
                this.flowLayoutPanel2.SetBounds(this.flpnl.Padding.Left, this.flpnl.Padding.Top, width, bar);
                this.pLeft.Dock = this.tBar.Dock = DockStyle.None;
                // The scale takes two fifths of the width and the slider the rest. For example, a
                // width of 56 gives the scale 22 pixels and the slider 34, starting at x = 22.
                this.pLeft.SetBounds(0, 0, width * 2 / 5, bar);
                this.tBar.Orientation = Orientation.Vertical;
                this.tBar.SetBounds(this.pLeft.Right, 0, width - this.pLeft.Right, bar);
            }
            // Under the slider, or from the top where there is none.
            this.flowLayoutPanel1.SetBounds(this.flpnl.Padding.Left, _showtBar ? this.flpnl.ClientSize.Height - this.flpnl.Padding.Bottom - y : this.flpnl.Padding.Top, width, y);
        }
        #region IText 成员
        /// <summary>
        /// 获取文本
        /// </summary>
        /// <returns></returns>
        public string GetLableText()
        {
            // Only the first name gets the prefix. For example, a ControlIndex of "D1" gives
            // "D1Ratio,Hold,Attack,Release,Knee", and a null ControlIndex is formatted as an empty
            // string.
            return string.Format("{0}Ratio,Hold,Attack,Release,Knee", ControlIndex);
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        /// <param name="NameAndTexts">参数</param>
        public void SetLableText(string NameAndTexts)
        {
           // ControlIndex is passed as the key that SetLanguage uses, together with the caller's
           // name and text string.
           this.SetLanguage( ControlIndex, NameAndTexts);
        }
        #endregion
        #region Event
        /// <summary>
        /// 控件的Value值改变时触发
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("控件的Value值改变时触发")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 拉杆滑动时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBar_Scroll(object sender, EventArgs e)
        {
            // _thrdValue must be updated before the next repaint. OnPaint writes ThrdValue back
            // into tBar, so without this the dragged slider would return to the old threshold.
            _logo = DrcLogo.Thrd;
            _thrdValue = tBar.Value;
            txt_Thrd.Value = tBar.Value;
            RaiseValueChanged(e);
        }

        /// <summary>Raises ValueChanged for a value the user changed (dragged, typed or stepped), not one set by code.</summary>
        private void RaiseValueChanged(EventArgs e)
        {
            // The event is raised with this control as the sender, and only when a subscriber
            // exists and no code-write guard is active.
            if (!_byCode && ValueChanged != null) ValueChanged(this, e);
        }

        /// <summary>An up/down button of a value box stepped its value.</summary>
        private void txt_UpDownClick(object sender, EventArgs e)
        {
            // The Click dispatcher is reused to set Logo from the sender. For the threshold box,
            // the stepped value is copied into _thrdValue so the next repaint keeps it.
            txt_Thrd_Click(sender, e);
            if (sender == txt_Thrd) _thrdValue = txt_Thrd.Value;
            // The event is re-raised with this control as the sender, after Logo names the stepped
            // box.
            if (UpDowClick != null) UpDowClick(this, e);
        }
        /// <summary>
        /// 点击文本框右边的上下按钮时触发
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("点击文本框右边的上下按钮时触发")]
        public event EventHandler UpDowClick;

        #region 变量值加一/减一
        /// <summary>
        /// 变量值加一/减一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Thrd_Click(object sender, EventArgs e)
        {
            // Every Click handler and txt_UpDownClick lead here. A sender that is not one of the
            // six boxes leaves Logo unchanged.
            if (sender is MyUpDownText)
            {
                if ((MyUpDownText)sender == txt_Thrd)
                {
                    _logo = DrcLogo.Thrd;
                }
                else if ((MyUpDownText)sender == txt_Ratio)
                {
                    _logo = DrcLogo.Ratio;
                }
                else if ((MyUpDownText)sender == txt_Hold)
                {
                    _logo = DrcLogo.Hold;
                }
                else if ((MyUpDownText)sender == txt_Attack)
                {
                    _logo = DrcLogo.Attack;
                }
                else if ((MyUpDownText)sender == txt_Release)
                {
                    _logo = DrcLogo.Release;
                }
                else if ((MyUpDownText)sender == txt_Knee)
                {
                    _logo = DrcLogo.Knee;
                }
            }
        }
        /// <summary>
        /// 压缩比加一/减一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Ratio_Click(object sender, EventArgs e)
        {
            // All six Click handlers share the dispatcher above, so the mapping from box to Logo
            // lives in one place.
            txt_Thrd_Click(sender, e);
        }
        /// <summary>
        /// 保持时间加一/减一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Hold_Click(object sender, EventArgs e)
        {
            txt_Thrd_Click(sender, e);
        }
        /// <summary>
        /// 启控时间加一/减一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Attack_Click(object sender, EventArgs e)
        {
            txt_Thrd_Click(sender, e);
        }
        /// <summary>
        /// 释放时间加一/减一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Release_Click(object sender, EventArgs e)
        {
            txt_Thrd_Click(sender, e);
        }
        /// <summary>
        /// 拐点加一/减一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Knee_Click(object sender, EventArgs e)
        {
            txt_Thrd_Click(sender, e);
        }
        #endregion

        #region 控件值改变触发
        /// <summary>
        /// 值改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Thrd_ValueChanged(object sender, EventArgs e)
        {
            // A write made by code in OnPaint leaves _thrdValue alone, since that write is already
            // taken from ThrdValue. A user edit is copied in, so that the repaint started by
            // Invalidate writes the new value into the slider.
            _logo = DrcLogo.Thrd;
            if (!_byCode) _thrdValue = txt_Thrd.Value;
            this.Invalidate();
            RaiseValueChanged(e);
        }
        /// <summary>
        /// 值改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Ratio_ValueChanged(object sender, EventArgs e)
        {
            // Logo is set even during writes made by code, when no event is raised, so it can also
            // name the last box that code changed.
            _logo = DrcLogo.Ratio;
            this.Invalidate();
            RaiseValueChanged(e);
        }
        /// <summary>
        /// 值改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Hold_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Hold;
            this.Invalidate();
            RaiseValueChanged(e);
        }
        /// <summary>
        /// 值改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Attack_ValueChanged(object sender, EventArgs e)
        {
            // Like the other boxes, the Attack box sets Logo and repaints. In list mode,
            // subscribers should read AttackValue, which turns the box's position back into the
            // list entry.
            _logo = DrcLogo.Attack;
            this.Invalidate();
            RaiseValueChanged(e);

        }
        /// <summary>
        /// 值改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Release_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Release;
            this.Invalidate();
            RaiseValueChanged(e);
        }
        /// <summary>
        /// 值改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Knee_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Knee;
            this.Invalidate();
            RaiseValueChanged(e);
        }
        #endregion

        #region 控制UpDownText
      
        /// <summary>
        /// 控制UpDownText的文本框只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Thrd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits '0' to '9' (48 to 57) and, through the In check, backspace, Enter,
            // '-' and '.' (8, 13, 45, 46) are accepted. Marking any other key Handled keeps the
            // text box from inserting it. Range limits are left to the box.
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar.In(8, 13, 45, 46)))
                e.Handled = true;
        }
        /// <summary>
        /// 控制UpDownText的文本框只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Ratio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each box has its own copy of the same key filter, so changing the accepted keys
            // means editing all six.
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar.In(8, 13, 45, 46)))
                e.Handled = true;
        }
        /// <summary>
        /// 控制UpDownText的文本框只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Hold_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar.In(8, 13, 45, 46)))
                e.Handled = true;
        }
        /// <summary>
        /// 控制UpDownText的文本框只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Attack_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar.In(8, 13, 45, 46)))
                e.Handled = true;
        }
        /// <summary>
        /// 控制UpDownText的文本框只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Release_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar.In(8, 13, 45, 46)))
                e.Handled = true;
        }
        /// <summary>
        /// 控制UpDownText的文本框只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Knee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar.In(8, 13, 45, 46)))
                e.Handled = true;
        }
        #endregion
        /// <summary>
        /// Bypass按钮颜色改变触发
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("ByPass按钮事件")]
        public event EventHandler ByPassButtonClick;
        /// <summary>
        /// 旁通按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ByPass_Click(object sender, EventArgs e)
        {
            // The state is toggled before the event is raised, so ByPassButtonClick handlers read
            // the new IsByPass. Invalidate makes OnPaint switch the button image.
            _isByPass = !_isByPass;
            this.Invalidate();
            if (ByPassButtonClick != null) ByPassButtonClick(this, e);
        }
        /// <summary>
        /// 鼠标点击控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // The event is forwarded as this control's own mouse press, which OnMouseDown wraps so
            // that Logo survives, and then focus is taken.
            this.OnMouseDown(e);
            this.Select();
        }
        /// <summary>
        /// 左键松开触发事件
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("点击TrackBar上的画片松开鼠标时触发")]
        public event MouseEventHandler BarMouseUp;
        /// <summary>
        /// 左键松开触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            // The arguments come straight from tBar, so their coordinates are relative to the
            // slider, not to this control.
            if (BarMouseUp != null) BarMouseUp(this, e);
        }
        /// <summary>
        /// 鼠标再滑动事件
        /// </summary>
        [CategoryAttribute("附加属性"), DescriptionAttribute("在TrackBar的滑片上滑动鼠标时触发")]
        public event MouseEventHandler BarMouseMove;
        /// <summary>
        /// 左键滑动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
          
        }

        #endregion
        #endregion
        #region Function
        /// <summary>
        /// 控件的鼠标滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            if (sender is MyNewTrackBar)
            {
                if (((MyNewTrackBar)sender) == tBar)
                {
                    // The step runs against the wheel direction. For example, with a value of 10
                    // and SmallChange 5, a Delta of +120 gives 5 and a Delta of -120 gives 15. No
                    // ValueChanged is raised here.
                    this.tBar.Value = (short)(this.tBar.Value - Math.Sign(e.Delta) * SmallChange);
                    // The value is clamped to the maximum first and then to the minimum.
                    this.tBar.Value = (short)(this.tBar.Value > this.tBar.Maximum ? this.tBar.Maximum : (short)tBar.Value);
                    this.tBar.Value = (short)(this.tBar.Value < this.tBar.Minimum ? this.tBar.Minimum : (short)tBar.Value);
                    this.Select();
                    // Logo names the threshold after a wheel step, as it does after a slider drag.
                    _logo = DrcLogo.Thrd;
                }

            }
        }
        /// <summary>
        /// 鼠标点击控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Logo is saved and restored in finally, so MouseDown handlers cannot leave it
            // changed, even if they throw.
            DrcLogo tem = this.Logo;
            try
            {
                base.OnMouseDown(e);
            }
            finally
            {
                _logo = tem;
            }
        }
        /// <summary>
        /// 控件重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Both panels are widened to their preferred widths before the width budget below is
            // worked out; this can only enlarge them.
            SetPanelVisible(this.flowLayoutPanel1);
            SetPanelVisible(this.flowLayoutPanel2);


            this.lbl_Thrd.Size = this.lbl_Ratio.Size = this.lbl_Hold.Size = this.lbl_Attack.Size =
            this.lbl_Release.Size = this.lbl_Knee.Size = new Size();
            // This is the wider of the visible panels' preferred widths. When both are hidden it
            // is 0, and the horizontal fitting below is skipped.
            int maxWidth = Math.Max(this.flowLayoutPanel1.Visible ? this.flowLayoutPanel1.GetListPreferredSize().Width : 0
                , this.flowLayoutPanel2.Visible ? this.flowLayoutPanel2.GetListPreferredSize().Width : 0);

         
            #region ByPass
            // This width is taken by the fixed parts. For example, a scale 261 pixels wide plus
            // the 48-pixel button gives 4 + 265 + 52 = 321.
            int totalWith = 4 + (_showtBar ? pLeft.Width + 4 : 0) + (_buttonVisible ? 4 + btn_ByPass.Width : 0);
            this.btn_ByPass.Margin = new Padding(1);
            this.btn_ByPass.Padding = new Padding(3);
            this.btn_ByPass.Width = 48;
            // A control taller than wide gets the upright layout; otherwise the panels are fitted
            // side by side below.
            if (base.Height > base.Width)
            {
                SetUprightSize();
            }
            else if (maxWidth != 0)
            {
                // When the panels and fixed parts fit within four fifths of the width, both panels
                // get the preferred width. For example, with a width of 700 the limit is 560, and
                // 200 + 321 = 521 fits. Otherwise each panel is capped at Width - totalWith, which
                // is 379 in that example.
                if (maxWidth + totalWith < this.Width * 4 / 5)
                {
                    if (this.flowLayoutPanel1.Visible)
                        this.flowLayoutPanel1.Width = maxWidth;
                    if (this.flowLayoutPanel2.Visible)
                        this.flowLayoutPanel2.Width = maxWidth;
                }
                else
                {
                    if (this.flowLayoutPanel1.Visible)
                        this.flowLayoutPanel1.Width = flowLayoutPanel1.Width > this.Width - totalWith ? this.Width - totalWith : flowLayoutPanel1.Width;
                    if (this.flowLayoutPanel2.Visible)
                        this.flowLayoutPanel2.Width = flowLayoutPanel2.Width > this.Width - totalWith ? this.Width - totalWith : flowLayoutPanel2.Width;
                }
            }
            // Reading ByPassColor also replaces a Transparent colour in the button. The button
            // shows image 1 only while bypassed with a colour set, and image 0 otherwise.
            this.btn_ByPass.ByPassColor = this.ByPassColor;
             this.btn_ByPass.BackColor = ByPassColor;
            this.btn_ByPass.ImageChoose = this.ByPassColor == Color.Transparent || this.ByPassColor == Color.Empty ? 0 : this.IsByPass ? 1 : 0;
            #endregion

            #region TrackBar
            // While any box is visible, the slider's range is widened to contain its current
            // value. For example, a value of 60 with a maximum of 50 raises the maximum to 60, and
            // txt_Thrd's range follows a few lines below.
            if (this.txt_Thrd.Visible || this.txt_Ratio.Visible || this.txt_Hold.Visible || this.txt_Attack.Visible || this.txt_Release.Visible || this.txt_Knee.Visible)
            {
            if (tBar.Value < tBar.Minimum)
                 tBar.Minimum = (int)tBar.Value;
            if (tBar.Value > tBar.Maximum)
                tBar.Maximum = (int)tBar.Value;
            }
            this.tBar.TickType = this._tickType;
            #endregion
            #region UpAndDownBofor背景色
            // All six up/down buttons take the one ButtonColor, which is DarkGray when left
            // Transparent.
            this.txt_Thrd.UpDownButtonColor = this.ButtonColor;
            this.txt_Ratio.UpDownButtonColor = this.ButtonColor;
            this.txt_Hold.UpDownButtonColor = this.ButtonColor;
            this.txt_Attack.UpDownButtonColor = this.ButtonColor;
            this.txt_Release.UpDownButtonColor = this.ButtonColor;
            this.txt_Knee.UpDownButtonColor = this.ButtonColor;

            #endregion
            #region 可视化设定
            // InitializeComponent binds every label's Visible to ShowLable. The threshold label is
            // also set here from ShowThrdLable on each paint.
            this.lbl_Thrd.Visible = _showThrdLable;

            // txt_Thrd is not listed, because the threshold box has no visibility flag.
            this.txt_Ratio.Visible = this._showRatio;
            this.txt_Hold.Visible = this._showHold;
            this.txt_Attack.Visible = this._showAttack;
            this.txt_Release.Visible = this._showRelease;
            this.txt_Knee.Visible = this._showKnee;
            // The scale and the slider are shown or hidden together, so the scale never stands
            // without a slider.
            this.pLeft.Visible = tBar.Visible = _showtBar;
            #endregion
            #region UpAndDownText
            // _upDownTextWith starts at 0, and the first repaint applies it to all six boxes,
            // replacing the 25 that InitializeComponent set.
            this.txt_Thrd.UpAndDownButtonWidth = _upDownTextWith;
            this.txt_Ratio.UpAndDownButtonWidth = _upDownTextWith;
            this.txt_Hold.UpAndDownButtonWidth = _upDownTextWith;
            this.txt_Attack.UpAndDownButtonWidth = _upDownTextWith;
            this.txt_Release.UpAndDownButtonWidth = _upDownTextWith;
            this.txt_Knee.UpAndDownButtonWidth = _upDownTextWith;
            #endregion

            #region 一致显示或者凹凸显示UpDown
            // Update makes the Ratio box paint any pending region now. Its BackColor then serves
            // as the reference for the other five boxes, with Transparent turned into White.
            this.txt_Ratio.Update();
            this.txt_Knee.BackColor = this.txt_Attack.BackColor = this.txt_Hold.BackColor = this.txt_Thrd.BackColor = this.txt_Release.BackColor = this.txt_Ratio.BackColor == Color.Transparent ? Color.White : this.txt_Ratio.BackColor;
            this.txt_Thrd.DownBackColor = this.txt_Ratio.DownBackColor;
            this.txt_Thrd.UpBackColor = this.txt_Ratio.UpBackColor;
            // Hold, Attack and Release take their up colour from Knee's down colour and their down
            // colour from Knee's up colour, each swapped in this way. White is used when Knee's
            // colour for that same side is Transparent.
            this.txt_Hold.UpBackColor = this.txt_Attack.UpBackColor = this.txt_Release.UpBackColor = this.txt_Knee.UpBackColor == Color.Transparent ? Color.White:this.txt_Knee.DownBackColor;
            this.txt_Hold.DownBackColor = this.txt_Attack.DownBackColor = this.txt_Release.DownBackColor = this.txt_Knee.DownBackColor == Color.Transparent ? Color.White : this.txt_Knee.UpBackColor;
            #endregion

            #region 反相Hold等参数
            // The box's range is copied from the slider, so ThrdMinValue, ThrdMaxValue and any
            // widening above reach txt_Thrd here.
            this.txt_Thrd.MaxValue = (short)tBar.Maximum;
            this.txt_Thrd.MinValue = (short)this.tBar.Minimum;
            // The stored threshold is written into both controls under the code-write guard, so
            // txt_Thrd_ValueChanged leaves _thrdValue as it is and raises nothing. An out-of-range
            // _thrdValue is written as half the span.
            _byCode = true; this.tBar.Value = this.txt_Thrd.Value = (short)this.ThrdValue; _byCode = false;
            if (_fixValues != null)
            {
                // Attack and Release are shown as positions in one sorted, de-duplicated list made
                // of FixValues plus the current Attack and Release values, so both current values
                // always have a position. Each box lists every entry, shows the one at its position
                // and steps one entry; the upright panels keep the width their layout gives the boxes.
                uint attack = AttackValue, release = ReleaseValue;
                // The current values are read before Items is cleared, because in list mode the
                // getters look them up through the current list. Each step then moves exactly one
                // list entry.
                txt_Attack.Increment = txt_Release.Increment = 1;
                // For example, FixValues {10, 50, 100} with attack 50 and release 75 becomes {10,
                // 50, 75, 100}. Attack then sits at index 1 and Release at index 2, with MaxValue
                // 3.
                var qurey = from value in _fixValues.Concat(new uint[] { attack, release }).Distinct() orderby value ascending select value;
                uint[] list = qurey.ToArray();

                txt_Attack.Items.Clear();
                for (int i = 0; i < list.Length; i++)
                {
                    txt_Attack.Items.Add(list[i]);
                }
                // The box's range becomes the list's index range, which is also why AttackMaxValue
                // and AttackMinValue ignore setters while Items is non-empty.
                txt_Attack.MaxValue = (short)(list.Length - 1);
                txt_Attack.MinValue = 0;
                // In the horizontal layout the list box is narrowed to 25 pixels; the upright
                // layout keeps the width SetUprightSize gave it.
                if (base.Height <= base.Width) txt_Attack.Width = 25;
                // The value is always found, because it was added to the list. This write is not
                // guarded by _byCode, so any ValueChanged the box raises here reaches subscribers
                // with Logo set to Attack.
                txt_Attack.Value = (short)Array.IndexOf(list, attack);



                txt_Release.Items.Clear();
                for (int i = 0; i < list.Length; i++)
                {
                    txt_Release.Items.Add(list[i]);
                }
                txt_Release.MaxValue = (short)(list.Length - 1);
                txt_Release.MinValue = 0;
                if (base.Height <= base.Width) txt_Release.Width = 25;
                // This is the same index lookup for Release in its own copy of the list.
                txt_Release.Value = (short)Array.IndexOf(list, release);
            }
            #endregion
            
            #region 边框
            // The BorderStyle property only stores the value; the outer panel receives it here.
            this.flpnl.BorderStyle = this._borderStyle;
            #endregion
            #region 标签
            this.lbl_Thrd.ForeColor = this.lbl_Ratio.ForeColor = this.lbl_Hold.ForeColor = this.lbl_Attack.ForeColor = this.lbl_Release.ForeColor = this.lbl_Knee.ForeColor= this.LabelFontColor;
            // The labels take ButtonFont and LabelFontColor on every repaint, so any font or
            // colour set on a label directly is replaced.
            this.lbl_Thrd.Font = this.lbl_Ratio.Font = this.lbl_Hold.Font = this.lbl_Attack.Font = this.lbl_Release.Font = this.lbl_Knee.Font= ButtonFont;
            #endregion
        }
        /// <summary>
        /// 文本与移动条转换公式
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private bool Mod(int a, int b)
        {
            // Recursive remainder test on two integers, similar to a greatest-common-divisor step.
            // The remainder is taken only when neither value is zero.
            int min = Math.Min(a, b);
            int max = Math.Max(a, b);
            // For example, Mod(20, 5) has min 5 and max 20 with a positive product, so it recurses
            // to Mod(5, 0). That call has a product of 0 and returns true.
            if (min * max > 0)
            {

                return Mod(min, Math.Max(a, b) % min);
            }
            else if (min * max == 0)
            {
                return true;
            }
            else
            {
                return Mod(min, Math.Abs(min + max));
            }
        }

        #region 左边Picturebox绘图事件
        /// <summary>
        /// 绘制刻度区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pLeft_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            RectangleF drawRect = new RectangleF();
            // The scale rectangle is five eighths of the picture's height, and the arrow's width
            // is also derived from this size.
            int size = pLeft.Height * 5 / 8;
            double trackbarHight = this.pLeft.Height;
            // This gives pixels per slider unit over the full height. For example, a height of 32
            // with a range of -50..50 gives 0.32.
            double scale = trackbarHight / ((double)tBar.Maximum - (double)tBar.Minimum);
            switch (_tickStyle)
            {
                case TickStyle.BottomRight:
                    // The base y is the height minus Minimum × scale, which is 32 + 16 = 48 in the
                    // example above. BottomRight raises the rectangle by its full size (20, so y =
                    // 28), Both by half (y = 38), and None and TopLeft keep 48.
                    drawRect = new RectangleF(0, (float)((trackbarHight - this.tBar.Minimum * scale) - size)
                        , this.pLeft.Width - 3, size);
                    break;
                case TickStyle.Both:
                    drawRect = new RectangleF(0, (float)((trackbarHight - this.tBar.Minimum * scale)) - size / 2
                        , this.pLeft.Width - 3, size);
                    break;
                case TickStyle.None:
                    drawRect = new RectangleF(0, (float)((trackbarHight - this.tBar.Minimum * scale))
                        , this.pLeft.Width - 3, size);
                    break;
                case TickStyle.TopLeft:
                    drawRect = new RectangleF(0, (float)((trackbarHight - this.tBar.Minimum * scale))
                        , this.pLeft.Width - 3, size);
                    break;
            }
            #region 画刻度
            // The scale is drawn only for a positive TickFrequency. The field starts at 0, and
            // both drawing loops step by it, so nothing is drawn until it is set.
            if (_tickFrequency > 0)
            {
                DrawTickText(g, drawRect
                    , _tickFrequency, (int)tBar.Minimum, (int)tBar.Maximum, this.TextColor, pLeft.Font);
                DrawTickLine(g, drawRect
                    , _tickFrequency, 1, pLeft.Width - 6, 2, (int)tBar.Minimum, (int)tBar.Maximum, Color.Gray);
            }
            #endregion
            #region 画箭头
            Color fill = Color.White;
            // Each row holds the tip at the right edge, at the slider value's height, and two base
            // points size × 3/10 in from the edge, 5 pixels above and below. The second row lists
            // the base points in the opposite order.
            Point[,] leftActivePoint = new Point[,]{
            {new Point(this.pLeft.Width - 1, (int)(trackbarHight -
                     tBar.Value * scale))
            , new Point(this.pLeft.Width - size*3/10, (int)((trackbarHight -
                     tBar.Value * scale) - 5)),new Point(this.pLeft.Width - size*3/10,(int)((trackbarHight - 
                     (tBar.Value * scale)) + 5)) }
            ,{new Point(this.pLeft.Width - 1, (int)(trackbarHight -
                     tBar.Value * scale))
            , new Point(this.pLeft.Width - size*3/10, (int)((trackbarHight -
                     tBar.Value * scale) + 5)),new Point(this.pLeft.Width - size*3/10,(int)((trackbarHight - 
                     (tBar.Value * scale)) - 5)) }};
            #region 画活动箭头
            if (this._activity == true)
            {
                PointF[] point = new PointF[]{
                    new PointF(leftActivePoint[1,0].X, leftActivePoint[1,0].Y)
                    , new PointF(leftActivePoint[1,1].X, leftActivePoint[1,1].Y),
                    new PointF(leftActivePoint[1,2].X,leftActivePoint[1,2].Y) , new PointF(leftActivePoint[0,0].X, leftActivePoint[0,0].Y)
                    , new PointF(leftActivePoint[0,1].X, leftActivePoint[0,1].Y),new PointF(leftActivePoint[0,2].X,leftActivePoint[0,2].Y) };


                // The six points of both rows form one polygon, filled with a white dark-vertical
                // hatch on a transparent background.
                g.FillPolygon(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkVertical, Color.Transparent, fill), point);
            }
            #endregion
            #endregion
        }
        /// <summary>
        /// 绘制刻度上的字符串 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="drawRect"></param>
        /// <param name="tickFrequency"></param>
        /// <param name="minimum"></param>
        /// <param name="maximum"></param>
        /// <param name="foreColor"></param>
        /// <param name="font"></param>
        private void DrawTickText(Graphics g, RectangleF drawRect, int tickFrequency, int minimum, int maximum, Color foreColor, Font font)
        {
            // This scale uses the rectangle's height, not the picture's, so numbers are spaced by
            // drawRect.Height over the range.
            double scale = (double)drawRect.Height / ((double)maximum - (double)minimum);
            using (Brush foreBrush = new SolidBrush(foreColor))
            {
                Point topLeft = new Point();

                double hfactor;
                // The arguments are the number of intervals and the step. For example, a range of
                // 100 with a step of 10 calls Mod(10, 10), which returns true, so the offset
                // factor is 4.
                if (Mod(((maximum - minimum) / tickFrequency), tickFrequency))
                {
                    hfactor = 4f;
                }
                else
                {
                    hfactor = 7.97f + (maximum - minimum) / 10.428f + (maximum - minimum) * (maximum - minimum) / 704.6f;
                }
                // The offset is converted from slider units to pixels with the same scale used for
                // the positions.
                hfactor = hfactor * scale;

                // Labels run from Minimum in steps of the frequency. Maximum is reached only when
                // the range is a multiple of the step, as -50..50 in steps of 10 is, giving 11
                // numbers.
                for (int i = minimum; i <= maximum; i += tickFrequency)
                {
                    topLeft.X = (int)drawRect.X + 3;
                    // The number i itself is scaled, not its offset from Minimum, because
                    // pLeft_Paint has already moved drawRect.Y by Minimum × scale. For example, i
                    // = 0 with height 20, Y 48 and scale 0.2 lands at 20 - 0 + 48 + 0 = 68.
                    topLeft.Y = (int)drawRect.Height - (int)((double)i * scale) + (int)drawRect.Y + (int)hfactor;
                    // With a step below 5, numbers divisible by 20 get two trailing spaces.
                    if (tickFrequency < 5 && i % 20 == 0)
                    {
                        g.DrawString(i.ToString() + "  ", font, foreBrush, topLeft);
                    }
                    else
                    {
                        g.DrawString(i.ToString(), font, foreBrush, topLeft);
                    }
                }
            }
        }
        /// <summary>
        /// 绘制刻度线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="drawRect"></param>
        /// <param name="tickFrequency"></param>
        /// <param name="smallTickFrequency"></param>
        /// <param name="smallX"></param>
        /// <param name="smallY"></param>
        /// <param name="minimum"></param>
        /// <param name="maximum"></param>
        /// <param name="tickColor"></param>
        private void DrawTickLine(Graphics g, RectangleF drawRect
            , int tickFrequency, int smallTickFrequency, float smallX, float smallY
            , int minimum, int maximum, Color tickColor)
        {
            //列表存放刻度位置
            List<int> tickValues = new List<int>();
            double scale = (double)drawRect.Height / ((double)maximum - (double)minimum);

            // The long ticks are placed at the same values DrawTickText labels.
            for (int i = minimum; i <= maximum; i += tickFrequency)
            {
                tickValues.Add(i);
            }

            int tickValueCount = tickValues.Count;


            int value;
            float x;
            //画长刻度线
            using (Pen tickPen = new Pen(tickColor))
            {
                for (int i = 0; i < tickValueCount; i++)
                {
                    value = tickValues[i] - minimum;
                    // This is the distance of the tick from Minimum, in pixels of the rectangle's
                    // height.
                    x = (float)(value * scale);
                    // Ticks alternate between 3-pixel and 2-pixel lines, starting with a thick
                    // line at Minimum. Each line runs from Right - 5 leftward for one fifth of the
                    // width. For example, a width of 258 gives a line from 253 to 201.4.
                    if (i % 2 == 0)
                        g.DrawLine(new Pen(Color.Gray, 3), drawRect.Right - 5, drawRect.Height - x + 2
                            , drawRect.Right - (drawRect.Width - drawRect.Width * 4 / 5) - 5, drawRect.Height - x + 2);

                    else
                        g.DrawLine(new Pen(Color.Gray, 2), drawRect.Right - 5, drawRect.Height - x + 2
                            , drawRect.Right - (drawRect.Width - drawRect.Width * 4 / 5) - 5, drawRect.Height - x + 2);
                }
            }
            // Only the Precision tick type adds the dots between the long ticks.
            if (TickType == TickMode.Precision)
            {
                //画小刻度
                using (Pen tickPen = new Pen(tickColor))
                {

                    for (int i = 0; i < tickValueCount - 1; i++)
                    {
                        // With a step of 2 or less, there is no room for dots between ticks, so
                        // the interval is skipped; pLeft_Paint passes 1 as the small step.
                        if (tickFrequency / smallTickFrequency <= 2)
                        { continue; }
                        // Dots fall at each small step strictly between two long ticks. The j != 0
                        // test also ends the loop if the small step is 0.
                        for (int j = smallTickFrequency; j < tickValues[i + 1] - tickValues[i] && j != 0; j += smallTickFrequency)
                        {
                            value = tickValues[i] - minimum + j;
                            x = (float)(value * scale);
                            using (Brush b = new SolidBrush(Color.Black))
                            {
                                // Each dot is a 1×1 ellipse on the tick column, at the same height
                                // formula the long lines use.
                                g.FillEllipse(b, drawRect.Right - 5, drawRect.Height - x + 2, 1, 1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 控件可见性改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyDrcControl_VisibleChanged(object sender, EventArgs e)
        {
         
        }

        #endregion
        #endregion
    }
}
