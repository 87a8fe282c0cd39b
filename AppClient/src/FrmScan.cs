/*
 * Scans the devices in the shared CSysMess.ProjectDt table and shows each one's state in the text
 * box whose two-digit suffix matches the row's xh value. The scan button walks the rows, marks
 * each box, waits, then calls FrameBuild.Broadcast with the row's addresses. The DataReceive and
 * DataSend events call SetOnLine with a row guid; it reads that row's DevMess and writes OnLine or
 * No Response.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevOperate;
using AppControl;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace AppClient
{
    public partial class FrmScan : AppControl.Win8Form
    {
        public FrmScan()
        {
            InitializeComponent();
            DataReceive.OnLineState += SetOnLine;
            DataSend.DevOffLine += SetOnLine;
            //窗口颜色
            SetColor();
        }

        private async void btn_DefId_Click(object sender, EventArgs e)
        {
            foreach (DataRow dr in CSysMess.ProjectDt.Select())
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                UInt32 addrt = Convert.ToUInt32(dr["addr1"].ToString());
                int addr1 = int.Parse(dr["addr"].ToString());
                int xh = int.Parse(dr["xh"].ToString());
                // xh is padded to two digits, so 5 finds txt_05; only values 1 to 32 have a box.
                MyTextBox txt = (MyTextBox)this.Gp.Controls["txt_" + xh.ToString("00")];
                txt.Text = "Scaning...";
                // The pause yields the UI thread, so each row waits one second while SetOnLine
                // updates still land during the loop.
                await Task.Delay(1000);
                // Returns if the form was closed during the delay, so no broadcast follows.
                if (IsDisposed) return;
                FrameBuild.Broadcast(dr, addrt, (ushort)addr1);
            }
        }

        private void btn_AllId_Click(object sender, EventArgs e)
        {
        }

        #region 设置地址与连线状态
        private void SetOnLine(string key)
        {
            // Events may come from other threads, so the update is marshalled to the UI thread,
            // and only once a window handle exists.
            if (this.IsHandleCreated)
                this.Invoke(new MethodInvoker(delegate
                {
                    // Doubling single quotes keeps the guid a literal inside the filter
                    // expression.
                    DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + (key ?? "").Replace("'", "''") + "'");
                    DevMess mess = drs[0]["mess"] as DevMess;
                    int xh = int.Parse(drs[0]["xh"].ToString());
                    MyTextBox txt = (MyTextBox)this.Gp.Controls["txt_" + xh.ToString("00")];
                    if (mess.Online)
                        txt.Text = "OnLine";
                    else
                        txt.Text = "...No Response";
                }));
        }

        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        public void SetColor()//颜色
        {
            Color backcolor = ControlMess.AppColor;
            btn_Close.BaseColor = backcolor;
            btn_DefId.BaseColor = backcolor;
            btn_AllId.BaseColor = backcolor;
        }
    }
}
