/*
 * Handles one channel (_chn) of one device row (_dr): its gain, phase, mute and noise-gate
 * controls, its level meter, the phase-display toggle and the PEQ preset dialog. Each edit clones
 * the channel's live object twice into an OLD/NEW pair and changes NEW. Phase, mute and gate
 * bypass are then sent at once; gain and gate values are parked in the Tag of tmGain or tmNg, and
 * the matching Elapsed handler sends them later. Sending writes into the DevMess in the row's
 * "mess" column, copies the value to channels returned by IsLink and queues frames through
 * FrameBuild. When IsNetLink holds, the same is done for every row in DeviceRows. ReadVu is
 * cleared during edits, and while it is false no meter frames are requested and the meter is not
 * updated.
 */
namespace AppClient
{
    using AppControl;
    using DevOperate;
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Timers;
    using System.Windows.Forms;

    public partial class Frm002 : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// Any button other than the left one opens CMenu at the pointer position, which is given
        /// relative to the Eq control.
        /// </summary>
        private void Eq_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                this.CMenu.Show(this.Eq, e.Location);
            }
        }

        private void cm_ShowPhase_Click(object sender, EventArgs e)
        {
            // The toggled state is also stored in the device's ShowPhaseList under this channel,
            // so it is kept with the device data rather than only in the control.
            this.Eq.ShowPhase = !this.Eq.ShowPhase;
            DevMess mess = this._dr["mess"] as DevMess;
            mess.ShowPhaseList[this._chn] = this.Eq.ShowPhase;
        }

        /// <summary>
        /// Opens the PEQ preset dialog modally with meter reading paused. Once the dialog closes,
        /// meter reading is turned back on and the form is redrawn from the device data.
        /// </summary>
        private void cm_FiltersPreset_Click(object sender, EventArgs e)
        {
            this.ReadVu = false;
            FrmEqPreset preset = new FrmEqPreset();
            string linkName = this._chn;
            // Each IsLink call writes linkName. After these five calls it holds what the last one
            // (Type) wrote, and that value is passed on whenever any of the five PEQ parameters
            // reports a link.
            bool flag = base.IsLink(this._chn, "PEQ", "Fc", out linkName);
            bool flag2 = base.IsLink(this._chn, "PEQ", "Gain", out linkName);
            bool flag3 = base.IsLink(this._chn, "PEQ", "Q", out linkName);
            bool flag4 = base.IsLink(this._chn, "PEQ", "ByPass", out linkName);
            bool flag5 = base.IsLink(this._chn, "PEQ", "Type", out linkName);
            if (((flag || flag2) || (flag3 || flag4)) || flag5)
            {
                // The rest of this file indexes channel lists with the "In" spelling, so a list
                // such as "IN1,IN2" is turned into "In1,In2" before it is handed to the dialog.
                linkName = linkName.Replace("IN", "In");
                preset.LinkName = linkName;
            }
            else
            {
                // With no PEQ link the dialog works on this channel alone.
                preset.LinkName = this._chn;
            }
            preset.DevRow = this._dr;
            preset.Channel = this._chn;
            preset.ShowDialog();
            this.ReadVu = true;
            this.RefreshForm();
        }

        /// <summary>
        /// Meter polling tick. A VU frame is requested only when meter reading is on, the project
        /// table has rows, the row carries a DevMess with a meter entry for this channel, and this
        /// device's queue in DataSend.DevFrameList exists and is empty. Waiting for an empty queue
        /// keeps meter requests from stacking up behind parameter frames that are still waiting to
        /// go out.
        /// </summary>
        private void VuTm_Elapsed(object sender, ElapsedEventArgs e)
        {
            if ((this.ReadVu && (CSysMess.ProjectDt.Rows.Count != 0)) && ((this._dr["mess"] as DevMess) != null))
            {
                DevMess mess = this._dr["mess"] as DevMess;
                if (mess.DspVuList.ContainsKey(this._chn))
                {
                    string key = this._dr["guid"].ToString();
                    if (DataSend.DevFrameList.ContainsKey(key) && (DataSend.DevFrameList[key].Count <= 0))
                    {
                        FrameBuild.BuildVuFrame(this._dr);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the level meter for the device whose guid is key. The body runs on the UI thread
        /// through Invoke, and the disposal and handle checks come first because Invoke needs a
        /// live window handle.
        /// </summary>
        private void DspVuRefresh(string key)
        {
            if (this.ReadVu)
            {
                if (!base.IsDisposed && base.IsHandleCreated)
                {
                    // Any exception from Invoke or the body, for example when the form closes
                    // between the check above and the call, is dropped by the empty catch.
                    try
                    {
                        base.Invoke((MethodInvoker) delegate {
                            // The row may have left its table while the call waited, so detached
                            // or deleted rows are skipped. The guid comparison ignores meter data
                            // that belongs to other devices.
                            if (((this._dr.RowState != DataRowState.Detached) && (this._dr.RowState != DataRowState.Deleted)) && (key == this._dr["guid"].ToString()))
                            {
                                DevMess mess = this._dr["mess"] as DevMess;
                                if (mess.DspVuList.ContainsKey(this._chn))
                                {
                                    float limited = mess.DspVuList[this._chn].DspVu.Level;
                                    // An infinite level is replaced by -70 before it reaches the
                                    // control.
                                    if (float.IsInfinity(limited))
                                    {
                                        limited = -70f;
                                    }
                                    this.level.Value = limited;
                                    // CurState takes the Limited flag from the same meter entry as
                                    // the level.
                                    this.level.CurState = mess.DspVuList[this._chn].DspVu.Limited;
                                }
                            }
                        });
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// On mouse release, rebuilds the OLD/NEW pair from the bar's final value and stores it in
        /// tmGain.Tag without touching Enabled. A tick that is still pending then sends this
        /// released value; when the timer is off, nothing is sent from here.
        /// </summary>
        private void tb_Gain_BarMouseUp(object sender, MouseEventArgs e)
        {
            MyNiceTextBar ctrl = sender as MyNiceTextBar;
            DevMess mess = this._dr["mess"] as DevMess;
            // Both copies come from the live gain. OLD is therefore the value last stored in
            // DevMess, and NEW differs from it only in Value.
            Gain oldGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            Gain newGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            newGain.Value = ctrl.Value;
            Hashtable table = new Hashtable();
            table.Add("OLD", oldGain);
            table.Add("NEW", newGain);
            this.tmGain.Tag = table;
        }

        /// <summary>
        /// Phase invert is sent immediately rather than through a timer. Meter reading is paused
        /// while frames are queued.
        /// </summary>
        private void tb_Gain_InvertButtonClick(object sender, EventArgs e)
        {
            string linkName;
            this.ReadVu = false;
            MyNiceTextBar ctrl = sender as MyNiceTextBar;
            DevMess mess = this._dr["mess"] as DevMess;
            Gain oldGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            Gain newGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            newGain.Phase = ctrl.PhaseValue;
            // Net link: the change is repeated for every row in DeviceRows. Each row uses its own
            // DevMess, but the same channel name and the link list of this form's channel.
            if (base.IsNetLink(this._chn, "GAIN", "Phase"))
            {
                for (int i = 0; i < this.DeviceRows.Count<DataRow>(); i++)
                {
                    DataRow devRow = this.DeviceRows[i];
                    mess = devRow["mess"] as DevMess;
                    // CompareAndLinkObj gets the pre-change snapshot, the edited copy and this
                    // row's live gain. The live gain's Phase is what is read back next and copied
                    // to linked channels.
                    newGain.CompareAndLinkObj(oldGain, mess.GainList[this._chn].Gain);
                    if (base.IsLink(this._chn, "GAIN", "Phase", out linkName))
                    {
                        // linkName is a comma-separated list of channel names. Each name gets this
                        // channel's phase and a frame of its own, so a list "IN1,IN2" queues two
                        // frames per row.
                        string[] strArray = linkName.Split(new char[] { ',' });
                        for (int j = 0; j < strArray.Count<string>(); j++)
                        {
                            string str2 = strArray[j].Replace("IN", "In");
                            mess.GainList[str2].Gain.Phase = mess.GainList[this._chn].Gain.Phase;
                            FrameBuild.BuildFrame(devRow, mess.GainList[str2], CFunIndex.funAudioParaSet, false);
                        }
                    }
                    else
                    {
                        // Without a link, only this channel's gain is sent for the row.
                        FrameBuild.BuildFrame(devRow, mess.GainList[this._chn], CFunIndex.funAudioParaSet, false);
                    }
                }
            }
            else
            {
                newGain.CompareAndLinkObj(oldGain, mess.GainList[this._chn].Gain);
                if (base.IsLink(this._chn, "GAIN", "Phase", out linkName))
                {
                    string[] strArray2 = linkName.Split(new char[] { ',' });
                    for (int k = 0; k < strArray2.Count<string>(); k++)
                    {
                        string str3 = strArray2[k].Replace("IN", "In");
                        mess.GainList[str3].Gain.Phase = mess.GainList[this._chn].Gain.Phase;
                        FrameBuild.BuildFrame(this._dr, mess.GainList[str3], CFunIndex.funAudioParaSet, false);
                    }
                }
                else
                {
                    // Phase is also written directly here, after CompareAndLinkObj, before the
                    // frame is built from the live gain.
                    mess.GainList[this._chn].Gain.Phase = ctrl.PhaseValue;
                    FrameBuild.BuildFrame(this._dr, mess.GainList[this._chn], CFunIndex.funAudioParaSet, false);
                }
            }
            // Meter reading resumes only after every frame for this change has been queued.
            this.ReadVu = true;
        }

        /// <summary>
        /// Mute follows the same path as phase invert and is sent at once. MuteChanged is raised at
        /// the end, after all frames are queued and meter reading is back on.
        /// </summary>
        private void tb_Gain_MuteButtonClick(object sender, EventArgs e)//静音Mute
        {
            string linkName;
            this.ReadVu = false;
            MyNiceTextBar ctrl = sender as MyNiceTextBar;
            DevMess mess = this._dr["mess"] as DevMess;
            Gain oldGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            Gain newGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            newGain.Mute = ctrl.MuteValue;
            if (base.IsNetLink(this._chn, "GAIN", "Mute"))
            {
                for (int i = 0; i < this.DeviceRows.Count<DataRow>(); i++)
                {
                    DataRow devRow = this.DeviceRows[i];
                    mess = devRow["mess"] as DevMess;
                    // Each row's live gain receives the mute change, and that row's linked
                    // channels then take its Mute value.
                    newGain.CompareAndLinkObj(oldGain, mess.GainList[this._chn].Gain);
                    if (base.IsLink(this._chn, "GAIN", "Mute", out linkName))
                    {
                        string[] strArray = linkName.Split(new char[] { ',' });
                        for (int j = 0; j < strArray.Count<string>(); j++)
                        {
                            string str2 = strArray[j].Replace("IN", "In");
                            mess.GainList[str2].Gain.Mute = mess.GainList[this._chn].Gain.Mute;
                            FrameBuild.BuildFrame(devRow, mess.GainList[str2], CFunIndex.funAudioParaSet, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(devRow, mess.GainList[this._chn], CFunIndex.funAudioParaSet, false);
                    }
                }
            }
            else
            {
                newGain.CompareAndLinkObj(oldGain, mess.GainList[this._chn].Gain);
                if (base.IsLink(this._chn, "GAIN", "Mute", out linkName))
                {
                    string[] strArray2 = linkName.Split(new char[] { ',' });
                    for (int k = 0; k < strArray2.Count<string>(); k++)
                    {
                        string str3 = strArray2[k].Replace("IN", "In");
                        mess.GainList[str3].Gain.Mute = mess.GainList[this._chn].Gain.Mute;
                        FrameBuild.BuildFrame(this._dr, mess.GainList[str3], CFunIndex.funAudioParaSet, false);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(this._dr, mess.GainList[this._chn], CFunIndex.funAudioParaSet, false);
                }
            }
            this.ReadVu = true;
            // The null check skips raising the event when nothing is subscribed to MuteChanged.
            if (this.MuteChanged != null)
            {
                this.MuteChanged();
            }
        }

        /// <summary>
        /// Stores the pair, tags the timer with this channel and starts tmGain; the send itself
        /// happens in tmGain_Elapsed. Steps that arrive before the tick only replace the stored
        /// pair, so the tick sends the latest one.
        /// </summary>
        private void tb_Gain_UpDowClick(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyNiceTextBar ctrl = sender as MyNiceTextBar;
            DevMess mess = this._dr["mess"] as DevMess;
            Gain oldGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            Gain newGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            newGain.Value = ctrl.Value;
            Hashtable table = new Hashtable();
            table.Add("OLD", oldGain);
            table.Add("NEW", newGain);
            this.tmGain.Tag = table;
            // Channel records which channel the pending pair belongs to.
            this.tmGain.Channel = this._chn;
            this.tmGain.Enabled = true;
        }

        /// <summary>
        /// Same steps as tb_Gain_UpDowClick, run for the bar's ValueChanged event.
        /// </summary>
        private void tb_Gain_ValueChanged(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyNiceTextBar ctrl = sender as MyNiceTextBar;
            DevMess mess = this._dr["mess"] as DevMess;
            Gain oldGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            Gain newGain = mess.GainList[this._chn].Gain.Clone() as Gain;
            newGain.Value = ctrl.Value;
            Hashtable table = new Hashtable();
            table.Add("OLD", oldGain);
            table.Add("NEW", newGain);
            this.tmGain.Tag = table;
            this.tmGain.Channel = this._chn;
            this.tmGain.Enabled = true;
        }

        /// <summary>
        /// Sends the pending gain change. It reads the OLD/NEW pair from tmGain.Tag, stops the
        /// timer and applies the change. Frames are then queued for this row or for all rows.
        /// </summary>
        private void tmGain_Elapsed(object sender, ElapsedEventArgs e)
        {
            string linkName;
            Gain gain = ((Hashtable) this.tmGain.Tag)["OLD"] as Gain;
            Gain gain2 = ((Hashtable) this.tmGain.Tag)["NEW"] as Gain;
            // Stopping the timer here makes each start a single send; the next edit turns it back
            // on.
            this.tmGain.Enabled = false;
            DevMess mess = this._dr["mess"] as DevMess;
            if (base.IsNetLink(this._chn, "GAIN", "Gain"))
            {
                //联动
                for (int i = 0; i < this.DeviceRows.Count<DataRow>(); i++)
                {
                    DataRow devRow = this.DeviceRows[i];
                    mess = devRow["mess"] as DevMess;
                    gain2.CompareAndLinkObj(gain, mess.GainList[this._chn].Gain);
                    // After the change is applied, each row's gain is clamped into
                    // gainMinValue..gainMaxValue. For example, with a maximum of 12 a result of 15
                    // is stored as 12, and that stored value is what linked channels copy.
                    if (mess.GainList[this._chn].Gain.Value > this.gainMaxValue)
                    {
                        mess.GainList[this._chn].Gain.Value = this.gainMaxValue;
                    }
                    else if (mess.GainList[this._chn].Gain.Value < this.gainMinValue)
                    {
                        mess.GainList[this._chn].Gain.Value = this.gainMinValue;
                    }
                    if (base.IsLink(this._chn, "GAIN", "Gain", out linkName))
                    {
                        string[] strArray = linkName.Split(new char[] { ',' });
                        for (int j = 0; j < strArray.Count<string>(); j++)
                        {
                            string str2 = strArray[j].Replace("IN", "In");
                            // Linked channels take the value after clamping, so they match this
                            // channel exactly.
                            mess.GainList[str2].Gain.Value = mess.GainList[this._chn].Gain.Value;
                            FrameBuild.BuildFrame(devRow, mess.GainList[str2], CFunIndex.funAudioParaSet, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(devRow, mess.GainList[this._chn], CFunIndex.funAudioParaSet, false);
                    }
                }
            }
            else
            {
                // Without a net link, NEW's Value is written straight into the live gain, then
                // copied to linked channels or sent alone.
                mess.GainList[this._chn].Gain.Value = gain2.Value;
                if (base.IsLink(this._chn, "GAIN", "Gain", out linkName))
                {
                    string[] strArray2 = linkName.Split(new char[] { ',' });
                    for (int k = 0; k < strArray2.Count<string>(); k++)
                    {
                        string str3 = strArray2[k].Replace("IN", "In");
                        mess.GainList[str3].Gain.Value = mess.GainList[this._chn].Gain.Value;
                        FrameBuild.BuildFrame(this._dr, mess.GainList[str3], CFunIndex.funAudioParaSet, false);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(this._dr, mess.GainList[this._chn], CFunIndex.funAudioParaSet, false);
                }
            }
            this.ReadVu = true;
        }

        /// <summary>
        /// Like the gain bar's mouse-up handler: it stores a pair that differs only in threshold in
        /// tmNg.Tag and does not start tmNg. _ngvalueChange is not updated here, so a pending tick
        /// copies whichever parameter was last recorded.
        /// </summary>
        private void tb_Niose_BarMouseUp(object sender, MouseEventArgs e)
        {
            MyDrcControl ctrl = sender as MyDrcControl;
            DevMess mess = this._dr["mess"] as DevMess;
            RmsDrc oldGain = mess.NoiseGateList[this._chn].RmsDrc.Clone() as RmsDrc;
            RmsDrc newGain = mess.NoiseGateList[this._chn].RmsDrc.Clone() as RmsDrc;
            newGain.Thrd = ctrl.ThrdValue;
            Hashtable table = new Hashtable();
            table.Add("OLD", oldGain);
            table.Add("NEW", newGain);
            this.tmNg.Tag = table;
        }//Threshold

        /// <summary>
        /// Gate bypass is sent immediately. Convert.ToUInt32 turns IsByPass into BpValue 1 for true
        /// and 0 for false.
        /// </summary>
        private void tb_Niose_ByPassButtonClick(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyDrcControl ctrl = sender as MyDrcControl;
            DevMess mess = this._dr["mess"] as DevMess;
            Bypass oldBypass = mess.NgBypassList[this._chn].Bypass.Clone() as Bypass;
            Bypass newBypass = mess.NgBypassList[this._chn].Bypass.Clone() as Bypass;
            newBypass.BpValue = Convert.ToUInt32(ctrl.IsByPass);
            string linkName = this._chn;
            if (base.IsNetLink(this._chn, "NG_BPS", "Bypass"))
            {
                for (int i = 0; i < this.DeviceRows.Count<DataRow>(); i++)
                {
                    DataRow devRow = this.DeviceRows[i];
                    mess = devRow["mess"] as DevMess;
                    // Each row's live bypass receives the change, then its linked channels copy
                    // BpValue and get a frame each.
                    newBypass.CompareAndLinkObj(oldBypass, mess.NgBypassList[this._chn].Bypass);
                    if (base.IsLink(this._chn, "NG_BPS", "Bypass", out linkName))
                    {
                        string[] strArray = linkName.Split(new char[] { ',' });
                        for (int j = 0; j < strArray.Count<string>(); j++)
                        {
                            string str2 = strArray[j].Replace("IN", "In");
                            mess.NgBypassList[str2].Bypass.BpValue = mess.NgBypassList[this._chn].Bypass.BpValue;
                            FrameBuild.BuildFrame(devRow, mess.NgBypassList[str2], CFunIndex.funAudioParaSet, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(devRow, mess.NgBypassList[this._chn], CFunIndex.funAudioParaSet, false);
                    }
                }
            }
            else
            {
                // Single-device path: the same steps are applied to this row only.
                newBypass.CompareAndLinkObj(oldBypass, mess.NgBypassList[this._chn].Bypass);
                if (base.IsLink(this._chn, "NG_BPS", "Bypass", out linkName))
                {
                    string[] strArray2 = linkName.Split(new char[] { ',' });
                    for (int k = 0; k < strArray2.Count<string>(); k++)
                    {
                        string str3 = strArray2[k].Replace("IN", "In");
                        mess.NgBypassList[str3].Bypass.BpValue = mess.NgBypassList[this._chn].Bypass.BpValue;
                        FrameBuild.BuildFrame(this._dr, mess.NgBypassList[str3], CFunIndex.funAudioParaSet, false);
                    }
                }
                else
                {
                    FrameBuild.BuildFrame(this._dr, mess.NgBypassList[this._chn], CFunIndex.funAudioParaSet, false);
                }
            }
            this.ReadVu = true;
        }

        /// <summary>
        /// Records which parameter the control's Logo names in _ngvalueChange. It then stores a
        /// pair in which only that parameter differs. tmNg is not started here, and ReadVu is left
        /// as it is.
        /// </summary>
        private void tb_Niose_UpDowClick(object sender, EventArgs e)
        {
            MyDrcControl ctrl = sender as MyDrcControl;
            DevMess mess = this._dr["mess"] as DevMess;
            RmsDrc oldGain = mess.NoiseGateList[this._chn].RmsDrc.Clone() as RmsDrc;
            RmsDrc newGain = mess.NoiseGateList[this._chn].RmsDrc.Clone() as RmsDrc;
            this._ngvalueChange = ctrl.Logo.ToString();
            // A Logo other than Thrd, Attack or Release leaves NEW identical to OLD.
            switch (this._ngvalueChange)//Kind
            {
                case "Thrd":
                    newGain.Thrd = ctrl.ThrdValue;
                    break;

                case "Attack":
                    newGain.Attack = ctrl.AttackValue;
                    this.tmNg.Tag = 0;
                    break;

                case "Release"://Release
                    newGain.Release = ctrl.ReleaseValue;
                    this.tmNg.Tag = 0;
                    break;
            }
            Hashtable table = new Hashtable();
            table.Add("OLD", oldGain);
            table.Add("NEW", newGain);
            this.tmNg.Tag = table;
            this.tmNg.Channel = this._chn;
        }

        /// <summary>
        /// Runs on a gate-control value change: adjusts attack and release, builds the pair, tags
        /// tmNg with this channel and starts it.
        /// </summary>
        private void tb_Niose_ValueChanged(object sender, EventArgs e)
        {
            this.ReadVu = false;
            MyDrcControl ctrl = sender as MyDrcControl;
            DevMess mess = this._dr["mess"] as DevMess;
            this._ngvalueChange = ctrl.Logo.ToString();
            // For attack or release edits, both control values are passed through
            // DevHelper.GetValidValue with the direction of change against the stored value: "+"
            // when larger, "-" when smaller, "=" when equal. For example, a stored Attack of 10
            // and a control value of 12 give "+". The results are written back into the control.
            if ((ctrl.Logo == MyDrcControl.DrcLogo.Attack) || (ctrl.Logo == MyDrcControl.DrcLogo.Release))
            {
                string type = "=";
                string str2 = "=";
                if (ctrl.AttackValue > mess.NoiseGateList[this._chn].RmsDrc.Attack)
                {
                    type = "+";
                }
                else if (ctrl.AttackValue < mess.NoiseGateList[this._chn].RmsDrc.Attack)
                {
                    type = "-";
                }
                ctrl.AttackValue = (uint) DevHelper.GetValidValue((float) ctrl.AttackValue, type);
                if (ctrl.ReleaseValue > mess.NoiseGateList[this._chn].RmsDrc.Release)
                {
                    str2 = "+";
                }
                else if (ctrl.ReleaseValue < mess.NoiseGateList[this._chn].RmsDrc.Release)
                {
                    str2 = "-";
                }
                ctrl.ReleaseValue = (uint) DevHelper.GetValidValue((float) ctrl.ReleaseValue, str2);
            }
            // The clones are taken after that adjustment, so NEW carries the adjusted control
            // values while OLD keeps the stored ones.
            RmsDrc oldGain = mess.NoiseGateList[this._chn].RmsDrc.Clone() as RmsDrc;
            RmsDrc newGain = mess.NoiseGateList[this._chn].RmsDrc.Clone() as RmsDrc;
            switch (this._ngvalueChange)
            {
                case "Thrd":
                    this.tmNg.Tag = 0;
                    newGain.Thrd = ctrl.ThrdValue;
                    break;

                case "Attack":
                    this.tmNg.Tag = 0;
                    newGain.Attack = ctrl.AttackValue;
                    break;

                case "Release":
                    this.tmNg.Tag = 0;
                    newGain.Release = ctrl.ReleaseValue;
                    break;
            }
            Hashtable table = new Hashtable();
            table.Add("OLD", oldGain);
            table.Add("NEW", newGain);
            this.tmNg.Tag = table;
            this.tmNg.Channel = this._chn;
            // The send happens in tm_Ng_Elapsed, which reads the pair stored just above.
            this.tmNg.Enabled = true;
        }

        /// <summary>
        /// Sends the pending gate change. After CompareAndLinkObj, every gate parameter of the live
        /// object is clamped into its Noise...MinValue/MaxValue range, not only the edited one.
        /// Only the parameter named by _ngvalueChange is then copied to linked channels before
        /// frames are queued.
        /// </summary>
        private void tm_Ng_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.ReadVu = false;
            this.tmNg.Enabled = false;
            string linkName = this._chn;
            DevMess mess = this._dr["mess"] as DevMess;
            RmsDrc gain = ((Hashtable) this.tmNg.Tag)["OLD"] as RmsDrc;
            RmsDrc newGain = ((Hashtable) this.tmNg.Tag)["NEW"] as RmsDrc;
            string str2 = this._ngvalueChange;
            // IsNetLink and later IsLink are asked about the parameter named in _ngvalueChange, so
            // linking is decided per parameter; for example, Attack may be linked while Thrd is
            // not.
            if (base.IsNetLink(this._chn, "NG", str2))
            {
                for (int i = 0; i < this.DeviceRows.Count<DataRow>(); i++)
                {
                    DataRow devRow = this.DeviceRows[i];
                    mess = devRow["mess"] as DevMess;
                    newGain.CompareAndLinkObj(gain, mess.NoiseGateList[this._chn].RmsDrc);
                    // For each parameter the minimum check runs before the maximum check, so with
                    // Min <= Max the stored value ends up inside the range.
                    if (mess.NoiseGateList[this._chn].RmsDrc.Attack < this.NoiseAttackMinValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Attack = this.NoiseAttackMinValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Attack > this.NoiseAttackMaxValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Attack = this.NoiseAttackMaxValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Release < this.NoiseReleaseMinValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Release = this.NoiseReleaseMinValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Release > this.NoiseReleaseMaxValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Release = this.NoiseReleaseMaxValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Hold < this.NoiseHoldMinValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Hold = this.NoiseHoldMinValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Hold > this.NoiseHoldMaxValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Hold = this.NoiseHoldMaxValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Knee < this.NoiseKneeMinValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Knee = this.NoiseKneeMinValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Knee > this.NoiseKneeMaxValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Knee = this.NoiseKneeMaxValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Ratio < this.NoiseRatioMinValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Ratio = this.NoiseRatioMinValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Ratio > this.NoiseRatioMaxValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Ratio = this.NoiseRatioMaxValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Thrd < this.NoiseThrdMinValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Thrd = this.NoiseThrdMinValue;
                    }
                    if (mess.NoiseGateList[this._chn].RmsDrc.Thrd > this.NoiseThrdMaxValue)
                    {
                        mess.NoiseGateList[this._chn].RmsDrc.Thrd = this.NoiseThrdMaxValue;
                    }
                    // The link list belongs to this form's channel and is looked up again for each
                    // row; the names are applied to that row's DevMess.
                    if (base.IsLink(this._chn, "NG", str2, out linkName))
                    {
                        string[] strArray = linkName.Split(new char[] { ',' });
                        for (int j = 0; j < strArray.Count<string>(); j++)
                        {
                            string str3 = strArray[j].Replace("IN", "In");
                            switch (str2)
                            {
                                case "Thrd":
                                    // Linked values are read from tmNg.Channel, the channel
                                    // recorded when the pair was stored, while the clamping above
                                    // works on _chn.
                                    mess.NoiseGateList[str3].RmsDrc.Thrd = mess.NoiseGateList[this.tmNg.Channel].RmsDrc.Thrd;
                                    break;

                                case "Attack":
                                    mess.NoiseGateList[str3].RmsDrc.Attack = mess.NoiseGateList[this.tmNg.Channel].RmsDrc.Attack;
                                    break;

                                case "Release":
                                    mess.NoiseGateList[str3].RmsDrc.Release = mess.NoiseGateList[this.tmNg.Channel].RmsDrc.Release;
                                    break;
                            }
                            // A frame is queued for each linked channel even when str2 matches
                            // none of the cases and no value was copied.
                            FrameBuild.BuildFrame(devRow, mess.NoiseGateList[str3], CFunIndex.funAudioParaSet, false);
                        }
                    }
                    else
                    {
                        // Without a link, the frame is built from the entry of the channel
                        // recorded in tmNg.Channel.
                        FrameBuild.BuildFrame(devRow, mess.NoiseGateList[this.tmNg.Channel], CFunIndex.funAudioParaSet, false);
                    }
                }
            }
            else
            {
                // Single-device path: the same change, clamping and link copy are applied to this
                // row only.
                newGain.CompareAndLinkObj(gain, mess.NoiseGateList[this._chn].RmsDrc);
                if (mess.NoiseGateList[this._chn].RmsDrc.Attack < this.NoiseAttackMinValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Attack = this.NoiseAttackMinValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Attack > this.NoiseAttackMaxValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Attack = this.NoiseAttackMaxValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Release < this.NoiseReleaseMinValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Release = this.NoiseReleaseMinValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Release > this.NoiseReleaseMaxValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Release = this.NoiseReleaseMaxValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Hold < this.NoiseHoldMinValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Hold = this.NoiseHoldMinValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Hold > this.NoiseHoldMaxValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Hold = this.NoiseHoldMaxValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Knee < this.NoiseKneeMinValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Knee = this.NoiseKneeMinValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Knee > this.NoiseKneeMaxValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Knee = this.NoiseKneeMaxValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Ratio < this.NoiseRatioMinValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Ratio = this.NoiseRatioMinValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Ratio > this.NoiseRatioMaxValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Ratio = this.NoiseRatioMaxValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Thrd < this.NoiseThrdMinValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Thrd = this.NoiseThrdMinValue;
                }
                if (mess.NoiseGateList[this._chn].RmsDrc.Thrd > this.NoiseThrdMaxValue)
                {
                    mess.NoiseGateList[this._chn].RmsDrc.Thrd = this.NoiseThrdMaxValue;
                }
                // The link list is split the same way as in the net-link branch, and each named
                // channel gets one frame for this row.
                if (base.IsLink(this._chn, "NG", str2, out linkName))
                {
                    string[] strArray2 = linkName.Split(new char[] { ',' });
                    for (int k = 0; k < strArray2.Count<string>(); k++)
                    {
                        string str4 = strArray2[k].Replace("IN", "In");
                        switch (str2)
                        {
                            case "Thrd":
                                mess.NoiseGateList[str4].RmsDrc.Thrd = mess.NoiseGateList[this.tmNg.Channel].RmsDrc.Thrd;
                                break;

                            case "Attack":
                                mess.NoiseGateList[str4].RmsDrc.Attack = mess.NoiseGateList[this.tmNg.Channel].RmsDrc.Attack;
                                break;

                            case "Release":
                                mess.NoiseGateList[str4].RmsDrc.Release = mess.NoiseGateList[this.tmNg.Channel].RmsDrc.Release;
                                break;
                        }
                        FrameBuild.BuildFrame(this._dr, mess.NoiseGateList[str4], CFunIndex.funAudioParaSet, false);
                    }
                }
                else
                {
                    // Unlinked, only the recorded channel's gate entry is sent.
                    FrameBuild.BuildFrame(this._dr, mess.NoiseGateList[this.tmNg.Channel], CFunIndex.funAudioParaSet, false);
                }
            }
            // Meter reading resumes once every frame for this change has been queued.
            this.ReadVu = true;
        }
    }
}
