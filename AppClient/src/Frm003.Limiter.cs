/*
 * Handles edits to a channel's compressor (RMS) and clip (peak) dynamics controls and sends them
 * to the device after a timer delay. dc_ValueChanged and dc_UpDowClick read the edited
 * MyDrcControl and keep release at or above attack. When thresholds are bound, they also keep the
 * compressor threshold shown at or under the clip threshold. Both store before-and-after snapshots
 * of the stored values in tm_Limter.Tag, and dc_ValueChanged also records dcName and the channel
 * and starts tm_Limter. When the timer elapses, tm_Limter_Elapsed applies the change to one device
 * or to every device row, clamps each field to its range, copies it to linked channels and sends
 * one frame per channel through Tm_LimterSendFrame. ReadVu is off from the edit until the send
 * ends.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Linq;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 输入通道
    /// </summary>
    public partial class Frm003 : FormBase, IForm, ILangForm
    {
        #region Event

        #region DRC控件相关
        /// <summary>
        /// DRC上下键触发事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数</param>
        private void dc_UpDowClick(object sender, EventArgs e)
        {
            // Handles a click on the upper or lower part of a DRC control. It builds the same
            // OLD/NEW snapshot as a value change but only updates tm_Limter.Tag. The Comp branch
            // works on the channel's RmsDrc and any other control name works on its PeakDrc.
            MyDrcControl dc = sender as MyDrcControl;
            // The current device row's message holds CompList and ClipList, both keyed by the
            // channel name in _chn. This branch indexes CompList[_chn] without checking that the
            // key exists.
            DevMess dm = _dr["mess"] as DevMess;
            // The logo name (Attack, Release, Hold, Knee, Ratio, Thrd) picks the single field
            // copied into newValue below. tm_Limter_Elapsed reads it again to decide which field
            // to clamp, link and send.
            _limterChange = dc.Logo.ToString();
            // Any control whose name lacks "Comp" is handled as the clip (peak) limiter. The
            // PeakDrc branch has no Attack case.
            if (dc.Name.Contains("Comp"))
            {
                // Keeps release no shorter than attack on the control itself. For example, attack
                // 20 and release 10 shows release 20 before the snapshot is edited.
                if (dc.ReleaseValue < dc.AttackValue) dc.ReleaseValue = dc.AttackValue;
               
                //只是把值显示不同,实际发送是门限仍然是关联发送到所有相关通道
                if (_bindThrd)
                {
                    //如果CLIP的门限比COMP的门限要低,那么就要把COMP的门限调节高.
                    if (tb_Clip.ThrdValue < dc.ThrdValue)
                    {
                        // With thresholds bound, the compressor display is capped at the clip
                        // threshold. For example, clip -10 and comp -4 makes the comp control show
                        // -10.
                        dc.ThrdValue = tb_Clip.ThrdValue;
                    }
                }
                //虽然只是点击了上部或下部的控件,但处理方式与值改变的相同.
                RmsDrc oldValue = dm.CompList[_chn].RmsDrc.Clone() as RmsDrc;
                // oldValue stays as taken from the model and newValue receives the one edited
                // field. The timer later passes both to CompareAndLinkObj for each target device.
                RmsDrc newValue = dm.CompList[_chn].RmsDrc.Clone() as RmsDrc;

                // An unmatched logo leaves newValue equal to oldValue.
                switch (_limterChange)
                {
                    case "Attack":
                        // Both branches store the control's value. The interim Tag of 0 is
                        // replaced by the hashtable at the end of this branch.
                        if (dc.AttackValue >= newValue.Attack)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Attack = dc.AttackValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Attack = dc.AttackValue;
                        }
                        break;
                    case "Release":
                        if (dc.ReleaseValue >= newValue.Release)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Release = dc.ReleaseValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Release = dc.ReleaseValue;
                        }
                        break;
                    case "Hold":
                        if (dc.HoldValue >= newValue.Hold)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Hold = dc.HoldValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Hold = dc.HoldValue;
                        }
                        break;
                    case "Knee":
                        if (dc.KneeValue >= newValue.Knee)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Knee = dc.KneeValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Knee = dc.KneeValue;
                        }
                        break;
                    case "Ratio":
                        // Ratio is taken as is, with no comparison against the stored value.
                        tm_Limter.Tag = 0;
                        newValue.Ratio = dc.RatioValue;
                        break;
                    case "Thrd":
                        tm_Limter.Tag = 0;
                        // The threshold first comes from the edited control. Under binding it is
                        // then replaced by the comp control's value when that is below the clip
                        // control's. For example, comp -12 and clip -8 gives -12.
                        newValue.Thrd = dc.ThrdValue;
                        //在群控的时候,将门限关联到一起
                        if (_bindThrd)
                        {
                            if (tb_Comp.ThrdValue < tb_Clip.ThrdValue) newValue.Thrd = tb_Comp.ThrdValue;
                        }
                        break;
                    default:
                        break;
                }
                //协议中的CFG是复杂协议.
                Hashtable ht = new Hashtable();
                ht.Add("OLD", oldValue);
                ht.Add("NEW", newValue);
                // Only the Tag changes here. The send happens when tm_Limter elapses, and
                // tm_Limter_Elapsed chooses its Comp or Clip branch from dcName, which
                // dc_ValueChanged sets.
                tm_Limter.Tag = ht;
            }
            else
            {
                //只是把值显示不同,实际发送是门限仍然是关联发送到所有相关通道
                if (_bindThrd)
                {
                    // The compressor threshold is only pulled down for channels that also have a
                    // compressor entry.
                    if (dm.CompList.ContainsKey(_chn))
                    {
                        if (dc.ThrdValue < tb_Comp.ThrdValue)
                        {
                            // A clip threshold below the comp display drags the comp display down
                            // with it. For example, clip -15 and comp -9 makes comp -15; clip -5
                            // leaves comp at -9.
                            tb_Comp.ThrdValue = dc.ThrdValue;
                        }
                    }
                }

                // Peak snapshots mirror the RMS ones. oldValue is the model as it stands and
                // newValue gets the edited field.
                PeakDrc oldValue = dm.ClipList[_chn].PeakDrc.Clone() as PeakDrc;
                PeakDrc newValue = dm.ClipList[_chn].PeakDrc.Clone() as PeakDrc;

                // PeakDrc has no Attack case, so an Attack logo falls to default and leaves
                // newValue unchanged.
                switch (_limterChange)
                {
                    case "Release":
                        if (dc.ReleaseValue >= newValue.Release)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Release = dc.ReleaseValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Release = dc.ReleaseValue;
                        }
                        break;
                    case "Hold":
                        if (dc.HoldValue >= newValue.Hold)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Hold = dc.HoldValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Hold = dc.HoldValue;
                        }
                        break;
                    case "Knee":
                        if (dc.KneeValue >= newValue.Knee)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Knee = dc.KneeValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Knee = dc.KneeValue;
                        }
                        break;
                    case "Ratio":
                        tm_Limter.Tag = 0;
                        newValue.Ratio = dc.RatioValue;
                        break;
                    case "Thrd":
                        tm_Limter.Tag = 0;
                        newValue.Thrd = dc.ThrdValue;
                        //在群控的时候,将门限关联到一起
                        if (_bindThrd)
                        {
                            // When bound and the comp control reads below the clip control, the
                            // peak newValue takes the comp control's threshold instead of the
                            // edited value.
                            if (tb_Comp.ThrdValue < tb_Clip.ThrdValue) newValue.Thrd = tb_Comp.ThrdValue;
                        }
                        break;
                    default:
                        break;
                }
                //协议中的CFG是复杂协议.
                Hashtable ht = new Hashtable();
                ht.Add("OLD", oldValue);
                ht.Add("NEW", newValue);
                // The hashtable replaces any interim Tag value set in the switch above.
                tm_Limter.Tag = ht;
            }
        }

        /// <summary>
        /// DRC值改变事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数</param>
        private void dc_ValueChanged(object sender, EventArgs e)
        {
            #region 屏蔽读取
            //屏蔽读取
            ReadVu = false;
            #endregion

            // Handles a value change on a DRC control. It clears ReadVu, builds OLD/NEW snapshots
            // in tm_Limter.Tag, records the control name and channel, and enables tm_Limter so the
            // change is sent later by tm_Limter_Elapsed.
            MyDrcControl dc = sender as MyDrcControl;
            DevMess dm = _dr["mess"] as DevMess;

            // tm_Limter_Elapsed reads dcName to choose between the compressor and clip send paths.
            // A later value change on the other control before the timer fires switches the path.
            dcName = dc.Name;

            // Controls named with "Comp" edit the channel's RmsDrc in CompList; all others edit
            // the PeakDrc in ClipList.
            if (dc.Name.Contains("Comp"))
            {
                //如果是比例或者括弧移动,那么释放的数值与击打前保持一致,并且attack和release保持一致
                if (dc.Logo == MyDrcControl.DrcLogo.Ratio || dc.Logo == MyDrcControl.DrcLogo.Knee)
                {
                    // The direction strings are "+" when the control's value rose above the stored
                    // one, "-" when it fell and "=" when unchanged. They are handed to
                    // DevHelper.GetValidValue along with the value.
                    string limit = "=";
                    string hold = "=";

                    // The comparison is against the model's stored attack, not the control's
                    // previous display. An attack that moved from 10 to 12 gives "+".
                    if (dc.AttackValue > dm.CompList[_chn].RmsDrc.Attack)
                    {
                        limit = "+";
                    }
                    else if (dc.AttackValue < dm.CompList[_chn].RmsDrc.Attack)
                    {
                        limit = "-";
                    }
                    // The result of GetValidValue is cast back to uint and written onto the
                    // control. It is done only for Ratio or Knee moves, which can shift the attack
                    // and release on the control.
                    dc.AttackValue = (uint)DevHelper.GetValidValue(dc.AttackValue, limit);

                    if (dc.ReleaseValue > dm.CompList[_chn].RmsDrc.Release)
                    {
                        hold = "+";
                    }
                    else if (dc.ReleaseValue < dm.CompList[_chn].RmsDrc.Release)
                    {
                        hold = "-";
                    }
                    // Release is processed the same way as attack, using its own direction against
                    // the stored release.
                    dc.ReleaseValue = (uint)DevHelper.GetValidValue(dc.ReleaseValue, hold);
                }

                // The field name is recorded only after the adjustment above, so the switch below
                // uses the logo of the control that raised the event.
                _limterChange = dc.Logo.ToString();
                
                // Runs after GetValidValue, so release is compared with the adjusted attack. Equal
                // values are allowed.
                if (dc.ReleaseValue < dc.AttackValue) dc.ReleaseValue = dc.AttackValue;

                //只是把值显示不同,实际发送是门限仍然是关联发送到所有相关通道
                if (_bindThrd)
                {
                    //如果CLIP的门限比COMP的门限要低,那么就要把COMP的门限调节高.
                    if (tb_Clip.ThrdValue < dc.ThrdValue)
                    {
                        // Under threshold binding the comp control is capped at the clip control's
                        // threshold before it is captured into newValue.
                        dc.ThrdValue = tb_Clip.ThrdValue;
                    }
                }

                // Both snapshots come from the model, which is not updated until the timer fires.
                // Repeated changes before then all share the same OLD baseline.
                RmsDrc oldValue = dm.CompList[_chn].RmsDrc.Clone() as RmsDrc;
                RmsDrc newValue = dm.CompList[_chn].RmsDrc.Clone() as RmsDrc;
                // Exactly one field of newValue is replaced, chosen by the logo. Any other logo
                // leaves newValue equal to oldValue.
                switch (_limterChange)
                {
                    case "Attack":
                        if (dc.AttackValue >= newValue.Attack)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Attack = dc.AttackValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Attack = dc.AttackValue;
                        }
                        break;
                    case "Release":
                        if (dc.ReleaseValue >= newValue.Release)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Release = dc.ReleaseValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Release = dc.ReleaseValue;
                        }
                        break;
                    case "Hold":
                        if (dc.HoldValue >= newValue.Hold)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Hold = dc.HoldValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Hold = dc.HoldValue;
                        }
                        break;
                    case "Knee":
                        if (dc.KneeValue >= newValue.Knee)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Knee = dc.KneeValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Knee = dc.KneeValue;
                        }
                        break;
                    case "Ratio":
                        tm_Limter.Tag = 0;
                        newValue.Ratio = dc.RatioValue;
                        break;
                    case "Thrd":
                        tm_Limter.Tag = 0;
                        newValue.Thrd = dc.ThrdValue;
                        //在群控的时候,将门限关联到一起
                        if (_bindThrd)
                        {
                            // Under binding, newValue's threshold falls back to the comp control's
                            // value when it is below the clip control's. For example, comp -20 and
                            // clip -6 gives -20.
                            if (tb_Comp.ThrdValue < tb_Clip.ThrdValue) newValue.Thrd = tb_Comp.ThrdValue;
                        }
                        break;
                    default:
                        break;
                }
                //协议中的CFG是复杂协议.
                Hashtable ht = new Hashtable();
                ht.Add("OLD", oldValue);
                ht.Add("NEW", newValue);

                // The latest OLD/NEW pair overwrites any earlier Tag, so only the most recent edit
                // is present when the timer fires.
                tm_Limter.Tag = ht;
                // EqIndex is 0 for the compressor path; the clip path sets 1.
                tm_Limter.EqIndex = 0;
            }
            else
            {
                //如果是比例或者括弧移动,那么释放的数值与击打前保持一致
                if (dc.Logo == MyDrcControl.DrcLogo.Knee)
                {
                    // Only a Knee move adjusts release here, using the stored peak release to
                    // choose "+", "-" or "=".
                    string hold = "=";

                    if (dc.ReleaseValue > dm.ClipList[_chn].PeakDrc.Release)
                    {
                        hold = "+";
                    }
                    else if (dc.ReleaseValue < dm.ClipList[_chn].PeakDrc.Release)
                    {
                        hold = "-";
                    }
                    // The adjusted release is written back to the control. It is not copied into
                    // newValue unless the logo is Release.
                    dc.ReleaseValue = (uint)DevHelper.GetValidValue(dc.ReleaseValue, hold);
                }
                
                //如果PEAK的门限按比COMP的门限调低,那么就要将所有图像都一样高.
                //也就是说如果PEAK的门限低于COMP的门限,它就会联动拉低COMP的门限
                if (_bindThrd)
                {
                    // Lowering the comp display needs a compressor entry for this channel, so
                    // clip-only channels skip it.
                    if (dm.CompList.ContainsKey(_chn))
                    {
                        if (dc.ThrdValue < tb_Comp.ThrdValue) 
                            tb_Comp.ThrdValue = dc.ThrdValue;
                    }
                }

                // The logo is recorded after the release adjustment and threshold link, for use by
                // the switch and the timer.
                _limterChange = dc.Logo.ToString();
                PeakDrc oldValue = dm.ClipList[_chn].PeakDrc.Clone() as PeakDrc;
                PeakDrc newValue = dm.ClipList[_chn].PeakDrc.Clone() as PeakDrc;

                switch (_limterChange)
                {
                    case "Release":
                        if (dc.ReleaseValue >= newValue.Release)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Release = dc.ReleaseValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Release = dc.ReleaseValue;
                        }
                        break;
                    case "Hold":
                        if (dc.HoldValue >= newValue.Hold)
                        {
                            tm_Limter.Tag = 0;
                            newValue.Hold = dc.HoldValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Hold = dc.HoldValue;
                        }
                        break;
                    case "Knee":
                        if (dc.KneeValue >= newValue.Knee)
                        {
                            // The knee increase is stored in Tag only briefly; the hashtable
                            // assignment below replaces it.
                            tm_Limter.Tag = dc.KneeValue - newValue.Knee;
                            newValue.Knee = dc.KneeValue;
                        }
                        else
                        {
                            tm_Limter.Tag = 0;
                            newValue.Knee = dc.KneeValue;
                        }
                        break;
                    case "Ratio":
                        tm_Limter.Tag = 0;
                        newValue.Ratio = dc.RatioValue;
                        break;
                    case "Thrd":
                        tm_Limter.Tag = 0;
                        // After the clip threshold is set, the channel's stored compressor
                        // threshold in the model is set straight from tb_Comp, which may have just
                        // been lowered. This write is immediate and does not wait for the timer.
                        newValue.Thrd = dc.ThrdValue;
                        //如果接收端的门限高于发送端的门限,那么就按发送端的门限来.
                        if (dm.CompList.ContainsKey(_chn)) dm.CompList[_chn].RmsDrc.Thrd = tb_Comp.ThrdValue;
                        break;
                    default:
                        break;
                }
                //协议中的CFG是复杂协议.
                Hashtable ht = new Hashtable();
                ht.Add("OLD", oldValue);
                ht.Add("NEW", newValue);

                // The peak OLD/NEW pair replaces any earlier Tag contents.
                tm_Limter.Tag = ht;
                // EqIndex 1 marks the clip path.
                tm_Limter.EqIndex = 1;
            }

            // The channel is recorded on the timer for both paths before it is started.
            tm_Limter.Channel = _chn;
            // Starting the timer defers the device send to tm_Limter_Elapsed instead of sending on
            // every value change.
            tm_Limter.Enabled = true;
        }

        /// <summary>
        /// DRC时间触发事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数</param>
        private void tm_Limter_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            #region 屏蔽读取
            // Applies the pending edit held in tm_Limter.Tag to the device model, clamps and links
            // values, then sends frames. ReadVu stays off for the duration.
            ReadVu = false;
            #endregion


            // The timer is disabled first so the pending edit is handled once per start from
            // dc_ValueChanged.
            tm_Limter.Enabled = false;
            // This is the current device's message. The net-link branches reassign dm for each
            // device row.
            DevMess dm = _dr["mess"] as DevMess;

            #region Comp数据发送
            // The branch follows the control last reported by dc_ValueChanged, not the Tag's
            // contents. The Tag is cast to match the branch chosen.
            if (dcName.Contains("Comp"))
            {
                // link is overwritten by IsLink's out parameter with a comma-separated channel
                // list whenever linking applies.
                string link = _chn;
                // The field name is read once, so every device and linked channel in this send
                // uses the same field.
                string tmpLimterChange = _limterChange;
                // The casts yield null if the Tag does not hold a hashtable with RmsDrc values.
                RmsDrc oldValue = (tm_Limter.Tag as Hashtable)["OLD"] as RmsDrc;
                RmsDrc newValue = (tm_Limter.Tag as Hashtable)["NEW"] as RmsDrc;

                // A net link for this channel, module and field applies the edit to every device
                // row, not just the current one.
                if (IsNetLink(_chn, "COMPRESSOR", tmpLimterChange))
                {
                    //变量列表,控制所有的DataRow的值
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        // Each row in DeviceRows is processed in turn and sent with its own
                        // DataRow.
                        DataRow dr = DeviceRows[i];
                        // dm now points at this row's device, so all clamping, linking and sending
                        // below act on that device's channel entries.
                        dm = dr["mess"] as DevOperate.DevMess;

                        // hasReleaseChange becomes true when the checks below force release up to
                        // attack, or force the threshold down to the clip threshold. Before those
                        // checks, CompareAndLinkObj receives the pre-edit snapshot and this
                        // device's current RmsDrc.
                        bool hasReleaseChange = false;

                        //值关联成功
                        newValue.CompareAndLinkObj(oldValue, dm.CompList[_chn].RmsDrc);

                        #region 校正数值.如果校正成功,不会代表必须联动.会联动的数据类型也局限于非门限数据的变动
                        // Each field is forced into its Comp*MinValue..Comp*MaxValue range. For
                        // example, an attack below CompAttackMinValue becomes CompAttackMinValue.
                        // Out-of-range values that CompareAndLinkObj brings in are corrected here.
                        if (dm.CompList[_chn].RmsDrc.Attack < CompAttackMinValue) dm.CompList[_chn].RmsDrc.Attack = CompAttackMinValue;
                        if (dm.CompList[_chn].RmsDrc.Attack > CompAttackMaxValue) dm.CompList[_chn].RmsDrc.Attack = CompAttackMaxValue;

                        if (dm.CompList[_chn].RmsDrc.Release < CompReleaseMinValue) dm.CompList[_chn].RmsDrc.Release = CompReleaseMinValue;
                        if (dm.CompList[_chn].RmsDrc.Release > CompReleaseMaxValue) dm.CompList[_chn].RmsDrc.Release = CompReleaseMaxValue;

                        if (dm.CompList[_chn].RmsDrc.Hold < CompHoldMinValue) dm.CompList[_chn].RmsDrc.Hold = CompHoldMinValue;
                        if (dm.CompList[_chn].RmsDrc.Hold > CompHoldMaxValue) dm.CompList[_chn].RmsDrc.Hold = CompHoldMaxValue;

                        if (dm.CompList[_chn].RmsDrc.Knee < CompKneeMinValue) dm.CompList[_chn].RmsDrc.Knee = CompKneeMinValue;
                        if (dm.CompList[_chn].RmsDrc.Knee > CompKneeMaxValue) dm.CompList[_chn].RmsDrc.Knee = CompKneeMaxValue;

                        if (dm.CompList[_chn].RmsDrc.Ratio < CompRatioMinValue) dm.CompList[_chn].RmsDrc.Ratio = CompRatioMinValue;
                        if (dm.CompList[_chn].RmsDrc.Ratio > CompRatioMaxValue) dm.CompList[_chn].RmsDrc.Ratio = CompRatioMaxValue;

                        if (dm.CompList[_chn].RmsDrc.Thrd < CompThrdMinValue) dm.CompList[_chn].RmsDrc.Thrd = CompThrdMinValue;
                        if (dm.CompList[_chn].RmsDrc.Thrd > CompThrdMaxValue) dm.CompList[_chn].RmsDrc.Thrd = CompThrdMaxValue;

                        // Cross-field rules run after clamping, so they compare in-range values.
                        switch (tmpLimterChange)
                        {
                            case "Attack":
                                // After an attack change, a release that is now shorter is raised
                                // to match. For example, attack 30 and release 25 gives release 30
                                // and marks hasReleaseChange.
                                if (dm.CompList[_chn].RmsDrc.Release < dm.CompList[_chn].RmsDrc.Attack)
                                {
                                    hasReleaseChange = true;
                                    dm.CompList[_chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Attack;
                                } break;
                            case "Release":
                                if (dm.CompList[_chn].RmsDrc.Release < dm.CompList[_chn].RmsDrc.Attack)
                                {
                                    hasReleaseChange = true;
                                    dm.CompList[_chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Attack;
                                } break;
                            case "Thrd":
                                //如果COMP的阀值高于LIMIT(CLIP)的阀值,那么就调低COMP的阀值
                                bool hasThrdChange = BindThrd ? dm.CompList[_chn].RmsDrc.Thrd > dm.ClipList[_chn].PeakDrc.Thrd : false;
                                if (hasThrdChange)
                                {
                                    hasReleaseChange = true;
                                    dm.CompList[_chn].RmsDrc.Thrd = dm.ClipList[_chn].PeakDrc.Thrd;
                                }
                                break;
                            default:
                                break;
                        }
                        #endregion

                        //如果有关联,则其他数值跟着调整
                        if (IsLink(_chn, "COMPRESSOR", tmpLimterChange, out link))
                        {

                            // The link list is split on commas. Each entry is a channel whose
                            // CompList entry receives the edited field.
                            string[] sp = link.Split(',');
                            for (int j = 0; j < sp.Count(); j++)
                            {
                                //voice切换
                                string chn = sp[j].Replace("OUT", "Out");

                                switch (tmpLimterChange)
                                {
                                    case "Attack":
                                        // A linked channel receives the attack. It also receives
                                        // the release when release was forced up above, so the
                                        // release-not-below-attack rule holds there too.
                                        dm.CompList[chn].RmsDrc.Attack = dm.CompList[_chn].RmsDrc.Attack;
                                        if (hasReleaseChange) dm.CompList[chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Release;
                                        break;
                                    case "Release":
                                        dm.CompList[chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Release;
                                        if (hasReleaseChange) dm.CompList[chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Release;
                                        break;
                                    case "Hold":
                                        dm.CompList[chn].RmsDrc.Hold = dm.CompList[_chn].RmsDrc.Hold;
                                        break;
                                    case "Knee":
                                        dm.CompList[chn].RmsDrc.Knee = dm.CompList[_chn].RmsDrc.Knee;
                                        break;
                                    case "Ratio":
                                        dm.CompList[chn].RmsDrc.Ratio = dm.CompList[_chn].RmsDrc.Ratio;
                                        break;
                                    case "Thrd":
                                        dm.CompList[chn].RmsDrc.Thrd = dm.CompList[_chn].RmsDrc.Thrd;
                                        if (hasReleaseChange) dm.CompList[chn].RmsDrc.Thrd = dm.CompList[_chn].RmsDrc.Thrd;
                                        break;
                                    default:
                                        break;
                                }

                                // One frame is sent per linked channel, using this device row.
                                Tm_LimterSendFrame(dm, chn, dr);
                            }
                        }
                        else
                        {
                            // Without a link, only the edited channel is sent for this device row.
                            Tm_LimterSendFrame(dm, _chn, dr);
                        }
                    }
                }
                else
                {
                    // Without a net link, the same clamping and linking is applied only to the
                    // current device, taken from _dr.
                    bool hasReleaseChange = false;

                    //值关联成功
                    newValue.CompareAndLinkObj(oldValue, dm.CompList[_chn].RmsDrc);

                    #region 校正数值.如果校正成功,不会代表必须联动.会联动的数据类型也局限于非门限数据的变动
                    // These are the same range clamps as the per-device loop, applied to the
                    // current device's channel.
                    if (dm.CompList[_chn].RmsDrc.Attack < CompAttackMinValue) dm.CompList[_chn].RmsDrc.Attack = CompAttackMinValue;
                    if (dm.CompList[_chn].RmsDrc.Attack > CompAttackMaxValue) dm.CompList[_chn].RmsDrc.Attack = CompAttackMaxValue;

                    if (dm.CompList[_chn].RmsDrc.Release < CompReleaseMinValue) dm.CompList[_chn].RmsDrc.Release = CompReleaseMinValue;
                    if (dm.CompList[_chn].RmsDrc.Release > CompReleaseMaxValue) dm.CompList[_chn].RmsDrc.Release = CompReleaseMaxValue;

                    if (dm.CompList[_chn].RmsDrc.Hold < CompHoldMinValue) dm.CompList[_chn].RmsDrc.Hold = CompHoldMinValue;
                    if (dm.CompList[_chn].RmsDrc.Hold > CompHoldMaxValue) dm.CompList[_chn].RmsDrc.Hold = CompHoldMaxValue;

                    if (dm.CompList[_chn].RmsDrc.Knee < CompKneeMinValue) dm.CompList[_chn].RmsDrc.Knee = CompKneeMinValue;
                    if (dm.CompList[_chn].RmsDrc.Knee > CompKneeMaxValue) dm.CompList[_chn].RmsDrc.Knee = CompKneeMaxValue;

                    if (dm.CompList[_chn].RmsDrc.Ratio < CompRatioMinValue) dm.CompList[_chn].RmsDrc.Ratio = CompRatioMinValue;
                    if (dm.CompList[_chn].RmsDrc.Ratio > CompRatioMaxValue) dm.CompList[_chn].RmsDrc.Ratio = CompRatioMaxValue;

                    if (dm.CompList[_chn].RmsDrc.Thrd < CompThrdMinValue) dm.CompList[_chn].RmsDrc.Thrd = CompThrdMinValue;
                    if (dm.CompList[_chn].RmsDrc.Thrd > CompThrdMaxValue) dm.CompList[_chn].RmsDrc.Thrd = CompThrdMaxValue;

                    // Cross-field rules run after clamping, as in the net-link loop.
                    switch (tmpLimterChange)
                    {
                        case "Attack":
                            if (dm.CompList[_chn].RmsDrc.Release < dm.CompList[_chn].RmsDrc.Attack)
                            {
                                hasReleaseChange = true;
                                dm.CompList[_chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Attack;
                            } break;
                        case "Release":
                            if (dm.CompList[_chn].RmsDrc.Release < dm.CompList[_chn].RmsDrc.Attack)
                            {
                                hasReleaseChange = true;
                                dm.CompList[_chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Attack;
                            } break;
                        case "Thrd":
                            //如果COMP的阀值高于LIMIT(CLIP)的阀值,那么就调低COMP的阀值
                            bool hasThrdChange = BindThrd ? dm.CompList[_chn].RmsDrc.Thrd > dm.ClipList[_chn].PeakDrc.Thrd : false;
                            if (hasThrdChange)
                            {
                                hasReleaseChange = true;
                                dm.CompList[_chn].RmsDrc.Thrd = dm.ClipList[_chn].PeakDrc.Thrd;
                            }
                            break;
                        default:
                            break;
                    }
                    #endregion

                    //如果有关联,则其他数值跟着调整
                    if (IsLink(_chn, "COMPRESSOR", tmpLimterChange, out link))
                    {

                        // Each entry is converted with Replace from "OUT" to "Out", so "OUT2" is
                        // looked up as "Out2" in CompList.
                        string[] sp = link.Split(',');
                        for (int i = 0; i < sp.Count(); i++)
                        {
                            //voice切换
                            string chn = sp[i].Replace("OUT", "Out");

                            switch (tmpLimterChange)
                            {
                                case "Attack":
                                    dm.CompList[chn].RmsDrc.Attack = dm.CompList[_chn].RmsDrc.Attack;
                                    if (hasReleaseChange) dm.CompList[chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Release;
                                    break;
                                case "Release":
                                    dm.CompList[chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Release;
                                    if (hasReleaseChange) dm.CompList[chn].RmsDrc.Release = dm.CompList[_chn].RmsDrc.Release;
                                    break;
                                case "Hold":
                                    dm.CompList[chn].RmsDrc.Hold = dm.CompList[_chn].RmsDrc.Hold;
                                    break;
                                case "Knee":
                                    dm.CompList[chn].RmsDrc.Knee = dm.CompList[_chn].RmsDrc.Knee;
                                    break;
                                case "Ratio":
                                    dm.CompList[chn].RmsDrc.Ratio = dm.CompList[_chn].RmsDrc.Ratio;
                                    break;
                                case "Thrd":
                                    dm.CompList[chn].RmsDrc.Thrd = dm.CompList[_chn].RmsDrc.Thrd;
                                    if (hasReleaseChange) dm.CompList[chn].RmsDrc.Thrd = dm.CompList[_chn].RmsDrc.Thrd;
                                    break;
                                default:
                                    break;
                            }

                            // Frames for linked channels use the current device row _dr.
                            Tm_LimterSendFrame(dm, chn, _dr);
                        }
                    }
                    else
                    {
                        // Without a link, only the edited channel of the current device is sent.
                        Tm_LimterSendFrame(dm, _chn, _dr);
                    }
                }

            }
            #endregion

            #region Clip数据发送
            else
            {
                // The clip path mirrors the compressor path using ClipList, PeakDrc and the
                // "LIMIT" module name. There are no Attack rules on this path.
                string link = _chn;
                string tmpLimterChange = _limterChange;
                // The peak snapshots come from the Tag set by the clip branch of dc_ValueChanged.
                PeakDrc oldValue = (tm_Limter.Tag as Hashtable)["OLD"] as PeakDrc;
                PeakDrc newValue = (tm_Limter.Tag as Hashtable)["NEW"] as PeakDrc;


                // A net link for the clip field applies it to every device row.
                if (IsNetLink(_chn, "LIMIT", tmpLimterChange))
                {
                    //变量列表,控制所有的DataRow的值
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        // Each device row gets the edit, clamping, linking and frames of its own.
                        DataRow dr = DeviceRows[i];
                        // dm is switched to this row's device for every access below.
                        dm = dr["mess"] as DevOperate.DevMess;

                        //值关联成功
                        newValue.CompareAndLinkObj(oldValue, dm.ClipList[_chn].PeakDrc);


                        #region 校正数值.如果校正成功,不会代表必须联动.会联动的数据类型也局限于非门限数据的变动
                        // Release, Hold, Knee, Ratio and Thrd are clamped to their
                        // Clip*MinValue..Clip*MaxValue ranges.
                        if (dm.ClipList[_chn].PeakDrc.Release < ClipReleaseMinValue) dm.ClipList[_chn].PeakDrc.Release = ClipReleaseMinValue;
                        if (dm.ClipList[_chn].PeakDrc.Release > ClipReleaseMaxValue) dm.ClipList[_chn].PeakDrc.Release = ClipReleaseMaxValue;

                        if (dm.ClipList[_chn].PeakDrc.Hold < ClipHoldMinValue) dm.ClipList[_chn].PeakDrc.Hold = ClipHoldMinValue;
                        if (dm.ClipList[_chn].PeakDrc.Hold > ClipHoldMaxValue) dm.ClipList[_chn].PeakDrc.Hold = ClipHoldMaxValue;

                        if (dm.ClipList[_chn].PeakDrc.Knee < ClipKneeMinValue) dm.ClipList[_chn].PeakDrc.Knee = ClipKneeMinValue;
                        if (dm.ClipList[_chn].PeakDrc.Knee > ClipKneeMaxValue) dm.ClipList[_chn].PeakDrc.Knee = ClipKneeMaxValue;

                        if (dm.ClipList[_chn].PeakDrc.Ratio < ClipRatioMinValue) dm.ClipList[_chn].PeakDrc.Ratio = ClipRatioMinValue;
                        if (dm.ClipList[_chn].PeakDrc.Ratio > ClipRatioMaxValue) dm.ClipList[_chn].PeakDrc.Ratio = ClipRatioMaxValue;

                        if (dm.ClipList[_chn].PeakDrc.Thrd < ClipThrdMinValue) dm.ClipList[_chn].PeakDrc.Thrd = ClipThrdMinValue;
                        if (dm.ClipList[_chn].PeakDrc.Thrd > ClipThrdMaxValue) dm.ClipList[_chn].PeakDrc.Thrd = ClipThrdMaxValue;

                        #region 如果都是绑定在一起的,那么校正COMP的值\
                        if (dm.CompList.ContainsKey(_chn))
                        {
                            // In this net-link loop, a compressor threshold above the clip
                            // threshold is lowered to it whenever the channel has a compressor.
                            // This check does not consult BindThrd.
                            if (dm.CompList[_chn].RmsDrc.Thrd > dm.ClipList[_chn].PeakDrc.Thrd) dm.CompList[_chn].RmsDrc.Thrd = dm.ClipList[_chn].PeakDrc.Thrd;
                        }
                        #endregion
                        #endregion

                        //如果有关联,则其他数值跟着调整
                        if (IsLink(_chn, "LIMIT", tmpLimterChange, out link))
                        {
                            // Linked clip channels are handled like the compressor path, after
                            // "OUT" is converted to "Out" in each entry.
                            string[] sp = link.Split(',');
                            for (int j = 0; j < sp.Count(); j++)
                            {
                                //voice切换
                                string chn = sp[j].Replace("OUT", "Out");

                                switch (tmpLimterChange)
                                {
                                    case "Release":
                                        dm.ClipList[chn].PeakDrc.Release = dm.ClipList[_chn].PeakDrc.Release;
                                        break;
                                    case "Hold":
                                        dm.ClipList[chn].PeakDrc.Hold = dm.ClipList[_chn].PeakDrc.Hold;
                                        break;
                                    case "Knee":
                                        dm.ClipList[chn].PeakDrc.Knee = dm.ClipList[_chn].PeakDrc.Knee;
                                        break;
                                    case "Ratio":
                                        dm.ClipList[chn].PeakDrc.Ratio = dm.ClipList[_chn].PeakDrc.Ratio;
                                        break;
                                    case "Thrd":
                                        dm.ClipList[chn].PeakDrc.Thrd = dm.ClipList[_chn].PeakDrc.Thrd;
                                        if (dm.CompList.ContainsKey(chn))
                                        {
                                            // For a linked channel with a compressor and BindThrd
                                            // set, a clip threshold below the compressor's pulls
                                            // the compressor threshold down to it.
                                            bool hasThrd = BindThrd ? dm.ClipList[chn].PeakDrc.Thrd < dm.CompList[chn].RmsDrc.Thrd : false;
                                            if (hasThrd) dm.CompList[chn].RmsDrc.Thrd = dm.ClipList[chn].PeakDrc.Thrd;
                                        }

                                        break;
                                    default:
                                        break;
                                }
                                // One frame per linked channel, using this device row.
                                Tm_LimterSendFrame(dm, chn, dr);
                            }
                        }
                        else
                        {
                            // Without a link, only the edited channel is sent for this device row.
                            Tm_LimterSendFrame(dm, _chn, dr);
                        }
                    }
                }
                else
                {

                    //值关联成功
                    newValue.CompareAndLinkObj(oldValue, dm.ClipList[_chn].PeakDrc);


                    #region 校正数值.如果校正成功,不会代表必须联动.会联动的数据类型也局限于非门限数据的变动
                    // In the single-device path the clip fields are clamped to the same ranges.
                    // This path has no separate compressor-threshold correction for _chn.
                    if (dm.ClipList[_chn].PeakDrc.Release < ClipReleaseMinValue) dm.ClipList[_chn].PeakDrc.Release = ClipReleaseMinValue;
                    if (dm.ClipList[_chn].PeakDrc.Release > ClipReleaseMaxValue) dm.ClipList[_chn].PeakDrc.Release = ClipReleaseMaxValue;

                    if (dm.ClipList[_chn].PeakDrc.Hold < ClipHoldMinValue) dm.ClipList[_chn].PeakDrc.Hold = ClipHoldMinValue;
                    if (dm.ClipList[_chn].PeakDrc.Hold > ClipHoldMaxValue) dm.ClipList[_chn].PeakDrc.Hold = ClipHoldMaxValue;

                    if (dm.ClipList[_chn].PeakDrc.Knee < ClipKneeMinValue) dm.ClipList[_chn].PeakDrc.Knee = ClipKneeMinValue;
                    if (dm.ClipList[_chn].PeakDrc.Knee > ClipKneeMaxValue) dm.ClipList[_chn].PeakDrc.Knee = ClipKneeMaxValue;

                    if (dm.ClipList[_chn].PeakDrc.Ratio < ClipRatioMinValue) dm.ClipList[_chn].PeakDrc.Ratio = ClipRatioMinValue;
                    if (dm.ClipList[_chn].PeakDrc.Ratio > ClipRatioMaxValue) dm.ClipList[_chn].PeakDrc.Ratio = ClipRatioMaxValue;

                    if (dm.ClipList[_chn].PeakDrc.Thrd < ClipThrdMinValue) dm.ClipList[_chn].PeakDrc.Thrd = ClipThrdMinValue;
                    // Threshold is the last field clamped, before any linked copies are made.
                    if (dm.ClipList[_chn].PeakDrc.Thrd > ClipThrdMaxValue) dm.ClipList[_chn].PeakDrc.Thrd = ClipThrdMaxValue;
                    #endregion

                    //如果有关联,则其他数值跟着调整
                    if (IsLink(_chn, "LIMIT", tmpLimterChange, out link))
                    {
                        // Each linked entry is converted from "OUT" to "Out" before it is used as
                        // a ClipList key.
                        string[] sp = link.Split(',');
                        for (int i = 0; i < sp.Count(); i++)
                        {
                            //voice切换
                            string chn = sp[i].Replace("OUT", "Out");

                            switch (tmpLimterChange)
                            {
                                case "Release":
                                    dm.ClipList[chn].PeakDrc.Release = dm.ClipList[_chn].PeakDrc.Release;
                                    break;
                                case "Hold":
                                    dm.ClipList[chn].PeakDrc.Hold = dm.ClipList[_chn].PeakDrc.Hold;
                                    break;
                                case "Knee":
                                    dm.ClipList[chn].PeakDrc.Knee = dm.ClipList[_chn].PeakDrc.Knee;
                                    break;
                                case "Ratio":
                                    dm.ClipList[chn].PeakDrc.Ratio = dm.ClipList[_chn].PeakDrc.Ratio;
                                    break;
                                case "Thrd":
                                    dm.ClipList[chn].PeakDrc.Thrd = dm.ClipList[_chn].PeakDrc.Thrd;
                                    if (dm.CompList.ContainsKey(chn))
                                    {
                                        // For a linked channel with a compressor, the compressor
                                        // threshold is lowered only under BindThrd and only when
                                        // the linked clip threshold is below it.
                                        bool hasThrd = BindThrd ? dm.ClipList[chn].PeakDrc.Thrd < dm.CompList[chn].RmsDrc.Thrd : false;
                                        if (hasThrd) dm.CompList[chn].RmsDrc.Thrd = dm.ClipList[chn].PeakDrc.Thrd;
                                    }

                                    break;
                                default:
                                    break;
                            }

                            // Frames for linked channels use the current device row _dr.
                            Tm_LimterSendFrame(dm, chn, _dr);
                        }
                    }
                    else
                    {
                        // Without a link, only the edited channel of the current device is sent.
                        Tm_LimterSendFrame(dm, _chn, _dr);
                    }
                }
            }
            #endregion

            // Reading is turned back on only after every frame for this edit has been sent.
            ReadVu = true;
        }

        #endregion

        #endregion

    }
}
