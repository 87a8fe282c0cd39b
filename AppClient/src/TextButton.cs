/*
 * Wraps one button in a user control, forwarding size, text and background colour to it and
 * re-raising its click as NewClick with this control as sender. XH, DevName and DevUnit are only
 * stored and do not change the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AppControl;

namespace AppClient  

{
    public partial class TextButton : UserControl
    {
        /// <summary>
        /// These defaults are not pushed to the button; it keeps its designer size, text and colour
        /// until the matching setter runs.
        /// </summary>
        int _newWidth = 270;
        int _newHeight = 23;
        string _newText = "";
        int _xH = 1;
        string _devName = "";
        string _devUnit = "";
        Color _newBackColor = Color.Silver;
        public event EventHandler NewClick;  

        public TextButton()
        {
            InitializeComponent();
            btn_txt.Click += btn_Txt_Click;
        }

        [Description("新按钮宽度")]
        public int NewWidth
        {
            get { return _newWidth; }
            set { _newWidth = value; btn_txt.Width = _newWidth; }
        }

        [Description("新按钮长度")]
        public int NewHeight
        {
            get { return _newHeight; }
            set { _newHeight = value; btn_txt.Height = _newHeight; }
        }

        [Description("新按钮文本值")]
        public string NewText
        {
            get { return _newText; }
            set { _newText = value; btn_txt.Text = _newText; }
        }

        [Description("设备序号")]
        public int XH
        {
            get { return _xH; }
            set { _xH = value; }
        }

        [Description("设备名称")]
        public string DevName
        {
            get { return _devName; }
            set { _devName = value; }
        }

        [Description("设备型号")]
        public string DevUnit
        {
            get { return _devUnit; }
            set { _devUnit = value; }
        }

        [Description("新按钮背景颜色")]
        public Color NewBackColor
        {
            get { return _newBackColor; }
            set { _newBackColor = value; btn_txt.BackColor = _newBackColor; }
        }

        [Description("新按钮点击事件")]
        private void btn_Txt_Click(object sender, EventArgs e)
        {
            // The sender becomes this TextButton rather than the inner button, so handlers can
            // read XH, DevName and DevUnit from it.
            if (NewClick != null) NewClick(this, e);
        }
    }
}
