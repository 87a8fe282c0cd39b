/*
 * Borderless progress panel that shows either a progress bar or a waiting text whose trailing dots
 * cycle with a count. ProStyle chooses which control is visible, BarValue drives the visible one,
 * and Maximum bounds the bar. The Stop button stays hidden until CloseButtonVisible is set. Its
 * click is only passed on through CloseClick, and the panel does not close itself.
 */
using System;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// 进度窗口（嵌入父窗体显示的进度条或等待文字）
    /// </summary>
    public partial class FrmProcess : FormBase
    {
        /// <summary>
        /// 显示方式
        /// </summary>
        public enum Style
        {
            /// <summary>
            /// 进度条
            /// </summary>
            ProcessBar,
            /// <summary>
            /// 等待文字
            /// </summary>
            LableText
        }

        private Style _proStyle = Style.ProcessBar;
        private int _barValue = 0;
        private string _lableText = "";

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public event EventHandler CloseClick;

        public FrmProcess()
        {
            InitializeComponent();
            // The base text is kept so that dots are always appended to it, never to a text that
            // already ends in dots.
            _lableText = lbl_Text.Text;
            ProStyle = Style.ProcessBar;
        }

        /// <summary>
        /// 显示方式
        /// </summary>
        public Style ProStyle
        {
            get { return _proStyle; }
            set
            {
                _proStyle = value;
                bar.Visible = (_proStyle == Style.ProcessBar);
                lbl_Text.Visible = (_proStyle == Style.LableText);
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public int Maximum
        {
            get { return bar.Maximum; }
            set
            {
                bar.Maximum = Math.Max(0, value);
                // Lowering Maximum below the current value pulls the stored value down too, which
                // keeps _barValue in step with the bar.
                if (_barValue > bar.Maximum) BarValue = bar.Maximum;
            }
        }

        /// <summary>
        /// 当前值：进度条方式下为进度，文字方式下为等待计数
        /// </summary>
        public int BarValue
        {
            get { return _barValue; }
            set
            {
                // Negative values count as 0. In bar mode, values above Maximum are stored but
                // shown as full.
                _barValue = Math.Max(0, value);
                if (_proStyle == Style.ProcessBar)
                {
                    bar.Value = Math.Min(_barValue, bar.Maximum);
                }
                else
                {
                    // The dot count cycles through 0 to 3. For example, a count of 6 gives 6 % 4 =
                    // 2, so the label reads "Searching..".
                    lbl_Text.Text = _lableText + new string('.', _barValue % 4);
                }
            }
        }

        /// <summary>
        /// 是否显示关闭按钮
        /// </summary>
        public bool CloseButtonVisible
        {
            get { return btn_Close.Visible; }
            set { btn_Close.Visible = value; }
        }

        private void FrmProcess_Load(object sender, EventArgs e)
        {
            // SetText may have replaced the waiting text from SysLang.
            _lableText = lbl_Text.Text;
            btn_Close.BaseColor = ControlMess.AppColor;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            if (CloseClick != null) CloseClick(this, e);
        }
    }
}
