/*
 * A numeric up-down field built from an inner MyBaseTextBox that shows the value, optionally
 * followed by a unit, with two spin buttons and a drop button painted to its right. The stored
 * float changes in several ways. The Value setter clamps and reformats, typed text is parsed in
 * Validated, and the mouse wheel goes through Value. The spin buttons, arrow keys and a repeat
 * Timer step the raw field and write the text with its unit themselves. Most setters end in
 * Refresh, which repaints this control and the inner box. OnPaint resizes and recolours the box on
 * every paint, and the box's focus, click and mouse-down events are forwarded to this control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AppControl
{
    public partial class MyUpDownText : UserControl
    {
        private IContainer components;

        /// <summary>
        /// The inner edit box. It is created in the constructor after InitializeComponent, so
        /// PositionTextBox and OnFontChanged check it for null before using it.
        /// </summary>
        private MyBaseTextBox BaseText;

        /// <summary>
        /// Written by the BorderImage setter. The BorderImage getter reads the enable and disable
        /// images instead.
        /// </summary>
        private Image _borderImage = null;

        private Image _enableBorderImage = null;

        private Image _disableBorderImage = null;

        private Cursor _cursor = Cursors.Default;

        /// <summary>
        /// Pointer states for the whole control, the two spin buttons and the drop button. The spin
        /// fields are written directly by the mouse handlers, which repaint themselves. OnPaint
        /// maps each state to a ButtonState.
        /// </summary>
        private EMouseState _mouseState = EMouseState.Normal;

        private EMouseState _downSpinMouseState = EMouseState.Normal;

        private EMouseState _upSpinMouseState = EMouseState.Normal;

        private EMouseState _downButtonMouseState = EMouseState.Normal;

        private Image _downSpinIcon = null;

        private Image _upSpinIcon = null;

        private Image _downButtonIcon = null;

        /// <summary>
        /// Fill for the text area while the control is disabled. It is drawn only when it differs
        /// from BackColor.
        /// </summary>
        private Color _disableBackColor = Color.FromArgb(147, 147, 147);

        private bool _showDownButton = true;

        /// <summary>
        /// The stored value. Spin clicks, arrow keys and repeat steps add to or subtract from it
        /// directly, clamping at the range ends. The Value setter, the wheel and Validated go
        /// through the property instead.
        /// </summary>
        private float _value = 0f;

        private string _unit = "dB";

        /// <summary>
        /// The default range is -60 to 0 with a step of 10. A MinValue of exactly -60 is also a
        /// special case in Places.
        /// </summary>
        private float _maxValue = 0f;

        private float _minValue = -60f;

        private float _increment = 10f;

        /// <summary>
        /// Decimal places used for formatting: 2 gives the format "0.00". At 0, the Value setter
        /// shows the value cast to int.
        /// </summary>
        private int _places = 2;

        private bool _showUpDown = true;

        /// <summary>
        /// Shown instead of the number while the value sits at MinValue. An empty string turns this
        /// replacement off in the Value setter.
        /// </summary>
        private string _minValueText = "";

        private bool _showBorder = true;

        /// <summary>
        /// A Windows Forms Timer, so its ticks run on the UI thread and may write BaseText
        /// directly.
        /// </summary>
        private Timer tm;

        /// <summary>
        /// The time of the last arrow-key press or repeat step, compared against the current time
        /// in tm_Tick.
        /// </summary>
        private DateTime time;

        /// <summary>
        /// While this is 1, each timer tick steps the value the way of the last arrow (UpValue).
        /// Focused typing sets it back to 0.
        /// </summary>
        private int _cbtn = 0;

        /// <summary>
        /// Read by OnMouseWheel: the wheel steps the value only while this is true.
        /// </summary>
        private bool _focus = false;

        private bool _lostfocus = false;

        /// <summary>
        /// Set to 0 when the drop button is pressed. OnMouseUp acts on a release only while it is
        /// 0.
        /// </summary>
        private int clickNum = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = SystemColors.Window;
            this.BackgroundImageLayout = ImageLayout.None;
            this.DoubleBuffered = true;
            this.Name = "MyUpDownText";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent runs before BaseText exists, so anything it triggers must not use
        /// the box without a null check. The box is then styled and added, its events are wired,
        /// and the repeat timer is created last.
        /// </summary>
        public MyUpDownText()
        {
            this.InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
            this.BaseText = new MyBaseTextBox();
            // With shortcuts off, the box's own Ctrl shortcuts, such as copy and paste, do
            // nothing.
            this.BaseText.ShortcutsEnabled = false;
            this.BaseText.TextTip = "";
            this.BaseText.BackColor = Color.FromArgb(242, 242, 242);
            this.BaseText.ForeColor = Color.Black;
            this.BaseText.BorderStyle = BorderStyle.None;
            // Right alignment keeps the number against the spin buttons.
            this.BaseText.TextAlign = HorizontalAlignment.Right;
            this.Controls.Add(this.BaseText);
            // First, so that an arrow key has set UpValue before the key steps the value.
            this.InitShownText();
            this.InitEvents();
            this.tm = new Timer();
            // 50 ms is the first repeat interval. BaseText_KeyUp changes it to 500 ms on the first
            // key release.
            this.tm.Interval = 50;
            this.tm.Tick += tm_Tick;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Raised when a drop-button press is released over the drop button, from OnMouseUp.
        /// </summary>
        public event EventHandler IconClick;

        protected virtual void OnIconClick()
        {
            if (IconClick != null)
            {
                IconClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raised from Validated when typed text moved the value, from the wheel when a step moved
        /// it, and from Validated's recovery path after text fails to parse.
        /// </summary>
        [Description("文本改变时触发"), Category("附加属性")]
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            // A value the user changed shows as a value set by code does: a box listing Items shows
            // the entry at its position, and the arrows' unit no longer pushes the number out of a
            // small box.
            this.BaseText.Text = this.FormatShown(this._value);
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Clamps to MinValue first, then MaxValue. If MinValue is above MaxValue, a low value ends
        /// at MinValue. A value set by code raises no ValueChanged (typing, the arrows and the wheel
        /// do); the setter never appends the unit.
        /// </summary>
        [DefaultValue(0.0f), Description("控件的实际值"), Category("附加属性")]
        public float Value
        {
            get
            {
                return this._value;
            }
            set
            {
                if (value < this.MinValue)
                {
                    value = this.MinValue;
                }
                else if (value > this.MaxValue)
                {
                    value = this.MaxValue;
                }
                // An unchanged value leaves the text as typed, so re-entering the same number
                // keeps its own format; a box with no text yet shows it.
                if (value != this._value || this.BaseText.Text == "")
                {
                    this._value = value;
                    if (this.Places == 0)
                    {
                        // The cast truncates toward zero, so -12.7 shows as "-12".
                        this.BaseText.Text = ((int)value).ToString();
                    }
                    else
                    {
                        // At the minimum with decimals, MinValueText (when one is set) replaces the
                        // number. Example: Places 2 shows -12.5 as "-12.50".
                        if (value == this.MinValue && this.MinValueText != "")
                        {
                            this.BaseText.Text = this.MinValueText;
                        }
                        else
                        {
                            this.BaseText.Text = value.ToString("0." + new string('0', this.Places));
                        }
                    }
                    // The caret moves to the end with nothing selected, so further typing appends
                    // to the number.
                    this.BaseText.SelectionStart = this.BaseText.TextLength;
                    this.BaseText.SelectionLength = 0;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Hidden from the designer. It reads and writes the inner box directly, bypassing parsing,
        /// clamping and Value.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return this.BaseText.Text;
            }
            set
            {
                this.BaseText.Text = value;
            }
        }

        /// <summary>
        /// Read-only mode shows the disabled image, otherwise the enabled one. Null assignments are
        /// ignored. OnPaint draws this image whenever ShowBorder is true; while none is set, a
        /// plain frame in borderColor stands in.
        /// </summary>
        [Description("文本框背景"), Category("附加属性")]
        public virtual Image BorderImage
        {
            get
            {
                if (this.ReadOnly)
                {
                    return this.DisableBorderImage;
                }
                return this.EnableBorderImage;
            }
            set
            {
                if (value != null)
                {
                    this._borderImage = value;
                    this.EnableBorderImage = value;
                    this.DisableBorderImage = value;
                    // The box is repositioned before the final repaint. The two setters above have
                    // each repainted once already.
                    this.PositionTextBox();
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Null is ignored, so once set this image cannot be cleared. Unset, the plain frame is returned.
        /// </summary>
        [Description("控件可用时文本框背景"), Category("附加属性")]
        public Image EnableBorderImage
        {
            get
            {
                return this._enableBorderImage ?? this.PlainBorderImage;
            }
            set
            {
                if (value != null)
                {
                    this._enableBorderImage = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Shown through BorderImage while ReadOnly. It follows the same null rule and plain-frame
        /// fallback as EnableBorderImage.
        /// </summary>
        [Description("控件不可用时文本框背景"), Category("附加属性")]
        public Image DisableBorderImage
        {
            get
            {
                return this._disableBorderImage ?? this.PlainBorderImage;
            }
            set
            {
                if (value != null)
                {
                    this._disableBorderImage = value;
                    this.Refresh();
                }
            }
        }

        [Description("显示最小值时用来替换原文本的字符串"), Category("附加属性"), DefaultValue("")]
        public string MinValueText
        {
            get
            {
                return this._minValueText;
            }
            // Changing this while the value sits at MinValue rewrites the text at once, without
            // the unit and regardless of Places. Other values keep their text.
            set
            {
                if (this._minValueText != value)
                {
                    this._minValueText = value;
                    if (this.Value == this.MinValue)
                    {
                        this.BaseText.Text = value;
                    }
                }
            }
        }

        [Category("附加属性"), DefaultValue("dB"), Description("单位")]
        public string Unit
        {
            get
            {
                return this._unit;
            }
            // Example: the text "-20.00dB" with Unit changed from dB to ms becomes "-20.00 ms".
            // Every occurrence of the old unit in the text is removed, not only a trailing one.
            set
            {
                if (this._unit != value)
                {
                    // The old unit is taken out of the text and the new one appended.
                    string oldUnit = this._unit;
                    this._unit = value;
                    this.BaseText.Text = oldUnit == "" ? this.BaseText.Text : this.BaseText.Text.Replace(oldUnit, "");
                    // A box with no number yet shows its value before the unit (" ms" alone did not parse back, so
                    // validating it raised ValueChanged with the minimum).
                    this.BaseText.Text = (this.BaseText.Text.Trim() == "" ? this.Value.ToString() : this.BaseText.Text) + " " + value;
                }
            }
        }

        [Description("最大值"), Category("附加属性"), DefaultValue(0.0f)]
        public float MaxValue
        {
            get
            {
                return this._maxValue;
            }
            // The new maximum is stored and repainted first. A value above it is then pulled down
            // through the Value setter, which reformats the text but raises no ValueChanged.
            // Example: Value -5 with MaxValue set to -10 becomes -10.
            set
            {
                if (value != this._maxValue)
                {
                    this._maxValue = value;
                    this.Refresh();
                    if (this.Value > value)
                    {
                        this.Value = value;
                    }
                }
            }
        }

        [Description("最小值"), Category("附加属性"), DefaultValue(-60.0f)]
        public float MinValue
        {
            get
            {
                return this._minValue;
            }
            // This mirrors MaxValue. Value -50 with MinValue set to -40 becomes -40, shown as
            // MinValueText when one is set and Places is not 0.
            set
            {
                if (value != this._minValue)
                {
                    this._minValue = value;
                    this.Refresh();
                    if (this.Value < value)
                    {
                        this.Value = value;
                    }
                }
            }
        }

        [Description("控制能否更改编辑控件中的文本。"), Category("附加属性")]
        public virtual bool ReadOnly
        {
            get
            {
                return this.BaseText.ReadOnly;
            }
            // Switching repaints so that BorderImage can swap between the enabled and disabled
            // images. Validated ignores typed edits while this is on.
            set
            {
                if (this.BaseText.ReadOnly != value)
                {
                    this.BaseText.ReadOnly = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// The step used by the spin buttons, arrow keys, repeat timer and wheel. A step that
        /// passes a range end is clamped to that end.
        /// </summary>
        [Description("步进值"), DefaultValue(10.0f), Category("附加属性")]
        public float Increment
        {
            get
            {
                return this._increment;
            }
            set
            {
                if (value != this._increment)
                {
                    this._increment = value;
                    this.Refresh();
                }
            }
        }

        [Description("指定显示的小数位"), Category("附加属性"), DefaultValue(2)]
        public int Places
        {
            get
            {
                return this._places;
            }
            // The field keeps the value as given, but the formatting here uses a copy raised to at
            // least 0. When the value is at MinValue and MinValue is exactly -60, any non-empty
            // text becomes Places + 3 dashes (Places 2 gives "-----"), and empty text shows -60
            // with the new decimals. Otherwise the value is reformatted, for example -12.5 with
            // Places 3 as "-12.500". No branch appends the unit.
            set
            {
                if (value != this._places)
                {
                    this._places = value;
                    if (value < 0)
                    {
                        value = 0;
                    }
                    if (this.Value == this.MinValue && this.MinValue == -60f)
                    {
                        int num = value + 3;
                        if (this.BaseText.Text == this.MinValueText && this.BaseText.Text != "")
                        {
                            this.BaseText.Text = "";
                            for (int i = 0; i < num; i++ )
                            {
                                this.BaseText.Text = this.BaseText.Text + "-";
                            }
                        }
                        else if (!(this.BaseText.Text == this.MinValueText) && this.BaseText.Text != "")
                        {
                            this.BaseText.Text = "";
                            for (int j = 0; j < num; j++)
                            {
                                this.BaseText.Text = this.BaseText.Text + "-";
                            }
                        }
                        else
                        {
                            this.BaseText.Text = (this.MinValue).ToString("0." + new string('0', value));
                        }
                    }
                    else
                    {
                        this.BaseText.Text = (this.Value).ToString("0." + new string('0', value));
                    }
                    this.Refresh();
                }
            }
        }

        [DefaultValue(true), Description("是否显示UpDown按钮"), Category("附加属性")]
        public bool ShowUpDown
        {
            get
            {
                return this._showUpDown;
            }
            // Hiding the spin buttons moves their rectangles off the control, so their hit tests
            // fail. OnPaint widens the text box on its next paint.
            set
            {
                if (value != this._showUpDown)
                {
                    this._showUpDown = value;
                    this.Refresh();
                }
            }
        }

        [Category("附加属性"), DefaultValue(true), Description("是否显示控件的边框效果")]
        public bool ShowBorder
        {
            get
            {
                return this._showBorder;
            }
            // When off, OnPaint draws no border image, whether the control is enabled or not.
            set
            {
                if (value != this._showBorder)
                {
                    this._showBorder = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Declared virtual instead of override, so it hides Control.ForeColor, and code holding a
        /// Control reference reaches the base property. It drives the inner box's colour, and text
        /// equal to MinValueText is forced to grey (110, 110, 110). OnPaint assigns that same grey
        /// on every paint, so a colour set here lasts only until the next paint.
        /// </summary>
        [Description("此组件的前景色，用于显示文本。"), Category("附加属性")]
        public virtual Color ForeColor
        {
            get
            {
                return this.BaseText.ForeColor;
            }
            set
            {
                if (value != this.BaseText.ForeColor)
                {
                    this.BaseText.ForeColor = value;
                    if (this.BaseText.Text == this.MinValueText)
                    {
                        this.BaseText.ForeColor = Color.FromArgb(110, 110, 110);
                    }
                    this.Refresh();
                }
            }
        }

        [Category("附加属性"), Description("指示应该如何对齐编辑控件的文本。")]
        public virtual HorizontalAlignment TextAlign
        {
            get
            {
                return this.BaseText.TextAlign;
            }
            set
            {
                if (this.BaseText.TextAlign != value)
                {
                    this.BaseText.TextAlign = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// This also hides the base property and reads and writes only the inner box's colour.
        /// OnEnabledChanged sets it to a light or a darker grey, and every enabled paint resets the
        /// box to (242, 242, 242).
        /// </summary>
        [Description("此组件的前景色，用于显示文本。"), Category("附加属性")]
        public virtual Color BackColor
        {
            get
            {
                return this.BaseText.BackColor;
            }
            set
            {
                this.BaseText.BackColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Fill colour for the text area while disabled. OnPaint skips the fill when this equals
        /// BackColor.
        /// </summary>
        [Category("附加属性"), Description("此组件可用时的文本框的背景色，控件背景颜色。")]
        public Color TextDisableBackColor
        {
            get
            {
                return this._disableBackColor;
            }
            set
            {
                this._disableBackColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Private, so only this class can set it. Without an icon, the drop button is a scroll
        /// button 18 px high; with one, the icon fills the control's full height.
        /// </summary>
        [Browsable(false), Description("文本框下拉按钮的图标"), Category("附加属性")]
        private Image DownButtonIcon
        {
            get
            {
                return this._downButtonIcon;
            }
            set
            {
                if (value != null)
                {
                    this._downButtonIcon = value;
                    this.Refresh();
                }
            }
        }

        [Description("文本框是否显示向下按钮"), Category("附加属性")]
        public virtual bool ShowDownButton
        {
            get
            {
                return this._showDownButton;
            }
            // The box width changes at once by the drop button's 13 px. OnPaint also recomputes
            // the width from the button layout on each paint.
            set
            {
                if (value != this._showDownButton)
                {
                    this._showDownButton = value;
                    if (this.ShowDownButton)
                    {
                        this.BaseText.Width -= this.DownButtonRect.Width;
                    }
                    else
                    {
                        this.BaseText.Width += this.DownButtonRect.Width;
                    }
                    this.Refresh();
                }
            }
        }

        public override Cursor Cursor
        {
            get
            {
                return this._cursor;
            }
            set
            {
                if (value != this._cursor)
                {
                    this._cursor = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Hover state for the whole control. OnMouseUp sets it to MouseDown on a drop-button
        /// release, and the leave handlers set it back to Normal.
        /// </summary>
        protected virtual EMouseState MouseState
        {
            get
            {
                return this._mouseState;
            }
            set
            {
                if (value != this._mouseState)
                {
                    this._mouseState = value;
                    this.Refresh();
                }
            }
        }

        protected virtual EMouseState DownButtonMouseState
        {
            get
            {
                return this._downButtonMouseState;
            }
            set
            {
                if (value != this._downButtonMouseState)
                {
                    this._downButtonMouseState = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// SpinWidth (16 px by default) wide, top half, just left of the drop button (at the right
        /// edge while the drop button is hidden). Example: Width 100, Height 24 gives (71, 0, 16, 12).
        /// When hidden, Right is -200 against X -100, so no mouse position can match.
        /// </summary>
        protected virtual Rectangle UpSpinButtonRect
        {
            get
            {
                if (this.ShowUpDown)
                {
                    return new Rectangle(base.Width - (this.ShowDownButton ? this.DownButtonRect.Width : 0) - this.SpinWidth, 0, this.SpinWidth, base.Height / 2);
                }
                return new Rectangle(-100, -100, -100, -100);
            }
        }

        /// <summary>
        /// The lower half beside the up button: Width 100 and Height 24 give (71, 12, 16, 12). With
        /// an odd height both halves are Height / 2, so Height 25 leaves row 24 in neither.
        /// </summary>
        protected virtual Rectangle DownSpinButtonRect1
        {
            get
            {
                if (this.ShowUpDown)
                {
                    return new Rectangle(base.Width - (this.ShowDownButton ? this.DownButtonRect.Width : 0) - this.SpinWidth, base.Height / 2, this.SpinWidth, base.Height / 2);
                }
                return new Rectangle(-100, -100, -100, -100);
            }
        }

        /// <summary>
        /// Always 13 px wide at the right edge, whether or not ShowDownButton is on. The mouse
        /// handlers test it either way. Example: Width 100 gives (87, 0, 13, 18) without an icon.
        /// </summary>
        protected virtual Rectangle DownButtonRect
        {
            get
            {
                if (this.DownButtonIcon == null)
                {
                    return new Rectangle(base.Width - 13, 0, 13, 18);
                }
                return new Rectangle(base.Width - 13, 0, 13, base.Height);
            }
        }

        /// <summary>
        /// Clicks, mouse-down and focus on the box are forwarded to this control's own handlers.
        /// Key events drive stepping and the repeat timer, and TextChanged and Validated check
        /// typed text.
        /// </summary>
        private void InitEvents()
        {
            this.BaseText.Click += BaseText_Click;
            this.BaseText.KeyDown += BaseText_KeyDown;
            this.BaseText.KeyPress += BaseText_KeyPress;
            this.BaseText.KeyUp += BaseText_KeyUp;
            this.BaseText.LostFocus += BaseText_LostFocus;
            this.BaseText.GotFocus += BaseText_GotFocus;
            this.BaseText.MouseDown += BaseText_MouseDown;
            this.BaseText.MouseHover += BaseText_MouseHover;
            this.BaseText.MouseLeave += BaseText_MouseLeave;
            this.BaseText.MouseMove += BaseText_MouseMove;
            this.BaseText.TextChanged += BaseText_TextChanged;
            this.BaseText.Validated += BaseText_Validated;
        }

        /// <summary>
        /// Centres the box vertically, then lifts it 4 px, but not out of the control (a box 14 px
        /// high keeps its 13 px text at y = 0). Example: Height 24 with 12 px text gives y = 2. The
        /// width leaves 44 px on the right for the buttons.
        /// </summary>
        protected virtual void PositionTextBox()
        {
            if (this.BaseText == null)
            {
                return;
            }
            int height = TextRenderer.MeasureText(this.BaseText.Text, this.Font).Height;
            this.BaseText.Location = new Point(3, Math.Max(0, Math.Min(base.Height / 2 - height / 2 - 4, base.Height - this.BaseText.Height)));
            this.BaseText.Width = base.Width - 32 - 12;
        }

        /// <summary>
        /// Fills a grey triangle 5 px wide and 3 px high, with the apex up for the up case and down
        /// for the down case. Example for the up rectangle (71, 0, 16, 12): origin (76, 4), points
        /// (78, 4), (81, 7) and (76, 7).
        /// </summary>
        private void drawSjx(Graphics g, bool IsUp)
        {
            int num = 0;
            int num2 = 0;
            Brush brush = new SolidBrush(Color.FromArgb(110, 110, 110));
            if (IsUp)
            {
                num = this.UpSpinButtonRect.X + (this.UpSpinButtonRect.Width - 5) / 2;
                num2 = this.UpSpinButtonRect.Y + (this.UpSpinButtonRect.Height - 3) / 2;
                g.FillPolygon(brush, new Point[]
			    {
				    new Point(num + 2, num2),
				    new Point(num + 5, num2 + 3),
				    new Point(num, num2 + 3)
			    });
            }
            else
            {
                num = this.DownSpinButtonRect1.X + (this.DownSpinButtonRect1.Width - 5) / 2;
                num2 = (int)(this.DownSpinButtonRect1.Y + (this.DownSpinButtonRect1.Height * 1.25) - 3.0);
                g.FillPolygon(brush, new Point[]
			    {
				    new Point(num + 3, num2 + 3),
				    new Point(num + 5, num2),
				    new Point(num, num2)
			    });
            }
        }

        /// <summary>
        /// Acts only while enabled, so a disabled control keeps its last hover state.
        /// </summary>
        protected void BaseText_MouseLeave(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.MouseState = EMouseState.Normal;
                this.Refresh();
            }
        }
        /// <summary>
        /// While enabled, every move over the box marks hover and repaints.
        /// </summary>
        protected void BaseText_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                this.MouseState = EMouseState.MouseOver;
                this.Refresh();
            }
        }

        /// <summary>The text is a minus sign alone (before the unit): the start of a negative number.</summary>
        private bool MinusAlone
        {
            // Example: "- dB" with Unit dB becomes "- ", which trims to "-" and counts.
            get { return (this.Unit == "" ? this.BaseText.Text : this.BaseText.Text.Replace(this.Unit, "")).Trim() == "-"; }
        }

        /// <summary>
        /// Acts only on enabled, focused typing. Empty text and MinValueText are left for the user
        /// to finish. The value is only parsed here (text that is no number brings the value back);
        /// clamping and storing happen in Validated.
        /// </summary>
        private void BaseText_TextChanged(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }
            if (!this.BaseText.Focused)
            {
                return;
            }
            // Any focused edit ends arrow-key repeating. Ticks keep firing but step nothing while
            // _cbtn is 0.
            this._cbtn = 0;
            if (this.BaseText.Text == "" || this.BaseText.Text == this.MinValueText)
            {
                return;
            }
            // A minus sign alone (before the unit) begins a negative number and is left as typed.
            if (this.MinusAlone)
            {
                return;
            }
            try
            {
                int num = -1;
                int length = this.BaseText.TextLength;
                float num2 = 0f;
                if (!this.Unit.Equals(""))
                {
                    // Only the text before the first occurrence of the unit is parsed, so "12.5
                    // dB" parses "12.5".
                    num = this.BaseText.Text.IndexOf(this.Unit);
                    if (num == -1)
                    {
                        num = this.BaseText.TextLength;
                        // Text without the unit must parse whole, so a plain "12.5" is accepted
                        // even when Unit is dB.
                        num2 = (float)Convert.ToDouble(this.BaseText.Text);
                    }
                    else
                    {
                        string text = this.BaseText.Text.Substring(0, num).Trim();
                        length = num;
                        num2 = (float)Convert.ToDouble(text);
                    }
                }
                else
                {
                    num2 = (float)Convert.ToDouble(this.BaseText.Text);
                }
                // The text stays as typed: a number being typed ("5.", "-0.", "-6" of -80) is kept, and
                // leaving the box clamps it (a clamp at each key ran on with the next digits: -12.5
                // typed into 0..100 ended as 2.5).
            }
            catch (FormatException)
            {
                // Text that does not parse is replaced by the stored value in default float form,
                // without the unit, with the caret at its end. Setting Text here raises
                // TextChanged again, and that pass parses, so it does not loop. Example: typing
                // "3x" over a value of -20 leaves "-20".
                this.BaseText.Text = this._value.ToString();
                this.BaseText.SelectionStart = this._value.ToString().Length;
            }
            this.PerformLayout();
        }

        /// <summary>
        /// Runs after the box loses focus and passes validation. This is where typed text becomes
        /// the value.
        /// </summary>
        private void BaseText_Validated(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }
            if (this.ReadOnly)
            {
                return;
            }
            // A minus sign left alone is no number: the box shows its value again and sends nothing.
            if (this.MinusAlone)
            {
                this.BaseText.Text = this.FormatShown(this._value);
                return;
            }
            float num = float.NaN;
            float old = this._value;
            try
            {
                // An empty unit is not searched for (IndexOf("") is 0 and would parse an empty number).
                int num2 = this.Unit == "" ? -1 : this.BaseText.Text.IndexOf(this.Unit);
                // Text equal to MinValueText is not parsed, so num stays NaN and nothing is
                // raised.
                if (!this.BaseText.Text.Equals(this.MinValueText))
                {
                    if (num2 == -1)
                    {
                        if (this.BaseText.Text == "")
                        {
                            // An empty box gets the current value and the unit with no space
                            // between them, for example "-60dB". The value does not move, so no
                            // ValueChanged is raised.
                            this.BaseText.Text = this.Value + this.Unit;
                        }
                        else
                        {
                            num = (float)(Convert.ToDouble(this.BaseText.Text));
                            // A box listing Items takes the position of the typed entry.
                            this.Value = this.SetSwitchValue(num);
                        }
                    }
                    else
                    {
                        num = (float)(Convert.ToDouble(this.BaseText.Text.Substring(0, num2)));
                        this.Value = this.SetSwitchValue(num);
                    }
                }
                // ValueChanged fires only when the stored value actually moved, so re-entering the
                // same number sends nothing.
                if (this._value != old)
                {
                    this.OnValueChanged(new EventArgs());
                }
                else if (!float.IsNaN(num) && num != this.GetSwitchValue(this._value))
                {
                    // A number out of range left the value as it was: the box shows that value again.
                    this.BaseText.Text = this.FormatShown(this._value);
                }
            }
            catch (Exception)
            {
                // Any exception, such as text that does not parse, resets the value to MinValue
                // and raises ValueChanged even when the value was already there. OnValueChanged
                // then rewrites the text once more.
                this.Value = this.MinValue;
                this.Text = this.MinValue.ToString();
                this.OnValueChanged(new EventArgs());
            }
        }

        private void BaseText_MouseHover(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.MouseState = EMouseState.MouseOver;
                this.Refresh();
            }
        }

        /// <summary>
        /// The box is repositioned before the base raises SizeChanged, so handlers find it already
        /// placed.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            this.PositionTextBox();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Besides drawing, each paint resets the box width, text colour and back colour, so those
        /// follow the layout and the enabled state, not the last value assigned. The drawing order
        /// is border image, disabled fill, drop button, down spin, up spin, then PaintUpDownText.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.ReadOnly && this.BaseText.Text == "")
            {
                // A read-only box is not left empty: MinValue is written as plain text, for
                // example "-60".
                this.BaseText.Text = this._minValue + "";
            }
            // Text width by button layout, for Width 100: with the spin buttons up to them (spin and
            // drop buttons 67, spin only 80), drop only 87, neither 99.
            if (this.ShowUpDown)
            {
                if (this.ShowDownButton)
                {
                    this.BaseText.Width = this.UpSpinButtonRect.X - 4;
                    this.ForeColor = Color.FromArgb(110, 110, 110);
                }
                else
                {
                    this.BaseText.Width = this.UpSpinButtonRect.X - 4;
                    this.ForeColor = Color.FromArgb(110, 110, 110);
                }
            }
            else if (this.ShowDownButton)
            {
                this.BaseText.Width = base.Width - 13;
                this.ForeColor = Color.FromArgb(110, 110, 110);
            }
            else
            {
                this.BaseText.Width = base.Width - 13 + 12;
                this.ForeColor = Color.FromArgb(110, 110, 110);
            }
            if (this.Enabled)
            {
                // With the border on, BorderImage is stretched over the whole control whether or
                // not this control or the box has focus.
                if ((base.Focused || this.BaseText.Focused) & this.ShowBorder)
                {
                    e.Graphics.DrawImage(this.BorderImage, new Rectangle(0, 0, base.Width, base.Height));
                }
                else if (this.ShowBorder)
                {
                    e.Graphics.DrawImage(this.BorderImage, new Rectangle(0, 0, base.Width, base.Height));
                }
            }
            if (!this.Enabled)
            {
                if (this.ShowBorder)
                {
                    e.Graphics.DrawImage(this.BorderImage, new Rectangle(0, 0, base.Width, base.Height));
                }
                // Disabled fill widths for Width 100: 56 with both kinds of button, 68 with spin
                // buttons only, 87 with the drop button only, 99 with neither. Each fill starts at
                // (2, 2) and is 4 px shorter than the control.
                if (this.BackColor != this.TextDisableBackColor)
                {
                    Brush brush = new SolidBrush(this.TextDisableBackColor);
                    if (this.ShowUpDown)
                    {
                        if (this.ShowDownButton)
                        {
                            e.Graphics.FillRectangle(brush, 2, 2, base.Width - 32 - 12, base.Height - 4);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(brush, 2, 2, base.Width - 32 - 13 + 13, base.Height - 4);
                        }
                    }
                    else if (this.ShowDownButton)
                    {
                        e.Graphics.FillRectangle(brush, 2, 2, base.Width - 13, base.Height - 4);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(brush, 2, 2, base.Width - 13 + 12, base.Height - 4);
                    }
                }
                this.BaseText.ForeColor = Color.FromArgb(110, 110, 110);
            }
            else
            {
                this.BaseText.BackColor = Color.FromArgb(242, 242, 242);
            }
            ButtonState nextButtonState;
            if (this.ShowDownButton)
            {
                // Hover and press both draw pushed, and UnEnable draws inactive. The two spin
                // buttons use the same mapping.
                switch (this.DownButtonMouseState)
                {
                    case EMouseState.Normal:
                        nextButtonState = ButtonState.Normal;
                        break;
                    case EMouseState.MouseOver:
                        nextButtonState = ButtonState.Pushed;
                        break;
                    case EMouseState.MouseDown:
                        nextButtonState = ButtonState.Pushed;
                        break;
                    case EMouseState.UnEnable:
                        nextButtonState = ButtonState.Inactive;
                        break;
                    default:
                        nextButtonState = ButtonState.All;
                        break;
                }
                if (this.DownButtonIcon != null)
                {
                    e.Graphics.DrawImage(this.DownButtonIcon, this.DownButtonRect);
                }
                else
                {
                    ControlPaint.DrawScrollButton(e.Graphics, this.DownButtonRect, ScrollButton.Down, nextButtonState);
                    drawSjx(e.Graphics, true);
                }
            }
            if (this.ShowUpDown)
            {
                switch (this._downSpinMouseState)
                {
                    case EMouseState.Normal:
                        nextButtonState = ButtonState.Normal;
                        break;
                    case EMouseState.MouseOver:
                        nextButtonState = ButtonState.Pushed;
                        break;
                    case EMouseState.MouseDown:
                        nextButtonState = ButtonState.Pushed;
                        break;
                    case EMouseState.UnEnable:
                        nextButtonState = ButtonState.Inactive;
                        break;
                    default:
                        nextButtonState = ButtonState.All;
                        break;
                }
                // The spin area is cleared to the box's grey before the scroll button is drawn
                // into it.
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), this.DownSpinButtonRect1);
                ControlPaint.DrawScrollButton(e.Graphics, this.DownSpinButtonRect1, ScrollButton.Down, nextButtonState);
                drawSjx(e.Graphics, false);
            }
            if (this.ShowUpDown)
            {
                switch (this._upSpinMouseState)
                {
                    case EMouseState.Normal:
                        nextButtonState = ButtonState.Normal;
                        break;
                    case EMouseState.MouseOver:
                        nextButtonState = ButtonState.Pushed;
                        break;
                    case EMouseState.MouseDown:
                        nextButtonState = ButtonState.Pushed;
                        break;
                    case EMouseState.UnEnable:
                        nextButtonState = ButtonState.Inactive;
                        break;
                    default:
                        nextButtonState = ButtonState.All;
                        break;
                }
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), this.UpSpinButtonRect);
                ControlPaint.DrawScrollButton(e.Graphics, this.UpSpinButtonRect, ScrollButton.Up, nextButtonState);
                e.Graphics.TranslateTransform(0f, (float)base.Height / 2f);
                e.Graphics.RotateTransform(180f);
                drawSjx(e.Graphics, true);
            }
            this.PaintUpDownText(e.Graphics);
        }

        /// <summary>
        /// Tests the drop button, then the up spin, then the down spin, and updates only the first
        /// match. Leaving a button does not reset its state here; OnMouseLeave resets all four. A
        /// point at y = Height / 2 matches the up spin first, since its bottom edge is inclusive.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.X >= this.DownButtonRect.X && e.X <= this.DownButtonRect.Right && e.Y >= this.DownButtonRect.Y && e.Y < this.DownButtonRect.Bottom)
            {
                this.DownButtonMouseState = EMouseState.MouseOver;
                this.Refresh();
            }
            else if (e.X >= this.UpSpinButtonRect.X && e.X <= this.UpSpinButtonRect.Right && e.Y >= this.UpSpinButtonRect.Y && e.Y <= this.UpSpinButtonRect.Bottom)
            {
                this._upSpinMouseState = EMouseState.MouseOver;
                this.Refresh();
            }
            else if (e.X >= this.DownSpinButtonRect1.X && e.X <= this.DownSpinButtonRect1.Right && e.Y >= this.DownSpinButtonRect1.Y && e.Y <= this.DownSpinButtonRect1.Bottom)
            {
                this._downSpinMouseState = EMouseState.MouseOver;
                this.Refresh();
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Colours and the box's Enabled are set before the base raises EnabledChanged, so handlers
        /// see the new look. Enabled uses (242, 242, 242) and disabled (230, 230, 230).
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Enabled)
            {
                this.BackColor = Color.FromArgb(242, 242, 242);
            }
            else
            {
                this.BackColor = Color.FromArgb(230, 230, 230);
            }
            this.BaseText.Enabled = this.Enabled;
            this.BaseText.BackColor = this.BackColor;
            this.Refresh();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// A press only records the pressed state; stepping waits for the release in OnMouseUp.
        /// When forwarded from the box, e is in the box's coordinates, which sit 3 px to the right
        /// of this control's. The drop button is tested first, so at Width 100 a press at x = 87
        /// counts as the drop button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Enabled)
            {
                if (e.X >= this.DownButtonRect.X && e.X <= this.DownButtonRect.Right && e.Y >= this.DownButtonRect.Y && e.Y <= this.DownButtonRect.Bottom)
                {
                    this.DownButtonMouseState = EMouseState.MouseDown;
                    clickNum = 0;
                    this.Refresh();
                }
                else if (e.X >= this.UpSpinButtonRect.X && e.X <= this.UpSpinButtonRect.Right && e.Y >= this.UpSpinButtonRect.Y && e.Y <= this.UpSpinButtonRect.Bottom)
                {
                    this._upSpinMouseState = EMouseState.MouseDown;
                    this.Refresh();
                }
                else if (e.X >= this.DownSpinButtonRect1.X && e.X <= this.DownSpinButtonRect1.Right && e.Y >= this.DownSpinButtonRect1.Y && e.Y <= this.DownSpinButtonRect1.Bottom)
                {
                    this._downSpinMouseState = EMouseState.MouseDown;
                    this.Refresh();
                }
            }
            base.OnMouseDown(e);
        }

        [Category("附加属性"), Description("控件三角形按钮被点击时触发")]
        public event EventHandler UpDownClick;

        /// <summary>
        /// Steps happen on release. The raw field is written without going through the Value
        /// setter; UpDownClick raises ValueChanged. The text gets a space and the unit, for example
        /// -20 down by 10 with Places 2 gives "-30.00 dB".
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.Enabled)
            {
                this.DownButtonMouseState = EMouseState.MouseOver;
                if (clickNum == 0)
                {
                    // Tested in the order down spin, up spin, drop button. At Width 100, x = 87
                    // lies in both the up spin and the drop button, and here the spin wins. The
                    // press position is not checked, so a press elsewhere released over a spin
                    // button still steps.
                    if (e.X >= this.DownSpinButtonRect1.X && e.X <= this.DownSpinButtonRect1.Right && e.Y >= this.DownSpinButtonRect1.Y && e.Y <= this.DownSpinButtonRect1.Bottom)
                    {
                        this._downSpinMouseState = EMouseState.MouseDown;
                        // At or below the minimum nothing happens and no UpDownClick is raised.
                        // Example: -55 down by 10 with minimum -60 steps to -65, is clamped to
                        // -60, and shows MinValueText plus a space.
                        if (this._value > this._minValue)
                        {
                            this._value -= this._increment;
                            if (this._value < this._minValue)
                            {
                                this._value = this._minValue;
                            }
                            if (this.Value == this.MinValue)
                            {
                                this.BaseText.Text = this.MinValueText + " ";
                            }
                            else if (this.MinValue == -60f)
                            {
                                this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                            }
                            else
                            {
                                this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                            }
                            if (this.UpDownClick != null)
                            {
                                this.UpDownClick(this, e);
                            }
                        }
                    }
                    else if (e.X >= this.UpSpinButtonRect.X && e.X <= this.UpSpinButtonRect.Right && e.Y >= this.UpSpinButtonRect.Y && e.Y <= this.UpSpinButtonRect.Bottom)
                    {
                        this._upSpinMouseState = EMouseState.MouseDown;
                        // Example: -5 up by 10 with maximum 0 steps to 5, is clamped to 0, and
                        // shows "0.00 dB" with Places 2.
                        if (this._value < this._maxValue)
                        {
                            this._value += this._increment;
                            if (this._value > this._maxValue)
                            {
                                this._value = this._maxValue;
                            }
                            if (this.Value == this.MinValue)
                            {
                                this.BaseText.Text = this.MinValueText + " ";
                            }
                            else if (this.MinValue == -60f)
                            {
                                this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                            }
                            else
                            {
                                this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                            }
                            if (this.UpDownClick != null)
                            {
                                this.UpDownClick(this, e);
                            }
                        }
                    }
                    else if (e.X >= this.DownButtonRect.X && e.X <= this.DownButtonRect.Right && e.Y >= this.DownButtonRect.Y && e.Y <= this.DownButtonRect.Bottom)
                    {
                        // A drop-button release marks the whole control pressed and raises
                        // IconClick.
                        this.MouseState = EMouseState.MouseDown;
                        this.OnIconClick();
                    }
                }
                this.Refresh();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Resets every hover and press state once the pointer leaves this control.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.Enabled)
            {
                this.MouseState = EMouseState.Normal;
                this.DownButtonMouseState = EMouseState.Normal;
                this._downSpinMouseState = EMouseState.Normal;
                this._upSpinMouseState = EMouseState.Normal;
                this.Refresh();
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The box takes the new font and is placed again, since its position depends on the
        /// measured text height.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            if (this.BaseText != null)
            {
                this.BaseText.Font = this.Font;
                this.PositionTextBox();
            }
            base.OnFontChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Forwarding the box's focus events makes GotFocus and LostFocus on this control follow
        /// the inner box.
        /// </summary>
        private void BaseText_GotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        private void BaseText_LostFocus(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }

        /// <summary>
        /// Clicks on the box raise this control's Click.
        /// </summary>
        private void BaseText_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
        /// <summary>
        /// Each wheel event makes one step, whatever the size of Delta: positive Delta adds
        /// Increment, otherwise Increment is subtracted. The Value setter clamps, so at a range end
        /// the value stays put and no ValueChanged is raised. Example: -5 with step 10 and maximum
        /// 0 becomes 0 and raises ValueChanged once.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this._focus && this.Enabled)
            {
                float old = this._value;
                if (e.Delta > 0)
                {
                    this.Value += this.Increment;
                }
                else
                {
                    this.Value -= this.Increment;
                }
                if (this._value != old)
                {
                    this.OnValueChanged(e);
                }
                this.Refresh();
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// One repeat step, used by the timer. It resets the step time each call and writes the raw
        /// field and the text with unit. UpDownClick raises ValueChanged.
        /// </summary>
        private void setValue(bool isAdd, EventArgs e)
        {
            this._cbtn = 1;
            this.time = DateTime.Now;
            // Calling Start on a running timer keeps it running, so repeated steps do not restart
            // anything.
            this.tm.Start();
            if (isAdd)
            {
                if (this._value < this._maxValue)
                {
                    this._value += this._increment;
                    if (this._value > this._maxValue)
                    {
                        this._value = this._maxValue;
                    }
                    if (this.Value == this.MinValue)
                    {
                        this.BaseText.Text = this.MinValueText + " ";
                    }
                    else if (this.MinValue == -60f)
                    {
                        this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                    }
                    else
                    {
                        this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                    }
                    if (this.UpDownClick != null)
                    {
                        this.UpDownClick(this, e);
                    }
                }
            }
            else if (this._value > this._minValue)
            {
                this._value -= this._increment;
                if (this._value < this._minValue)
                {
                    this._value = this._minValue;
                }
                if (this.Value == this.MinValue)
                {
                    this.BaseText.Text = this.MinValueText + " ";
                }
                else if (this.MinValue == -60f)
                {
                    this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                }
                else
                {
                    this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                }
                if (this.UpDownClick != null)
                {
                    this.UpDownClick(this, e);
                }
            }
        }

        /// <summary>
        /// KeyData includes modifiers, so only bare Up and Down act; Shift+Up does nothing here. A
        /// press starts the repeat timer and steps once at once. e.Handled is set only when the
        /// value moves, so at a range end the key passes on to the box. UpDownClick is raised with
        /// the inner box as sender. Example: -20 up by 10 with Places 1 shows "-10.0 dB".
        /// </summary>
        private void BaseText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                this._cbtn = 1;
                this.time = DateTime.Now;
                this.tm.Start();
                if (this._value < this._maxValue)
                {
                    this._value += this._increment;
                    if (this._value > this._maxValue)
                    {
                        this._value = this._maxValue;
                    }
                    e.Handled = true;
                    if (this.Value == this.MinValue)
                    {
                        this.BaseText.Text = this.MinValueText + " ";
                    }
                    else if (this.MinValue == -60f)
                    {
                        this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                    }
                    else
                    {
                        this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                    }
                    if (this.UpDownClick != null)
                    {
                        this.UpDownClick(sender, e);
                    }
                    this.Value = this._value;
                    this.Refresh();
                }
            }
            else if (e.KeyData == Keys.Down)
            {
                this._cbtn = 1;
                this.time = DateTime.Now;
                this.tm.Start();
                if (this._value > this._minValue)
                {
                    this._value -= this._increment;
                    if (this._value < this._minValue)
                    {
                        this._value = this._minValue;
                    }
                    e.Handled = true;
                    if (this.Value == this.MinValue)
                    {
                        this.BaseText.Text = this.MinValueText + " ";
                    }
                    else if (this.MinValue == -60f)
                    {
                        this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                    }
                    else
                    {
                        this.BaseText.Text = this._value.ToString("0." + new string('0', this.Places)) + " " + this.Unit;
                    }
                    if (this.UpDownClick != null)
                    {
                        this.UpDownClick(sender, e);
                    }
                    this.Value = this._value;
                    this.Refresh();
                }
            }
            this.PerformLayout();
        }

        private void BaseText_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Any key release stops repeating and sets the interval to 500 ms. Only the first hold
        /// after construction starts at 50 ms.
        /// </summary>
        private void BaseText_KeyUp(object sender, KeyEventArgs e)
        {
            this.tm.Stop();
            if (this.tm.Interval != 500)
            {
                this.tm.Interval = 500;
            }
        }

        private void BaseText_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        /// <summary>
        /// Repaints the control and the inner box. Most setters call this. (Rerunning
        /// InitializeComponent here would rescale the control by the font on every call.)
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.BaseText.Refresh();
        }

        /// <summary>
        /// Speeds up to 100 ms once a second has passed since the last step. Each tick steps the
        /// way of the last arrow (UpValue), only while _cbtn is 1.
        /// </summary>
        private void tm_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now.Subtract(this.time).TotalMilliseconds >= 1000.0)
            {
                this.tm.Interval = 100;
            }
            if (this._cbtn == 1)
            {
                // A Windows Forms Timer tick runs on the UI thread, so setValue may write the box
                // directly. With _cbtn at 0 the tick does nothing, but the timer keeps firing
                // until a key release stops it.
                this.setValue(this.UpValue, new EventArgs());
            }
        }

    }
}
