/*
 * Shows one row of gain buttons, one for each input routed into a single output channel, in a
 * PictureBox that also draws a label, connector lines and input captions through an off-screen
 * bitmap. Initi builds or reuses buttons named "In{i}-{OutChannel}" and sizes the control.
 * Assigning MixerList then pushes mute and gain state into those existing buttons and restyles
 * them through ResetImage and ResetGain. Clicks store the button name in CurrKey and, for
 * auto-mixed routes, move the shared AutoMixInControl.SelectedAutoMixIn selection, while
 * double-clicks toggle the mute byte in the mixer dictionary. CheckAutoMix decides from the device
 * record in CSysMess.CurDevRow whether a route is auto-mixed, and that record also supplies the
 * gains in ResetGain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevOperate;
using AppHelper;

namespace AppClient
{
    public partial class RouteControl : PictureBox
    {
        #region 字段

        //图像绘制
        Bitmap bmpBuff = null;
        /// <summary>
        /// Draws into bmpBuff; OnPaint disposes and recreates both whenever the control size no
        /// longer matches the bitmap.
        /// </summary>
        Graphics grpBuff = null;
        /// <summary>
        /// Letters for the default "IN x" captions; a list position equals the input index stored
        /// in each button's Tag by Initi.
        /// </summary>
        List<string> Inlist = new List<string> { "A", "B", "C", "D", "E", "F", "G", "H" };

        /// <summary>
        /// Pixels reserved left of the first button; the first button's Left equals this value and
        /// Text is centred inside it.
        /// </summary>
        int _textOffset = 50;
        /// <summary>
        /// Keyed by button name such as "In0-Out0"; buttons whose name is not a key are skipped by
        /// MixerList and ResetImage, and a double-click on one just deselects it.
        /// </summary>
        Dictionary<string, ProMixer> _mixerList = new Dictionary<string, ProMixer>();
        /// <summary>
        /// Set by btn_Click; btn_DoubleClick reads and toggles mute through this key, not through
        /// the sender's name.
        /// </summary>
        string _currKey = "In0-Out0";//当前点击的增益控件
        /// <summary>
        /// Initi creates buttons for indices 0 to _inputNum - 1.
        /// </summary>
        int _inputNum = 2;//输入数
        /// <summary>
        /// Also the length of the connector line OnPaint draws to the right of every button.
        /// </summary>
        int _space = 13;//按钮间距
        string _outChannel = "Out0";
        Font _textFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// When true, OnPaint draws Text and connector lines in red, and ResetImage may give the
        /// CurrKey button its active image.
        /// </summary>
        bool _actived = false;
        bool _showTopLine = false;
        bool _showBottomLine = false;
        bool _showInText = false;
        List<string> _showInChannelText =null;
        /// <summary>
        /// Scratch collections used only inside Initi: mixList indexes existing buttons by name,
        /// and the buttons left unused are queued here for removal.
        /// </summary>
        Dictionary<string, ValueButton> mixList = new Dictionary<string, ValueButton>();
        Queue<ValueButton> mixQueue = new Queue<ValueButton>();
        #endregion

        #region 构造函数
        public RouteControl()
        {

            InitializeComponent();

            // Matches the 18-pixel button height, so the centring formula (Height - 18) / 2 puts
            // buttons at Top 0.
            this.Height = 18;
        }
        #endregion

        #region 属性

        /// <summary>
        /// Raised after CurrKey and the auto-mix selection have been updated.
        /// </summary>
        [Description("双击输入时发生")]
        public event EventHandler ItemClick = null;

        /// <summary>
        /// Raised only after a mute toggle, not for auto-mixed routes or keys missing from the
        /// mixer dictionary.
        /// </summary>
        [Description("双击输入时发生")]
        public event EventHandler ItemDoubleClick = null;
        /// <summary>
        /// 文本左侧偏移区域
        /// </summary>
        public int TextOffset
        {
            get { return _textOffset; }
            set { _textOffset = value; }
        }
        /// <summary>
        /// 设置通道增益或延时
        /// </summary>
        public Dictionary<string, ProMixer> MixerList
        {
            // Write-only; ResetGain writes gains first, then each button whose name is a key gets
            // Selected when Mute is 0 and the mixer Gain as text, e.g. -12 becomes "-12.0dB",
            // overriding the pre-gain ResetGain wrote for auto-mixed routes.
            set
            {
                _mixerList = value;
                //重新设置图片
                ResetImage();
                ResetGain();
                foreach (Control c in this.Controls)
                {
                    if (!(c is ValueButton)) continue;
                    ValueButton mb = c as ValueButton;
                    if (!_mixerList.ContainsKey(mb.Name)) continue;
                    mb.Selected = (_mixerList[mb.Name].Mixer.Mute == 0 ? true : false);
                    mb.Text = _mixerList[mb.Name].Mixer.Gain.ToString("0.0") + "dB";

                }
            }
        }
        /// <summary>
        /// 当前点击的增益控件
        /// </summary>
        public string CurrKey
        {
            // Read-only from outside; only a button click changes it.
            get { return _currKey; }

        }

        /// <summary>
        /// 要建立的输入对象数
        /// </summary>
        public int InputNum
        {
            get { return _inputNum; }
            set { _inputNum = value; }
        }
        /// <summary>
        /// 按钮间距
        /// </summary>
        public int Space
        {
            get { return _space; }
            set { _space = value; }
        }
        /// <summary>
        /// 输出通道名称
        /// </summary>
        public string OutChannel
        {
            get { return _outChannel; }
            set { _outChannel = value; }
        }
        /// <summary>
        /// Text is painted by OnPaint in the left offset area, centred there.
        /// </summary>
        [Browsable(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance"), Description("The text associated with the control.")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        public Font TextFont
        {
            get
            {
                return _textFont;
            }
            set
            {
                _textFont = value;
                this.Invalidate(false);
            }
        }

        public bool Actived
        {
            get { return _actived; }
            set
            {
                // ResetImage runs after the flag changes, so the CurrKey button's selected image
                // switches to or from the active variant.
                _actived = value;
                this.Invalidate(false);
                ResetImage();
            }
        }
        /// <summary>
        /// 重新设置图片
        /// </summary>
        public void ResetImage()
        {
            // Auto-mixed routes get the auto images, using the active one when the route's input
            // equals the selected auto-mix input. Other routes get the unmuted (routeselect) or
            // muted (routenor) set, with "act" variants for the matching input or for the CurrKey
            // button while Actived with no auto-mix input selected.
            foreach (Control c in this.Controls)
            {
                ValueButton mb = c as ValueButton;
                if (_mixerList.ContainsKey(mb.Name))
                {
                    // Stays empty when no auto-mix input is selected, so no input key can match
                    // it.
                    string sin = "";
                    if (AutoMixInControl.SelectedAutoMixIn != null) sin = AutoMixInControl.SelectedAutoMixIn.Tag.ToString();
                    if (CheckAutoMix(mb.Name))
                    {
                        // The input key is the part before '-', e.g. "In2" from "In2-Out0".
                        string[] keys = mb.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        string inkey = keys[0];
                        if (AutoMixInControl.SelectedAutoMixIn != null) sin = AutoMixInControl.SelectedAutoMixIn.Tag.ToString();

                        // Auto-mix images come from Properties.Resources rather than AppResource.
                        mb.NormalImage = mb.SelectedImage = (inkey == sin ? Properties.Resources.routeactauto : Properties.Resources.routeauto);
                        mb.NormalHoverImage = mb.SelectHoverImage = Properties.Resources.routeautohover;
                    }
                    else
                    {
                        string[] keys = mb.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        string inkey = keys[0];
                        if (_mixerList[mb.Name].Mixer.Mute == 0)
                        {
                            if (inkey == sin)
                            {
                                mb.NormalImage = AppResource.GetResource("routeact");
                                mb.SelectedImage = AppResource.GetResource("routeact");
                            }
                            else
                            {
                                mb.NormalImage = AppResource.GetResource("routeselect");
                                // Only SelectedImage changes, so the highlight shows while the
                                // button is Selected.
                                if (_actived && sin == "" && mb.Name == _currKey) mb.SelectedImage = AppResource.GetResource("routeact");
                                else mb.SelectedImage = AppResource.GetResource("routeselect");
                            }
                            mb.NormalHoverImage = mb.SelectHoverImage = AppResource.GetResource("routeselecthover");
                        }
                        else
                        {

                            if (inkey == sin)
                            {
                                mb.NormalImage = AppResource.GetResource("routenoract");
                                mb.SelectedImage = AppResource.GetResource("routenoract");
                            }
                            else
                            {

                                mb.NormalImage = AppResource.GetResource("routenor");
                                // Same rule as the unmuted branch, using the muted image pair.
                                if (_actived && sin == "" && mb.Name == _currKey) mb.SelectedImage = AppResource.GetResource("routenoract");
                                else mb.SelectedImage = AppResource.GetResource("routenor");
                            }
                            mb.NormalHoverImage = mb.SelectHoverImage = AppResource.GetResource("routehover");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示上方连接线
        /// </summary>
        public bool ShowTopLine
        {
            get { return _showTopLine; }
            set
            {
                _showTopLine = value;
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// 显示下方连接线
        /// </summary>
        public bool ShowBottomLine
        {
            get { return _showBottomLine; }
            set
            {
                _showBottomLine = value;
                this.Invalidate(false);
            }
        }
        /// <summary>
        /// 显示输入通道标签
        /// </summary>
        public bool ShowInText
        {
            get { return _showInText; }
            set
            {
                _showInText = value;
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// 输入通道的显示文本
        /// </summary>
        [Description("输入通道的显示文本")]
        public List<string> ShowInChannelText
        {
              get { return _showInChannelText; }
            set
            {
                _showInChannelText = value;
                this.Invalidate(false);
            }
        }
        #endregion
        #region 方法

        /// <summary>
        /// Existing buttons whose name fits an index are reused and keep their images and handlers;
        /// only new buttons get handlers, so Click is never attached twice. Leftover buttons are
        /// removed and Width is set to the last button's right edge.
        /// </summary>
        public void Initi()
        {

            for (int i = 0; i < this.Controls.Count; i++)
            {
                ValueButton b = this.Controls[i] as ValueButton;
                // Assigning by name means a later button with the same name replaces an earlier
                // one in the lookup.
                mixList[b.Name] = b;
            }

            int maxW = _textOffset;

            //创建输出通道
            AppStyleCfg style = AppStyleCfg.GetAppStyle(AppCommon.ProName, "RouteControl");
            for (int i = 0; i < _inputNum; i++)
            {
                string name = "In" + i + "-" + _outChannel;

                ValueButton mb = null;
                if (mixList.ContainsKey(name))
                {
                    mb = mixList[name];
                    // Removing the reused button leaves only unmatched buttons in mixList for
                    // removal below.
                    mixList.Remove(name);
                }
                else
                {
                    mb = new ValueButton();
                    // Placeholder until ResetGain or MixerList writes a real gain.
                    mb.Text = "-45.8dB";
                    mb.NormalImage = AppResource.GetResource("routenor");
                    mb.NormalHoverImage = AppResource.GetResource("routehover");
                    mb.SelectedImage = AppResource.GetResource("routeselect");
                    mb.SelectHoverImage = AppResource.GetResource("routeselecthover");
                    mb.FontColor = Color.FromArgb(200, SystemColors.ControlText);
                    // A style entry overrides the default semi-transparent font colour.
                    if (style.AttributeMap.ContainsKey("ButtonFontColor")) mb.FontColor = AppStyleCfg.ToColor(style.AttributeMap["ButtonFontColor"]);
                    mb.Font = new Font("Calibri", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    mb.Width = 38;
                    mb.Height = 18;
                    mb.TextAlign = ContentAlignment.MiddleCenter;
                    mb.Click += new EventHandler(btn_Click);

                    mb.DoubleClick += new EventHandler(btn_DoubleClick);
                }
                mb.Name = "In" + i + "-" + _outChannel;
                // With defaults, buttons sit 51 pixels apart: i = 2 gives 50 + 76 + 26 = 152.
                mb.Left = _textOffset + 38 * i + _space * i;
                mb.Top = (this.Height - mb.Height) / 2;
                // OnPaint parses this index to choose the input caption.
                mb.Tag = i;
                this.Controls.Add(mb);

                // Right edge of the last button: for 2 inputs with defaults, 50 + 51 * 1 + 38 =
                // 139; with no inputs the width stays at _textOffset.
                maxW = _textOffset + (mb.Width + _space) * i + 38;
            }

            // Buttons whose names fit no current index, such as after InputNum shrinks or
            // OutChannel changes, are removed from the control here.
            foreach (KeyValuePair<string, ValueButton> pair in mixList)
            {
                mixQueue.Enqueue(pair.Value);
            }
            mixList.Clear();

            while (0 < mixQueue.Count)
            {
                ValueButton b = mixQueue.Dequeue();
                this.Controls.Remove(b);
            }
            this.Width = maxW;
            this.Invalidate(false);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            ValueButton mb = sender as ValueButton;
            // Stored before any branch, so the DoubleClick handler that follows a click works on
            // this button.
            _currKey = mb.Name;
            if (RouteControl.CheckAutoMix(_currKey))
            {
                //自动混音
                AutoMixInControl mic = null;
                string[] keys = mb.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                string inkey = keys[0];
                mic = AutoMixControl.AutoInList.FirstOrDefault(d => d.Tag.ToString() == inkey);
                if (AutoMixInControl.SelectedAutoMixIn != null)
                {
                    // The previous selection is cleared only when a different match exists; with
                    // no match it stays as it was.
                    if (mic != null && AutoMixInControl.SelectedAutoMixIn.Tag.ToString() != mic.Tag.ToString())
                    {
                        AutoMixInControl.SelectedAutoMixIn.Selected = false;
                        AutoMixInControl.SelectedAutoMixIn = null;
                    }
                }
                if (mic != null)
                {
                    mic.Selected = true;
                    AutoMixInControl.SelectedAutoMixIn = mic;
                }
            }
            // Click always selects the button regardless of mute; MixerList and double-click set
            // Selected from the mute byte.
            mb.Selected = true;

            //触发集成事件
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }

        private void btn_DoubleClick(object sender, EventArgs e)
        {
            ValueButton mb = sender as ValueButton;
            // Relies on the preceding Click having set _currKey to this button; auto-mixed routes
            // are never toggled.
            if (RouteControl.CheckAutoMix(_currKey)) return;
            if (!(_mixerList.ContainsKey(_currKey)))
            {
                mb.Selected = false;
                return;
            }
            byte mute = _mixerList[_currKey].Mixer.Mute;
            // Toggles 0 to 1 and every non-zero value to 0; Selected then means unmuted.
            mute = (mute == 0 ? (byte)1 : (byte)0);
            mb.Selected = (mute == 0 ? true : false);
            _mixerList[_currKey].Mixer.Mute = mute;
            // Setting Actived repaints in red and reruns ResetImage with the new mute value.
            Actived = true;
            //触发集成事件
            if (ItemDoubleClick != null)
            {
                ItemDoubleClick(this, e);
            }
        }

        #region 重写相关事件
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            foreach (Control c in this.Controls)
            {
                // Keeps every child vertically centred after the height changes.
                c.Top = (this.Height - c.Height) / 2;
            }
        }
        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Clicking the strip itself repaints it.
            this.Invalidate(false);
            base.OnClick(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {

            //设置画布为和控件等大小
            if (bmpBuff != null)
            {
                // A size change invalidates the buffer; both objects are disposed before a new
                // pair is made below.
                if (bmpBuff.Width != this.Width || bmpBuff.Height != this.Height)
                {
                    grpBuff.Dispose();
                    bmpBuff.Dispose();
                    bmpBuff = null;
                }
            }
            if (bmpBuff == null)
            {
                bmpBuff = new Bitmap(this.Width, this.Height);
                grpBuff = Graphics.FromImage(bmpBuff);
            }
            //清掉原画布上原有的东西
            grpBuff.Clear(Color.Transparent);
            Graphics grp = e.Graphics;
            //创建画笔
            Pen p = new Pen(Color.FromArgb(145, 145, 145), 1f);
            Color tColor = Color.FromArgb(150, SystemColors.WindowText);
            AppStyleCfg style = AppStyleCfg.GetAppStyle(AppCommon.ProName, "RouteControl");
            if (style.AttributeMap.ContainsKey("TextColor"))
            {
                // A TextColor style entry overrides the default semi-transparent text colour.
                tColor = p.Color = AppStyleCfg.ToColor(style.AttributeMap["TextColor"]);
            }
            if (!string.IsNullOrEmpty(Text))
            {
                SizeF sf = grpBuff.MeasureString(Text, _textFont);
                SolidBrush sb = new SolidBrush(tColor);

                if (_actived) sb.Color = Color.Red;
                // Centres Text in the offset area: offset 50 and text 30 wide give x = 10.
                grpBuff.DrawString(Text, _textFont, sb, (_textOffset - sf.Width) / 2, (Height - sf.Height) / 2);
                sb.Dispose();
            }

            foreach (Control c in this.Controls)
            {
                p.Color = Color.FromArgb(145, 145, 145);
                //如果显示顶部连接线
                if (_showTopLine)
                {
                    // Vertical line at the button's centre from the top edge down to the button.
                    grpBuff.DrawLine(p, c.Left + c.Width / 2, 0, c.Left + c.Width / 2, c.Top);
                }
                //如果显示底部连接线
                if (_showBottomLine)
                {
                    // Starts on the button's last pixel row and runs to the control's bottom edge.
                    grpBuff.DrawLine(p, c.Left + c.Width / 2, c.Bottom - 1, c.Left + c.Width / 2, this.Height);
                }

                if (_showInText)
                {
                    // Inlist gives the default label; an index of 8 or more has none unless
                    // ShowInChannelText covers it.
                    int index = int.Parse(c.Tag.ToString());
                    string t = index < Inlist.Count ? "IN " + Inlist[index] : "";
                    if (ShowInChannelText != null && ShowInChannelText.Count > 0)
                    {
                        // A custom caption replaces the default only when the list reaches this
                        // index, upper-cased: ["mic1"] turns index 0 into "MIC1" while index 1
                        // keeps "IN B".
                        if (ShowInChannelText.Count > index) t = ShowInChannelText[index].ToUpper();
                    }
                  
                    SizeF sf = grpBuff.MeasureString(t, _textFont);
                    SolidBrush sb = new SolidBrush(tColor);
                    // Centres the caption in the gap above the button.
                    grpBuff.DrawString(t, _textFont, sb, c.Left + (c.Width - sf.Width) / 2, (c.Top - sf.Height) / 2);
                }
                if (_actived) p.Color = Color.Red;
                // Connector across the gap to the right of each button, one pixel above its
                // middle; red while Actived.
                grpBuff.DrawLine(p, c.Right, c.Top + c.Height / 2 - 1, c.Right + _space, c.Top + c.Height / 2 - 1);
            }
            // One draw from the buffer puts the finished frame on screen.
            grp.DrawImage(bmpBuff, 0, 0);
            p.Dispose();
        }
        #endregion
       /// <summary>
       /// 设置增益
       /// </summary>
       /// <param name="ink"></param>
       /// <param name="gain"></param>
        public void SetValues(string ink, float gain)
        {
            foreach (Control c in this.Controls)
            {
                ValueButton b = c as ValueButton;
                string key = b.Name;
                string[] keys = key.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                string inkey = keys[0];
                string outkey = keys[1];

                DataRow row = CSysMess.CurDevRow;
                DevMess mess = row["mess"] as DevMess;
               
                if (RouteControl.CheckAutoMix(b.Name))
                {
                    if (ink == inkey)
                    {
  
                        b.Text = gain.ToString("0.0") + "dB";
                        b.Invalidate(false);
                    }
                }
               
            }
        }
        public void SetValue(string key, float gain)
        {
 
             // The ControlCollection string indexer returns null for an unknown name, so an
             // unknown key does nothing.
             ValueButton b = this.Controls[key] as ValueButton;
            if (b == null)
            {
                return;
            }
           
            b.Text = gain.ToString("0.0") + "dB";
            b.Invalidate(false);
        }
        /// <summary>
        /// 检查是否自动混音
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool CheckAutoMix(string key)
        {
            bool state = false;
            string[] keys = key.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            string inkey = keys[0];
            string outkey = keys[1];

            DataRow row = CSysMess.CurDevRow;
            DevMess mess = row["mess"] as DevMess;

            // With no device information no route counts as auto-mixed.
            if (mess == null) return false;
           
            // Example: "In1-Out0" is auto-mixed when the device has "AutoMix-Out0" with Mute other
            // than 1 and "In1" in AutoMixInList with Auto equal to 1.
            if (mess.MixerList != null && mess.MixerList.ContainsKey("AutoMix-"+ outkey))
            {
                //如果输出通道未静音，并且输入通道并同时处于自动模式
                if (
                    mess.MixerList["AutoMix-"+outkey].Mixer.Mute != 1  
                    && mess.AutoMixInList.ContainsKey(inkey)
                    && mess.AutoMixInList[inkey].Mixer.Auto == 1) state = true;
            }
            return state;
        }
        /// <summary>
        /// 重置增益
        /// </summary>
        public void ResetGain()
        {

            // Takes each button's gain from the device record: the auto-mix input's Pre_Gain for
            // auto-mixed routes, else the device mixer Gain.
            foreach (Control c in this.Controls)
            {
                ValueButton b = c as ValueButton;
                string key = b.Name;
                string[] keys = key.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                string inkey = keys[0];
                string outkey = keys[1];

                DataRow row = CSysMess.CurDevRow;
                DevMess mess = row["mess"] as DevMess;
                // Stays 0 when neither source has the key, so the button shows "0.0dB".
                float gain = 0;
                if (RouteControl.CheckAutoMix(key))
                {
                    gain = mess.AutoMixInList[inkey].Mixer.Pre_Gain;
                }
                else  if (mess.MixerList.ContainsKey(b.Name))
                {
                    gain = mess.MixerList[b.Name].Mixer.Gain;
                }
                b.Text = gain.ToString("0.0") + "dB";
                b.Invalidate(false);
            }
        }
        #endregion

  
    }
}
