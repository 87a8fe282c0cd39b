/*
 * Shows one input channel of a device model (DevMess) in the editor controls, and writes the
 * user's edits back to the model and to the device. The model and a parameter-definition DataTable
 * are always read fresh from the _dr row, and _chn (or Channel) picks the channel. The Initi*
 * methods take slider ranges, steps and visibility from definition rows. RefreshForm then copies
 * the current model values into the gain, delay, noise gate, EQ, filter and InputPower controls.
 * EQ and InputPower events update the model and send frames through FrameBuild.BuildFrame. A
 * phantom power change runs on a worker thread, which mutes the gain around the power frame and
 * calls back through Invoke to lock and unlock the InputPower panel.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevOperate;
using System.Threading;
using System.Data;
using AppControl;
using System.Drawing;

namespace AppClient
{
    public partial class Frm002 : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// 刷新界面控件显示状态
        /// </summary>
        public void RefreshForm()
        {
            // The row must hold a DevMess under "mess" and a DataTable under "defdt"; every method
            // here casts them with as, so a missing or wrong entry surfaces later as a
            // NullReferenceException.
            DevMess dm = this._dr["mess"] as DevMess;
            DataTable defDt = this._dr["defdt"] as DataTable;
            // Only drs[0] is read below, so whenever the channel has a delay entry the table needs
            // at least one matching DELAY/In/Time row.
            DataRow[] drs = defDt.Select("module='DELAY' and chntype='In' and parmname='Time'");
            // RefreshEq runs first, so the EQ bands and the high/low pass pair are drawn from the
            // model before the other controls are filled.
            RefreshEq();
            // GainList, NoiseGateList, NgBypassList and InputNames are indexed directly, so the
            // current channel must be a key in each of them.
            tb_Gain.Value = dm.GainList[_chn].Gain.Value;
            tb_Gain.MuteValue = dm.GainList[_chn].Gain.Mute;
            tb_Gain.PhaseValue = dm.GainList[_chn].Gain.Phase;

            if (dm.DelayList.ContainsKey(_chn))
            {
                // For this one product id on channel In1 the delay range is fixed at 0 to 5. Every
                // other case takes its range from the definition row.
                if (this._dr["proid"].ToString() == "16908807" && _chn == "In1")
                {
                    delay.MinValue = 0;
                    delay.MaxValue = 5;
                }
                else
                {
                    delay.MinValue = float.Parse(drs[0]["minvalue"].ToString(),CSysMess.dbCultureInfo);
                    delay.MaxValue = float.Parse(drs[0]["maxvalue"].ToString(),CSysMess.dbCultureInfo);
                }
                delay.Value = dm.DelayList[_chn].Delay.Time;
                // Bypass is stored as a number; Convert.ToBoolean turns zero into false and any
                // non-zero value into true.
                delay.IsByPass = Convert.ToBoolean(dm.DelayList[_chn].Delay.Bypass);
            }
            tb_Niose.ThrdValue = dm.NoiseGateList[_chn].RmsDrc.Thrd;
            tb_Niose.AttackValue = dm.NoiseGateList[_chn].RmsDrc.Attack;
            tb_Niose.ReleaseValue = dm.NoiseGateList[_chn].RmsDrc.Release;
            tb_Niose.RatioValue = dm.NoiseGateList[_chn].RmsDrc.Ratio;
            tb_Niose.HoldValue = dm.NoiseGateList[_chn].RmsDrc.Hold;
            tb_Niose.KneeValue = dm.NoiseGateList[_chn].RmsDrc.Knee;

            tb_Niose.IsByPass = Convert.ToBoolean(dm.NgBypassList[_chn].Bypass.BpValue);

            _chnName = dm.InputNames[_chn].ToUpper();
            Eq.Text = _chnName;
            // Every control in pnl_chn is cast to MyBaseButton. Buttons whose Name is not an input
            // channel key keep their look. The button for the current channel gets the highlight
            // colours and the others get the normal ones.
            foreach (MyBaseButton btn in pnl_chn.Controls)
            {
                if (!dm.InputNames.ContainsKey(btn.Name))
                    continue;
                btn.ForeColor = (btn.Name == this._chn) ? CurChnTxtColor : ChnTxtColor;
                btn.BaseColor = (btn.Name == this._chn) ? CurChnBtnColor : ChnBtnColor;
                if (dm.InputNames.ContainsKey(btn.Name))
                    btn.Text = dm.InputNames[btn.Name].ToString().ToUpper();
            }



            // PowerList may be null or may lack this channel. The checks run in that order, so
            // each one guards the next, and the phantom power and line parts are disabled when any
            // of them fails.
            if (dm.PowerList == null || !dm.PowerList.ContainsKey(this.Channel) || dm.PowerList[this.Channel] == null)
            {
                this.InputPower.PowerEnabled = false;
                this.InputPower.LineEnabled = false;
            }
            else
            {
                this.InputPower.PowerEnabled = true;
                this.InputPower.LineEnabled = true;
                this.InputPower.Line = dm.PowerList[this.Channel].PhantomPower.Line;
                this.InputPower.Power = dm.PowerList[this.Channel].PhantomPower.Power;
            }
            // Like the block above, this reads the sensitivity level only when the model has a
            // non-null power entry for this channel.
            if (dm.PowerList != null && dm.PowerList.ContainsKey(this.Channel) && dm.PowerList[this.Channel] != null)
                this.InputPower.SensitivityLevel = dm.PowerList[this.Channel].PhantomPower.SensitivityLevel;
            // Same pattern for feedback: the switch is enabled only when a non-null feedback entry
            // exists for the channel.
            if (dm.FeedBackList == null || !dm.FeedBackList.ContainsKey(this.Channel) || dm.FeedBackList[this.Channel] == null)
            {
                this.InputPower.FeedBackEnabled = false;

            }
            else
            {
                this.InputPower.FeedBackEnabled = true;
                this.InputPower.FeedBack = dm.FeedBackList[this.Channel].FeedBack.On_Off;

            }
            // Same pattern for the feedback level.
            if (dm.FeedBackLevelList == null || !dm.FeedBackLevelList.ContainsKey(this.Channel) || dm.FeedBackLevelList[this.Channel] == null)
            {
                this.InputPower.FeedBackLevelEnabled = false;
            }
            else
            {
                this.InputPower.FeedBackLevelEnabled = true;
                this.InputPower.FeedBackLevel = dm.FeedBackLevelList[this.Channel].FeedBackLevel.Level;

            }
            // InputPower gets the current channel before its RefeshForm call further down.
            InputPower._chn = this._chn;
            // The IN_MODE fixedval holds mode names before '|' and numeric codes after it, each as
            // a comma list. "Mic,Line|1,2" gives {1:"Mic", 2:"Line"}. When there are fewer codes
            // than names, a name takes its position plus one as its key, so "Mic,Line|7" gives
            // {7:"Mic", 2:"Line"}. The value must contain a '|'. A repeated key makes
            // Hashtable.Add throw ArgumentException.
            DataRow[] presetArrs = defDt.Select("module='IN_MODE'");
            Hashtable inputMode = new Hashtable();
            if (presetArrs.Length != 0)
            {
                string[] valArray = presetArrs[0]["fixedval"].ToString().Split('|');
                string[] valArray1 = valArray[0].Split(',');
                string[] valArray2 = valArray[1].Split(',');
                for (int i = 0; i < valArray1.Length; i++)
                {
                    if (valArray2.Length > i)
                    {
                        inputMode.Add(Convert.ToUInt32(valArray2[i]), valArray1[i]);//向dictionary 添加 key value
                    }
                    else
                    {
                        inputMode.Add(Convert.ToUInt32(i + 1), valArray1[i]);//向dictionary 添加 key value
                    }
                }
            }
            if (inputMode != null)
            {
                if (dm.InputModeList.Count == 0)
                {
                    InputPower.InputModeEnabled = false;
                    InputPower.InputModeVisible = false;
                }
                else
                {
                    // InputModeList keys are channel names joined by '-', such as "In1-In2". The
                    // first entry whose key contains the current channel supplies the mode.
                    var inputMode2 = from dong in dm.InputModeList where dong.Key.Split('-').Contains(this._chn) select dong;

                    if (inputMode2.Count() == 0)
                    {
                        InputPower.InputModeEnabled = false;
                        InputPower.InputModeVisible = false;
                    }
                    else
                    {
                        uint inputModeValue = inputMode2.First().Value.InputMode.Mode;
                        // Mode 0 is shown white and hidden. Mode 5 shows no text, shows the image
                        // and uses the blue colour. Any other code shows its name in green. A mode
                        // other than 5 must be a key in inputMode, because a missing key returns
                        // null and ToString then throws.
                        InputPower.InputModeText = (inputModeValue != 5) ? inputMode[inputModeValue].ToString() : "";
                        InputPower.InputModeVisible = (inputModeValue != 0);//是否可选输入模式
                        InputPower.InputModeImage = (inputModeValue == 5) ? Properties.Resources.Dante3 : null;
                        InputPower.InputModeColor = (inputModeValue == 0) ? Color.White : ((inputModeValue == 5) ? Color.FromArgb(255, 0, 161, 233) : Color.FromArgb(255, 114, 235, 188));
                        InputPower.InputModeEnabled = true;
                    }
                }
            }
            else
            {
                InputPower.InputModeEnabled = false;
                InputPower.InputModeVisible = false;
            }
            // All InputPower properties are set above, so its redraw sees the complete state.
            InputPower.RefeshForm();

            // Channel link and network link colours are applied last, and then the form is
            // repainted.
            LoadChanLink();
            LoadNetLinkColor();
            this.Invalidate();
        }

        /// <summary>
        /// Does nothing outside the network edition. For each module (PEQ, GAIN, NG, DELAY, LPF,
        /// HPF) it uses the link colours on that module's label when IsNetLink reports the current
        /// channel as linked, and the normal label colours otherwise.
        /// </summary>
        private void LoadNetLinkColor()
        {
            if (!CSysMess.IsNetEdition)
                return;
            if (this.IsNetLink(this._chn, "PEQ", ""))
            {
                this.myLable8.ForeColor = LinkForeColor;
                this.myLable8.BackColor = LinkBackColor;
            }
            else
            {
                this.myLable8.ForeColor = LabelForeColor;
                this.myLable8.BackColor = LabelBackColor;
            }
            if (this.IsNetLink(this._chn, "GAIN", ""))
            {
                this.myLable11.ForeColor = LinkForeColor;
                this.myLable11.BackColor = LinkBackColor;
            }
            else
            {
                this.myLable11.ForeColor = LabelForeColor;
                this.myLable11.BackColor = LabelBackColor;
            }

            if (this.IsNetLink(this._chn, "NG", ""))
            {
                this.myLable10.ForeColor = LinkForeColor;
                this.myLable10.BackColor = LinkBackColor;
            }
            else
            {
                this.myLable10.ForeColor = LabelForeColor;
                this.myLable10.BackColor = LabelBackColor;
            }

            if (this.IsNetLink(this._chn, "DELAY", ""))
            {
                this.lbl_Delay.ForeColor = LinkForeColor;
                this.lbl_Delay.BackColor = LinkBackColor;
            }
            else
            {
                this.lbl_Delay.ForeColor = LabelForeColor;
                this.lbl_Delay.BackColor = LabelBackColor;
            }
            // The filter controls colour their text through TextColor/TextBackColor, and when
            // unlinked their background goes back to transparent instead of LabelBackColor.
            if (this.IsNetLink(this._chn, "LPF", ""))
            {
                this.LPF.TextColor = LinkForeColor;
                this.LPF.TextBackColor = LinkBackColor;
            }
            else
            {
                this.LPF.TextColor = LabelForeColor;
                this.LPF.TextBackColor = Color.Transparent;
            }
            if (this.IsNetLink(this._chn, "HPF", ""))
            {
                this.HPF.TextColor = LinkForeColor;
                this.HPF.TextBackColor = LinkBackColor;
            }
            else
            {
                this.HPF.TextColor = LabelForeColor;
                this.HPF.TextBackColor = Color.Transparent;
            }

        }
        /// <summary>
        /// 刷新hpf,lpf显示
        /// </summary>
        public void RefreshHLPF(DevMess dm)
        {
            // Copies the high pass settings, then the low pass settings, from the model into the
            // filter control and into the EQ graph. Fc is narrowed to float. SlopeId is set before
            // SlopeValue is read for SetHlp, so the graph gets the slope the control shows for the
            // new Type. Index 0 is used because RefreshEq sets up only one high/low pass pair.
            HPF.BypassValue = dm.HpfList[this._chn].Hlpf.Bypass;
            HPF.FcValue = (float)dm.HpfList[this._chn].Hlpf.Fc;
            HPF.SlopeId = dm.HpfList[this._chn].Hlpf.Type;

            Eq.SetHlp(0, "H", (float)dm.HpfList[this._chn].Hlpf.Fc, this.HPF.SlopeValue, dm.HpfList[this._chn].Hlpf.Bypass);

            LPF.BypassValue = dm.LpfList[this._chn].Hlpf.Bypass;
            LPF.FcValue = (float)dm.LpfList[this._chn].Hlpf.Fc;
            LPF.SlopeId = dm.LpfList[this._chn].Hlpf.Type;

            Eq.SetHlp(0, "L", (float)dm.LpfList[this._chn].Hlpf.Fc, this.LPF.SlopeValue, dm.LpfList[this._chn].Hlpf.Bypass);

        }

        /// <summary>
        /// Reads the gain range and step from the GAIN/In/Gain row and keeps the range both in
        /// gainMaxValue/gainMinValue and on the slider. The level meter is shown only when
        /// DspVuList has the channel. It shares the slider's range and starts at -500.
        /// </summary>
        private void InitiGain()
        {
            DevMess dm = this._dr["mess"] as DevMess;
            DataTable defDt = this._dr["defdt"] as DataTable;
            string searchStr = "module='GAIN' and chntype='" + "In" + "'";
            DataRow[] drs = defDt.Select(searchStr + " and parmname='Gain'");
            // Values are parsed with CSysMess.dbCultureInfo, so the decimal separator stored in
            // the table does not depend on the user's locale.
            gainMaxValue = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo); ;
            gainMinValue = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo); ;
            tb_Gain.MaxValue = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Gain.MinValue = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Gain.SmallChange = float.Parse(drs[0]["step"].ToString(), CSysMess.dbCultureInfo);
            tb_Gain.TickFrequency = 15;
            tb_Gain.TickStep = 3;
            tb_Gain.SetLableText(AppCommon.GetText("C0031"));
            if (dm.DspVuList.ContainsKey(this._chn))
            {
                level.MaxValue = tb_Gain.MaxValue;
                level.MinValue = tb_Gain.MinValue;
                level.Value = -500;
                level.Visible = true;
            }
            else
            {
                level.Visible = false;
            }
        }

        /// <summary>
        /// Each noise gate parameter (Thrd, Attack, Release, Ratio, Hold, Knee) has its own NG/In
        /// row. Its range is copied into the matching field and onto the slider. An enable column
        /// equal to "T" shows that sub-control. Every row is read as [0], so each must exist.
        /// </summary>
        private void InitiNoise()
        {
            DevMess dm = this._dr["mess"] as DevMess;
            DataTable defDt = this._dr["defdt"] as DataTable;
            tb_Niose.TickFrequency = 20;
            tb_Niose.TickStep = 2;

            tb_Niose.SetLableText(AppCommon.GetText("C0049"));

            //门限
            string searchStr = "module='NG' and chntype='" +"In" + "'";
            DataRow[] drs = defDt.Select(searchStr + " and parmname='Thrd'");
            NoiseThrdMaxValue = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            NoiseThrdMinValue = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Niose.ThrdMaxValue = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Niose.ThrdMinValue = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);

            // A stored threshold above the definition maximum is lowered to the maximum in the
            // model, and the noise gate frame is sent so the device holds the same value.
            if (dm.NoiseGateList[_chn].RmsDrc.Thrd > tb_Niose.ThrdMaxValue)
            {
                dm.NoiseGateList[_chn].RmsDrc.Thrd = tb_Niose.ThrdMaxValue;
                FrameBuild.BuildFrame(_dr, dm.NoiseGateList[_chn], CFunIndex.F0005, false);
            }
            // The step is parsed as an integer without a culture, so a fractional step such as 0.5
            // would throw FormatException.
            tb_Niose.SmallChange = int.Parse(drs[0]["step"].ToString());

            //起音
            DataRow[] drs1 = defDt.Select(searchStr + " and parmname='Attack'");
            // Attack, Release, Hold and Knee limits are parsed as uint with the current culture,
            // so a negative or decimal value in those columns throws.
            NoiseAttackMaxValue = uint.Parse(drs1[0]["maxvalue"].ToString()); ;
            NoiseAttackMinValue = uint.Parse(drs1[0]["minvalue"].ToString()); ;

            tb_Niose.AttackMaxValue = uint.Parse(drs1[0]["maxvalue"].ToString());
            tb_Niose.AttackMinValue = uint.Parse(drs1[0]["minvalue"].ToString());
            tb_Niose.ShowAttack = (drs1[0]["enable"].ToString() == "T" ? true : false);


            //释放
            DataRow[] drs2 = defDt.Select(searchStr + " and parmname='Release'");
            NoiseReleaseMaxValue = uint.Parse(drs2[0]["maxvalue"].ToString()); ;
            NoiseReleaseMinValue = uint.Parse(drs2[0]["minvalue"].ToString()); ;
            tb_Niose.ReleaseMaxValue = uint.Parse(drs2[0]["maxvalue"].ToString());
            tb_Niose.ReleaseMinValue = uint.Parse(drs2[0]["minvalue"].ToString());
            tb_Niose.ShowRelease = (drs2[0]["enable"].ToString() == "T" ? true : false);
            // The Release row's fixedval is a comma list passed through CCommon.ToUInt32Array into
            // FixValues.
            string[] szFix = drs2[0]["fixedval"].ToString().Split(',');

            tb_Niose.FixValues = CCommon.ToUInt32Array(szFix);

            //比率
            DataRow[] drs3 = defDt.Select(searchStr + " and parmname='Ratio'");
            NoiseRatioMaxValue = float.Parse(drs3[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            NoiseRatioMinValue = float.Parse(drs3[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Niose.RatioMaxValue = float.Parse(drs3[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Niose.RatioMinValue = float.Parse(drs3[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Niose.ShowRatio = (drs3[0]["enable"].ToString() == "T" ? true : false);

            //保持
            DataRow[] drs4 = defDt.Select(searchStr + " and parmname='Hold'");
            NoiseHoldMaxValue = uint.Parse(drs4[0]["maxvalue"].ToString());
            NoiseHoldMinValue = uint.Parse(drs4[0]["minvalue"].ToString());
            tb_Niose.HoldMaxValue = uint.Parse(drs4[0]["maxvalue"].ToString());
            tb_Niose.HoldMinValue = uint.Parse(drs4[0]["minvalue"].ToString());
            tb_Niose.ShowHold = (drs4[0]["enable"].ToString() == "T" ? true : false);

            //Knee
            DataRow[] drs5 = defDt.Select(searchStr + " and parmname='Knee'");
            NoiseKneeMaxValue = uint.Parse(drs5[0]["maxvalue"].ToString());
            NoiseKneeMinValue = uint.Parse(drs5[0]["minvalue"].ToString());
            tb_Niose.KneeMaxValue = uint.Parse(drs5[0]["maxvalue"].ToString());
            tb_Niose.KneeMinValue = uint.Parse(drs5[0]["minvalue"].ToString());
            tb_Niose.ShowKnee = (drs5[0]["enable"].ToString() == "T" ? true : false);


        }

        /// <summary>
        /// The delay control and its label are visible only when the model has a delay entry for
        /// the channel. In that case the step, range and Fs come from the definition row, and
        /// fixedval is parsed as a float for Fs.
        /// </summary>
        private void InitiDelay()
        {
            DevMess dm = this._dr["mess"] as DevMess;
            DataTable defDt = this._dr["defdt"] as DataTable;

            DataRow[] drs = defDt.Select("module='Delay' and chntype='" + "In" + "' and parmname='Time'");
            if (dm.DelayList.ContainsKey(_chn))
            {
                delay.Visible = true;
                lbl_Delay.Visible = true;
                delay.StepValue = float.Parse(drs[0]["step"].ToString(), CSysMess.dbCultureInfo); ;
                delayMinValue = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo); ;
                delayMaxValue = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo); ;
                delay.MinValue = float.Parse(drs[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                delay.MaxValue = float.Parse(drs[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                delay.Fs = float.Parse(drs[0]["fixedval"].ToString(), CSysMess.dbCultureInfo);
            }
            else
            {
                delay.Visible = false;
                lbl_Delay.Visible = false;
            }
        }
        /// <summary>
        /// Walks the EqControls in pnl. Bands with EqIndex below Eq.PeqCount are refreshed from the
        /// model, and of those only indexes below _showNum are visible. Band 0 becomes active and
        /// is scrolled into view. AllByPass stays true only while every visible band has a non-zero
        /// Bypass. With _showNum = 3 and bypass values 1, 0, 1, band 1 clears it. With _showNum = 0
        /// it stays true.
        /// </summary>
        private void RefreshEq()
        {

            bool alleqBypass = true;
            txt_PeqCount.Text = _showNum.ToString();
            DevMess dm = this._dr["mess"] as DevMess;
            foreach (Control c in pnl.Controls)
            {
                if (!(c is EqControl))
                    continue;
                EqControl c1 = c as EqControl;
                if (c1.EqIndex < Eq.PeqCount)
                {
                    RefreshPeq(c1, dm);
                    if (c1.EqIndex < _showNum)
                    {
                        c1.Visible = true;
                        if (c1.EqIndex == 0)
                        {
                            c1.Activity = true;
                            this.pnl.ScrollControlIntoView(c1);
                        }
                        else
                        {
                            c1.Activity = false;
                        }
                        if (dm.PeqList[this._chn][c1.EqIndex].Peq.Bypass == 0)
                        {
                            if (alleqBypass) alleqBypass = false;
                        }
                    }
                    else
                    {
                        c1.Visible = false;
                    }
                }
                else
                {
                    c1.Visible = false;
                }
            }

            Eq.AllByPass = alleqBypass;
            // The high/low pass pair is used only when both HpfList and LpfList contain the
            // channel; otherwise the graph gets no H/L curve and the filter panel is hidden.
            if (dm.HpfList.ContainsKey(_chn) && dm.LpfList.ContainsKey(_chn))//判断是否启用高低通
            {
                Eq.HLpCount = 1;
                Eq.SelectedHlpIndex = 0;
                RefreshHLPF(dm);
                pnl_hl.Visible = true;
            }
            else
            {
                Eq.HLpCount = 0;
                pnl_hl.Visible = false;
            }
        }

        /// <summary>
        /// Runs while a graph point is dragged. The band's controls are named "eqc_" plus index+1,
        /// so band 0 maps to eqc_1. OLD and NEW both start as clones of the model band, and NEW
        /// then takes all five values from Eq.PeqList[0]. The pair goes into tmEq.Tag, SendData
        /// sends NEW, and tmEq is armed with the band index.
        /// </summary>
        private void Eq_PeqMoved(object sender, EventArgs e)
        {
            DevMess dm = this._dr["mess"] as DevMess;
            int eqIndex = Eq.CurrEqIndex;
            EqControl s = this.pnl.Controls["eqc_" + (eqIndex + 1)] as EqControl;//需要改变值的EQ
            // All five fields are marked as changed, because a drag can alter any of them.
            this._eqvalueChange = "Fc|Gain|Q|Bypass|Type";
            Peq oldPeq = (Peq)dm.PeqList[_chn][eqIndex].Peq.Clone();//将要改变的Peq
            Peq newPeq = (Peq)dm.PeqList[_chn][eqIndex].Peq.Clone();

            newPeq.Fc = Eq.PeqList[0][eqIndex].Fc;
            newPeq.Gain = Eq.PeqList[0][eqIndex].Gain;
            newPeq.Q = Eq.PeqList[0][eqIndex].Q;
            newPeq.Bypass = Eq.PeqList[0][eqIndex].Bypass;
            newPeq.Type = Eq.PeqList[0][eqIndex].Type;
            Hashtable ht = new Hashtable();
            ht.Add("OLD", oldPeq);
            ht.Add("NEW", newPeq);
            tmEq.Tag = ht;

            SendData(newPeq, s);
            tmEq.EqIndex = eqIndex;
            this.tmEq.Enabled = true;

        }

        /// <summary>
        /// Pausing ReadVu and activating the pressed band gives focus to the band being edited on
        /// the graph.
        /// </summary>
        private void Eq_EqPressed(object sender, EventArgs e)
        {
            ReadVu = false;
            int eqIndex = Eq.CurrEqIndex;
            SetActivity(eqIndex);

        }

        /// <summary>
        /// Same as the drag handler, but it only replaces tmEq.Tag and sends NEW; it neither sets
        /// tmEq.EqIndex nor enables the timer.
        /// </summary>
        private void Eq_EqMouseUp(object sender, EventArgs e)
        {
            DevMess dm = this._dr["mess"] as DevMess;
            int eqIndex = Eq.CurrEqIndex;
            EqControl s = this.pnl.Controls["eqc_" + (eqIndex + 1)] as EqControl;
            this._eqvalueChange = "Fc|Gain|Q|Bypass|Type";
            Peq oldPeq = (Peq)dm.PeqList[_chn][eqIndex].Peq.Clone();//将要改变的Peq
            Peq newPeq = (Peq)dm.PeqList[_chn][eqIndex].Peq.Clone();

            newPeq.Fc = Eq.PeqList[0][eqIndex].Fc;
            newPeq.Gain = Eq.PeqList[0][eqIndex].Gain;
            newPeq.Q = Eq.PeqList[0][eqIndex].Q;
            newPeq.Bypass = Eq.PeqList[0][eqIndex].Bypass;
            newPeq.Type = Eq.PeqList[0][eqIndex].Type;
            Hashtable ht = new Hashtable();
            ht.Add("OLD", oldPeq);
            ht.Add("NEW", newPeq);
            tmEq.Tag = ht;
            SendData(newPeq, s);
        }

        /// <summary>
        /// Sets Eq.CurrEqIndex, marks only the matching EqControl active and scrolls it into view,
        /// and clears the others. An index with no matching control leaves every band inactive.
        /// </summary>
        public void SetActivity(int eqIndex)
        {

            Eq.CurrEqIndex = eqIndex;
            foreach (Control c in this.pnl.Controls)
            {
                if (c is EqControl)
                {
                    EqControl s = c as EqControl;
                    if (s.EqIndex == eqIndex)
                    {
                        s.Activity = true;
                        this.pnl.ScrollControlIntoView(s);
                    }
                    else
                    {
                        s.Activity = false;
                    }

                }
            }
        }


        /// <summary>
        /// Copies the InputPower state into the model and then acts on changeType. haschange is
        /// computed before the model is overwritten, so it compares the old line and sensitivity
        /// with the new ones, and only when a power entry exists and MicGainEnabled is on.
        /// </summary>
        private void InputPower_ValueChanged(object sender, EventArgs e)
        {
            DevMess dm = this._dr["mess"] as DevMess;
            bool hasPower = dm.PowerList != null && dm.PowerList.ContainsKey(Channel) && dm.PowerList[Channel] != null;
            bool haschange = false;
            if (hasPower && InputPower.MicGainEnabled)
            {
                if (dm.PowerList[Channel].PhantomPower.Line != InputPower.Line || dm.PowerList[Channel].PhantomPower.SensitivityLevel != this.InputPower.SensitivityLevel)
                {
                    haschange = true;
                }
            }
            // Power is captured before it is overwritten, so the Line branch can tell whether
            // power also changed; it is 0 when the channel has no power entry.
            uint oldCcMode = hasPower ? dm.PowerList[Channel].PhantomPower.Power : 0;
            // Under this one named app configuration the line value is not written back to the
            // model.
            if (hasPower && !AppCfg.CurrentAppConfig.Name.Equals("飞思达"))
                dm.PowerList[Channel].PhantomPower.Line = InputPower.Line;
            if (hasPower)
            {
                dm.PowerList[Channel].PhantomPower.SensitivityLevel = InputPower.SensitivityLevel;
                dm.PowerList[Channel].PhantomPower.Power = InputPower.Power;
            }

            // Feedback values are copied only for channels that have entries.
            if (dm.FeedBackList.ContainsKey(Channel))
            {
                dm.FeedBackList[Channel].FeedBack.On_Off = this.InputPower.FeedBack;
            }
            if (dm.FeedBackLevelList.ContainsKey(Channel))
            {
                dm.FeedBackLevelList[Channel].FeedBackLevel.Level = this.InputPower.FeedBackLevel;
            }
            switch (InputPower.changeType)
            {
                // A power change runs phantomPowerChange on a new thread, so its half-second waits
                // do not block the UI thread.
                case InPutPowerChangeType.Power:
                    ParameterizedThreadStart btnStart = new ParameterizedThreadStart(phantomPowerChange);
                    Thread thBtn = new Thread(btnStart);
                    thBtn.Start(Channel);
                    break;
                case InPutPowerChangeType.Line:
                    if (!AppCfg.CurrentAppConfig.Name.Equals("飞思达") && InputPower.Line == 1)
                    {
                        InputPower.Power = 0;
                        dm.PowerList[Channel].PhantomPower.Power = InputPower.Power;
                        InputPower.RefeshForm();
                    }
                    // If power is unchanged, the power frame is sent here on the UI thread. An
                    // unmuted gain is muted first and restored afterwards, with 50 ms pauses. If
                    // power did change, the worker-thread path with 500 ms pauses is used instead.
                    if (oldCcMode == dm.PowerList[Channel].PhantomPower.Power)
                    {
                        int val = dm.GainList[Channel].Gain.Mute;
                        if (val == 0)
                        {
                            dm.GainList[Channel].Gain.Mute = 1;
                            FrameBuild.BuildFrame(_dr, dm.GainList[Channel], CFunIndex.F0005, false);
                            Thread.Sleep(50);
                        }

                        FrameBuild.BuildFrame(this._dr, dm.PowerList[Channel], CFunIndex.F0005, false);
                        if (val == 0)
                        {
                            Thread.Sleep(50);
                            dm.GainList[Channel].Gain.Mute = (byte)val;
                            FrameBuild.BuildFrame(_dr, dm.GainList[Channel], CFunIndex.F0005, false);
                        }
                    }
                    else
                    {
                        ParameterizedThreadStart btnStart1 = new ParameterizedThreadStart(phantomPowerChange);
                        Thread thBtn1 = new Thread(btnStart1);
                        thBtn1.Start(Channel);
                    }
                    // A line or sensitivity change applies the matching default noise gate profile
                    // to the channel.
                    if (haschange)
                    {
                        SetDefaultNG(Channel);
                    }
                    break;
                // Both frames are built with direct indexing, so the channel must exist in
                // FeedBackList and FeedBackLevelList.
                case InPutPowerChangeType.FeedBack:
                    FrameBuild.BuildFrame(this._dr, dm.FeedBackList[Channel], CFunIndex.F0005, false);
                    FrameBuild.BuildFrame(this._dr, dm.FeedBackLevelList[Channel], CFunIndex.F0005, false);
                    break;
            }
        }

        /// <summary>
        /// 门噪类型选择制
        /// </summary>
        /// <param name="Channel"></param>
        private void SetDefaultNG(string Channel)
        {
            DevMess dm = this._dr["mess"] as DevMess;
            // Walks MicNG in order and skips entries that are switched off. The first enabled
            // entry that fits the mic state wins: 插入拔出 when Line is 1, 近端 when Line is 0 and
            // sensitivity 0, 远端 when Line is 0 and sensitivity 1. That entry's Thrd and Attack go
            // into the model and the slider and are sent. Then the noise gate bypass is cleared
            // and sent too. With no match, nothing changes.
            if (CSysMess.SystemSet.MicNG != null && CSysMess.SystemSet.MicNG.Count > 0)
            {
                bool isSet = false;
                float ngT = 0;
                uint ngA = 0;
                foreach (var mn in CSysMess.SystemSet.MicNG)
                {
                    if (!mn.OnSwitch)
                        continue;
                    if (mn.MicMode == MicNoiseGateMode.插入拔出 && dm.PowerList[Channel].PhantomPower.Line == 1)
                    {
                        isSet = true;
                    }
                    else if (mn.MicMode == MicNoiseGateMode.近端 && dm.PowerList[Channel].PhantomPower.Line == 0 && dm.PowerList[Channel].PhantomPower.SensitivityLevel == 0)
                    {
                        isSet = true;
                    }
                    else if (mn.MicMode == MicNoiseGateMode.远端 && dm.PowerList[Channel].PhantomPower.Line == 0 && dm.PowerList[Channel].PhantomPower.SensitivityLevel == 1)//远
                    {
                        isSet = true;
                    }
                    if (isSet)
                    {
                        ngT = mn.Thrd;
                        ngA = mn.Attack;
                        break;
                    }
                }
                if (isSet)
                {
                    dm.NoiseGateList[Channel].RmsDrc.Thrd = ngT;
                    dm.NoiseGateList[Channel].RmsDrc.Attack = ngA;
                    tb_Niose.ThrdValue = ngT;
                    tb_Niose.AttackValue = ngA;
                    FrameBuild.BuildFrame(_dr, dm.NoiseGateList[Channel], CFunIndex.F0005, false);
                    tb_Niose.IsByPass = false;
                    dm.NgBypassList[Channel].Bypass.BpValue = 0;
                    FrameBuild.BuildFrame(_dr, dm.NgBypassList[Channel], CFunIndex.F0005, false);
                }
            }
        }

        /// <summary>
        /// Called from the worker thread, this marshals onto the UI thread with Invoke, which
        /// blocks the worker until the call is done. Disabling puts a 125-alpha opaque layer over
        /// InputPower, and enabling removes it.
        /// </summary>
        private void SetPowerEnable(bool isEnable)
        {
            if (InputPower.InvokeRequired)
            {
                SetPowerEnableCallBack sc = new SetPowerEnableCallBack(SetPowerEnable);
                this.Invoke(sc, new object[] { isEnable });
                return;
            }
            if (!isEnable)
                MyOpaqueLayer.ShowOpaqueLayer(this.InputPower, 125);
            else
                MyOpaqueLayer.HideOpaqueLayer(this.InputPower);
            InputPower.Enabled = isEnable;
        }

        /// <summary>
        /// Runs on a worker thread with the channel name as its argument. It locks the panel, and
        /// if the gain is unmuted it mutes it, sends that frame and waits 500 ms. It then sends the
        /// power frame, waits 500 ms more, and restores the mute. If the gain was already muted,
        /// only the power frame is sent. The panel is unlocked at the end.
        /// </summary>
        private void phantomPowerChange(object channelName)
        {
            SetPowerEnable(false);
            DevMess dm = this._dr["mess"] as DevMess;
            string ChnName = channelName.ToString();
            int val = dm.GainList[ChnName].Gain.Mute;
            if (val == 0)
            {
                dm.GainList[ChnName].Gain.Mute = 1;
                FrameBuild.BuildFrame(_dr, dm.GainList[ChnName], CFunIndex.F0005, false);
                Thread.Sleep(500);
            }

            FrameBuild.BuildFrame(_dr, dm.PowerList[ChnName], CFunIndex.F0005, false);
            if (val == 0)
            {
                Thread.Sleep(500);
                dm.GainList[ChnName].Gain.Mute = (byte)val;
                FrameBuild.BuildFrame(_dr, dm.GainList[ChnName], CFunIndex.F0005, false);
            }
            SetPowerEnable(true);
        }
    }
}
