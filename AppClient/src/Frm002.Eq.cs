/*
 * Drives the input-channel parametric EQ page. It turns edits on the band controls into stored
 * band values and device frames, and spreads them to linked channels and linked devices. A
 * single-band edit is staged in two steps. First, eqc_ValueChanged puts OLD and NEW copies of the
 * band on tmEq.Tag and starts tmEq. Then tmEq_Elapsed applies them to the stored data, clamps them
 * with SetEqRange and sends them through TmEq_SendFrame. Reset and bypass-all act on every shown
 * band at once and queue frames per device guid in _tempDic through BuiltFrameData; while their
 * batch is in progress, _isRead blocks a new one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using AppControl;
using AppHelper;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 参数均衡器（PEQ）
    /// </summary>
    public partial class Frm002 : FormBase, IForm, ILangForm
    {
        #region ** 定义对象及变量

        #endregion

        #region ** 事件处理

        /// <summary>
        /// EQ修改值事件
        /// </summary>
        private void eqc_ValueChanged(object sender, EventArgs e)
        {
            // ReadVu stays false after this handler returns; tmEq_Elapsed sets it back to true
            // once the edit has been sent.
            ReadVu = false;
            // dm is the device data of this form's row; _chn picks the channel key in PeqList and
            // eqc.EqIndex picks the band.
            DevMess dm = _dr["mess"] as DevMess;
            EqControl eqc = sender as EqControl;
            //将界面上的值赋值发送数据中
            Peq oldPeq;
            Peq newPeq;
            Hashtable ht;

            // OLD is the stored band, taken before the bypass states below are copied in, so that a
            // bypass change differs between OLD and NEW.
            oldPeq = dm.PeqList[_chn][eqc.EqIndex].Peq.Clone() as Peq;
            //将其他EQ的ByPass值赋给当前数据（因为操作EQ时旁通值会上发，所以有可能此时已经改变了旁通，而这里的旁通参数为发生修改的值，造成数据不一致）
            for (int i = 0; i < _showNum; i++)
            {
                // Controls are looked up by name, so band index i maps to the control named
                // eqc_(i+1), e.g. band 0 to eqc_1.
                EqControl td = this.pnl.Controls["eqc_" + (i + 1)] as EqControl;
                // Copy every band's bypass from its control into the data first. Bypass can be
                // reported back while a band is being edited, so the stored value may be stale,
                // and the clone of NEW below would carry it.
                dm.PeqList[_chn][i].Peq.Bypass = td.ByPassValue;
            }
            // The name of the changed parameter is kept for tmEq_Elapsed, which uses it to choose
            // between copying one linked parameter and copying all of them.
            _eqvalueChange = eqc.ChangeValue.ToString();
            //解决在禁用当前EQ时，再修改当前EQ参数值，会导致界面与数据的错乱，因此采集数据的方式。
            newPeq = dm.PeqList[_chn][eqc.EqIndex].Peq.Clone() as Peq;
            // NEW starts as a clone of the stored band, which now has the refreshed bypass, and
            // then takes every value from the control. The stored band itself is left unchanged
            // until the timer fires. Convert.ToUInt32 rounds the frequency, so 1000.6 becomes
            // 1001.
            newPeq.Fc = Convert.ToUInt32(eqc.FreqValue);
            newPeq.Gain = eqc.GainValue;
            newPeq.Q = eqc.QValue;
            newPeq.Bypass = eqc.ByPassValue;
            newPeq.Type = eqc.TypeValue;
            // Both keys must be on the tag before the timer is enabled, because tmEq_Elapsed reads
            // OLD and NEW from it without checking.
            ht = new Hashtable();
            ht.Add("OLD", oldPeq);
            ht.Add("NEW", newPeq);
            tmEq.Tag = ht;

            // The curve is redrawn from the control values right away; device frames are only
            // built when tmEq fires.
            Eq.SetEq(eqc.EqIndex, eqc.TypeValue, Convert.ToUInt32(eqc.FreqValue), eqc.GainValue, eqc.QValue, eqc.ByPassValue);
            // After a bypass change, the all-bypass state is recomputed from the stored bands. The
            // loop above has just refreshed those bands from the controls, so they include the new
            // value.
            if (eqc.ChangeValue == EqControl.ValueType.ByPass)
            {
                //设置所有旁通按钮状态
                bool bya = true;
                for (int i = 0; i < _showNum; i++)
                {
                    if (dm.PeqList[_chn][i].Peq.Bypass == 0)
                    {
                        bya = false;
                    }
                    // The value is assigned on every pass, so the one left after the last pass
                    // covers all shown bands.
                    Eq.AllByPass = bya;
                }
            }
            //发送数据
            tmEq.EqIndex = eqc.EqIndex;
            // Sending is left to tmEq_Elapsed, which uses EqIndex to know which band OLD and NEW
            // belong to.
            tmEq.Enabled = true;
        }

        /// <summary>
        /// EQ鼠标单击事件
        /// </summary>
        private void eqc_Click(object sender, EventArgs e)
        {
            EqControl eqc = sender as EqControl;
            // The clicked band, identified by its EqIndex, becomes the active band on the curve.
            SetActivity(eqc.EqIndex);
        }
 
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="eqc"></param>
        /// <param name="IsSend"></param>
        private void SendData(DevMess dm, EqControl eqc,bool IsSend)
        {
            ReadVu = false;
            int index = eqc.EqIndex;
            // The tag's text is split on '|' and read by position. Fields 0 to 2 are added to the
            // stored Fc, Gain and Q; fields 3 and 4 replace Bypass and Type outright.
            string[] valueList = this.tmEq.Tag.ToString().Split('|');

            //获取修改值
            eqc.FreqValue = dm.PeqList[_chn][index].Peq.Fc + Convert.ToSingle(valueList[0]);
            eqc.GainValue = dm.PeqList[_chn][index].Peq.Gain + Convert.ToSingle(valueList[1]);
            eqc.QValue = dm.PeqList[_chn][index].Peq.Q + Convert.ToSingle(valueList[2]);
            eqc.ByPassValue = Convert.ToByte(valueList[3]); 
            eqc.TypeValue = Convert.ToByte(valueList[4]);
            // ReadVu is turned back on only after all five control values have been set.
            ReadVu = true;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="peq"></param>
        /// <param name="eqc"></param>
        private void SendData(Peq peq, EqControl eqc)
        {
           
            // Copies the five values of the given band straight onto the control. The stored data
            // and ReadVu are not touched.
            int index = eqc.EqIndex;

            //获取修改值
            eqc.FreqValue = peq.Fc;
            eqc.GainValue = peq.Gain;
            eqc.QValue = peq.Q;
            eqc.ByPassValue = peq.Bypass;
            eqc.TypeValue = peq.Type;
        }

        /// <summary>
        /// 显示数量按钮单击事件
        /// </summary>
        private void txt_PeqCount_IconClick(object sender, EventArgs e)
        {
            // Opens the band-count menu just under the count box, one pixel in from its left edge.
            cnt_Count.Show(txt_PeqCount, 1, txt_PeqCount.Height);
        }

        /// <summary>
        /// 显示数量
        /// </summary>
        private void ts_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem ts = sender as ToolStripMenuItem;
            // The menu item's text is the band count. Picking the count that is already shown
            // returns early, so the form is not refreshed.
            if (int.Parse(txt_PeqCount.Text) == int.Parse(ts.Text)) return;
            //设置EQ参数显示
            this.Eq.ShowNum = (int)byte.Parse(ts.Text);
            this._showNum = Eq.ShowNum;
            List<int> list = (List<int>)_dr["eqshownum"];
            // The per-channel count list is indexed by the number left after removing "In" from
            // _chn, so "In2" gives index 2. The list is written back to the device row.
            list[int.Parse(_chn.Replace("In", ""))] = _showNum;
            _dr["eqshownum"] = list;
            // The active band goes back to the first one, since the previous index can lie beyond
            // a smaller new count.
            this.Eq.CurrEqIndex = 0;
            //刷新该窗体
            this.RefreshForm();
        }

        /// <summary>
        /// 重置按钮单击事件
        /// </summary>
        private void btn_Rs_Click(object sender, EventArgs e)
        {
            // _isRead is set while a batch of frames is in progress, and a reset clicked during
            // that time is ignored.
            if (this._isRead)
            {
                return;
            }
            // Nothing changes unless the user answers Yes to confirmation message M0039.
            if (AppCommon.ShowYesNoQuestion("M0039") != System.Windows.Forms.DialogResult.Yes) return; //Yes

            ReadVu = false;
            //获取数据
            DevMess dm = _dr["mess"] as DevMess;
            // _tempDic gathers this batch's frames per device guid, so frames from an earlier
            // batch are dropped first.
            _tempDic.Clear();//读取每次清空
            DataTable dtDef = _dr["defdt"] as DataTable;
            string strFilter = "module='PEQ' and chntype='In'";
            // The defaults table must hold an In PEQ row for each of Fc, Bypass, Gain, Q and Type,
            // because every lookup reads element [0] without checking.
            DataRow[] rowFre = dtDef.Select("module='PEQ' and chntype='In' and parmname='Fc'");
            // The Fc default is a comma-separated list with one value per band, read by band
            // index. Every other parameter has a single default shared by all bands.
            string[] FcVlaue = rowFre[0]["defvalue"].ToString().Split(',');

            string key = _dr["guid"].ToString();
            int bufSendNum = 0;
            // The frames go out as they are built: holding the send queues until _isRead is set keeps
            // their ACKs from arriving before it (the batch then never finished).
            lock (DataSend.DevFrameList)
            {
            for (int i = 0; i < _showNum; i++)
            {
                EqControl eqc = this.pnl.Controls["eqc_" + (i + 1)] as EqControl;
                eqc.QEnable = true;
                DataRow[] row = dtDef.Select(strFilter + " and parmname='Bypass'");
                // Each default is written to the stored band first and then to its control, so the
                // data and the control end up equal.
                dm.PeqList[_chn][i].Peq.Bypass = Convert.ToByte(row[0]["defvalue"].ToString());
                eqc.ByPassValue = dm.PeqList[_chn][i].Peq.Bypass;
                dm.PeqList[_chn][i].Peq.Fc = Convert.ToUInt32(FcVlaue[i]);
                eqc.FreqValue = dm.PeqList[_chn][i].Peq.Fc;
                DataRow[] rowGai = dtDef.Select(strFilter + " and parmname='Gain'");
                dm.PeqList[_chn][i].Peq.Gain = float.Parse(rowGai[0]["defvalue"].ToString(), CSysMess.dbCultureInfo);
                eqc.GainValue = dm.PeqList[_chn][i].Peq.Gain;
                DataRow[] rowQ = dtDef.Select(strFilter + " and parmname='Q'");
                dm.PeqList[_chn][i].Peq.Q = float.Parse(rowQ[0]["defvalue"].ToString(), CSysMess.dbCultureInfo);
                eqc.QValue = dm.PeqList[_chn][i].Peq.Q;
                DataRow[] rowType = dtDef.Select(strFilter + " and parmname='Type'");
                dm.PeqList[_chn][i].Peq.Type = Convert.ToByte(rowType[0]["defvalue"].ToString());
                eqc.TypeValue = dm.PeqList[_chn][i].Peq.Type;

                // The curve is redrawn from the stored band, which now holds the defaults.
                this.Eq.SetEq(eqc.EqIndex,
                              dm.PeqList[_chn][eqc.EqIndex].Peq.Type,
                              dm.PeqList[_chn][eqc.EqIndex].Peq.Fc,
                              dm.PeqList[_chn][eqc.EqIndex].Peq.Gain,
                              dm.PeqList[_chn][eqc.EqIndex].Peq.Q,
                              dm.PeqList[_chn][eqc.EqIndex].Peq.Bypass
                              );

                // One frame per band is queued under this device's guid, and bufSendNum counts
                // every frame queued in the batch for the progress bar.
                DataFrame data = FrameBuild.BuildFrame(_dr, dm.PeqList[_chn][i], CFunIndex.CFUN_PEQ_PARAM);
                BuiltFrameData(key, data);
                bufSendNum++;

                #region 联动发送
                // If any PEQ parameter of this channel is net-linked, every other device row gets
                // a clone of the whole reset band, whichever parameter carries the link.
                bool fcL = IsNetLink(_chn, "PEQ", "Fc");
                bool gainL = IsNetLink(_chn, "PEQ", "Gain");
                bool qL = IsNetLink(_chn, "PEQ", "Q");
                bool byL = IsNetLink(_chn, "PEQ", "ByPass");
                bool typeL = IsNetLink(_chn, "PEQ", "Type");
                string chn= this._chn;
                if (fcL | gainL | qL | byL | typeL)
                {
                    // DeviceRows includes this device. Its own guid skips the cross-device copy
                    // but still goes through the channel linking below.
                    foreach (DataRow rt in DeviceRows)
                    {
                        DevMess devMess = rt["mess"] as DevMess;
                        if (!rt["guid"].ToString().Equals(key))
                        {
                            devMess.PeqList[_chn][i].Peq = dm.PeqList[_chn][i].Peq.Clone() as Peq;
                            data = FrameBuild.BuildFrame(rt, devMess.PeqList[_chn][i], CFunIndex.CFUN_PEQ_PARAM);
                            BuiltFrameData(rt["guid"].ToString(), data);
                            bufSendNum++;
                        }
                        //局部联动
                        bool fcB = IsLink(_chn, "PEQ", "Fc",out chn);
                        bool gainB = IsLink(_chn, "PEQ", "Gain",out chn);
                        bool qB = IsLink(_chn, "PEQ", "Q", out chn);
                        bool byB = IsLink(_chn, "PEQ", "ByPass", out chn);
                        bool typeB = IsLink(_chn, "PEQ", "Type", out chn);
                        if (fcB | gainB | qB| byB| typeB)
                        {
                            // Channel names come as a comma-separated list, and "IN" is rewritten
                            // to "In" to match the PeqList keys. The edited channel on this device
                            // is skipped because it already has its frame.
                            string[] chns = chn.Split(',');
                            for (int chni = 0; chni < chns.Count(); chni++)
                            {
                                string chnStr = chns[chni].Replace("IN", "In");
                                if (_chn == chnStr && rt["guid"].ToString().Equals(key))
                                    continue;
                                devMess.PeqList[chnStr][i].Peq = dm.PeqList[_chn][i].Peq.Clone() as Peq;
                                data = FrameBuild.BuildFrame(rt, devMess.PeqList[chnStr][i], CFunIndex.CFUN_PEQ_PARAM);
                                BuiltFrameData(rt["guid"].ToString(), data);
                                bufSendNum++;
                            }
                        }
                    }
                }
                else
                {
                    // Without a net link, only this device's linked channels get a clone of the
                    // band, and each gets its own frame under this device's guid.
                    bool fcB = IsLink(_chn, "PEQ", "Fc", out chn);
                    bool gainB = IsLink(_chn, "PEQ", "Gain",out chn);
                    bool qB = IsLink(_chn, "PEQ", "Q", out chn);
                    bool byB = IsLink(_chn, "PEQ", "ByPass", out chn);
                    bool typeB = IsLink(_chn, "PEQ", "Type", out chn);
                    if (fcB |  gainB |  qB|  byB|typeB)
                    {
                        string[] chns = chn.Split(',');
                        for (int chni = 0; chni < chns.Count(); chni++)
                        {
                            string chnStr = chns[chni].Replace("IN", "In");
                            if (_chn == chnStr) continue;
                            dm.PeqList[chnStr][i].Peq = dm.PeqList[_chn][i].Peq.Clone() as Peq;
                            data = FrameBuild.BuildFrame(_dr, dm.PeqList[chnStr][i], CFunIndex.CFUN_PEQ_PARAM);
                            BuiltFrameData(_dr["guid"].ToString(), data);
                            bufSendNum++;
                        }
                    }
                }
                #endregion
            }
            // Once all bands are reset, the all-bypass button shows off.
            Eq.AllByPass = false;
            // When the device is online, _isRead blocks new batches, SetBar receives the frame
            // total, and only the first queued frame for this device moves to
            // DataSend.DevFrameList; the rest stay in _tempDic. When it is offline, no frame is
            // moved and ReadVu is turned back on here.
            if (dm.Online)
            {
                this._isRead = true;
                SetBar(this.Parent, bufSendNum);
                DataSend.DevFrameList[key].Enqueue(_tempDic[key].Dequeue());
            }
            else
            {
                ReadVu = true;
            }
            }
        }
        /// <summary>
        /// Appends the frame to the queue kept for that device guid in _tempDic, creating the queue
        /// on first use, so each device's frames keep the order in which they were built.
        /// </summary>
        private void BuiltFrameData(string key, DataFrame data)
        {
            if (_tempDic.ContainsKey(key))
            {
                _tempDic[key].Enqueue(data);
            }
            else
            {
                Queue<DataFrame> tDataFrame = new Queue<DataFrame>();
                tDataFrame.Enqueue(data);
                _tempDic.Add(key, tDataFrame);
            }
        }

        /// <summary>
        /// BYPASS按钮被单击事件
        /// </summary>
        private void btn_Bp_Click(object sender, EventArgs e)
        {
            // As with reset, a click while a batch is in progress is ignored.
            if (_isRead)
            {
                return;
            }
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            _tempDic.Clear();//读取每次清空
            string key = _dr["guid"].ToString();
            int bufSendNum = 0;
            // The frames go out as they are built: holding the send queues until _isRead is set keeps
            // their ACKs from arriving before it (the batch then never finished).
            lock (DataSend.DevFrameList)
            {
            for (int i = 0; i < _showNum; i++)
            {
                EqControl eqc = this.pnl.Controls["eqc_" + (i + 1)] as EqControl;

                // If all bands count as bypassed, every band gets 0; otherwise every band gets 1.
                // One click therefore sets all bands to the same value, whatever mix they had
                // before.
                if (Eq.AllByPass)
                {
                    eqc.ByPassValue = 0;
                }
                else
                {
                    eqc.ByPassValue = 1;
                }
                dm.PeqList[_chn][i].Peq.Bypass = eqc.ByPassValue;
                // The curve's own band list, at index 0, takes the same Bypass so the drawing
                // matches the data without a SetEq call.
                this.Eq.PeqList[0][eqc.EqIndex].Bypass = dm.PeqList[_chn][eqc.EqIndex].Peq.Bypass;

                DataFrame data = FrameBuild.BuildFrame(_dr, dm.PeqList[_chn][i], CFunIndex.CFUN_PEQ_PARAM);
                BuiltFrameData(key, data);
                bufSendNum++;

                #region 联动发送
                // Unlike reset, linked devices and channels receive only the Bypass value; their
                // other parameters are left as they are.
                bool fcL = IsNetLink(_chn, "PEQ", "Fc");
                bool gainL = IsNetLink(_chn, "PEQ", "Gain");
                bool qL = IsNetLink(_chn, "PEQ", "Q");
                bool byL = IsNetLink(_chn, "PEQ", "ByPass");
                bool typeL = IsNetLink(_chn, "PEQ", "Type");
                string chn = this._chn;
                if (fcL | gainL | qL | byL|typeL)
                {
                    foreach (DataRow rt in DeviceRows)
                    {
                        DevMess devMess = rt["mess"] as DevMess;
                        if (!rt["guid"].ToString().Equals(key))
                        {
                            devMess.PeqList[_chn][i].Peq.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
                            data = FrameBuild.BuildFrame(rt, devMess.PeqList[_chn][i], CFunIndex.CFUN_PEQ_PARAM);
                            BuiltFrameData(rt["guid"].ToString(), data);
                            bufSendNum++;
                        }
                        bool fcB = IsLink(_chn, "PEQ", "Fc", out chn);
                        bool gainB = IsLink(_chn, "PEQ", "Gain", out chn);
                        bool qB = IsLink(_chn, "PEQ", "Q", out chn);
                        bool byB = IsLink(_chn, "PEQ", "ByPass", out chn);
                        bool typeB = IsLink(_chn, "PEQ", "Type", out chn);
                        if (fcB | gainB | qB | byB | typeB)
                        {
                            string[] chns = chn.Split(',');
                            for (int chni = 0; chni < chns.Count(); chni++)
                            {
                                // The channel list is handled as in reset: "IN" becomes "In", and
                                // the edited channel on this device is skipped.
                                string chnStr = chns[chni].Replace("IN", "In");
                                if (_chn == chnStr && rt["guid"].ToString().Equals(key))
                                    continue;
                                devMess.PeqList[chnStr][i].Peq.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
                                data = FrameBuild.BuildFrame(rt, devMess.PeqList[chnStr][i], CFunIndex.CFUN_PEQ_PARAM);
                                BuiltFrameData(rt["guid"].ToString(), data);
                                bufSendNum++;
                            }
                        }
                    }
                }
                else
                {
                    // Without a net link, only this device's linked channels take the new Bypass,
                    // each with its own frame.
                    bool fcB = IsLink(_chn, "PEQ", "Fc", out chn);
                    bool gainB = IsLink(_chn, "PEQ", "Gain",out chn);
                    bool qB = IsLink(_chn, "PEQ", "Q", out chn);
                    bool byB = IsLink(_chn, "PEQ", "ByPass", out chn);
                    bool typeB = IsLink(_chn, "PEQ", "Type", out chn);
                    if (fcB | gainB | qB | byB | typeB)
                    {
                        string[] chns = chn.Split(',');
                        for (int chni = 0; chni < chns.Count(); chni++)
                        {
                            string chnStr = chns[chni].Replace("IN", "In");
                            if (_chn == chnStr) continue;
                            dm.PeqList[chnStr][i].Peq.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
                            data = FrameBuild.BuildFrame(_dr, dm.PeqList[chnStr][i], CFunIndex.CFUN_PEQ_PARAM);
                            BuiltFrameData(_dr["guid"].ToString(), data);
                            bufSendNum++;
                        }
                    }
                }
                #endregion
            }

            // AllByPass is flipped only after the loop, because the loop reads the old value to
            // pick 0 or 1. For example, false before the click gives 1 on every band and true
            // afterwards.
            if (Eq.AllByPass)
            {
                Eq.AllByPass = false;
            }
            else
            {
                Eq.AllByPass = true;
            }

            // The online hand-off works as in reset: only this device's first queued frame goes to
            // the send queue, and _isRead is set.
            if (dm.Online)
            {
                this._isRead = true;
                SetBar(this.Parent, bufSendNum);
                DataSend.DevFrameList[key].Enqueue(_tempDic[key].Dequeue());
            }
            else
            {
                ReadVu = true;
            }
            }
        }

        /// <summary>
        /// 可见性按钮被单击事件
        /// </summary>
        private void btn_Vb_Click(object sender, EventArgs e)
        {
            // Toggles the visibility of all band points and stores the new state for this channel
            // in the device data.
            Eq.AllVisible = Eq.AllVisible ? false : true;
            DevMess dm = _dr["mess"] as DevMess;
            dm.VisiblePointList[_chn] = Eq.AllVisible;
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void cm_CopyInFilters_Click(object sender, EventArgs e)
        {
            // Copies this channel's filters under the "CopyInFilters_" key, which paste reads
            // back.
            AppCommon.CopyFilter("CopyInFilters_", _dr, this._chn);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void cm_PasteInFilters_Click(object sender, EventArgs e)
        {
            // ReadVu stays off while the pasted values are applied and the form is refreshed from
            // them.
            this.ReadVu = false;
            AppCommon.PrasteFilter("CopyInFilters_", _dr, this._chn);
            this.RefreshForm();
            this.ReadVu = true;
        }

        /// <summary>
        /// 菜单开启事件
        /// </summary>
        private void CMenu_Opening(object sender, CancelEventArgs e)
        {
            // Each time the menu opens, the phase item's check mark is set from the curve's
            // current setting.
            cm_ShowPhase.Checked = Eq.ShowPhase;
            AppCommon.CheckCMenu(CMenu, _dr);
        }
        #endregion

        #region ** 方法、函数、定时器

        /// <summary>
        /// 发送数据延时
        /// </summary>
        private void tmEq_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped first so it fires once per arming; eqc_ValueChanged enables it
            // again for the next edit.
            tmEq.Enabled = false;
            ReadVu = false;
            // OLD and NEW are the copies eqc_ValueChanged left on the tag; at this point the
            // stored band still holds the pre-edit values.
            Peq oldPeq = (tmEq.Tag as Hashtable)["OLD"] as Peq;
            Peq newPeq = (tmEq.Tag as Hashtable)["NEW"] as Peq;
            DevMess dm = _dr["mess"] as DevMess;
            string chn = _chn;
            string linkType = _eqvalueChange;
            // The control's parameter names are rewritten to the Peq property names, Freq to Fc
            // and ByPass to Bypass. The link lookups and switch cases below use these names.
            linkType = linkType.Replace("Freq", "Fc");
            linkType = linkType.Replace("ByPass", "Bypass");
            // A name containing '|' takes the branch that handles all five parameters. A single
            // name takes the later branch, which copies only that parameter.
            if (linkType.Contains('|'))
            {
                //参数联动
                bool fcNetL = IsNetLink(_chn, "PEQ", "Fc");
                bool gainNetL = IsNetLink(_chn, "PEQ", "Gain");
                bool qNetL = IsNetLink(_chn, "PEQ", "Q");
                bool byNetL = IsNetLink(_chn, "PEQ", "ByPass");
                bool typeNetL = IsNetLink(_chn, "PEQ", "Type");

                // If any parameter is net-linked, every device row, this one included, has its
                // band passed to NEW.CompareAndLinkObj together with OLD and is then clamped by
                // SetEqRange.
                if (fcNetL | gainNetL | qNetL | byNetL | typeNetL)
                {
                    string[] valueList = this.tmEq.Tag.ToString().Split('|');
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow row = DeviceRows[i];
                        // dm is reassigned to each row's data, so from here on it no longer refers
                        // to this form's device.
                        dm = row["mess"] as DevMess;
                        if (row == this._dr)//发送的设备
                        {
                            newPeq.CompareAndLinkObj(oldPeq, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                        }
                        else
                        {
                            newPeq.CompareAndLinkObj(oldPeq, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                        }
                        // SetEqRange clamps that device's edited band on _chn to the limits in the
                        // defaults.
                        SetEqRange(dm);
                        bool fcB = IsLink(_chn, "PEQ", "Fc", out chn);
                        bool gainB = IsLink(_chn, "PEQ", "Gain", out chn);
                        bool qB = IsLink(_chn, "PEQ", "Q", out chn);
                        bool byB = IsLink(_chn, "PEQ", "ByPass", out chn);
                        bool typeB = IsLink(_chn, "PEQ", "Type", out chn);
                        if (fcB || gainB || qB || byB || typeB)
                        {
                            string[] chns = chn.Split(',');
                            for (int j = 0; j < chns.Count(); j++)
                            {
                                string chnStr = chns[j].Replace("IN", "In");
                                // The edited channel always takes all five values and is sent;
                                // other listed channels take only the parameters whose link is
                                // set.
                                if (chnStr == this._chn)
                                {
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                    //第5个参数TYPE 为该出来识别原值的
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Type = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;
                                    TmEq_SendFrame(dm, chnStr, row);
                                    continue;
                                }

                                if (fcB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                if (gainB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                if (qB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                if (byB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                //第5个参数TYPE 为该出来识别原值的
                                if (typeB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Type = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;

                                TmEq_SendFrame(dm, chnStr, row);
                            }
                        }
                        else
                        {
                            // With no channel link, only the edited channel of this device row is
                            // sent.
                            TmEq_SendFrame(dm, _chn, row);
                        }
                    }
                }
                else
                {
                    // Without a net link, only this device's band is updated, with no SetEqRange
                    // clamp, and channel links are then applied as above.
                    newPeq.CompareAndLinkObj(oldPeq, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                    bool fcB = IsLink(_chn, "PEQ", "Fc", out chn);
                    bool gainB = IsLink(_chn, "PEQ", "Gain",out chn);
                    bool qB = IsLink(_chn, "PEQ", "Q", out chn);
                    bool byB = IsLink(_chn, "PEQ", "ByPass", out chn);
                    bool typeB = IsLink(_chn, "PEQ", "Type", out chn);
                    if (fcB | gainB | qB | byB | typeB)
                    {   
                        string[] chns = chn.Split(',');
                        for (int i = 0; i < chns.Count(); i++)
                        {
                            string chnStr = chns[i].Replace("IN", "In");
                            if (chnStr == this._chn)
                            {
                                dm.PeqList[chnStr][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                dm.PeqList[chnStr][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                dm.PeqList[chnStr][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                dm.PeqList[chnStr][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                //第5个参数TYPE 为该出来识别原值的
                                dm.PeqList[chnStr][tmEq.EqIndex].Peq.Type = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;
                                TmEq_SendFrame(dm, chnStr, _dr);
                                continue;
                            }
                            if (fcB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                            if (gainB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                            if (qB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                            if (byB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                            //第5个参数TYPE 为该出来识别原值的
                            if (typeB) dm.PeqList[chnStr][tmEq.EqIndex].Peq.Type = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;

                            TmEq_SendFrame(dm, chnStr, _dr);
                        }

                    }
                    else
                    {
                        TmEq_SendFrame(dm, _chn, _dr);
                    }
                }

            }
            else
            {
                // In the single-parameter case, both the net link and the channel link are checked
                // for just the changed parameter.
                if (IsNetLink(_chn, "PEQ", linkType))
                {
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow row = DeviceRows[i];
                        dm = row["mess"] as DevMess;
                        newPeq.CompareAndLinkObj(oldPeq, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                        SetEqRange(dm);
                        if (IsLink(_chn, "PEQ", linkType, out chn))
                        {
                            string[] chns = chn.Split(',');
                            for (int j = 0; j < chns.Count(); j++)
                            {
                                string chnStr = chns[j].Replace("IN", "In");
                                // Only the changed parameter is copied to each listed channel,
                                // which includes the edited channel when it appears in the list.
                                switch (linkType)
                                {
                                    case "Bypass":
                                        dm.PeqList[chnStr][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                        break;
                                    case "Type":
                                        // A type change also copies Q when the type is 1 or 2, and
                                        // Gain when it is 3 or 4. Any other type copies only the
                                        // type.
                                        byte typeb = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;
                                        dm.PeqList[chnStr][tmEq.EqIndex].Peq.Type = typeb;
                                        if (typeb == 1 || typeb == 2)
                                            dm.PeqList[chnStr][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                        else if (typeb == 3 || typeb == 4)
                                            dm.PeqList[chnStr][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                        break;
                                    case "Gain":
                                        dm.PeqList[chnStr][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                        break;
                                    case "Fc":
                                        dm.PeqList[chnStr][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                        break;
                                    case "Q":
                                        dm.PeqList[chnStr][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                        break;
                                }
                                // A frame is built for every listed channel, each one from the
                                // device row being visited.
                                TmEq_SendFrame(dm, chnStr, row);
                            }
                        }
                        else
                        {
                            TmEq_SendFrame(dm, _chn, row);
                        }
                    }
                }
                else
                {
                    // Without a net link, only this device is updated, and SetEqRange is not
                    // applied.
                    newPeq.CompareAndLinkObj(oldPeq, dm.PeqList[_chn][tmEq.EqIndex].Peq);
                    if (IsLink(_chn, "PEQ", linkType, out chn))
                    {
                        string[] chns = chn.Split(',');
                        for (int i = 0; i < chns.Count(); i++)
                        {
                            string chnStr = chns[i].Replace("IN", "In");
                            switch (linkType)
                            {
                                case "Bypass":
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Bypass = dm.PeqList[_chn][tmEq.EqIndex].Peq.Bypass;
                                    break;
                                case "Type":
                                    byte typeb = dm.PeqList[_chn][tmEq.EqIndex].Peq.Type;
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Type = typeb;
                                    if (typeb == 1 || typeb == 2)
                                        dm.PeqList[chnStr][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                    else if (typeb == 3 || typeb == 4)
                                        dm.PeqList[chnStr][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                    break;
                                case "Gain":
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Gain = dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain;
                                    break;
                                case "Fc":
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Fc = dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc;
                                    break;
                                case "Q":
                                    dm.PeqList[chnStr][tmEq.EqIndex].Peq.Q = dm.PeqList[_chn][tmEq.EqIndex].Peq.Q;
                                    break;
                            }
                            TmEq_SendFrame(dm, chnStr, _dr);
                        }
                    }
                    else
                    {
                        TmEq_SendFrame(dm, _chn, _dr);
                    }
                }
            }
            // ReadVu comes back on only after every frame for this edit has been built.
            ReadVu = true;
        }
        /// <summary>
        /// 设置EQ的范围
        /// </summary>
        /// <param name="dm"></param>
        private void SetEqRange(DevMess dm)
        {
            // The limits are read from the defaults table of CSysMess.CurDevRow, not from the row
            // that owns dm. They apply only to the band at tmEq.EqIndex on _chn.
            DataRow dr = CSysMess.CurDevRow;
            DataTable dtDef = dr["defdt"] as DataTable;
            DataRow[] rowFre = dtDef.Select("module='PEQ' and chntype='In' and parmname='Fc'");
            DataRow[] rowGain= dtDef.Select("module='PEQ' and chntype='In' and parmname='Gain'");
            DataRow[] rowQ = dtDef.Select("module='PEQ' and chntype='In' and parmname='Q'");
            // Each value is clamped to the range from minvalue to maxvalue. For example, with an
            // Fc maximum of 20000, a value of 25000 becomes 20000; Gain and Q are clamped the same
            // way.
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc > Convert.ToUInt32(rowFre[0]["maxvalue"])) dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc = Convert.ToUInt32(rowFre[0]["maxvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc < Convert.ToUInt32(rowFre[0]["minvalue"])) dm.PeqList[_chn][tmEq.EqIndex].Peq.Fc = Convert.ToUInt32(rowFre[0]["minvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain > Convert.ToSingle(rowGain[0]["maxvalue"])) dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain = Convert.ToSingle(rowGain[0]["maxvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain < Convert.ToSingle(rowGain[0]["minvalue"])) dm.PeqList[_chn][tmEq.EqIndex].Peq.Gain = Convert.ToSingle(rowGain[0]["minvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Q > Convert.ToSingle(rowQ[0]["maxvalue"])) dm.PeqList[_chn][tmEq.EqIndex].Peq.Q = Convert.ToSingle(rowQ[0]["maxvalue"]);
            if (dm.PeqList[_chn][tmEq.EqIndex].Peq.Q < Convert.ToSingle(rowQ[0]["minvalue"])) dm.PeqList[_chn][tmEq.EqIndex].Peq.Q = Convert.ToSingle(rowQ[0]["minvalue"]);
        }

        /// <summary>
        /// 发EQ数据
        /// </summary>
        private void TmEq_SendFrame(DevMess dm, string chn, DataRow dr)
        {
            // A band with Bypass 0 produces two frames, first with Bypass set to 1 and then with
            // it back at 0. Any other Bypass produces a single frame. Either way, the stored
            // Bypass ends as it started.
            bool isByPass = false;
            //判断旁通值
            if (dm.PeqList[chn][tmEq.EqIndex].Peq.Bypass == 0)
            {
                dm.PeqList[chn][tmEq.EqIndex].Peq.Bypass = 1;
                // The frame BuildFrame returns is not kept here, unlike the reset and bypass
                // paths, which queue theirs in _tempDic.
                FrameBuild.BuildFrame(dr, dm.PeqList[chn][tmEq.EqIndex], CFunIndex.CFUN_PEQ_PARAM, false);
                isByPass = true;
            }

            if (isByPass)
            {
                dm.PeqList[chn][tmEq.EqIndex].Peq.Bypass = 0;
                FrameBuild.BuildFrame(dr, dm.PeqList[chn][tmEq.EqIndex], CFunIndex.CFUN_PEQ_PARAM, false);
            }
            else
            {
                FrameBuild.BuildFrame(dr, dm.PeqList[chn][tmEq.EqIndex], CFunIndex.CFUN_PEQ_PARAM, false);
            }
        }
        #endregion
    }
}
