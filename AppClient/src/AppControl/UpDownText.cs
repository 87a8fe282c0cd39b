/*
 * A numeric text field that wraps one AlphaBlendTextBox, keeps a float value rounded to Places
 * decimals, and shows it followed by a unit, or MinValueText when the value sits at MinValue. The
 * inner box's events drive everything: focusing strips the unit for editing, the Up/Down and Page
 * Up/Page Down keys or the mouse wheel step the value by Increment, and validation (losing focus
 * or Enter) parses the typed text, clamps it to MinValue..MaxValue and redisplays it. ValueChanged
 * is raised only by stepping and validation, and only when the stored value really changes; the
 * Value, Text and formatting setters refresh the display without raising it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 上下调节文本控件
    /// </summary>
    public class UpDownText : UserControl
    {
        #region UI Variables
        /// <summary>
        /// 控件中显示数值的文本框
        /// </summary>
        private AlphaBlendTextBox BaseText;
        #endregion
        /// <summary>
        /// 触发事件
        /// </summary>
        [Description("文本改变时触发")]
        [Category("附加属性")]
        public event EventHandler ValueChanged=null;
        #region Helper Variables
        /// <summary>
        /// Held only here; the Cursor override reads and writes this field and does not pass the
        /// value to the base control.
        /// </summary>
        private Cursor _cursor = Cursors.IBeam;
        private EMouseState _mouseState = EMouseState.None;
        private EMouseState _downButtonMouseState = EMouseState.None;
        /// <summary>
        /// ShowDownButton and ShowUpDown are kept mutually exclusive by their setters: turning one
        /// on clears the other.
        /// </summary>
        private bool _showDownButton = false;
        /// <summary>
        /// Always stored already rounded to _places decimals; while the user edits, the inner box
        /// can hold text that has not reached this field yet.
        /// </summary>
        private float _value = 0;
        private string _unit = "dB";
        private float _maxValue = 0;
        /// <summary>
        /// Defaults give the range -60..0 with a step of 0.1 and two decimals; MinValue's setter
        /// refuses values above _maxValue, so MaxValue has to be raised first before MinValue can
        /// go above 0.
        /// </summary>
        private float _minValue = -60;
        private float _increment = 0.1f;
        private int _places = 2;
        private bool _showUpDown = true;
        /// <summary>
        /// When non-empty, replaces the number and unit whenever the rounded value equals _minValue
        /// exactly.
        /// </summary>
        private string _minValueText = "";
        private bool _showBorder = true;
        #endregion

        #region Constructor
        public UpDownText()
            : base()
        {
            // User painting with double buffering and transparent back colour support;
            // UpdateStyles at the end applies these flags.
            SetStyle(ControlStyles.UserPaint
                   | ControlStyles.ResizeRedraw
                   | ControlStyles.SupportsTransparentBackColor
                   | ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.DoubleBuffer
                   | ControlStyles.OptimizedDoubleBuffer, true);
            // InitializeComponent must run first because it creates BaseText, which InitEvents and
            // every property setter use.
            InitializeComponent();
            InitEvents();
            UpdateStyles();
        }
        #endregion

        #region Displayed and hidden properties
        /// <summary>
        /// 获取或设置控件的值
        /// </summary>
        [DefaultValue(0)]
        [Description("控件的实际值")]
        [Category("附加属性")]
        public float Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                // The format is built from _places: with 2 it pads "0." to "0.00". Formatting and
                // reparsing in the same culture rounds the value, e.g. 3.14159 becomes 3.14; no
                // range clamping happens here.
                string s = "0.".PadRight(_places + 2, '0');
                _value = (float)Convert.ToDecimal(value.ToString(s));
                if (_value == _minValue && _minValueText!="")
                    BaseText.Text = _minValueText;
                else
                {
                    // The unit is left off while the inner box has focus, matching the bare number
                    // BaseText_GotFocus leaves for editing.
                    if (BaseText.Focused)
                        BaseText.Text = _value.ToString(s);
                    else
                        BaseText.Text = _value.ToString(s) + _unit;
                }
            }
        }
        /// <summary>
        /// 获取或设置控件的文本
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                // Returns the displayed text, which may carry the unit or be MinValueText rather
                // than a bare number.
                return BaseText.Text;
            }
            set
            {
                // The unit is removed before parsing, and text that still is not a plain number
                // keeps the previous value.
                float f = _value;
                if (!float.TryParse(_unit != "" && value != null ? value.Replace(_unit, "") : value, out f))
                    f = _value;
                _value = f;
                string s = "0.".PadRight(_places + 2, '0');
                _value = (float)Convert.ToDecimal(f.ToString(s));
                // Same display rule as the Value setter, except the unit is appended even while
                // the inner box has focus.
                if (_value == _minValue && _minValueText != "")
                    BaseText.Text = _minValueText;
                else
                    BaseText.Text = _value.ToString(s)+_unit;
            }
        }
        /// <summary>
        /// 获取或设置显示最小值时替换原文本的字符串
        /// </summary>
        [DefaultValue("")]
        [Description("显示最小值时用来替换原文本的字符串")]
        [Category("附加属性")]
        public string MinValueText
        {
            get
            {
                return _minValueText;
            }
            set
            {
                // Only refreshes the display; _value is already stored rounded, so it is not
                // touched.
                _minValueText = value;
                string s = "0.".PadRight(_places + 2, '0');
                if (_value == _minValue && _minValueText != "")
                    BaseText.Text = _minValueText;
                else
                    BaseText.Text = _value.ToString(s)+_unit;
            }
        }
        /// <summary>
        /// 获取或设置为单位的字符串
        /// </summary>
        [DefaultValue("dB")]
        [Description("单位")]
        [Category("附加属性")]
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                // Redisplays the current value at once with the new unit.
                _unit = value;
                string s = "0.".PadRight(_places + 2, '0');
                if (_value == _minValue && _minValueText != "")
                    BaseText.Text = _minValueText;
                else
                        BaseText.Text = _value.ToString(s) + _unit;
            }
        }
        /// <summary>
        /// 获取或设置控件能接受的最大值
        /// </summary>
        [DefaultValue(0)]
        [Description("最大值")]
        [Category("附加属性")]
        public float MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                // Accepted as given; the maximum is applied when values are stepped or validated,
                // so a stored _value above it stays until then.
                _maxValue = value;
            }
        }
        /// <summary>
        /// 获取或设置控件能接受的最小值
        /// </summary>
        [DefaultValue(-60)]
        [Description("最小值")]
        [Category("附加属性")]
        public float MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                // With the default MaxValue of 0, setting MinValue to 10 shows this error and
                // keeps -60.
                if (value > _maxValue)
                {
                    MessageBox.Show("最小值不能大于最大值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                    _minValue = value;
            }
        }
        /// <summary>
        /// 控制能否更改编辑控件中的文本。
        /// </summary>
        [Description("控制能否更改编辑控件中的文本。")]
        [Category("附加属性")]
        public virtual bool ReadOnly
        {
            get { return BaseText.ReadOnly; }
            set { BaseText.ReadOnly = value; }
        }
        /// <summary>
        /// 步进值
        /// </summary>
        [DefaultValue(0.1f)]
        [Description("步进值")]
        [Category("附加属性")]
        public float Increment
        {
            get
            {
                return _increment;
            }
            set
            {
                // A zero or negative step is rejected with a message and the old step kept.
                if (value <= 0)
                {
                    MessageBox.Show("步进值须大于0！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                    _increment = value;
            }
        }
        /// <summary>
        /// 控件能显示的小数位
        /// </summary>
        [DefaultValue(2)]
        [Description("指定显示的小数位")]
        [Category("附加属性")]
        public int Places
        {
            get
            {
                return _places;
            }
            set
            {
                if (value < 0)
                {
                    MessageBox.Show("小数位显示不能小于0！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    _places = value;
                    // At 0 places the inner box is switched to integer input, otherwise to decimal
                    // input; the current value is then re-rounded to the new precision and
                    // redisplayed, so 3.14 becomes 3.1 when Places is set to 1.
                    if (value == 0)
                        BaseText.InputTypeSet = AlphaBlendTextBox.Inputtype.Integer;
                    else
                        BaseText.InputTypeSet = AlphaBlendTextBox.Inputtype.Decimal;
                    string s = "0.".PadRight(_places + 2, '0');
                    _value=(float)Convert.ToDecimal(_value.ToString(s));
                    if (_value == _minValue && _minValueText != "")
                        BaseText.Text = _minValueText;
                    else
                        BaseText.Text = _value.ToString(s) + _unit;
                }
            }
        }
        /// <summary>
        /// 获取或设置是否显示UpDown按钮
        /// </summary>
        [DefaultValue(true)]
        [Description("是否显示UpDown按钮")]
        [Category("附加属性")]
        public bool ShowUpDown
        {
            get
            {
                return _showUpDown;
            }
            set
            {
                // Turning this on turns ShowDownButton off; both setters re-lay out and repaint
                // the control.
                if (value)
                {
                    _showDownButton = false;
                }
                _showUpDown = value;
                PositionTextBox();
                Invalidate();
            }
        }
        /// <summary>
        /// 获取或设置是否显示控件的边框效果
        /// </summary>
        [DefaultValue(true)]
        [Description("是否显示控件的边框效果")]
        [Category("附加属性")]
        public bool ShowBorder
        {
            get
            {
                return _showBorder;
            }
            set
            {
                // An unchanged value returns early and so causes no repaint.
                if (_showBorder == value)
                    return;
                _showBorder = value;
                Invalidate(false);
            }
        }

        /// <summary>
        /// 此组件的前景色，用于显示文本。
        /// </summary>
        [Description("此组件的前景色，用于显示文本。")]
        [Category("附加属性")]
        public new virtual Color ForeColor
        {
            get { return BaseText.ForeColor; }
            set
            {
                // The colour goes to the base control and to the inner box; BaseText_GotFocus
                // replaces the inner colour with red and BaseText_Validated restores it from
                // base.ForeColor.
                base.ForeColor = value;
                BaseText.ForeColor = base.ForeColor;
            }
        }


        /// <summary>
        /// 指示应该如何对齐编辑控件的文本。
        /// </summary>
        [Description("指示应该如何对齐编辑控件的文本。")]
        [Category("附加属性")]
        public virtual HorizontalAlignment TextAlign
        {
            get { return BaseText.TextAlign; }
            set { BaseText.TextAlign = value; }
        }

        /// <summary>
        /// 此组件的背景色。
        /// </summary>
        [Description("此组件的前景色，用于显示文本。")]
        [Category("附加属性")]
        public new virtual Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                BaseText.BackColor = base.BackColor;
            }
        }
        /// <summary>
        /// 文本框是否显示向下按钮
        /// </summary>
        [Description("文本框是否显示向下按钮")]
        [Category("附加属性")]
        public virtual bool ShowDownButton
        {
            get
            {
                return _showDownButton;
            }
            set
            {
                if (value)
                {
                    _showUpDown = false;
                }
                _showDownButton = value;
                PositionTextBox();
                Invalidate();
            }
        }
        /// <summary>
        /// 表示在指针位于控件上时显示的光标。
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                return _cursor;
            }
            set
            {
                _cursor = value;
            }
        }
        #endregion

        #region Hidden Properties
        /// <summary>
        /// 表示鼠标的动作状态
        /// </summary>
        protected virtual EMouseState MouseState
        {
            get
            {
                return _mouseState;
            }
            set
            {
                // Every state change repaints the control.
                _mouseState = value;
                Invalidate();
            }
        }
        protected virtual EMouseState DownButtonMouseState
        {
            get { return _downButtonMouseState; }
            set
            {
                _downButtonMouseState = value;
                Invalidate();
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// 指定控件的事件响应
        /// </summary>
        private void InitEvents()
        {
            // Mouse, key and focus events of the inner box are routed to handlers that forward
            // them as this control's own events.
            BaseText.MouseMove += BaseText_MouseMove;
            BaseText.MouseDown += BaseText_MouseDown;
            BaseText.MouseLeave += BaseText_MouseLeave;
            BaseText.KeyDown += BaseText_KeyDown;
            BaseText.KeyPress += BaseText_KeyPress;
            BaseText.KeyUp += BaseText_KeyUp;
            BaseText.TextChanged += BaseText_TextChanged;
            BaseText.GotFocus += BaseText_GotFocus;
            BaseText.LostFocus += BaseText_LostFocus;
            BaseText.Click += BaseText_Click;
            BaseText.MouseHover += BaseText_MouseHover;
            BaseText.Validated += BaseText_Validated;
        }
        /// <summary>
        /// 调整控件的各组件的位置和大小
        /// </summary>
        protected virtual void PositionTextBox()
        {
            // Enforces a minimum width of 24 pixels; assigning Width raises OnSizeChanged, which
            // re-enters this method once, finds the width large enough and stops. The height then
            // follows the inner box, which spans the full width from the top-left corner.
            if (this.Width < 24)
                this.Width = 24;
            Height = BaseText.Height;
            BaseText.Width = Width;
            BaseText.Left = 0;
            BaseText.Top = 0;
        }
        #endregion

        #region Event Handlers for BaseText_Validated
        protected void BaseText_MouseLeave(object sender, EventArgs e)
        {
            // Marks the pointer as gone and raises this control's MouseLeave, whose override also
            // resets the cursor field.
            MouseState = EMouseState.Leave;
            OnMouseLeave(e);
        }
        protected void BaseText_MouseMove(object sender, MouseEventArgs e)
        {
            MouseState = EMouseState.Over;
        }
        void BaseText_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }
        void BaseText_Validated(object sender, EventArgs e)
        {
            // Undoes the red editing colour set on focus.
            BaseText.ForeColor = base.ForeColor;
            float a=_value;
            string s = _value.ToString();
            // Empty text falls back to the current value; otherwise the unit is stripped before
            // parsing.
            if (BaseText.Text != "")
            {
                if (_unit != "")
                    s = BaseText.Text.Replace(_unit, "");
                else
                    s = BaseText.Text;
            }
            bool l = float.TryParse(s, out a);
            // Text that does not parse, such as a displayed MinValueText, keeps the stored value.
            if(!l) a=_value;
            // Clamp, then round: with the default range -60..0 and 2 places, typing 5 gives 0.00dB
            // and typing -70 gives -60, shown as MinValueText if one is set.
            if (a > _maxValue)
                a = _maxValue;
            else if(a < _minValue)
                a=_minValue;
            string t = "0." .PadRight(_places + 2, '0');
            a = (float)Convert.ToDecimal(a.ToString(t));
            if (a == _minValue && _minValueText != "")
                BaseText.Text = _minValueText;
            else
                BaseText.Text = a.ToString(t) + _unit;
            // ValueChanged fires only on a real change, so validating the same text twice (Enter
            // followed by the focus move it sends) raises it once.
            if (_value != a)
            {
                _value = a;
                if (ValueChanged != null)
                    ValueChanged(this, e);
            }
            // OnValidated is raised on every pass, even when the value did not change.
            OnValidated(e);
        }

        private void BaseText_MouseHover(object sender, EventArgs e)
        {
            OnMouseHover(e);
        }

        #endregion

        #region Overriden Methods
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PositionTextBox();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseState = EMouseState.Leave;
            Cursor = Cursors.Default;

        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PositionTextBox();
            Invalidate();
        }
        private bool _focus = false;
        private bool _lostfocus = false;
        protected override void OnGotFocus(EventArgs e)
        {
            // _focus is set only by BaseText_GotFocus, so focus notifications reach GotFocus
            // subscribers only when they come from the editable inner box; the flag is cleared
            // after one pass.
            if (!_focus)
                return;
            base.OnGotFocus(e);
            _focus = false;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            // Same gating for LostFocus through _lostfocus, which BaseText_LostFocus sets on every
            // loss of focus, read-only or not.
            if (!_lostfocus)
                return;
            base.OnLostFocus(e);
            _lostfocus = false;
        }
        void BaseText_GotFocus(object sender, EventArgs e)
        {
            if (!BaseText.ReadOnly)
            {

                BaseText.ForeColor = Color.Red;
                // The unit is removed so the user edits a bare number; validation adds it back.
                if (_unit != "")
                    BaseText.Text = BaseText.Text.Replace(_unit, "");
                _focus = true;
                OnGotFocus(e);
            }
        }
        void BaseText_LostFocus(object sender, EventArgs e)
        {
            // Resetting clickNum makes the first click after the next focus select the whole text
            // again.
            clickNum = 0;
            _lostfocus = true;
            OnLostFocus(e);
        }
        int clickNum = 0;
        void BaseText_Click(object sender, EventArgs e)
        {
            // Only the first click after gaining focus selects everything, so later clicks can
            // place the caret.
            if (clickNum == 0)
            {
                BaseText.SelectAll();
                clickNum++;
            }
            OnClick(e);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (!BaseText.ReadOnly)
            {
                bool isAdd = false;
                // Only the sign of Delta matters: any positive value steps up by one Increment,
                // zero or negative steps down by one.
                if (e.Delta > 0)
                {
                    isAdd = true;
                }
                setValue(isAdd, e);
            }
            base.OnMouseWheel(e);
        }
        private void setValue(bool isAdd, EventArgs e)
        {
            // Steps from the stored _value, not from text typed but not yet validated; assigning
            // Value then overwrites that text.
            float increment = _value;
            if (isAdd)
            {
                increment = increment + _increment;
                // Clamped at the edges: at the default maximum 0 with step 0.1, stepping up gives
                // 0.1, clamped back to 0, which equals Value, so nothing is raised.
                if (increment > _maxValue)
                {
                    increment = _maxValue;
                }
            }
            else
            {
                increment = increment - _increment;
                if (increment < _minValue)
                {
                    increment = _minValue;
                }
            }
            string s = "0.".PadRight(_places + 2, '0');
            increment=(float)Convert.ToDecimal(increment.ToString(s));
            if (increment != Value)
            {
                // Assigning through Value rounds and redisplays, leaving the unit off while the
                // box has focus.
                Value = increment;
                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
        }
        void BaseText_KeyDown(object sender, KeyEventArgs e)
        {

            if (!BaseText.ReadOnly)
            {
                int keyValue = (int)e.KeyValue;
                // In the Keys enumeration 33 and 38 are Page Up and Up, 34 and 40 Page Down and
                // Down, and 13 is Enter.
                if (keyValue == 33 || keyValue == 38)//key up
                {
                    setValue(true, e);
                }
                else if (keyValue == 34 || keyValue == 40)//key down
                {
                    setValue(false, e);
                }
                else if (keyValue == 13)
                {
                    // Enter commits the typed text at once through the same path used on
                    // validation.
                    BaseText_Validated(BaseText, e);
                }
            }
            // Every key is also raised as this control's KeyDown, whether or not it was handled
            // above or the box is read-only.
            base.OnKeyDown(e);
        }
        void BaseText_KeyPress(object sender, KeyPressEventArgs e)
        {
            int keyValue = Convert.ToInt32(e.KeyChar);
            // Enter also sends a Tab to move focus on, which validates the box again; that second
            // pass finds the value unchanged.
            if (keyValue == 13)
            {
                SendKeys.Send("{TAB}");
            }
            base.OnKeyPress(e);
        }
        void BaseText_KeyUp(object sender, KeyEventArgs e)
        {

            // Forwarded so subscribers of this control see the inner box's key-up; mouse-down
            // below is forwarded the same way.
            base.OnKeyUp(e);
        }
        void BaseText_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the inner box is a child
            // control and goes with the base control's disposal.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.BaseText = new AppControl.AlphaBlendTextBox();
            this.SuspendLayout();
            // 
            // BaseText
            // 
            this.BaseText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BaseText.BackAlpha = 0;
            this.BaseText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BaseText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BaseText.InputTypeSet = AppControl.AlphaBlendTextBox.Inputtype.Decimal;
            this.BaseText.Location = new System.Drawing.Point(0, 5);
            this.BaseText.Margin = new System.Windows.Forms.Padding(0);
            this.BaseText.Name = "BaseText";
            this.BaseText.Size = new System.Drawing.Size(118, 14);
            this.BaseText.TabIndex = 0;
            this.BaseText.Text = "0dB";
            this.Controls.Add(this.BaseText);
            this.Name = "UpDownText";
            this.Size = new System.Drawing.Size(118, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
