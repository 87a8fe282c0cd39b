/*
 * Edits a delay held internally in milliseconds while showing it in a user-chosen unit (ms, cm or
 * ft) in txt_value. Values entering through Value are clamped to MinValue..MaxValue, snapped by
 * GetValidValue and rounded to Places decimals, then converted with MsToOther for display. Edits
 * in the box come back through txt_value_ValueChanged, which converts with OtherToMs and re-enters
 * the same setter. The icon menu is rebuilt with one entry per unit from the current millisecond
 * value, and picking one rescales the box's range, step and value. A Bypass toggle recolours its
 * button, and IText lets the button caption be read and replaced as name|text pairs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AppControl;
using AppHelper;

namespace AppClient
{
    public partial class OutDelayControl : UserControl, IText
    {
        #region 附加属性

        private string _outputIndex;

        private string _outputText = "Output 1";
        [DefaultValue("")]
        [Description("标签固定文本")]
        [Category("附加属性")]
        public string OutputText
        {
            get { return _outputText; }
            set { _outputText = value; lbl_text.Text = _outputText; }
        }

        private string _unit = "ms";
        [DefaultValue("ms")]
        [Description("单位")]
        [Category("附加属性")]
        public string Unit
        {
            get { return _unit; }
            // Only the box's display unit changes here; the stored millisecond value, range and
            // step are not reconverted, which item_Click does after calling this.
            set { _unit = value; txt_value.Unit = _unit; }
        }

        /// <summary>
        /// Held in milliseconds whatever unit txt_value shows; only the Value setter assigns it.
        /// </summary>
        private float _value = 0.0f;
        [DefaultValue(0)]
        [Description("当前值")]
        [Category("附加属性")]
        public float Value
        {
            get { return _value; }
            set
            {
                float val = _value, temp = _value;
                // Clamping uses the millisecond bounds, e.g. with the default 0..20 a request of
                // 25 becomes 20 and -1 becomes 0.
                if (value < _minValue)
                {
                    val = _minValue;
                }
                else if (value > _maxvalue)
                {
                    val = _maxvalue;
                }
                else
                {
                    val = value;
                }
                // The snapping direction follows the change: a clamped value below the current one
                // snaps with "-", otherwise, including an equal value, with "+".
                if (val < _value)
                {
                    temp = GetValidValue(val, "-");
                }
                else
                {
                    temp = GetValidValue(val, "+");
                }

                // Builds a fixed-decimal format from Places, e.g. Places 2 gives "0.00", so 1.2345
                // is stored as 1.23; the string round trip does the rounding.
                string str = "0.".PadRight(txt_value.Places + 2, '0');
                _value = float.Parse(temp.ToString(str));
                // The box receives the value in its own unit, e.g. 1 ms shows as 34 when the unit
                // is cm.
                float v = MsToOther(_value, txt_value.Unit);
                txt_value.Value = v;
            }
        }

        private int _places = 2;
        [DefaultValue(2)]
        [Description("小数位")]
        [Category("附加属性")]
        public int Places
        {
            get { return _places; }
            set { _places = value; txt_value.Places = _places; }
        }

        [Description("表示该控件的输出身份标识")]
        [Category("附加属性")]
        public string OutputIndex
        {
            get { return _outputIndex; }
            set { _outputIndex = value; }
        }

        [DefaultValue(false)]
        [Description("只读")]
        [Category("附加属性")]
        public bool ReadOnly
        {
            get { return txt_value.ReadOnly; }
            set { txt_value.ReadOnly = value; }
        }

        private float _maxvalue = 20.0f;
        [DefaultValue(0)]
        [Description("最大值")]
        [Category("附加属性")]
        public float MaxValue
        {
            get { return _maxvalue; }
            set
            {
                _maxvalue = value;

                // The bound is kept in milliseconds and the box gets the figure for its current
                // unit, e.g. 20 ms becomes 680 when the unit is cm.
                txt_value.MaxValue = MsToOther(_maxvalue, txt_value.Unit);
            }
        }

        private float _minValue = 0.0f;
        [Description("最小值")]
        [Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                txt_value.MinValue = MsToOther(_minValue, txt_value.Unit);
            }
        }

        /// <summary>
        /// Besides setting the box's increment in its current unit, StepValue drives the snapping
        /// in GetValidValue.
        /// </summary>
        private float _stepvalue = 0.01f;
        [Description("步进值")]
        [Category("附加属性")]
        public float StepValue
        {
            get { return _stepvalue; }
            set { _stepvalue = value; txt_value.Increment = MsToOther(_stepvalue, txt_value.Unit); }
        }

        private bool _isByPass = false;
        [DefaultValue(false)]
        [Description("指示当前是否ByPass模式")]
        [Category("附加属性")]
        public bool IsByPass
        {
            get { return _isByPass; }
            set
            {
                // Red marks bypass on; turning it off returns the button to the shared app colour.
                if (value)
                {
                    btn_Bypass.BaseColor = Color.Red;
                }
                else
                {
                    btn_Bypass.BaseColor = ControlMess.AppColor;
                }
                _isByPass = value;
            }
        }

        /// <summary>
        /// Each entry becomes one item in the unit menu; only "ms", "cm" and "ft" are converted by
        /// MsToOther and OtherToMs, any other name passes values through unchanged.
        /// </summary>
        private string[] _unitList = new string[] { "ms", "cm","ft" };
        [DefaultValue(false)]
        [Description("单位列表")]
        [Category("附加属性")]
        public string[] UnitList
        {
            get { return _unitList; }
            set { _unitList = value; }
        }

        /// <summary>
        /// GetValidValue multiplies and then divides by this, so apart from float error it cancels
        /// out of the result.
        /// </summary>
        private float _fs = 48.0f;
        [Description("延时采样频率")]
        [Category("附加属性")]
        public float Fs
        {
            get { return _fs; }
            set { _fs = value; }
        }

        /// <summary>
        /// ByPass按钮事件
        /// </summary>
        [Description("ByPass按钮事件")]
        [Category("附加属性")]
        public event EventHandler ByPassButtonClick = null;

        /// <summary>
        /// Value改变事件
        /// </summary>
        [Description("Value改变事件")]
        [Category("附加属性")]
        public event EventHandler ValueChanged = null;

        /// <summary>
        /// 选择项改变时触发
        /// </summary>
        [Description("选择项改变时触发")]
        [Category("附加属性")]
        public event EventHandler SelectChanged = null;

        #endregion

        public OutDelayControl()
        {
            InitializeComponent();
            txt_value.ValueChanged += new EventHandler(txt_value_ValueChanged);
            txt_value.GotFocus += new EventHandler(txt_value_GotFocus);
            txt_value.LostFocus += new EventHandler(txt_value_LostFocus);

            btn_Bypass.Click += new EventHandler(btn_ByPass_Click);

            // Every child except the Bypass button forwards its Click to this control's OnClick,
            // so a click on the label, line or box raises the control's Click; the Bypass button
            // raises it from btn_ByPass_Click instead.
            foreach (Control item in this.Controls)
            {
                if (item.Name == "btn_Bypass")
                {
                    continue;
                }
                else
                {
                    item.Click+=new EventHandler(c_Click);
                }
            }
            // Replaces the designer's fixed label and menu colours with the app colours.
            SetColor();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Height follows the box and width is kept at least label plus box plus 10 pixels.
            this.Height = txt_value.Height + 2;
            if (this.Width < lbl_text.Width + txt_value.Width + 10)
                this.Width = lbl_text.Width + txt_value.Width + 10;
            int width = this.Width;
            // Space is a third of the width left after the box, button and label; e.g. width 332
            // with widths 115, 60 and 84 gives 24, placing the box at 25, the button at 164 and
            // the label at 248, so the label ends flush at the right edge.
            int space = (width - txt_value.Width - lbl_text.Width - btn_Bypass.Width) / 3;
            // The line runs from the left edge up to the label, centred vertically behind the box
            // and button.
            p_Line.Width = width - lbl_text.Width;
            p_Line.Location = new Point(0, (this.Height - p_Line.Height) / 2);
            txt_value.Location = new Point(width - txt_value.Width - lbl_text.Width - btn_Bypass.Width - space * 2, (this.Height - txt_value.Height) / 2);
            btn_Bypass.Location = new Point(txt_value.Right + space, (this.Height - btn_Bypass.Height) / 2);
            lbl_text.Location = new Point(btn_Bypass.Right + space, (this.Height - lbl_text.Height) / 2);
        }

        #region 私有方法

        /// <summary>
        /// Raises the control's Click first, then flips IsByPass, recolouring the button, before
        /// ByPassButtonClick fires, so subscribers read the new state.
        /// </summary>
        private void btn_ByPass_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
            if (IsByPass)
            {
                IsByPass = false;
            }
            else
            {
                IsByPass = true;
            }
            if (ByPassButtonClick != null)
            {
                ByPassButtonClick(this, e);
            }
        }

        /// <summary>
        /// Focus changes are passed on to the control only while the box is editable.
        /// </summary>
        private void txt_value_GotFocus(object sender, EventArgs e)
        {
            if (ReadOnly) return;
            this.OnGotFocus(e);
        }

        private void txt_value_LostFocus(object sender, EventArgs e)
        {
            if (ReadOnly) return;
            this.OnLostFocus(e);
        }

        /// <summary>
        /// Box values arrive in the box's unit and are converted back to milliseconds, then go
        /// through the full Value setter so clamping, snapping and rounding apply before
        /// ValueChanged is raised.
        /// </summary>
        private void txt_value_ValueChanged(object sender, EventArgs e)
        {
            float val;
            val = OtherToMs(txt_value.Value, txt_value.Unit);
            Value = val;
            if (ValueChanged != null) ValueChanged(this, e);
        }

        private void c_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        #endregion

        /// <summary>
        /// Rebuilds the menu on every click: one 22-pixel item per unit, each showing the current
        /// millisecond value converted and formatted to Places, with the unit as Name and the
        /// formatted number as Tag for item_Click. E.g. 1 ms with Places 2 yields "1.00ms",
        /// "34.00cm" and "1.12ft".
        /// </summary>
        private void txt_value_IconClick(object sender, EventArgs e)
        {
            Cmenu.Items.Clear();
            // Starts at 5 pixels and grows by 22 per item so the menu fits its entries.
            Cmenu.Height = 5;
            Cmenu.Width = txt_value.Width - 2;
            string s = "0.".PadRight(txt_value.Places + 2, '0');
            foreach (string item in _unitList)
            {
                var v = new ToolStripMenuItem()
                {
                    AutoSize = false,
                    Size = new Size(Cmenu.Width - 1, 22),
                };
                float temp = MsToOther(_value, item);
                v.Text = temp.ToString(s) + item;
                v.Name = item;
                v.Tag = temp.ToString(s);
                Cmenu.Height += 22;
                v.TextAlign = ContentAlignment.MiddleCenter;
                v.Click += new EventHandler(item_Click);
                // Marks the unit the box is showing now.
                if (item == txt_value.Unit)
                {
                    v.Checked = true;
                }
                Cmenu.Items.Add(v);
            }
            Cmenu.Show(txt_value, 1, txt_value.Height);
        }

        /// <summary>
        /// Converts a figure in the given unit back to milliseconds: cm divides by 34, so 34 cm
        /// gives 1 ms, and ft multiplies by 304.8/340, about 0.8965, so 10 ft gives about 8.965 ms;
        /// ms or an unknown unit returns the input.
        /// </summary>
        private float OtherToMs(float currentV, string unit)
        {
            float coe = 1.0f;
            const float c = 340.0f;
            float d = 304.8f;
            float v = currentV;
            switch (unit)
            {
                case "ms": coe = 1.0f; break;
                case "cm":
                    coe = 1.0f / c;
                    v = currentV * 10 * coe;
                    break;
                case "ft":
                    coe = d / 340.0f;
                    v = currentV * coe;
                    break;
            }
            return v;
        }

        /// <summary>
        /// Inverse of OtherToMs: cm multiplies by 34 and ft divides by about 0.8965, so 1 ms
        /// becomes 34 cm or about 1.1155 ft.
        /// </summary>
        private float MsToOther(float currentV, string unit)
        {
            float coe = 1.0f;
            const float c = 340.0f;
            float d = 304.8f;
            float v = currentV;
            switch (unit)
            {
                case "ms": coe = 1.0f; break;
                case "cm":
                    coe = 1.0f / c;
                    v = currentV / coe / 10;
                    break;
                case "ft":
                    coe = d / 340.0f;
                    v = currentV / coe;
                    break;
            }
            return v;
        }

        /// <summary>
        /// Rounds oldVal to two decimals, independent of Places, and while that result equals the
        /// value one StepValue below or above oldVal, shifts oldVal one step in the direction given
        /// by symbol and tries again. E.g. with step 0.01, 1.234 rounds to 1.23, which matches
        /// neither 1.22 nor 1.24, so 1.23 is returned at once. If stepping down takes oldVal below
        /// 0, the last rounded figure is returned.
        /// </summary>
        private float GetValidValue(float oldVal, string symbol)
        {
            float var = 0;
            float temp = 0;
            while (true)
            {
                var = oldVal * _fs;
                temp = Convert.ToSingle(Math.Round(var * 100 / _fs) / 100);
                float a1 = Convert.ToSingle(Math.Round(oldVal - StepValue, 2));
                float a3 = Convert.ToSingle(Math.Round(oldVal + StepValue, 2));
                // If the step survives the rounding and the rounded value lands on a neighbouring
                // step, oldVal moves one more step in the given direction and is rounded again.
                if (Math.Round(StepValue, 2) > 0 && (temp == a1 || temp == a3))
                {
                    if (symbol == "+")
                    {
                        oldVal = oldVal + StepValue;
                    }
                    else
                    {
                        oldVal = oldVal - StepValue;
                        if (oldVal < 0)
                        {
                            return temp;
                        }
                    }
                    continue;
                }
                break;
            }
            return temp;
        }

        private void item_Click(object sender, EventArgs e)
        {
            // Only a real unit change raises SelectChanged at the end.
            var item = sender as ToolStripMenuItem;
            var b = false;
            if (Unit != item.Name) b = true;
            // The unit is set first because txt_value_ValueChanged converts with txt_value.Unit;
            // the value then comes from Tag, the figure already converted and rounded for this
            // unit when the menu was built, so the millisecond value stays put apart from
            // rounding.
            Unit = item.Name;
            txt_value.Increment = MsToOther(_stepvalue, item.Name);
            txt_value.MaxValue = MsToOther(_maxvalue, item.Name);
            txt_value.MinValue = MsToOther(_minValue, item.Name);
            txt_value.Value = float.Parse(item.Tag.ToString());
            // 触发单位改变事件
            if (b && SelectChanged != null)
            {
                SelectChanged(this, e);
            }
        }
        #region IText接口函数
        /// <summary>
        /// Exposes only the Bypass button's caption, e.g. "btn_Bypass|Bypass" with the designer
        /// text.
        /// </summary>
        public string GetLableText()
        {
            string s = "";
            s += btn_Bypass.Name + "|" + btn_Bypass.Text;

            return s;
        }

        /// <summary>
        /// Accepts "name|text" pairs separated by ';' and searches child controls by name; pairs
        /// without '|' or naming no control are skipped, parts after a second '|' are ignored, and
        /// any exception is dropped, leaving earlier pairs applied.
        /// </summary>
        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                string[] ss = NameAndTexts.Split(';');
                foreach (var s in ss)
                {
                    string[] s1 = s.Split('|');
                    if (s1.Length < 2) { continue; }
                    Control[] cs = this.Controls.Find(s1[0], true);
                    if (cs.Length == 0) { continue; }
                    Control c = cs[0];
                    if (c == null) { continue; }
                    c.Text = s1[1];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the colours from ControlMess on each call, so calling it again after the app
        /// colour changes restyles the label and menu; the splitter and border reuse the derived
        /// hover colour.
        /// </summary>
        public void SetColor()
        {
            var color = ControlMess.AppColor;
            lbl_text.BackColor = color;
            lbl_text.ForeColor = ControlMess.TextColor;
            Cmenu.ItemHover = RenderHelper.GetColor(color, 0, -35, -24, -9);
            Cmenu.ItemPressed = color;
            Cmenu.TitleColor = color;
            Cmenu.ItemSplitter = Cmenu.ItemHover;
            Cmenu.ItemBorder = Cmenu.ItemHover;
        }

        #endregion
    }
}
