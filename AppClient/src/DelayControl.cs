/*
 * Provides a WinForms control for entering a delay: a numeric box shows the value in a chosen
 * unit, and a button below it toggles a bypass state. Limits and step are stored in milliseconds
 * in private fields and converted into the display unit whenever they are pushed to the text box,
 * while Value itself is held in the display unit. Clicking the box's icon builds a unit menu with
 * the current value converted into each unit. Picking an item re-pushes the converted limits and
 * value and raises SelectChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    public partial class DelayControl : UserControl, IText
    {
        public DelayControl()
        {
            InitializeComponent();

            txt_value.ValueChanged += txt_value_ValueChanged;
            txt_value.GotFocus += txt_value_GotFocus;
            txt_value.LostFocus += txt_value_LostFocus;
            // The bypass button gets its own handler, which already calls OnClick itself.
            btn_Bypass.Click += new System.EventHandler(this.btn_ByPass_Click);
            //注意这里，绑定所有儿子控件的单击事件。
            foreach (Control c in Controls)
            {
                // The button is skipped so that a click on it raises the control's Click only
                // once, from btn_ByPass_Click; with the designer's children this leaves only
                // txt_value on c_Click.
                if (c.Name == "btn_Bypass")
                    continue;
                c.Click += new EventHandler(c_Click);
            }
            SetColor();
            // Until this line ByPassColor is Color.Empty; it must be set before IsByPass is first
            // turned on.
            ByPassColor = Color.Red;
        }

        #region ——属性——

        private string _unit = "ms";

        [DefaultValue("ms"), Description("单位"), Category("附加属性")]
        public string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value;
                txt_value.Unit = _unit;
            }
        }

        /// <summary>
        /// Held in the current display unit, not in milliseconds; MsValue does the conversion.
        /// </summary>
        private float _value;

        [DefaultValue(0), Description("当前值"), Category("附加属性")]
        public float Value
        {
            get { return _value; }
            set
            {
                float clamped;
                // The clamp uses the text box's limits, which are already in the display unit, not
                // the millisecond fields _minValue and _maxvalue.
                if (value < txt_value.MinValue)
                {
                    clamped = txt_value.MinValue;
                }
                else if (value > txt_value.MaxValue)
                {
                    clamped = txt_value.MaxValue;
                }
                else
                {
                    clamped = value;
                }
                float temp = 0;
                // The direction of the change relative to the stored value decides which way
                // GetValidValue steps when it has to move off a value.
                if (clamped < _value)
                {
                    temp = GetValidValue(clamped, "-");
                }
                else
                {
                    temp = GetValidValue(clamped, "+");
                }
                _value = temp;
                txt_value.Value = temp;
            }
        }

        public float MsValue
        {
            get
            {
                // Converts from the display unit, e.g. Value 34 with Unit "cm" gives 34 * 10 / 340
                // = 1 ms.
                return OtherToMs(Value, Unit);
            }
        }

        private int _places = 2;
        /// <summary>
        /// 小数位数
        /// </summary>
        [DefaultValue(2), Description("小数位"), Category("附加属性")]
        public int Places
        {
            get { return _places; }
            set
            {
                _places = value;
                txt_value.Places = _places;
            }
        }

        [Description("ByPass按钮事件"), Category("附加属性")]
        public event EventHandler ByPassButtonClick = null;
        [Description("Value改变事件"), Category("附加属性")]
        public event EventHandler ValueChanged = null;

        /// <summary>
        /// 表示该控件的输出身份标识
        /// </summary>
        private string _outputIndex;

        [Description("表示该控件的输出身份标识"), Category("附加属性")]
        public string OutputIndex
        {
            get { return _outputIndex; }
            set { _outputIndex = value; }
        }


        [DefaultValue(false), Description("只读"), Category("附加属性")]
        public bool ReadOnly
        {
            get { return txt_value.ReadOnly; }
            set { txt_value.ReadOnly = value; }
        }

        /// <summary>
        /// Stored in milliseconds; the setter pushes the converted value, e.g. 20 ms shown in "cm"
        /// becomes 20 * 340 / 10 = 680.
        /// </summary>
        private float _maxvalue = 20;

        /// <summary>
        /// 最大值
        /// </summary>
        [DefaultValue(0), Description("最大值"), Category("附加属性")]
        public float MaxValue { get { return _maxvalue; } set { _maxvalue = value; txt_value.MaxValue = MsToOther(_maxvalue, txt_value.Unit); } }

        private float _minValue = 0;

        [Description("最小值"), Category("附加属性")]
        public float MinValue { get { return _minValue; } set { _minValue = value; txt_value.MinValue = MsToOther(_minValue, txt_value.Unit); } }

        private float _stepvalue = 0.01f;

        [Description("步进值"), Category("附加属性")]
        public float StepValue { get { return _stepvalue; } set { _stepvalue = value; txt_value.Increment = MsToOther(_stepvalue, txt_value.Unit); } }

        private Color _btnColor = Color.FromArgb(192, 192, 192);
        [DefaultValue(typeof(Color)), Description("旁通按钮正常背景色"), Category("附加属性")]
        public Color ButtonColor
        {
            get { return _btnColor; }
            set
            {
                _btnColor = value;
                // While bypass is on the bypass colour stays visible; the new normal colour is
                // only stored for when bypass is turned off.
                if (_isByPass)
                {
                    btn_Bypass.BaseColor = ByPassColor;
                }
                else
                {
                    btn_Bypass.BaseColor = _btnColor;
                }
            }
        }

        private bool _isByPass = false;

        [DefaultValue(false), Description("指示当前是否ByPass模式"), Category("附加属性")]
        public bool IsByPass
        {
            get { return _isByPass; }
            set
            {
                // The colour is chosen from the incoming value before the field is updated, so the
                // field cannot be read here to decide it.
                if (value)
                    btn_Bypass.BaseColor = ByPassColor;
                else
                    btn_Bypass.BaseColor = _btnColor;
                _isByPass = value;
            }
        }

        /// <summary>
        /// Only "ms", "cm" and "ft" have conversions; any other name passes through OtherToMs and
        /// MsToOther unchanged.
        /// </summary>
        private string[] _unitList = new string[] { "ms", "cm", "ft" };

        [DefaultValue(false), Description("单位列表"), Category("附加属性")]
        public string[] UnitList
        {
            get { return _unitList; }
            set
            {
                _unitList = value;
            }
        }
        /// <summary>
        /// Used only by GetValidValue.
        /// </summary>
        private float _fs = 48f;
        /// <summary>
        /// 延时采样频率
        /// </summary>
        [Description("延时采样频率"), Category("附加属性")]
        public float Fs
        {
            get { return _fs; }
            set
            {
                _fs = value;
            }
        }

        [Description("选择项改变时触发")]
        [Category("附加属性")]
        public event EventHandler SelectChanged = null;

        #region add for BYPASS indicate

        [Description("旁通时显示的颜色")]
        [Category("附加属性")]
        public Color ByPassColor { get; set; }

        #endregion

        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Setting Width or Height here raises OnSizeChanged again; the width never drops below
            // the text box.
            if (Width < txt_value.Width)
                Width = txt_value.Width;
            int padding = 4;

            btn_Bypass.Top = txt_value.Bottom + padding;
            btn_Bypass.Left = txt_value.Left + 1;

            // With the designer sizes, the button sits at top 25 + 4 = 29 and left 4, and the
            // height becomes 25 + 22 + 4 = 51.
            Height = txt_value.Height + btn_Bypass.Height + padding;
        }

        private void btn_ByPass_Click(object sender, EventArgs e)
        {
            // The toggle happens before ByPassButtonClick is raised, so its handlers read the new
            // IsByPass state.
            OnClick(e);
            if (IsByPass)
                IsByPass = false;
            else
                IsByPass = true;
            if (ByPassButtonClick != null)
                ByPassButtonClick(this, e);
        }

        //该控件的GotFocus事件与MyUpDownText控件的GotFocus事件冲突，需要做屏蔽
        private void txt_value_GotFocus(object sender, EventArgs e)
        {
            // Focus changes are forwarded to the control's own GotFocus only while the box is
            // editable.
            if (ReadOnly)
                return;
            OnGotFocus(e);
        }

        //该控件的GotFocus事件与MyUpDownText控件的GotFocus事件冲突，需要做屏蔽
        private void txt_value_LostFocus(object sender, EventArgs e)
        {
            if (ReadOnly)
                return;
            OnLostFocus(e);
        }

        private void txt_value_ValueChanged(object sender, EventArgs e)
        {
            // Routes the box's value through the Value setter so that clamping and snapping apply
            // before ValueChanged is raised.
            Value = txt_value.Value;

            if (ValueChanged != null) ValueChanged(this, e);
        }

        /// <summary>
        /// 绑定所有儿子控件的单击事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        #region ——转换——

        private void txt_value_IconClick(object sender, EventArgs e)
        {
            // The menu is rebuilt on each click so that the entries show the value as it is now;
            // its height starts at 5 and grows 22 per unit, giving 71 for the three default units.
            Cmenu.Items.Clear();
            Cmenu.Height = 5;
            Cmenu.Width = txt_value.Width - 2;
            // The value is first converted to milliseconds and then into each listed unit, so all
            // entries show the same delay.
            float msValue = OtherToMs(txt_value.Value, txt_value.Unit);
            foreach (string item in _unitList)
            {
                ToolStripMenuItem subItem = new ToolStripMenuItem();
                subItem.AutoSize = false;//自动大小关闭非常重要。
                subItem.Size = new Size(Cmenu.Width - 1, 22);//这个22要根据字体大小调整。
                float itemValue = MsToOther(msValue, item);
                subItem.Text = itemValue.ToString("N" + txt_value.Places) + item;
                subItem.Name = item;
                // The Tag keeps the formatted number without the unit suffix, so item_Click can
                // parse it back into a float.
                subItem.Tag = itemValue.ToString("N" + txt_value.Places);
                Cmenu.Height += 22;
                subItem.TextAlign = ContentAlignment.MiddleCenter;
                subItem.Click += item_Click;
                if (item == txt_value.Unit)
                {
                    subItem.Checked = true;
                }
                Cmenu.Items.Add(subItem);
            }
            Cmenu.Show(txt_value, 1, txt_value.Height);
        }

        //把其他单位的值转成ms的值
        private float OtherToMs(float currentV, string unit)
        {
            float k = 1;
            float result = currentV;
            // Worked conversions: 34 cm gives 34 * 10 / 340 = 1 ms; 1 ft gives 304.8 / 340 ≈
            // 0.8965 ms. MsToOther is the exact inverse of each case.
            float c = 304.8f;
            switch (unit)
            {
                case "ms":
                    k = 1;
                    break;
                case "cm":
                    k = 1 / 340.0f;
                    result = currentV * 10 * k;
                    break;
                case "ft":
                    k = (c / 340.0f);
                    result = currentV * k;
                    break;
            }
            return result;
        }
        //把ms的值转成其他单位的值
        private float MsToOther(float currentV, string unit)
        {
            float k = 1;
            float result = currentV;
            float c = 304.8f;
            switch (unit)
            {
                case "ms":
                    k = 1;
                    break;
                case "cm":
                    k = 1 / 340.0f;
                    // Dividing by k multiplies by 340, so 1 ms becomes 340 / 10 = 34 cm.
                    result = currentV / k / 10.0f;
                    break;
                case "ft":
                    k = (c / 340.0f);
                    result = currentV / k;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rounds to two decimals through Fs. For example, oldVal 1.234 with Fs 48 gives f =
        /// 59.232, then 59.232 * 100 / 48 = 123.4, which rounds to 1.23. The result is returned
        /// unless it equals oldVal ± StepValue rounded to two places. In that case oldVal moves one
        /// step in the given direction and the loop repeats.
        /// </summary>
        private float GetValidValue(float oldVal, string symbol)
        {
            float f, val;
            while (true)
            {
                f = oldVal * _fs;
                val = Convert.ToSingle(Math.Round(f * 100 / _fs) / 100);
                if (Math.Round(StepValue, 2) > 0 && (val == Convert.ToSingle(Math.Round(oldVal - StepValue, 2)) ||

                    val == Convert.ToSingle(Math.Round(oldVal + StepValue, 2))))
                {
                    if (symbol == "+")
                        oldVal += StepValue;
                    else
                    {
                        oldVal -= StepValue;
                        // When stepping down past zero, the last rounded value is returned instead
                        // of looping on.
                        if (oldVal < 0)
                        {
                            return val;
                        }
                    }
                }
                else break;
            }
            return val;
        }

        #endregion

        //单位选择菜单点击事件
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            bool changed = false;
            // The unit is compared before it is overwritten; otherwise SelectChanged could never
            // fire.
            if (Unit != item.Name)
                changed = true;

            Unit = item.Name;
            // The limits and the step are converted from their millisecond fields before the value
            // is set, so the Value clamp, which reads txt_value.MinValue and MaxValue, sees the
            // new unit's range.
            txt_value.Increment = MsToOther(_stepvalue, item.Name);
            txt_value.MaxValue = MsToOther(_maxvalue, item.Name);
            txt_value.MinValue = MsToOther(_minValue, item.Name);
            // Reuses the converted value already formatted with Places when the menu was built.
            txt_value.Value = float.Parse(item.Tag.ToString());

            //如果单位改变了，触发该事件
            if (changed && SelectChanged != null)
            {
                SelectChanged(this, e);
            }
        }

        public string GetLableText()
        {
            string str = "";
            // Produces "name|text" for the bypass button, the same format SetLableText reads.
            str = str + btn_Bypass.Name + "|" + btn_Bypass.Text;
            return str;
        }

        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                // The input is a ';'-separated list of "name|text" pairs. Entries with fewer than
                // two parts, or whose name matches no control at any depth, are skipped; only the
                // first match is changed.
                string[] arr = NameAndTexts.Split(';');
                #region
                foreach (string tn in arr)
                {
                    string[] texts = tn.Split('|');
                    if (texts.Length < 2)
                    {
                        continue;
                    }
                    Control[] c = Controls.Find(texts[0], true);
                    if (c.Length == 0)
                    {
                        continue;
                    }
                    Control ctl = c[0];
                    if (ctl == null)
                    {
                        continue;
                    }
                    ctl.Text = texts[1];
                }
                #endregion
            }
            catch
            { }


        }

        #region IText 成员


        public void SetColor()
        {
            // Recolours the unit menu from the shared application colour. The splitter and border
            // reuse the derived hover colour, so the hover colour must be computed first.
            Color baseColor = ControlMess.AppColor;
            Cmenu.ItemHover = RenderHelper.GetColor(baseColor, 0, -35, -24, -9);
            Cmenu.ItemPressed = baseColor;
            Cmenu.TitleColor = baseColor;
            Cmenu.ItemSplitter = Cmenu.ItemHover;
            Cmenu.ItemBorder = Cmenu.ItemHover;
        }
        #endregion
    }
}
