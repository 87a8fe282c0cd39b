/*
 * Pushes edits made on one channel of the form down to DSP devices as parameter frames, and feeds
 * level-meter readings back into the form. The edits covered are PEQ bypass, high/low-pass filter,
 * gain, phase, mute, limiter bypass and compressor bypass. Most handlers follow one pattern:
 * snapshot the current object, apply the change, copy the changed field to any linked channels,
 * then call FrameBuild.BuildFrame for each affected channel. If IsNetLink reports the field as
 * linked across devices, this is repeated for every row in DeviceRows rather than only for _dr.
 * Senders clear ReadVu while they build frames, which makes VuTm_Elapsed and DspVuRefresh skip
 * their work until the flag is set again.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using AppControl;
using DevOperate;
using ParamTool;
using System.Timers;
using AppHelper;


namespace AppClient
{
    public partial class Frm003 : FormBase,IForm,ILangForm
    {

        /// <summary>
        /// 发送参数包
        /// </summary>
        private void TmEq_SendFrame(DevOperate.DevMess dm,string chn,DataRow dr)
        {
            //1.重置Peq的Bypass字段
            bool bb = false;
            // An active PEQ (Bypass 0) is sent as two frames: first with Bypass forced to 1, then
            // with Bypass put back to 0. An already bypassed PEQ is sent once as it stands. Only
            // the band at tmEq.EqIndex of channel chn is touched.
            if(dm.PeqList[chn][tmEq.EqIndex].Peq.Bypass == 0)
            {                
                // This change is made on the live object in dm.PeqList, so the reset to 0 below is
                // needed to leave the stored state as it was before the call.
                dm.PeqList[chn][tmEq.EqIndex].Peq.Bypass = 1;//将PEQ设置为Bypass状态
                FrameBuild.BuildFrame(dr, dm.PeqList[chn][tmEq.EqIndex], CFunIndex.F_PEQ, false);//发送ByPass包
                bb = true;
            }
            //2.如果Bypass为True，发送此包后，将Peq的Bypass重置为0
            if(bb)
            {
                // The restore must come after the bypass frame is built, so the device gets the
                // bypass state first and the real parameters second.
                dm.PeqList[chn][tmEq.EqIndex].Peq.Bypass = 0;
                FrameBuild.BuildFrame(dr, dm.PeqList[chn][tmEq.EqIndex], CFunIndex.F_PEQ, false);
            }
            else//3.否则直接发送参数包
            {
                FrameBuild.BuildFrame(dr, dm.PeqList[chn][tmEq.EqIndex], CFunIndex.F_PEQ, false);
 
            }
        }

        /// <summary>
        /// 定时发送对象
        /// </summary> 
        private void tmHlp_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Clearing ReadVu makes VuTm_Elapsed and DspVuRefresh return early, so level polling
            // pauses while filter frames are queued.
            this.ReadVu = false;
            // The timer is switched off at the start, so it fires once per edit; a handler
            // elsewhere has to enable it again.
            this.tmHlp.Enabled = false;
            // Tag must hold a Hashtable with "OLD" and "NEW" Hlpf snapshots; if either key is
            // missing, the CompareAndLinkObj calls below get null.
            Hlpf oldObj = (this.tmHlp.Tag as Hashtable)["OLD"] as Hlpf;
            Hlpf newObj = (this.tmHlp.Tag as Hashtable)["NEW"] as Hlpf;
            DevMess dm = this._dr["mess"] as DevMess;
            // HlpfType "H" selects the high-pass lists and F_HLPF frames; any other value takes
            // the low-pass branch with LpfList and F_LPF.
            if (tmHlp.HlpfType == "H")
            {
                // _hlpvalueChange names the edited field; the switch statements below only act on
                // "Fc", "Bypass" and "Type".
                string hlpName = _hlpvalueChange;
                string hlps = _chn;
                // With a net link, each device row is updated and sent its own frames, and dm is
                // reassigned per row; otherwise only the device in _dr is used.
                if (IsNetLink(_chn, "HPF", hlpName))
                {
                    //需要全部设备处理
                    for (int i = 0; i < this.DeviceRows.Count(); i++)
                    {
                        DataRow dr = this.DeviceRows[i];
                        dm = dr["mess"] as DevMess;
                        // The OLD/NEW pair from the timer tag is applied to each device's own
                        // high-pass object, not copied from the device the user was editing.
                        newObj.CompareAndLinkObj(oldObj, dm.HpfList[_chn].Hlpf);
                        #region 边界值限制
                        // Fc is held inside HPFMinValue..HPFMaxValue on this all-device path. For
                        // example, a result above HPFMaxValue is stored as
                        // Convert.ToUInt32(HPFMaxValue).
                        if (dm.HpfList[_chn].Hlpf.Fc > HPFMaxValue)
                            dm.HpfList[_chn].Hlpf.Fc = Convert.ToUInt32(HPFMaxValue);
                        else if (dm.HpfList[_chn].Hlpf.Fc < HPFMinValue)
                            dm.HpfList[_chn].Hlpf.Fc = Convert.ToUInt32(HPFMinValue);
                        #endregion
                        // IsLink also returns, through hlps, a comma-separated list of the
                        // channels linked to _chn for this field.
                        if (IsLink(_chn, "HPF", hlpName, out hlps))
                        {
                            string[] links = hlps.Split(',');
                            for (int n = 0; n < links.Count(); n++)
                            {
                                // Link lists may spell channels "OUT…", while the dictionary keys
                                // use "Out…", so "OUT2" becomes "Out2" before the lookup.
                                string link = links[n].Replace("OUT", "Out");
                                // Only the field that changed is copied to the linked channel. Any
                                // other field name falls through the switch, and the linked
                                // channel is sent with its current values.
                                switch (hlpName)
                                {
                                    case "Fc": dm.HpfList[link].Hlpf.Fc = dm.HpfList[_chn].Hlpf.Fc; break;
                                    case "Bypass": dm.HpfList[link].Hlpf.Bypass = dm.HpfList[_chn].Hlpf.Bypass; break;
                                    case "Type": dm.HpfList[link].Hlpf.Type = dm.HpfList[_chn].Hlpf.Type; break;
                                }
                                // In the linked case frames are built only for the listed
                                // channels, so _chn gets a frame of its own only if the list names
                                // it.
                                FrameBuild.BuildFrame(dr, dm.HpfList[link], CFunIndex.F_HLPF, false);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(dr, dm.HpfList[_chn], CFunIndex.F_HLPF, false);
                        }
                    }
                }
                else
                {
                    // This is the single-device path: the change goes to the device held in _dr,
                    // and Fc is not clamped here.
                    newObj.CompareAndLinkObj(oldObj, dm.HpfList[_chn].Hlpf);
                    if (IsLink(_chn, "HPF", hlpName, out hlps))
                    {
                        string[] links = hlps.Split(',');
                        for (int i = 0; i < links.Count(); i++)
                        {
                            string link = links[i].Replace("OUT", "Out");
                            switch (hlpName)
                            {
                                case "Fc": dm.HpfList[link].Hlpf.Fc = dm.HpfList[_chn].Hlpf.Fc; break;
                                case "Bypass": dm.HpfList[link].Hlpf.Bypass = dm.HpfList[_chn].Hlpf.Bypass; break;
                                case "Type": dm.HpfList[link].Hlpf.Type = dm.HpfList[_chn].Hlpf.Type; break;
                            }
                            FrameBuild.BuildFrame(_dr, dm.HpfList[link], CFunIndex.F_HLPF, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.HpfList[_chn], CFunIndex.F_HLPF, false);
                    }
                }

            }
            else
            {
                // This mirrors the high-pass branch above, using LpfList, LPFMinValue/LPFMaxValue
                // and the "LPF" link group.
                string hlpName = _hlpvalueChange;
                string hlps = _chn;
                if (IsNetLink(_chn, "LPF", hlpName))
                {
                    //需要全部设备处理
                    for (int i = 0; i < this.DeviceRows.Count(); i++)
                    {
                        DataRow dr = this.DeviceRows[i];
                        dm = dr["mess"] as DevMess;
                        newObj.CompareAndLinkObj(oldObj, dm.LpfList[_chn].Hlpf);
                        #region 边界值限制
                        // Low-pass Fc is held inside LPFMinValue..LPFMaxValue in the same way as
                        // the high-pass bounds.
                        if (dm.LpfList[_chn].Hlpf.Fc > LPFMaxValue)
                            dm.LpfList[_chn].Hlpf.Fc = Convert.ToUInt32(LPFMaxValue);
                        else if (dm.LpfList[_chn].Hlpf.Fc < LPFMinValue)
                            dm.LpfList[_chn].Hlpf.Fc = Convert.ToUInt32(LPFMinValue);
                        #endregion
                        if (IsLink(_chn, "LPF", hlpName, out hlps))
                        {
                            string[] links = hlps.Split(',');
                            for (int n = 0; n < links.Count(); n++)
                            {
                                string link = links[n].Replace("OUT", "Out");
                                switch (hlpName)
                                {
                                    case "Fc": dm.LpfList[link].Hlpf.Fc = dm.LpfList[_chn].Hlpf.Fc; break;
                                    case "Bypass": dm.LpfList[link].Hlpf.Bypass = dm.LpfList[_chn].Hlpf.Bypass; break;
                                    case "Type": dm.LpfList[link].Hlpf.Type = dm.LpfList[_chn].Hlpf.Type; break;
                                }
                                FrameBuild.BuildFrame(dr, dm.LpfList[link], CFunIndex.F_LPF, false);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(dr, dm.LpfList[_chn], CFunIndex.F_LPF, false);
                        }
                    }
                }
                else
                {
                    newObj.CompareAndLinkObj(oldObj, dm.LpfList[_chn].Hlpf);
                    if (IsLink(_chn, "LPF", hlpName, out hlps))
                    {
                        string[] links = hlps.Split(',');
                        for (int i = 0; i < links.Count(); i++)
                        {
                            string link = links[i].Replace("OUT", "Out");
                            switch (hlpName)
                            {
                                case "Fc": dm.LpfList[link].Hlpf.Fc = dm.LpfList[_chn].Hlpf.Fc; break;
                                case "Bypass": dm.LpfList[link].Hlpf.Bypass = dm.LpfList[_chn].Hlpf.Bypass; break;
                                case "Type": dm.LpfList[link].Hlpf.Type = dm.LpfList[_chn].Hlpf.Type; break;

                            }
                            FrameBuild.BuildFrame(_dr, dm.LpfList[link], CFunIndex.F_LPF, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.LpfList[_chn], CFunIndex.F_LPF, false);
                    }
                }
            }
            // Level polling resumes only after every frame for this edit has been built.
            this.ReadVu = true; ;
        }

        #region 方法

        /// <summary>
        /// 显示右键菜单
        /// </summary>
        private void Eq_MouseUp(object sender, MouseEventArgs e)
        {
            // Only non-left buttons open the menu, shown at the mouse position relative to the Eq
            // control.
            if (e.Button == MouseButtons.Left)
                return;
            this.CMenu.Show(this.Eq, e.Location);
        }


        /// <summary>
        /// 显示/隐藏相位菜单
        /// </summary>   
        private void cm_ShowPhase_Click(object sender, EventArgs e)
        {
            // The flag flips on each click and is then saved per channel in the device's
            // ShowPhaseList, so the choice travels with the device data.
            this.Eq.ShowPhase = this.Eq.ShowPhase ? false : true;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            dm.ShowPhaseList[_chn] = this.Eq.ShowPhase;
        }

        /// <summary>
        /// 获取滤波器预置值
        /// </summary>
        private void cm_FiltersPreset_Click(object sender, EventArgs e)
        {
            FrmEqPreset frm = new FrmEqPreset();
            string link=_chn;
            // Each IsLink call overwrites link, so after these five calls link holds the out value
            // of the last one, the "Type" query.
            bool fc = IsLink(_chn, "PEQ", "Fc", out link);
            bool gain = IsLink(_chn, "PEQ", "Gain", out link);
            bool Q = IsLink(_chn, "PEQ", "Q", out link);
            bool bypass = IsLink(_chn, "PEQ", "ByPass", out link);
            bool type = IsLink(_chn, "PEQ", "Type", out link);
            // If any PEQ field is linked, the preset dialog gets the link name; otherwise it gets
            // just this channel.
            if (fc || gain || Q || bypass || type)
            {
                link = link.Replace("OUT","Out");
                frm.LinkName = link;
            }
            else frm.LinkName = _chn;
            frm.DevRow = this._dr;
            frm.Channel = _chn;
            frm.ShowDialog();
            // The form is redrawn from device data only when the preset dialog ends with OK.
            if (frm.DialogResult != DialogResult.OK) return;
            this.RefreshForm();
        }

        #endregion

        #region 事件
        /// <summary>
        /// 时间盒
        /// </summary>

        //设备在线时读取电平表的值
        private void VuTm_Elapsed(object sender, ElapsedEventArgs e)
        {
            //设备信息,消息均不能为空
            if (!this.ReadVu || CSysMess.ProjectDt.Rows.Count == 0 || this._dr["mess"] as DevOperate.DevMess == null)
                return;
            // The guard above already checked that the row carries a DevMess, so the cast here is
            // not null.
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;

            // Channels with no level-meter entry are never polled.
            if (!dm.DspVuList.ContainsKey(_chn))
                return;
            // The device guid is the key of its outgoing frame queue in DataSend.DevFrameList.
            string key = this._dr["guid"].ToString();
            if (!DataSend.DevFrameList.ContainsKey(key))
                return;
            ////队列中还有数据包时，等上次的发完
            if (DataSend.DevFrameList[key].Count > 0)
                return;
            // A level request is queued only when that device's queue is empty, so polls never
            // stack up behind pending parameter frames.
            FrameBuild.BuildVuFrame(this._dr);
        }

        //仪表数据
        private void DspVuRefresh(string key)
        {
            // Readings that arrive while a sender has cleared ReadVu are dropped rather than
            // shown.
            if (!this.ReadVu) { return; }
            // Without a window handle, Invoke cannot run, so a closed or not-yet-shown form skips
            // the update.
            if (this.IsDisposed || !this.IsHandleCreated) return;
            // Invoke can still throw if the handle is destroyed after the check above; the empty
            // catch discards that and any other exception from the update.
            try
            {
                // The meter is updated on the UI thread, because this method may be called from a
                // non-UI thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    // A row removed from its table no longer gives valid data, so the update stops
                    // there.
                    if (this._dr.RowState == DataRowState.Detached || this._dr.RowState == DataRowState.Deleted)
                        return;
                    // Every device's readings reach this method, and only the one whose guid
                    // matches this form's row is shown.
                    if (key != this._dr["guid"].ToString()) return;
                    DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
                    if (!dm.DspVuList.ContainsKey(_chn))
                        return;
                    float v = dm.DspVuList[_chn].DspVu.Level;
                    // An infinite level is shown as -70 instead of being passed to the meter.
                    if (float.IsInfinity(v))
                    {
                        v = -70;
                    }
                    this.level.Value = v;
                    // The meter's state follows the DSP's Limited flag for this channel.
                    this.level.CurState = dm.DspVuList[_chn].DspVu.Limited;



                }));
            }
            catch
            {
            }
        }

        #region 界面事件

        #region 输出通道放大
        //单声道
        private void tb_Gain_BarMouseUp(object sender, MouseEventArgs e)
        {
            // This only stores an OLD/NEW pair in tmGain.Tag; it neither sets the channel nor
            // enables the timer, so nothing is sent from here.
            MyNiceTextBar mnt = sender as MyNiceTextBar;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            // Two clones are taken so OLD keeps the pre-edit gain and NEW takes the slider value,
            // while the live object stays unchanged until tmGain_Elapsed.
            Gain oldObj = dm.GainList[_chn].Gain.Clone() as Gain;
            Gain newObj = dm.GainList[_chn].Gain.Clone() as Gain;
            newObj.Value = mnt.Value;
            Hashtable ht = new Hashtable();
            ht.Add("OLD", oldObj);
            ht.Add("NEW", newObj);
            this.tmGain.Tag = ht;
        }

        //输出拍反转
        private void tb_Gain_InvertButtonClick(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyNiceTextBar mnt = sender as MyNiceTextBar;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            Gain oldObj =(Gain) dm.GainList[_chn].Gain.Clone();
            Gain newObj = (Gain)dm.GainList[_chn].Gain.Clone();
            // Only Phase differs between the two snapshots, so CompareAndLinkObj below carries
            // just the phase edit.
            newObj.Phase = mnt.PhaseValue;
            string chn = _chn;
            // The "GAIN"/"Phase" link decides whether every device row is updated or only the
            // device in _dr.
            if (IsNetLink(_chn, "GAIN", "Phase"))
            {
                //需要全部设备处理
                for (int i = 0; i < this.DeviceRows.Count(); i++)
                {
                    DataRow dr = this.DeviceRows[i];
                    dm = dr["mess"] as DevOperate.DevMess;
                    // Each device's own Gain object receives the change taken from this device's
                    // snapshots.
                    newObj.CompareAndLinkObj(oldObj, dm.GainList[_chn].Gain);
                    if (IsLink(_chn, "GAIN", "Phase", out chn))
                    {
                        string[] links = chn.Split(',');
                        for (int j = 0; j < links.Count(); j++)
                        {
                            string link = links[j].Replace("OUT", "Out");

                            // Linked channels copy the phase from _chn after the change has been
                            // applied; Value and Mute on those channels are left as they were.
                            dm.GainList[link].Gain.Phase = dm.GainList[_chn].Gain.Phase;
                            FrameBuild.BuildFrame(dr, dm.GainList[link], CFunIndex.F_GAIN, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(dr, dm.GainList[_chn], CFunIndex.F_GAIN, false);
                    }
                }
            }
            else
            {
                newObj.CompareAndLinkObj(oldObj, dm.GainList[_chn].Gain);
                if (IsLink(_chn, "GAIN", "Phase", out chn))
                {
                    string[] links = chn.Split(',');
                    for (int j = 0; j < links.Count(); j++)
                    {
                        string link = links[j].Replace("OUT", "Out");

                        dm.GainList[link].Gain.Phase = dm.GainList[_chn].Gain.Phase;
                        FrameBuild.BuildFrame(_dr, dm.GainList[link], CFunIndex.F_GAIN, false);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(_dr, dm.GainList[_chn], CFunIndex.F_GAIN, false);
                }
            }
            this.ReadVu = true;
        }
        private void tb_Gain_MuteButtonClick(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyNiceTextBar mnt = sender as MyNiceTextBar;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            Gain oldObj = (Gain)dm.GainList[_chn].Gain.Clone();
            Gain newObj = (Gain)dm.GainList[_chn].Gain.Clone();
            // Only Mute differs between the snapshots, so the mute state is the one thing applied
            // and linked.
            newObj.Mute = mnt.MuteValue;
            string chn = _chn;
            if (IsNetLink(_chn, "GAIN", "Mute"))
            {
                //需要全部设备处理
                for (int i = 0; i < this.DeviceRows.Count(); i++)
                {
                    DataRow dr = this.DeviceRows[i];
                    dm = dr["mess"] as DevOperate.DevMess;
                    newObj.CompareAndLinkObj(oldObj, dm.GainList[_chn].Gain);
                    if (IsLink(_chn, "GAIN", "Mute", out chn))
                    {
                        string[] links = chn.Split(',');
                        for (int j = 0; j < links.Count(); j++)
                        {
                            string link = links[j].Replace("OUT", "Out");
                            // A linked channel takes only the mute flag from _chn and is then sent
                            // its whole Gain frame.
                            dm.GainList[link].Gain.Mute = dm.GainList[_chn].Gain.Mute;
                            FrameBuild.BuildFrame(dr, dm.GainList[link], CFunIndex.F_GAIN, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(dr, dm.GainList[_chn], CFunIndex.F_GAIN, false);
                    }
                }
            }
            else
            {
                newObj.CompareAndLinkObj(oldObj, dm.GainList[_chn].Gain);
                if (IsLink(_chn, "GAIN", "Mute", out chn))
                {
                    string[] links = chn.Split(',');
                    for (int j = 0; j < links.Count(); j++)
                    {
                        string link = links[j].Replace("OUT", "Out");
                        dm.GainList[link].Gain.Mute = dm.GainList[_chn].Gain.Mute;
                        FrameBuild.BuildFrame(_dr, dm.GainList[link], CFunIndex.F_GAIN, false);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(_dr, dm.GainList[_chn], CFunIndex.F_GAIN, false);
                }
            }
            this.ReadVu = true;
            // MuteChanged is raised once, after frames for all devices and linked channels have
            // been built, and only if someone subscribed.
            if (this.MuteChanged != null) this.MuteChanged();
        }
        private void tb_Gain_UpDowClick(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyNiceTextBar mnt = sender as MyNiceTextBar;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            Gain oldObj = (Gain)dm.GainList[_chn].Gain.Clone();
            Gain newObj = (Gain)dm.GainList[_chn].Gain.Clone();
            // The new value is not sent here; the pair is stored for tmGain_Elapsed.
            newObj.Value = mnt.Value;
            Hashtable ht = new Hashtable();
            ht.Add("OLD", oldObj);
            ht.Add("NEW", newObj);
            this.tmGain.Tag = ht;
            // The timer is told which channel the stored pair belongs to, and then started.
            this.tmGain.Channel = _chn;
            this.tmGain.Enabled = true;
        }
        private void tb_Gain_ValueChanged(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyNiceTextBar mnt = sender as MyNiceTextBar;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            Gain oldObj = (Gain)dm.GainList[_chn].Gain.Clone();
            Gain newObj = (Gain)dm.GainList[_chn].Gain.Clone();
            newObj.Value = mnt.Value;
            Hashtable ht = new Hashtable();
            ht.Add("OLD", oldObj);
            ht.Add("NEW", newObj);
            // Each call replaces the Tag, so the pair stored when the timer fires is the one sent.
            // Fast slider moves therefore lead to frames for the latest value only.
            this.tmGain.Tag = ht;
            this.tmGain.Channel = _chn;
            this.tmGain.Enabled = true;
        }
        private void tmGain_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The Tag must hold the Hashtable set by the ValueChanged or UpDown handlers; ReadVu
            // was already cleared there, and this method sets it back to true at the end.
            Gain oldObj = (this.tmGain.Tag as Hashtable)["OLD"] as Gain;
            Gain newObj = (this.tmGain.Tag as Hashtable)["NEW"] as Gain;
            // Disabling first makes the timer fire once per edit burst.
            this.tmGain.Enabled = false;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            string ln = _chn;
            if (IsNetLink(_chn, "GAIN", "Gain"))
            {
                //需要全部设备处理
                for (int i = 0; i < this.DeviceRows.Count(); i++)
                {
                    DataRow dr = this.DeviceRows[i];
                    dm = dr["mess"] as DevOperate.DevMess;
                    newObj.CompareAndLinkObj(oldObj, dm.GainList[_chn].Gain);
                    #region 边界值限制
                    // Gain is clamped to gainMinValue..gainMaxValue on each device. For example, a
                    // result above gainMaxValue is stored as gainMaxValue before it is copied to
                    // linked channels.
                    if (dm.GainList[_chn].Gain.Value > gainMaxValue)
                        dm.GainList[_chn].Gain.Value = gainMaxValue;
                    else if (dm.GainList[_chn].Gain.Value < gainMinValue)
                        dm.GainList[_chn].Gain.Value = gainMinValue;
                    #endregion
                    if (IsLink(_chn, "GAIN", "Gain", out ln))
                    {
                        string[] links = ln.Split(',');
                        for (int j = 0; j < links.Count(); j++)
                        {
                            string link = links[j].Replace("OUT", "Out");
                            dm.GainList[link].Gain.Value = dm.GainList[_chn].Gain.Value;
                            FrameBuild.BuildFrame(dr, dm.GainList[link], CFunIndex.F_GAIN, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(dr, dm.GainList[_chn], CFunIndex.F_GAIN, false);
                    }
                }
            }
            else
            {
                // On this single-device path the new value is written directly rather than through
                // CompareAndLinkObj, and it is not clamped.
                dm.GainList[_chn].Gain.Value = newObj.Value;
                if (IsLink(_chn, "GAIN", "Gain", out ln))
                {
                    string[] links = ln.Split(',');
                    for (int j = 0; j < links.Count(); j++)
                    {
                        string link = links[j].Replace("OUT", "Out");
                        // Linked channels copy only the gain value, then each one is sent its own
                        // frame.
                        dm.GainList[link].Gain.Value = dm.GainList[_chn].Gain.Value;
                        FrameBuild.BuildFrame(_dr, dm.GainList[link], CFunIndex.F_GAIN, false);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(_dr, dm.GainList[_chn], CFunIndex.F_GAIN, false);
                }
            }
            this.ReadVu = true;
        }
        #endregion

        #region 输入通道DRC
        private void dc_BarMouseUp(object sender, MouseEventArgs e)
        {
            MyDrcControl mnt = sender as MyDrcControl;

            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
        }

        //DRC
        private void dc_ByPassButtonClick(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyDrcControl mnt = sender as MyDrcControl;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            Bypass oldObj = dm.ClipBypassList[_chn].Bypass.Clone() as Bypass;
            Bypass newObj = dm.ClipBypassList[_chn].Bypass.Clone() as Bypass;
            // Convert.ToUInt32 turns the control's bypass flag into 1 for true and 0 for false,
            // which is the form BpValue holds.
            newObj.BpValue = Convert.ToUInt32(mnt.IsByPass);
            string ln = _chn;
            // The limiter bypass uses the "LIMIT_BPS" link group and is sent as F_LIMIT_BPS
            // frames.
            if (IsNetLink(_chn, "LIMIT_BPS", "Bypass"))
            {
                for (int i = 0; i < this.DeviceRows.Count(); i++)
                {
                    DataRow dr = this.DeviceRows[i];
                    dm = dr["mess"] as DevMess;
                    newObj.CompareAndLinkObj(oldObj, dm.ClipBypassList[_chn].Bypass);
                    if (IsLink(_chn, "LIMIT_BPS", "Bypass", out ln))
                    {
                        string[] links = ln.Split(',');
                        for (int j = 0; j < links.Count(); j++)
                        {
                            string link = links[j].Replace("OUT", "Out");
                            // Only BpValue is copied to each linked channel before its frame is
                            // built.
                            dm.ClipBypassList[link].Bypass.BpValue = dm.ClipBypassList[_chn].Bypass.BpValue;
                            FrameBuild.BuildFrame(dr, dm.ClipBypassList[link], CFunIndex.F_LIMIT_BPS, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(dr, dm.ClipBypassList[_chn], CFunIndex.F_LIMIT_BPS, false);
                    }
                }
            }
            else
            {
                newObj.CompareAndLinkObj(oldObj, dm.ClipBypassList[_chn].Bypass);
                if (IsLink(_chn, "LIMIT_BPS", "Bypass", out ln))
                {
                    string[] links = ln.Split(',');
                    for (int j = 0; j < links.Count(); j++)
                    {
                        string link = links[j].Replace("OUT", "Out");
                        dm.ClipBypassList[link].Bypass.BpValue = dm.ClipBypassList[_chn].Bypass.BpValue;
                        FrameBuild.BuildFrame(_dr, dm.ClipBypassList[link], CFunIndex.F_LIMIT_BPS, false);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(_dr, dm.ClipBypassList[_chn], CFunIndex.F_LIMIT_BPS, false);
                }
            }
            this.ReadVu = true;
        }
        #endregion

        #region 输出通道compressor
        private void comp_ByPassButtonClick(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyDrcControl mnt = sender as MyDrcControl;
            DevOperate.DevMess dm = this._dr["mess"] as DevOperate.DevMess;
            // Channels without a compressor entry send nothing; ReadVu is still cleared and then
            // set again.
            if (dm.CompBypassList.ContainsKey(_chn))
            {
                string ln = _chn;
                if (IsNetLink(_chn, "COMP_BPS", "Bypass"))
                {
                    for (int i = 0; i < this.DeviceRows.Count(); i++)
                    {
                        DataRow dr = this.DeviceRows[i];
                        dm = dr["mess"] as DevMess;
                        // Unlike the other handlers, this path sets BpValue directly on each
                        // device, with no OLD/NEW comparison.
                        dm.CompBypassList[_chn].Bypass.BpValue = Convert.ToUInt32(mnt.IsByPass);
                        if (IsLink(_chn, "COMP_BPS", "Bypass", out ln))
                        {
                            string[] links = ln.Split(',');
                            for (int j = 0; j < links.Count(); j++)
                            {
                                string link = links[j].Replace("OUT", "Out");
                                // Each linked compressor copies the bypass value from _chn and
                                // gets its own F_COMP_BPS frame.
                                dm.CompBypassList[link].Bypass.BpValue = dm.CompBypassList[_chn].Bypass.BpValue;
                                FrameBuild.BuildFrame(dr, dm.CompBypassList[link], CFunIndex.F_COMP_BPS, false);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(dr, dm.CompBypassList[_chn], CFunIndex.F_COMP_BPS, false);
                        }
                    }
                }
                else
                {
                    dm.CompBypassList[_chn].Bypass.BpValue = Convert.ToUInt32(mnt.IsByPass);

                    if (IsLink(_chn, "COMP_BPS", "Bypass", out ln))
                    {
                        string[] links = ln.Split(',');
                        for (int j = 0; j < links.Count(); j++)
                        {
                            string link = links[j].Replace("OUT", "Out");
                            dm.CompBypassList[link].Bypass.BpValue = dm.CompBypassList[_chn].Bypass.BpValue;
                            FrameBuild.BuildFrame(_dr, dm.CompBypassList[link], CFunIndex.F_COMP_BPS, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.CompBypassList[_chn], CFunIndex.F_COMP_BPS, false);
                    }
                }
            }
            // Level polling resumes after the compressor frames have been built, or right away if
            // no frames were built.
            this.ReadVu = true;
        }
        #endregion

        #endregion





        #endregion
    }


}
