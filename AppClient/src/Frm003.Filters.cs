/*
 * Handles the filter side of the equalizer form: the all-bypass and all-visible buttons,
 * high/low-pass edits made in the text bars or by dragging on the curve, the copy/paste menu, and
 * the delayed PEQ send driven by tmEq. Each edit updates the device data held in _dr["mess"] and
 * the drawn curve Eq, then builds W_PEQ frames for the current channel _chn. Frames also go to
 * channels that IsLink reports as linked to _chn (a comma list, with "OUT" rewritten to "Out"),
 * and to each row of DeviceRows when IsNetLink reports the parameter linked across devices. A
 * change travels as a Hashtable of cloned filters under "OLD" and "NEW". That pair is either sent
 * at once or parked in a timer's Tag to be sent when the timer fires. ReadVu is set false when an
 * edit starts and set back to true once the handler has finished sending.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevOperate;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// 均衡器控制窗体
    /// </summary>
    public partial class Frm003 : FormBase,IForm,ILangForm
    {


        #region "按钮事件"
        //旁通按钮
        private void btn_Bp_Click(object sender, EventArgs e)
        {
            // A bypass batch already in flight blocks a second click until it ends; _isRead is set
            // further down, and only when the device is online.
            if (_isRead)
                return;

            // ReadVu stays false for the whole batch; this method restores it only on the offline
            // path at the end.
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            // Cleared so that the queue later read as _tempDic[guid] holds only frames built
            // during this click.
            _tempDic.Clear();
            string guid = _dr["guid"].ToString();
            // tempNum counts every frame built in this click, across devices and linked channels,
            // and becomes the total passed to SetBar; for example, 10 shown bands with no links
            // give 10.
            int tempNum = 0;
            // The frames go out as they are built: holding the send queues until _isRead is set keeps
            // their ACKs from arriving before it (the batch then never finished).
            lock (DataSend.DevFrameList)
            {
            for (int i = 0; i < _showNum; i++)
            {
                // Band controls are named eqc_1 to eqc_N, one-based, while i is zero-based.
                EqControl eqControl = pnl.Controls["eqc_" + (i + 1)] as EqControl;
                // The flag still holds the state from before the click. When all bands are
                // bypassed, each band is set to 0, otherwise to 1. The flag is flipped only after
                // the loop, so with AllByPass true every band gets 0 and the flag ends false.
                if (Eq.AllByPass)
                {
                    eqControl.ByPassValue = 0;
                }
                else
                {
                    eqControl.ByPassValue = 1;
                }
                dm.PeqList[_chn][i].Peq.Bypass = eqControl.ByPassValue;
                // The curve list 0 is indexed by the control's EqIndex rather than i, so the drawn
                // band follows the control that was changed.
                Eq.PeqList[0][eqControl.EqIndex].Bypass = dm.PeqList[_chn][eqControl.EqIndex].Peq.Bypass;

                //组合并发送帧
                DataFrame df1 = FrameBuild.BuildFrame(_dr, dm.PeqList[_chn][i], CFunIndex.W_PEQ);
                BuiltFrameData(guid, df1);
                tempNum++;

                // If any of the five PEQ parameters is net-linked, the bypass value spreads to
                // every other device in DeviceRows.
                bool b1 = IsNetLink(_chn, "PEQ", "Fc");
                bool b2 = IsNetLink(_chn, "PEQ", "Gain");
                bool b3 = IsNetLink(_chn, "PEQ", "Q");
                bool b4 = IsNetLink(_chn, "PEQ", "ByPass");
                bool b5 = IsNetLink(_chn, "PEQ", "Type");
                string strGs = _chn;
                if (b1 || b2 || b3 || b4 || b5)
                {
                    foreach (DataRow item in DeviceRows)
                    {
                        DevMess itemDm = item["mess"] as DevMess;
                        // The current device's own band on _chn already has its frame from above,
                        // so only other devices get one here.
                        if (!item["guid"].ToString().Equals(guid))
                        {
                            itemDm.PeqList[_chn][i].Peq.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
                            df1 = FrameBuild.BuildFrame(item, itemDm.PeqList[_chn][i], CFunIndex.W_PEQ);
                            BuiltFrameData(item["guid"].ToString(), df1);
                            tempNum++;
                        }
                        // The single | evaluates all five calls, so strGs ends up holding the
                        // output of the last one, the Type call.
                        if (IsLink(_chn, "PEQ", "Fc", out strGs) | IsLink(_chn, "PEQ", "Gain", out strGs)
                           | IsLink(_chn, "PEQ", "Q", out strGs) | IsLink(_chn, "PEQ", "ByPass", out strGs)
                           | IsLink(_chn, "PEQ", "Type", out strGs))
                        {
                            string[] strGss = strGs.Split(',');
                            for (int j = 0; j < strGss.Count(); j++)
                            {
                                // IsLink yields channel names spelled with "OUT", while PeqList
                                // keys use "Out", so each name is rewritten before the lookup.
                                string strGsindex = strGss[j].Replace("OUT", "Out");
                                // On the current device the current channel was already sent
                                // before this loop, so it is skipped here.
                                if (_chn == strGsindex&&item["guid"].ToString().Equals(guid))
                                    continue;
                                itemDm.PeqList[strGsindex][i].Peq.Bypass = dm.PeqList[_chn][i].Peq.Bypass;

                                df1 = FrameBuild.BuildFrame(item, itemDm.PeqList[strGsindex][i], CFunIndex.W_PEQ);
                                BuiltFrameData(item["guid"].ToString(), df1);
                                tempNum++;
                            }
                        }
                    }
                }
                else
                {
                    // Without net linking, only channels of this same device that are linked to
                    // _chn are updated; strGs again comes from the last IsLink call.
                    if (IsLink(_chn, "PEQ", "Fc", out strGs) | IsLink(_chn, "PEQ", "Gain", out strGs)
                        | IsLink(_chn, "PEQ", "Q", out strGs) | IsLink(_chn, "PEQ", "ByPass", out strGs)
                        | IsLink(_chn, "PEQ", "Type", out strGs))
                    {
                        string[] strGss = strGs.Split(',');
                        for (int j = 0; j < strGss.Count(); j++)
                        {
                            string strGsindex = strGss[j].Replace("OUT", "Out");
                            // The source channel itself already has its frame and is left out.
                            if (_chn == strGsindex)
                                continue;
                            dm.PeqList[strGsindex][i].Peq.Bypass = dm.PeqList[_chn][i].Peq.Bypass;

                            df1 = FrameBuild.BuildFrame(_dr, dm.PeqList[strGsindex][i], CFunIndex.W_PEQ);
                            BuiltFrameData(_dr["guid"].ToString(), df1);
                            tempNum++;
                        }
                    }
                }
            }

            // The flag flips once per click, after all bands are done, so the next click reverses
            // the bypass state.
            if (Eq.AllByPass) Eq.AllByPass = false;
            else Eq.AllByPass = true;

            // When the device is online, the batch is marked in flight, the progress bar is sized
            // to tempNum, and the head of _tempDic[guid] is moved into this device's send queue in
            // DataSend.DevFrameList.
            if (dm.Online)
            {
                _isRead = true;
                SetBar(Parent, tempNum);
                DataSend.DevFrameList[guid].Enqueue(_tempDic[guid].Dequeue());
            }
            else
            {
                // An offline device awaits no reply, so ReadVu is restored at once and _isRead
                // stays unset.
                ReadVu = true;
            }
            }
        }
        //可视按钮
        private void btn_Vb_Click(object sender, EventArgs e)
        {
            // Toggles the curve-visibility flag and stores it per channel in the device data, so
            // the setting stays with _chn.
            Eq.AllVisible = Eq.AllVisible ? false : true;
            DevMess dm = _dr["mess"] as DevMess;
            dm.VisiblePointList[_chn] = Eq.AllVisible;
        }
        #endregion

        #region "高低通切换事件"

        // up down按钮
        void tbr_HLpf_UpDowClick(object sender, EventArgs e)
        {
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            MyHighLowTextBar mhl = sender as MyHighLowTextBar;
            // ChannelName "H" selects the high-pass filter; any other value takes the low-pass
            // branch.
            if (mhl.ChannelName == "H")
            {
                // The curve is redrawn first with the bar's frequency, slope and bypass.
                Eq.SetHlp(0, "H", Convert.ToUInt32(mhl.FcValue), mhl.SlopeValue, mhl.BypassValue);

                // OLD is the stored high-pass filter, NEW the same with the stepped frequency.
                Hlpf hlpfOld = dm.HpfList[_chn].Hlpf.Clone() as Hlpf;
                // Both clones start from the stored filter and only Fc is taken from the bar, so
                // slope and bypass in NEW stay as stored.
                Hlpf hlpfNew = dm.HpfList[_chn].Hlpf.Clone() as Hlpf;
                hlpfNew.Fc = Convert.ToUInt32(mhl.FcValue);
                Hashtable ht = new Hashtable();
                ht.Add("OLD", hlpfOld);
                ht.Add("NEW", hlpfNew);

                // Up/down steps are sent at once through HLPF_SendFrame rather than through tmHlp.
                HLPF_SendFrame("H", ht);
            }
            else
            {
                Eq.SetHlp(0, "L", Convert.ToUInt32(mhl.FcValue), mhl.SlopeValue, mhl.BypassValue);

                Hlpf hlpfOld = dm.LpfList[_chn].Hlpf.Clone() as Hlpf;
                Hlpf hlpfNew = dm.LpfList[_chn].Hlpf.Clone() as Hlpf;
                hlpfNew.Fc = Convert.ToUInt32(mhl.FcValue);
                Hashtable ht = new Hashtable();
                ht.Add("OLD", hlpfOld);
                ht.Add("NEW", hlpfNew);

                HLPF_SendFrame("L", ht);
            }

            // The send happens inside this handler, so ReadVu can be restored here.
            ReadVu = true;
        }

        // 参数值
        void tbr_HLpf_ValueChanged(object sender, EventArgs e)
        {
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            MyHighLowTextBar MHLTB = sender as MyHighLowTextBar;
            // _hlpvalueChange records, as text, which value of the bar changed; tmHlp.HlpfType
            // records "H" or "L" for the later send.
            _hlpvalueChange = MHLTB.ChangeValue.ToString();
            tmHlp.HlpfType = MHLTB.ChannelName;

            Hlpf HLPFOld;
            Hlpf HLPFNew;
            if (tmHlp.HlpfType == "H")
            {
                HLPFOld = dm.HpfList[_chn].Hlpf.Clone() as Hlpf;
                HLPFNew = dm.HpfList[_chn].Hlpf.Clone() as Hlpf;
            }
            else
            {
                HLPFOld = dm.LpfList[_chn].Hlpf.Clone() as Hlpf;
                HLPFNew = dm.LpfList[_chn].Hlpf.Clone() as Hlpf;
            }
            // Unlike the up/down path, NEW takes frequency, bypass and SlopeId (as Type) from the
            // bar.
            HLPFNew.Fc = Convert.ToUInt32(MHLTB.FcValue);
            HLPFNew.Bypass = MHLTB.BypassValue;
            HLPFNew.Type = MHLTB.SlopeId;

            Hashtable ht = new Hashtable();
            ht.Add("OLD", HLPFOld);
            ht.Add("NEW", HLPFNew);

            // Nothing is sent here: the pair rides on tmHlp.Tag, and ReadVu is still false when
            // this method returns. A further edit made before the timer fires replaces Tag.
            tmHlp.Tag = ht;

            if (MHLTB.ChannelName == "H")
            {
                Eq.SetHlp(0, "H", Convert.ToUInt32(MHLTB.FcValue), MHLTB.SlopeValue, MHLTB.BypassValue);
            }
            else
            {
                Eq.SetHlp(0, "L", Convert.ToUInt32(MHLTB.FcValue), MHLTB.SlopeValue, MHLTB.BypassValue);
            }
            // Enabling tmHlp hands the send over to that timer.
            tmHlp.Enabled = true;
        }

        // 拖动画图事件
        private void Eq_HlpMoved(object sender, EventArgs e)
        {
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            // Dragging on the curve changes only the frequency, so Fc is recorded as the changed
            // value.
            _hlpvalueChange = "Fc";
            // HLpList[0][0] is the high-pass point of curve 0 and HLpList[0][1] the low-pass
            // point; the HPF or LPF text bar is synced from the dragged point.
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                HPF.BypassValue = Eq.HLpList[0][0].Enable;
                HPF.FcValue = Eq.HLpList[0][0].Fc;
                HPF.SlopeValue = Eq.HLpList[0][0].Slope;

                Hlpf HLPFOld = dm.HpfList[_chn].Hlpf.Clone() as Hlpf;
                Hlpf HLPFNew = dm.HpfList[_chn].Hlpf.Clone() as Hlpf;
                // The curve stores Fc in a different numeric type, so it is cast to uint for the
                // filter.
                HLPFNew.Fc = (uint)Eq.HLpList[0][0].Fc;
                HLPFNew.Bypass = Eq.HLpList[0][0].Enable;
                HLPFNew.Type = Eq.HLpList[0][0].Slope;

                Hashtable ht = new Hashtable();
                ht.Add("OLD", HLPFOld);
                ht.Add("NEW", HLPFNew);

                // Drag moves only park the pair in tmHlp.Tag, so each move does not produce its
                // own frame.
                tmHlp.Tag = ht;
            }
            else
            {
                LPF.BypassValue = Eq.HLpList[0][1].Enable;
                LPF.FcValue = Eq.HLpList[0][1].Fc;
                LPF.SlopeValue = Eq.HLpList[0][1].Slope;

                Hlpf HLPFOld = dm.LpfList[_chn].Hlpf.Clone() as Hlpf;
                Hlpf HLPFNew = dm.LpfList[_chn].Hlpf.Clone() as Hlpf;
                HLPFNew.Fc = (uint)Eq.HLpList[0][1].Fc;
                HLPFNew.Bypass = Eq.HLpList[0][1].Enable;
                HLPFNew.Type = Eq.HLpList[0][1].Slope;

                Hashtable ht = new Hashtable();
                ht.Add("OLD", HLPFOld);
                ht.Add("NEW", HLPFNew);

                tmHlp.Tag = ht;
            }
            // HlpfType tells the timer which of the two filters the parked pair belongs to.
            tmHlp.HlpfType = Eq.SelectedHlpItem.HorL;
            tmHlp.Enabled = true;
        }

        /// <summary>
        /// On mouse release the same values as in a drag are sent at once through HLPF_SendFrame
        /// and ReadVu is restored; any pair still parked in tmHlp.Tag is left there.
        /// </summary>
        private void Eq_HlpMouseUp(object sender, EventArgs e)
        {
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                HPF.BypassValue = Eq.HLpList[0][0].Enable;
                HPF.FcValue = Eq.HLpList[0][0].Fc;
                HPF.SlopeValue = Eq.HLpList[0][0].Slope;

                Hlpf HLPFOld = dm.HpfList[_chn].Hlpf.Clone() as Hlpf;
                Hlpf HLPFNew = dm.HpfList[_chn].Hlpf.Clone() as Hlpf;
                HLPFNew.Fc = (uint)Eq.HLpList[0][0].Fc;
                HLPFNew.Bypass = Eq.HLpList[0][0].Enable;
                HLPFNew.Type = Eq.HLpList[0][0].Slope;

                Hashtable ht = new Hashtable();
                ht.Add("OLD", HLPFOld);
                ht.Add("NEW", HLPFNew);
                HLPF_SendFrame("H", ht);
            }
            else
            {
                LPF.BypassValue = Eq.HLpList[0][1].Enable;
                LPF.FcValue = Eq.HLpList[0][1].Fc;
                LPF.SlopeValue = Eq.HLpList[0][1].Slope;

                Hlpf HLPFOld = dm.LpfList[_chn].Hlpf.Clone() as Hlpf;
                Hlpf HLPFNew = dm.LpfList[_chn].Hlpf.Clone() as Hlpf;
                HLPFNew.Fc = (uint)Eq.HLpList[0][1].Fc;
                HLPFNew.Bypass = Eq.HLpList[0][1].Enable;
                HLPFNew.Type = Eq.HLpList[0][1].Slope;

                Hashtable ht = new Hashtable();
                ht.Add("OLD", HLPFOld);
                ht.Add("NEW", HLPFNew);
                HLPF_SendFrame("L", ht);
            }
            ReadVu = true;
        }

        /// <summary>
        /// Takes the OLD/NEW pair and sends it. "H" uses HpfList, the HPF link keys and
        /// HPFMin/MaxValue; any other name uses the LPF counterparts. Link lookups here consider Fc
        /// only.
        /// </summary>
        private void HLPF_SendFrame(string channelName, Hashtable HLPF)
        {
            Hlpf HLPFOld = HLPF["OLD"] as Hlpf;
            Hlpf HLPFNew = HLPF["NEW"] as Hlpf;

            DevMess dm = _dr["mess"] as DevMess;
            string strGs = _chn;
            if (channelName == "H")
            {
                // When the high-pass Fc is net-linked, every row in DeviceRows is handled, the
                // current device included.
                if (IsNetLink(_chn, "HPF", "Fc"))
                {
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow item = DeviceRows[i];
                        // dm is reassigned for each row, so after the loop it refers to the last
                        // device rather than _dr.
                        dm = item["mess"] as DevMess;

                        // CompareAndLinkObj is called on NEW with the OLD snapshot and this
                        // device's stored filter; that stored filter is what gets clamped and sent
                        // below.
                        HLPFNew.CompareAndLinkObj(HLPFOld, dm.HpfList[_chn].Hlpf);

                        // 越界检测
                        if (dm.HpfList[_chn].Hlpf.Fc > HPFMaxValue)
                            dm.HpfList[_chn].Hlpf.Fc = Convert.ToUInt32(HPFMaxValue);
                        else if (dm.HpfList[_chn].Hlpf.Fc < HPFMinValue)
                            dm.HpfList[_chn].Hlpf.Fc = Convert.ToUInt32(HPFMinValue);

                        // The clamped Fc is copied into each linked channel of this device, so
                        // linked channels share it; bypass and type are not copied.
                        if (IsLink(_chn, "HPF", "Fc", out strGs))
                        {
                            string[] strGss = strGs.Split(',');
                            for (int j = 0; j < strGss.Count(); j++)
                            {
                                string strGsindex = strGss[j].Replace("OUT", "Out");
                                dm.HpfList[strGsindex].Hlpf.Fc = dm.HpfList[_chn].Hlpf.Fc;
                                // Here the frame is not handed to BuiltFrameData; BuildFrame is
                                // called with true as its fourth argument.
                                FrameBuild.BuildFrame(item, dm.HpfList[strGsindex], CFunIndex.W_PEQ, true);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(item, dm.HpfList[_chn], CFunIndex.W_PEQ, true);
                        }
                    }
                }
                else
                {
                    // Without a net link, the stored filter object is replaced whole by NEW, so
                    // bypass and type change too, and no clamp is applied on this path.
                    dm.HpfList[_chn].Hlpf = HLPFNew;
                    if (IsLink(_chn, "HPF", "Fc", out strGs))
                    {
                        string[] strGss = strGs.Split(',');
                        for (int j = 0; j < strGss.Count(); j++)
                        {
                            string strGsindex = strGss[j].Replace("OUT", "Out");
                            dm.HpfList[strGsindex].Hlpf.Fc = dm.HpfList[_chn].Hlpf.Fc;
                            FrameBuild.BuildFrame(_dr, dm.HpfList[strGsindex], CFunIndex.W_PEQ, true);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.HpfList[_chn], CFunIndex.W_PEQ, true);
                    }
                }
            }
            else
            {
                // Low-pass mirror of the branch above, using LpfList and the LPF limits.
                if (IsNetLink(_chn, "LPF", "Fc"))
                {
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow item = DeviceRows[i];
                        dm = item["mess"] as DevMess;

                        HLPFNew.CompareAndLinkObj(HLPFOld, dm.LpfList[_chn].Hlpf);

                        // 越界检测
                        if (dm.LpfList[_chn].Hlpf.Fc > LPFMaxValue)
                            dm.LpfList[_chn].Hlpf.Fc = Convert.ToUInt32(LPFMaxValue);
                        else if (dm.LpfList[_chn].Hlpf.Fc < LPFMinValue)
                            dm.LpfList[_chn].Hlpf.Fc = Convert.ToUInt32(LPFMinValue);

                        if (IsLink(_chn, "LPF", "Fc", out strGs))
                        {
                            string[] strGss = strGs.Split(',');
                            for (int j = 0; j < strGss.Count(); j++)
                            {
                                string strGsindex = strGss[j].Replace("OUT", "Out");
                                dm.LpfList[strGsindex].Hlpf.Fc = dm.LpfList[_chn].Hlpf.Fc;
                                FrameBuild.BuildFrame(item, dm.LpfList[strGsindex], CFunIndex.W_PEQ, true);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(item, dm.LpfList[_chn], CFunIndex.W_PEQ, true);
                        }
                    }
                }
                else
                {
                    // As in the high-pass case, the whole filter is replaced, linked channels
                    // receive only Fc, and no clamp is applied.
                    dm.LpfList[_chn].Hlpf = HLPFNew;
                    if (IsLink(_chn, "LPF", "Fc", out strGs))
                    {
                        string[] strGss = strGs.Split(',');
                        for (int j = 0; j < strGss.Count(); j++)
                        {
                            string strGsindex = strGss[j].Replace("OUT", "Out");
                            dm.LpfList[strGsindex].Hlpf.Fc = dm.LpfList[_chn].Hlpf.Fc;
                            FrameBuild.BuildFrame(_dr, dm.LpfList[strGsindex], CFunIndex.W_PEQ, true);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.LpfList[_chn], CFunIndex.W_PEQ, true);
                    }
                }
            }
        }
        #endregion

        #region "复制粘贴菜单事件"
        /// <summary>
        /// Copies this channel's output filters under the key prefix "CopyOutFilters_"; paste reads
        /// the same prefix.
        /// </summary>
        private void cm_CopyOutFilters_Click(object sender, EventArgs e)
        {
            AppCommon.CopyFilter("CopyOutFilters_", _dr, _chn);
        }

        private void cm_PasteOutFilters_Click(object sender, EventArgs e)
        {
            AppCommon.PrasteFilter("CopyOutFilters_", _dr, _chn);
            // Pasting changes the device data behind the form, so the form is refreshed to show
            // the pasted values.
            RefreshForm();
        }

        private void CMenu_Opening(object sender, CancelEventArgs e)
        {
            // The phase menu item is synced with the curve each time the menu opens.
            cm_ShowPhase.Checked = Eq.ShowPhase;

            AppCommon.CheckCMenu(CMenu, _dr);
        }
        #endregion

        #region "均衡器计时器"
        /// <summary>
        /// Sends a parked PEQ band edit. tmEq.EqIndex names the band, _eqvalueChange names the
        /// changed parameter(s), and tmEq.Tag holds the OLD/NEW Peq pair.
        /// </summary>
        private void tmEq_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ReadVu = false;
            // The timer is disabled first, so one edit yields one send until some handler enables
            // it again.
            tmEq.Enabled = false;
            // Tag must be a Hashtable holding Peq values; if it is not, the as-cast yields null
            // and the indexer throws NullReferenceException.
            Peq PeqOld = (tmEq.Tag as Hashtable)["OLD"] as Peq;
            Peq PeqNew = (tmEq.Tag as Hashtable)["NEW"] as Peq;
            DevMess dm = _dr["mess"] as DevMess;
            string strGs = _chn;
            string valueChange = _eqvalueChange;
            // The name is normalized to the spelling of the Peq properties and the switch labels
            // below: "Freq" becomes "Fc" and "ByPass" becomes "Bypass".
            valueChange = valueChange.Replace("Freq", "Fc");
            valueChange = valueChange.Replace("ByPass", "Bypass");
            // A '|' in the name means more than one parameter changed, so all five link kinds are
            // considered together.
            if (valueChange.Contains('|'))
            {
                bool b1 = IsNetLink(_chn, "PEQ", "Fc");
                bool b2 = IsNetLink(_chn, "PEQ", "Gain");
                bool b3 = IsNetLink(_chn, "PEQ", "Q");
                bool b4 = IsNetLink(_chn, "PEQ", "ByPass");
                bool b5 = IsNetLink(_chn, "PEQ", "Type");
                if (b1 || b2 || b3 || b4 || b5)
                {
                    string[] strTag = tmEq.Tag.ToString().Split('|');
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow item = DeviceRows[i];
                        dm = item["mess"] as DevMess;
                        if (item == _dr)
                        {
                            PeqNew.CompareAndLinkObj(PeqOld, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                        }
                        else
                        {
                            PeqNew.CompareAndLinkObj(PeqOld, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                        }

                        // 越界检测
                        SetEqRange(dm);

                        // Each l flag keeps its own result, while strGs keeps only the channel
                        // list from the last call (Type).
                        bool l1 = IsLink(_chn, "PEQ", "Fc", out strGs);
                        bool l2 = IsLink(_chn, "PEQ", "Gain", out strGs);
                        bool l3 = IsLink(_chn, "PEQ", "Q", out strGs);
                        bool l4 = IsLink(_chn, "PEQ", "ByPass", out strGs);
                        bool l5 = IsLink(_chn, "PEQ", "Type", out strGs);
                        if (l1 | l2 | l3 | l4 | l5)
                        {
                            string[] strGss = strGs.Split(',');
                            for (int j = 0; j < strGss.Count(); j++)
                            {
                                string strGsindex = strGss[j].Replace("OUT", "Out");
                                // For the source channel itself, all five fields are copied, which
                                // leaves them as they are, and the frame is sent.
                                if (strGsindex == _chn)
                                {
                                    dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                    dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                    dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                    dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                    dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Type = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;

                                    // 组合发送帧
                                    TmEq_SendFrame(dm, strGsindex, item);
                                }
                                else
                                {
                                    // Other linked channels receive only the fields whose link
                                    // flag is true; for example, with only Gain linked, only Gain
                                    // is copied.
                                    if (l1) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                    if (l2) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                    if (l3) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                    if (l4) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                    if (l5) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Type = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;

                                    // 组合发送帧
                                    TmEq_SendFrame(dm, strGsindex, item);
                                }
                            }
                        }
                        else
                        {
                            // 组合发送帧
                            TmEq_SendFrame(dm, _chn, item);
                        }
                    }
                }
                else
                {
                    // Without a net link only the current device is updated, and SetEqRange is not
                    // applied on this path.
                    PeqNew.CompareAndLinkObj(PeqOld, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                    bool l1 = IsLink(_chn, "PEQ", "Fc", out strGs);
                    bool l2 = IsLink(_chn, "PEQ", "Gain", out strGs);
                    bool l3 = IsLink(_chn, "PEQ", "Q", out strGs);
                    bool l4 = IsLink(_chn, "PEQ", "ByPass", out strGs);
                    bool l5 = IsLink(_chn, "PEQ", "Type", out strGs);
                    if (l1 | l2 | l3 | l4 | l5)
                    {
                        string[] strGss = strGs.Split(',');
                        for (int j = 0; j < strGss.Count(); j++)
                        {
                            string strGsindex = strGss[j].Replace("OUT", "Out");
                            if (strGsindex == _chn)
                            {
                                dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Type = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;

                                // 组合发送帧
                                TmEq_SendFrame(dm, strGsindex, _dr);
                            }
                            else
                            {
                                if (l1) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                if (l2) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                if (l3) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                if (l4) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                if (l5) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Type = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;

                                // 组合发送帧
                                TmEq_SendFrame(dm, strGsindex, _dr);
                            }
                        }
                    }
                    else
                    {
                        // 组合发送帧
                        TmEq_SendFrame(dm, _chn, _dr);
                    }
                }
            }
            else
            {
                // A single changed parameter is checked for net linking under its normalized name.
                if (IsNetLink(_chn, "PEQ", valueChange))
                {
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow item = DeviceRows[i];
                        dm = item["mess"] as DevMess;
                        PeqNew.CompareAndLinkObj(PeqOld, dm.PeqList[_chn][tmEq.EqIndex].Peq);

                        // 越界检测
                        SetEqRange(dm);

                        // Only channels linked for this one parameter are touched, and the switch
                        // copies just that parameter.
                        if (IsLink(_chn, "PEQ", valueChange, out strGs))
                        {
                            string[] strGss = strGs.Split(',');
                            for (int j = 0; j < strGss.Count(); j++)
                            {
                                string strGsindex = strGss[j].Replace("OUT", "Out");
                                switch (valueChange)
                                {
                                    case "Bypass": dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass; break;
                                    // Type also carries Q when the new type is 1 or 2, and Gain
                                    // when it is 3 or 4; any other type copies Type alone.
                                    case "Type":
                                        byte value1 = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;
                                        dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Type = value1;
                                        if (value1 == 1 || value1 == 2) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                        else
                                            if (value1 == 3 || value1 == 4) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                        break;
                                    case "Gain": dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain; break;
                                    case "Fc": dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc; break;
                                    case "Q": dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q; break;
                                }

                                // 组合发送帧
                                TmEq_SendFrame(dm, strGsindex, item);
                            }
                        }
                        else
                        {
                            // 组合发送帧
                            TmEq_SendFrame(dm, _chn, item);
                        }
                    }
                }
                else
                {
                    // Single-device path: the edit is applied to the current device only, again
                    // without a range clamp.
                    PeqNew.CompareAndLinkObj(PeqOld, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                    if (IsLink(_chn, "PEQ", valueChange, out strGs))
                    {
                        string[] strGss = strGs.Split(',');
                        for (int j = 0; j < strGss.Count(); j++)
                        {
                            string strGsindex = strGss[j].Replace("OUT", "Out");
                            switch (valueChange)
                            {
                                case "Bypass": dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass; break;
                                case "Type":
                                    byte value1 = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;
                                    dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Type = value1;
                                    if (value1 == 1 || value1 == 2) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                    else
                                        if (value1 == 3 || value1 == 4) dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                    break;
                                case "Gain": dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain; break;
                                case "Fc": dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc; break;
                                case "Q": dm.PeqList[strGsindex][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q; break;
                            }

                            // 组合发送帧
                            TmEq_SendFrame(dm, strGsindex, _dr);
                        }
                    }
                    else
                    {
                        // 组合发送帧
                        TmEq_SendFrame(dm, _chn, _dr);
                    }
                }
            }
            // All frames for this edit have been built, so ReadVu is restored.
            ReadVu = true;
        }

        /// <summary>
        /// Clamps Fc, Gain and Q of band tmEq.EqIndex on _chn in dm, using the first matching row
        /// of each in the definition table of CSysMess.CurDevRow, even when dm belongs to another
        /// device. If no row matches, indexing [0] throws IndexOutOfRangeException.
        /// </summary>
        private void SetEqRange(DevMess dm)
        {
            DataRow drDevice = CSysMess.CurDevRow;
            DataTable defDT = drDevice["defdt"] as DataTable;
            DataRow[] drFcs = defDT.Select("module='PEQ' and chntype='Out' and parmname='Fc'");
            DataRow[] drGains = defDT.Select("module='PEQ' and chntype='Out' and parmname='Gain'");
            DataRow[] drQs = defDT.Select("module='PEQ' and chntype='Out' and parmname='Q'");
            // Max and min are checked one after the other, not as else-if; for example, an Fc of
            // 25000 with a maxvalue of 20000 becomes 20000.
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc > Convert.ToUInt32(drFcs[0]["maxvalue"]))
                dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc = Convert.ToUInt32(drFcs[0]["maxvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc < Convert.ToUInt32(drFcs[0]["minvalue"]))
                dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc = Convert.ToUInt32(drFcs[0]["minvalue"]);
            // Gain and Q are compared as float, while Fc is compared as uint.
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain > Convert.ToSingle(drGains[0]["maxvalue"]))
                dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain = Convert.ToSingle(drGains[0]["maxvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain < Convert.ToSingle(drGains[0]["minvalue"]))
                dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain = Convert.ToSingle(drGains[0]["minvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Q > Convert.ToSingle(drQs[0]["maxvalue"]))
                dm.PeqList[_chn][tmEq.EqIndex].Peq.Q = Convert.ToSingle(drQs[0]["maxvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Q < Convert.ToSingle(drQs[0]["minvalue"]))
                dm.PeqList[_chn][tmEq.EqIndex].Peq.Q = Convert.ToSingle(drQs[0]["minvalue"]);
        }
        #endregion
    }
}
