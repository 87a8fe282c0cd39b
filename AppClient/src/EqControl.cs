/*
 * Implements one equalizer band editor as a WinForms user control: a type combo, frequency, Q and
 * gain numeric boxes, and a bypass toggle laid out in one row, with the control's Text painted in
 * a fixed strip on the left. Each child edit goes to a private handler that records the changed
 * value in ChangeValue, raises a specific event, then raises ValueChanged, so a single
 * ValueChanged subscriber can read ChangeValue to learn the source. Focus, key presses and clicks
 * on child controls are re-raised as this control's own events through flag-gated overrides. Width
 * properties and size changes recompute the row layout through Inlit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using System.Collections.Generic;
using AppHelper;

namespace AppClient
{
    public class EqControl : UserControl, IText
    {
        #region 属性
        /// <summary>
        /// Holds localizable strings that belong to no child control. SetLableText checks this
        /// dictionary before it searches the controls, and the "qText" entry is the prefix of the
        /// type-change confirmation prompt.
        /// </summary>
        private Dictionary<string,string> _textList = new Dictionary<string,string>();
        private SLVStep _hLSLVStep = SLVStep.One;
        /// <summary>
        /// Chooses how the shelf types (HSLV, LSLV) present Q. With Tow the Q box is hidden and
        /// replaced by cob_SlvQ's fixed choices; otherwise the Q box is only disabled. It is read
        /// only when the type changes, so setting it does not update the current visibility.
        /// </summary>
        [Description("高低架级别")]
        [Category("附加属性")]
        public SLVStep HLSLVStep
        {
            get { return _hLSLVStep; }
            set { _hLSLVStep = value; }
        }
        /// <summary>
        /// Re-exposed so the designer shows and serializes Text, which OnPaint draws in the left
        /// strip.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("文本"), Category("附加属性")]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        [Description("频段值")]
        [Category("附加属性")]
        public float FreqValue
        {
            get { return this.txt_Freq.Value; }
            set
            {
                this.txt_Freq.Value = value;
            }
        }

        /// <summary>
        /// TypeValue and the type-change handler index into this array, so TypeValue must stay
        /// below its length after the array is replaced. The ALLPASS branches apply only if these
        /// items include "ALLPASS-1" or "ALLPASS-2".
        /// </summary>
        [Description("频段值")]
        [Category("附加属性")]
        public string[] TypeItems
        {
            get { return this.cob_Type.Items; }
            set
            {
                this.cob_Type.Items = value;
            }
        }

        private byte _typeValue = 0;
        /// <summary>
        /// Selects a type by index from code, with no confirmation prompt and no TypeValueChanged,
        /// unlike the user path in cob_Type_MyTextChanged.
        /// </summary>
        [Description("类型")]
        [Category("附加属性")]
        public byte TypeValue
        {
            get { return _typeValue; }
            set
            {
                // _typeValue is stored before the combo text changes. If setting Text raises
                // cob_Type_MyTextChanged, the index already matches and that handler returns
                // without prompting.
                _typeValue = value;
                this.cob_Type.Text = cob_Type.Items[_typeValue];
                // Applies the same visibility rules as cob_Type_MyTextChanged, but keeps the
                // existing Q and gain instead of resetting them to 0.71 and 0.
                if (this.cob_Type.Text == "HSLV" || this.cob_Type.Text == "LSLV")
                {
                    if (_hLSLVStep == SLVStep.Tow)
                    {
                        this.txt_Q.Visible = false;
                        this.cob_SlvQ.Visible = true;
                    }
                    else
                    {
                        this.txt_Q.Enabled = false;
                    }
                    this.txt_Gain.Enabled = true;
                }
                else if (this.cob_Type.Text == "ALLPASS-1" || this.cob_Type.Text == "ALLPASS-2")
                {
                    this.txt_Gain.Enabled = false;
                    if (_hLSLVStep == SLVStep.Tow)
                    {
                        this.txt_Q.Visible = true;
                        this.cob_SlvQ.Visible = false;
                    }
                    else
                    {
                        this.txt_Q.Enabled = true;
                    }
                }
                else
                {
                    if (_hLSLVStep == SLVStep.Tow)
                    {
                        this.txt_Q.Visible = true;
                        this.cob_SlvQ.Visible = false;
                    }
                    else
                    {
                        this.txt_Q.Enabled = true;
                    }
                    this.txt_Gain.Enabled = true;
                }
            }
        }

        [Description("Q值")]
        [Category("附加属性")]
        public float QValue
        {
            get { return this.txt_Q.Value; }
            set
            {
                this.txt_Q.Value = value;
                // Keeps cob_SlvQ in step only on an exact two-decimal match. 0.71 formats as
                // "0.71" and is selected; 2.5 formats as "2.50", is not in the list, and leaves
                // the combo as it was.
                if (Array.IndexOf(cob_SlvQ.Items, txt_Q.Value.ToString("0.00")) > -1)
                {
                    this.cob_SlvQ.Text = txt_Q.Value.ToString("0.00");
                }
            }
        }

        [Description("增益值")]
        [Category("附加属性")]
        public float GainValue
        {
            // Returns the gain rounded to one decimal, e.g. a box value of 3.14 reads back as 3.1.
            get { return Convert.ToSingle(Math.Round(this.txt_Gain.Value, 1)); }
            set
            {
                this.txt_Gain.Value = value;
            }
        }

        private int _eqIndex;
        [Description("表示该控件的身份标识")]
        [Category("附加属性")]
        public int EqIndex
        {
            get { return _eqIndex; }
            set { _eqIndex = value; }
        }

        private ValueType _changeValue=ValueType.Type;
        /// <summary>
        /// Each change handler writes this before its events fire, and txt_KeyPress writes it too,
        /// so ValueChanged handlers can tell which value moved.
        /// </summary>
        [Description("指示最后一次改变的是哪个值")]
        [Category("附加属性")]
        [DefaultValue(typeof(ValueType), "Type")]
        public ValueType ChangeValue
        {
            get { return _changeValue; }
            set { _changeValue = value; }
        }

        /// <summary>
        /// Type changes also set txt_Q.Enabled, so a value set here is overwritten by the next type
        /// change.
        /// </summary>
        [Description("值输入框是否可用")]
        [Category("附加属性")]
        [DefaultValue(true)]
        public bool QEnable
        {
            get { return this.txt_Q.Enabled; }
            set { this.txt_Q.Enabled = value; }
        }

        private int _tBoxWidth = 75;
        [Description("指示频段输入框的宽度")]
        [Category("附加属性")]
        [DefaultValue(0.8f)]
        public int TBoxWidth
        {
            get { return _tBoxWidth; }
            set
            {
                // With the defaults 75 and 0.8 this gives cob_Type 75, txt_Freq 71, and txt_Gain,
                // txt_Q, cob_SlvQ and btn_Bypass 60 each; Inlit then repositions everything.
                _tBoxWidth = value;
                this.cob_Type.Width = _tBoxWidth;
                this.cob_Type.ItemWidth = this.cob_Type.Width ;
                this.txt_Freq.Width = _tBoxWidth - 4;
                this.txt_Gain.Width = (int)(_tBoxWidth * _coefficient);
                this.txt_Q.Width = (int)(_tBoxWidth * _coefficient);
                this.cob_SlvQ.Width = this.txt_Q.Width;
                this.cob_SlvQ.ItemWidth = this.cob_SlvQ.Width - 1;
                this.btn_Bypass.Width = (int)(_tBoxWidth * _coefficient);
                Inlit();
            }
        }

        private float _coefficient = 0.8f;
        [Description("指示其他输入框宽度与频段输入框宽度的比例")]
        [Category("附加属性")]
        [DefaultValue(0.8f)]
        public float Coefficient
        {
            get { return _coefficient; }
            set
            {
                // Values of zero or less are ignored. The widths below match TBoxWidth, except
                // that btn_Bypass keeps its width here and cob_Type.ItemWidth is one pixel
                // narrower.
                if (value <= 0) return;
                _coefficient = value;
                this.cob_Type.Width = _tBoxWidth ;
                this.cob_Type.ItemWidth = this.cob_Type.Width-1 ;
                this.txt_Freq.Width = _tBoxWidth - 4;
                this.txt_Gain.Width = (int)(_tBoxWidth * _coefficient);
                this.txt_Q.Width = (int)(_tBoxWidth * _coefficient);
                this.cob_SlvQ.Width = this.txt_Q.Width;
                this.cob_SlvQ.ItemWidth = this.cob_SlvQ.Width - 1;
                Inlit();
            }
        }

        /// <summary>
        /// 旁通
        /// </summary>
        private byte _byPassValue = 0;
        [Description("指示当前是否旁通模式")]
        [Category("附加属性")]
        [DefaultValue(false)]
        public byte ByPassValue
        {
            get { return _byPassValue; }
            set 
            {
                
                // Only 1 counts as bypassed; any other byte shows the normal button color.
                _byPassValue = value;
                if (_byPassValue ==1)
                {
                    this.btn_Bypass.BaseColor = ByPassColor;
                }
                else
                {
                    this.btn_Bypass.BaseColor = _btnColor;
                }
            }
        }

        /// <summary>
        /// 按钮背景色
        /// </summary>
        private Color _btnColor = Color.FromArgb(192, 192, 192);
        /// <summary>
        /// While the band is bypassed, a new color is only stored. ByPassValue applies it once
        /// bypass is turned off.
        /// </summary>
        [Description("旁通按钮正常背景色")]
        [Category("附加属性")]
        [DefaultValue(typeof(Color), "Color [192, 192, 192]")]
        public Color ButtonColor
        {
            get { return _btnColor; }
            set
            {
                _btnColor = value;
                if (!(this._byPassValue == 1))
                {
                    this.btn_Bypass.BaseColor = this._btnColor;
                }
                
            }
        }
        [Description("按钮的字体颜色")]
        [Category("附加属性")]
        [DefaultValue(typeof(Color), "Color")]
        public Color ButtonFontColor
        {
            get { return this.btn_Bypass.ForeColor; }
            set
            {
                this.btn_Bypass.ForeColor = value;
            }
        }
        [Description("按钮的字体")]
        [Category("附加属性")]
        [DefaultValue(typeof(Color), "Color")]
        public Font ButtonFont
        {
            get { return this.btn_Bypass.Font; }
            set
            {
                this.btn_Bypass.Font = value;
            }
        }

        [Description("指示拉杆控件按钮是否显示图片样式")]
        [Category("附加属性")]
        public bool ShowBtnBorder
        {
            get { return this.btn_Bypass.ShowBorder; }
            set
            {
                this.btn_Bypass.ShowBorder = value;
            }
        }

        /// <summary>
        /// Lays the children out left to right after the txtwidth strip, with one-pixel gaps and
        /// three pixels before the button, then sizes the control to fit. With TBoxWidth 75 and
        /// Coefficient 0.8: cob_Type 26–101, txt_Freq 102–173, txt_Q and cob_SlvQ 174–234, txt_Gain
        /// 235–295, button 298–358, so Width becomes 359.
        /// </summary>
        private void Inlit()
        {
            this.Height = this.txt_Freq.Height;
            this.cob_Type.Location = new Point(txtwidth, 0);
            this.txt_Freq.Location = new Point(cob_Type.Right + 1, 0);
            this.txt_Q.Location = new Point(txt_Freq.Right + 1, 0);
            // cob_SlvQ shares txt_Q's place because in Tow mode only one of the two is visible at
            // a time.
            this.cob_SlvQ.Location = this.txt_Q.Location;
            this.txt_Gain.Location = new Point(txt_Q.Right + 1, 0);
            this.btn_Bypass.Location = new Point(txt_Gain.Right + 3, 1);
            this.Width = this.btn_Bypass.Right + 1;
        }
        /// <summary>
        /// Sets the width of the left strip where OnPaint draws Text; Inlit starts cob_Type at this
        /// x.
        /// </summary>
        private int txtwidth = 26;

        private bool _showUpDown = true;
        /// <summary>
        /// Applies to the three numeric boxes only; the combos are not affected.
        /// </summary>
        [Description("指示是否显示UpDown按钮")]
        [Category("附加属性")]
        [DefaultValue(true)]
        public bool ShowUpDown
        {
            get { return _showUpDown; }
            set
            {
                _showUpDown = value;
                this.txt_Freq.ShowUpDown = _showUpDown;
                this.txt_Q.ShowUpDown = _showUpDown;
                this.txt_Gain.ShowUpDown = _showUpDown;
            }
        }


        /// <summary>
        /// 指示控件是否当前活动面板
        /// </summary>
        private bool _activity=false;
        /// <summary>
        /// Highlights the active band with ControlMess.AppColor. Transparent is allowed because the
        /// constructor enables SupportsTransparentBackColor.
        /// </summary>
        [Description("指示控件是否当前的活动控件")]
        [Category("附加属性")]
        [DefaultValue(false)]
        public bool Activity
        {
            get { return _activity; }
            set
            {
                _activity = value;
                if (value) this.BackColor = ControlMess.AppColor;
                else this.BackColor = Color.Transparent;
                this.Invalidate();
            }
        }

        [Description("增益步进值")]
        [Category("附加属性")]
        public float GainIncrement
        {
            get { return this.txt_Gain.Increment; }
            set 
            {
                this.txt_Gain.Increment = value;
            }
        }

        [Description("Q值步进值")]
        [Category("附加属性")]
        public float QIncrement
        {
            get { return this.txt_Q.Increment; }
            set
            {
                this.txt_Q.Increment = value;
            }
        }

        /// <summary>
        /// The constructor sets this to red.
        /// </summary>
        [Description("旁通时显示的颜色")]
        [Category("附加属性")]
        public Color ByPassColor { get; set; }

        #endregion


        #region 事件
        [Description("频段值改变时触发")]
        [Category("附加属性")]
        public event EventHandler FreqValueChanged = null;
        [Description("Q值改变时触发")]
        [Category("附加属性")]
        public event EventHandler EqValueChanged = null;
        [Description("增益值改变时触发")]
        [Category("附加属性")]
        public event EventHandler GainValueChanged = null;
        [Description("类型文本改变时触发")]
        [Category("附加属性")]
        public event EventHandler TypeValueChanged = null;
        [Description("旁通按钮按下时触发")]
        [Category("附加属性")]
        public event EventHandler ByPassButtonClick = null;
        /// <summary>
        /// Fires after the specific event on every change path, with ChangeValue already set.
        /// </summary>
        [Description("控件的任何一个值改变时触发")]
        [Category("附加属性")]
        public event EventHandler ValueChanged = null;
        /// <summary>
        /// Gates OnKeyPress. txt_KeyPress sets it, so only key presses forwarded from children
        /// reach KeyPress subscribers.
        /// </summary>
        private bool _isKeyPress = false;
        #endregion

        /// <summary>
        /// One tooltip shared by the numeric boxes; mouse enter activates it and mouse leave
        /// deactivates it.
        /// </summary>
        private ToolTip tp = null;

        public EqControl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.Selectable |
                          ControlStyles.SupportsTransparentBackColor |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer |
                          ControlStyles.OptimizedDoubleBuffer, true);
            this.ByPassColor = Color.Red;
            FormBase.LoadStyle(this, this.GetType().Name);
            // Prefix of the prompt shown before a user type change; SetLableText can replace it.
            _textList.Add("qText", "是否确定把类型设为");
            tp = new ToolTip();
            // Ranges: frequency 20–22000 Hz in whole numbers, Q 0.27–15 with two decimals, gain
            // −15 to 15 with one decimal.
            this.txt_Freq.Places = 0;
            this.txt_Freq.MaxValue = 22000;
            this.txt_Freq.MinValue = 20;
            this.txt_Freq.Unit = "Hz";
            this.txt_Q.MaxValue = (float)15;
            this.txt_Q.MinValue = (float)0.27;
            this.txt_Q.Places = 2;
            this.txt_Q.Unit = "";
            this.txt_Gain.MaxValue = 15;
            this.txt_Gain.MinValue = -15;
            this.txt_Gain.Places = 1;
            this.cob_Type.MyTextChanged += new EventHandler(cob_Type_MyTextChanged);
            this.cob_SlvQ.MyTextChanged += new EventHandler(cob_SlvQ_MyTextChanged);
            this.txt_Freq.ValueChanged += new EventHandler(txt_Freq_ValueChanged);
            this.txt_Q.ValueChanged += new EventHandler(txt_Q_ValueChanged);
            this.txt_Gain.ValueChanged += new EventHandler(txt_Gain_ValueChanged);
            this.btn_Bypass.Click += new EventHandler(btn_ByPass_Click);
            // Every direct child forwards focus, key presses and clicks, but only the numeric
            // boxes get tooltip handlers.
            foreach (Control c in this.Controls)
            {
                if (c is MyUpDownText)
                {
                    MyUpDownText t = c as MyUpDownText;
                    t.MouseLeave += new EventHandler(txt_MouseLeave);
                    t.MouseEnter += new EventHandler(txt_MouseEnter);
                }
                c.GotFocus += new EventHandler(txt_GotFocus);
                c.LostFocus += new EventHandler(txt_LostFocus);
                c.KeyPress += new KeyPressEventHandler(txt_KeyPress);
                c.Click += new EventHandler(c_Click);
            }
            // _typeValue is already 0, so if this raises cob_Type_MyTextChanged, the index matches
            // and no prompt appears.
            this.cob_Type.Text = cob_Type.Items[0];
            this.cob_Type.ItemWidth = this.cob_Type.Width - 1;
            this.cob_SlvQ.Text = cob_SlvQ.Items[0];
        }

        /// <summary>
        /// Builds "name|text" pairs joined by ';', e.g. "btn_Bypass|BYPASS;qText|" followed by the
        /// prompt. SetLableText reads the same format.
        /// </summary>
        public string GetLableText()
        {
            string texts = "";
            texts += this.btn_Bypass.Name + "|" + this.btn_Bypass.Text + ";";
            texts += "qText|" + _textList["qText"];
            return texts;
        }

        /// <summary>
        /// Parses the GetLableText format. Keys found in _textList update the stored strings. Other
        /// keys are looked up among child controls recursively, and only a MyBaseButton match gets
        /// its text. Entries without '|' are skipped, only the second part is used, and any
        /// exception is swallowed, so earlier entries stay applied. Example:
        /// "btn_Bypass|OFF;qText|Change type to" relabels the button and the prompt.
        /// </summary>
        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                string[] allText = NameAndTexts.Split(';');
                foreach (string str in allText)
                {
                    string[] title = str.Split('|');
                    if (title.Length < 2) continue;
                    if (_textList.ContainsKey(title[0]))
                    {
                        _textList[title[0]] = title[1];
                        continue;
                    }
                    Control[] cs = this.Controls.Find(title[0], true);
                    if (cs.Length == 0) continue;
                    MyBaseButton c = cs[0] as MyBaseButton;
                    if (c == null) continue;
                    c.Text = title[1];
                }
            }
            catch
            {
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Inlit assigns Width and Height, which can raise this again. That second pass
            // computes the same size, so no further change follows.
            Inlit();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
        }

        /// <summary>
        /// Draws Text centered in the left strip, starting 1 pixel in and txtwidth wide, vertically
        /// centered by the measured font height, before base painting.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Font font = new Font("Arial", 10.5f, FontStyle.Bold);
            float fontheight = g.MeasureString(base.Text, font).Height;
            StringFormat stringFormat = new StringFormat(StringFormatFlags.FitBlackBox);
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(this.Text, font, new SolidBrush(this.ForeColor), new RectangleF(1, (this.Height - fontheight) / 2, txtwidth, fontheight), stringFormat);
            base.OnPaint(e);
        }
        /// <summary>
        /// 类型值改变时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cob_Type_MyTextChanged(object sender, EventArgs e)
        {
            int selectIndexT = Array.IndexOf(cob_Type.Items, cob_Type.Text);
            // Returns early when the index equals _typeValue. This covers a revert, or text set by
            // TypeValue or the constructor, so none of them prompts.
            if (selectIndexT == _typeValue) return;
            string msg = _textList["qText"]+" "+cob_Type.Text+" ？";
            if (AppCommon.ShowYesNoQuestion(msg) != System.Windows.Forms.DialogResult.Yes)
            {
                // Declining restores the previous item. If this raises the handler again, the
                // index now matches and it returns.
                cob_Type.Text = cob_Type.Items[_typeValue];
                return;
            }
            _typeValue = (byte)selectIndexT;
            // Shelf types force Q to 0.71, the ALLPASS types zero and disable gain, and the rest
            // re-enable both. In Tow mode, Q toggles visibility between txt_Q and cob_SlvQ instead
            // of being enabled or disabled.
            if (this.cob_Type.Text == "HSLV" || this.cob_Type.Text == "LSLV")
            {
                if (_hLSLVStep == SLVStep.Tow)
                {
                    this.txt_Q.Visible = false;
                    this.txt_Q.Value = (float)0.71;
                    this.cob_SlvQ.Visible = true;
                    this.cob_SlvQ.Text = "0.71";
                }
                else
                {
                    this.txt_Q.Enabled = false;
                    this.txt_Q.Value = (float)0.71;
                }
                this.txt_Gain.Enabled = true;
            }
            else if (this.cob_Type.Text == "ALLPASS-1" || this.cob_Type.Text == "ALLPASS-2")
            {
                this.txt_Gain.Value = 0;
                this.txt_Gain.Enabled = false;
                if (_hLSLVStep == SLVStep.Tow)
                {
                    this.txt_Q.Visible = true;
                    this.cob_SlvQ.Visible = false;
                }
                else
                {
                    this.txt_Q.Enabled = true;
                }
            }
            else
            {
                if (_hLSLVStep == SLVStep.Tow)
                {
                    this.txt_Q.Visible = true;
                    this.cob_SlvQ.Visible = false;
                }
                else
                {
                    this.txt_Q.Enabled = true;
                }
                this.txt_Gain.Enabled = true;
            }
            _changeValue = ValueType.Type;
            if (TypeValueChanged != null)
            {
                this.TypeValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void cob_SlvQ_MyTextChanged(object sender, EventArgs e)
        {
            float _q = txt_Q.Value;
            // The exact comparison with the box skips events when QValue has just synced the combo
            // to the same number.
            if (float.Parse(cob_SlvQ.Text) == _q)
                return;
            txt_Q.Value = float.Parse(cob_SlvQ.Text);
            _changeValue = ValueType.Q;
            if (EqValueChanged != null)
            {
                this.EqValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void txt_Freq_ValueChanged(object sender, EventArgs e)
        {
            // Each value handler keeps this order: set ChangeValue, raise the specific event, then
            // raise ValueChanged.
            _changeValue = ValueType.Freq;
            if (FreqValueChanged != null)
            {
                this.FreqValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void txt_Q_ValueChanged(object sender, EventArgs e)
        {
            _changeValue = ValueType.Q;
            if (EqValueChanged != null)
            {
                this.EqValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }
        private void txt_Gain_ValueChanged(object sender, EventArgs e)//增益值改变
        {
            _changeValue = ValueType.Gain;
            if (GainValueChanged != null)
            {
                this.GainValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void btn_ByPass_Click(object sender, EventArgs e)
        {
            // Toggles through the ByPassValue setter so the button color updates; any value other
            // than 1 becomes 1.
            if (this.ByPassValue == 1)
            {
                this.ByPassValue = 0;
            }
            else
            {
                this.ByPassValue = 1;
            }
            _changeValue = ValueType.ByPass;
            if (ByPassButtonClick != null)
            {
                this.ByPassButtonClick(this, e);
            }
            if (ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            Control c = sender as Control;
            // Maps child names to ChangeValue. cob_SlvQ and btn_Bypass fall to the default case
            // and leave it unchanged.
            switch (c.Name)
            {
                case "txt_Freq":
                    _changeValue = ValueType.Freq;
                    break;
                case "txt_Q":
                    _changeValue = ValueType.Q;
                    break;
                case "txt_Gain":
                    _changeValue = ValueType.Gain;
                    break;
                case "cob_Type":
                    _changeValue = ValueType.Type;
                    break;
                default: break;
            }
            _isKeyPress = true;
            this.OnKeyPress(e);
        }

        private void txt_MouseEnter(object sender, EventArgs e)
        {
            MyUpDownText txt = sender as MyUpDownText;
            tp.Active = true;
            // The tooltip text is the child's name without "txt_", e.g. "txt_Gain" shows "Gain".
            tp.SetToolTip(txt, txt.Name.Replace("txt_", ""));
        }
        private void txt_MouseLeave(object sender, EventArgs e)
        {
            tp.Active = false;
        }

        private bool _focus = false;
        private void txt_GotFocus(object sender, EventArgs e)
        {
            _focus = true;
            OnGotFocus(e);
        }

        /// <summary>
        /// Focus that this control receives on its own is swallowed. Only focus arriving from a
        /// child, flagged in txt_GotFocus, reaches GotFocus subscribers, and the flag is then
        /// cleared.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (!_focus) return;
            base.OnGotFocus(e);
            _focus = false;
        }
        private bool _lostfocus = false;
        private void txt_LostFocus(object sender, EventArgs e)
        {
            // Sets the flag, then raises LostFocus through the base implementation directly rather
            // than through the override below.
            _lostfocus = true;
            base.OnLostFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Passes the call on only while the flag is set, then clears it.
            if (!_lostfocus) return;
            base.OnLostFocus(e);
            _lostfocus = false;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!_isKeyPress) return;
            base.OnKeyPress(e);
            _isKeyPress = false;
        }

        private void c_Click(object sender, EventArgs e)
        {
            // Re-raises a child's click as this control's Click.
            OnClick(e);
        }

        /// <summary>
        /// txt_Q and cob_SlvQ share one position and swap visibility in Tow mode.
        /// </summary>
        private MyUpDownText txt_Freq;
        private MyComboBox cob_Type;
        private MyUpDownText txt_Q;
        private MyUpDownText txt_Gain;
        private MyBaseButton btn_Bypass;
        private MyComboBox cob_SlvQ;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the children with resource images and designer positions, which Inlit replaces
        /// whenever it runs. cob_Type starts with PEQ, LSLV and HSLV; cob_SlvQ starts hidden with
        /// 0.71 and 1.00.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EqControl));
            this.cob_SlvQ = new MyComboBox();
            this.btn_Bypass = new MyBaseButton();
            this.txt_Gain = new MyUpDownText();
            this.txt_Q = new MyUpDownText();
            this.cob_Type = new MyComboBox();
            this.txt_Freq = new MyUpDownText();
            this.SuspendLayout();
            // 
            // cob_SlvQ
            // 
            this.cob_SlvQ.BackColor = System.Drawing.Color.Transparent;
            this.cob_SlvQ.BorderImage = ((System.Drawing.Image)(resources.GetObject("cob_SlvQ.BorderImage")));
            this.cob_SlvQ.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cob_SlvQ.DownButtonHoverIcon")));
            this.cob_SlvQ.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cob_SlvQ.DownButtonIcon")));
            this.cob_SlvQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_SlvQ.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cob_SlvQ.InputTypeSet = MyBaseTextBox.Inputtype.Normal;
            this.cob_SlvQ.ItemHeight = 21;
            this.cob_SlvQ.Items = new string[] {
        "0.71",
        "1.00"};
            this.cob_SlvQ.ItemWidth = 118;
            this.cob_SlvQ.Lines = new string[] {
        "0.71"};
            this.cob_SlvQ.Location = new System.Drawing.Point(208, 2);
            this.cob_SlvQ.MaxLength = 32767;
            this.cob_SlvQ.MinimumSize = new System.Drawing.Size(20, 24);
            this.cob_SlvQ.Name = "cob_SlvQ";
            this.cob_SlvQ.ReadOnly = true;
            this.cob_SlvQ.SelectedIndex = 0;
            this.cob_SlvQ.Size = new System.Drawing.Size(82, 24);
            this.cob_SlvQ.TabIndex = 9;
            this.cob_SlvQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cob_SlvQ.Visible = false;
            this.cob_SlvQ.WaterColor = System.Drawing.Color.DarkGray;
            this.cob_SlvQ.WaterText = "";
            // 
            // btn_Bypass
            // 
            this.btn_Bypass.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Bypass.BaseColor = System.Drawing.Color.Silver;
            this.btn_Bypass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Bypass.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bypass.Location = new System.Drawing.Point(385, 3);
            this.btn_Bypass.Name = "btn_Bypass";
            this.btn_Bypass.RoundStyle = RoundStyle.None;
            this.btn_Bypass.ShowNice = true;
            this.btn_Bypass.Size = new System.Drawing.Size(51, 22);
            this.btn_Bypass.TabIndex = 8;
            this.btn_Bypass.TabStop = false;
            this.btn_Bypass.Text = "BYPASS";
            this.btn_Bypass.UseVisualStyleBackColor = false;
            // 
            // txt_Gain
            // 
            this.txt_Gain.BackColor = System.Drawing.Color.Transparent;
            this.txt_Gain.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Gain.BorderImage")));
            this.txt_Gain.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Gain.DisableBorderImage")));
            this.txt_Gain.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Gain.EnableBorderImage")));
            this.txt_Gain.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Gain.Increment = 1F;
            this.txt_Gain.Location = new System.Drawing.Point(296, 2);
            this.txt_Gain.MaxValue = 15F;
            this.txt_Gain.MinValue = -15F;
            this.txt_Gain.Name = "txt_Gain";
            this.txt_Gain.ReadOnly = false;
            this.txt_Gain.ShowDownButton = false;
            this.txt_Gain.Size = new System.Drawing.Size(82, 25);
            this.txt_Gain.TabIndex = 4;
            this.txt_Gain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Gain.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_Gain.Value = 0F;
            // 
            // txt_Q
            // 
            this.txt_Q.BackColor = System.Drawing.Color.Transparent;
            this.txt_Q.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Q.BorderImage")));
            this.txt_Q.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Q.DisableBorderImage")));
            this.txt_Q.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Q.EnableBorderImage")));
            this.txt_Q.Increment = 1F;
            this.txt_Q.Location = new System.Drawing.Point(207, 2);
            this.txt_Q.MaxValue = 15F;
            this.txt_Q.MinValue = 0.27F;
            this.txt_Q.Name = "txt_Q";
            this.txt_Q.ReadOnly = false;
            this.txt_Q.ShowDownButton = false;
            this.txt_Q.Size = new System.Drawing.Size(82, 24);
            this.txt_Q.TabIndex = 3;
            this.txt_Q.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Q.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_Q.Value = 0.27F;
            // 
            // cob_Type
            // 
            this.cob_Type.BackColor = System.Drawing.Color.Transparent;
            this.cob_Type.BorderImage = ((System.Drawing.Image)(resources.GetObject("cob_Type.BorderImage")));
            this.cob_Type.DownButtonHoverIcon = ((System.Drawing.Image)(resources.GetObject("cob_Type.DownButtonHoverIcon")));
            this.cob_Type.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("cob_Type.DownButtonIcon")));
            this.cob_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_Type.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cob_Type.InputTypeSet = MyBaseTextBox.Inputtype.Normal;
            this.cob_Type.ItemHeight = 21;
            this.cob_Type.Items = new string[] {
        "PEQ",
        "LSLV",
        "HSLV"};
            this.cob_Type.ItemWidth = 118;
            this.cob_Type.Lines = new string[0];
            this.cob_Type.Location = new System.Drawing.Point(29, 2);
            this.cob_Type.MaxLength = 32767;
            this.cob_Type.MinimumSize = new System.Drawing.Size(20, 24);
            this.cob_Type.Name = "cob_Type";
            this.cob_Type.ReadOnly = true;
            this.cob_Type.SelectedIndex = -1;
            this.cob_Type.Size = new System.Drawing.Size(82, 24);
            this.cob_Type.TabIndex = 1;
            this.cob_Type.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cob_Type.WaterColor = System.Drawing.Color.DarkGray;
            this.cob_Type.WaterText = "";
            // 
            // txt_Freq
            // 
            this.txt_Freq.BackColor = System.Drawing.Color.Transparent;
            this.txt_Freq.BorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Freq.BorderImage")));
            this.txt_Freq.DisableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Freq.DisableBorderImage")));
            this.txt_Freq.EnableBorderImage = ((System.Drawing.Image)(resources.GetObject("txt_Freq.EnableBorderImage")));
            this.txt_Freq.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Freq.Increment = 1F;
            this.txt_Freq.Location = new System.Drawing.Point(118, 2);
            this.txt_Freq.MaxValue = 22000F;
            this.txt_Freq.MinValue = 20F;
            this.txt_Freq.Name = "txt_Freq";
            this.txt_Freq.ReadOnly = false;
            this.txt_Freq.ShowDownButton = false;
            this.txt_Freq.Size = new System.Drawing.Size(82, 25);
            this.txt_Freq.TabIndex = 2;
            this.txt_Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Freq.TextDisableBackColor = System.Drawing.Color.Transparent;
            this.txt_Freq.Unit = "Hz";
            this.txt_Freq.Value = 20F;
            // 
            // EqControl
            // 
            this.Controls.Add(this.cob_SlvQ);
            this.Controls.Add(this.btn_Bypass);
            this.Controls.Add(this.txt_Gain);
            this.Controls.Add(this.txt_Q);
            this.Controls.Add(this.cob_Type);
            this.Controls.Add(this.txt_Freq);
            this.Name = "EqControl";
            this.Size = new System.Drawing.Size(440, 31);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Selects how shelf types handle Q; see HLSLVStep.
        /// </summary>
        public enum SLVStep
        {
            One = 1,
            Tow = 2,
        }

        /// <summary>
        /// Records which value changed last, as set by the matching handler and by txt_KeyPress.
        /// </summary>
        public enum ValueType
        {
            Type = 0,
            Freq = 1,
            Q = 2,
            Gain = 3,
            ByPass = 4,
        }
    }
}
