/*
 * Drives one output channel's settings form: it colours the channel buttons, sends delay and
 * limiter settings to the device as frames, and keeps channel link groups. The groups live in
 * DevRow["outgains"] as '|'-separated entries of the form
 * "channels-colorIndex-MODULE=params.MODULE=params". The link menu handlers edit that string, and
 * IsLink and IsNetLink read it, or OutNetPara, to decide which channels and device rows an edit
 * reaches. Delay handlers hold ReadVu false while they build frames. ReadForAck feeds queued read
 * frames one per acknowledgement while a progress form embedded in the parent tracks them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using AppHelper;

namespace AppClient
{
    public partial class Frm003 : FormBase, IForm, ILangForm
    {
        #region 全局变量


        /// <summary>
        /// Base colour for every channel button except the current one (_chn). The setter repaints
        /// at once, so it must run after pnl_chn is populated. Every control in pnl_chn is cast to
        /// MyBaseButton, so the panel is expected to hold only such buttons.
        /// </summary>
        public Color ChnBtnColor
        {
            get { return mChnBtnColor; }
            set
            {
                mChnBtnColor = value;
                foreach (MyBaseButton b in pnl_chn.Controls)
                {
                    if (b.Name != _chn) b.BaseColor = mChnBtnColor;
                }
            }
        }

        /// <summary>
        /// Counterpart of ChnBtnColor that repaints only the button whose Name equals _chn.
        /// </summary>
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

        /// <summary>
        /// Text colour for the non-current buttons. It pairs with CurChnTxtColor the same way the
        /// two BaseColor properties pair.
        /// </summary>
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

        #endregion 全局变量

        #region 事件

        #region drc

        /// <summary>
        /// With EqIndex 0 the limiter timer sends the compressor settings for chn. Otherwise it
        /// sends the clip (peak) settings. It also resends the compressor when one exists for
        /// tm_Limter.Channel and its RMS threshold equals the clip peak threshold of _chn.
        /// </summary>
        private void Tm_LimterSendFrame(DevMess dm, string chn, DataRow dr)
        {
            if (tm_Limter.EqIndex == 0)
            {
                FrameBuild.BuildFrame(dr, dm.CompList[chn], CFunIndex.CHN_SET);
            }
            else
            {
                FrameBuild.BuildFrame(dr, dm.ClipList[chn], CFunIndex.CHN_SET);
                if (dm.CompList.ContainsKey(tm_Limter.Channel)
                 && dm.ClipList[_chn].PeakDrc.Thrd == dm.CompList[tm_Limter.Channel].RmsDrc.Thrd)
                {
                    FrameBuild.BuildFrame(dr, dm.CompList[chn], CFunIndex.CHN_SET);
                }
            }
        }

        #endregion drc

        #region delay

        /// <summary>
        /// Applies the bypass toggle to the current channel and to whatever it is linked with.
        /// temp_old keeps the pre-edit state and temp_new carries only the new Bypass value. Both
        /// are handed to CompareAndLinkObj for each target delay.
        /// </summary>
        private void delay_ByPassButtonClick(object sender, EventArgs e)
        {

            ReadVu = false;

            DevMess dm = _dr["mess"] as DevMess;
            DelayControl dc = sender as DelayControl;

            Delay temp_old = (Delay)dm.DelayList[_chn].Delay.Clone();
            Delay temp_new = (Delay)dm.DelayList[_chn].Delay.Clone();
            temp_new.Bypass = Convert.ToByte(dc.IsByPass);

            string chn = _chn;
            // When the network link covers DELAY Bypass, every row in DeviceRows gets the change,
            // each through its own DevMess. Otherwise only this form's _dr is updated.
            if (IsNetLink(_chn, "DELAY", "Bypass"))
            {
                for (int j = 0; j < DeviceRows.Count(); j++)
                {
                    DataRow drr = DeviceRows[j];
                    dm = drr["mess"] as DevMess;
                    temp_new.CompareAndLinkObj(temp_old, dm.DelayList[_chn].Delay);
                    if (IsLink(_chn, "DELAY", "Bypass", out chn))
                    {
                        // The group list uses upper-case names such as "OUT0,OUT2", while
                        // DelayList keys use "Out0", hence the Replace. Each linked channel copies
                        // the bypass of _chn and gets its own frame.
                        string[] chns = chn.Split(',');
                        for (int i = 0; i < chns.Count(); i++)
                        {
                            string _name = chns[i].Replace("OUT", "Out");
                            dm.DelayList[_name].Delay.Bypass = dm.DelayList[_chn].Delay.Bypass;
                            FrameBuild.BuildFrame(drr, dm.DelayList[_name], CFunIndex.CHN_SET);
                        }
                    }
                    else
                    {
                        // When _chn is not in a group linked for Bypass, only its own frame is
                        // sent.
                        FrameBuild.BuildFrame(drr, dm.DelayList[_chn], CFunIndex.CHN_SET);
                    }
                }
            }
            else
            {
                temp_new.CompareAndLinkObj(temp_old, dm.DelayList[_chn].Delay);
                if (IsLink(_chn, "DELAY", "Bypass", out chn))
                {
                    string[] chns = chn.Split(',');
                    for (int i = 0; i < chns.Count(); i++)
                    {
                        string _name = chns[i].Replace("OUT", "Out");
                        dm.DelayList[_name].Delay.Bypass = dm.DelayList[_chn].Delay.Bypass;
                        FrameBuild.BuildFrame(_dr, dm.DelayList[_name], CFunIndex.CHN_SET);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(_dr, dm.DelayList[_chn], CFunIndex.CHN_SET);
                }
            }
            ReadVu = true;
        }

        /// <summary>
        /// Same flow as the bypass handler but for delay time. A frame for _chn is always sent
        /// first, then one for each channel that shares its time link.
        /// </summary>
        private void delay_ValueChanged(object sender, EventArgs e)
        {
            ReadVu = false;

            DevMess dm = _dr["mess"] as DevMess;
            Delay temp_old = (Delay)dm.DelayList[_chn].Delay.Clone();
            Delay temp_new = (Delay)dm.DelayList[_chn].Delay.Clone();

            DelayControl dc = sender as DelayControl;
            temp_new.Time = dc.MsValue;

            string chn = _chn;
            if (IsNetLink(_chn, "DELAY", "Time"))
            {
                for (int j = 0; j < DeviceRows.Count(); j++)
                {
                    DataRow drr = DeviceRows[j];
                    dm = drr["mess"] as DevMess;

                    temp_new.CompareAndLinkObj(temp_old, dm.DelayList[_chn].Delay);
                    FrameBuild.BuildFrame(drr, dm.DelayList[_chn], CFunIndex.CHN_SET);
                    if (IsLink(_chn, "DELAY", "Time", out chn))
                    {
                        string[] chns = chn.Split(',');
                        for (int i = 0; i < chns.Count(); i++)
                        {
                            string _name = chns[i].Replace("OUT", "Out");
                            dm.DelayList[_name].Delay.Time = dm.DelayList[_chn].Delay.Time;
                            dm.DelayList[_chn].Delay.Time = dc.MsValue;
                            FrameBuild.BuildFrame(drr, dm.DelayList[_name], CFunIndex.CHN_SET);
                        }
                    }
                }
            }
            else
            {
                temp_new.CompareAndLinkObj(temp_old, dm.DelayList[_chn].Delay);
                FrameBuild.BuildFrame(_dr, dm.DelayList[_chn], CFunIndex.CHN_SET);
                if (IsLink(_chn, "DELAY", "Time", out chn))
                {
                    string[] chns = chn.Split(',');
                    for (int i = 0; i < chns.Count(); i++)
                    {
                        string _name = chns[i].Replace("OUT", "Out");
                        dm.DelayList[_name].Delay.Time = dm.DelayList[_chn].Delay.Time;
                        FrameBuild.BuildFrame(_dr, dm.DelayList[_name], CFunIndex.CHN_SET);
                    }
                }
            }
            ReadVu = true;
        }

        #endregion delay

        #endregion 事件

        #region ILangForm 成员

        /// <summary>
        /// Reloads every text through AppCommon.GetText keys. tb_Clip and tb_Comp share the same
        /// label key, and every EqControl inside pnl gets the same label.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetContextMenuStripText(this, CMenu);
            AppCommon.SetText(this);

            tb_Gain.SetLableText(AppCommon.GetText("C0031"));
            tb_Clip.SetLableText(AppCommon.GetText("C0049"));
            tb_Comp.SetLableText(AppCommon.GetText("C0049"));
            Link.Text = AppCommon.GetText("C0076");
            DelLink.Text = AppCommon.GetText("C0077");
            DelLinkAll.Text = AppCommon.GetText("C0078");

            foreach (Control item in pnl.Controls)
            {
                if (!(item is EqControl)) continue;
                EqControl eq = item as EqControl;
                string str = AppCommon.GetText("C0029");
                eq.SetLableText(str);
            }
        }

        /// <summary>
        /// Refreshes only the three link menu items, for use when the full form texts need not
        /// change.
        /// </summary>
        public void SetLinkLanguage()
        {
            Link.Text = AppCommon.GetText("C0076");
            DelLink.Text = AppCommon.GetText("C0077");
            DelLinkAll.Text = AppCommon.GetText("C0078");
        }

        #endregion ILangForm 成员

        /// <summary>
        /// Derives both context menus' hover colour from the application colour with fixed
        /// RenderHelper offsets. Splitter and border reuse the hover colour, so the three always
        /// match.
        /// </summary>
        public void SetColor()
        {
            Color currColor = ControlMess.AppColor;
            CMenu.ItemHover = RenderHelper.GetColor(currColor, 0, -35, -24, -9);
            CMenu.ItemPressed = currColor;
            CMenu.TitleColor = currColor;
            CMenu.ItemSplitter = CMenu.ItemHover;
            CMenu.ItemBorder = CMenu.ItemHover;

            LianTiao.ItemHover = RenderHelper.GetColor(currColor, 0, -35, -24, -9);
            LianTiao.ItemPressed = currColor;
            LianTiao.TitleColor = currColor;
            LianTiao.ItemSplitter = LianTiao.ItemHover;
            LianTiao.ItemBorder = LianTiao.ItemHover;
        }

        /// <summary>
        /// Remembers the hovered channel in upper case, e.g. "Out3" becomes "OUT3". Delink_Click
        /// uses it to find the group by the names stored in outgains.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            MyBaseButton button = sender as MyBaseButton;
            curChanName = button.Name.ToUpper();
        }

        /// <summary>
        /// For each of the outputnum buttons Out0..OutN-1, it finds the first group containing
        /// "OUTi" and paints the button with ColorList at that group's second '-' field. For
        /// example, "OUT0,OUT1-2-DELAY=Time" gives both buttons ColorList[2]. Channels in no group
        /// keep their colour.
        /// </summary>
        private void LoadChanLink()
        {
            int outcount = Convert.ToInt32(DevRow["outputnum"].ToString());
            string outgains = DevRow["outgains"].ToString();
            string[] outdata = outgains.Split('|');

            for (int i = 0; i < outcount; i++)
            {
                MyBaseButton btn = pnl_chn.Controls["Out" + i] as MyBaseButton;

                string chnname = "OUT" + i;
                for (int j = 0; j < outdata.Count(); j++)
                {
                    if (AppCommon.LinkGroupHas(outdata[j], chnname))
                    {
                        int _colorIndex = Convert.ToInt32(outdata[j].Split('-')[1]);
                        btn.BaseColor = ControlMess.ColorList[_colorIndex];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the grouping dialog and repaints from the saved groups only when it returns Yes.
        /// </summary>
        private void Link_Click(object sender, EventArgs e)
        {
            ChannelGroupForm f = new ChannelGroupForm();
            f.DevRow = this.DevRow;
            f.ChanType = "OUT";
            f.ShowDialog();

            if (f.DialogResult != DialogResult.Yes) return;

            string _gains = DevRow["outgains"].ToString();
            string[] outdata = _gains.Split('|');

            for (int i = 0; i < outdata.Count(); i++)
            {
                // An empty outgains splits into a single "" entry, so this stops before any
                // parsing is tried.
                if (outdata[0] == "") return;
                string[] chns = outdata[i].Split('-')[0].Split(',');
                int _color = Convert.ToInt32(outdata[i].Split('-')[1]);
                for (int j = 0; j < chns.Count(); j++)
                {
                    // The list holds names like "OUT0", and ControlCollection's string indexer
                    // matches keys case-insensitively, so it finds the button "Out0".
                    MyBaseButton chn = pnl_chn.Controls[chns[j]] as MyBaseButton;
                    chn.BaseColor = ControlMess.ColorList[_color];

                }
            }
        }

        /// <summary>
        /// Removes the first group containing the hovered channel, resets that group's buttons to
        /// ChnBtnColor, and returns after that one group.
        /// </summary>
        private void Delink_Click(object sender, EventArgs e)
        {
            string _gains = DevRow["outgains"].ToString();
            string[] outdata = _gains.Split('|');

            for (int i = 0; i < outdata.Count(); i++)
            {
                if (AppCommon.LinkGroupHas(outdata[i], curChanName))
                {
                    string[] chns = outdata[i].Split('-')[0].Split(',');
                    int _color = Convert.ToInt32(outdata[i].Split('-')[1]);
                    for (int j = 0; j < chns.Count(); j++)
                    {
                        MyBaseButton chn = pnl_chn.Controls[chns[j]] as MyBaseButton;
                        chn.BaseColor = ChnBtnColor;
                    }

                    if (outdata.Count() > 1)
                    {
                        // An entry at the start is removed with its trailing '|', any other with
                        // its leading '|'. For example, removing "B" from "A|B|C" yields "A|C".
                        // When it is the only entry, the string is emptied.
                        if (_gains.IndexOf(outdata[i]) == 0)
                            _gains = _gains.Replace(outdata[i] + "|", "");
                        else
                            _gains = _gains.Replace("|" + outdata[i], "");

                        DevRow["outgains"] = _gains;
                    }
                    else
                    {
                        DevRow["outgains"] = "";

                    }
                    return;
                }
            }
        }

        private void DelinkAll_Click(object sender, EventArgs e)
        {
            // Clears every group by emptying outgains. Button colours are not changed here.
            DevRow["outgains"] = "";
        }

        /// <summary>
        /// chnname receives the channel list of the first group containing chntype, or "" when none
        /// does. The result is true only when that group has a third '-' field with an entry whose
        /// module equals module and whose parameter text contains paraname as a substring. For
        /// example, "OUT0,OUT1-2-DELAY=Time,Bypass" matches DELAY/Bypass.
        /// </summary>
        private bool IsLink(string chntype, string module, string paraname, out string chnname)
        {
            string outdata = DevRow["outgains"].ToString();

            string[] data = outdata.Split('|');
            string temp = "";
            foreach (string item in data)
            {
                if (AppCommon.LinkGroupHas(item, chntype.ToUpper()))
                {
                    temp = item;
                    break;
                }
            }

            chnname = temp.Split('-')[0];
            if (temp.Split('-').Length < 3) return false;
            string[] moduledata = temp.Split('-')[2].Split('.');
            for (int i = 0; i < moduledata.Count(); i++)
            {
                if (moduledata[i].Split('=')[0] == module
                    && moduledata[i].Split('=')[1].Contains(paraname))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// OutNetPara uses the same "MODULE=params" entries separated by '.'. An empty paraname
        /// matches any entry for the module, and chntype is not consulted.
        /// </summary>
        public bool IsNetLink(string chntype, string module, string paraname)
        {
            if (OutNetPara == "") return false;

            string[] moduledata = OutNetPara.Split('.');
            for (int i = 0; i < moduledata.Count(); i++)
            {
                if (moduledata[i].Split('=')[0] == module)
                {
                    if (paraname == "" || moduledata[i].Split('=')[1].Contains(paraname))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs per device acknowledgement while a read is in progress, and does nothing before the
        /// window handle exists. Invoke moves the work to the UI thread. It sends exactly one
        /// pending frame per acknowledgement, drawn from the first _tempDic queue that is not
        /// empty. When every queue is empty, the read ends: the form refreshes, the bar fills and
        /// closes, and ReadVu is restored.
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            if (!this.IsHandleCreated) return;
            if (!_isRead) return;

            this.Invoke(new MethodInvoker(delegate
            {
                FrmProcess f = null;
                f = Parent.Controls["FrmProcess"] as FrmProcess;

                // Without a progress form in the parent, the acknowledgement is ignored and no
                // further frame is queued.
                if (f == null) return;
                string _key = key;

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
                    f.BarValue += 1;
                    // The frame goes into the send queue under the same key as its source queue.
                    // The bar therefore advances once per frame.
                    DataSend.DevFrameList[_key].Enqueue(list.Dequeue());
                }
            }));
        }

        /// <summary>
        /// Embeds a borderless progress form centred in p, added only when p has no control keyed
        /// "FrmProcess". Maximum is assigned to the new instance even when it was not added.
        /// </summary>
        private void SetBar(Control p, int maxcount)
        {
            FrmProcess f = new FrmProcess();
            f.ProStyle = FrmProcess.Style.ProcessBar;
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;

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

        /// <summary>
        /// Standard designer disposal: it releases the components container before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
