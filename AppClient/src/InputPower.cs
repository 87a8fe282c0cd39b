/*
 * Builds a one-channel input settings panel with a mode button, a line/mic pair, a mic gain list,
 * a phantom power button and a feedback suppression button. Each public property keeps its value
 * and mirrors it onto its control. The visibility flags feed RefeshForm, which stacks the shown
 * rows, centred, from top to bottom. A user click changes the field, updates the controls and then
 * calls OnValueChanged, which stores the change kind in changeType before raising ValueChanged, so
 * a handler reads changeType and the matching property. Setting a property from code raises no
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppClient;
using AppControl;

namespace AppHelper
{
    /// <summary>
    /// 单通道输入设置面板：输入模式、线路/咪、咪灵敏度、幻象电源、反馈抑制
    /// </summary>
    public partial class InputPower : UserControl
    {
        /// <summary>
        /// 当前通道
        /// </summary>
        public string _chn = "";

        /// <summary>
        /// 最近一次修改的类型
        /// </summary>
        public InPutPowerChangeType changeType = InPutPowerChangeType.Line;

        [Description("Value改变事件"), Category("附加属性")]
        public event EventHandler ValueChanged = null;

        /// <summary>
        /// 打开幻象电源的提示文字
        /// </summary>
        private string powerOnText = "Do you turn on phantom power?";

        public InputPower()
        {
            InitializeComponent();
            // Lays the panel out once here; later size changes lay it out again through
            // OnSizeChanged.
            RefeshForm();
        }

        #region 属性

        bool inputModeVisible = true;
        /// <summary>
        /// 指示是否显示通道模式
        /// </summary>
        public bool InputModeVisible
        {
            get { return inputModeVisible; }
            set
            {
                inputModeVisible = value;
                // The button shows only when both InputModeEnabled and InputModeVisible are true,
                // and either setter recomputes it from both fields.
                btn_InputMode.Visible = inputModeEnabled && inputModeVisible;
            }
        }

        Color inputModeColor = Color.White;
        /// <summary>
        /// 通道模式背景颜色
        /// </summary>
        public Color InputModeColor
        {
            get { return inputModeColor; }
            set { inputModeColor = btn_InputMode.BackColor = value; }
        }

        Image inputModeImage = null;
        /// <summary>
        /// 通道模式图片
        /// </summary>
        public Image InputModeImage
        {
            get { return inputModeImage; }
            set { inputModeImage = btn_InputMode.Image = value; }
        }

        string inputModeText = "";
        /// <summary>
        /// 通道模式文字
        /// </summary>
        public string InputModeText
        {
            get { return inputModeText; }
            // Null becomes empty and spaces are removed, so "A B" is stored and shown as "AB", and
            // the getter returns the trimmed value.
            set { inputModeText = btn_InputMode.Text = (value ?? "").Replace(" ", ""); }
        }

        bool inputModeEnabled = true;
        /// <summary>
        /// 指示通道模式是否可用
        /// </summary>
        public bool InputModeEnabled
        {
            get { return inputModeEnabled; }
            set
            {
                inputModeEnabled = value;
                btn_InputMode.Visible = inputModeEnabled && inputModeVisible;
            }
        }

        bool _powerEnabled = true;
        /// <summary>
        /// 指示幻象电源按钮是否显示
        /// </summary>
        public bool PowerEnabled
        {
            get { return _powerEnabled; }
            // These flags change Visible at once, but positions follow only on the next
            // RefeshForm.
            set { _powerEnabled = btn_Power.Visible = value; }
        }

        bool _lineEnabled = true;
        /// <summary>
        /// 指示线路/咪按钮是否显示
        /// </summary>
        public bool LineEnabled
        {
            get { return _lineEnabled; }
            set { _lineEnabled = LINE.Visible = MIC.Visible = value; }
        }

        bool _micGainEnabled = true;
        /// <summary>
        /// 指示咪灵敏度下拉框是否显示
        /// </summary>
        public bool MicGainEnabled
        {
            get { return _micGainEnabled; }
            set { _micGainEnabled = cboMicGain.Visible = value; }
        }

        bool _feedbackEnabled = true;
        /// <summary>
        /// 指示反馈抑制按钮是否显示
        /// </summary>
        public bool FeedBackEnabled
        {
            get { return _feedbackEnabled; }
            set { _feedbackEnabled = btn_FeedBack.Visible = value; }
        }

        bool _feedbackLevelEnabled = true;
        /// <summary>
        /// 指示反馈抑制是否可切换等级
        /// </summary>
        public bool FeedBackLevelEnabled
        {
            get { return _feedbackLevelEnabled; }
            // Read only by the feedback click handler; when false, clicks switch between ON and
            // OFF with no levels.
            set { _feedbackLevelEnabled = value; }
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
                // Any nonzero value lights the button.
                btn_Power.Selected = _power != 0;
            }
        }

        ushort _line = 0;
        /// <summary>
        /// 0 咪，1 线路
        /// </summary>
        public ushort Line
        {
            get { return _line; }
            set
            {
                // Any nonzero value counts as line. For example, Line = 1 selects and disables
                // LINE and enables MIC, so only the other choice can be clicked.
                _line = value;
                LINE.Selected = _line != 0;
                LINE.Enabled = _line == 0;
                MIC.Selected = _line == 0;
                MIC.Enabled = _line != 0;
                // Mic sensitivity and phantom power only apply to a mic input.
                cboMicGain.Enabled = _line == 0;
                btn_Power.Enabled = _line == 0;
            }
        }

        ushort _sensitivityLevel = 0;
        /// <summary>
        /// 咪灵敏度（咪增益列表的序号）
        /// </summary>
        public ushort SensitivityLevel
        {
            get { return _sensitivityLevel; }
            set
            {
                _sensitivityLevel = value;
                // An out-of-range level is still stored but leaves the combo text as it was;
                // SetMicGainList applies it again once a long enough list arrives.
                if (cboMicGain.Items != null && _sensitivityLevel < cboMicGain.Items.Length)
                    cboMicGain.Text = cboMicGain.Items[_sensitivityLevel];
            }
        }

        /// <summary>
        /// Starts at 1, so the panel opens with suppression off.
        /// </summary>
        uint _feedback = 1;
        /// <summary>
        /// 反馈抑制开关：0 开，1 关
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

        uint _feedbackLevel = 0;
        /// <summary>
        /// 反馈抑制等级
        /// </summary>
        public uint FeedBackLevel
        {
            get { return _feedbackLevel; }
            set
            {
                _feedbackLevel = value;
                RefreshFeedBackButton();
            }
        }

        bool _showQuestion = true;
        /// <summary>
        /// 指示打开幻象电源前是否询问
        /// </summary>
        public bool ShowQuestion
        {
            get { return _showQuestion; }
            set { _showQuestion = value; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 更新咪增益列表
        /// </summary>
        public void SetMicGainList(string[] micGainList)
        {
            cboMicGain.Items = micGainList;
            // A null or empty list hides the combo box.
            MicGainEnabled = !(cboMicGain.Items == null || cboMicGain.Items.Length == 0);
            // Applies the stored level to the new list, so level 2 shows the third entry.
            SensitivityLevel = _sensitivityLevel;
        }

        /// <summary>
        /// 按当前状态重新排列并刷新
        /// </summary>
        public void RefeshForm()
        {
            RefreshFeedBackButton();
            // Rows start 4 pixels down, and each next row begins 8 pixels below the tallest
            // control of the row before.
            int top = 4;
            // Rows are laid out from the settings, not from Control.Visible, which stays false
            // while the panel is not shown yet.
            List<KeyValuePair<bool, Control[]>> rows = new List<KeyValuePair<bool, Control[]>>();
            rows.Add(new KeyValuePair<bool, Control[]>(inputModeEnabled && inputModeVisible, new Control[] { btn_InputMode }));
            rows.Add(new KeyValuePair<bool, Control[]>(_lineEnabled, new Control[] { LINE, MIC }));
            rows.Add(new KeyValuePair<bool, Control[]>(_micGainEnabled, new Control[] { cboMicGain }));
            rows.Add(new KeyValuePair<bool, Control[]>(_powerEnabled, new Control[] { btn_Power }));
            rows.Add(new KeyValuePair<bool, Control[]>(_feedbackEnabled, new Control[] { btn_FeedBack }));
            foreach (KeyValuePair<bool, Control[]> row in rows)
            {
                // A hidden row takes no space, so the rows below it move up.
                if (!row.Key) continue;
                int width = 0;
                int height = 0;
                foreach (Control c in row.Value)
                {
                    width += c.Width;
                    height = Math.Max(height, c.Height);
                }
                // Centres the row: in a panel 120 wide, LINE and MIC at 40 wide each make a row 80
                // wide that starts at left 20.
                int left = (this.Width - width) / 2;
                foreach (Control c in row.Value)
                {
                    c.Left = left;
                    // Shorter controls are centred vertically in the row, so a control 20 high in
                    // a row 24 high goes 2 pixels down.
                    c.Top = top + (height - c.Height) / 2;
                    left += c.Width;
                }
                top += height + 8;
            }
            // Passing true repaints the child controls as well.
            this.Invalidate(true);
        }

        private void RefreshFeedBackButton()
        {
            // 0 means suppression is on; level 1 or 2 is shown as text.
            if (_feedback == 0)
            {
                btn_FeedBack.BackColor = Color.DeepSkyBlue;
                btn_FeedBack.FontColor = Color.White;
                // Any level other than 1 or 2 shows plain ON.
                if (_feedbackLevel == 1) btn_FeedBack.Text = "LEVEL 1";
                else if (_feedbackLevel == 2) btn_FeedBack.Text = "LEVEL 2";
                else btn_FeedBack.Text = "ON";
            }
            else
            {
                btn_FeedBack.BackColor = Color.White;
                btn_FeedBack.FontColor = Color.Black;
                btn_FeedBack.Text = "OFF";
            }
        }

        private void OnValueChanged(InPutPowerChangeType type, EventArgs e)
        {
            // Set before the event is raised so handlers can read it.
            changeType = type;
            if (ValueChanged != null) ValueChanged.Invoke(this, e);
        }

        #endregion

        #region 事件

        private void LINE_Click(object sender, EventArgs e)
        {
            // Clicking the choice that is already active does nothing and raises no event.
            if (_line == 1) return;
            Line = 1;
            // Going to line resets the mic sensitivity to the first entry.
            if (cboMicGain.Items != null && cboMicGain.Items.Length != 0)
                SensitivityLevel = 0;
            OnValueChanged(InPutPowerChangeType.Line, e);
        }

        private void MIC_Click(object sender, EventArgs e)
        {
            if (_line == 0) return;
            Line = 0;
            OnValueChanged(InPutPowerChangeType.Line, e);
        }

        private void cboMicGain_SelectIdChanged(object sender, EventArgs e)
        {
            // Ignores empty text and text not in the list. The index goes straight into the field,
            // so the combo text is not set a second time.
            if (cboMicGain.Text.Trim().Length == 0) return;
            int index = Array.IndexOf(cboMicGain.Items, cboMicGain.Text);
            if (index < 0) return;
            _sensitivityLevel = (ushort)index;
            // Mic gain changes are reported with the Line change type.
            OnValueChanged(InPutPowerChangeType.Line, e);
        }

        private void btn_Power_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button acts; other buttons change nothing and raise no event.
            if (e.Button != MouseButtons.Left) return;
            // Selected still holds the state from before the click; the button toggles after
            // this handler.
            if (btn_Power.Selected)
            {
                // Turning power off asks no question.
                _power = 0;
                OnValueChanged(InPutPowerChangeType.Power, e);
            }
            else if (!_showQuestion ||
                InControl.ShowYesNoCancelAndQuestion(powerOnText) == DialogResult.Yes)
            {
                // Reached when no question is asked or the answer is Yes; any other answer takes
                // the else branch.
                _power = 1;
                OnValueChanged(InPutPowerChangeType.Power, e);
            }
            else
            {
                // Declined: set so that the toggle after this handler leaves it off.
                btn_Power.Selected = true;
            }
        }

        private void btn_FeedBack_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Each click moves through OFF, LEVEL 1, LEVEL 2 and back to OFF when levels are
            // enabled; otherwise it toggles ON and OFF.
            if (_feedback == 1)
            {
                _feedback = 0;
                // With levels enabled: from OFF (1) the first click gives feedback 0 and level 1,
                // the next gives level 2, and the next gives OFF. Without levels the level is 0,
                // which shows ON, and the next click gives OFF.
                _feedbackLevel = (uint)(_feedbackLevelEnabled ? 1 : 0);
            }
            else if (_feedbackLevelEnabled && _feedbackLevel == 1)
            {
                _feedbackLevel = 2;
            }
            else
            {
                // The level is kept when turning off, and the next turn-on sets it again.
                _feedback = 1;
            }
            RefreshFeedBackButton();
            OnValueChanged(InPutPowerChangeType.FeedBack, e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Skips layout while btn_FeedBack is still null, which is the case before
            // InitializeComponent has created it.
            if (btn_FeedBack != null) RefeshForm();
        }

        #endregion
    }
}
