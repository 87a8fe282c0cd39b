/*
 * A titled slider for a float value: a title label sits on top, a trackbar fills the space below,
 * and a value label showing the number and unit overlaps the trackbar's top-left corner. The float
 * is mapped onto the trackbar's integer scale by multiplying by 10^Places, and SetSize pushes
 * Value into the trackbar and value label after every change to the bounds, value or unit. The
 * value changes by dragging, by the mouse wheel, or by typing in a numeric keypad dialog opened
 * from the value label. Typed text is only parsed back into Value when the control leaves or loses
 * focus.
 */
using AppResource;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 数值条自定义控件
    /// </summary>
    public class MyValueBar : UserControl, IText
    {

        #region 变量
        /// <summary>
        /// 滑块最大的数值
        /// </summary>
        private float _maxValue;
        /// <summary>
        /// 滑块最小的数值
        /// </summary>
        private float _minValue;
        /// <summary>
        /// 滑块的值
        /// </summary>
        private float _value;
        /// <summary>
        /// 数值的颜色
        /// </summary>
        private Color _valueBackColor;
        /// <summary>
        /// 数值的单位
        /// </summary>
        private string _unit;
        /// <summary>
        /// 数值显示的精确度
        /// </summary>
        private int _places;
        /// <summary>
        /// 每次数值改变的量
        /// </summary>
        private float _ncrement;
        /// <summary>
        /// 滑块刻度的繁密程度
        /// </summary>
        private int _tickFrequency;
        #endregion
        #region 事件
        /// <summary>
        /// 当旋钮的值发生变化时
        /// </summary>
        [Description("当旋钮的值发生变化时")]
        public event EventHandler ValueChanged;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MyValueBar()
        {
            //初始化窗体
            InitializeComponent();
            //添加双缓冲控制
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.UpdateStyles();
            //添加事件监听
            this.lbl_Value.GotFocus += new System.EventHandler(this.Udtext_ValueChanged);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.tBar_MouseWheel);
            this.tBar.Scroll += new EventHandler(tBar_Scroll);

            lbl_Value.Click += lbl_Value_Click;
        }
        #endregion
        #region 外部属性/方法

        /// <summary>
        /// 滑块最大的数值
        /// </summary>
        public float MaxValue
        {
            get { return _maxValue; }
            // Places is the finer of the two bounds' precisions, whichever is set last.
            set
            {
                // Lowering the maximum below the current value pulls the value down with it, so
                // the trackbar never receives a value above its new maximum.
                _maxValue = value;
                if (_maxValue < _value)
                {
                    _value = _maxValue;
                }
                Places = Math.Max(AppHelper.Help.GetPlace(_minValue), AppHelper.Help.GetPlace(value));
                SetSize();
            }
        }

        /// <summary>
        /// 滑块最小的数值
        /// </summary>
        public float MinValue
        {
            get { return _minValue; }
            set
            {
                // Raising the minimum above the current value pulls the value up with it.
                _minValue = value;
                if (_minValue > _value)
                {
                    _value = _minValue;
                }
                Places = Math.Max(AppHelper.Help.GetPlace(_maxValue), AppHelper.Help.GetPlace(value));
                SetSize();
            }
        }

        /// <summary>
        /// 滑块的值
        /// </summary>
        public float Value
        {
            get { return _value; }
            set
            {
                // Clamps to the current bounds before scaling, e.g. with a range of -12 to 12,
                // setting 20 stores 12. This setter raises no ValueChanged; only the user-input
                // handlers do.
                _value = value;
                if (_value > _maxValue)
                {
                    _value = _maxValue;
                }
                else if (_value < _minValue)
                {
                    _value = _minValue;
                }
                SetSize();
            }
        }
        /// <summary>
        /// 控件的文本（设置为公开显示）
        /// </summary>
        [Category("附加属性")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        [Description("控件的文本")]
        public override string Text
        {
            get
            {
                // The title shown by the control is the text of the top label, which is also what
                // GetLableText and SetLableText read and write.
                return lbl_Text.Text;
            }
            set
            {
                lbl_Text.Text = value;
            }
        }
        public Font TextFont
        {
            get
            {
                return lbl_Text.Font;
            }
            set
            {
                lbl_Text.Font = value;
                Invalidate();
            }
        }
        public Color TextColor
        {
            get
            {
                return lbl_Text.ForeColor;
            }
            set
            {
                lbl_Text.ForeColor = value;
                Invalidate();
            }
        }
        public Color ValueBackColor
        {
            get { return _valueBackColor; }
            set
            {
                // Stored in the field as well as on the label, so the getter returns the set
                // colour even if the label's colour is changed elsewhere.
                _valueBackColor = value;
                lbl_Value.BackColor = value;
                Update();
            }
        }

        public Font ValueFont
        {
            get
            {
                return lbl_Value.Font;
            }
            set
            {
                lbl_Value.Font = value;
                Invalidate();
            }
        }

        public Color ValueColor
        {
            get
            {
                return lbl_Value.ForeColor;
            }
            set
            {
                lbl_Value.ForeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 数值的单位
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set
            {
                // SetSize runs again so the label text picks up the new unit; a null unit adds
                // nothing to the number.
                _unit = value;
                SetSize();
            }
        }



        /// <summary>
        /// 数值显示的精确度
        /// </summary>
        public int Places
        {
            get { return _places; }
            // Only stores the precision; the trackbar is rescaled with it on the next SetSize,
            // which runs when the bounds, value or unit are set.
            set { _places = value; }
        }

        /// <summary>
        /// 每次数值改变的量
        /// </summary>
        public float Increment
        {
            get { return _ncrement; }
            // Used only by the mouse wheel, as the change per notch in value units.
            set { _ncrement = value; }
        }
        /// <summary>
        /// 滑块刻度的繁密程度
        /// </summary>
        [Category("附加属性")]
        [Description("指示在TrackBar刻度线间的位置数")]
        public int TickFrequency
        {
            get { return _tickFrequency; }
            set
            {
                _tickFrequency = value;
                // Forwarded straight to the trackbar; this control does not otherwise use it.
                tBar.TickFrequency = _tickFrequency;
            }
        }
        #endregion
        #region 私有方法

        /// <summary>
        /// 重新设置尺寸
        /// </summary>
        private void SetSize()
        {
            // The value goes through FitTo with the current precision before scaling, so the label
            // and the trackbar show the same number.
            _value = AppHelper.Help.FitTo(_value, Places);
            // Bounds and value are scaled to integers and truncated by the cast, e.g. Places 1
            // with range -12 to 12 and value 3.5 gives trackbar -120..120 at 35.
            tBar.Minimum = (int)(MinValue * Math.Pow(10, Places));
            tBar.Maximum = (int)(MaxValue * Math.Pow(10, Places));
            tBar.Value = (int)(Value * Math.Pow(10, Places));
            // Float-to-string uses the current culture, so the decimal separator here must match
            // the one float.Parse expects in Udtext_LostFocus.
            lbl_Value.Text = Value + Unit;
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // Size changes can come in before InitializeComponent has created the child controls;
            // layout is skipped until they exist.
            if (lbl_Text == null || tBar == null || lbl_Text == null)
            {
                return;
            }
            // The title takes the top half. For a height of 190, the title is 95 high, the
            // trackbar gets the remaining 95, and the value label is 47 high.
            lbl_Text.Height = this.Height / 2;
            lbl_Text.Width = this.Width;

            tBar.Height = (int)(Height - lbl_Text.Height - lbl_Text.Location.Y);
            tBar.Width = this.Width;
            tBar.Location = new Point((int)(lbl_Text.Location.X), lbl_Text.Height);

            // The value label is 55% of the width and sits on the trackbar's top-left corner,
            // overlapping it.
            lbl_Value.Width = (int)(Width * 0.55);
            lbl_Value.Height = tBar.Height / 2;
            lbl_Value.Location = tBar.Location;
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// 滑块改变数据交互事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tBar_Scroll(object sender, EventArgs e)
        {
            // Converts the trackbar position back to value units, e.g. 45 / 10^1 = 4.5. The Value
            // setter clamps and refreshes the label.
            Value = tBar.Value / (float)Math.Pow(10, Places);
            lbl_Value.Text = Value + Unit;
            // Raised on every Scroll event, even when the position did not change.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void lbl_Value_Click(object sender, EventArgs e)
        {
            // The unit is stripped so the keypad gets a bare number, together with the bounds for
            // the dialog to use.
            FormNumBoard numbord = new FormNumBoard(string.IsNullOrEmpty(Unit) ? this.lbl_Value.Text : (this.lbl_Value.Text).Replace(Unit, ""), MinValue, MaxValue);
            if (numbord.ShowDialog() == DialogResult.OK)
            {
                // Only the label text changes here; Value is updated from it when focus leaves the
                // control.
                lbl_Value.Text = numbord.GetNumber;
            }
            numbord.Close();
        }

        /// <summary>
        /// 文本框的数据交互事件（确认数据）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Udtext_ValueChanged(Object sender, EventArgs e)
        {
            // Runs when the value label gains focus, which OnClick causes; this keypad gets no
            // bounds, and the Value setter clamps the number later.
            FormNumBoard numbord = new FormNumBoard(lbl_Value.Text);
            if (numbord.ShowDialog() == DialogResult.OK)
            {
                lbl_Value.Text = numbord.GetNumber;
            }
            numbord.Close();
        }

        void Udtext_LostFocus(object sender, EventArgs e)
        {
            // An empty label commits nothing. Text that float.Parse cannot read throws a
            // FormatException from here.
            if (lbl_Value.Text != "")
            {
                float oldValue = _value;
                Value = float.Parse(string.IsNullOrEmpty(Unit) ? lbl_Value.Text : lbl_Value.Text.Replace(Unit, ""));
                // Compared after the setter clamps, so a typed number outside the range that
                // clamps to the current value raises no event.
                if (_value != oldValue && ValueChanged != null)
                {
                    ValueChanged(this, e);
                }

            }
        }
        void Udtext_Leave(object sender, EventArgs e)
        {
            Udtext_LostFocus(sender, e);
        }
        protected override void OnLeave(EventArgs e)
        {
            // Both Leave and LostFocus commit the text; if both fire, the second pass finds the
            // value unchanged and raises no event.
            Udtext_LostFocus(this, e);
            base.OnLeave(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            Udtext_LostFocus(this, e);
            base.OnLostFocus(e);
        }
        void c_Click(object sender, EventArgs e)
        {
            // Focusing the value label fires its GotFocus handler, so a click anywhere on the
            // control opens the keypad.
            lbl_Value.Focus();
        }
        /// <summary>
        /// 点击控件的时候自动点击文本框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            c_Click(this, e);
            base.OnClick(e);
        }

        /// <summary>
        /// 鼠标滚轮滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {

            // Wheel deltas come in multiples of 120 per notch; integer division turns smaller
            // partial deltas into 0, which leaves the value unchanged.
            int Vmouse = e.Delta / 120;
            float oldValue = Value;

            // Moves the bar from the current Value by Increment per notch, kept within the range.
            int step = (int)Math.Round(Increment * Math.Pow(10, Places)) * Vmouse;
            tBar.Value = Math.Max(tBar.Minimum, Math.Min(tBar.Maximum, (int)(Value * Math.Pow(10, Places)) + step));


            // Re-clamps against the bounds scaled the same way SetSize scaled them, in the
            // direction of the wheel.
            if (Vmouse > 0)
            {
                if (tBar.Value >= (int)(MaxValue * Math.Pow(10, Places)))
                {
                    tBar.Value = (int)(MaxValue * Math.Pow(10, Places));
                }

            }
            else
            {
                if (tBar.Value <= (int)(MinValue * Math.Pow(10, Places)))
                {
                    tBar.Value = (int)(MinValue * Math.Pow(10, Places));
                }
            }

            // ValueChanged is raised only when the value changed.
            Value = tBar.Value / (float)Math.Pow(10, Places);
            lbl_Value.Text = "" + Value + Unit;
            if (Value != oldValue && ValueChanged != null)
            {
                ValueChanged(this, e);
            }


        }
        /// <summary>
        /// 键盘响应事件过滤
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every key, arrows included, is reported as handled, so the keyboard never moves the
            // trackbar or reaches the child controls.
            switch (keyData)
            {
                case Keys.Left: return true; //屏蔽左方向键
                case Keys.Up: return true;  //屏蔽上方向键
                case Keys.Right: return true;   //屏蔽右方向键
                case Keys.Down: return true;    //屏蔽下方向键
            }
            return true; //其他按键同样屏蔽
        }
        #endregion
        #region 接口继承
        /// <summary>
        /// 获取从左上角lable的Text值
        /// </summary>
        public string GetLableText()
        {
            // Reads the title label through the Text override.
            return this.Text;
        }
        /// <summary>
        /// 设置左上laber的text值
        /// </summary>
        /// <param name="NameAndTexts"></param>
        public void SetLableText(string NameAndTexts)
        {
            this.Text = NameAndTexts;
        }
        #endregion

        #region 自动生成的代码需要放置在designer。cs里面
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if one was created, before the base class
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The title label, the value label and the trackbar are created in InitializeComponent;
        /// OnSizeChanged lays them out.
        /// </summary>
        private MyLable lbl_Text;
        private MyLable lbl_Value;
        private MyNewTrackBar tBar;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Text = new AppControl.MyLable();
            this.lbl_Value = new AppControl.MyLable();
            this.tBar = new AppControl.MyNewTrackBar();
            this.SuspendLayout();
            //
            // lbl_Text
            //
            this.lbl_Text.AutoSize = true;
            this.lbl_Text.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Text.Location = new System.Drawing.Point(0, 0);
            this.lbl_Text.Size = new System.Drawing.Size(193, 32);
            this.lbl_Text.Text = "   lbl_Text";
            //
            // lbl_Value
            //
            this.lbl_Value.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Value.Location = new System.Drawing.Point(0, 44);
            this.lbl_Value.Size = new System.Drawing.Size(106, 42);
            this.lbl_Value.Text = "   lbl_Value";
            //
            // tBar
            //
            this.tBar.Location = new System.Drawing.Point(0, 32);
            this.tBar.Range = 20;
            this.tBar.Size = new System.Drawing.Size(193, 154);
            this.tBar.Text = "tBar";
            //
            // MyValueBar
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.lbl_Value);
            this.Controls.Add(this.lbl_Text);
            this.Name = "MyValueBar";
            this.Size = new System.Drawing.Size(193, 190);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
