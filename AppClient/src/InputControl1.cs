/*
 * A user control holding two image buttons, LINE on the left and MIC on the right, exposed through
 * read-only properties. On load it hooks each button's Click to a handler that re-raises it
 * through the control's own LineClick or MicClick event, passing the clicked button as sender. The
 * Selected flag is only stored and returned; nothing here acts on it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using DevOperate;
using AppClient;
using AppHelper;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// 输入控件
    /// </summary>
    public partial class InputControl1 : UserControl
    {
        /// <summary>
        /// Line点击事件
        /// </summary>
        public event EventHandler LineClick;
        /// <summary>
        /// Mic点击事件
        /// </summary>
        public event EventHandler MicClick;        

        private bool _selected = false;// 播放按钮状态        

        public ValueButton MicBtn
        {
            get { return MIC; }
        }
        public ValueButton LineBtn
        {
            get { return LINE; }
        }
        public InputControl1()
        {
            InitializeComponent();    
        }


        /// <summary>
        /// Runs on Load, after InitializeComponent has created both buttons, so the handlers attach
        /// to existing instances.
        /// </summary>
        private void InputControl_Load(object sender, EventArgs e)
        {           
            LINE.Click += new EventHandler(LINE_Click);
            MIC.Click += new EventHandler(MIC_Click);    
        }  

        public void LINE_Click(object sender, System.EventArgs e)
        {
            // With no subscribers the event is null, and invoking it would throw, so the click is
            // dropped.
            if (LineClick != null)
            {
                this.LineClick(sender, e);
            }
        }

        public void MIC_Click(object sender, System.EventArgs e)
        {
            if (MicClick != null)
            {
                this.MicClick(sender, e);
            }
        }

        [Category("Appearance")]
        [Description("Image to show when the button is DisEnable.")]
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

    }
}
