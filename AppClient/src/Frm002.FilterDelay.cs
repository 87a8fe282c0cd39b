/*
 * Handles the channel page's edits to HPF and LPF settings, delay time and bypass, language text,
 * menu colors and input link groups. Values are written into the DevMess kept in a DataRow's
 * "mess" column, and its entries are passed to FrameBuild.BuildFrame. HPF/LPF edits from Eq events
 * and the text bars become one of three things in tmHlp.Tag: a signed Fc step, a bypass value or a
 * type id. The side goes in tmHlp.HlpfType and the field in _hlpvalueChange, and tmHlp_Elapsed
 * applies them later; mouse-up and up/down clicks instead call HLPF_SendFrame, which only rebuilds
 * frames. Every send path asks IsNetLink whether to work on every row of DeviceRows or only _dr,
 * and asks IsLink for a comma-separated list of linked channels whose "IN" names are rewritten to
 * the "In" dictionary keys.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;
using AppControl;
using AppHelper;
using System.Data;

namespace AppClient
{
    ///<summary>
    /// 通道页面
    ///</summary>
    public partial class Frm002 : FormBase, IForm, ILangForm
    {
        #region Hlp
        //tmhlp 计时器时间到后 判断是否链接  然后发送数据帧
        void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // ReadVu stays false while DevMess values change and frames are built; the last line
            // of this handler sets it back to true.
            ReadVu = false;
            // Switching the timer off makes each start fire this handler once; Eq_HlpMoved and
            // tbr_HLpf_ValueChanged set Enabled again for the next change.
            tmHlp.Enabled = false;
            // This is _dr's DevMess, used as is when there is no network link; the network branch
            // replaces dm with each row's own DevMess.
            DevMess dm = _dr["mess"] as DevMess;
            // Both the HPF and LPF dictionaries must hold _chn, even though only one side is
            // changed; otherwise nothing is changed or sent.
            if (!dm.HpfList.ContainsKey(_chn) || !dm.LpfList.ContainsKey(_chn)) return;
            // HlpfType "H" selects the HPF side; any other value falls to the LPF branch below,
            // which mirrors this one with LpfList and the LPF limits.
            if (tmHlp.HlpfType == "H")
            {
                // flag is the field named by the last edit: "Fc", "Bypass" or "Type". Any other
                // value matches no case, so nothing changes but the frames are still built.
                // linkchan's start value is only a placeholder for IsLink's out value.
                var flag = _hlpvalueChange;
                var linkchan =_chn;
                // With a network link the same step is applied to the DevMess of every row in
                // DeviceRows and each row gets its own frames; otherwise only _dr is touched.
                if (IsNetLink(_chn,"HPF",flag))
                {
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow drow = DeviceRows[i];
                        // Each row's DevMess is changed in place, so the step is added to that
                        // row's own stored Fc rather than to _dr's.
                        dm = drow["mess"] as DevMess;
                        #region MyRegion
                        switch (flag)
                        {
                            case "Fc":
                                // For Fc the Tag holds a step: a leading '-' means lower Fc by the
                                // digits after it, anything else means raise it by the whole text.
                                if (tmHlp.Tag.ToString().Contains('-'))
                                {
                                    // The decrease stops at HPF.MinValue. With Fc 100, MinValue 20
                                    // and Tag "-30", 100 > 30 + 20 holds so Fc becomes 70; with
                                    // Tag "-90", 100 > 110 fails and Fc is set to 20.
                                    if (dm.HpfList[_chn].Hlpf.Fc > Convert.ToUInt32(tmHlp.Tag.ToString().Substring(1)) + Convert.ToUInt32(HPF.MinValue.ToString()))
                                        dm.HpfList[_chn].Hlpf.Fc -= Convert.ToUInt32(tmHlp.Tag.ToString().Substring(1));
                                    else
                                        dm.HpfList[_chn].Hlpf.Fc = Convert.ToUInt32(HPF.MinValue.ToString());
                                }
                                else
                                {
                                    // The increase stops at HPF.MaxValue. With Fc 100, MaxValue
                                    // 200 and Tag "50", 150 < 200 so Fc becomes 150; with Tag
                                    // "150" the sum 250 is not below 200 and Fc is set to 200.
                                    if (dm.HpfList[_chn].Hlpf.Fc + Convert.ToUInt32(tmHlp.Tag.ToString()) < Convert.ToUInt32(HPF.MaxValue.ToString()))
                                        dm.HpfList[_chn].Hlpf.Fc += Convert.ToUInt32(tmHlp.Tag.ToString());
                                    else
                                        dm.HpfList[_chn].Hlpf.Fc = Convert.ToUInt32(HPF.MaxValue.ToString());
                                }

                                break;
                            case "Bypass":
                                // The Tag text is parsed as a byte, so it must be a number from 0
                                // to 255 or Convert.ToByte throws.
                                dm.HpfList[_chn].Hlpf.Bypass = Convert.ToByte(tmHlp.Tag.ToString());

                                break;
                            case "Type":
                                // Type is likewise the Tag parsed as a byte; tbr_HLpf_ValueChanged
                                // puts the bar's SlopeId there.
                                dm.HpfList[_chn].Hlpf.Type = Convert.ToByte(tmHlp.Tag.ToString());
                                break;
                        }
                        #endregion

                        // IsLink fills linkchan with comma-separated channel names when _chn is
                        // linked for this field; each gets _chn's new value and its own frame.
                        // Without a link only _chn's frame is built.
                        if (IsLink(_chn, "HPF", flag, out linkchan))
                        {
                            string[] chns = linkchan.Split(',');
                            for (int j = 0; j < chns.Count(); j++)
                            {
                                // Link names use "IN" while the dictionary keys use "In", so "IN3"
                                // becomes "In3" before the lookup.
                                string chnname = chns[j].Replace("IN", "In");
                                #region MyRegion
                                switch (flag)
                                {
                                    case "Fc":
                                        // The value is copied after _chn has been stepped and
                                        // clamped, so every linked channel ends with _chn's
                                        // result, not its own old value plus the step.
                                        dm.HpfList[chnname].Hlpf.Fc = dm.HpfList[_chn].Hlpf.Fc;
                                        break;
                                    case "Bypass":
                                        dm.HpfList[chnname].Hlpf.Bypass = dm.HpfList[_chn].Hlpf.Bypass;
                                        break;
                                    case "Type":
                                        dm.HpfList[chnname].Hlpf.Type = dm.HpfList[_chn].Hlpf.Type;
                                        break;
                                }
                                #endregion
                                // The last argument is false in every frame built by this handler;
                                // HLPF_SendFrame passes true.
                                FrameBuild.BuildFrame(drow, dm.HpfList[chnname], CFunIndex.E_FUN_OTHERS, false);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(drow, dm.HpfList[_chn], CFunIndex.E_FUN_OTHERS, false);
                        }
                        
                    }


                }
                else
                {
                    #region MyRegion
                    // Without a network link the step is applied to _dr's DevMess only, and Fc is
                    // not compared with HPF.MinValue or HPF.MaxValue in this branch.
                    switch (flag)
                    {
                        case "Fc":
                            if (tmHlp.Tag.ToString().Contains('-'))
                            {
                                dm.HpfList[_chn].Hlpf.Fc -= Convert.ToUInt32(tmHlp.Tag.ToString().Substring(1));

                            }
                            else
                            {
                                dm.HpfList[_chn].Hlpf.Fc += Convert.ToUInt32(tmHlp.Tag.ToString());

                            }

                            break;
                        case "Bypass":
                            dm.HpfList[_chn].Hlpf.Bypass = Convert.ToByte(tmHlp.Tag.ToString());
                            break;
                        case "Type":
                            dm.HpfList[_chn].Hlpf.Type = Convert.ToByte(tmHlp.Tag.ToString());
                            break;
                    }
                    #endregion
                    if (IsLink(_chn, "HPF", flag, out linkchan))
                    {
                        string[] chns = linkchan.Split(',');
                        for (int i = 0; i < chns.Count(); i++)
                        {
                            string chnname = chns[i].Replace("IN", "In");
                            #region MyRegion
                            switch (flag)
                            {
                                case "Fc":
                                    dm.HpfList[chnname].Hlpf.Fc = dm.HpfList[_chn].Hlpf.Fc;
                                    break;
                                case "Bypass":
                                    dm.HpfList[chnname].Hlpf.Bypass = dm.HpfList[_chn].Hlpf.Bypass;
                                    break;
                                case "Type":
                                    dm.HpfList[chnname].Hlpf.Type = dm.HpfList[_chn].Hlpf.Type;
                                    break;
                            }
                            #endregion
                            // Frames here are built for _dr, the page's own row, rather than for a
                            // row taken from DeviceRows.
                            FrameBuild.BuildFrame(_dr, dm.HpfList[chnname], CFunIndex.E_FUN_OTHERS, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.HpfList[_chn], CFunIndex.E_FUN_OTHERS, false);
                    }
                }
            }
            else
            {
                var flag = _hlpvalueChange;
                var linkchan = _chn;
                // LPF side: the same flow as the HPF branch, with the network and channel links
                // looked up under "LPF".
                if (IsNetLink(_chn, "LPF", flag))
                {
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow drow = DeviceRows[i];
                        dm = drow["mess"] as DevMess;
                        #region MyRegion
                        switch (flag)
                        {
                            case "Fc":
                                if (tmHlp.Tag.ToString().Contains('-'))
                                {
                                    // Clamped at LPF.MinValue: with Fc 500, MinValue 20 and Tag
                                    // "-490", 500 > 510 fails and Fc is set to 20.
                                    if (dm.LpfList[_chn].Hlpf.Fc > Convert.ToUInt32(tmHlp.Tag.ToString().Substring(1)) + Convert.ToUInt32(LPF.MinValue.ToString()))
                                        dm.LpfList[_chn].Hlpf.Fc -= Convert.ToUInt32(tmHlp.Tag.ToString().Substring(1));
                                    else
                                        dm.LpfList[_chn].Hlpf.Fc = Convert.ToUInt32(LPF.MinValue.ToString());
                                }
                                else
                                {
                                    // Clamped at LPF.MaxValue the same way as the HPF increase.
                                    if (dm.LpfList[_chn].Hlpf.Fc + Convert.ToUInt32(tmHlp.Tag.ToString()) < Convert.ToUInt32(LPF.MaxValue.ToString()))
                                        dm.LpfList[_chn].Hlpf.Fc += Convert.ToUInt32(tmHlp.Tag.ToString());
                                    else
                                        dm.LpfList[_chn].Hlpf.Fc = Convert.ToUInt32(LPF.MaxValue.ToString());
                                }

                                break;
                            case "Bypass":
                                dm.LpfList[_chn].Hlpf.Bypass = Convert.ToByte(tmHlp.Tag.ToString());

                                break;
                            case "Type":
                                dm.LpfList[_chn].Hlpf.Type = Convert.ToByte(tmHlp.Tag.ToString());
                                break;
                        }
                        #endregion

                        if (IsLink(_chn, "LPF", flag, out linkchan))
                        {
                            string[] chns = linkchan.Split(',');
                            for (int j = 0; j < chns.Count(); j++)
                            {
                                string chnname = chns[j].Replace("IN", "In");
                                #region MyRegion
                                switch (flag)
                                {
                                    case "Fc":
                                        dm.LpfList[chnname].Hlpf.Fc = dm.LpfList[_chn].Hlpf.Fc;
                                        break;
                                    case "Bypass":
                                        dm.LpfList[chnname].Hlpf.Bypass = dm.LpfList[_chn].Hlpf.Bypass;
                                        break;
                                    case "Type":
                                        dm.LpfList[chnname].Hlpf.Type = dm.LpfList[_chn].Hlpf.Type;
                                        break;
                                }
                                #endregion
                                FrameBuild.BuildFrame(drow, dm.LpfList[chnname], CFunIndex.E_FUN_OTHERS, false);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(drow, dm.LpfList[_chn], CFunIndex.E_FUN_OTHERS, false);
                        }
                        
                    }
                }
                else
                {
                    #region MyRegion
                    switch (flag)
                    {
                        case "Fc":
                            if (tmHlp.Tag.ToString().Contains('-'))
                            {
                                // As on the HPF side, this branch adds or subtracts the step with
                                // no comparison against the LPF limits.
                                dm.LpfList[_chn].Hlpf.Fc -= Convert.ToUInt32(tmHlp.Tag.ToString().Substring(1));

                            }
                            else
                            {
                                dm.LpfList[_chn].Hlpf.Fc += Convert.ToUInt32(tmHlp.Tag.ToString());

                            }

                            break;
                        case "Bypass":
                            dm.LpfList[_chn].Hlpf.Bypass = Convert.ToByte(tmHlp.Tag.ToString());
                            break;
                        case "Type":
                            dm.LpfList[_chn].Hlpf.Type = Convert.ToByte(tmHlp.Tag.ToString());
                            break;
                    }
                    #endregion
                    if (IsLink(_chn, "LPF", flag, out linkchan))
                    {
                        string[] chns = linkchan.Split(',');
                        for (int i = 0; i < chns.Count(); i++)
                        {
                            string chnname = chns[i].Replace("IN", "In");
                            #region MyRegion
                            switch (flag)
                            {
                                case "Fc":
                                    dm.LpfList[chnname].Hlpf.Fc = dm.LpfList[_chn].Hlpf.Fc;
                                    break;
                                case "Bypass":
                                    dm.LpfList[chnname].Hlpf.Bypass = dm.LpfList[_chn].Hlpf.Bypass;
                                    break;
                                case "Type":
                                    dm.LpfList[chnname].Hlpf.Type = dm.LpfList[_chn].Hlpf.Type;
                                    break;
                            }
                            #endregion
                            FrameBuild.BuildFrame(_dr, dm.LpfList[chnname], CFunIndex.E_FUN_OTHERS, false);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.LpfList[_chn], CFunIndex.E_FUN_OTHERS, false);
                    }
                }

            }
            // ReadVu is restored only after all rows and linked channels have had their frames
            // built.
            ReadVu = true;
        }
        //改变HPF以及LPF的值 在refreshhlp
        private void Eq_HlpMoved(object sender, EventArgs e)
        {
            // ReadVu is set false here and not restored in this handler; it stays false until
            // tmHlp_Elapsed finishes.
            ReadVu = false;
            DevMess dv = _dr["mess"] as DevMess;
            // A drag only produces an Fc step, so the timer's flag is fixed to "Fc" whatever else
            // the bar values show.
            _hlpvalueChange = "Fc";
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                // Eq.HLpList[0][0] is read for the H side and [0][1] for the L side; its enable,
                // Fc and slope are copied into the HPF or LPF bar.
                HPF.BypassValue = Eq.HLpList[0][0].Enable;
                HPF.FcValue = (float)Eq.HLpList[0][0].Fc;
                HPF.SlopeValue = Eq.HLpList[0][0].Slope;
                // The Tag is the difference between the dragged Fc and the stored one, with '-'
                // when lower: stored 1000 and dragged 800 give "-200", dragged 1200 gives "200".
                // The stored DevMess is not changed here; tmHlp_Elapsed adds the step later.
                if (Eq.HLpList[0][0].Fc < dv.HpfList[_chn].Hlpf.Fc) tmHlp.Tag = "-" + (dv.HpfList[_chn].Hlpf.Fc - Eq.HLpList[0][0].Fc).ToString();
                else tmHlp.Tag = (Eq.HLpList[0][0].Fc - dv.HpfList[_chn].Hlpf.Fc).ToString();
                
            }
            else
            {
                LPF.BypassValue = Eq.HLpList[0][1].Enable;
                LPF.FcValue = (float)Eq.HLpList[0][1].Fc;
                LPF.SlopeValue = Eq.HLpList[0][1].Slope;
                if (Eq.HLpList[0][1].Fc < dv.LpfList[_chn].Hlpf.Fc) tmHlp.Tag = "-" + (dv.LpfList[_chn].Hlpf.Fc - Eq.HLpList[0][1].Fc).ToString();
                else tmHlp.Tag = (Eq.HLpList[0][1].Fc - dv.LpfList[_chn].Hlpf.Fc).ToString();
            }
            // Each move before the timer fires overwrites Tag with a difference from the same
            // unchanged stored Fc, so only the latest position is applied. HlpfType tells the
            // timer which side to step.
            tmHlp.HlpfType = Eq.SelectedHlpItem.HorL;
            tmHlp.Enabled = true;
        }

        //发送数据帧
        private void Eq_HlpMouseUp(object sender, EventArgs e)
        {
            ReadVu = false;
            // Sets the HPF or LPF bar from the same Eq entry a drag uses, then rebuilds frames
            // from the values DevMess already holds; no step is computed and the timer is not
            // started.
            DevMess dv = _dr["mess"] as DevMess;
            
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                HPF.BypassValue = Eq.HLpList[0][0].Enable;
                HPF.FcValue = (float)Eq.HLpList[0][0].Fc;
                HPF.SlopeValue = Eq.HLpList[0][0].Slope;
                HLPF_SendFrame("H", dv);
               
            }
            else
            {
                LPF.BypassValue = Eq.HLpList[0][1].Enable;
                LPF.FcValue = (float)Eq.HLpList[0][1].Fc;
                LPF.SlopeValue = Eq.HLpList[0][1].Slope;
              
                HLPF_SendFrame("L", dv);
            }
            ReadVu = true;

        }



        /// <summary>
        /// Builds frames, with true as the last argument, for the stored HPF ("H") or LPF (any
        /// other name) entry of _chn and its linked channels, without assigning any filter values
        /// itself. Links are looked up under the "Fc" field even when the last change was bypass or
        /// type.
        /// </summary>
        private void HLPF_SendFrame(string channelName,DevMess dm)
        {
            // linkchan's start value is replaced by IsLink's out parameter before it is read.
            string linkchan = _chn;
            if (channelName == "H")
            {
                if (IsNetLink(_chn, "HPF", "Fc"))
                {
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow drow = DeviceRows[i];
                        // The dm passed in is used only in the non-network branch; here each row's
                        // own DevMess is sent.
                        dm = drow["mess"] as DevMess;

                        if (IsLink(_chn, "HPF", "Fc", out linkchan))
                        {
                            string[] chns = linkchan.Split(',');
                            for (int j = 0; j < chns.Count(); j++)
                            {
                                string chnname = chns[j].Replace("IN", "In");
                                FrameBuild.BuildFrame(drow, dm.HpfList[chnname], CFunIndex.E_FUN_OTHERS, true);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(drow, dm.HpfList[_chn], CFunIndex.E_FUN_OTHERS, true);
                        }
                    }
                }
                else
                {

                    if (IsLink(_chn, "HPF", "Fc", out linkchan))
                    {
                        string[] chns = linkchan.Split(',');
                        for (int i = 0; i < chns.Count(); i++)
                        {
                            string chnname = chns[i].Replace("IN", "In");
                            FrameBuild.BuildFrame(_dr, dm.HpfList[chnname], CFunIndex.E_FUN_OTHERS, true);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.HpfList[_chn], CFunIndex.E_FUN_OTHERS, true);
                    }
                }

            }
            else
            {
                if (IsNetLink(_chn, "LPF", "Fc"))
                {
                    for (int i = 0; i < DeviceRows.Count(); i++)
                    {
                        DataRow drow = DeviceRows[i];
                        dm = drow["mess"] as DevMess;

                        if (IsLink(_chn, "LPF", "Fc", out linkchan))
                        {
                            string[] chns = linkchan.Split(',');
                            for (int j = 0; j < chns.Count(); j++)
                            {
                                string chnname = chns[j].Replace("IN", "In");
                                FrameBuild.BuildFrame(drow, dm.LpfList[chnname], CFunIndex.E_FUN_OTHERS, true);
                            }
                        }
                        else
                        {
                            FrameBuild.BuildFrame(drow, dm.LpfList[_chn], CFunIndex.E_FUN_OTHERS, true);
                        }
                    }
                }
                else
                {
                    if (IsLink(_chn, "LPF", "Fc", out linkchan))
                    {
                        string[] chns = linkchan.Split(',');
                        for (int i = 0; i < chns.Count(); i++)
                        {
                            string chnname = chns[i].Replace("IN", "In");
                            FrameBuild.BuildFrame(_dr, dm.LpfList[chnname], CFunIndex.E_FUN_OTHERS, true);
                        }
                    }
                    else
                    {
                        FrameBuild.BuildFrame(_dr, dm.LpfList[_chn], CFunIndex.E_FUN_OTHERS, true);
                    }
                }
            }
        }



        //当滚动以及修改文本框的值后调用
        private void tbr_HLpf_UpDowClick(object sender, EventArgs e)
        {
            // sender is read as a MyHighLowTextBar; its ChannelName "H" selects the HPF side and
            // any other name the LPF side.
            ReadVu = false;
            DevMess dv = _dr["mess"] as DevMess;
            MyHighLowTextBar tb = sender as MyHighLowTextBar;
            if (tb.ChannelName == "H")
            {
                // Eq receives the bar's Fc converted to UInt32, its slope and its bypass, then
                // HLPF_SendFrame sends the stored DevMess values; no step is set and tmHlp is not
                // started here.
                Eq.SetHlp(0, "H", Convert.ToUInt32(tb.FcValue), tb.SlopeValue, tb.BypassValue);
                HLPF_SendFrame("H", dv);

            }
            else
            {
                Eq.SetHlp(0, "L", Convert.ToUInt32(tb.FcValue), tb.SlopeValue, tb.BypassValue);
                HLPF_SendFrame("L", dv);
            }
            ReadVu = true;
        }
        //当值修改后发送
        private void tbr_HLpf_ValueChanged(object sender, EventArgs e)
        {
            ReadVu = false;
            DevMess dv = _dr["mess"] as DevMess;
            MyHighLowTextBar tb = sender as MyHighLowTextBar;
            // ChangeValue names the edited field; its text becomes _hlpvalueChange, which
            // tmHlp_Elapsed switches on, and ChannelName picks the side the timer steps.
            _hlpvalueChange = tb.ChangeValue.ToString();
            tmHlp.HlpfType = tb.ChannelName;
            switch (_hlpvalueChange)
            {
                case "Fc":
                    if (tmHlp.HlpfType == "H")
                    {
                        // Same signed step as in Eq_HlpMoved, here from the bar's Fc converted to
                        // UInt32. For a rise Tag holds the number itself rather than a string;
                        // tmHlp_Elapsed reads it back through ToString, so both forms parse alike.
                        if (Convert.ToUInt32(tb.FcValue) < dv.HpfList[_chn].Hlpf.Fc)
                            tmHlp.Tag = "-" + (dv.HpfList[_chn].Hlpf.Fc - Convert.ToUInt32(tb.FcValue));
                        else
                            tmHlp.Tag = Convert.ToUInt32(tb.FcValue) - dv.HpfList[_chn].Hlpf.Fc;
                    }
                    else
                    {
                        if (Convert.ToUInt32(tb.FcValue) < dv.LpfList[_chn].Hlpf.Fc)
                            tmHlp.Tag = "-" + (dv.LpfList[_chn].Hlpf.Fc - Convert.ToUInt32(tb.FcValue));
                        else
                            tmHlp.Tag = Convert.ToUInt32(tb.FcValue) - dv.LpfList[_chn].Hlpf.Fc;
                    }

                    break;
                case "Bypass":
                    // Bypass and Type are sent as absolute values rather than steps; the timer
                    // parses their text as a byte.
                    tmHlp.Tag = tb.BypassValue;
                    break;
                case "Type":
                    // Type takes the bar's SlopeId, not SlopeValue; SlopeValue only goes to Eq.
                    tmHlp.Tag = tb.SlopeId;
                    break;
            }

            // Eq is updated now, while DevMess and the device wait for the timer.
            if (tb.ChannelName == "H")
            {
                Eq.SetHlp(0, "H", Convert.ToUInt32(tb.FcValue), tb.SlopeValue, tb.BypassValue);
            }
            else
            {
                Eq.SetHlp(0, "L", Convert.ToUInt32(tb.FcValue), tb.SlopeValue, tb.BypassValue);
            }
            // Starts the one-shot timer; ReadVu stays false until tmHlp_Elapsed ends.
            tmHlp.Enabled = true;
        }
        #endregion 

         #region delay
        //选中delay跳出对话窗口,选择联调通道
        private void delay_ByPassButtonClick(object sender, EventArgs e)
        {
            // Each delay frame in this handler is sent between a gain frame with Mute forced to 1
            // and a gain frame carrying the saved mute value.
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            DelayControl dc = sender as DelayControl;
            // oldDelay is the stored delay before the click and DelayClipBoard a second clone that
            // takes the new bypass; both are passed to CompareAndLinkObj with each target delay.
            Delay oldDelay = (Delay)dm.DelayList[_chn].Delay.Clone();
            Delay DelayClipBoard = (Delay)dm.DelayList[_chn].Delay.Clone();//用于剪贴板的delay只是最后发送时要用到 不是只操作前端面板
            DelayClipBoard.Bypass = Convert.ToByte(dc.IsByPass);
            string linkchan = _chn;
            #region 是网络链接
            // The network link is looked up under "DELAY"/"Bypass"; the time handler uses "Time".
            if (IsNetLink(_chn, "DELAY", "Bypass"))
            {
                //先修改数据
                for (int i = 0; i < (DeviceRows.Count()); i++)
                {
                    DataRow dr = DeviceRows[i];
                    dm = dr["mess"] as DevMess;
                    // Called for each row before any frame for that row, with the pre-click
                    // snapshot and this row's delay for _chn; the frames below send whatever that
                    // call leaves there.
                    DelayClipBoard.CompareAndLinkObj(oldDelay, dm.DelayList[_chn].Delay);

                    #region 有通道链接
                    if (IsLink(_chn, "DELAY", "Bypass", out linkchan))
                    {
                        string[] chns = linkchan.Split(',');
                        for (int j = 0; j < chns.Count(); j++)
                        {
                            string chnname = chns[j].Replace("IN", "In");

                            //保存mute值, 发送静音
                            byte muteval = dm.GainList[chnname].Gain.Mute;
                            // Mute is forced to 1 and a gain frame sent first; after the delay
                            // frame the saved value is restored and sent again, so each linked
                            // channel costs three frames in this order.
                            dm.GainList[chnname].Gain.Mute = 1;

                            FrameBuild.BuildFrame(dr, dm.GainList[chnname], CFunIndex.E_FUN_OTHERS, false); //发送静音
                            //发送delay
                            dm.DelayList[chnname].Delay.Bypass = dm.DelayList[_chn].Delay.Bypass;

                            FrameBuild.BuildFrame(dr, dm.DelayList[chnname], CFunIndex.E_FUN_OTHERS, false);
                            //还原gain的mute 并发送
                            dm.GainList[chnname].Gain.Mute = muteval;
                            FrameBuild.BuildFrame(dr, dm.GainList[chnname], CFunIndex.E_FUN_OTHERS, false);
                        }
                    }
                    else  //无通道链接
                    {
                        // Without a channel link the same mute, delay, restore sequence runs on
                        // _chn alone.
                        byte muteval = dm.GainList[_chn].Gain.Mute;
                        dm.GainList[_chn].Gain.Mute = 1;
                        FrameBuild.BuildFrame(dr, dm.GainList[_chn], CFunIndex.E_FUN_OTHERS, false);
                        FrameBuild.BuildFrame(dr, dm.DelayList[_chn], CFunIndex.E_FUN_OTHERS, false);

                        dm.GainList[_chn].Gain.Mute = muteval;
                        FrameBuild.BuildFrame(dr, dm.GainList[_chn], CFunIndex.E_FUN_OTHERS, false);
                    }
                    #endregion
                }

            }
            #endregion
            else
            {
                // No network link: only _dr's DevMess, already in dm, is compared and sent.
                DelayClipBoard.CompareAndLinkObj(oldDelay, dm.DelayList[_chn].Delay);
                #region 有通道链接
                if (IsLink(_chn, "DELAY", "Bypass", out linkchan))
                {
                    string[] chns = linkchan.Split(',');
                    for (int i = 0; i < chns.Count(); i++)
                    {
                        string chnname = chns[i].Replace("IN", "In");
                        byte muteval = dm.GainList[chnname].Gain.Mute;
                        dm.GainList[chnname].Gain.Mute = 1;

                        FrameBuild.BuildFrame(_dr, dm.GainList[chnname], CFunIndex.E_FUN_OTHERS, false); //发送静音
                        //发送delay
                        dm.DelayList[chnname].Delay.Bypass = dm.DelayList[_chn].Delay.Bypass;

                        FrameBuild.BuildFrame(_dr, dm.DelayList[chnname], CFunIndex.E_FUN_OTHERS, false);

                        dm.GainList[chnname].Gain.Mute = muteval;
                        FrameBuild.BuildFrame(_dr, dm.GainList[chnname], CFunIndex.E_FUN_OTHERS, false);
                    }
                }
                #endregion
                #region  无网络链接无通道链接
                else
                {
                    byte muteval = dm.GainList[_chn].Gain.Mute;
                    dm.GainList[_chn].Gain.Mute = 1;
                    FrameBuild.BuildFrame(_dr, dm.GainList[_chn], CFunIndex.E_FUN_OTHERS, false);
                    dm.DelayList[_chn].Delay.Bypass = dm.DelayList[_chn].Delay.Bypass;
                    FrameBuild.BuildFrame(_dr, dm.DelayList[_chn], CFunIndex.E_FUN_OTHERS, false);

                    dm.GainList[_chn].Gain.Mute = muteval;
                    FrameBuild.BuildFrame(_dr, dm.GainList[_chn], CFunIndex.E_FUN_OTHERS, false);
                }
                #endregion
            }
            // ReadVu returns to true once every frame has been built.
            ReadVu = true;
            
        }


        private void delay_ValueChanged(object sender, EventArgs e)
        {
            // Sets the delay time of _chn and its links; unlike the bypass handler, no gain frames
            // wrap the delay frame.
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            Delay oldDelay = (Delay)dm.DelayList[_chn].Delay.Clone();
            Delay DelayClipBoard = (Delay)dm.DelayList[_chn].Delay.Clone();
            DelayControl dc = sender as DelayControl;

            // dc.MsValue is put on the clone, not on the stored delay; oldDelay keeps the value
            // from before the change.
            DelayClipBoard.Time = dc.MsValue;
            string linkchan = _chn;


            #region  有网络链接
            // The time follows the links that hold the delay's "Time".
            if (IsNetLink(_chn, "DELAY", "Time"))
            {
                //修改所有的数据 并且打上已修改的标识
                for (int i = 0; i < DeviceRows.Count(); i++)
                {
                    DataRow dr = DeviceRows[i];
                    dm = dr["mess"] as DevMess;
                    // Each row's delay for _chn is passed with the snapshot before that row's
                    // frames are built.
                    DelayClipBoard.CompareAndLinkObj(oldDelay, dm.DelayList[_chn].Delay);
                    #region 有通道链接
                    if (IsLink(_chn, "DELAY", "Time", out linkchan))
                    {
                        string[] chns = linkchan.Split(',');
                        for (int j = 0; j < chns.Count(); j++)
                        {

                            string chnname = chns[j].Replace("IN", "In");
                            // Only Time is copied to linked channels; their bypass is left as
                            // stored.
                            dm.DelayList[chnname].Delay.Time = dm.DelayList[_chn].Delay.Time;
                            FrameBuild.BuildFrame(dr, dm.DelayList[chnname], CFunIndex.E_FUN_OTHERS, false);
                        }
                    }
                    #endregion
                    else
                    {
                        FrameBuild.BuildFrame(dr, dm.DelayList[_chn], CFunIndex.E_FUN_OTHERS, false);
                    }
                }

            }
            #endregion
            else
            {
                DelayClipBoard.CompareAndLinkObj(oldDelay, dm.DelayList[_chn].Delay);
                #region 有通道链接
                if (IsLink(_chn, "DELAY", "Time", out linkchan))
                {
                    string[] chns = linkchan.Split(',');
                    for (int j = 0; j < chns.Count(); j++)
                    {

                        string chnname = chns[j].Replace("IN", "In");
                        dm.DelayList[chnname].Delay.Time = dm.DelayList[_chn].Delay.Time;
                        FrameBuild.BuildFrame(_dr, dm.DelayList[chnname], CFunIndex.E_FUN_OTHERS, false);
                    }
                }
                #endregion
                #region 没有通道链接
                else
                {
                    FrameBuild.BuildFrame(_dr, dm.DelayList[_chn], CFunIndex.E_FUN_OTHERS, false);
                }
                #endregion
            }
            ReadVu = true;
        }
        #endregion

        #region 公共部分 对语言的支持
        public void SetLanguage()
        {
            // Texts come from AppCommon.GetText by key; the menu and the form's own controls are
            // set by AppCommon first, then named controls one by one.
            AppCommon.SetContextMenuStripText(this, this.CMenu);
            AppCommon.SetText(this);

            tb_Gain.SetLableText(AppCommon.GetText("C0031"));
            tb_Niose.SetLableText(AppCommon.GetText("C0049"));

            this.Link.Text = AppCommon.GetText("C0076");
            this.DelLink.Text = AppCommon.GetText("C0077");
            this.DelLinkAll.Text = AppCommon.GetText("C0078");
            this.InputPower.RefeshForm();

            // Only EqControl children sitting directly in pnl get the label; controls nested
            // deeper are not searched.
            foreach (Control ctl in pnl.Controls)
            {
                if (ctl is EqControl)
                {
                    EqControl tb = ctl as EqControl;
                    string str = AppCommon.GetText("C0029");
                    tb.SetLableText(str);
                }
            }

        }

        public void SetLinkLanguage()
        {
            // Sets only the three link menu texts that SetLanguage also sets, leaving every other
            // text as it is.
            this.Link.Text = AppCommon.GetText("C0076");
            this.DelLink.Text = AppCommon.GetText("C0077");
            this.DelLinkAll.Text = AppCommon.GetText("C0078");
        }


        public void SetColor()
        {
            // Every menu's colors are taken from ControlMess.AppColor at the time of the call.
            Color color = ControlMess.AppColor;
            //-----------左键右键菜单颜色---------------
            //菜单根据主题颜色动态改变颜色
            this.CMenu.ItemHover = RenderHelper.GetColor(color, 0, -35, -24, -9);
            this.CMenu.ItemPressed = color;
            this.CMenu.TitleColor = color;
            this.CMenu.ItemSplitter = this.CMenu.ItemHover;
            this.CMenu.ItemBorder = this.CMenu.ItemHover;

            this.cnt_Count.ItemHover = RenderHelper.GetColor(color, 0, -35, -24, -9);
            this.cnt_Count.ItemPressed = color;
            this.cnt_Count.TitleColor = color;
            this.cnt_Count.ItemSplitter = this.CMenu.ItemHover;
            this.cnt_Count.ItemBorder = this.CMenu.ItemHover;

            this.LianTiao.ItemHover = RenderHelper.GetColor(color, 0, -35, -24, -9);
            this.LianTiao.ItemPressed = color;
            this.LianTiao.TitleColor = color;
            this.LianTiao.ItemSplitter = this.LianTiao.ItemHover;
            this.LianTiao.ItemBorder = this.LianTiao.ItemHover;
            //-----------end---------------

        }


        private void btn_MouseEnter(object sender, EventArgs e)
        {
            MyBaseButton tb = sender as MyBaseButton;
            // Stores the hovered button's name in upper case, e.g. "In3" becomes "IN3", the form
            // used in link strings.
            this.curChanName = tb.Name.ToUpper();
        }

        #endregion
        



        /// <summary>
        /// 加载链接关系 根据数据库
        /// </summary>
        private void LoadChanLink()
        {
            // inputnum sets how many buttons, "In0" up to "In" plus inputnum minus one, are
            // checked; ingains is split on '|' into link groups, each read as channel names, '-',
            // then a group number.
            int count = Convert.ToInt32(DevRow["inputnum"].ToString());
            string str = DevRow["ingains"].ToString();
            string[] temp = str.Split('|');
            for (int i = 0; i < count; i++)
            {
                MyBaseButton chn = pnl_chn.Controls["In" + i] as MyBaseButton;
                // The label uses "IN" while the button key uses "In", as in the link strings.
                string lable = "IN"+i;
                for (int j = 0; j < temp.Count(); j++)
                {
                    
                    // The first group whose channel names include the label wins.
                    if (AppCommon.LinkGroupHas(temp[j], lable))
                    {
                        // The number after '-' indexes ControlMess.ColorList: a group "IN0,IN1-2"
                        // gives ColorList[2]. A button in no group keeps its current color.
                        int groupNO = Convert.ToInt32(temp[j].Split('-')[1]);
                        chn.BaseColor = ControlMess.ColorList[groupNO];
                        break;
                    }
                }
            }
        }

      
       
        //显示链接关系界面更改按键颜色
        private void Link_Click(object sender, EventArgs e)
        {
            // The dialog edits the input ("IN") groups of DevRow; anything but DialogResult.Yes
            // leaves the buttons as they are.
            ChannelGroupForm frm = new ChannelGroupForm();
            frm.DevRow = DevRow;
            frm.ChanType = "IN";
            frm.ShowDialog();
            if (frm.DialogResult != DialogResult.Yes)
            { return; }
            // ingains is read again after the dialog closes and is also kept in InNetPara.
            string str = DevRow["ingains"].ToString();
            InNetPara = DevRow["ingains"].ToString();
            string[] temp = str.Split('|');
            for (int j = 0; j < temp.Count(); j++)
            {
                // An empty ingains splits to a single empty entry, so this stops before parsing
                // when there are no groups.
                if (temp[0] == "")
                {
                    break;
                }
                // Names before '-' are used as keys into pnl_chn.Controls; WinForms key lookup
                // ignores case, so "IN0" finds the button "In0".
                string[] chns = temp[j].Split('-')[0].Split(',');
                int GroupNO = Convert.ToInt32(temp[j].Split('-')[1]);

                // Only buttons named in a group are recolored; a button that has left every group
                // keeps its old color here.
                for (int t = 0; t < chns.Count(); t++)
                {
                    MyBaseButton chn = pnl_chn.Controls[chns[t]] as MyBaseButton;
                    chn.BaseColor = ControlMess.ColorList[GroupNO];
                }
            }
        }





    }
}
