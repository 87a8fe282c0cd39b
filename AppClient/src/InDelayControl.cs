/*
 * Lets the user view and edit an input delay that is kept in milliseconds but shown in ms, cm or
 * ft. An edit in the embedded up-down box is converted to ms, clamped to MinValue..MaxValue,
 * snapped by GetValidValue and rounded to Places decimals. The result is written back to the box
 * in the shown unit, and then ValueChanged is raised. The unit menu opened from the box's icon
 * lists the current value in every entry of UnitList; picking an entry rescales the step, the
 * limits and the value into that unit. A Bypass button toggles IsByPass and its colour, and clicks
 * on the other children are raised as this control's Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 输入延时设置控件
    /// </summary>
    public partial class InDelayControl : UserControl, IText
    {
        /// <summary>
        /// The setter copies the text to lbl_text at once; the getter returns this field, not the
        /// label's text.
        /// </summary>
        private string _inputText = "Input A";
        [DefaultValue(""), Description("标签固定文本"), Category("附加属性")]
        public string InputText
        {
            get { return _inputText; }
            set { _inputText = value; lbl_text.Text = _inputText; }
        }

        /// <summary>
        /// Stored for callers; no member of this class reads it.
        /// </summary>
        private string _inputIndex;
        [Description("表示该控件的输入身份标识"), Category("附加属性")]
        public string InputIndex
        {
            get { return _inputIndex; }
            set { _inputIndex = value; }
        }

        /// <summary>
        /// Setting Unit only passes the unit string to txt_value. The step and limits already
        /// pushed there keep their old scaling, which item_Click rescales after calling this
        /// setter.
        /// </summary>
        private string _unit = "ms";
        [DefaultValue("ms"), Description("单位"), Category("附加属性")]
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; txt_value.Unit = _unit; }
        }

        /// <summary>
        /// Held in ms whatever unit is shown. The setter stores the clamped, snapped and rounded
        /// result, not the raw input.
        /// </summary>
        private float _value = 0;
        [DefaultValue(0), Description("当前值"), Category("附加属性")]
        public float Value
        {
            get { return _value; }
            set
            {
                //限定在最小值与最大值之间
                float newValue = _value;
                // With min 0 and max 20, 25 becomes 20 and -1 becomes 0; values in range pass
                // through unchanged.
                if (value < _minValue)
                {
                    newValue = _minValue;
                }
                else if (value > _maxvalue)
                {
                    newValue = _maxvalue;
                }
                else
                {
                    newValue = value;
                }

                //根据延时默认采样（48k）转换成真实数值 
                float curValue = _value;
                // The snap direction follows the change: a value below the stored one walks down,
                // and anything else, including an equal value, walks up. For example, stored 1.00
                // and new 1.234 take the "+" path, and GetValidValue returns 1.23.
                if (newValue < _value)
                {
                    curValue = GetValidValue(newValue, "-");
                }
                else
                {
                    curValue = GetValidValue(newValue, "+");
                }
                // With Places 2 the pattern is "0.00", so 1.23 formats as "1.23" and is parsed
                // back; Places 3 gives "0.000".
                string pString = "0.".PadRight(txt_value.Places + 2, '0');
                _value = float.Parse(curValue.ToString(pString), CSysMess.dbCultureInfo);
                // txt_value works in the shown unit, so the ms value is converted before display;
                // with unit cm, 1.23 ms shows as 41.82.
                float otherValue = MsToOther(_value, txt_value.Unit);
                txt_value.Value = otherValue;
            }
        }

        private int _places = 2;
        [DefaultValue(2), Description("小数位"), Category("附加属性")]
        public int Places
        {
            get { return _places; }
            // Also sets the decimal count that the Value setter and the unit menu use, since both
            // build their format from txt_value.Places.
            set { _places = value; txt_value.Places = _places; }
        }

        /// <summary>
        /// Starts true, matching the designer, which hides the Bypass button and the value box;
        /// setting it false shows both.
        /// </summary>
        private bool _readOnly = true;
        [DefaultValue(false), Description("只读"), Category("附加属性")]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                btn_Bypass.Visible = !_readOnly;
                txt_value.Visible = !_readOnly;
            }
        }

        private float _maxvalue = 20;
        [DefaultValue(0), Description("最大值"), Category("附加属性")]
        public float MaxValue
        {
            get { return _maxvalue; }
            set
            {
                _maxvalue = value;
                // Limits are kept in ms here and pushed to txt_value in the current unit; 20 ms
                // becomes 680 when the unit is cm.
                txt_value.MaxValue = MsToOther(_maxvalue, txt_value.Unit);
            }
        }

        private float _minValue = 0.0F;
        [Description("最小值"), Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                // Converted the same way as MaxValue, so with unit cm the box gets the minimum
                // multiplied by 34.
                txt_value.MinValue = MsToOther(_minValue, txt_value.Unit);
            }
        }

        private float _stepvalue = 0.01F;
        [DefaultValue(10), Description("步进值"), Category("附加属性")]
        public float StepValue
        {
            get { return _stepvalue; }
            // With unit cm, a 0.01 ms step becomes 0.34 in the box.
            set { _stepvalue = value; txt_value.Increment = MsToOther(_stepvalue, txt_value.Unit); }
        }

        private bool _isByPass = false;
        [DefaultValue(false), Description("指示当前是否ByPass模式"), Category("附加属性")]
        public bool IsByPass
        {
            get { return _isByPass; }
            set
            {
                // Only the button colour and the flag change; the value and its limits are
                // untouched.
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
        /// Each name serves as both a menu item Name and a unit key for MsToOther and OtherToMs;
        /// names other than ms, cm and ft convert one to one.
        /// </summary>
        private string[] _unitList = new string[] { "ms", "cm", "ft" };
        [DefaultValue(false), Description("单位列表"), Category("附加属性")]
        public string[] UnitList
        {
            get { return _unitList; }
            set { _unitList = value; }
        }

        /// <summary>
        /// Read only by GetValidValue.
        /// </summary>
        private float _fs = 48;
        [Description("延时采样频率"), Category("附加属性")]
        public float Fs
        {
            get { return _fs; }
            set { _fs = value; }
        }

        public InDelayControl()
        {
            InitializeComponent();
            // The box reports values in the shown unit; txt_value_ValueChanged turns them back
            // into ms.
            txt_value.ValueChanged += new EventHandler(txt_value_ValueChanged);
            txt_value.GotFocus += new EventHandler(txt_value_GotFocus);
            txt_value.LostFocus += new EventHandler(txt_value_LostFocus);
            btn_Bypass.Click += new EventHandler(btn_ByPass_Click);

            // Routes every other child's Click to c_Click, so a click anywhere raises this
            // control's Click. btn_Bypass is skipped because btn_ByPass_Click already calls
            // OnClick, and wiring it here would raise Click twice. Cmenu is not in Controls and
            // gets no handler.
            foreach (Control c in this.Controls)
            {
                if (c.Name == "btn_Bypass")
                {
                    continue;
                }
                c.Click+=new EventHandler(c_Click);
            }
            // Replaces the designer's label colours with the ControlMess colours.
            SetColor();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Height is tied to the value box, and the width never drops below label plus box plus
            // 10. Setting either here raises a nested size change, which finds them already set.
            this.Height = txt_value.Height + 2;
            if (this.Width < lbl_text.Width + txt_value.Width + 10)
            {
                this.Width = lbl_text.Width + txt_value.Width + 10;
            }
            int width = this.Width;
            // The spare width is split into three equal gaps. With width 311, label 84, button 60
            // and box 115, space is 17, so the button sits at x 101 and the box at x 178.
            int space = (width - lbl_text.Width - btn_Bypass.Width - txt_value.Width) / 3;
            lbl_text.Location = new Point(0, (this.Height - lbl_text.Height) / 2);
            // p_Line runs from the label's right edge to the control's right edge. It was added to
            // Controls last, so it lies behind the button and the box.
            p_Line.Width = width - lbl_text.Width;
            p_Line.Location = new Point(lbl_text.Width, (this.Height - p_Line.Height) / 2);
            btn_Bypass.Location = new Point(lbl_text.Right + space, (this.Height - btn_Bypass.Height) / 2);
            txt_value.Location = new Point(btn_Bypass.Right + space, (this.Height - txt_value.Height) / 2);
        }

        [Description("ByPass按钮事件"), Category("附加属性")]
        public event EventHandler ByPassButtonClick = null;
        /// <summary>
        /// ByPass按钮事件
        /// </summary>
        private void btn_ByPass_Click(object sender, EventArgs e)
        {
            // Click is raised before the toggle, so Click handlers see the old IsByPass and
            // ByPassButtonClick handlers see the new one.
            OnClick(e);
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

        [Description("Value改变事件"), Category("附加属性")]
        public event EventHandler ValueChanged = null;

        private void txt_value_GotFocus(object sender, EventArgs e)
        {
            // Focus changes of the box are passed on as this control's focus events only while it
            // is editable.
            if (ReadOnly)
            {
                return;
            }
            OnGotFocus(e);
        }

        private void txt_value_LostFocus(object sender, EventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }
            OnLostFocus(e);
        }

        /// <summary>
        /// 值变化事件
        /// </summary>
        private void txt_value_ValueChanged(object sender, EventArgs e)
        {
            // Example: 34 cm becomes 1 ms. That value then goes through the Value setter's clamp,
            // snap and rounding, and the setter writes the result back to the box before
            // ValueChanged is raised.
            float newMs = OtherToMs(txt_value.Value, txt_value.Unit);
            this.Value = newMs;

            if (ValueChanged != null) ValueChanged(this, e);
        }

        /// <summary>
        /// 将子控件的单击转为本控件的单击
        /// </summary>
        private void c_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// 显示右键菜单
        /// </summary>
        private void txt_value_IconClick(object sender, EventArgs e)
        {
            // The menu is rebuilt on every open so that its entries show the current value. Its
            // height starts at 5 and grows by 22 per entry, giving 71 for the three default units.
            Cmenu.Items.Clear();
            Cmenu.Height = 5;
            Cmenu.Width = txt_value.Width - 2;
            string pString = "0.".PadRight(txt_value.Places + 2, '0');
            foreach (string name in _unitList)
            {
                //Item
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu.Width - 1, 22);
                // Each entry shows the value converted to its unit, so 1 ms gives 1.00ms, 34.00cm
                // and 1.12ft. Tag keeps only the number, for item_Click to parse.
                float itemV = MsToOther(_value, name);
                item.Text = itemV.ToString(pString) + name;
                item.Name = name;
                item.Tag = itemV.ToString(pString);
                Cmenu.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(item_Click);
                // Marks the unit currently shown in the box.
                if (name == txt_value.Unit)
                {
                    item.Checked = true;
                }
                Cmenu.Items.Add(item);
            }

            // Opens just below the box, one pixel in from its left edge.
            Cmenu.Show(txt_value, 1, txt_value.Height);
        }

        /// <summary>
        /// 输入单位转换ms
        /// </summary>
        /// <param name="currentV"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private float OtherToMs(float currentV, string unit)
        {
            // The inverse of MsToOther. For cm it divides by 34 (10/340), so 34 cm is 1 ms. For ft
            // it multiplies by 304.8/340, about 0.8965. ms and any other unit pass through
            // unchanged.
            float factor = 1;
            float rValue = currentV;
            float _ft = 304.8F;
            switch (unit)
            {
                case "ms":
                    factor = 1;
                    break;
                case "cm":
                    factor = 1 / 340F;
                    rValue = currentV * 10 * factor;
                    break;
                case "ft":
                    factor = _ft / 340;
                    rValue = currentV * factor;
                    break;
                default:
                    break;
            }
            return rValue;
        }

        /// <summary>
        /// ms转换成输出单位
        /// </summary>
        /// <param name="currentV"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private float MsToOther(float currentV, string unit)
        {
            // For cm it multiplies by 34 (1 divided by 1/340, then by 10), so 1 ms is 34 cm. For
            // ft it divides by 304.8/340, so 1 ms is about 1.12 ft. ms and unknown units return
            // the input.
            float factor = 1;
            float rValue = currentV;
            float _ft = 304.8F;
            switch (unit)
            {
                case "ms":
                    factor = 1;
                    break;
                case "cm":
                    factor = 1 / 340F;
                    rValue = currentV / factor / 10;
                    break;
                case "ft":
                    factor = _ft / 340;
                    rValue = currentV / factor;
                    break;
                default:
                    break;
            }
            return rValue;
        }

        /// <summary>
        /// 获取一个有效的ms
        /// </summary>
        /// <param name="oldVal"></param>
        /// <param name="symbol"></param>
        private float GetValidValue(float oldVal, string symbol)
        {
            // Walks oldVal by StepValue in the direction of symbol until its two-decimal rounding
            // differs from both rounded neighbours one step away, and returns that rounding. With
            // step 0.01, 1.234 returns 1.23 at once, because the neighbours round to 1.22 and
            // 1.24. On the "-" path it also stops once oldVal drops below zero and returns the
            // last rounding. A step that rounds to 0.00 returns the first rounding.
            float samples = 0;
            float curVal = 0;
            while (true)
            {
                // Fs scales the value up and back down, so for any nonzero Fs, curVal is the
                // two-decimal rounding of oldVal up to float error. With Fs 48, 1.234 gives 59.232
                // samples and then 1.23.
                samples = oldVal * _fs;
                //四舍五入，保留两位小数
                curVal = Convert.ToSingle(Math.Round(samples * 100 / _fs) / 100d);
                //比当前值小一个步进的值
                float downVal = Convert.ToSingle(Math.Round(oldVal - StepValue, 2));
                //比当前值大一个步进的值
                float upVal = Convert.ToSingle(Math.Round((oldVal + StepValue), 2));
                if (Math.Round(StepValue, 2) <= 0 || (curVal != downVal && curVal != upVal))
                {
                    break;
                }
                if (symbol == "+")
                {
                    oldVal += StepValue;
                }
                else
                {
                    oldVal -= StepValue;

                    if (oldVal < 0)
                    {
                        return curVal;
                    }
                }
            }
            return curVal;
        }

        /// <summary>
        /// 菜单项被单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem selectItem = sender as ToolStripMenuItem;
            bool b = false;
            // b records whether the unit actually changes, so SelectChanged fires only then;
            // picking the already checked entry still reapplies the value.
            if (Unit != selectItem.Name) b = true;
            Unit = selectItem.Name;
            // The step and limits are converted from the ms fields into the new unit before the
            // value is set, so the box holds a consistent set when the value arrives.
            txt_value.Increment = MsToOther(_stepvalue, selectItem.Name);
            txt_value.MaxValue = MsToOther(_maxvalue, selectItem.Name);
            txt_value.MinValue = MsToOther(_minValue, selectItem.Name);
            // Tag holds the value already converted and rounded for the picked unit, so no
            // conversion is needed here.
            txt_value.Value = float.Parse(selectItem.Tag.ToString());

            if (b && SelectChanged != null)
            {
                SelectChanged(this, e);
            }
        }

        [Description("选择项改变时触发"), Category("附加属性")]
        public event EventHandler SelectChanged = null;


        public string GetLableText()
        {
            string ret = "";
            // With the default text this returns "btn_Bypass|Bypass", the same name|text form that
            // SetLableText reads.
            ret += btn_Bypass.Name + "|" + btn_Bypass.Text;
            return ret;
        }

        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                // Input is name|text pairs separated by ';'. Find searches the children
                // recursively by Name. Entries with fewer than two parts or an unknown name are
                // skipped, parts past the second are ignored, and any exception stops parsing
                // silently while keeping the entries already applied.
                string[] nt = NameAndTexts.Split(';');
                foreach (string str in nt)
                {
                    string[] item = str.Split('|');
                    if (item.Length < 2)
                    {
                        continue;
                    }
                    Control[] cArr = this.Controls.Find(item[0], true);
                    if (cArr.Length == 0)
                    {
                        continue;
                    }
                    Control c = cArr[0];
                    if (c == null)
                    {
                        continue;
                    }
                    c.Text = item[1];
                }
            }
            catch
            {
            }
        }

        public void SetColor()
        {
            Color c = ControlMess.AppColor;
            lbl_text.BackColor = c;
            lbl_text.ForeColor = ControlMess.TextColor;

            //右键菜单颜色修改
            Cmenu.ItemHover = RenderHelper.GetColor(c, 0, -35, -24, -9);
            Cmenu.ItemPressed = c;
            Cmenu.TitleColor = c;
            Cmenu.ItemSplitter = Cmenu.ItemHover;
            Cmenu.ItemBorder = Cmenu.ItemHover;
        }
    }
}
