/*
 * Tracks the input channel link groups and paces a multi-frame device read. The group string in
 * DevRow["ingains"] reaches the base form as LinkGains, and the two delink handlers edit it, copy
 * it to InNetPara and repaint the channel buttons in pnl_chn. The four colour properties store a
 * colour and repaint at once: the button named _chn uses the Cur colours and every other button
 * uses the plain ones. SetBar shows an embedded progress bar, and ReadForAck then sends one
 * pending frame from _tempDic per acknowledgement until every queue is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    public partial class Frm002 : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// 输入通道联调组
        /// </summary>
        protected override string LinkGains
        {
            // Groups are separated by '|', and each group starts with a comma list of channel
            // names before a '-', as in "1,2-3|4,5-6".
            get { return DevRow["ingains"].ToString(); }
        }

        /// <summary>
        /// 输入组网联调参数
        /// </summary>
        protected override string NetLinkPara
        {
            get { return InNetPara; }
        }

        public Color ChnBtnColor
        {
            get { return mChnBtnColor; }
            set
            {
                mChnBtnColor = value;
                // The current channel's button is skipped so that it keeps CurChnBtnColor.
                foreach (MyBaseButton b in pnl_chn.Controls)
                {
                    if (b.Name != _chn) b.BaseColor = mChnBtnColor;
                }
            }
        }

        public Color CurChnBtnColor
        {
            get { return mCurChnBtnColor; }
            set
            {
                mCurChnBtnColor = value;
                foreach (MyBaseButton b in pnl_chn.Controls)
                {
                    if (b.Name == _chn) b.BaseColor = mCurChnBtnColor;
                }
            }
        }

        public Color ChnTxtColor
        {
            get { return mChnTxtColor; }
            set
            {
                mChnTxtColor = value;
                foreach (MyBaseButton b in pnl_chn.Controls)
                {
                    if (b.Name != _chn) b.ForeColor = mChnTxtColor;
                }
            }
        }

        public Color CurChnTxtColor
        {
            get { return mCurChnTxtColor; }
            set
            {
                mCurChnTxtColor = value;
                foreach (MyBaseButton b in pnl_chn.Controls)
                {
                    if (b.Name == _chn) b.ForeColor = mCurChnTxtColor;
                }
            }
        }

        /// <summary>
        /// 解除当前通道所在的联调组
        /// </summary>
        private void Delink_Click(object sender, EventArgs e)
        {
            // Only the first group that holds curChanName is removed. Its buttons are found in
            // pnl_chn by the channel names themselves and are repainted with ChnBtnColor.
            string _gains = DevRow["ingains"].ToString();
            string[] indata = _gains.Split('|');

            for (int i = 0; i < indata.Count(); i++)
            {
                if (AppCommon.LinkGroupHas(indata[i], curChanName))
                {
                    string[] chns = indata[i].Split('-')[0].Split(',');
                    for (int j = 0; j < chns.Count(); j++)
                    {
                        MyBaseButton chn = pnl_chn.Controls[chns[j]] as MyBaseButton;
                        chn.BaseColor = ChnBtnColor;
                    }

                    if (indata.Count() > 1)
                    {
                        // The group is removed together with one separator. For "1,2-3|4,5-6" with
                        // the current channel in "4,5-6", IndexOf is 3, so "|4,5-6" is removed and
                        // "1,2-3" is left.
                        if (_gains.IndexOf(indata[i]) == 0)
                            _gains = _gains.Replace(indata[i] + "|", "");
                        else
                            _gains = _gains.Replace("|" + indata[i], "");

                        DevRow["ingains"] = _gains;
                    }
                    else
                    {
                        DevRow["ingains"] = "";
                    }
                    // InNetPara is kept equal to ingains so that NetLinkPara reflects the edit;
                    // returning here means at most one group is removed per click.
                    InNetPara = DevRow["ingains"].ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// 解除全部联调组
        /// </summary>
        private void DelinkAll_Click(object sender, EventArgs e)
        {
            DevRow["ingains"] = "";
            InNetPara = "";
            foreach (MyBaseButton b in pnl_chn.Controls)
            {
                // Clearing every group still leaves the current channel highlighted.
                b.BaseColor = (b.Name == _chn) ? CurChnBtnColor : ChnBtnColor;
            }
        }

        /// <summary>
        /// 收到应答后发送下一帧
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            // Acks that arrive before the handle exists or outside a read are dropped; Invoke
            // moves the rest of the work onto the UI thread.
            if (!this.IsHandleCreated) return;
            if (!_isRead) return;

            this.Invoke(new MethodInvoker(delegate
            {
                FrmProcess f = null;
                f = Parent.Controls["FrmProcess"] as FrmProcess;

                if (f == null) return;
                string _key = key;

                // The first non-empty queue in key order is chosen, and its key, not the acked
                // key, selects the device send queue.
                string[] keyarr = _tempDic.Keys.ToArray();
                Queue<DataFrame> list = new Queue<DataFrame>();
                foreach (string item in keyarr)
                {
                    if (_tempDic[item].Count > 0)
                    {
                        list = _tempDic[item];
                        _key = item;
                        break;
                    }
                }

                // When every queue is empty, the read ends: the form is refreshed, the bar is
                // filled and closed, and ReadVu is set.
                if (list.Count == 0)
                {
                    _isRead = false;
                    RefreshForm();
                    f.BarValue = f.Maximum;
                    f.Close();
                    ReadVu = true;
                }
                else
                {
                    // Each ack releases exactly one frame and advances the bar by one.
                    f.BarValue += 1;
                    DataSend.DevFrameList[_key].Enqueue(list.Dequeue());
                }
            }));
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        private void SetBar(Control p, int maxcount)
        {
            FrmProcess f = new FrmProcess();
            f.ProStyle = FrmProcess.Style.ProcessBar;
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;

            // The bar is a borderless child window centred in p, and it is added only when p has
            // no control under the key "FrmProcess"; ReadForAck looks it up under that key in
            // Parent's controls.
            if (!p.Controls.ContainsKey("FrmProcess"))
            {
                f.BarValue = 0;
                f.Show();
                f.Top = (p.Height - f.Height) / 2;
                f.Left = (p.Width - f.Width) / 2;

                p.Controls.Add(f);
                f.BringToFront();
            }

            f.Maximum = maxcount;
        }
    }
}
