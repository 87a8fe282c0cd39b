/*
 * Two small WinForms composite controls that wrap buttons and re-raise their clicks as the
 * control's own events, with the control itself as sender. ChannelGroup places a wide choose
 * button beside a square cancel button, and a right mouse press on the choose button raises
 * ContextClick. ChannelSel holds a single choose button. The text and colour properties store the
 * value in a field and push it straight onto the inner button, so the constructor must build the
 * buttons before any setter runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// 通道联合
    /// </summary>
    public class ChannelGroup : UserControl
    {
        private AppControl.MyBaseButton Btn_ChooseGroup;
        private AppControl.MyBaseButton Btn_CancelGroup;

        /// <summary>
        /// Raised only for right mouse presses on the choose button, with the MouseEventArgs passed
        /// through as e.
        /// </summary>
        public event EventHandler ContextClick = null;          

        private Color _groupBackColor = Color.Silver;
        private string _groupText = "";
        private Color _cancelBackColor = Color.Silver;                 

        /// <summary>
        /// Starts at -1, meaning no flag set; this class never reads or checks the value, so
        /// callers keep it within range.
        /// </summary>
        private int _colorFlag = -1;                             //联调通道组合的背景颜色标志（0，1，2，3，4，5）
        /// <summary>
        /// Held for callers as a plain string; this control never parses or displays it.
        /// </summary>
        private string _linkpara = "";

        private IContainer components = null;

        [Description("组合按钮背景颜色")]
        public Color GroupBackColor
        {
            get { return _groupBackColor; }
            set
            {
                _groupBackColor = value;
                // Writes through to the button, which is null until InitializeComponent runs; the
                // getter returns the field, which can differ if the button's BackColor is changed
                // directly.
                this.Btn_ChooseGroup.BackColor = _groupBackColor;
            }
        }
        [Description("组合按钮文本值")]
        public string GroupText
        {
            get { return _groupText; }
            set
            {
                _groupText = value;
                this.Btn_ChooseGroup.Text = _groupText;
            }
        }
        [Description("取消分组按钮背景颜色")]
        public Color CancelBackColor
        {
            get { return _cancelBackColor; }
            set
            {
                _cancelBackColor = value;
                this.Btn_CancelGroup.BackColor = _cancelBackColor;
            }
        }
        [Description("组合控件颜色标志")]
        public int ColorFlag
        {
            get { return _colorFlag; }
            set { _colorFlag = value; }
        }
        [Description("组合联调的参数列表")]
        public string Linkpara
        {
            get { return _linkpara; }
            set { _linkpara = value; }
        }
        [Description("单击取消分组时触发")]
        public event EventHandler CancelGroup_Click = null;
        
        [Description("选中某个联调组合")]
        public event EventHandler ChooseGroup_Click = null;

        private void Btn_CancelGroup_Click(object sender, EventArgs e)
        {
            // The sender is replaced with this control, so handlers see the ChannelGroup rather
            // than the inner button.
            if (CancelGroup_Click != null) CancelGroup_Click(this, e);
        }
        private void Btn_ChooseGroup_Click(object sender, EventArgs e)
        {
            if (ChooseGroup_Click != null) ChooseGroup_Click(this, e);
        }        

        public ChannelGroup()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent because the buttons do not exist
            // before it.
            this.Btn_ChooseGroup.Click += new EventHandler(this.Btn_ChooseGroup_Click);
            this.Btn_CancelGroup.Click += new EventHandler(this.Btn_CancelGroup_Click);
            this.Btn_ChooseGroup.MouseDown += new MouseEventHandler(Btn_ChooseGroup_MouseDown);
        }
        [Description("鼠标右键事件")]
        void Btn_ChooseGroup_MouseDown(object sender, MouseEventArgs e)
        {
            // Left and middle presses are ignored here.
            if (e.Button == MouseButtons.Right)
            {

                if (ContextClick != null) ContextClick(this, e);
            }
        }


        protected override void Dispose(bool disposing)
        {
            // components stays null in this class, so only the base call does work; it also
            // disposes the child buttons held in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The choose button is 161 wide at x 0 and the cancel button is 35 wide at x 160, so they
        /// overlap by one pixel and fill the 195 = 160 + 35 width.
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_CancelGroup = new AppControl.MyBaseButton();
            this.Btn_ChooseGroup = new AppControl.MyBaseButton();
            this.SuspendLayout();
            // 
            // Btn_CancelGroup
            // 
            this.Btn_CancelGroup.FlatStyle = FlatStyle.Flat;
            this.Btn_CancelGroup.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_CancelGroup.Location = new Point(160, 0);
            this.Btn_CancelGroup.Name = "Btn_CancelGroup";
            this.Btn_CancelGroup.Size = new Size(35, 35);
            this.Btn_CancelGroup.TabIndex = 1;
            this.Btn_CancelGroup.Text = "×";
            this.Btn_CancelGroup.UseVisualStyleBackColor = true;
            // 
            // Btn_ChooseGroup
            // 
            this.Btn_ChooseGroup.FlatStyle = FlatStyle.Flat;
            this.Btn_ChooseGroup.Location = new Point(0, 0);
            this.Btn_ChooseGroup.Name = "Btn_ChooseGroup";
            this.Btn_ChooseGroup.RoundStyle = AppControl.RoundStyle.None;
            this.Btn_ChooseGroup.Size = new Size(161, 35);
            this.Btn_ChooseGroup.TabIndex = 0;
            this.Btn_ChooseGroup.UseVisualStyleBackColor = true;
            // 
            // ChannelGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Btn_CancelGroup);
            this.Controls.Add(this.Btn_ChooseGroup);
            this.Name = "ChannelGroup";
            this.Size = new Size(195, 35);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// 通道选择
    /// </summary>
    public class ChannelSel : UserControl
    {
        private AppControl.MyBaseButton Btn_ChooseChan;

        private string _chanText = "";
        private Color _chanBackColor = Color.Silver;

        private IContainer components = null;

        [Description("通道文本值")]
        public string ChanText
        {
            get { return _chanText; }
            set
            {
                _chanText = value;
                this.Btn_ChooseChan.Text = _chanText;
            }
        }
        [Description("通道背景颜色")]
        public Color ChanBackColor
        {
            get { return _chanBackColor; }
            set
            {
                _chanBackColor = value;
                this.Btn_ChooseChan.BackColor = _chanBackColor;
            }
        }
        public event EventHandler ChooseChan_Click = null;
        [Description("选中某个通道")]
        private void Btn_ChooseChan_Click(object sender, EventArgs e)
        {
            // Re-raised with this control as sender, like the group control's events.
            if (ChooseChan_Click != null) ChooseChan_Click(this, e);
        }

        public ChannelSel()
        {
            InitializeComponent();
            
            // Must follow InitializeComponent, since Btn_ChooseChan is created there.
            this.Btn_ChooseChan.Click += new EventHandler(this.Btn_ChooseChan_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The single 160 by 35 button fills the control exactly.
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_ChooseChan = new AppControl.MyBaseButton();
            this.SuspendLayout();
            // 
            // Btn_ChooseChan
            // 
            this.Btn_ChooseChan.FlatStyle = FlatStyle.Flat;
            this.Btn_ChooseChan.Location = new Point(0, 0);
            this.Btn_ChooseChan.Name = "Btn_ChooseChan";
            this.Btn_ChooseChan.RoundStyle = AppControl.RoundStyle.None;
            this.Btn_ChooseChan.Size = new Size(160, 35);
            this.Btn_ChooseChan.TabIndex = 0;
            this.Btn_ChooseChan.UseVisualStyleBackColor = true;
            // 
            // ChannelSel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Btn_ChooseChan);
            this.Name = "ChannelSel";
            this.Size = new Size(160, 35);
            this.ResumeLayout(false);
        }
    }
}
