/*
 * A WinForms user control that shows a group of devices. It has a header row with a title box, a
 * mute button, a delete button and, optionally, a row of per-channel mute buttons, with one button
 * per device stacked below. The control's Name holds comma-separated device guids, and NewText
 * holds newline-separated display lines in the same order. Initi reads both, builds or reuses
 * device buttons through NewDevButton, drops buttons whose guids are no longer listed, and resizes
 * the control; SetState later refreshes a device's text, online image and matching NewText line.
 * Device selection is shared by all instances through a static field, and clicks are passed on
 * through public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevOperate;
using AppControl;
using AppHelper;

namespace AppClient
{
    /// <summary>
    /// 通用数组按钮
    /// </summary>
    public partial class CancelButton : UserControl
    {
        /// <summary>
        /// Read from the style config in the constructor. Initi uses it to decide whether the
        /// per-channel mute buttons show, in which case the single mute button is hidden.
        /// </summary>
        public bool ShowChannelMute { get; set; }
        /// <summary>
        /// Per-channel mute buttons keyed by the first device's input and output name keys; built
        /// once in Initi and afterwards only recolored or enabled.
        /// </summary>
        Dictionary<string, MyBaseButton> _channelMuteButtons = new Dictionary<string, MyBaseButton>();
        /// <summary>
        /// Device buttons keyed by guid, so repeated Initi calls reuse existing buttons and can
        /// remove those whose guid left the Name list.
        /// </summary>
        Dictionary<string, MyBaseButton> DevButtonMap = new Dictionary<string, MyBaseButton>();
        /// <summary>
        /// Static, so at most one control across all instances holds the current device selection.
        /// </summary>
        static CancelButton _selectedCancelButton = null;

        /// <summary>
        /// 公共构造函数
        /// </summary>
        public CancelButton()
        {
            // Must run first, because the handlers below attach to controls it creates.
            InitializeComponent();
            btn_delGroup.Click += new EventHandler(btn_delGroup_Click);
            btn_Mute.Click += new EventHandler(btn_Mute_Click);
            this.txt_Title.TextChanged += new EventHandler(txt_Title_TextChanged);
            this.txt_Title.MouseDown += new MouseEventHandler(txt_Title_MouseDown);

            // Style attributes are looked up by project name and control type. ShowChannelMute
            // stays false when the key is absent, and bool.Parse throws on any value other than
            // true/false text.
            AppStyleCfg cfg = AppStyleCfg.GetAppStyle(AppCommon.ProName, "CancelButton");
            if (cfg.AttributeMap.ContainsKey("ShowChannelMute"))
                this.ShowChannelMute = bool.Parse(cfg.AttributeMap["ShowChannelMute"]);
        }

        /// <summary>
        /// Returns the cached button for guid if there is one. Otherwise it builds one from the
        /// project-table row with that guid, caches it only when the row exists, and returns null
        /// when no row matches. The label reads "*&lt;xh&gt; devname - unit", with an asterisk for
        /// the main device and a space otherwise. A cached button returns early, so its text and
        /// font are not rebuilt if MainGuid changes later.
        /// </summary>
        MyBaseButton NewDevButton(String guid)
        {
            if (this.DevButtonMap.ContainsKey(guid))
                return DevButtonMap[guid];
            MyBaseButton dev = new MyBaseButton();
            dev.BackColor = this._textBackColor;
            dev.BaseColor = Color.White;
            dev.FlatAppearance.BorderColor = SystemColors.Control;
            dev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            dev.Location = new System.Drawing.Point(2, 24);
            dev.Name = guid;
            dev.RoundStyle = RoundStyle.None;
            dev.Size = new System.Drawing.Size(222, 25);
            dev.TabIndex = 0;
            // Filter expression on the guid column; only the first matching row is used.
            var devdr = CSysMess.ProjectDt.Select("guid='" + guid + "'");
            if (devdr.Length > 0)
            {
                var flagmainstr = " ";
                if (this.MainGuid == guid)
                    flagmainstr = "*";
                var unitstr = devdr[0]["unit"].ToString();
                // factoryname replaces unit only when it is neither DBNull, null nor an empty
                // string.
                if ((!(devdr[0]["factoryname"] is DBNull)) && (devdr[0]["factoryname"] != null) && (devdr[0]["factoryname"].ToString() != ""))
                {
                    unitstr = devdr[0]["factoryname"].ToString();
                }
                dev.Text = flagmainstr + "<" + devdr[0]["xh"] + "> " + devdr[0]["devname"] + " - " + unitstr;
                // The cache is written only here, after a matching row has been found.
                this.DevButtonMap[guid] = dev;
            }
            else
            {
                return null;
            }
            // The main device is drawn bold and the others regular; both branches derive a new
            // Font from the button's current one.
            if (this.MainGuid == guid)//区分联调主从图标显示
            {
                dev.Font = new Font(dev.Font, FontStyle.Bold);
            }
            else
            {
                dev.Font = new Font(dev.Font, FontStyle.Regular);
            }
            dev.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dev.ImageAlign = ContentAlignment.MiddleRight;
            dev.UseCompatibleTextRendering = true;
            dev.UseVisualStyleBackColor = false;
            //-----------------------------------单击文本
            dev.Click += new EventHandler(btn_DevValue_Click);
            // Right-button release on a device raises ContextClick with that device's button.
            dev.MouseUp += new MouseEventHandler(btn_DevValue_MouseUp);
            return dev;
        }

       

        /// <summary>
        /// 0 means unmuted; any other value shows the muted image.
        /// </summary>
        private byte _IsMute = 0;
        /// <summary>
        /// 文本部分单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Description("文本部分单击事件")]
        void btn_DevValue_Click(object sender, EventArgs e)
        {
            // Setting the static selection first clears the highlight in the previously selected
            // control, then the clicked button is highlighted here.
            SelectedCancelButton = this;
            MyBaseButton btn = (MyBaseButton)sender;
            SelectedButton = btn;
            if (this.TextClick != null)
                this.TextClick(this, e);
        }
        /// <summary>
        /// 静音按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Description("静音按钮单击事件")]
        void btn_Mute_Click(object sender, EventArgs e)
        {
            //-------------外部用的
            if (this.MuteClick != null)
                this.MuteClick(this, e);
        }
        /// <summary>
        /// 取消部分单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Description("取消部分单击事件")]
        void btn_delGroup_Click(object sender, EventArgs e)
        {
            if (this.CancelClick != null)
                this.CancelClick(this, e);
        }

        /// <summary>
        /// The setter also swaps the mute button image: 0 shows mute1 and any other value shows
        /// mute2.
        /// </summary>
        public byte IsMute
        {
            get { return _IsMute; }
            set
            {
                _IsMute = value;
                this.btn_Mute.Image = _IsMute == 0 ? Properties.Resources.mute1 : Properties.Resources.mute2;
            }
        }


        /// <summary>
        /// Stored only; setting it changes no control on screen.
        /// </summary>
        private String _titleXH = "11";
        /// <summary>
        /// 标题名称
        /// </summary>
        [Description("标题名称")]
        public String TitleXH
        {
            get { return _titleXH; }
            set
            {
                _titleXH = value;
            }
        }

        private String _titleName = "DA3024B";
        /// <summary>
        /// 标题名称
        /// </summary>
        [Description("标题名称")]
        public String TitleName
        {
            get { return _titleName; }
            set
            {
                _titleName = value;
                // This raises TextChanged, whose handler sets TitleName again with the same text.
                // A TextBox raises TextChanged only when the text actually differs, so the round
                // trip stops after one pass.
                this.txt_Title.Text = _titleName;
            }
        }

        private Int32 _textWidth = 200;
        /// <summary>
        /// 文本部分宽度值
        /// </summary>
        [Description("文本部分宽度值")]
        public Int32 TextWidth
        {
            get { return _textWidth; }
            set
            {
                _textWidth = value;
            }
        }

        private Int32 _textHeight = 22;
        /// <summary>
        /// 文本部分长度值
        /// </summary>
        [Description("文本部分长度值")]
        public Int32 TextHeight
        {
            get { return _textHeight; }
            set
            {
                _textHeight = value;
            }
        }

        private int _hangNum = 1;
        /// <summary>
        /// 文本部分行数值
        /// </summary>
        [Description("文本部分行数")]
        public int HangNum
        {
            get { return _hangNum; }
            set
            {
                _hangNum = value;
                // Each extra row adds 14 px to a 22 px base; for example, 3 rows gives 22 + 2*14 =
                // 50. Only the property is stored, and no layout changes.
                this.TextHeight = 22 + (_hangNum - 1) * 14;
            }
        }

        private int _lieNum = 1;
        /// <summary>
        /// 文本部分列数值
        /// </summary>
        [Description("文本部分列数")]
        public int LieNum
        {
            get { return _lieNum; }
            set
            {
                _lieNum = value;
                // Each column is 200 px wide; for example, 2 columns gives width 400 and places
                // the delete button at x = 378. If Initi runs afterwards, it places the delete
                // button again from Width.
                this.Width = _lieNum * 200;
                this.TextWidth = _lieNum * 200;
                this.btn_delGroup.Location = new Point(_lieNum * 200 - 22, 0);
            }
        }

        private Color _textBackColor = Color.Silver;
        /// <summary>
        /// 文本部分背景颜色
        /// </summary>
        [Description("文本部分背景颜色")]
        public Color TextBackColor
        {
            get { return _textBackColor; }
            set
            {
                _textBackColor = value;
                // Recolors every cached device button, including the selected one, so the
                // selection highlight is lost until SelectedButton is set again.
                if (DevButtonMap.Count > 0)
                    DevButtonMap.ToList().ForEach(d => d.Value.BackColor = _textBackColor);
            }
        }

        private Int32 _cancelWidth = 22;
        /// <summary>
        /// 取消部分宽度值
        /// </summary>
        [Description("取消部分宽度值")]
        public Int32 CancelWidth
        {
            get { return _cancelWidth; }
            set
            {
                _cancelWidth = value;
            }
        }

        private Int32 _cancelHeight = 23;
        /// <summary>
        /// 取消部分长度值
        /// </summary>
        [Description("取消部分长度值")]
        public Int32 CancelHeight
        {
            get { return _cancelHeight; }
            set
            {
                _cancelHeight = value;
            }
        }

        private string _newText = "";
        /// <summary>
        /// 新的文本值
        /// </summary>
        [Description("新的文本值")]
        public string NewText
        {
            get { return _newText; }
            set
            {
                _newText = value;
            }
        }

        private Color _cancelBackColor = Color.Red;
        /// <summary>
        /// 取消分组按钮背景颜色
        /// </summary>
        [Description("取消分组按钮背景颜色")]
        public Color CancelBackColor
        {
            get { return _cancelBackColor; }
            set
            {
                _cancelBackColor = value;
                // Affects only the delete button's background.
                this.btn_delGroup.BackColor = _cancelBackColor;
            }
        }

        private string _inLinkPara = "";
        /// <summary>
        /// 输入联调功能参数属性
        /// </summary>
        [Description("输入联调功能参数属性")]
        public string InLinkPara
        {
            get { return _inLinkPara; }
            set
            {
                _inLinkPara = value;
            }
        }

        private string _outLinkPara = "";
        /// <summary>
        /// 输出联调功能参数属性
        /// </summary>
        [Description("输出联调功能参数属性")]
        public string OutLinkPara
        {
            get { return _outLinkPara; }
            set
            {
                _outLinkPara = value;
            }
        }

        private LinkMode _linkMode = LinkMode.noLink;
        /// <summary>
        /// 联调功能模式属性
        /// </summary>
        [Description("联调功能模式属性")]
        public LinkMode LinkMode
        {
            get { return _linkMode; }
            set
            {
                _linkMode = value;
            }
        }

        /// <summary>
        /// The setter restores the previous control's selected button before replacing the control.
        /// When the same control is set again, its own selection is cleared too, which is why the
        /// click handler sets SelectedButton right after.
        /// </summary>
        public static CancelButton SelectedCancelButton
        {
            get { return _selectedCancelButton; }
            set
            {
                if (_selectedCancelButton != null)
                {
                    _selectedCancelButton.SelectedButton = null;
                }
                _selectedCancelButton = value;
            }
        }

        MyBaseButton _selectedButton = null;
        public MyBaseButton SelectedButton
        {
            get { return _selectedButton; }
            set
            {
                // The old button returns to the text background only when a different button, or
                // null, replaces it.
                if (_selectedButton != null && _selectedButton != value)
                    _selectedButton.BackColor = _textBackColor;
                _selectedButton = value;
                if (_selectedButton != null)
                    _selectedButton.BackColor = SelectedColor;
            }
        }
        /// <summary>
        /// Computed on each read from the shared network color by moving each RGB channel halfway
        /// toward 255, with integer division. For example, R = 0 gives 255 - 127 = 128, and R = 200
        /// gives 255 - 27 = 228.
        /// </summary>
        Color SelectedColor
        {
            get
            {
                Color color = ControlMess.ColorList[CSysMess.SystemSet.NetWorkColor];
                color = Color.FromArgb(255, 255 - (255 - color.R) / 2, 255 - (255 - color.G) / 2, 255 - (255 - color.B) / 2);
                return color;
            }
        }
        /// <summary>
        /// Set only in Initi, from the guid whose NewText line starts with '*'. If several lines
        /// do, the last wins; if none does, the previous value stays.
        /// </summary>
        public String MainGuid { private set; get; }

        /// <summary>
        /// 初始化，前提是设置 n1\n2 和 guid，和LieNum
        /// </summary>
        public void Initi()
        {
            // Names and guids are matched by index, with empty entries dropped from both. Name
            // must list at least as many guids as NewText has lines, or guids[i] throws below.
            String[] names = this._newText.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            var guids = this.Name.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            this.txt_Title.Top = 1;
            this.txt_Title.Left = 5;
            // The title takes the width left after the 5 px margin, the sequence label, the mute
            // button and, only when it is visible, the delete button.
            this.txt_Title.Width = this.Width - 5 - this.lal_XH.Width - (this.btn_delGroup.Visible ? this.btn_delGroup.Width : 0) - this.btn_Mute.Width;
            this.btn_delGroup.Top = txt_Title.Top;
            this.btn_delGroup.Left = this.Width - 5 - this.btn_delGroup.Width;
            this.btn_Mute.Top = txt_Title.Top;

            // The mute button sits one pixel left of the delete button.
            this.btn_Mute.Left = this.btn_delGroup.Left - 1 - this.btn_Mute.Width;

            int chbtn_ChannelMuteLeft = this.btn_delGroup.Left;
            // Starts as every cached guid; each guid still listed in Name is removed below,
            // leaving only the ones to drop.
            List<string> removeGuids = this.DevButtonMap.Keys.ToList();

            for (int i = 0; i < names.Length; i++)
            {
                if (names[i][0] == '*')
                {
                    this.MainGuid = guids[i];
                }
            }

            // Device buttons stack downward from below the header, each one's Top set to the
            // previous button's Bottom.
            int bot = this.btn_Mute.Bottom;
            foreach (var item in guids)
            {
                var btn_DevValue = NewDevButton(item);
                this.Controls.Add(btn_DevValue);
                btn_DevValue.Left = 1;
                btn_DevValue.Top = bot;
                bot = btn_DevValue.Bottom;
                removeGuids.Remove(item);
            }



            // Removes both the control and its cache entry for each device no longer listed.
            for (int i = 0; i < removeGuids.Count; i++)
            {
                this.Controls.Remove(DevButtonMap[removeGuids[i]]);
                DevButtonMap.Remove(removeGuids[i]);
            }

            // The control's height fits the stacked buttons plus a 3 px margin.
            this.Height = bot + 3;

            //添加通道静音按钮

            if (guids.Length == 0) return;
            // Channel labels come only from the first device: inputs are lettered from 'A' and
            // outputs numbered from '1'. For example, 2 inputs and 2 outputs give A, B, 1, 2.
            // Input and output keys must differ, because Dictionary.Add throws on a duplicate.
            var dr3 = CSysMess.ProjectDt.Select("guid='" + guids[0] + "'");
            if (dr3.Length == 0) return;
            var dr4 = dr3[0];
            var mess4 = dr4["mess"] as DevMess;
            Dictionary<string, String> alphaMap = new Dictionary<string, string>();
            int si = 0;
            foreach (var item in mess4.InputNames)
            {
                alphaMap.Add(item.Key, "" + (char)('A' + si));
                si++;
            }
            si = 0;
            foreach (var item in mess4.OutputNames)
            {
                alphaMap.Add(item.Key, "" + (char)('1' + si));
                si++;
            }

            // The channel buttons and the combined mute state are built only on the first call;
            // later calls only recolor them.
            if (_channelMuteButtons.Count == 0)
            {
                // Each button is 20 px wide with a 1 px gap, so the row ends just left of the
                // delete button. For example, 4 channels with the delete button at 200 start at
                // 116, then 137, 158 and 179, with the last one ending at 199.
                int ilft = chbtn_ChannelMuteLeft - alphaMap.Count * 21;
                foreach (var item in alphaMap)
                {
                    MyBaseButton btn = new MyBaseButton();
                    btn.BackColor = System.Drawing.SystemColors.Control;
                    btn.BaseColor = System.Drawing.Color.MediumSeaGreen;
                    btn.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    btn.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    btn.ForeColor = System.Drawing.Color.White;
                    btn.Size = new System.Drawing.Size(20, 20);
                    btn.Top = btn_Mute.Top;
                    btn.Left = ilft;
                    btn.Name = item.Key;
                    btn.ShowNice = true;
                    btn.TabIndex = 6;
                    btn.Text = " " + item.Value;
                    btn.UseVisualStyleBackColor = false;
                    btn.Visible = ShowChannelMute;
                    // Buttons start disabled; SetChannelMute enables or disables them through its
                    // show argument.
                    btn.Enabled = false;
                    this.Controls.Add(btn);
                    btn.BringToFront();
                    ilft = btn.Right + 1;
                    _channelMuteButtons[item.Key] = btn;
                    // Raises ChannelMuteClick with the channel key held in the button's Name.
                    btn.Click += (s, e) =>
                    {
                        MyBaseButton mbtn = s as MyBaseButton;
                        if (ChannelMuteClick != null) ChannelMuteClick(this, mbtn.Name);
                    };
                }
                // Combines each channel's mute flag across all devices by multiplication, so with
                // 0/1 flags a channel reads muted only when every device reports it muted (1*1 =
                // 1, 1*0 = 0). Each listed guid must have a project row here.
                for (int i = 0; i < guids.Length; i++)
                {
                    dr3 = CSysMess.ProjectDt.Select("guid='" + guids[i] + "'");
                    dr4 = dr3[0];
                    mess4 = dr4["mess"] as DevMess;
                    foreach (var item in mess4.GainList)
                    {
                        if (!_channelMute.ContainsKey(item.Key))
                            _channelMute[item.Key] = mess4.GainList[item.Key].Gain.Mute;
                        else
                            _channelMute[item.Key] = (byte)(_channelMute[item.Key] * item.Value.Gain.Mute);
                    }
                }
                // The single mute button is hidden when the per-channel buttons are shown.
                this.btn_Mute.Visible = !ShowChannelMute;
            }

            // Every key in _channelMute must have a channel button, so the devices' GainList keys
            // must match the first device's input and output name keys.
            foreach (var item in _channelMute)
                _channelMuteButtons[item.Key].BaseColor = item.Value == 0 ? Color.MediumSeaGreen : Color.Red;
        }
        /// <summary>
        /// Throws KeyNotFoundException for a key with no stored state.
        /// </summary>
        public Byte GetChannelMute(string key)
        {
            return _channelMute[key];
        }
        Dictionary<string, Byte> _channelMute = new Dictionary<string, Byte>();
        /// <summary>
        /// Stores the flag, enables the button only when show is true, and colors it green for 0
        /// and red otherwise. The key must already have a button built by Initi.
        /// </summary>
        public void SetChannelMute(string key, Byte val, bool show)
        {
            _channelMute[key] = val;
            _channelMuteButtons[key].Enabled = show;
            _channelMuteButtons[key].BaseColor = val == 0 ? Color.MediumSeaGreen : Color.Red;
        }

        public event Action<CancelButton, String> ChannelMuteClick = null;
        /// <summary>
        /// Refreshes every guid listed in Name, in order.
        /// </summary>
        public void SetState()
        {
            var devGuids = this.Name.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var guid in devGuids)
            {
                this.SetState(guid);
            }
        }
        /// <summary>
        /// Needs a project row and a cached button for guid, so Initi must have run. The title box
        /// is set to this device's unit, so after SetState() the last listed device's unit wins.
        /// The NewText line for this guid keeps its first character (the '*' or space marker)
        /// followed by the new text. For example, " &lt;2&gt; B - y" stays " " + "&lt;2&gt; B -
        /// new".
        /// </summary>
        public void SetState(String guid)
        {
            var dr3 = CSysMess.ProjectDt.Select("guid='" + guid + "'");
            var mess4 = dr3[0]["mess"] as DevMess;
            string unitstr = "";
            if ((!(dr3[0]["factoryname"] is DBNull)) && (dr3[0]["factoryname"] != null) && (dr3[0]["factoryname"].ToString() != ""))
            {
                unitstr = dr3[0]["factoryname"].ToString();
            }
            else
            {
                unitstr = dr3[0]["unit"].ToString();
            }
            // Setting the title raises TextChanged, which updates TitleName and raises
            // TitleChange.
            this.txt_Title.Text = unitstr;
            String btnText = "<" + dr3[0]["xh"] + "> " + dr3[0]["devname"] + " - " + unitstr;
            this.DevButtonMap[guid].Image = mess4.Online ? Properties.Resources.online : Properties.Resources.offline;
            this.DevButtonMap[guid].Text = btnText;
            var devGuids = this.Name.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var names = this._newText.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string s = "";
            for (int i = 0; i < devGuids.Length; i++)
            {
                if (guid != devGuids[i])
                    s += names[i];
                else
                    s += names[i][0].ToString() + btnText;
                if (i < devGuids.Length - 1)
                    s += "\n";
            }
            this._newText = s;
        }

        public event EventHandler TextClick = null;
        public event EventHandler MuteClick = null;
        /// <summary>
        /// 单击取消分组按钮事件
        /// </summary>
        public event EventHandler CancelClick = null;

        [Description("标题名称改变事件")]
        private void txt_Title_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the edited text into TitleName, then notifies TitleChange subscribers.
            TextBox txt = sender as TextBox;
            this.TitleName = txt.Text;
            if (this.TitleChange != null)
                this.TitleChange(this, e);
        }

        #region 高级功能
        public event EventHandler TitleChange = null;
        #endregion
        /// <summary>
        /// 鼠标单击右键事件
        /// </summary>
        public event Action<CancelButton, MyBaseButton> ContextClick = null;
        [Description("鼠标单击右键事件")]
        private void btn_DevValue_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button raises ContextClick; left clicks are handled through Click.
            if (e.Button == MouseButtons.Right)
            {
                if (this.ContextClick != null)
                    this.ContextClick(this, (MyBaseButton)sender);
            }
        }
        /// <summary>
        /// 鼠标进入标题时触发
        /// </summary>
        public event EventHandler MouseDownTitle = null;
        [Description("鼠标进入标题时触发")]
        private void txt_Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.MouseDownTitle != null)
                this.MouseDownTitle(this, e);
        }
        /// <summary>
        /// Draws a two-pixel frame: the outer lines are dark at top and left and light at bottom
        /// and right, and the inner lines reverse the colors. brdpix is fixed at 1, so the inner
        /// block always runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(new Pen(SystemColors.ControlDark), 0, 0, 0, this.Height);
            e.Graphics.DrawLine(new Pen(SystemColors.ControlDark), 0, 0, this.Width, 0);
            e.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), this.Width - 1, this.Height - 1, 0, this.Height - 1);
            e.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), this.Width - 1, this.Height - 1, this.Width - 1, 0);
            int brdpix = 1;
            if (brdpix > 0)
            {
                e.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), brdpix, brdpix, brdpix, this.Height - brdpix);
                e.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), brdpix, brdpix, this.Width - brdpix, brdpix);
                e.Graphics.DrawLine(new Pen(SystemColors.ControlDark), this.Width - (brdpix + 1), this.Height - (brdpix + 1), brdpix, this.Height - (brdpix + 1));
                e.Graphics.DrawLine(new Pen(SystemColors.ControlDark), this.Width - (brdpix + 1), this.Height - (brdpix + 1), this.Width - (brdpix + 1), brdpix);
            }
        }
    }
}
