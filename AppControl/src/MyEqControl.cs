/*
 * A composite WinForms control that lines up a frequency box, a type combo box, a Q box, a gain
 * box and a bypass button in one row, plus a further combo box, cob_SlvQ, that starts disabled and
 * hidden. The constructor runs InitializeComponent to build the children, then Inlit, which wires
 * their handlers, spaces them across the width and sets value ranges; OnSizeChanged redoes the
 * spacing on every resize. Public properties read and write the children directly, and each child
 * change handler raises a specific event followed by the general ValueChanged. Setting TypeValue
 * reconfigures the row: read-only state, frequency box width, frequency floor and bypass button
 * image, the last two depending on HLSLVStep. Label text lives in _textList, whose empty-string
 * key holds the name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Type and bypass state are kept in this control's own fields, while frequency, Q and gain
    /// exist only in the child boxes and are read back from them on every get.
    /// </summary>
    public class MyEqControl : UserControl, IText
    {
        #region 枚举和结构
        /// <summary>
        /// Names the five values a change can concern; ChangeValue holds one of them, with Type as
        /// its default.
        /// </summary>
        public enum ValueType
        {
            Type,
            Freq,
            Q,
            Gain,
            ByPass
        }
        /// <summary>
        /// Chooses between two configurations: One gives a frequency floor of 19.999 and the BPF
        /// and AP images for types 3 and 4, while Tow gives 49.999 and the LShelf and HShelf
        /// images.
        /// </summary>
        public enum SLVStep
        {
            One = 1,
            Tow = 2,
        }
        #endregion
        #region 属性与字段

        /// <summary>
        /// The empty key holds the label's name and every other key is an extra entry that
        /// GetLableText prints as "key: value"; written by the Text setter and SetLableText.
        /// </summary>
        private Dictionary<string, string> _textList;
        #region 属性

        /// <summary>
        /// The HLSLVStep setter only stores the step, so a new step reaches the frequency range and
        /// the button image only when TypeValue is next set or Inlit runs again.
        /// </summary>
        private SLVStep _hLSLVStep;
        [Category("附加属性")]
        [Description("高低架级别")]
        public SLVStep HLSLVStep
        {
            get { return _hLSLVStep; }
            set { _hLSLVStep = value; }
        }

        [Category("附加属性")]
        [Description("文本")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                string text;
                // The entry under the empty key holds the label's name; until one is stored,
                // the base Text is returned.
                return _textList.TryGetValue(string.Empty, out text) ? text : base.Text;
            }
            set 
            { 
                // Storing the value under the empty key as well as in base.Text keeps the getter
                // and GetLableText in step with what the base control holds.
                _textList[string.Empty] = value;
                base.Text = value;
                this.Invalidate();
            }
        }

        private Color _btn_btnColor=SystemColors.Control;
        [Category("附加属性")]
        [Description("旁通时按钮颜色")]
        public Color ByPassColor
        {
            get { return _btn_btnColor; }
            set { _btn_btnColor = value; }
        }
	

        [Description("频段值")]
        [Category("附加属性")]
        public float FreqValue
        {
            get { return this.txt_Freq.Value; }
            set { txt_Freq.Value = value; }
        }
        [Category("附加属性")]
        [Description("频段值")]
        public string[] TypeItems
        {
            // TypeValue indexes this array with the type number, so it must be assigned and be
            // longer than the largest type value before TypeValue is set to a new value;
            // InitializeComponent leaves it null.
            get { return this.cob_Type.Items; }
            set { this.cob_Type.Items = value; }
        }

        private byte _typeValue;
        [Description("类型")]
        [Category("附加属性")]
        public byte TypeValue
        {
            get { return this._typeValue; }
            // Every step below runs on each assignment, even when the value is unchanged; only the
            // combo box text is limited to an actual change.
            set 
            {
                if (_typeValue!=value)
                {
                    _typeValue = value;
                    this.cob_Type.Text = cob_Type.Items[value];
                }
                if (value == 5)
                {
                    this.cob_Type.ForeColor = this.TypeHighlightColor;
                }
                else
                {
                    this.cob_Type.ForeColor = Color.Black;
                }
                // Types 0 and 6 lock the Q and gain boxes and grey them; any other type unlocks
                // them and gives them a window background.
                if (value == 0 || value == 6)
                {
                        txt_Gain.ReadOnly = true;
                        txt_Q.ReadOnly = true;
                        txt_Gain.BackColor = SystemColors.Control;
                    txt_Q.BackColor = SystemColors.Control;
                }
                else
                {
                    txt_Gain.ReadOnly = false;
                    txt_Q.ReadOnly = false;
                    txt_Gain.BackColor = SystemColors.Window;
                    txt_Q.BackColor = SystemColors.Window;
                }
                if (value == 5||value==6)
                {
                    // Types 5 and 6 widen the frequency box to one and a half times the base
                    // width, for example 56 * 1.5 = 84; the cast truncates, so a base of 57 gives
                    // 85.
                    this.txt_Freq.Width = (int)(this._tBoxWidth * 1.5);
                    this.txt_Freq.Invalidate();
                }
                else
                {
                    this.txt_Freq.Width = _tBoxWidth; 
                    this.txt_Freq.Invalidate();
                }
                // Both branches share the 20000 ceiling and differ only in the floor and in the
                // images for types 3 and 4; type 0 and any value above 6 fall to the default
                // branch and get the same btn_Norml image as type 5.
                if (_hLSLVStep == MyEqControl.SLVStep.One)
                {
                    this.txt_Freq.AllowMin = 19.999F;
                    this.txt_Freq.AllowMax = 20000;
                    switch (value)
                    {
                        case 1:
                            btn_Bypass.Image = btn_LPF.ValSet;
                            break;
                        case 2:
                            btn_Bypass.Image = btn_HPF.ValSet;
                            break;
                        case 3:
                            btn_Bypass.Image = btn_BPF.ValSet;
                            break;
                        case 4:
                            btn_Bypass.Image = btn_AP.ValSet;
                            break;
                        case 5:
                            btn_Bypass.Image = btn_Norml.ValSet;
                            this.cob_Type.ForeColor = this.TypeHighlightColor;
                            break;
                        case 6:
                            btn_Bypass.Image = btn_Invt.ValSet;
                            break;
                        default:
                            btn_Bypass.Image = btn_Norml.ValSet;
                            break;
                    }
                }
                else
                {
                    this.txt_Freq.AllowMin = 49.999F;
                    this.txt_Freq.AllowMax = 20000;
                    switch (value)
                    {
                        case 1:
                            btn_Bypass.Image = btn_LPF.ValSet;
                            break;
                        case 2:
                            btn_Bypass.Image = btn_HPF.ValSet;
                            break;
                        case 3:
                            btn_Bypass.Image = btn_LShelf.ValSet;
                            break;
                        case 4:
                            btn_Bypass.Image = btn_HShelf.ValSet;
                            break;
                        case 5:
                            btn_Bypass.Image = btn_Norml.ValSet;
                            this.cob_Type.ForeColor = this.TypeHighlightColor;
                            break;
                        case 6:
                            btn_Bypass.Image = btn_Invt.ValSet;
                            break;
                        default:
                            btn_Bypass.Image = btn_Norml.ValSet;
                            
                            break;
                    }
                }
                // Running last, this switch settles the combo box colour: the highlight colour for
                // types 5 and 6, black for all others.
                switch (value)
                {
                    case 5:
                    case 6:
                        this.cob_Type.ForeColor = this.TypeHighlightColor;
                        break;
                    default:
                        this.cob_Type.ForeColor = Color.Black;
                        break;
                }

                this.Invalidate();

                // The TypeValue setter raises TypeValueChanged but not ValueChanged.
                if (TypeValueChanged != null)
                {
                    TypeValueChanged(this, new EventArgs());
                }
            }
        }
        [Description("Q值")]
        [Category("附加属性")]
        public float QValue
        {
            get { return this.txt_Q.Value; }
            // After the child box takes the value, the control is repainted.
            set { this.txt_Q.Value = value; this.Invalidate(); }
        }
        [Category("附加属性")]
        [Description("增益值")]
        public float GainValue
        {
            get { return this.txt_Gain.Value; }
            set { this.txt_Gain.Value = value; this.Invalidate(); }
        }

        private int _eqIndex;
        [Description("表示该控件的身份标识")]
        [Category("附加属性")]
        public int EqIndex
        {
            get { return this._eqIndex; }
            set { this._eqIndex = value; }
        }

        private ValueType _changeValue = ValueType.Type;
        [Category("附加属性")]
        [Description("指示最后一次改变的是哪个值")]
        [DefaultValue(typeof(ValueType), "Type")]
        public ValueType ChangeValue
        {
            get { return this._changeValue; }
            set { this._changeValue = value; }
        }

        [DefaultValue(true)]
        [Category("附加属性")]
        [Description("值输入框是否可用")]
        public bool QEnable
        {
            // The getter reports only the frequency box, while the setter applies the flag to all
            // six children, including the hidden cob_SlvQ.
            get { return this.txt_Freq.Enabled; }
            set 
            {
                this.txt_Freq.Enabled = value;
                this.txt_Gain.Enabled = value;
                this.txt_Q.Enabled = value;
                this.cob_Type.Enabled = value;
                this.cob_SlvQ.Enabled = value;
                this.btn_Bypass.Enabled = value;
            }
        }
        /// <summary>
        /// Base width of the frequency box, applied by Inlit and multiplied by 1.5 by TypeValue for
        /// types 5 and 6.
        /// </summary>
        private int _tBoxWidth = 56;
        /// <summary>
        /// Holds the frequency box width as last written by the constructor and by Inlit.
        /// </summary>
        private int txtwidth;
        [Category("附加属性")]
        [Description("指示频段输入框的宽度")]
        [DefaultValue(0.8f)]
        public int TBoxWidth
        {
            get { return this._tBoxWidth; }
            // A changed width reruns Inlit, which also lays the row out again and resets the
            // ranges, formats, highlight colour and ShowUpDown to their defaults.
            set
            {
                if (_tBoxWidth != value)
                {
                    _tBoxWidth = value;
                    this.Inlit();
                }
            }
        }

        [Category("附加属性")]
        [DefaultValue(0.8f)]
        [Description("指示其他输入框宽度与频段输入框宽度的比例")]
        public float Coefficient
        {
            get { return this._coefficient; }
            // A changed value reruns Inlit, with the same resets as a change of TBoxWidth.
            set { if (value != _coefficient) { _coefficient = value; this.Inlit(); } }
        }
        
        private float _coefficient=0.8f;

        [Category("附加属性")]
        [Description("指示当前是否旁通模式")]
        [DefaultValue(false)]
        public byte ByPassValue
        {
            get { return this._byPassValue; }
            // Holds 0 or 1 when changed by the bypass button or the Q key; the control is
            // repainted only when the value actually changes.
            set
            {
                if(_byPassValue!=value)
                {
                    _byPassValue = value;
                    this.Invalidate();
                }
            }
        }

        private byte _byPassValue;

        [DefaultValue(typeof(Color), "Control")]
        [Category("附加属性")]
        [Description("旁通按钮正常背景色")]
        public Color ButtonColor
        {
            get { return this._btnColor; }
            set { this._btnColor = value; }
        }

        /// <summary>
        /// Filled by the constructor with the bypass button's back colour once Inlit has run; the
        /// ButtonColor setter only stores a new colour.
        /// </summary>
        private Color _btnColor;

        [Description("按钮的字体颜色")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Category("附加属性")]
        public Color ButtonFontColor
        {
            get { return this.btn_Bypass.ForeColor; }
            set { this.btn_Bypass.ForeColor = value; }
        }

        [Category("附加属性")]
        [Description("按钮的字体")]
        [DefaultValue(typeof(Color), "Control")]
        public Font ButtonFont
        {
            get { return this.btn_Bypass.Font; }
            set { this.btn_Bypass.Font = value; }
        }

        [Description("指示拉杆控件按钮是否显示图片样式")]
        [Category("附加属性")]
        public bool ShowBtnBorder
        {
            get { return this.btn_Bypass.ShowBtnBorder; }
            set { this.btn_Bypass.ShowBtnBorder = value; }
        }
        #region 初始化

        /// <summary>
        /// Runs from the constructor and again whenever TBoxWidth or Coefficient change, so every
        /// step here must tolerate repeated calls on an already built control.
        /// </summary>
        private void Inlit()
        {
            txt_Freq.BackColor = Color.White;
            // Removing each handler before adding it leaves exactly one subscription apiece,
            // however many times Inlit runs.
            this.cob_Type.TextChanged -= new System.EventHandler(this.cob_Type_MyTextChanged);
            this.cob_Type.TextChanged += new System.EventHandler(this.cob_Type_MyTextChanged);
            this.cob_SlvQ.TextChanged -= new System.EventHandler(this.cob_SlvQ_MyTextChanged);
            this.cob_SlvQ.TextChanged += new System.EventHandler(this.cob_SlvQ_MyTextChanged);
            this.txt_Freq.ValueChanged -= new EventHandler(this.txt_Freq_ValueChanged);
            this.txt_Freq.ValueChanged += new EventHandler(this.txt_Freq_ValueChanged);
            this.txt_Q.ValueChanged -= new EventHandler(this.txt_Q_ValueChanged);
            this.txt_Q.ValueChanged += new EventHandler(this.txt_Q_ValueChanged);
            this.txt_Gain.ValueChanged -= new EventHandler(this.txt_Gain_ValueChanged);
            this.txt_Gain.ValueChanged += new EventHandler(this.txt_Gain_ValueChanged);
            this.btn_Bypass.Click -= new EventHandler(this.btn_ByPass_Click);
            this.btn_Bypass.Click += new EventHandler(this.btn_ByPass_Click);
            // The frequency box is reset to the base width here, so a 1.5 times width from type 5
            // or 6 holds only until TypeValue is set again.
            this.txt_Freq.Width = txtwidth=_tBoxWidth;
            // The leftover width is split into four equal gaps. For example, a width of 475 with
            // boxes of 56, 93, 56 and 56 and a button of 50 gives (475-56-93-56-56-50-8)/4 = 39.
            int awidth = (this.Width - this.txt_Freq.Width - this.cob_Type.Width - this.txt_Q.Width - this.txt_Gain.Width - this.btn_Bypass.Width-8)/4;
            this.txt_Freq.Location = new Point(0, 0);
            this.cob_Type.Location = new Point(this.txt_Freq.Width + awidth, 0);
            this.txt_Q.Location=new Point(this.cob_Type.Location.X+this.cob_Type.Width+awidth,0);
            this.txt_Gain.Location=new Point(this.txt_Q.Location.X+this.txt_Q.Width+awidth,0);
            this.btn_Bypass.Location=new Point(this.txt_Gain.Location.X+this.txt_Gain.Width+awidth,0);
            // cob_SlvQ sits at x 110 and 10 pixels above the bottom edge; at a height of 55 with a
            // 27-pixel box that puts it at y = 55 - 27 - 10 = 18.
            this.cob_SlvQ.Location = new Point(110, this.Height - cob_SlvQ.Height - 10);
            // Same floor and ceiling rule as in the TypeValue setter, applied here so the range
            // matches the step on first layout.
            if (HLSLVStep == MyEqControl.SLVStep.One)
            {
                this.txt_Freq.AllowMin = 19.999F;
                this.txt_Freq.AllowMax = 20000;
            }
            else
            {
                this.txt_Freq.AllowMin = 49.999F;
                this.txt_Freq.AllowMax = 20000;
            }
            // TypeValue reads this colour, so it must be set here before any TypeValue assignment
            // can highlight the combo box.
            TypeHighlightColor = Color.FromArgb(3, 125, 210);
            this.txt_Freq.ValueFormatString = "f3";
            this.txt_Q.ValueFormatString = "f3";
            // Q accepts 0.001 to 999.999 with three decimals, and gain accepts -999.9 to 999.9
            // with one decimal.
            this.txt_Q.AllowMin = 0.001f;
            this.txt_Q.AllowMax = 999.999f;
            this.txt_Gain.ValueFormatString = "f1";
            this.txt_Gain.AllowMax = 999.9f;
            this.txt_Gain.AllowMin = -999.9f;
            // Going through the property pushes the setting to all three number boxes.
            this.ShowUpDown = true;
            
            this.txt_Freq.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_Q.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_Gain.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.MouseEnter += new EventHandler(this.txt_MouseEnter);
            this.txt_Freq.MouseEnter += new EventHandler(this.txt_MouseEnter);
            this.txt_Q.MouseEnter += new EventHandler(this.txt_MouseEnter);
            this.txt_Gain.MouseEnter += new EventHandler(this.txt_MouseEnter);
            this.cob_Type.MouseEnter += new EventHandler(this.txt_MouseEnter);
            this.btn_Bypass.MouseEnter += new EventHandler(this.txt_MouseEnter);

            this.MouseLeave += new EventHandler(this.txt_MouseLeave);
            this.txt_Freq.MouseLeave += new EventHandler(this.txt_MouseLeave);
            this.txt_Q.MouseLeave += new EventHandler(this.txt_MouseLeave);
            this.txt_Gain.MouseLeave += new EventHandler(this.txt_MouseLeave);
            this.cob_Type.MouseLeave += new EventHandler(this.txt_MouseLeave);
            this.btn_Bypass.MouseLeave += new EventHandler(this.txt_MouseLeave);

            this.txt_Freq.GotFocus += new EventHandler(this.txt_GotFocus);
            this.txt_Q.GotFocus += new EventHandler(this.txt_GotFocus);
            this.txt_Gain.GotFocus += new EventHandler(this.txt_GotFocus);
            this.cob_Type.GotFocus += new EventHandler(this.txt_GotFocus);
            this.btn_Bypass.GotFocus += new EventHandler(this.txt_GotFocus);


            this.txt_Freq.LostFocus += new EventHandler(this.txt_LostFocus);
            this.txt_Q.LostFocus += new EventHandler(this.txt_LostFocus);
            this.txt_Gain.LostFocus += new EventHandler(this.txt_LostFocus);
            this.cob_Type.LostFocus += new EventHandler(this.txt_LostFocus);
            this.btn_Bypass.LostFocus += new EventHandler(this.txt_LostFocus);
          

            // Applies the same type-to-image mapping as the TypeValue setter to the current type,
            // but without touching colours, read-only state or the frequency box width.
            switch (TypeValue)
            {
                case 1:
                    btn_Bypass.Image = btn_LPF.ValSet;
                    break;
                case 2:
                    btn_Bypass.Image = btn_HPF.ValSet;
                    break;
                case 3:
                    if (_hLSLVStep == MyEqControl.SLVStep.One)
                        btn_Bypass.Image = btn_BPF.ValSet;
                    else
                        btn_Bypass.Image = btn_LShelf.ValSet;
                    break;
                case 4:
                    if (_hLSLVStep == MyEqControl.SLVStep.One)
                        btn_Bypass.Image = btn_AP.ValSet;
                    else
                        btn_Bypass.Image = btn_HShelf.ValSet;
                    break;
                case 5:
                    btn_Bypass.Image = btn_Norml.ValSet;
                    break;
                case 6:
                    btn_Bypass.Image = btn_Invt.ValSet;
                    break;
                default:
                    btn_Bypass.Image = btn_Norml.ValSet;
                    break;
            }
            this.Cursor = Cursors.Hand;
            // Double buffering cuts flicker from the frequent Invalidate calls made by the
            // property setters.
            this.DoubleBuffered = true;

        }

        private bool _showUpDown;
        [Category("附加属性")]
        [Description("指示是否显示UpDown按钮")]
        [DefaultValue(true)]
        public bool ShowUpDown
        {
            get { return this._showUpDown; }
            set
            {
                this._showUpDown = value;
                this.txt_Freq.ShowUpDown = value;
                this.txt_Q.ShowUpDown = value;
                this.txt_Gain.ShowUpDown = value;
            }
        }


        private bool _activity;
        [Description("指示控件是否当前的活动控件")]
        [DefaultValue(false)]
        [Category("附加属性")]
        public bool Activity
        {
            get { return this._activity; }
            set { _activity = value; }
        }

        /// <summary>
        /// Set only by Inlit and read by the TypeValue setter for types 5 and 6.
        /// </summary>
        private Color TypeHighlightColor { get; set; }
        #endregion

        /// <summary>
        /// 增益值步进
        /// </summary>
        [Category("附加属性")]
        [Description("增益步进值")]
        public float GainIncrement
        {
            get { return this.txt_Gain.Increment; }
            set { txt_Gain.Increment = value; }
        }

        [Category("附加属性")]
        [Description("Q值步进值")]
        public float QIncrement
        {
            get { return this.txt_Q.Increment; }
            set { txt_Q.Increment = value; }
        }

        #endregion
        #region 方法
        /// <summary>
        /// Returns "" when no name is stored or the name is null; otherwise the name followed by
        /// each further entry on its own line. For example, name "EQ1" with the entry Freq = 100
        /// gives "EQ1,\r\nFreq: 100".
        /// </summary>
        public string GetLableText()
        {
            string name;
            if (_textList.Count== 0 || !_textList.TryGetValue(string.Empty, out name) || name == null)
                return "";
            // Starts as null so that a name with no further entries comes back unchanged;
            // appending to a null string in C# treats it as empty.
            string b = null;
            // Entries appear in the dictionary's enumeration order.
            foreach (var  item1 in _textList )
            {
                if (item1.Key != string.Empty)
                    b += ",\r\n" + item1.Key + ": " + item1.Value;
            }
            if (b != null)
                return name + b;
            return name;
        }

        /// <summary>
        /// Parses "name,key:value,key:value". The first part is stored as the name entry.
        /// base.Text takes the first part only when that part has no colon. Later parts with at
        /// least one colon add or overwrite an entry using the text before and after the first
        /// colon; parts without a colon are skipped.
        /// </summary>
        public void SetLableText(string NameAndTexts)
        {
            if (NameAndTexts != null)
            {
                string[] array = NameAndTexts.Split(',');
                if (array.Length >= 1)
                {
                    string[] array1 = array[0].Split(':');
                    this._textList[string.Empty] = array[0];
                    if (array1.Length == 1 && array1[0] != null)
                    {
                        base.Text = array[0];
                    }
                    for (int i = 1; i < array.Length; i++)
                    {
                        // Only the text between the first and second colon becomes the value, so
                        // "Freq:1:2" stores Freq as "1", while a part such as "Gain" with no colon
                        // is skipped.
                        string[] array2 = array[i].Split(':');
                        if (array2.Length >= 2)
                            this._textList[array2[0]] = array2[1];
                    }
                }
            }
            // Repainting happens even when the input is null and nothing was stored.
            this.Invalidate();
        }

        #endregion
        #endregion
        #region 构造
        /// <summary>
        /// The order is needed: the children must exist before Inlit wires and places them, and
        /// _btnColor is read after Inlit so it captures the button's colour at that point.
        /// </summary>
        public MyEqControl()
        {
            InitializeComponent();
            txtwidth = txt_Freq.Width;
            this._textList = new Dictionary<string, string>();
            this.Inlit();
            _btnColor = btn_Bypass.BackColor;
        }
        #endregion
        #region 事件重载
        /// <summary>
        /// The button is 80 pixels wide above a control width of 400 and 55 otherwise; the space
        /// left over is split into four gaps. At width 475 with boxes of 56, 93, 56 and 56: (475 -
        /// 80 - 93 - 56 - 56 - 56 - 3) / 4 = 131 / 4 = 32, placing the type box at 56 + 32 - 2 =
        /// 86, Q at 211, gain at 299 and the button at 387.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.Width > 400)
            {
                btn_Bypass.Width = 80;
            }
            else
            {
                btn_Bypass.Width = 55;
            }
            int width=(this.Width-btn_Bypass.Width-this.cob_Type.Width-this.txt_Freq.Width-this.txt_Gain.Width-this.txt_Q.Width-3)/4;
            txt_Freq.Location=new Point(0,0);
            cob_Type.Location=new Point(this.txt_Freq.Width+width-2,0);
            txt_Q.Location=new Point(this.cob_Type.Location.X+this.cob_Type.Width+width,0);
            txt_Gain.Location=new Point(txt_Q.Location.X+txt_Q.Width+width,0);
            btn_Bypass.Location=new Point(txt_Gain.Location.X+txt_Gain.Width+width,0);
            cob_SlvQ.Location = new Point(110,this.Height-cob_SlvQ.Height-10);

        }

        /// <summary>
        /// Fills each child's client area with the new back colour by drawing straight on the
        /// child's window; reading Handle creates that window if it does not exist yet.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            System.Drawing.Graphics.FromHwnd(txt_Freq.Handle).FillRectangle(new System.Drawing.SolidBrush(this.BackColor), txt_Freq.ClientRectangle);
            System.Drawing.Graphics.FromHwnd(txt_Gain.Handle).FillRectangle(new System.Drawing.SolidBrush(this.BackColor), txt_Gain.ClientRectangle);
            System.Drawing.Graphics.FromHwnd(txt_Q.Handle).FillRectangle(new System.Drawing.SolidBrush(this.BackColor), txt_Q.ClientRectangle);
            System.Drawing.Graphics.FromHwnd(cob_Type.Handle).FillRectangle(new System.Drawing.SolidBrush(this.BackColor), cob_Type.ClientRectangle);
            System.Drawing.Graphics.FromHwnd(cob_SlvQ.Handle).FillRectangle(new System.Drawing.SolidBrush(this.BackColor), cob_SlvQ.ClientRectangle);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        #endregion
        #region 事件
        #region 值改变事件
        /// <summary>
        /// Raised after the specific event by the type, slope, frequency, Q and gain handlers;
        /// neither the bypass toggle nor the TypeValue setter raises it.
        /// </summary>
        [Category("附加属性")]
        [Description("控件的任何一个值改变时触发")]
        public event EventHandler ValueChanged;
        [Category("附加属性")]
        [Description("类型文本改变时触发")]
        public event EventHandler TypeValueChanged;

        /// <summary>
        /// Both events are raised with this control as the sender and the combo box's own
        /// arguments.
        /// </summary>
        private void cob_Type_MyTextChanged(object sender, EventArgs e)
        {
            if (TypeValueChanged != null)
            {

                TypeValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void cob_SlvQ_MyTextChanged(object sender, EventArgs e)
        {

            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
        [Category("附加属性")]
        [Description("频段值改变时触发")]
        public event EventHandler FreqValueChanged;
        /// <summary>
        /// FreqValueChanged passes the child box as its sender, while ValueChanged passes this
        /// control, so a FreqValueChanged handler cannot cast its sender to MyEqControl; the Q and
        /// gain handlers below follow the same pattern.
        /// </summary>
        private void txt_Freq_ValueChanged(object sender, EventArgs e)
        {
            if (FreqValueChanged != null)
            {
                FreqValueChanged(sender, e);
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }

        }
        [Category("附加属性")]
        [Description("Q值改变时触发")]
        public event EventHandler EqValueChanged;
        private void txt_Q_ValueChanged(object sender, EventArgs e)
        {
            if (EqValueChanged != null)
            {
                EqValueChanged(sender, e);
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
        [Category("附加属性")]
        [Description("增益值改变时触发")]
        public event EventHandler GainValueChanged;
        private void txt_Gain_ValueChanged(object sender, EventArgs e)
        {
            if (GainValueChanged != null)
            {
                GainValueChanged(sender, e);
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
        #endregion
        #region 按钮事件
        [Description("旁通按钮按下时触发")]
        [Category("附加属性")]
        public event EventHandler ByPassButtonClick;


        /// <summary>
        /// Clicks do nothing while the type is 0; otherwise 0 becomes 1 and any other value becomes
        /// 0, and only then is ByPassButtonClick raised.
        /// </summary>
        private void btn_ByPass_Click(object sender, EventArgs e)
        {
            if (TypeValue != 0)
            {
                ByPassValue = (byte)(ByPassValue == 0 ? 1 : 0);
                if (ByPassButtonClick != null)
                    ByPassButtonClick(this, e);
            }
        }

        #endregion
        #region 其他事件
        /// <summary>
        /// Records that a key was typed in one of the three number boxes.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            IsKeyPress = true;
        }
        private void txt_MouseEnter(object sender, EventArgs e)
        {
        }


        private void txt_MouseLeave(object sender, EventArgs e)
        {
        }
        private void txt_GotFocus(object sender, EventArgs e)
        {
        }
        protected override void OnGotFocus(EventArgs e)
        {
            // Any tooltip held in tp is hidden before the base focus handling runs.
            if (tp != null)
            {
                tp.Hide(this);
            }
            base.OnGotFocus(e);
        }

        private void txt_LostFocus(object sender, EventArgs e)
        {
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        private bool IsKeyPress
        {
            get { return _isKeyPress; }
            set { _isKeyPress = value; }
        }
        private bool _isKeyPress;
        #endregion
        #endregion

        private ToolTip tp;
        /// <summary>
        /// Pressing Q or q while this control itself has focus toggles bypass: 1 becomes 0 and any
        /// other value becomes 1. Unlike a button click, this ignores the type and raises no
        /// ByPassButtonClick.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == 'Q'||e.KeyChar=='q')
            {
                ByPassValue = (byte)(_byPassValue == 1 ? 0 : 1);
            
            }
            base.OnKeyPress(e);
        }

        private bool _focus;
        private bool _lostfocus;
        private void c_Click(object sender, EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;
        private MyUpDownText txt_Freq;
        private MyComboBox cob_Type;
        private MyUpDownText txt_Q;
        private MyUpDownText txt_Gain;
        private MyBaseButton btn_Bypass;
        private MyComboBox cob_SlvQ;

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the child controls are disposed by
            // the base class through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the six children with their starting sizes and positions and adds them to
        /// Controls; the control starts at 475 by 55 with children 27 pixels high, cob_Type with no
        /// items, and cob_SlvQ holding three entries while disabled and hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyEqControl));
            this.txt_Freq = new AppControl.MyUpDownText();
            this.cob_Type = new AppControl.MyComboBox();
            this.txt_Q = new AppControl.MyUpDownText();
            this.txt_Gain = new AppControl.MyUpDownText();
            this.btn_Bypass = new AppControl.MyBaseButton();
            this.cob_SlvQ = new AppControl.MyComboBox();
            this.SuspendLayout();
            // 
            // txt_Freq
            // 
            this.txt_Freq.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_Freq.Location = new System.Drawing.Point(0, 0);
            this.txt_Freq.MaximumSize = new System.Drawing.Size(0, 27);
            this.txt_Freq.MinimumSize = new System.Drawing.Size(56, 27);
            this.txt_Freq.Name = "txt_Freq";
            this.txt_Freq.ShowUpDown = true;
            this.txt_Freq.Size = new System.Drawing.Size(56, 27);
            this.txt_Freq.UpDownWidth = (float)(0.3F);
            this.txt_Freq.Value = 0F;
            // 
            // cob_Type
            // 
            this.cob_Type.ControlHight = 1000;
            this.cob_Type.Items = null;
            this.cob_Type.LeftEdge = 4;
            this.cob_Type.Location = new System.Drawing.Point(76, 0);
            this.cob_Type.Name = "cob_Type";
            this.cob_Type.RightEdge = 40;
            this.cob_Type.Size = new System.Drawing.Size(93, 27);
            this.cob_Type.TabIndex = 4;
            this.cob_Type.TextAlian = null;
            this.cob_Type.TextValue = resources.GetString("cob_Type.TextValue");
            this.cob_Type.Value = 0;
            // 
            // txt_Q
            // 
            this.txt_Q.Location = new System.Drawing.Point(187, 0);
            this.txt_Q.MaximumSize = new System.Drawing.Size(0, 27);
            this.txt_Q.MinimumSize = new System.Drawing.Size(56, 27);
            this.txt_Q.Name = "txt_Q";
            this.txt_Q.ShowUpDown = true;
            this.txt_Q.Size = new System.Drawing.Size(56, 27);
            this.txt_Q.UpDownWidth = (float)(0.3F);
            this.txt_Q.Value = 0F;
            // 
            // txt_Gain
            // 
            this.txt_Gain.Location = new System.Drawing.Point(298, 0);
            this.txt_Gain.MaximumSize = new System.Drawing.Size(0, 27);
            this.txt_Gain.MinimumSize = new System.Drawing.Size(56, 27);
            this.txt_Gain.Name = "txt_Gain";
            this.txt_Gain.ShowUpDown = true;
            this.txt_Gain.Size = new System.Drawing.Size(56, 27);
            this.txt_Gain.UpDownWidth = (float)(0.3F);
            this.txt_Gain.Value = 0F;
            // 
            // btn_Bypass
            // 
            this.btn_Bypass.GradientColor = System.Drawing.SystemColors.Control;
            this.btn_Bypass.Image = ((System.Drawing.Image)(resources.GetObject("btn_Bypass.Image")));
            this.btn_Bypass.Location = new System.Drawing.Point(409, 0);
            this.btn_Bypass.Name = "btn_Bypass";
            this.btn_Bypass.Size = new System.Drawing.Size(50, 27);
            this.btn_Bypass.TabIndex = 5;
            this.btn_Bypass.Text = "myBaseButton1";
            this.btn_Bypass.UseVisualStyleBackColor = true;
            // 
            // cob_SlvQ
            // 
            this.cob_SlvQ.ControlHight = 1000;
            this.cob_SlvQ.Enabled = false;
            this.cob_SlvQ.Items = new string[] {
        "0.7072",
        "0.5",
        "0.3333"};
            this.cob_SlvQ.LeftEdge = 4;
            this.cob_SlvQ.Location = new System.Drawing.Point(110, 123);
            this.cob_SlvQ.Name = "cob_SlvQ";
            this.cob_SlvQ.RightEdge = 40;
            this.cob_SlvQ.Size = new System.Drawing.Size(150, 27);
            this.cob_SlvQ.TabIndex = 6;
            this.cob_SlvQ.TextAlian = null;
            this.cob_SlvQ.TextValue = null;
            this.cob_SlvQ.Value = 0;
            this.cob_SlvQ.Visible = false;
            // 
            // MyEqControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(250)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.cob_SlvQ);
            this.Controls.Add(this.txt_Freq);
            this.Controls.Add(this.cob_Type);
            this.Controls.Add(this.txt_Q);
            this.Controls.Add(this.txt_Gain);
            this.Controls.Add(this.btn_Bypass);
            this.Name = "MyEqControl";
            this.Size = new System.Drawing.Size(475, 55);
            this.ResumeLayout(false);

        }
    }
}
