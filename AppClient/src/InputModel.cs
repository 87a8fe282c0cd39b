/*
 * Shows one input channel as a label followed by a row of four buttons (NoiseGate, IGain, IPEQ,
 * Delay) over a horizontal line. Initi lays out the row and recolours it; it runs on construction,
 * on resize and when LableWidth or Space changes. A click on any button is passed on through
 * ButtonClick with the button itself as sender, and a button's Tag, when set, is shown as its
 * tooltip. IGain's text and colour follow Mute, using Gain and Mute captions that SetLableText can
 * replace along with the other buttons' captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// 输入通道的一个模式组
    /// </summary>
    public partial class InputModel : UserControl, IText
    {
        /// <summary>
        /// Stored for callers; no member of this class reads it.
        /// </summary>
        private string _inputName;
        [Description("表示该控件的输入通道身份标识"), Category("附加属性")]
        public string InputName
        {
            get { return _inputName; }
            set { _inputName = value; }
        }

        [Description("输入标签宽度"), Category("附加属性")]
        public int LableWidth
        {
            get { return lbl_text.Width; }
            // Runs the layout again so the buttons shift with the new label width.
            set { lbl_text.Width = value; Initi(); }
        }

        [Description("输入标签")]
        [Category("附加属性")]
        public string InText
        {
            get { return this.lbl_text.Text; }
            set { lbl_text.Text = value; }
        }

        private bool _mute = true;
        [Description("是否静音")]
        [Category("附加属性")]
        public bool Mute
        {
            get { return _mute; }
            set
            {
                _mute = value;
                // The captions come from _textList, so custom texts set through SetLableText
                // survive toggling; when muted, IGain shows the Mute text on red.
                if (value)
                {
                    IGain.Text = _textList["Mute"];
                    IGain.BaseColor = Color.Red;
                }
                else
                {
                    IGain.Text = _textList["Gain"];
                    IGain.BaseColor = ControlMess.AppColor;
                }
            }
        }

        private bool _showDelay = true;
        [Description("是否显示Delay")]
        [Category("附加属性")]
        public bool ShowDelay
        {
            get { return _showDelay; }
            // Only visibility changes. Initi still places Delay last in the row, so hiding it
            // leaves no gap for the other buttons to close.
            set { _showDelay = value; this.Delay.Visible = _showDelay; }
        }

        private int _space = 10;
        [Description("按钮间距")]
        [Category("附加属性")]
        public int Space
        {
            get { return _space; }
            set { _space = value; Initi(); }
        }

        /// <summary>
        /// Holds IGain's captions for the unmuted and muted states. The constructor fills both keys
        /// before Initi, and the Mute setter and SetLableText index them directly.
        /// </summary>
        Dictionary<string, string> _textList = new Dictionary<string, string>();
        [Description("按钮事件")]
        [Category("附加属性")]
        public event EventHandler ButtonClick = null;
        ToolTip _toolTip = null;
        /// <summary>
        /// 输入通道的可设置模式视图
        /// </summary>
        public InputModel()
        {
            InitializeComponent();
            _toolTip = new ToolTip();
            foreach (Control c in Controls)
            {
                // Only MyBaseButton children are wired, which here means the four buttons; the
                // label and the line get no handlers.
                if (c is MyBaseButton)
                {
                    c.Click += btn_Click;
                    c.MouseEnter += new EventHandler(btn_MouseEnter);
                    c.MouseLeave += new EventHandler(btn_MouseLeave);
                    c.MouseDown += new MouseEventHandler(c_MouseDown);
                }
            }
            _textList.Add("Gain", "Gain");
            _textList.Add("Mute", "Mute");
            Initi();
            SetColor();
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (ButtonClick != null)
            {
                // sender is the clicked button, not this control, so handlers can tell the buttons
                // apart by Name.
                ButtonClick(sender, e);
            }
        }

        private void btn_MouseEnter(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;
            // A null or empty Tag shows no tooltip; the designer sets a Tag only on NoiseGate.
            if (btn.Tag == null || btn.Tag.ToString() == "") return;
            _toolTip.Active = true;
            _toolTip.SetToolTip(btn, btn.Tag.ToString());
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            // The single ToolTip serves all buttons, so deactivating it hides whichever tip is
            // showing.
            _toolTip.Active = false;
        }

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on any button is raised as this control's MouseClick at mouse-down time,
            // with coordinates relative to the button.
            OnMouseClick(e);
        }

        private void Initi()
        {
            // The height is twice the label's height, and the line and buttons are centred
            // vertically within it.
            this.Height = lbl_text.Height * 2;
            lbl_text.Left = 0;
            p_Line.Width = this.Width;
            p_Line.Left = 0;
            p_Line.Top = (this.Height - p_Line.Height) / 2;
            NoiseGate.Top = (this.Height - NoiseGate.Height) / 2;
            IGain.Top = NoiseGate.Top;
            IPEQ.Top = NoiseGate.Top;
            Delay.Top = NoiseGate.Top;
            // NoiseGate sits flush against the label, and IGain, IPEQ and Delay follow with Space
            // between them. With the label's right edge at 60, NoiseGate 70 wide and Space 10,
            // IGain starts at x 140.
            NoiseGate.Left = lbl_text.Right;
            IGain.Left = NoiseGate.Right + _space;
            IPEQ.Left = IGain.Right + _space;
            Delay.Left = IPEQ.Right + _space;
            SetColor();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Initi();
        }

        /// <summary>
        /// 获取插件UI自定义文本
        /// </summary>
        /// <returns></returns>
        public string GetLableText()
        {
            // Produces "NoiseGate|…;IPEQ|…;Delay|…;Gain|…;Mute|…", the form SetLableText reads.
            string ret = "";
            ret += NoiseGate.Name + "|" + NoiseGate.Text + ";";
            ret += IPEQ.Name + "|" + IPEQ.Text + ";";
            ret += Delay.Name + "|" + Delay.Text + ";";
            ret += "Gain|" + _textList["Gain"] + ";";
            ret += "Mute|" + _textList["Mute"];
            return ret;
        }

        /// <summary>
        /// 设置插件Lable文本
        /// </summary>
        /// <param name="NameAndTexts"></param>
        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                string[] nt = NameAndTexts.Split(';');
                foreach (string str in nt)
                {
                    string[] item = str.Split('|');
                    if (item.Length < 2)
                    {
                        continue;
                    }
                    // Gain and Mute are not control names but IGain's two captions, so they go to
                    // _textList; other names are looked up among the children recursively.
                    if (item[0] == "Gain" || item[0] == "Mute")
                    {
                        _textList[item[0]] = item[1];
                    }
                    else
                    {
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
                // Reapplies the caption for the current mute state, so a changed Gain or Mute text
                // shows at once.
                IGain.Text = _mute ? _textList["Mute"] : _textList["Gain"];
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置按钮颜色
        /// </summary>
        private void SetColor()
        {
            Color c = ControlMess.AppColor;
            // Red while muted; otherwise all four buttons take the app colour.
            IGain.BaseColor = _mute ? Color.Red : c;
            NoiseGate.BaseColor = c;
            IPEQ.BaseColor = c;
            Delay.BaseColor = c;
        }
    }
}
