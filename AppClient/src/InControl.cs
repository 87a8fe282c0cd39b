/*
 * Builds one channel row as a PictureBox. The row holds mute, noise-gate, gain, phase and delay
 * buttons, plus a phantom-power button, a feedback button, a line/mic selector and a mic-gain box.
 * Initi lays these out in one row, and OnPaint draws a title, optional tip labels and connecting
 * lines behind them. Setters such as Mute, Power, Line or FeedBack push state into the buttons.
 * Mouse, click and value handlers update the private fields and raise the single ValueChanged
 * event, with ValueType naming the changed group. The ctrls list fixes both the layout order in
 * Initi and the drawing order in OnPaint, so Initi must run again after visibility flags change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using AppHelper;

namespace AppClient
{
    public partial class InControl : PictureBox,IText
    {
        #region 属性
        public bool b = false;
        /// <summary>
        /// Prompt strings filled by SetLableText for the current system language; text2 is the
        /// question asked in btn_Power_MouseDown before phantom power is turned on.
        /// </summary>
        string text = "";
        string text1 = "";
        string text2 = "";
        string text3 = "";

        /// <summary>
        /// Tells ValueChanged listeners which group changed: Gain is also reported for mute and
        /// phase presses, and Power is also reported for line/mic switching and mic-gain selection.
        /// </summary>
        public enum ChangeType
        {
            Gain,
            NoiseGate,
            Delay,
            Power,
            FeedBack
        }

        /// <summary>
        /// Off-screen bitmap and its Graphics used by OnPaint; both are recreated whenever the
        /// control size no longer matches the bitmap.
        /// </summary>
        Bitmap bmpBuff = null;
        Graphics grpBuff = null;

        /// <summary>
        /// Controls in left-to-right order: Initi places only the visible ones in this sequence and
        /// OnPaint draws tip labels and separator lines in the same sequence, so reordering the Add
        /// calls in the constructor moves controls on screen.
        /// </summary>
        List<Control> ctrls = new List<Control>();

        bool inputModeVisible = true;
        /// <summary>
        /// 指示显示通道模式或处理通道模式
        /// </summary>
        public bool InputModeVisible
        {
            get { return inputModeVisible; }
            // Chained assignment updates the field and the label together; Initi later combines
            // this flag with InputModeEnabled and, when line switching is enabled, hides btn_Input
            // whenever this is true.
            set { inputModeVisible = btn_InputMode.Visible = value; }
        }

        /// <summary>
        /// Line Mic模式按钮颜色
        /// </summary>
        Color inputModeColor = Color.White;
        public Color InputModeColor
        {
            get { return inputModeColor; }
            set { inputModeColor = btn_InputMode.BackColor = value; }
        }

        Image inputModeImage = null;

        /// <summary>
        /// Line Mic模式按钮图片
        /// 不能与InputModeColor同时使用，只能选其中一个
        /// </summary>
        public Image InputModeImage
        {
            get { return inputModeImage; }
            set { inputModeImage = btn_InputMode.Image = value; }
        }

        private string inputModeText = "";

        /// <summary>
        /// 显示InputMode的文本，多个通道设成一样的，显示出来好看点
        /// </summary>
        public string InputModeText
        {
            get { return inputModeText; }
            // Spaces are stripped before storing and displaying, so "LINE IN" becomes "LINEIN"; a
            // null value throws here because Replace is called on it.
            set { inputModeText = btn_InputMode.Text = value.Replace(" ", ""); }
        }

        bool inputModeEnabled = true;

        /// <summary>
        /// 指示通道是否开启
        /// </summary>
        public bool InputModeEnabled
        {
            get { return inputModeEnabled; }
            set
            {
                inputModeEnabled = value;
                // The label is shown only when both this flag and InputModeVisible are true;
                // either one false hides it.
                btn_InputMode.Visible = inputModeEnabled && inputModeVisible;
            }
        }

        /// <summary>
        /// Maps each child control name to its tip text; the constructor fills it with the name
        /// minus "btn_", upper-cased (for example "btn_Mute" gives "MUTE"), SetLableText overwrites
        /// entries and OnPaint looks them up by control name.
        /// </summary>
        Dictionary<string, string> _textList = new Dictionary<string, string>();

        byte _mute = 0;
        /// <summary>
        /// 静音开关
        /// </summary>
        public byte Mute
        {
            get { return _mute; }
            set
            {
                _mute = value;
                // Any nonzero value selects the mute button; only 0 clears it.
                btn_Mute.Selected = _mute == 0 ? false : true;
            }
        }

        bool _powerEnabled = true;
        /// <summary>
        /// 指示幻象电源按钮是否显示
        /// </summary>
        public bool PowerEnabled
        {
            get { return _powerEnabled; }
            // Shows or hides the phantom-power button; the row is not re-laid out until Initi
            // runs.
            set { _powerEnabled = btn_Power.Visible = value; }
        }

        bool _feedbackLevelEnabled = true;
        /// <summary>
        /// 指示反馈抑制是否可切换等级
        /// </summary>
        public bool FeedBackLevelEnabled
        {
            get { return _feedbackLevelEnabled; }
            // When false the feedback button only toggles OFF and ON; when true it steps through
            // LEVEL 1 and LEVEL 2 as traced in btn_MouseDown.
            set { _feedbackLevelEnabled = value; }
        }

        bool _feedbackEnabled = true;
        /// <summary>
        /// 指示反馈按钮是否显示
        /// </summary>
        public bool FeedBackEnabled
        {
            get { return _feedbackEnabled; }
            set { _feedbackEnabled = btn_FeedBack.Visible = value; }
        }

        bool _lineEnabled = true;

        /// <summary>
        /// 指示线路按钮是否显示
        /// </summary>
        public bool LineEnabled
        {
            get { return _lineEnabled; }
            // Allows the line/mic selector to appear; Initi then shows it only while
            // InputModeVisible is false and otherwise shows the mode label instead.
            set { _lineEnabled = btn_Input.Visible = value; }
        }

        bool _micGainEnabled = true;

        /// <summary>
        /// 指示咪增益下拉框是否显示
        /// </summary>
        public bool MicGainEnabled
        {
            get { return _micGainEnabled; }
            set { _micGainEnabled = cboMicGain.Visible = value; }
        }
        /// <summary>
        /// 更新咪增益列表
        /// </summary>
        /// <param name="micGainList"></param>
        public void SetMicGainList(string[] micGainList)
        {
            // A null or empty list hides the mic-gain box through MicGainEnabled, and any entry
            // shows it; SensitivityLevel later indexes into these items.
            cboMicGain.Items = micGainList;

            if (cboMicGain.Items == null || cboMicGain.Items.Length==0)MicGainEnabled= false;
            else MicGainEnabled = true;
        }
        bool _delayEnabled = true;
        /// <summary>
        /// 指示延时按钮是否显示
        /// </summary>
        public bool DelayEnabled
        {
            get { return _delayEnabled; }
            set
            {
                _delayEnabled = btn_Delay.Visible = value;

                // Unlike ShowDelay, this setter re-runs Initi, so the row is re-laid out at once.
                Initi();//延迟显示了需要重新定位下位置
            }
        }


        uint _power = 0;
        /// <summary>
        /// 幻象电源开关
        /// </summary>
        public uint Power
        {
            get { return _power; }
            set
            {
                _power = value;
                // Nonzero means phantom power is on and selects the button.
                btn_Power.Selected = _power == 0 ? false : true;
            }
        }

        uint _feedbackLevel = 0;
        /// <summary>
        /// 反馈等级
        /// </summary>
        public uint FeedBackLevel
        {
            get { return _feedbackLevel; }
            set
            {
                _feedbackLevel = value;
                // FeedBackLevel and FeedBack both redraw through RefreshFeedBackButton, so either
                // may be set first.
                RefreshFeedBackButton();
            }
        }

        /// <summary>
        /// Uses the inverted convention: 0 means the feedback function is active (blue button), 1
        /// means off; the start value 1 matches the designer's "OFF" text.
        /// </summary>
        uint _feedback = 1;
        /// <summary>
        /// 反馈抑制开关
        /// </summary>
        public uint FeedBack
        {
            get { return _feedback; }
            set
            {
                _feedback = value;
                RefreshFeedBackButton();
            }
        }

        /// <summary>
        /// Derives the button look from both fields. With _feedback 0, level 1 shows "LEVEL 1",
        /// level 2 shows "LEVEL 2" and any other level shows "ON", all white on blue. With any
        /// nonzero _feedback it shows "OFF" in black on white, whatever the level.
        /// </summary>
        void RefreshFeedBackButton()
        {
            if (_feedback == 0)
            {
                btn_FeedBack.BackColor = Color.DeepSkyBlue;
                btn_FeedBack.FontColor = Color.White;

                if (_feedbackLevel == 1)
                {
                    btn_FeedBack.Text = "LEVEL 1";
                }
                else if (_feedbackLevel == 2)
                {
                    btn_FeedBack.Text = "LEVEL 2";
                }
                else
                {
                    btn_FeedBack.Text = "ON";
                }
            }
            else
            {
                btn_FeedBack.BackColor = Color.White;
                btn_FeedBack.FontColor = Color.Black;
                btn_FeedBack.Text= "OFF";
            }
        }

        /// <summary>
        /// Per the click handlers, 0 means MIC and 1 means LINE.
        /// </summary>
        ushort _line = 0;
        /// <summary>
        /// Line Mic输入选择
        /// </summary>
        public ushort Line
        {
            get { return _line; }
            set
            {
                _line = value;

                // Each child of btn_Input is cast to ValueButton and matched by Name "LINE" or
                // "MIC"; the combo and power updates sit inside the loop, so they run once per
                // child and not at all when btn_Input has no children.
                foreach (Control a in btn_Input.Controls)
                {

                    switch ((a as ValueButton).Name)
                    {
                        case "LINE":
                            (a as ValueButton).Selected = _line == 0 ? false : true;
                            (a as ValueButton).Enabled = _line == 0 ? true : false;
                            break;
                        case "MIC":
                            (a as ValueButton).Selected = _line == 1 ? false : true;
                            (a as ValueButton).Enabled = _line == 1 ? true : false;
                            break;
                    }
                    // The mic-gain box is enabled only in mic mode (_line 0).
                    cboMicGain.Enabled = _line == 0 ? true : false; ;
                    // The power button follows the same rule, except for one application
                    // configuration name, where its enabled state is left as it was.
                    if (!AppCfg.CurrentAppConfig.Name.Equals("ixrolix"))
                        btn_Power.Enabled = _line == 0 ? true : false; ;
                }
            }
        }

        ushort _sensitivityLevel = 0;
        /// <summary>
        /// sfc咪灵敏度
        /// </summary>
        public ushort SensitivityLevel
        {
            get { return _sensitivityLevel; }
            set
            {
                _sensitivityLevel = value;
                // The level indexes the mic-gain items to set the shown text: level 2 with items
                // {"0dB","10dB","20dB"} shows "20dB". With no items only the field changes.
                if (cboMicGain.Items != null && cboMicGain.Items.Length != 0)
                cboMicGain.Text = cboMicGain.Items[_sensitivityLevel]; ;
            }
        }

        byte _phase = 1;
        /// <summary>
        /// 相位开关
        /// </summary>
        public byte Phase
        {
            get { return _phase; }
            set
            {
                _phase = value;
                // Uses the opposite sense from Mute: 1 leaves the button unselected and any other
                // value selects it.
                btn_Phase.Selected = _phase == 1 ? false : true;
            }
        }

        /// <summary>
        /// 增益值
        /// </summary>
        public float Gain
        {
            // Gain, Delay and NoiseGate keep no field of their own and pass straight through to
            // the embedded up/down fields, whose designer ranges are -60 to 6, 0 to 25 and -120 to
            // -60.
            get { return txt_Gain.Value; }
            set { txt_Gain.Value = value; }
        }

        /// <summary>
        /// 延时值
        /// </summary>
        public float Delay
        {
            get { return txt_Delay.Value; }
            set { txt_Delay.Value = value; }
        }

        /// <summary>
        /// 噪声门值
        /// </summary>
        public float NoiseGate
        {
            get { return txt_Ng.Value; }
            set { txt_Ng.Value = value; }
        }

        /// <summary>
        /// 指示Value的修改类型
        /// </summary>
        ChangeType _valueType = ChangeType.Gain;
        /// <summary>
        /// Read-only; each handler sets it just before raising ValueChanged, so listeners must read
        /// it inside their event handler.
        /// </summary>
        public ChangeType ValueType
        {
            get { return _valueType; }
        }

        int _space = 10;
        /// <summary>
        /// 按钮间隔
        /// </summary>
        public int Space
        {
            get { return _space; }
            // Initi overwrites this with its computed gap, so a value set here lasts only until
            // the next layout.
            set { _space = value; }
        }

        int _textOffset = 50;
        //文字偏移
        /// <summary>
        /// 字体的左边与控件的左边的偏移
        /// </summary>
        public int TextOffset
        {
            // Width of the area in which OnPaint centres the title, and the width Initi gives the
            // row when no control is placed.
            get { return _textOffset; }
            set { _textOffset = value; }
        }

        bool _showDelay = false;
        /// <summary>
        /// 设置是否显示Delay按钮
        /// </summary>
        public bool ShowDelay
        {
            get { return _showDelay; }
            set
            {
                // Shows or hides the delay button without re-layout; DelayEnabled does the same
                // and also calls Initi.
                _showDelay = btn_Delay.Visible = value;
            }
        }

        /// <summary>
        /// -1 means no link group; OnPaint colours the title background only for numbers found in
        /// ControlMess.ColorLockImage.
        /// </summary>
        int _linkNo = -1;
        public int LinkNo
        {
            get { return _linkNo; }
            set
            {
                _linkNo= value;
            }
        }

        /// <summary>
        /// Control Instance Variable
        /// 仅仅声明InControl本身的Text属性的Browsable属性
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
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

        Font _textFont = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// 控件Text字体
        /// </summary>
        public Font TextFont
        {
            get { return _textFont; }
            set 
            { 
                _textFont = value;
                // Invalidates so the title is remeasured with the new font on the next paint.
                this.Invalidate(false);
            }
        }

        Font _tipFont = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// 按钮提示文字字体
        /// </summary>
        public Font TipFont
        {
            get { return _tipFont; }
            set
            {
                _tipFont = value;
                this.Invalidate(false);
            }
        }

        bool _showTipText = false;
        /// <summary>
        /// 指示是否显示按钮上方的提示文字
        /// </summary>
        public bool ShowTipText
        {
            get { return _showTipText; }
            set
            {
                _showTipText = value;
                this.Invalidate(false);
            }
        }

        bool _showQuestion = true;
        /// <summary>
        /// 指示是否显示提示框
        /// </summary>
        public bool ShowQuestion
        {
            get { return _showQuestion; }
            // When false, turning phantom power on skips the Yes/No/Cancel prompt.
            set { _showQuestion = value; }
        }

        [Description("噪声门最大值"), Category("附加属性")]
        public float NgMaxValue
        {
            get { return txt_Ng.MaxValue;}
            set { txt_Ng.MaxValue = value;}
        }

        [Description("噪声门最小值"), Category("附加属性")]
        public float NgMinValue
        {
            get { return txt_Ng.MinValue; }
            set { txt_Ng.MinValue = value; }
        }

        [Description("增益最大值"), Category("附加属性")]
        public float GainMaxValue
        {
            get { return txt_Gain.MaxValue; }
            set { txt_Gain.MaxValue = value; }
        }

        [Description("增益最小值"), Category("附加属性")]
        public float GainMinValue
        {
            get { return txt_Gain.MinValue; }
            set { txt_Gain.MinValue = value; }
        }

        [Description("延时最大值"), Category("附加属性")]
        public float DelayMaxValue
        {
            get { return txt_Delay.MaxValue; }
            set { txt_Delay.MaxValue = value; }
        }

        [Description("延时最小值"), Category("附加属性")]
        public float DelayMinValue
        {
            get { return txt_Delay.MinValue; }
            set { txt_Delay.MinValue = value; }
        }

        //返回按钮高度
        public int ItemHeight
        {
            // Height of the gain button, 19 in the designer.
            get { return btn_Gain.Height; }
        }
        byte _delayBypass = 0;
        /// <summary>
        /// 延迟旁通 0：打开 1：旁通
        /// </summary>
        public byte DelayBypass
        {
            get { return _delayBypass; }
            set
            {
                _delayBypass = value;
                // Only 1 disables the delay field; any other value, not only 0, enables it.
                txt_Delay.Enabled = _delayBypass == 1 ? false : true;
            }
        }
        uint _ngBypass = 0;
        /// <summary>
        /// 噪声门旁通 0：打开 1：旁通
        /// </summary>
        public uint NgBypass
        {
            get { return _ngBypass; }
            set
            {
                _ngBypass = value;
                // Same rule as DelayBypass, applied to the noise-gate field.
                txt_Ng.Enabled = _ngBypass == 1 ? false : true;
            }
        }
        #endregion

        [Description("Value改变事件"), Category("附加属性")]
        public event EventHandler ValueChanged = null;

        #region 事件
        /// <summary>
        /// 显示对话框的事件抛出函数
        /// </summary>
        public static DialogResult ShowTips(string textNo)
        {
            // Opens a modal FrmMessBox with an OK button for the given text key and a fixed title
            // key, and returns the dialog result.
            FrmMessBox msgBox = new FrmMessBox(textNo, "T0001", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return msgBox.ShowDialog();
        }

        public static DialogResult ShowYesNoCancelAndQuestion(string textNo)
        {
            // btn_Power_MouseDown treats only Yes as consent, so No and Cancel behave the same
            // there.
            FrmMessBox msgBox = new FrmMessBox(textNo, "T0002", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return msgBox.ShowDialog();
        }
        #endregion

        #region 构造
        public InControl()
        {
            // The designer must run first because every later step reads the child controls it
            // creates.
            InitializeComponent();

            //初始化按钮根据不同客户端显示不同背景图
            FormBase.LoadStyle(this, this.GetType().Name);

            // Built before the text fields are moved into their buttons, so entries such as
            // "txt_Gain" → "TXT_GAIN" exist too; two children with the same name would make Add
            // throw.
            foreach (Control ctrl in this.Controls)
            {
                _textList.Add(ctrl.Name, ctrl.Name.Replace("btn_", "").ToUpper());
            }

            //txt_Ng的位置
            txt_Ng.Top = (btn_Ng.Height - txt_Ng.Height) / 2 + 1;
            // Centres the field inside its button: a 54x19 button and a 50x14 field give Top
            // (19-14)/2+1 = 3 and Left (54-50)/2 = 2. Adding it to the button reparents it, so it
            // moves with the button in Initi.
            txt_Ng.Left = (btn_Ng.Width - txt_Ng.Width) / 2;
            btn_Ng.Controls.Add(txt_Ng);
            // Places 0, 1 and 2 for noise gate, gain and delay match their designer increments of
            // 1, 0.1 and 0.01.
            txt_Ng.Places = 0;

            //txt_Gain的位置
            txt_Gain.Top = (btn_Gain.Height - txt_Gain.Height) / 2 + 1;
            txt_Gain.Left = (btn_Gain.Width - txt_Gain.Width) / 2;
            btn_Gain.Controls.Add(txt_Gain);
            txt_Gain.Places = 1;

            //txt_Delay的位置
            txt_Delay.Top = (btn_Delay.Height - txt_Delay.Height) / 2 + 1;
            txt_Delay.Left = (btn_Delay.Width - txt_Delay.Width) / 2;
            btn_Delay.Controls.Add(txt_Delay);
            txt_Delay.Places = 2;

            btn_Input.LineClick += new EventHandler(btn_Input_LineClick);
            btn_Input.MicClick += new EventHandler(btn_Input_MicClick);

            // The order of these Adds is the on-screen order used by Initi and OnPaint.
            ctrls.Add(btn_InputMode);

            ctrls.Add(btn_Input);
            ctrls.Add(cboMicGain);
            ctrls.Add(btn_Power);
            ctrls.Add(btn_FeedBack);
            ctrls.Add(btn_Mute);
            ctrls.Add(btn_Ng);
            ctrls.Add(btn_Gain);
            ctrls.Add(btn_Phase);
            ctrls.Add(btn_Delay);
        }

        /// <summary>
        /// Places visible controls left to right from x = 53, widening the gaps as more controls
        /// are hidden, and bottom-aligns every control. It then sets the row width to the right
        /// edge of the last one placed. Call it after any visibility change.
        /// </summary>
        public void Initi()
        {
            int w = _textOffset;

            int ctrlCount = ctrls.Count;
            int leftOffset = 0;
            int left = 53;

            //把widthhalf设为70
            int widthHalf = 70;

            int realCtrlCount = 0;

            // With line switching on, the selector and mode label are exclusive; without it, only
            // InputModeEnabled decides the label for this pass.
            if (LineEnabled)
                btn_Input.Visible = !InputModeVisible;
            else
                btn_InputMode.Visible = InputModeEnabled;

            //计算间隔
            for (int i = 0; i < ctrlCount; i++)
            {
                Control ctrl = ctrls[i];
                // Only visible direct children are counted; each other control adds a third of its
                // width to the total gap, so a hidden 54-wide button adds 18.
                if (ctrl.Visible && ctrl.Parent == this) realCtrlCount++;
                else widthHalf += ctrl.Width / 3;
            }

            // Integer spacing: if hidden controls added 36 and six are counted, _space =
            // (70+36)/(6-1) = 21.
            _space = widthHalf / (realCtrlCount - 1);

            //设置控件位置
            for (int x = 0; x < ctrlCount; x++)
            {
                Control ctrl = ctrls[x];
                if (ctrl.Visible && ctrl.Parent == this)
                {
                    ctrl.Left = left + leftOffset;
                    // Each left edge is the previous one's right edge plus the gap: 54-wide
                    // controls with _space 21 start at 53, 128, 203 and so on.
                    leftOffset += ctrl.Width + _space;

                    w = ctrl.Right;
                }

                // Bottom-aligns every control, hidden or not: in a 27-high row a 19-high button
                // gets Top 8, and btn_Input (29 high) gets 27-29+8 = 6.
                ctrl.Top = this.Height - ctrl.Height + (ctrl.Name == "btn_Input" ? 8 : 0);
            }

            // When the label ends up hidden it is parked at x 53, level with the gain button, so
            // OnPaint can draw a line to its left edge.
            btn_InputMode.Visible = InputModeVisible && InputModeEnabled;
            if (!btn_InputMode.Visible)
            {
                btn_InputMode.Left = left;
                btn_InputMode.Top = btn_Gain.Top;
            }

            // The row width becomes the right edge of the last placed control, or _textOffset when
            // nothing was placed.
            this.Width = w;

            this.Invalidate(false);
        }

        /// <summary>
        /// Maps the sending field's name to a ChangeType; any other name leaves the previous
        /// ValueType and still raises the event.
        /// </summary>
        private void txt_ValueChanged(object sender, EventArgs e)
        {
            MyUpDownText item = sender as MyUpDownText;
            switch (item.Name)
            {
                case "txt_Ng":
                    _valueType = ChangeType.NoiseGate;
                    break;
                case "txt_Gain":
                    _valueType = ChangeType.Gain;
                    break;
                case "txt_Delay":
                    _valueType = ChangeType.Delay;
                    break;
            }
            if (ValueChanged != null) ValueChanged.Invoke(this, e);
        }
        #endregion

        /// <summary>
        /// Draws the title, optional tip labels and separator lines into the off-screen buffer and
        /// copies it to the screen in one call; child controls paint over it themselves.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (bmpBuff != null)
            {
                // A stale buffer is disposed, Graphics first, whenever the row has been resized.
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

            // Cleared each time, so nothing from the previous frame survives.
            grpBuff.Clear(Color.Transparent);

            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.FromArgb(145, 145, 145), 1f);
            Color color = Color.FromArgb(150, SystemColors.WindowText);
            Color tipColor = Color.FromArgb(80, SystemColors.WindowText);

            /*修改TextColor*/
            AppStyleCfg cfg = AppStyleCfg.GetAppStyle(AppCommon.ProName, "InControl");
            // A TextColor style attribute for this control type replaces the title, tip and line
            // colours together.
            if (cfg.AttributeMap.ContainsKey("TextColor"))
            {
                color = tipColor = pen.Color = AppStyleCfg.ToColor(cfg.AttributeMap["TextColor"]);
            }

            if (!String.IsNullOrEmpty(Text))
            {
                SizeF titleSize = grpBuff.MeasureString(Text, _textFont);
                SolidBrush soildBrush = null;
                if (LinkNo > -1)
                {
                    if (ControlMess.ColorLockImage.ContainsKey(LinkNo))
                    {
                        using (SolidBrush colorObj = new SolidBrush(ControlMess.GroupColor[LinkNo]))
                        {
                            // Fills the group colour behind the title, one pixel larger on each
                            // side, and switches the title to white text on top of it.
                            grpBuff.FillRectangle(colorObj, new RectangleF((_textOffset - titleSize.Width) / 2 - 1, (this.Height - titleSize.Height - 1), titleSize.Width + 2, titleSize.Height + 2));
                        }
                        soildBrush = new SolidBrush(Color.White);
                    }
                    else
                    {
                        soildBrush = new SolidBrush(color);
                    }
                }
                else
                {
                    soildBrush = new SolidBrush(color);
                }
                // Centres the title in the text area: a 30-pixel-wide title with _textOffset 50
                // starts at x 10 and sits on the bottom edge.
                grpBuff.DrawString(Text, _textFont, soildBrush, (_textOffset - titleSize.Width) / 2, this.Height - titleSize.Height);
                soildBrush.Dispose();
            }

            int ctrlCount = ctrls.Count;
            // Vertical position of the separator lines: a 27-high row with btn_Input 29 high gives
            // 27 - 14 + 5 = 18.
            int seprarteY = this.Height - btn_Input.Height / 2 + 5;

            int ctrlDrawIndex = 0;
            for (int i = 0; i < ctrlCount; i++)
            {
                Control ctrl = ctrls[i];
                if (ctrl.Visible)
                {
                    int w = this.Width;
                    if (_showTipText)
                    {
                        // The tip label is centred over the control at the top edge; the lookup
                        // throws if the control name is not in _textList.
                        string txt = _textList[ctrl.Name];
                        SizeF txtSize = grpBuff.MeasureString(txt, _tipFont);
                        SolidBrush b = new SolidBrush(tipColor);
                        float textBeginX = (ctrl.Left + ctrl.Right - txtSize.Width) / 2;
                        grpBuff.DrawString(txt, _tipFont, b, textBeginX, 0f);
                    }
                    // Each visible control draws a line across the gap after it; when the last
                    // list entry is visible the loop stops before drawing its line.
                    if (i < ctrlCount - 1)
                    {
                        w = ctrl.Right + _space;
                    }
                    else break;

                    grpBuff.DrawLine(pen, ctrl.Right, seprarteY, w, seprarteY);

                    //处理下InputMode到btn_Input的线段
                    if (InputModeEnabled && !btn_InputMode.Visible && !btn_Input.Visible && ctrlDrawIndex == 0)
                    {
                        //这是处理InputMode例如设置了Gain/Phase/Mute/Delay但没有设Power，FeedBack或Line的情况
                        grpBuff.DrawLine(pen, ctrl.Left, seprarteY, btn_InputMode.Left, seprarteY);
                    }
                    // Counts drawn controls so that the extra line to the hidden mode label comes
                    // only from the first visible control.
                    ctrlDrawIndex++;
                }
            }

            g.DrawImage(bmpBuff, 0, 0);

            pen.Dispose();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        #region 多语言包


        /// <summary>
        /// Produces "name|text" pairs joined by ';' with no trailing separator, for example
        /// "btn_Mute|MUTE;btn_Ng|NG"; SetLableText reads the same format.
        /// </summary>
        public string GetLableText()
        {
            string result = "";

            //取出要显示的文字
            foreach (string key in _textList.Keys)
            {
                result += key + "|" + _textList[key] + ";";
            }

            return result.TrimEnd(';');
        }

        public void SetLableText(string NameAndTexts)
        {
            // Each of three language codes selects one set of prompts, and any other code leaves
            // the previous prompts. This runs before the empty check, so prompts update even when
            // NameAndTexts is empty.
            if (CSysMess.SysLang == "L001")
            {
                text = "是否切换为" + "MIC" + "模式";
                text1 = "是否切换为" + "LINE" + "模式";
                text2 = "是否打开幻象电源？";
                text3 = "是否关闭幻象电源？";
            }
            if (CSysMess.SysLang == "L002")
            {
                text = "是否切換为" + "MIC" + "模式";
                text1 = "是否切換为" + "LINE" + "模式";
                text2 = "是否打開幻象電源？";
                text3 = "是否關閉幻象電源？";
            }
            if (CSysMess.SysLang == "L003")
            {
                text = "Whether to switch to " + "MIC" + " mode？";
                text1 = "Whether to switch to " + "LINE" + " mode？";
                text2 = "Do you turn on phantom power?";
                text3 = "Do you turn off phantom power?？";
            }

            // Any exception during parsing is swallowed, and entries replaced before it stay
            // replaced.
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                string[] controls = NameAndTexts.Split(';');
                foreach (string controlText in controls)
                {
                    // Entries without '|' and names not already in _textList are skipped, so no
                    // new keys are added; parts after the second are ignored.
                    string[] kvs = controlText.Split('|');
                    if (kvs.Length < 2) continue;//缺少对应信息也不处理
                    if (_textList.ContainsKey(kvs[0]))
                    {
                        _textList[kvs[0]] = kvs[1];
                    }
                }
                this.Invalidate(false);
            }
            catch
            {
            }
        }
        #endregion 多语言包
        #region 线路与MIC按钮事件


        /// <summary>
        /// Selects and locks LINE and frees MIC, then sets Line to 1. It disables the mic gain and
        /// resets it to its first item with SensitivityLevel 0, and reports the change as
        /// ChangeType.Power.
        /// </summary>
        public void btn_Input_LineClick(object sender, EventArgs e)//线路
        {
            foreach (Control a in btn_Input.Controls)
            {
                switch ((a as ValueButton).Name)
                {
                    case "LINE":
                        (a as ValueButton).Selected = true;
                        (a as ValueButton).Enabled = false;
                        // The Line setter walks btn_Input's children again and reapplies the combo
                        // and power enabled states for line mode.
                        Line = 1;


                        cboMicGain.Enabled = false;
                        if (cboMicGain.Items != null && cboMicGain.Items.Length != 0)
                        {
                            if (cboMicGain.Items.Length != 0)
                            {
                                cboMicGain.SelectedIndex = 0;
                                SensitivityLevel = 0;
                            }
                        }

                        break;
                    case "MIC":
                        (a as ValueButton).Selected = false;
                        (a as ValueButton).Enabled = true;
                        break;
                }

            }
            _valueType = ChangeType.Power;
            if (ValueChanged != null) ValueChanged.Invoke(this, e);
        }

        /// <summary>
        /// The mirror of the line handler: locks MIC, sets Line to 0 and re-enables mic gain
        /// without changing its current selection.
        /// </summary>
        public void btn_Input_MicClick(object sender, EventArgs e)//Mic
        {
            foreach (Control a in btn_Input.Controls)
            {
                switch ((a as ValueButton).Name)
                {
                    case "LINE":
                        (a as ValueButton).Selected = false;
                        (a as ValueButton).Enabled = true;
                        break;
                    case "MIC":
                        (a as ValueButton).Selected = true;
                        (a as ValueButton).Enabled = false;
                        Line = 0;
                        cboMicGain.Enabled = true;
                        break;
                }
            }
            _valueType = ChangeType.Power;
            if (ValueChanged != null) ValueChanged.Invoke(this, e);
        }
        #endregion



        //幻象电源开关按键
        private void btn_Power_MouseDown(object sender, MouseEventArgs e)
        {
            // Ignored while the mode label is in use and for right clicks.
            if (InputModeVisible) return;
            if (e.Button == MouseButtons.Right) return;
            ValueButton item = sender as ValueButton;
            // Uses Selected as it is when the handler runs. A selected button sets power 0 and
            // reports at once. An unselected one asks first, unless ShowQuestion is false, then
            // sets power 1. Any answer but Yes sets the button Selected and raises no event.
            if (item.Selected)
            {
                _power = (uint)(item.Selected ? 0 : 1);
                _valueType = ChangeType.Power;
                if (ValueChanged != null) ValueChanged.Invoke(this, e);
            }
            else if (!item.Selected)
            {
                if (!_showQuestion ||
                    ShowYesNoCancelAndQuestion(text2) == System.Windows.Forms.DialogResult.Yes)
                {
                    _power = (uint)(item.Selected ? 0 : 1);
                    _valueType = ChangeType.Power;
                    if (ValueChanged != null) ValueChanged.Invoke(this, e);
                }
                else
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Handles mute, phase and feedback presses. Mute stores the inverse of Selected, and Phase
        /// stores 1 when selected. The power case returns without an event while InputModeVisible
        /// is true. Any other name still raises ValueChanged with the previous ValueType.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            ValueButton item = sender as ValueButton;
            switch (item.Name)
            {
                case "btn_Mute":
                    _mute = (byte)(item.Selected ? 0 : 1);
                    _valueType = ChangeType.Gain;
                    break;
                case "btn_Phase":
                    _phase = (byte)(item.Selected ? 1 : 0);
                    _valueType = ChangeType.Gain;
                    break;
                case "btn_Power":
                    if (InputModeVisible) return;
                    _power = (uint)(item.Selected ? 0 : 1);
                    _valueType = ChangeType.Power;
                    break;
                case "btn_FeedBack":
                    // With levels enabled, presses cycle OFF → LEVEL 1 → LEVEL 2 → OFF; the level
                    // stays 2 while off and is reset to 1 on the next press. Without levels,
                    // presses toggle OFF ↔ ON with level 0.
                    if (_feedback == 1)
                    {
                        _feedback = 0;
                        if (_feedbackLevelEnabled)
                        {
                            _feedbackLevel = 1;
                        }
                        else
                        {
                            _feedbackLevel = 0;
                        }
                    }
                    else
                    {
                        if (_feedbackLevelEnabled)
                        {
                            if (_feedbackLevel == 1) _feedbackLevel = 2;
                            else _feedback = 1;
                        }
                        else
                        {
                            _feedback = 1;
                        }
                    }
                    RefreshFeedBackButton();
                    _valueType = ChangeType.FeedBack;
                    break;
            }
            if (ValueChanged != null) ValueChanged.Invoke(this, e);
        }

        /// <summary>
        /// The Line setter later overwrites this state, except under the one configuration name it
        /// skips.
        /// </summary>
        public void setBtnPowerEnable(bool btnEnable)
        {
            btn_Power.Enabled = btnEnable;
        }

         private void cboMicGain_SelectIdChanged(object sender, EventArgs e)
        {
            // Blank text is ignored. Otherwise SensitivityLevel is set from the selected index,
            // which also rewrites the shown text from the items, and the change is reported as
            // ChangeType.Power.
            if (cboMicGain.Text.Trim().Length == 0) return;

            this.SensitivityLevel = Convert.ToUInt16(cboMicGain.SelectedIndex);
            _valueType = ChangeType.Power;
            if (ValueChanged != null) ValueChanged.Invoke(this, e);
        }
    }
}
