/*
 * A text box that edits a decimal value shown with a fixed number of decimals followed by Unit.
 * Typed text is committed in OnValidated, while the mouse wheel and the Up and Down keys step the
 * value by Increment. Both paths strip the unit, parse the text, clamp or step, rewrite the text
 * and raise ValueChanged only when the stored value changed. The click and focus handlers move the
 * caret to the end on the first click after focus is gained.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace AppControl
{
    public class MyValueText : MyBaseTextBox
    {
        #region 默认属性

        private decimal _value;
        private string _unit;
        private decimal _maxValue;
        private decimal _minValue;
        private decimal _increment;
        private int _places;
        private string _minValueText;
        /// <summary>
        /// 0 after focus is lost; OnClick moves it through 1 to 2.
        /// </summary>
        private int clickNum = 0;
        private bool _focus = false;
        #endregion
        #region 附加属性

        [Description("控件的实际值")]
        [Category("附加属性")]
        [DefaultValue(0)]
        public decimal Value
        {
            get { return _value; }
            // Not clamped, no unit appended and no ValueChanged raised; with Places 2, assigning
            // 3.5 shows "3.50".
            set { _value = value; base.Text = _value.ToString(_places <= 0 ? "F0" : ("F" + _places.ToString())); }
        }

        [DefaultValue("")]
        [Category("附加属性")]
        [Description("显示最小值时用来替换原文本的字符串")]
        public string MinValueText
        {
            get { return _minValueText; }
            set { _minValueText = value; }
        }

        [DefaultValue("")]
        [Category("附加属性")]
        [Description("单位")]
        public string Unit
        {
            get { return _unit; }
            // Null becomes empty. The text is rewritten without the unit; the unit appears after
            // the next Places change, validation or step.
            set { _unit = (value == "" || value == null) ? "" : value; base.Text = _value.ToString(_places <= 0 ? "F0" : ("F" + _places.ToString())); }
        }

        [DefaultValue(0)]
        [Category("附加属性")]
        [Description("最大值")]
        public decimal MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        [DefaultValue(-60)]
        [Category("附加属性")]
        [Description("最小值")]
        public decimal MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        [DefaultValue(0.1)]
        [Category("附加属性")]
        [Description("步进值")]
        public decimal Increment
        {
            get { return _increment; }
            // A zero or negative increment falls back to 0.1.
            set { _increment = (value > 0 ? value : 0.1M); }
        }

        [DefaultValue(0)]
        [Category("附加属性")]
        [Description("指定显示的小数位")]
        public int Places
        {
            get { return _places; }
            set
            {
                // Negative counts become 0; for example, 2 formats with "F2", so -3.456 shows as
                // "-3.46" plus the unit.
                _places = (value > 0 ? value : 0);
                base.Text = _value.ToString(_places <= 0 ? "F0" : ("F" + _places.ToString())) + this.Unit;
            }
        }
        #endregion
        #region 事件
        [Description("文本改变时触发")]
        [Category("附加属性")]
        public event EventHandler ValueChanged;
        /// <summary>
        /// Raises TextChanged before ValueChanged, so subscribers to either event are notified.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs eventargs)
        {
                OnTextChanged(eventargs);
                if (ValueChanged != null)
                {
                    ValueChanged(this, eventargs);
                }
        }
        #endregion
        public MyValueText()
        {
            // These match the designer defaults: range -60..0, step 0.1, no decimals.
            _value = 0M;
            _maxValue = 0.0M;
            _minValue = -60.0M;
            _increment = 0.1M;
            _places = 0;//保留0位小数

        }

        #region 重写

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            // The unit is stripped before parsing. If parsing fails the else branch shows the
            // earlier value again.
            decimal old = _value;
            decimal tValue;
            if (decimal.TryParse(valueText(), out tValue))
            {
                // With range -60..0, unit "dB" and no decimals, typing "-75dB" parses to -75, is
                // clamped to -60 and shows "-60dB".
                _value = (tValue > this._maxValue) ? _maxValue : ((tValue < _minValue) ? _minValue : tValue);
                base.Text = _value.ToString(_places <= 0 ? "F0" : ("F" + _places.ToString())) + this.Unit;
            }
            else
            {
                base.Text = _value.ToString(_places <= 0 ? "F0" : ("F" + _places.ToString())) + this.Unit;
            }
            // Reformatting alone does not raise the event; the stored value must differ.
            if (old != _value)
            {
                OnValueChanged(e);
            }
        }

        /*鼠标滚轮操作*/
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // A zero delta counts as a step down.
            if (e.Delta > 0)
            {
                setValue(true, e);
            }
            else
            {
                setValue(false, e);
            }
            base.OnMouseWheel(e);
        }

        private void setValue(bool isAdd, EventArgs e)
        {
            decimal tValue;
            decimal old = _value;
            // The unit is stripped before parsing; text that still does not parse skips the step
            // and only the text is rewritten from the stored value.
            if (decimal.TryParse(valueText(), out tValue))
            {
                // The step starts from the parsed text rather than the stored value, so typed but
                // not yet validated text is the base.
                this._value = tValue;
                if (isAdd)
                {
                    // With Places 1, text "-10.0" and increment 0.1, a step up gives -9.9. A step
                    // that would pass MaxValue stops at MaxValue.
                    this._value = ((this._value + this._increment) > this._maxValue) ? this._maxValue : (this._value + this._increment);
                }
                else
                {
                    // A step down that would go below MinValue stops at MinValue.
                    this._value = ((this._value - this._increment) < this._minValue) ? this._minValue : (this._value - this._increment);
                }
                base.Text = _value.ToString(_places <= 0 ? "F0" : ("F" + _places.ToString())) + this.Unit;
            }
            else
            {
                base.Text = _value.ToString(_places <= 0 ? "F0" : ("F" + _places.ToString())) + this.Unit;
            }
            if (old != _value)
            {
                OnValueChanged(e);
            }
        }

        private string valueText()
        {
            string t = this.Text;
            // Only a trailing unit that matches exactly (ordinal comparison) is removed: "-12dB"
            // becomes "-12", while text without the unit is returned as it is.
            if (!string.IsNullOrEmpty(_unit) && t.EndsWith(_unit, StringComparison.Ordinal))
            {
                t = t.Substring(0, t.Length - _unit.Length);
            }
            return t;
        }

        /*键盘输入操作上下键*/
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Up and Down step the value; all keys are still passed on to the base handler.
            if (e.KeyCode == Keys.Up)
            {
                setValue(true, e);
            }
            else if (e.KeyCode == Keys.Down)
            {
                setValue(false, e);
            }
            base.OnKeyDown(e);
        }

        #endregion
        #region 焦点处理
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // On the first click after focus is gained, both blocks run in the same call: the box
            // takes focus and the caret moves to the end of the text. Later clicks leave the caret
            // where the click put it, until focus is lost.
            if (this.clickNum == 0)
            {
                _focus = true;
                this.Focus();
                this.clickNum = 1;
            }
            if (clickNum == 1)
            {
                this.SelectionStart = this.TextLength;
                this.clickNum = 2;
            }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Resets the click sequence, so the next click moves the caret to the end again.
            this.clickNum = 0;
            _focus = false;
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Records focus gained without a click, such as by keyboard navigation.
            if (!_focus && _focus == false)
            {
                _focus = true;
                return;
            }
        }
        #endregion
    }
}
