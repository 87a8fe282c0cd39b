/*
 * Shows an output channel as a row of four buttons over a horizontal line, with a text label after
 * them. Initi lays the buttons out left to right and recolours them; it runs in the constructor,
 * on resize and when Space or LableWidth change. Each button click is forwarded through
 * ButtonClick with the button itself as sender, so handlers tell buttons apart by sender, and a
 * non-empty button Tag becomes its tooltip. The Gain and Mute captions live in _textList, so Mute
 * can swap OGain's text and SetLableText can replace both captions whichever is showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AppControl;

namespace AppClient
{
    public partial class OutputModel : UserControl, IText
    {
        #region 附加属性

        //自定义ToolTip对象
        private ToolTip _toolTip;

        /// <summary>
        /// Must hold "Gain" and "Mute" before Mute or GetLableText is used; the constructor adds
        /// both before Initi runs.
        /// </summary>
        private Dictionary<string, string> _textList = new Dictionary<string, string>();

        private string _inputName;
        /// <summary>
        /// 表示该控件的输出通道身份标识
        /// </summary>
        [Description("表示该控件的输出通道身份标识")]
        [Category("附加属性")]
        public string OutputName
        {
            get
            {
                return _inputName;
            }
            set { _inputName = value; }
        }

        /// <summary>
        /// Defaults to muted, so SetColor paints OGain red from the start.
        /// </summary>
        private bool _mute = true;
        /// <summary>
        /// 是否静音
        /// </summary>
        [Description("是否静音")]
        [Category("附加属性")]
        public bool Mute
        {
            get { return _mute; }
            set
            {
                _mute = value;
                if (value)
                {
                    OGain.Text = _textList["Mute"];
                    OGain.BaseColor = Color.Red;
                }
                else
                {
                    OGain.Text = _textList["Gain"];
                    OGain.BaseColor = ControlMess.AppColor;
                }
            }
        }

        private int _space = 10;
        /// <summary>
        /// 按钮间距
        /// </summary>
        [Description("按钮间距")]
        [Category("附加属性")]
        public int Space
        {
            get { return _space; }
            set { _space = value; Initi(); }
        }
        /// <summary>
        /// 输出标签
        /// </summary>
        [Description("输出标签")]
        [Category("附加属性")]
        public string OutText
        {
            get { return lbl_text.Text; }
            set { lbl_text.Text = value; }
        }
        /// <summary>
        /// 输出标签宽度
        /// </summary>
        [Description("输出标签宽度")]
        [Category("附加属性")]
        public int LableWidth
        {
            get { return lbl_text.Width; }
            set { lbl_text.Width = value; Initi(); }
        }

        /// <summary>
        /// 按钮事件
        /// </summary>
        [Description("按钮事件")]
        [Category("附加属性")]
        public event EventHandler ButtonClick = null;

        #endregion

        public OutputModel()
        {
            InitializeComponent();

            _toolTip = new ToolTip();
            // Only MyBaseButton children are wired; the label and line raise no ButtonClick.
            foreach (var item in this.Controls)
            {
                if (item is MyBaseButton)
                {
                    (item as MyBaseButton).Click += new EventHandler(btn_Click);
                    (item as MyBaseButton).MouseEnter += new EventHandler(btn_MouseEnter);
                    (item as MyBaseButton).MouseLeave += new EventHandler(btn_MouseLeave);
                }
            }
            _textList.Add("Gain", "Gain");
            _textList.Add("Mute", "Mute");
            Initi();
            SetColor();
        }

        void btn_Click(object sender, EventArgs e)
        {
            if (ButtonClick != null)
            {
                ButtonClick(sender, e);
            }
        }

        private void btn_MouseEnter(object sender, EventArgs e)
        {
            var tmp = sender as MyBaseButton;
            // Buttons with no Tag, or an empty one, get no tooltip.
            if (tmp.Tag == null || tmp.Tag.ToString() == "") return;
            _toolTip.Active = true;
            _toolTip.SetToolTip(tmp, tmp.Tag.ToString());
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            // Deactivating hides the tip until the next MouseEnter on a tagged button reactivates
            // it.
            _toolTip.Active = false;
        }

        private void Initi()
        {
            // Height is set to twice the label height, and the line spans the full width at the
            // vertical middle.
            this.Height = lbl_text.Height * 2;
            p_Line.Width = this.Width;
            p_Line.Left = 0;
            p_Line.Top = (this.Height - p_Line.Height) / 2;
            OPEQ.Top = (this.Height - OPEQ.Height) / 2;
            // With Space 10 and buttons 50 wide, OPEQ sits at 10, Delay at 70, OGain at 130,
            // Limiter at 190, and the label 5 pixels after Limiter at 245.
            OPEQ.Left = _space;
            Delay.Top = OPEQ.Top;
            Delay.Left = OPEQ.Right + _space;
            OGain.Top = OPEQ.Top;
            OGain.Left = Delay.Right + _space;
            Limiter.Top = OPEQ.Top;
            Limiter.Left = OGain.Right + _space;
            lbl_text.Left = Limiter.Right + 5;
            // Runs on every resize and on Space or LableWidth changes, reapplying the app colour
            // to all four buttons, with OGain kept red while muted.
            SetColor();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Initi();
        }

        #region IText接口函数
        public string GetLableText()
        {
            string s = "";
            s += Limiter.Name + "|" + Limiter.Text + ";";
            s += OPEQ.Name + "|" + OPEQ.Text + ";";
            s += Delay.Name + "|" + Delay.Text + ";";
            // Gain and Mute are emitted under their dictionary keys rather than OGain's name, so
            // both captions round-trip through SetLableText.
            s += "Gain" + "|" + this._textList["Gain"] + ";";
            s += "Mute" + "|" + this._textList["Mute"];
            return s;
        }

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
                    // Gain and Mute keys only update the dictionary; OGain's shown text is
                    // refreshed after the loop from whichever one Mute selects, which also
                    // overrides a pair addressed to "OGain" by name.
                    if (s1[0] == "Gain" || s1[0] == "Mute")
                    {
                        _textList[s1[0]] = s1[1];
                    }
                    else
                    {
                        Control[] cs = this.Controls.Find(s1[0], true);
                        if (cs.Length == 0) { continue; }
                        Control c = cs[0];
                        if (c == null) { continue; }
                        c.Text = s1[1];
                    }
                }
                OGain.Text = _mute ? _textList["Mute"] : _textList["Gain"];
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设置色调
        /// </summary>
        private void SetColor()
        {
            var color = ControlMess.AppColor;
            // OGain stays red while muted; the other three take the app colour.
            OGain.BaseColor = _mute ? Color.Red : color;
            Limiter.BaseColor = color;
            OPEQ.BaseColor = color;
            Delay.BaseColor = color;
        }
        #endregion
    }
}
