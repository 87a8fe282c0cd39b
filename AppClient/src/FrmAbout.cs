/*
 * About dialog showing the software version and, when the current device is online, its hardware
 * version and date.
 */
using System;
using System.Windows.Forms;
using AppControl;
using DevOperate;
namespace AppClient
{
    /// <summary>
    /// 关于窗口
    /// </summary>
    public partial class FrmAbout : Win8Base
    {
        public FrmAbout()
        {
            InitializeComponent();
        }


       
       
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FrmAbout_Load(object sender, EventArgs e)
        {
            // The date label text comes from AppCommon by key and is padded with spaces on both
            // sides.
            string date = "  " + AppCommon.GetText("C0016") + "  ";
            lbl_ver1.Text = (CSysMess.Ver.Replace("V", "") + date +
                        CSysMess.VerDate);
            btn_Close.BaseColor = ControlMess.AppColor;
            // Hardware version stays blank with no current device or when it is offline.
            if (CSysMess.CurDevRow == null)
            {
                lbl_HwVer.Text = "";
            }
            else
            {
                DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
                if (mess.Online)
                {
                    lbl_HwVer.Text = (mess.DevInf.DevVer.Rev1 + "." + mess.DevInf.DevVer.Rev2 + "." +
                                            mess.DevInf.DevVer.Rev3);
                    lbl_HwVer.Text += date + mess.DevInf.DevDate;
                }
                else
                {
                    lbl_HwVer.Text = "";
                }
            }
        }

        /// <summary>
        /// 关闭按钮触发
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Cancel is the only result this dialog sets.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
