/*
 * A two-choice selector that pairs a caption label with two buttons and colours whichever button
 * matches the current mode. Each button's Tag holds its mode number as text. Clicking a button
 * parses that Tag into InputMode, whose setter recolours every button and records the selected
 * one; the click is then passed on to listeners as ButtonClick. OnSizeChanged fixes the layout,
 * forcing the control into one row with label, line and buttons placed left to right.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    public partial class InputModeSelect : UserControl
    {
        #region 变量
        /// <summary>
        /// Gap in pixels between the label's right edge and the first button.
        /// </summary>
        private int lspace = 20;
        /// <summary>
        /// Gap in pixels between the two buttons.
        /// </summary>
        private int sspace = 10;
        MyBaseButton _seletBtn = null;
        private Color _selectColor = Color.FromArgb(50, 208, 50);
        private Color _normalColor = Color.FromArgb(128, 208, 255);
        private uint _inputMode = 0;
        #endregion
        #region 构造函数

        public InputModeSelect()
        {
            InitializeComponent();
            // Analog starts as the selection, matching _inputMode 0, but no colour is applied
            // here; the buttons keep their own BaseColor until InputMode, SelectColor or
            // NormalColor is set.
            _seletBtn = btn_Analog;                     //默认Analog的选项被选中
            foreach (Control c in this.Controls)
            {
                if (c is MyBaseButton)
                {
                    MyBaseButton btn = c as MyBaseButton;
                    // Every MyBaseButton child shares this one handler, so a button with a numeric
                    // Tag joins the selection group without extra wiring.
                    btn.Click += new EventHandler(btn_Click);
                }
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// 输入文本
        /// </summary>
        public string InputText
        {
            get { return lbl_text.Text; }
            set { lbl_text.Text = value; }
        }
        /// <summary>
        /// 选中的按钮的颜色
        /// </summary>
        public Color SelectColor
        {
            get { return _selectColor; }
            set
            {
                _selectColor = value;
                // Only the selected button is repainted; the others keep the normal colour.
                _seletBtn.BaseColor = _selectColor;
            }
        }
        /// <summary>
        /// 未选中的按钮的颜色
        /// </summary>
        public Color NormalColor
        {
            get { return _normalColor; }
            set
            {
                _normalColor = value;
                foreach (Control c in this.Controls)
                {
                    if (c is MyBaseButton)
                    {
                        MyBaseButton btn = c as MyBaseButton;
                        // Buttons are matched by Name, so the selected one keeps its selected
                        // colour.
                        if (c.Name == _seletBtn.Name) continue;        //选中按钮不修改
                        btn.BaseColor = _normalColor;
                    }
                }
            }
        }
        /// <summary>
        /// 输入模式 0:Analog 1:SPDIF
        /// </summary>
        public uint InputMode
        {
            get { return _inputMode; }
            set
            {
                _inputMode = value;
                foreach (Control c in this.Controls)
                {
                    if (c is MyBaseButton)
                    {
                        MyBaseButton btn = c as MyBaseButton;
                        // Tag "0" matches Analog and "1" matches SPDIF; a value that matches no
                        // Tag colours every button normal and leaves _seletBtn unchanged.
                        if (uint.Parse(btn.Tag.ToString()) == _inputMode)       //选中按钮
                        {
                            btn.BaseColor = _selectColor;
                            _seletBtn = btn;
                        }
                        else        //非选中
                        {
                            btn.BaseColor = _normalColor;
                        }
                    }
                }
            }
        }
        #endregion
        #region 事件
        [Category("附加属性"), Description("在高低通控点上按下鼠标时触发")]
        public event EventHandler ButtonClick;

        
        #endregion
        #region 方法
        /// <summary>
        /// 按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;
            _seletBtn = btn;
            // Going through the InputMode setter recolours both buttons before ButtonClick
            // listeners read InputMode.
            InputMode = uint.Parse(btn.Tag.ToString());
            if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }
        #endregion

        #region 重写事件
        /// <summary>
        /// 控件大小改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // With the designer sizes, width is 150 + 20 + 10 + 70 + 70 = 320. Setting Width and
            // Height here raises SizeChanged again, but the second pass computes the same sizes,
            // so it settles.
            this.Width = lbl_text.Width + lspace + sspace + btn_Analog.Width + btn_SPDIF.Width;
            this.Height = 22;
            // With height 22 and a 21-pixel label, the top is (22 - 21) / 2 = 0.
            lbl_text.Top = (this.Height - lbl_text.Height) / 2; 
            lbl_text.Left = 0;
            // The 2-pixel line spans almost the full width at top (22 - 2) / 2 = 10. It was added
            // to Controls last, so it sits behind the label and buttons and visually joins them.
            p_Line.Width = this.Width - 2;
            p_Line.Top = (this.Height - p_Line.Height) / 2;
            p_Line.Left = 2;
            btn_Analog.Top = (this.Height - btn_Analog.Height) / 2;
            btn_Analog.Left = lbl_text.Right + lspace;
            btn_SPDIF.Top = (this.Height - btn_SPDIF.Height) / 2;
            // With the designer sizes, Analog starts at 150 + 20 = 170 and SPDIF at 240 + 10 =
            // 250.
            btn_SPDIF.Left = btn_Analog.Right + sspace;
        }
        #endregion
    }

}
