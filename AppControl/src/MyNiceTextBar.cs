/*
 * Combines a custom slider, a numeric text box, Mute and Phase toggle buttons and a picture box
 * that paints a scale under the slider into one channel row. The slider and the text box are kept
 * in step both ways. tBar_Scroll formats each slider change into the text box. Text confirmed by
 * Enter, by leaving the box or by the box's ValueChanged is parsed, clamped to MinValue..MaxValue
 * and written back through Value. The _byCode flag, set only inside the Value setter, keeps
 * code-driven slider moves from raising ValueChanged. Every resize re-runs SetControlSize, and
 * OnPaint and pLeft_Paint draw the frame and the scale from the current property values.
 */
namespace AppControl
{
    using AppResource;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Most public properties store into a backing field, then forward the value to a child control
    /// or invalidate the surface that paints it. The Category and Description attributes only feed
    /// the designer's property grid.
    /// </summary>
    public class MyNiceTextBar : UserControl, IText
    {
        private int _locationX = 0x12;
        /// <summary>
        /// Staging copy used by the Value setter for formatting. The Value getter reads tBar.Value
        /// instead, so reads report what the slider holds.
        /// </summary>
        private float _value = 5f;
        private float _maxValue = 10f;
        private float _minValue = 0f;
        private TickStyle _tickStyle = TickStyle.None;
        private int _tickFrequency = 10;
        private int _upDownTextWith = 0;
        private float _smallChange = 1f;
        /// <summary>
        /// Decimal places for text written into the text box, used by the Value setter and
        /// tBar_Scroll. A change takes effect at the next value change, not on the text already
        /// shown.
        /// </summary>
        private int _places = 0;
        private bool _titleVisible = true;
        /// <summary>
        /// In the non-Standard tick modes, a tick index divisible by this value gets the bitmap and
        /// the other line length in DrawTickLine. With the default 100 and a span of 20, no index
        /// qualifies.
        /// </summary>
        private int _tickLargeStep = 100;
        private Color _textColor = Color.FromArgb(0x3c, 0x97, 0x56);
        private Color _titleBoxColor = Color.FromArgb(0x49, 0x49, 0x48);
        /// <summary>
        /// Mute and phase states: zero means off and any other byte means on. The click handlers
        /// toggle them between 0 and 1.
        /// </summary>
        private byte _muteValue = 0;
        private byte _phaseValue = 0;
        private bool _showMuteButton = true;
        private bool _showInvertButton = true;
        /// <summary>
        /// Requested visibility of the text box, kept apart from its Visible flag so SetControlSize
        /// can apply it again on each resize.
        /// </summary>
        private bool _showUpDown = true;
        private TickMode _tickType = TickMode.Standard;
        private TitleMode _titleType = TitleMode.Line;
        /// <summary>
        /// Pen colour of the main tick lines drawn by DrawTickLine. No property writes it, so it
        /// keeps this initial colour.
        /// </summary>
        private Color _tickColor = Color.FromArgb(60, 0x5c, 90);
        /// <summary>
        /// Thins the Standard-mode tick lines in DrawTickLine: with 1 every qualifying index draws,
        /// and with n only indexes divisible by n. pLeft_Paint also folds it into the tick
        /// frequency it passes on.
        /// </summary>
        private int _tickStep = 1;
        private bool _showSpeak = true;
        private Color _buttonFontColor = Color.FromArgb(60, 0x5c, 90);
        private Font _buttonFont = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        private bool _showBtnBorder = true;
        private Font _textFont = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        private bool _readonly = false;
        /// <summary>
        /// An empty value makes OnPaint skip the index text at the bottom left.
        /// </summary>
        private string _controlIndex = "";
        private int _channelId = -1;
        private string _channelName = "";
        private int _modAddr = -1;
        private BorderStyle _borderStyle = BorderStyle.FixedSingle;
        /// <summary>
        /// Resting background of both buttons. MuteValue and PhaseValue restore it when their state
        /// is cleared, and ButtonColor overwrites it.
        /// </summary>
        private Color _btnColor = Color.FromArgb(0x3f, 0x73, 0x9f);
        /// <summary>
        /// Set by the first slider move or button click. It picks the border colour in OnPaint and
        /// the text box mode applied by the Activity setter.
        /// </summary>
        private bool _activity = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color _trackBarColor = Color.FromArgb(0, 0x6e, 0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color _trackColor = Color.FromArgb(0, 0x66, 0xb3);
        /// <summary>
        /// Private invocation lists behind the public events below. Their explicit add and remove
        /// accessors combine into these fields, and the handlers raise them only after a null
        /// check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler MuteClick;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PhaseClick;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ValueChangedHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler UpDowClickHandler;
        private bool _lostfocus = false;
        /// <summary>
        /// True only while the Value setter writes tBar.Value. It tells tBar_Scroll that the change
        /// came from code, so no ValueChanged is raised.
        /// </summary>
        private bool _byCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler BarMouseDownHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler BarMouseUpHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler BarMouseMoveHandler;
        private IContainer components = null;
        private MyBaseButton btn_Mute;
        private MyBaseButton btn_Phase;
        private ImageList img;
        private MyUpDownText upDowTxt;
        private MyNewTrackBar tBar;
        private PictureBox pLeft;

        public MyNiceTextBar()
        {
            try
            {
                this.InitializeComponent();
                // Painting everything in WM_PAINT with double buffering avoids flicker on the
                // frequent repaints. SupportsTransparentBackColor has to be set before BackColor
                // becomes Transparent below, because a control without that style rejects a
                // transparent back colour with an exception.
                base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                base.SetStyle(ControlStyles.ResizeRedraw, true);
                base.SetStyle(ControlStyles.UserPaint, true);
                this.upDowTxt.LinkTarget = this.tBar;
                // tBar_Scroll runs on every slider TextChanged. It copies the slider value into
                // the text box and raises ValueChanged for changes not made by code.
                this.tBar.TextChanged += new EventHandler(this.tBar_Scroll);
                this.upDowTxt.ValueChanged += new EventHandler(this.upDowTxt_ValueChanged);
                this.upDowTxt.Click += new EventHandler(this.upDowTxt_Click);
                this.upDowTxt.KeyPress += new KeyPressEventHandler(this.upDowTxt_KeyPress);
                this.btn_Mute.Click += new EventHandler(this.btn_Mute_Click);
                this.btn_Phase.Click += new EventHandler(this.btn_Phase_Click);
                this.tBar.MouseDown += new MouseEventHandler(this.tBar_MouseDown);
                this.tBar.MouseUp += new MouseEventHandler(this.tBar_MouseUp);
                this.tBar.MouseMove += new MouseEventHandler(this.tBar_MouseMove);
                this.tBar.MouseWheel += new MouseEventHandler(this.tBar_MouseWheel);
                this.upDowTxt.LostFocus += new EventHandler(this.upDowTxt_LostFocus);
                // this.BackColor resolves to the hiding BackColor property of this class. The text
                // box therefore turns Transparent as well, replacing the AliceBlue set in
                // InitializeComponent.
                this.BackColor = Color.Transparent;
                this.Location = new Point(this.Location.X, this.Location.Y);
            }
            catch (Exception exception)
            {

            }
        }

        public int LocationX
        {
            get
            {
                return this._locationX;
            }
            set
            {
                // Both branches of the conditional leave the field equal to value, so it acts as a
                // plain assignment. The setters below use the same form, and most of them repaint
                // or forward even when the value is unchanged.
                this._locationX = (this._locationX != value) ? value : this._locationX;
            }
        }

        [DefaultValue(typeof(TickMode), "Standard"), Category("附加属性"), Description("刻度样式")]
        public TickMode TickType
        {
            get
            {
                return this._tickType;
            }
            // Any mode other than Standard hides the numeric box.
            set
            {
                this._tickType = (this._tickType != value) ? value : this._tickType;
                // The scale is repainted because pLeft_Paint and DrawTickLine draw different marks
                // for Standard and for the other modes.
                this.pLeft.Invalidate();
                if (this._tickType != TickMode.Standard)
                {
                    this.ShowUpDown = false;
                }
                else
                {
                    this.ShowUpDown = true;
                }
            }
        }

        [Browsable(true), Category("附加属性"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("文本")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // base.Text is the title OnPaint draws and GetLableText returns. The copy in the
                // text box is overwritten by the next formatted value from tBar_Scroll or the
                // Value setter.
                base.Text = value;
                this.upDowTxt.Text = value;
            }
        }

        [Description("标题样式"), Category("附加属性"), DefaultValue(typeof(TitleMode),"Line")]
        public TitleMode TitleType
        {
            get
            {
                return this._titleType;
            }
            set
            {
                this._titleType = (this._titleType != value) ? value : this._titleType;
                // OnPaint does not read this mode. Its effect is in tBar_Scroll, which leaves the
                // Unit suffix off only for Box, so it shows at the next slider change.
                this.Invalidate();
            }
        }

        public void SetFocus()
        {
            // Focus in the text box is what lets Enter commit through upDowTxt_KeyPress and
            // leaving the box commit through upDowTxt_LostFocus.
            this.upDowTxt.Focus();
        }

        [Category("附加属性"), DefaultValue(typeof(Color),""), Description("标题框颜色")]
        public Color TitleBoxColor
        {
            get
            {
                return this._titleBoxColor;
            }
            set
            {
                this._titleBoxColor = (this._titleBoxColor != value) ? value : this._titleBoxColor;
                this.Invalidate();
            }
        }

        [Category("附加属性"), Description("文本颜色"), DefaultValue(typeof(Color), "")]
        public Color TextColor
        {
            get
            {
                return this._textColor;
            }
            set
            {
                // Nothing is repainted or recoloured here. The colour reaches the text box the
                // next time MuteValue is set to 0, and the ControlIndex text at the next paint.
                this._textColor = (this._textColor != value) ? value : this._textColor;
            }
        }

        [Category("附加属性"), Description("标题字体"), DefaultValue(typeof(Font), "Microsoft Sans Serif, 8.25pt")]
        public Font TextFont
        {
            get
            {
                return this._textFont;
            }
            set
            {
                // OnPaint uses this font for the title and the ControlIndex text. The tick labels
                // take their font from MyResources instead.
                this._textFont = (this._textFont != value) ? value : this._textFont;
                this.Invalidate();
            }
        }

        [Category("附加属性"), DefaultValue(""), Description("单位")]
        public string Unit { get; set; }

        [Description("只读"), DefaultValue(false), Category("附加属性")]
        public bool ReadOnly
        {
            get
            {
                return this._readonly;
            }
            set
            {
                // Disables the four interactive children. MuteValue and PhaseValue set the
                // buttons' Enabled again when assigned, so a later assignment can re-enable a
                // button while this flag is true.
                this._readonly = (this._readonly != value) ? value : this._readonly;
                this.btn_Mute.Enabled = !this._readonly;
                this.btn_Phase.Enabled = !this._readonly;
                this.upDowTxt.Enabled = !this._readonly;
                this.tBar.Enabled = !this._readonly;
            }
        }

        [Category("附加属性"), Description("最大值")]
        public float MaxValue
        {
            get
            {
                return this._maxValue;
            }
            // The slider's and the text box's limits are updated here. The existing value is not
            // re-clamped and the tick strip is not repainted, unlike MinValue.
            set
            {
                this._maxValue = (this._maxValue != value) ? value : this._maxValue;
                this.tBar.Maximum = this._maxValue;
                this.upDowTxt.MaxValue = this._maxValue;
            }
        }

        [Category("附加属性"), Description("最小值")]
        public float MinValue
        {
            get
            {
                return this._minValue;
            }
            set
            {
                this._minValue = (this._minValue != value) ? value : this._minValue;
                // The scale is repainted because pLeft_Paint derives its span and tick positions
                // from MinValue.
                this.tBar.Minimum = this._minValue;
                this.upDowTxt.MinValue = this._minValue;
                this.pLeft.Invalidate();
            }
        }

        [Category("附加属性"), Description("控件滑块的值")]
        public float Value
        {
            get
            {
                return (float) this.tBar.Value;
            }
            set
            {
                // Assigning the value the slider already holds does nothing: no text update. A value
                // set by code raises no ValueChanged (the slider's move neither).
                if (value != this.tBar.Value)
                {
                    this._value = value;
                    this._byCode = true;
                    // The flag is cleared right after the write, so only the slider notification
                    // raised during this assignment counts as coming from code.
                    this.tBar.Value = this._value;
                    this._byCode = false;
                    if ((decimal)this._value >= (decimal)this.MinValue)
                    {
                        // The format is "0." plus Places zeros. Places 2 gives "0.00", so 3.14159
                        // shows as "3.14". Places 0 gives "0.", which shows 5 as "5".
                        this.upDowTxt.Text = this._value.ToString("0." + string.Empty.PadLeft(this.Places, '0'));
                    }
                    else if ((decimal)this._value < (decimal)this.MinValue)
                    {
                        // Below MinValue, the format is built from MinValueText left-padded with
                        // '0' to Places characters instead of from plain zeros.
                        this.upDowTxt.Text = this._value.ToString("0." + this.MinValueText.PadLeft(this.Places, '0'));
                    }
                }
            }
        }

        [Category("附加属性"), Description("指示在TrackBar哪些位置显示刻度")]
        public TickStyle TickStyle
        {
            get
            {
                return this._tickStyle;
            }
            set
            {
                this._tickStyle = (this._tickStyle != value) ? value : this._tickStyle;
                this.pLeft.Invalidate();
            }
        }

        [Category("附加属性"), Description("指示在TrackBar刻度线间的位置数")]
        public int TickFrequency
        {
            get
            {
                return this._tickFrequency;
            }
            set
            {
                this._tickFrequency = (this._tickFrequency != value) ? value : this._tickFrequency;
                // The slider gets the same frequency. pLeft_Paint uses it as the label spacing in
                // DrawTickText and passes it to DrawTickLine as the second tick index.
                this.tBar.TickFrequency = this._tickFrequency;
                this.pLeft.Invalidate();
            }
        }

        [Category("附加属性"), Description("指示多少个间隔画一刻度")]
        public int TickStep
        {
            get
            {
                return this._tickStep;
            }
            set
            {
                // No repaint follows. The new step shows at the next scale repaint, such as after
                // a resize or a TickType change.
                this._tickStep = (this._tickStep != value) ? value : this._tickStep;
            }
        }

        [Category("附加属性"), Description("UpDownText的宽度")]
        public int UpDownTextWith
        {
            get
            {
                return this._upDownTextWith;
            }
            set
            {
                this._upDownTextWith = (this._upDownTextWith != value) ? value : this._upDownTextWith;
            }
        }

        [Category("附加属性"), Description("滑块为响应键盘输入（箭头键）而移动的位置数")]
        public float SmallChange
        {
            get
            {
                return this._smallChange;
            }
            set
            {
                this._smallChange = (this._smallChange != value) ? value : this._smallChange;
                this.tBar.SmallChange = this._smallChange;
            }
        }

        [Category("附加属性"), Description("指定显示的小数位"), DefaultValue(0)]
        public virtual int Places
        {
            get
            {
                return this._places;
            }
            set
            {
                this._places = (this._places != value) ? value : this._places;
            }
        }

        [Category("附加属性"), Description("指示是否隐藏标题"), DefaultValue(true)]
        public bool TitleVisible
        {
            get
            {
                return this._titleVisible;
            }
            set
            {
                this._titleVisible = (this._titleVisible != value) ? value : this._titleVisible;
                // OnPaint draws Text at (5, 4) only while this is true. The left strip is painted
                // either way.
                this.Invalidate();
            }
        }

        [Category("附加属性"), Description("表示该控件的身份标识")]
        public string ControlIndex
        {
            get
            {
                return this._controlIndex;
            }
            set
            {
                // No repaint follows, so a new index shows at the next paint.
                this._controlIndex = value;
            }
        }

        [Category("附加属性"), Description("通道序号")]
        public int ChannelId
        {
            get
            {
                return this._channelId;
            }
            set
            {
                this._channelId = value;
            }
        }

        [Category("附加属性"), Description("通道名称")]
        public string ChannelName
        {
            get
            {
                return this._channelName;
            }
            set
            {
                // ChannelId, ChannelName and ModAddr are plain stores with no effect on drawing.
                // ChannelName is the first part written by GetLableText and read by SetLableText.
                this._channelName = value;
            }
        }

        [Category("附加属性"), Description("模块地址")]
        public int ModAddr
        {
            get
            {
                return this._modAddr;
            }
            set
            {
                this._modAddr = value;
            }
        }

        [Description("控件中的边框样式"), Category("附加属性")]
        public BorderStyle BorderStyle
        {
            get
            {
                return this._borderStyle;
            }
            set
            {
                // This property hides the inherited BorderStyle, so the UserControl's own border
                // stays as it is. Only OnPaint reads this value, to choose the strip colour and
                // the title brush.
                this._borderStyle = (this._borderStyle != value) ? value : this._borderStyle;
                this.Invalidate();
            }
        }

        /// <summary>
        /// This property hides Control.BackColor rather than overriding it. An assignment through a
        /// Control or UserControl reference therefore reaches base.BackColor only and leaves the
        /// text box unchanged.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.upDowTxt.BackColor = value;
            }
        }

        [Category("附加属性"), Description("控件中的TrackBar")]
        public MyNewTrackBar TkBar
        {
            get
            {
                return this.tBar;
            }
        }

        [Category("附加属性"), Description("控件中的MyUpDownText")]
        public MyUpDownText UpDownText
        {
            get
            {
                return this.upDowTxt;
            }
        }

        [Category("附加属性"), Description("是否显示文本的上下微调按钮")]
        public bool ShowUpDown
        {
            get
            {
                // Reads the text box's Visible, which is false while this control or a parent is
                // hidden, even when _showUpDown is true.
                return this.upDowTxt.Visible;
            }
            set
            {
                this._showUpDown = value;
                this.upDowTxt.Visible = value;
            }
        }

        /// <summary>
        /// Read only by the Value setter, for values below MinValue.
        /// </summary>
        [DefaultValue(""), Category("附加属性"), Description("显示最小值时用来替换原文本的字符串")]
        public string MinValueText { get; set; }

        [Category("附加属性"), DefaultValue(100), Description("刻度最大格步进值")]
        public int TickLargeStep
        {
            get
            {
                return this._tickLargeStep;
            }
            set
            {
                this._tickLargeStep = (this._tickLargeStep != value) ? value : this._tickLargeStep;
            }
        }

        [Category("附加属性"), DefaultValue(true), Description("是否显示静音(Mute)按钮")]
        public bool ShowMuteButton
        {
            get
            {
                return this._showMuteButton;
            }
            set
            {
                // Only visibility changes here; SetControlSize moves the slider for either button
                // flag at the next resize. A hidden Mute still decides where Phase and the left
                // strip go.
                this._showMuteButton = value;
                this.btn_Mute.Visible = value;
            }
        }

        [Category("附加属性"), Description("是否显示反相(Invert)按钮"), DefaultValue(true)]
        public bool ShowInvertButton
        {
            get
            {
                return this._showInvertButton;
            }
            set
            {
                this._showInvertButton = value;
                this.btn_Phase.Visible = value;
            }
        }

        [Description("指示当前是否静音模式"), Category("附加属性"), DefaultValue(typeof(byte), "0")]
        public byte MuteValue
        {
            get
            {
                return this._muteValue;
            }
            // Any non-zero value counts as muted. While muted, the Phase button is disabled and the
            // text is greyed; Mute stays enabled, so a click unmutes.
            set
            {
                this._muteValue = value;
                if (value == 0)
                {
                    // Clearing mute restores _btnColor and _textColor, so a ButtonColor or
                    // TextColor change made while muted shows up here.
                    this.btn_Mute.BackColor = this._btnColor; this.btn_Mute.Enabled = true;
                    this.btn_Phase.Enabled = true;
                    this.upDowTxt.ForeColor = this._textColor;
                }
                else
                {
                    this.btn_Mute.BackColor = this.MuteColor;
                    this.btn_Phase.Enabled = false;
                    this.upDowTxt.ForeColor =  Color.FromArgb(0x40, 0x40, 0x40);
                }
            }
        }

        [Category("附加属性"), DefaultValue(typeof(byte), "0"), Description("指示当前是否反相模式")]
        public byte PhaseValue
        {
            get
            {
                return this._phaseValue;
            }
            // Any non-zero value counts as inverted. This disables Mute (Phase stays enabled, so a
            // click turns it back). Clearing it re-enables Mute even when MuteValue is still set.
            set
            {
                this._phaseValue = value;
                if (value == 0)
                {
                    this.btn_Mute.Enabled = true;
                    this.btn_Phase.BackColor = this._btnColor; this.btn_Phase.Enabled = true;
                    // Both branches clear btn_Phase.Text, so the state shows only through the
                    // button background and the text box's font_Color. MuteValue changes the text
                    // box's ForeColor instead.
                    this.btn_Phase.Text = "";this.upDowTxt.font_Color = this._textColor;
                }
                else
                {
                    this.btn_Mute.Enabled = false;
                    this.btn_Phase.BackColor = this.PhaseColor;
                    this.btn_Phase.Text = ""; 
                    this.upDowTxt.font_Color = Color.FromArgb(0x40, 0x40, 0x40);
                }
            }
        }

        [Category("附加属性"), DefaultValue(typeof(Color), ""), Description("静音和反相按钮背景色")]
        public Color ButtonColor
        {
            get
            {
                return this._btnColor;
            }
            set
            {
                // Both buttons take the colour at once, even while muted or inverted. Setting it
                // then replaces MuteColor or PhaseColor until MuteValue or PhaseValue is assigned
                // again.
                this._btnColor = (this._btnColor != value) ? value : this._btnColor;
                this.btn_Mute.BackColor = this._btnColor;
                this.btn_Phase.BackColor = this._btnColor;
            }
        }

        [DefaultValue(typeof(Color), ""), Description("按钮的字体颜色"), Category("附加属性")]
        public Color ButtonFontColor
        {
            get
            {
                return this._buttonFontColor;
            }
            set
            {
                this._buttonFontColor = (this._buttonFontColor != value) ? value : this._buttonFontColor;
                this.btn_Mute.font_Color = this._buttonFontColor;
                this.btn_Phase.font_Color = this._buttonFontColor;
            }
        }

        [Category("附加属性"), Description("按钮的字体"), DefaultValue(typeof(Color), "172,168,153")]
        public Font ButtonFont
        {
            get
            {
                return this._buttonFont;
            }
            set
            {
                this._buttonFont = (this._buttonFont != value) ? value : this._buttonFont;
                this.btn_Mute.font_Obl = this._buttonFont;
                this.btn_Phase.font_Obl = this._buttonFont;
            }
        }

        [Category("附加属性"), Description("指示拉杆控件按钮是否显示图片样式")]
        public bool ShowBtnBorder
        {
            get
            {
                return this._showBtnBorder;
            }
            set
            {
                this._showBtnBorder = (this._showBtnBorder != value) ? value : this._showBtnBorder;
                this.btn_Mute.borders = this._showBtnBorder;
                this.btn_Phase.borders = this._showBtnBorder;
            }
        }

        [Description("指示拉杆控件按钮是否显示图片样式"), Category("附加属性")]
        public bool ButtonImage
        {
            get
            {
                // Kept on the text box's Image flag. SetLableText reads it to choose resource
                // images or check-mark strings for the buttons' font_* values.
                return this.upDowTxt.Image;
            }
            set
            {
                this.upDowTxt.Image = value;
            }
        }

        [DefaultValue(false), Description("指示控件是否当前的活动控件"), Category("附加属性")]
        public bool Activity
        {
            get
            {
                return this._activity;
            }
            set
            {
                // Runs even when the value is unchanged: true calls SetTextBox and false calls
                // SetLimitLabel on the text box. The repaint then changes the border colour drawn
                // by OnPaint.
                this._activity = (this._activity != value) ? value : this._activity;
                if (this._activity)
                {
                    this.upDowTxt.SetTextBox();
                }
                else
                {
                    this.upDowTxt.SetLimitLabel();
                }
                this.Invalidate();
            }
        }

        [Category("附加属性"), Description("拉杆轴颜色")]
        public Color TrackBarBackColor
        {
            get
            {
                return this._trackBarColor;
            }
            set
            {
                this._trackBarColor = (this._trackBarColor != value) ? value : this._trackBarColor;
                this.pLeft.Invalidate();
            }
        }

        [Category("附加属性"), Description("拉杆经过后杆的颜色")]
        public Color TrackBarColor
        {
            get
            {
                return this._trackColor;
            }
            set
            {
                this._trackColor = (this._trackColor != value) ? value : this._trackColor;
                this.pLeft.Invalidate();
            }
        }

        [Category("附加属性"), Description("是否显示小喇叭图片")]
        public bool ShowSpeak
        {
            get
            {
                return this._showSpeak;
            }
            set
            {
                this._showSpeak = (this._showSpeak != value) ? value : this._showSpeak;
                this.pLeft.Invalidate();
            }
        }

        [Description("静音时颜色"), Category("附加属性")]
        public Color MuteColor { get; set; }

        [Description("反相时颜色"), Category("附加属性")]
        public Color PhaseColor { get; set; }

        public string GetLableText()
        {
            // Joins ChannelName and Text with '|', e.g. "In1|Gain". SetLableText does not read the
            // second part back as Text but as a "1"/"0" flag for the buttons.
            return (this.ChannelName + "|" + this.Text);
        }

        public void SetLableText(string NameAndTexts)
        {
            // The input must split into exactly two parts. null, "", "a" and "a|b|c" change
            // nothing, while "|" sets ChannelName to "" and matches neither flag.
            if ((NameAndTexts != null) && ((NameAndTexts != "") && (NameAndTexts.Split(new char[] { '|' }).Length == 2)))
            {
                this.ChannelName = NameAndTexts.Split(new char[] { '|' })[0];
                // With ButtonImage set, one flag picks resource images for both buttons: "1" picks
                // the One variants and "0" the Zero variants. Otherwise the flag picks "√" or ""
                // as their strings. Any other second part only changes ChannelName.
                if (this.ButtonImage)
                {
                    if (NameAndTexts.Split(new char[] { '|' })[1] == "1")
                    {
                        this.btn_Mute.font_Mouse_Down=RResource.MuteOne;
                        this.btn_Mute.font_Out = RResource.MuteOne;
                        this.btn_Mute.font_Over= RResource.MuteOne;
                    }
                    else if (NameAndTexts.Split(new char[] { '|' })[1] == "0")
                    {
                        this.btn_Mute.font_Mouse_Down = RResource.MuteZero;
                        this.btn_Mute.font_Out = RResource.MuteZero;
                        this.btn_Mute.font_Over = RResource.MuteZero;
                    }
                    if (NameAndTexts.Split(new char[] { '|' })[1] == "1")
                    {
                        this.btn_Phase.font_Mouse_Down = RResource.PhaseOne;
                        this.btn_Phase.font_Out = RResource.PhaseOne;
                        this.btn_Phase.font_Over = RResource.PhaseOne;
                    }
                    else if (NameAndTexts.Split(new char[] { '|' })[1] == "0")
                    {
                        this.btn_Phase.font_Mouse_Down = RResource.PhaseZero; 
                        this.btn_Phase.font_Out = RResource.PhaseZero;
                        this.btn_Phase.font_Over = RResource.PhaseZero;
                    }
                }
                else if (NameAndTexts.Split(new char[] { '|' })[1] == "1")
                {
                    this.btn_Mute.font_Mouse_Down = "√";
                    this.btn_Mute.font_Out = "√";
                    this.btn_Mute.font_Over = "√";
                }
                else if (NameAndTexts.Split(new char[] { '|' })[1] == "0")
                {
                    this.btn_Mute.font_Mouse_Down = "";
                    this.btn_Mute.font_Out = "";
                    this.btn_Mute.font_Over = "";
                }
                // The Phase text branch stands outside the if/else above, so it repeats the
                // !ButtonImage test to stay out of image mode.
                if (!this.ButtonImage && NameAndTexts.Split(new char[] { '|' })[1] == "1")
                {
                    this.btn_Phase.font_Mouse_Down = "√";
                    this.btn_Phase.font_Out = "√";
                    this.btn_Phase.font_Over = "√";
                }
                else if (!this.ButtonImage && NameAndTexts.Split(new char[] { '|' })[1] == "0")
                {
                    this.btn_Phase.font_Mouse_Down = "";
                    this.btn_Phase.font_Out = "";
                    this.btn_Phase.font_Over = "";
                }
            }
        }

        private void SetControlSize()
        {
            // A control taller than wide (the gain faders of the pages) stands the slider upright,
            // with the value box and the Mute/Phase buttons below it; the slider draws its own scale.
            if (base.Height > base.Width)
            {
                // InitializeComponent caps the slider at 20 pixels high. Clearing the cap lets the
                // upright slider take the full height computed below.
                this.tBar.MaximumSize = Size.Empty;
                this.tBar.Orientation = Orientation.Vertical;
                this.btn_Mute.Size = this.btn_Phase.Size = new Size(0x24, 0x12);
                this.btn_Mute.Left = 6;
                this.btn_Phase.Left = this.btn_Mute.Right + 2;
                // With Height 300 and the text box at its initial 22-pixel height, the buttons sit
                // at y 278, the text box at 278 - 22 - 4 = 252 and the slider bounds are (12, 4,
                // Width - 16, 244). With both buttons hidden, the text box sits at 300 - 22 - 4 =
                // 274.
                this.btn_Mute.Top = this.btn_Phase.Top = (base.Height - this.btn_Mute.Height) - 4;
                this.upDowTxt.Left = (base.Width - this.upDowTxt.Width) / 2;
                this.upDowTxt.Top = (((this.ShowMuteButton || this.ShowInvertButton) ? this.btn_Mute.Top : base.Height) - this.upDowTxt.Height) - 4;
                this.tBar.SetBounds(12, 4, base.Width - 16, this.upDowTxt.Top - 8);
                // The early return skips the shared positioning at the end, which places a
                // horizontal slider.
                this.pLeft.Visible = false;
                return;
            }
            // Three width bands follow, and the first two set the same sizes. Only widths above
            // 556 get 60x30 buttons with a 20x20 font_Size and the slider starting at x 70.
            if (base.Width <= 250)
            {
                if (this.ShowMuteButton || this.ShowInvertButton)
                {
                    this.btn_Mute.Width = 0x24;
                    this.btn_Mute.Height = 0x12;
                    this.btn_Mute.font_Size = new Size(0x10, 0x10);
                    this.btn_Phase.Width = 0x24;
                    this.btn_Phase.Height = 0x12;
                    this.btn_Phase.font_Size = new Size(0x10, 0x10);
                    this.tBar.Left = 0x34;
                }
                else
                {
                    this.tBar.Left = 0x12;
                }
                this.upDowTxt.Top = (base.Height - this.upDowTxt.Height) / 2;
                this.upDowTxt.Left = (base.Width - this.upDowTxt.Width) - 4;
                // For the default 508x30 size with a button shown, the slider starts at x 52 and
                // the text box at 508 - 50 - 4 = 454. The slider is 508 - 56 - 55 = 397 wide,
                // leaving a 5-pixel gap before the box.
                this.tBar.Width = (base.Width - (this.tBar.Left + 4)) - (this.upDowTxt.Width + 5);
                // The text box shows as ShowUpDown (or the TickType that set it) last said.
                this.upDowTxt.Visible = this._showUpDown;
                this.pLeft.Visible = true;
            }
            else if (base.Width <= 556)
            {
                if (this.ShowMuteButton || this.ShowInvertButton)
                {
                    this.btn_Mute.Width = 0x24;
                    this.btn_Mute.Height = 0x12;
                    this.btn_Mute.font_Size = new Size(0x10, 0x10);
                    this.btn_Phase.Width = 0x24;
                    this.btn_Phase.Height = 0x12;
                    this.btn_Phase.font_Size = new Size(0x10, 0x10);
                    this.tBar.Left = 0x34;
                }
                else
                {
                    this.tBar.Left = 0x12;
                }
                this.upDowTxt.Top = (base.Height - this.upDowTxt.Height) / 2;
                this.upDowTxt.Left = (base.Width - this.upDowTxt.Width) - 4;
                this.tBar.Width = (base.Width - (this.tBar.Left + 4)) - (this.upDowTxt.Width + 5);
                this.upDowTxt.Visible = this._showUpDown;
                this.pLeft.Visible = true;
            }
            else
            {
                if (this.ShowMuteButton || this.ShowInvertButton)
                {
                    this.btn_Mute.Width = 60;
                    this.btn_Mute.Height = 30;
                    this.btn_Mute.font_Size = new Size(20, 20);
                    this.btn_Phase.Width = 60;
                    this.btn_Phase.Height = 30;
                    this.btn_Phase.font_Size = new Size(20, 20);
                    this.tBar.Left = 70;
                }
                else
                {
                    this.tBar.Left = 0x12;
                }
                this.upDowTxt.Top = (base.Height - this.upDowTxt.Height) / 2;
                this.upDowTxt.Left = (base.Width - this.upDowTxt.Width) - 4;
                this.tBar.Width = (base.Width - (this.tBar.Left + 4)) - (this.upDowTxt.Width + 5);
                this.upDowTxt.Visible = this._showUpDown;
                this.pLeft.Visible = true;
            }
            // All three bands share this step. The slider is centred vertically and raised one
            // pixel. pLeft follows it one pixel to the right, three pixels narrower and nine
            // pixels below centre.
            this.tBar.Top = ((base.Height - this.tBar.Height) / 2)-1;
            this.pLeft.Top = ((base.Height - this.pLeft.Height) / 2)+9;
            this.pLeft.Left = this.tBar.Left + 1;
            this.pLeft.Width = this.tBar.Width - 3;
            // The buttons are centred vertically and placed whether shown or not. Phase starts at
            // 4 + Mute width + 2, which is 42 for a 36-wide Mute at x 6, touching its right edge.
            this.btn_Mute.Top = (base.Height - this.btn_Mute.Height) / 2;
            this.btn_Mute.Left = 6;
            this.btn_Phase.Top = (base.Height - this.btn_Phase.Height) / 2;
            this.btn_Phase.Left = 4 + (this.btn_Mute.Width + 2);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Layout has to run before the repaint, because pLeft_Paint scales every tick from the
            // slider width just set.
            this.SetControlSize();
            this.pLeft.Invalidate();
        }

        [Description("Mute按钮事件"), Category("附加属性")]
        public event EventHandler MuteButtonClick
        {
            add
            {
                // Delegate.Combine with a null list returns the new handler. Delegate.Remove of a
                // handler never added leaves the list as it was.
                this.MuteClick = (EventHandler) Delegate.Combine(this.MuteClick, value);
            }
            remove
            {
                this.MuteClick = (EventHandler) Delegate.Remove(this.MuteClick, value);
            }
        }

        private void btn_Mute_Click(object sender, EventArgs e)
        {
            // Any non-zero state counts as muted and turns into 0. The new state is applied
            // through MuteValue before subscribers run, so they read it.
            if (this.MuteValue == 0)
            {
                this.MuteValue = 1;
            }
            else
            {
                this.MuteValue = 0;
            }
            // Handlers receive this control as sender, not the button.
            if (this.MuteClick != null)
            {
                this.MuteClick(this, new EventArgs());
            }
            this.Activity = true;
        }

        [Description("反相按钮事件"), Category("附加属性")]
        public event EventHandler PhaseButtonClick
        {
            add
            {
                this.PhaseClick = (EventHandler) Delegate.Combine(this.PhaseClick, value);
            }
            remove
            {
                this.PhaseClick = (EventHandler) Delegate.Remove(this.PhaseClick, value);
            }
        }

        private void btn_Phase_Click(object sender, EventArgs e)
        {
            if (this.PhaseValue == 0)
            {
                this.PhaseValue = 1;
            }
            else
            {
                this.PhaseValue = 0;
            }
            if (this.PhaseClick != null)
            {
                this.PhaseClick(this, new EventArgs());
            }
            this.Activity = true;
        }

        [Category("附加属性"), Description("控件的Value值改变时触发")]
        public event EventHandler ValueChanged
        {
            add
            {
                this.ValueChangedHandler = (EventHandler) Delegate.Combine(this.ValueChangedHandler, value);
            }
            remove
            {
                this.ValueChangedHandler = (EventHandler) Delegate.Remove(this.ValueChangedHandler, value);
            }
        }

        private void tBar_Scroll(object sender, EventArgs e)
        {
            // Only the first move after inactivity switches Activity, so the text box mode and
            // repaint are not redone on every slider step.
            if (!this.Activity)
            {
                this.Activity = true;
            }
            if (this.TitleType == TitleMode.Box)
            {
                // "{0:f" + Places + "}" gives fixed-point text: Places 2 turns 3.14159 into "3.14"
                // and Places 0 turns 4.6 into "5". Box mode shows the number alone.
                this.upDowTxt.Text = string.Format("{0:f" + this.Places + "}", this.tBar.Value);
            }
            else
            {
                this.upDowTxt.Text = string.Format("{0:f" + this.Places + "}", (double) this.tBar.Value) + " " + this.Unit;
            }
            // Raised for user moves only. A move started by the Value setter updates the text but
            // skips the event.
            if (this.ValueChangedHandler != null && !this._byCode)
            {
                this.ValueChangedHandler(this, new EventArgs());
            }
        }

        [Description("点击文本框右边的上下按钮时触发"), Category("附加属性")]
        public event EventHandler UpDowClick
        {
            add
            {
                this.UpDowClickHandler = (EventHandler) Delegate.Combine(this.UpDowClickHandler, value);
            }
            remove
            {
                this.UpDowClickHandler = (EventHandler) Delegate.Remove(this.UpDowClickHandler, value);
            }
        }

        private void upDowTxt_Click(object sender, EventArgs e)
        {
            if (this.UpDowClickHandler != null)
            {
                this.UpDowClickHandler(this, new EventArgs());
            }
        }

        private void upDowTxt_ValueChanged(object sender, EventArgs e)
        {
            // CanFocus is false while the control is hidden or disabled, so text changes then
            // leave the value alone.
            if (base.CanFocus && (this.upDowTxt.Text != null))
            {
                // Text that is not a float, such as a number followed by the Unit suffix, becomes
                // 0 before clamping. With MinValue -10 the value becomes 0, and with MinValue 2 it
                // becomes 2.
                float pNum = !float.TryParse(this.upDowTxt.Text, out pNum)?0f:pNum;
                if (pNum < this.MinValue)
                {
                    pNum = this.MinValue;
                }
                else if (pNum > this.MaxValue)
                {
                    pNum = this.MaxValue;
                }
                // ValueChanged is raised explicitly below because the Value setter raises none. It
                // fires even when the clamped number equals the current value and the setter did
                // nothing.
                this.Value = pNum;
                if (this.ValueChangedHandler != null)
                {
                    this.ValueChangedHandler(this, new EventArgs());
                }
            }
        }
        private void upDowTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            float localValue = 0f;
            // Only Enter (character 13) commits, and other keys reach the text box untouched.
            // Unparsable text returns without any change or event. With MinValue 0 and MaxValue
            // 10, "12" commits 10.
            if (e.KeyChar == 13)
            {
                if (!float.TryParse(this.upDowTxt.Text, out localValue))
                {
                    return;
                }
                if (localValue < this.MinValue)
                {
                    localValue = this.MinValue;
                }
                else if (localValue > this.MaxValue)
                {
                    localValue = this.MaxValue;
                }
                this.Value = localValue;
                if (this.ValueChangedHandler != null)
                {
                    this.ValueChangedHandler(this, new EventArgs());
                }
            }
        }

        private void upDowTxt_LostFocus(object sender, EventArgs e)
        {
            float pNum;
            // Leaving the box commits the same way as Enter, so pressing Enter and then leaving
            // raises ValueChanged twice for one entry.
            if (!float.TryParse(this.upDowTxt.Text, out pNum))
            {
                return;
            }
            if (pNum < this.MinValue)
            {
                pNum = this.MinValue;
            }
            else if (pNum > this.MaxValue)
            {
                pNum = this.MaxValue;
            }
            this.Value = pNum;
            if (this.ValueChangedHandler != null)
            {
                this.ValueChangedHandler(this, new EventArgs());
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }


        [Category("附加属性"), Description("点击TrackBar上的画片按下鼠标时触发")]
        public event MouseEventHandler BarMouseDown
        {
            add
            {
                this.BarMouseDownHandler = (MouseEventHandler) Delegate.Combine(this.BarMouseDownHandler, value);
            }
            remove
            {
                this.BarMouseDownHandler = (MouseEventHandler) Delegate.Remove(this.BarMouseDownHandler, value);
            }
        }

        private void tBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the slider's arguments unchanged, so X and Y are in the slider's
            // coordinates while the sender is this control.
            if (this.BarMouseDownHandler != null)
            {
                this.BarMouseDownHandler(this, e);
            }
        }

        [Description("点击TrackBar上的画片松开鼠标时触发"),Category("附加属性")]
        public event MouseEventHandler BarMouseUp
        {
            add
            {
                this.BarMouseUpHandler = (MouseEventHandler) Delegate.Combine(this.BarMouseUpHandler, value);
            }
            remove
            {
                this.BarMouseUpHandler = (MouseEventHandler) Delegate.Remove(this.BarMouseUpHandler, value);
            }
        }

        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {

            if (this.BarMouseUpHandler != null)                
            {
                this.BarMouseUpHandler(this, e);
            }
        }

        [Description("在TrackBar的滑片上滑动鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseMove
        {
            add
            {
                this.BarMouseMoveHandler = (MouseEventHandler) Delegate.Combine(this.BarMouseMoveHandler, value);
            }
            remove
            {
                this.BarMouseMoveHandler = (MouseEventHandler) Delegate.Remove(this.BarMouseMoveHandler, value);
            }
        }

        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.BarMouseMoveHandler != null)
            {
                // The forwarded event always reports the left button, one click and no wheel
                // delta, with X moved 19 pixels right. A slider X of 100 arrives as 119.
                this.BarMouseMoveHandler(this, new MouseEventArgs(MouseButtons.Left, 1, e.X + 19, e.Y, 0));
            }
        }

        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.BarMouseMoveHandler != null)
            {
                // Wheel turns reach subscribers through BarMouseMove, not a wheel event, with no
                // button and the delta dropped, so they cannot tell the direction.
                this.BarMouseMoveHandler(this, new MouseEventArgs(MouseButtons.None, 1, e.X + 19, e.Y, 0));
            }
        }

        /// <summary>
        /// Command keys (arrows, Tab, Enter and the like) go on to the child controls and the form:
        /// the arrows step the value box, and Tab moves on (leaving the box commits a typed value).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The one-pixel frame uses Width - 1 and Height - 1, so its right and bottom lines
            // fall inside the client area. Its colour shows Activity.
            if (this.Activity)
            {
                using (Pen pen = new Pen(Color.FromArgb(0xb4, 0x4b, 0)))
                {
                    graphics.DrawRectangle(pen, new Rectangle(0, 0, base.Width - 1, base.Height - 1));
                }
            }
            else
            {
                using (Pen pen2 = new Pen(Color.FromArgb(0x78, 120, 120)))
                {
                    graphics.DrawRectangle(pen2, new Rectangle(0, 0, base.Width - 1, base.Height - 1));
                }
            }
            // The left strip is filled after the frame and covers its left edge. It runs from x 0
            // to btn_Mute.X + 3, which is 9 pixels with Mute at x 6.
            if (this.BorderStyle == BorderStyle.FixedSingle)
            {
                try
                {
                    using (SolidBrush brush = new SolidBrush(this.TitleBoxColor))
                    {
                        graphics.FillRectangle(brush, 0, 0, this.btn_Mute.Location.X + 3, base.Height);
                    }
                }
                catch
                {
                    return;
                }
            }
            else
            {
                using (SolidBrush brush2 = new SolidBrush(Color.FromArgb(0xf2, 240, 240)))
                {
                    graphics.FillRectangle(brush2, 0, 0, this.btn_Mute.Location.X + 3, base.Height);
                }
            }
            if (this.TitleVisible)
            {
                if (this.BorderStyle == BorderStyle.FixedSingle)
                {
                    graphics.DrawString(this.Text, this.TextFont, Brushes.White, (float)5f, (float)4f);
                }
                else
                {
                    graphics.DrawString(this.Text, this.TextFont, Brushes.Black, (float)5f, (float)4f);
                }
            }
            if (this.ControlIndex != "")
            {
                // The index text sits 20 pixels above the bottom edge in TextColor, whatever
                // TitleVisible says.
                graphics.DrawString(this.ControlIndex, this.TextFont, new SolidBrush(this.TextColor), (float)5f, (float)(base.Height - 20));
            }
        }

        private bool Mod(int a, int b)
        {
            return true;
        }

        private void pLeft_Paint(object sender, PaintEventArgs e)
        {
            RectangleF tf;
            int num3;
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            graphics.PageUnit = GraphicsUnit.Pixel;
            // Span of the scale in whole units. Both branches equal MaxValue - MinValue truncated
            // to int: -10..10 gives 20 and 0.5..10 gives 9. A span of 0 makes the float divisions
            // below infinite or NaN instead of throwing.
            int num = (this.MinValue < 0f) ? ((int) (Math.Abs(this.MinValue) + this.MaxValue)) : ((int) (this.MaxValue - this.MinValue));
            // num2 is pixels per unit and num4 is pixels per TickFrequency interval. A 397-pixel
            // slider over 20 units gives 19.85, and with TickFrequency 10 it gives 198.5.
            float num2 = (1f * this.tBar.Width) / ((float) num);
            float num4 = ((1f * this.tBar.Width) / ((float) num)) * this.TickFrequency;
            // The drawing rectangle starts at y 2, is four pixels shorter than the slider and
            // drops two units' width on the right. Its width is slider + 1 - 2·num2, except for
            // TickStyle.Both with an odd width or sub-2-pixel tick spacing, where it is slider - 1
            // - 2·num2. For 397 and 19.85 that gives 358.3, or 356.3 with Both.
            if (((this.tBar.Width % 2) == 0) && (num4 >= 2f))
            {
                tf = new RectangleF((float)0f, (float)2f, (float)((this.tBar.Width + 1) - (num2 * 2f)), (float)((this.tBar.Height - 2) - 2));
            }
            else if (this.TickStyle == TickStyle.Both)
            {
                tf = new RectangleF((float)0f, (float)2f, (float)((this.tBar.Width - 1) - (num2 * 2f)), (float)((this.tBar.Height - 2) - 2));
            }
            else
            {
                tf = new RectangleF((float)0f, (float)2f, (float)((this.tBar.Width + 1) - (num2 * 2f)), (float)((this.tBar.Height - 2) - 2));
            }
            // The test reduces to TickType == Standard. Standard passes 0 as the tick frequency,
            // so no labels are drawn and DrawTickLine returns at its first check, leaving the
            // strip empty.
            if ((!this.tBar.Enabled || (this.TickType == TickMode.Standard)) && (this.TickType == TickMode.Standard))
            {
                num3 = 0;
            }
            else
            {
                // The other modes derive the main tick index from the span. Odd spans use TickStep
                // and even spans use TickStep % 2 + 2, so TickStep 1 gives 3 and TickStep 4 gives
                // 2.
                num3 = ((num % 2) != 0) ? this.TickStep : ((this.TickStep % 2) + 2);
                // The bounds are truncated to int, so labels step in whole units from
                // (int)MinValue.
                this.DrawTickText(graphics, tf, this.TickFrequency, (int)this.MinValue, (int)this.MaxValue, this.TextColor, this.Font);
            }
            // num3 goes in as DrawTickLine's tickFrequency and TickFrequency as its
            // smallTickFrequency. The last three arguments are the truncated bounds and
            // _tickColor.
            this.DrawTickLine(graphics, tf, num3, this.TickFrequency, ((tf.Width - (2f * num2)) / 2f) / ((((float)num) / ((float)this.TickFrequency)) / 2f), ((this.tBar.Height - 2) - 2) / 5, (int)this.MinValue, (int)this.MaxValue, this._tickColor);
        }

        private void DrawTickText(Graphics g, RectangleF drawRect, int tickFrequency, int minimum, int maximum, Color foreColor, Font font)
        {
            float num = ((drawRect.Width * 1f) / ((float)(maximum - minimum))) * tickFrequency;
            int num2 = 0;
            // num2 is the last label offset: the full span when it divides by tickFrequency or
            // leaves remainder 1, otherwise the span rounded down to a multiple. Span 20 with
            // frequency 10 gives 20 (labels at 0, 10, 20), and span 25 also gives 20. A
            // tickFrequency of 0 throws DivideByZeroException at the integer modulo.
            if (((maximum - minimum) % tickFrequency) == 0.0)
            {
                num2 = maximum - minimum;
            }
            else if (((maximum - minimum) % tickFrequency) == 1.0)
            {
                num2 = maximum - minimum;
            }
            else
            {
                num2 = tickFrequency * ((maximum - minimum) / tickFrequency);
            }
            // Offsets run from 0 to num2 inclusive, so label i stands for the value minimum + i at
            // the fraction i / span of the rectangle width.
            for (int i = 0; i <= num2; i += tickFrequency)
            {
                Font newFont= new Font("", 7);
                // The font constructed on the line above is replaced by the one getFont returns
                // through its out parameter.
                MyResources.Instance.getFont("", 7,out newFont);
                if (this.TickType == TickMode.Standard)
                {
                    float num5 = g.MeasureString((minimum + i).ToString(), newFont).Width - g.MeasureString("0", newFont).Width;
                    // x = left + i/span · width, shifted left by half the width the label has
                    // beyond one digit and right by half a digit. A two-digit label therefore
                    // moves about half a digit left of a one-digit one.
                    float num6 = ((drawRect.X + (float)((((i * 1.0) / ((double) (maximum - minimum))) * ((double) drawRect.Width)))) - (num5 / 2f)) + (g.MeasureString("0", font).Width / 2f);
                    float y = (((drawRect.Y + drawRect.Height) + (((drawRect.Width - 2f) * 1f) / ((float)((maximum - minimum) / tickFrequency)))) + 2f) - 6f;
                    LinearGradientBrush brush = new LinearGradientBrush(new PointF(drawRect.X, drawRect.Y + 2f), new PointF(drawRect.X + drawRect.Width, drawRect.Y + 2f), Color.FromArgb(0x2c, 0x18, 0x1c), Color.FromArgb(0x56, 0x8a, 0xbf));
                    // Whole bounds give integer labels. Fractional bounds give two decimals of the
                    // truncated values, so 0.5..10 with frequency 3 labels "0.00", "3.00", "6.00",
                    // "9.00".
                    if (((this.MinValue % 1f) == 0) && ((this.MaxValue % 1f) == 0))
                    {
                        g.DrawString((minimum + i).ToString(), newFont, brush, num6, y);
                    }
                    else
                    {
                        g.DrawString((minimum + i).ToString("0.00"), newFont, brush, num6, y);
                    }
                }
                else
                {
                    // The other modes place a fixed 8x16 tick image instead of a number, where the
                    // label would stand.
                    float num7 = drawRect.X + (float)((((i * 1.0) / ((double) (maximum - minimum))) * ((double) drawRect.Width)));
                    float num8 = (drawRect.Y + (drawRect.Height / 2f)) - 8f;
                    g.DrawImage(RResource.Tickline, num7, num8, 8, 0x10);
                }
            }
        }

        private void DrawTickLine(Graphics g, RectangleF drawRect, int tickFrequency, int smallTickFrequency, float smallX, float smallY, int minimum, int maximum, Color tickColor)
        {
            // Nothing is drawn when tickFrequency is 0, which pLeft_Paint passes in Standard mode,
            // or when the truncated bounds are equal or reversed.
            if ((tickFrequency != 0) && (minimum < maximum))
            {
                // tf is the lower end of each line, an eighteenth of the height below the middle,
                // and tf2 is the upper end at a third of the height. tf.X starts at the left edge.
                PointF tf = new PointF(drawRect.X, (drawRect.Y + (drawRect.Height / 2f)) + (drawRect.Height / 0x12));
                PointF tf2 = new PointF(drawRect.X, drawRect.Y + (drawRect.Height / 3f));
                // num is a second cursor starting at the horizontal middle, so each drawn line can
                // get a twin half the width to the right.
                float num = drawRect.X + (drawRect.Width / 2f);
                int num2 = maximum - minimum;
                int num3 = 1;
                // num3 walks the unit indexes 1..span. The cursors advance by width / span only
                // inside the branches below, e.g. 17.9 pixels for 358.3 over 20.
                while (num3 <= num2)
                {
                    // Standard-mode minor marks: one-pixel orange ticks at both cursors for every
                    // index except the last one and smallTickFrequency.
                    if (((this.TickType == TickMode.Standard) && (num3 < num2)) && (num3 != smallTickFrequency))
                    {
                        using (Pen pen = new Pen(Color.FromArgb(0xff, 0x66, 0)))
                        {
                            tf.X += (drawRect.Width * 1f) / ((float)(maximum - minimum));
                            num += (drawRect.Width * 1f) / ((float)(maximum - minimum));
                            g.DrawLine(pen, new PointF(tf.X, tf.Y - 6f), new PointF(tf.X, tf.Y - 7f));
                            g.DrawLine(pen, new PointF(num, tf.Y - 6f), new PointF(num, tf.Y - 7f));
                        }
                    }
                    // Main lines need the index to equal tickFrequency (or, in non-Standard modes,
                    // smallTickFrequency), the left cursor still inside the rectangle and the span
                    // divisible by tickFrequency. The > test holds because Standard is the first
                    // TickMode. Span 20 with tickFrequency 3 draws no main line at all.
                    if (((num3 == tickFrequency) || ((num3 == smallTickFrequency) && (this.TickType > TickMode.Standard))) && ((tf.X <= (drawRect.X + drawRect.Width)) && (((maximum - minimum) % tickFrequency) == 0)))
                    {
                        using (Pen pen2 = new Pen(tickColor))
                        {
                            // The twin is drawn only while the middle cursor plus half the width
                            // still lies inside and the index is not the last. Otherwise only the
                            // left cursor advances and draws.
                            if (((num + (drawRect.Width / 2f)) <= (drawRect.X + drawRect.Width)) && (num3 != num2))
                            {
                                tf.X += (drawRect.Width * 1f) / ((float)(maximum - minimum));
                                num += (drawRect.Width * 1f) / ((float)(maximum - minimum));
                                if (this.TickType == TickMode.Standard)
                                {
                                    if (this.TickStep == 1)
                                    {
                                        g.DrawLine(pen2, tf, tf2);
                                        g.DrawLine(pen2, new PointF(num, tf.Y), new PointF(num, tf2.Y));
                                    }
                                    else if ((num3 % this.TickStep) == 0.0)
                                    {
                                        g.DrawLine(pen2, tf, tf2);
                                        g.DrawLine(pen2, new PointF(num, tf.Y), new PointF(num, tf2.Y));
                                    }
                                }
                                else
                                {
                                    // At an index divisible by TickLargeStep, the lines end a
                                    // fiftieth of the height below tf2 and the bitmap is drawn at
                                    // both cursors. Other indexes get lines ending a two-hundredth
                                    // of the height below tf2.
                                    if (((num3 == tickFrequency) || (num3 == smallTickFrequency)) && ((num3 % this.TickLargeStep) == 0.0))
                                    {
                                        g.DrawLine(pen2, tf, new PointF(tf.X, tf2.Y + (drawRect.Height / 50f)));
                                        g.DrawLine(pen2, new PointF(num, tf.Y), new PointF(num, tf2.Y + (drawRect.Height / 50f)));
                                        // The image path is relative to the process working
                                        // directory, not the executable folder. Loading throws if
                                        // the file is missing; it does not return null, and the
                                        // image is not disposed here. The bytes are read through
                                        // File, which maps the backslash path under Mono.
                                        Image image = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(@".\F1Item\RightBg.bmp")));
                                        if (image != null)
                                        {
                                            g.DrawImage(image, tf.X, (tf.Y - (drawRect.Height / 0x12)) - 3f);
                                            g.DrawImage(image, num, (tf.Y - (drawRect.Height / 0x12)) - 3f);
                                        }
                                    }
                                    else
                                    {
                                        g.DrawLine(pen2, tf, new PointF(tf.X, tf2.Y + (drawRect.Height / 200f)));
                                        g.DrawLine(pen2, new PointF(num, tf.Y), new PointF(num, tf2.Y + (drawRect.Height / 200f)));
                                    }
                                    // The continue skips the increment at the loop bottom, so num3
                                    // still rises by one per pass.
                                    num3++;
                                    continue;
                                }
                            }
                            else
                            {
                                // Only the left cursor advances here. In non-Standard modes, the
                                // bitmap needs the index to equal tickFrequency;
                                // smallTickFrequency does not count.
                                tf.X += (drawRect.Width * 1f) / ((float)(maximum - minimum));
                                if (this.TickType == TickMode.Standard)
                                {
                                    if ((num3 % this.TickStep) == 0.0)
                                    {
                                        if (this.TickStep == 1)
                                        {
                                            g.DrawLine(pen2, tf, tf2);
                                        }
                                        else if ((num3 % this.TickStep) == 0.0)
                                        {
                                            g.DrawLine(pen2, tf, tf2);
                                        }
                                    }
                                }
                                else if ((num3 == tickFrequency) && ((num3 % this.TickLargeStep) == 0.0))
                                {
                                    g.DrawLine(pen2, tf, new PointF(tf.X, tf2.Y + (drawRect.Height / 150f)));
                                    Image image2 = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(@".\F1Item\RightBg.bmp")));
                                    if (image2 != null)
                                    {
                                        g.DrawImage(image2, tf.X, (tf.Y - (drawRect.Height / 0x12)) - 3f);
                                    }
                                }
                                else
                                {
                                    // Other indexes get a line ending a thirty-ninth of the height
                                    // below tf2.
                                    g.DrawLine(pen2, tf, new PointF(tf.X, tf2.Y + (drawRect.Height / 0x27)));
                                }
                            }
                        }
                    }
                    num3++;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds the ImageList. The child controls in Controls are
            // disposed by base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five children, loads the ImageList stream and the button images from this
        /// type's resources, caps the slider at 20 pixels high and sets the default 508x30 size.
        /// That size change runs OnSizeChanged and SetControlSize, so every child must exist before
        /// it. Controls added first sit in front, so tBar lies above pLeft and the text box sits at
        /// the back.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyNiceTextBar));
            this.pLeft = new System.Windows.Forms.PictureBox();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.upDowTxt = new AppControl.MyUpDownText();
            this.btn_Phase = new AppControl.MyBaseButton();
            this.btn_Mute = new AppControl.MyBaseButton();
            this.tBar = new AppControl.MyNewTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.pLeft)).BeginInit();
            base.SuspendLayout();

            // pLeft
            // 
            this.pLeft.BackColor = System.Drawing.Color.Transparent;
            this.pLeft.Location = new System.Drawing.Point(1, 10);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = base.Size;
            this.pLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pLeft_Paint);
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "");

            // Label1
            // 
            this.upDowTxt.BackColor = System.Drawing.Color.Transparent;
            this.upDowTxt.borderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.upDowTxt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.upDowTxt.font_Color = System.Drawing.Color.FromArgb(60, 92, 90);
            this.upDowTxt.font_Size = new System.Drawing.Size(14, 16);
            this.upDowTxt.Image = false;
            this.upDowTxt.LinkTarget = null;
            this.upDowTxt.Location = new System.Drawing.Point(540, 20);
            this.upDowTxt.Name = "Label1";
            this.upDowTxt.opacity = true;
            this.upDowTxt.Size = new System.Drawing.Size(50, 22);

            // btn_Phase
            // 
            this.btn_Phase.BackColor = System.Drawing.Color.FromArgb(63, 115, 159);
            this.btn_Phase.borders = true;
            this.btn_Phase.font_Mouse_Down = "";
            this.btn_Phase.font_Mouse_Down2 = "";
            this.btn_Phase.font_Out = "";
            this.btn_Phase.font_Out2 = "";
            this.btn_Phase.font_Over = "";
            this.btn_Phase.font_Over2 = "";
            this.btn_Phase.font_Size = new System.Drawing.Size(16, 16);
            this.btn_Phase.image_mouse_down = ((System.Drawing.Image)(resources.GetObject("btn_Phase.image_mouse_down")));
            this.btn_Phase.image_out = ((System.Drawing.Image)(resources.GetObject("btn_Phase.image_out")));
            this.btn_Phase.image_over = ((System.Drawing.Image)(resources.GetObject("btn_Phase.image_over")));
            this.btn_Phase.is_Change = false;
            this.btn_Phase.Location = new System.Drawing.Point(10, 2);
            this.btn_Phase.Name = "btn_Phase";
            this.btn_Phase.Size = new System.Drawing.Size(48, 24);

            // btn_Mute
            // 
            this.btn_Mute.BackColor = System.Drawing.Color.FromArgb(63, 115, 159);
            this.btn_Mute.borders = true;
            this.btn_Mute.font_Mouse_Down = "";
            this.btn_Mute.font_Mouse_Down2 = "";
            this.btn_Mute.font_Out = "";
            this.btn_Mute.font_Out2 = "";
            this.btn_Mute.font_Over = "";
            this.btn_Mute.font_Over2 = "";
            this.btn_Mute.font_Size = new System.Drawing.Size(16, 16);
            this.btn_Mute.image_mouse_down = ((System.Drawing.Image)(resources.GetObject("btn_Mute.image_mouse_down")));
            this.btn_Mute.image_out = ((System.Drawing.Image)(resources.GetObject("btn_Mute.image_out")));
            this.btn_Mute.image_over = ((System.Drawing.Image)(resources.GetObject("btn_Mute.image_over")));
            this.btn_Mute.is_Change = false;
            this.btn_Mute.Location = new System.Drawing.Point(10, 2);
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.Size = new System.Drawing.Size(48, 24);

            // tBar
            // 
            this.tBar.Location = new System.Drawing.Point(30, 10);
            this.tBar.Size = new System.Drawing.Size(-60, -19);
            this.tBar.TrackBackColor = System.Drawing.Color.FromArgb(0, 51, 153);
            this.tBar.TrackBarColor = System.Drawing.Color.FromArgb(0, 215, 0);
            this.tBar.ThumbLit = System.Drawing.Color.WhiteSmoke;
            this.tBar.ThumbMid = System.Drawing.Color.Gainsboro;
            this.tBar.ThumbDark = System.Drawing.Color.White;
            this.tBar.MaximumSize = new System.Drawing.Size(0, 20);
            this.tBar.Cursor = System.Windows.Forms.Cursors.PanSouth;
            this.tBar.BackColor = System.Drawing.Color.FromArgb(5, 14, 21);
            this.Size = new System.Drawing.Size(508, 30);
            this.DoubleBuffered = true;
            this.Name = "MyNiceTextBar";
            this.upDowTxt.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.btn_Phase);
            this.Controls.Add(this.btn_Mute);
            this.Controls.Add(this.pLeft);
            this.Controls.Add(this.upDowTxt);
            ((System.ComponentModel.ISupportInitialize)(this.pLeft)).EndInit();
            base.ResumeLayout(false);


        }

        /// <summary>
        /// Only Standard is told apart from the other members. The TickType &gt; TickMode.Standard
        /// test in DrawTickLine relies on Standard being the first member, with value 0.
        /// </summary>
        public enum TickMode
        {
            Standard,
            Precision,
            AutoTicks,
            Custom,
            Mod,
            None,
            Step,
            Top
        }

        /// <summary>
        /// Only Box has an effect in this class: tBar_Scroll leaves the Unit suffix off for it.
        /// </summary>
        public enum TitleMode
        {
            Line,
            Box,
            Bottom,
            Single,
            SingleLine,
            Title,
            Value
        }
    }
}
