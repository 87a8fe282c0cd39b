/*
 * Fills one output channel's page from the row `_dr`, which holds the "mess" DevMess model, the
 * "defdt" parameter-definition table and the "guid" device key. InitiLimiter takes ranges, steps
 * and enable flags from the LIMIT and COMPRESSOR rows. It also lays out tb_Clip alone or stacked
 * under tb_Comp, depending on whether `_chn` has a CompList entry. RefreshForm then copies the
 * channel's stored gain, delay, dynamics and PEQ values into the controls and colors linked
 * sections. The EQ handlers build OLD/NEW Peq clones, store them in a Hashtable on tmEq.Tag and,
 * in most of them, arm tmEq with the band index. btn_Rs_Click resets every shown band to defaults
 * and copies them to linked channels and devices. It collects the frames per device guid in
 * `_tempDic` and hands the first one to DataSend.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    public partial class Frm003 : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// Sets only ranges, steps and visibility; current values are assigned separately in
        /// RefreshForm. Each Select must return at least one row, or indexing [0] throws
        /// IndexOutOfRangeException. Only the first matching row is used.
        /// </summary>
        void InitiLimiter()
        {
            DevMess dm = _dr["mess"] as DevMess;
            DataTable dt = _dr["defdt"] as DataTable;
            string chnTyp = AppCommon.GetText("C0049");
            tb_Clip.SetLableText(chnTyp);


            ///limter 这址范围
            string selstr = "module='LIMIT' and chntype='Out'";
            DataRow[] selLthrdrow = dt.Select(selstr + " and parmname='Thrd'");
            // Float columns are parsed with CSysMess.dbCultureInfo, so the table's decimal
            // separator is read the same way on any machine culture. The uint and int parses use
            // the current culture.
            ClipThrdMaxValue = float.Parse(selLthrdrow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            ClipThrdMinValue = float.Parse(selLthrdrow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Clip.ThrdMaxValue = float.Parse(selLthrdrow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Clip.ThrdMinValue = float.Parse(selLthrdrow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            // The "step" column is parsed as an int, so a fractional text such as "0.5" throws
            // FormatException.
            tb_Clip.SmallChange = int.Parse(selLthrdrow[0]["step"].ToString());
            // The attack section of tb_Clip is hidden whatever the table says. Release, Ratio,
            // Hold and Knee visibility come from each row's "enable" column.
            tb_Clip.ShowAttack = false;
            DataRow[] selLreleserow = dt.Select(selstr + " and parmname='Release'");
            ClipReleaseMaxValue = uint.Parse(selLreleserow[0]["maxvalue"].ToString());
            ClipReleaseMinValue = uint.Parse(selLreleserow[0]["minvalue"].ToString());
            tb_Clip.ReleaseMaxValue = uint.Parse(selLreleserow[0]["maxvalue"].ToString());
            tb_Clip.ReleaseMinValue = uint.Parse(selLreleserow[0]["minvalue"].ToString());
            // Shows the section only when the enable text is exactly "T"; "t", "True" or an empty
            // value hide it.
            tb_Clip.ShowRelease = selLreleserow[0]["enable"].ToString() == "T" ? true : false;

            DataRow[] selLratiorow = dt.Select(selstr + " and parmname='Ratio'");
            ClipRatioMaxValue = float.Parse(selLratiorow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            ClipRatioMinValue = float.Parse(selLratiorow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Clip.RatioMaxValue = float.Parse(selLratiorow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Clip.RatioMinValue = float.Parse(selLratiorow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
            tb_Clip.ShowRatio = selLratiorow[0]["enable"].ToString() == "T" ? true : false;

            DataRow[] selLholdrow = dt.Select(selstr + " and parmname='Hold'");
            ClipHoldMaxValue = uint.Parse(selLholdrow[0]["maxvalue"].ToString());
            ClipHoldMinValue = uint.Parse(selLholdrow[0]["minvalue"].ToString());
            tb_Clip.HoldMaxValue = uint.Parse(selLholdrow[0]["maxvalue"].ToString());
            tb_Clip.HoldMinValue = uint.Parse(selLholdrow[0]["minvalue"].ToString());
            tb_Clip.ShowHold = selLholdrow[0]["enable"].ToString() == "T" ? true : false;

            DataRow[] selLkneerow = dt.Select(selstr + " and parmname='Knee'");
            ClipKneeMaxValue = uint.Parse(selLkneerow[0]["maxvalue"].ToString());
            ClipKneeMinValue = uint.Parse(selLkneerow[0]["minvalue"].ToString());
            tb_Clip.KneeMaxValue = uint.Parse(selLkneerow[0]["maxvalue"].ToString());
            tb_Clip.KneeMinValue = uint.Parse(selLkneerow[0]["minvalue"].ToString());
            tb_Clip.ShowKnee = selLkneerow[0]["enable"].ToString() == "T" ? true : false;

            // A channel with a CompList entry gets both sections: tb_Comp is configured from the
            // COMPRESSOR rows and tb_Clip is stacked beneath it. Otherwise tb_Comp and lbl_limter
            // are hidden and tb_Clip fills the panel. The pixel positions are fixed numbers, so
            // moving designer controls means updating them here.
            if (dm.CompList.ContainsKey(_chn))
            {
                tb_Comp.SetLableText(chnTyp);
                selstr = "module='COMPRESSOR' and chntype='Out'";
                DataRow[] selCthrdrow = dt.Select(selstr + " and parmname='Thrd'");
                CompThrdMaxValue = float.Parse(selCthrdrow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                CompThrdMinValue = float.Parse(selCthrdrow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_Comp.ThrdMaxValue = float.Parse(selCthrdrow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_Comp.ThrdMinValue = float.Parse(selCthrdrow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_Comp.SmallChange = int.Parse(selCthrdrow[0]["step"].ToString());

                DataRow[] selCattackrow = dt.Select(selstr + " and parmname='Attack'");
                CompAttackMaxValue = uint.Parse(selCattackrow[0]["maxvalue"].ToString());
                CompAttackMinValue = uint.Parse(selCattackrow[0]["minvalue"].ToString());
                tb_Comp.AttackMaxValue = uint.Parse(selCattackrow[0]["maxvalue"].ToString());
                tb_Comp.AttackMinValue = uint.Parse(selCattackrow[0]["minvalue"].ToString());
                tb_Comp.ShowAttack = selCattackrow[0]["enable"].ToString() == "T" ? true : false;

                DataRow[] selCreleaserow = dt.Select(selstr + " and parmname='Release'");
                CompReleaseMaxValue = uint.Parse(selCreleaserow[0]["maxvalue"].ToString());
                CompReleaseMinValue = uint.Parse(selCreleaserow[0]["minvalue"].ToString());
                tb_Comp.ReleaseMaxValue = uint.Parse(selCreleaserow[0]["maxvalue"].ToString());
                tb_Comp.ReleaseMinValue = uint.Parse(selCreleaserow[0]["minvalue"].ToString());
                tb_Comp.ShowRelease = selCreleaserow[0]["enable"].ToString() == "T" ? true : false;

                DataRow[] selCratiorow = dt.Select(selstr + " and parmname='Ratio'");
                CompRatioMaxValue = float.Parse(selCratiorow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                CompRatioMinValue = float.Parse(selCratiorow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_Comp.RatioMaxValue = float.Parse(selCratiorow[0]["maxvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_Comp.RatioMinValue = float.Parse(selCratiorow[0]["minvalue"].ToString(), CSysMess.dbCultureInfo);
                tb_Comp.ShowRatio = selCratiorow[0]["enable"].ToString() == "T" ? true : false;

                DataRow[] selCholdrow = dt.Select(selstr + " and parmname='Hold'");
                CompHoldMaxValue = uint.Parse(selCholdrow[0]["maxvalue"].ToString());
                CompHoldMinValue = uint.Parse(selCholdrow[0]["minvalue"].ToString());
                tb_Comp.HoldMaxValue = uint.Parse(selCholdrow[0]["maxvalue"].ToString());
                tb_Comp.HoldMinValue = uint.Parse(selCholdrow[0]["minvalue"].ToString());
                tb_Comp.ShowHold = selCholdrow[0]["enable"].ToString() == "T" ? true : false;

                DataRow[] selCkneerow = dt.Select(selstr + " and parmname='Knee'");
                CompKneeMaxValue = uint.Parse(selCkneerow[0]["maxvalue"].ToString());
                CompKneeMinValue = uint.Parse(selCkneerow[0]["minvalue"].ToString());
                tb_Comp.KneeMaxValue = uint.Parse(selCkneerow[0]["maxvalue"].ToString());
                tb_Comp.KneeMinValue = uint.Parse(selCkneerow[0]["minvalue"].ToString());
                tb_Comp.ShowKnee = selCkneerow[0]["enable"].ToString() == "T" ? true : false;

                // The compressor bypass button appears only when CompBypassList has this channel.
                // Convert.ToBoolean turns any nonzero BpValue into a bypassed state.
                if (dm.CompBypassList.ContainsKey(_chn))
                {
                    tb_Comp.ButtonVisible = true;
                    tb_Comp.IsByPass = Convert.ToBoolean( dm.CompBypassList[_chn].Bypass.BpValue);
                }
                else
                {
                    tb_Comp.ButtonVisible = false;
                }
                tb_Comp.Visible = true;
                lbl_limter.Visible = true;

                // Stacked layout: tb_Clip shrinks to 125 px at top 474 with ShowtBar off, and its
                // label moves to 453 just above it.
                tb_Clip.ShowtBar = false;
                tb_Clip.Height = 125;
                tb_Clip.Top = 474;
                lbl_cliper.Top = 453;

            }
            else
            {
                tb_Comp.Visible = false;
                lbl_limter.Visible = false;
                tb_Clip.ShowtBar = true;
                tb_Clip.Height = 354;
                tb_Clip.Height = 355;

                tb_Clip.Top = 25;
                // With lbl_limter hidden, lbl_cliper takes its place at the top.
                lbl_cliper.Top = lbl_limter.Top;
            }
        }

        /// <summary>
        /// GainList, DelayList and OutputNames are indexed by `_chn` without a ContainsKey check,
        /// so a channel missing from any of them throws KeyNotFoundException. CompList, ClipList
        /// and the bypass lists are checked first.
        /// </summary>
        public void RefreshForm()
        {
            DevMess dm = _dr["mess"] as DevMess;
            RefreshEq();

            tb_Gain.Value = dm.GainList[_chn].Gain.Value;
            tb_Gain.MuteValue = dm.GainList[_chn].Gain.Mute;
            tb_Gain.PhaseValue = dm.GainList[_chn].Gain.Phase;

            // BindThrd is false only when both bypass lists exist and both contain the channel. A
            // null list or a missing key on either side gives true.
            if (dm.CompBypassList != null && dm.ClipBypassList != null)
            {
                if (dm.CompBypassList.ContainsKey(_chn) && dm.ClipBypassList.ContainsKey(_chn))
                    BindThrd = false;
                else
                    BindThrd = true;
            }
            else
            {
                BindThrd = true;
            }

            // Convert.ToBoolean maps a stored Delay.Bypass of 0 to not bypassed and any other
            // value to bypassed.
            delay.Value = dm.DelayList[_chn].Delay.Time;
            delay.IsByPass = Convert.ToBoolean(dm.DelayList[_chn].Delay.Bypass);

            //Limiter
            if (dm.CompList.ContainsKey(_chn))
            {
                tb_Comp.ThrdValue = dm.CompList[_chn].RmsDrc.Thrd;
                tb_Comp.AttackValue = dm.CompList[_chn].RmsDrc.Attack;
                tb_Comp.ReleaseValue = dm.CompList[_chn].RmsDrc.Release;
                tb_Comp.RatioValue = dm.CompList[_chn].RmsDrc.Ratio;
                tb_Comp.HoldValue = dm.CompList[_chn].RmsDrc.Hold;
                tb_Comp.KneeValue = dm.CompList[_chn].RmsDrc.Knee;
            }
            //Clipper
            if (dm.ClipList.ContainsKey(_chn))
            {
                tb_Clip.ThrdValue = dm.ClipList[_chn].PeakDrc.Thrd;
                tb_Clip.ReleaseValue = dm.ClipList[_chn].PeakDrc.Release;
            }

            // Clip bypass is shown from BpValue only when the list has the channel; otherwise the
            // control keeps its previous state.
            if (dm.ClipBypassList.ContainsKey(_chn))
            {
                tb_Clip.IsByPass = Convert.ToBoolean( dm.ClipBypassList[_chn].Bypass.BpValue);

            }
            // Depends on ButtonVisible having been set for this channel by InitiLimiter, so the
            // compressor bypass is refreshed only where its button is shown.
            if (tb_Comp.ButtonVisible && dm.CompBypassList.ContainsKey(_chn))
                tb_Comp.IsByPass = Convert.ToBoolean( dm.CompBypassList[_chn].Bypass.BpValue);

            // The uppercased channel name becomes the EQ graph's title; OutputNames must map
            // `_chn` to a value.
            _chnName = dm.OutputNames[_chn].ToUpper();
            Eq.Text = _chnName;

            // The foreach casts every control in pnl_chn to MyBaseButton, so any other control
            // type there throws InvalidCastException. Buttons whose Name is not an OutputNames key
            // are skipped. For example, with `_chn` "Out1", button "Out1" gets the CurChn colors
            // and "Out2" gets ChnTxtColor/ChnBtnColor.
            foreach (MyBaseButton myrb in pnl_chn.Controls)
            {
                if (!dm.OutputNames.ContainsKey(myrb.Name)) continue;

                myrb.ForeColor = myrb.Name == _chn ? CurChnTxtColor : ChnTxtColor;
                myrb.BaseColor = myrb.Name == _chn ? CurChnBtnColor : ChnBtnColor;
                if (dm.OutputNames.ContainsKey(myrb.Name)) myrb.Text = dm.OutputNames[myrb.Name].ToString( ).ToUpper( );

            }
            //when software online,change color while be link
            LoadChanLink();
            // Link coloring runs after the channel buttons so the labels reflect the channel just
            // selected.
            LoadNetLinkColor();
            this.Invalidate();//刷新窗体，为了给原点重绘制颜色
        }
        /// <summary>
        /// display color to  link
        /// </summary>
        void LoadNetLinkColor()
        {
            // Only the network edition colors links. Each section is checked with IsNetLink for
            // this channel and an empty parameter name: linked sections get
            // LinkForeColor/LinkBackColor, others the label colors.
            if (!CSysMess.IsNetEdition) return;
            
            if (IsNetLink(_chn, "PEQ", ""))
            {
                myLable8.ForeColor = LinkForeColor;
                myLable8.BackColor = LinkBackColor;
            }
            else
            {
                myLable8.ForeColor = LabelForeColor;
                myLable8.BackColor = LabelBackColor;
            }
            if (IsNetLink(_chn, "GAIN", ""))
            {
                myLable11.ForeColor = LinkForeColor;
                myLable11.BackColor = LinkBackColor;
            }
            else
            {
                myLable11.ForeColor = LabelForeColor;
                myLable11.BackColor = LabelBackColor;
            }
            // The "LIMIT" link colors lbl_limter and the "COMPRESSOR" link colors lbl_cliper;
            // InitiLimiter shows lbl_limter only together with tb_Comp.
            if (IsNetLink(_chn, "LIMIT", ""))
            {
                lbl_limter.ForeColor = LinkForeColor;
                lbl_limter.BackColor = LinkBackColor;
            }
            else
            {
                lbl_limter.ForeColor = LabelForeColor;
                lbl_limter.BackColor = LabelBackColor;
            }
            if (IsNetLink(_chn, "COMPRESSOR", ""))
            {
                lbl_cliper.ForeColor = LinkForeColor;
                lbl_cliper.BackColor = LinkBackColor;
            }
            else
            {
                lbl_cliper.ForeColor = LabelForeColor;
                lbl_cliper.BackColor = LabelBackColor;
            }

            if (IsNetLink(_chn, "DELAY", ""))
            {
                lbl_Delay.ForeColor = LinkForeColor;
                lbl_Delay.BackColor = LinkBackColor;
            }
            else
            {
                lbl_Delay.ForeColor = LabelForeColor;
                lbl_Delay.BackColor = LabelBackColor;
            }

            // LPF and HPF fall back to a transparent background when unlinked, not LabelBackColor.
            if (IsNetLink(_chn, "LPF", ""))
            {
                LPF.TextColor = LinkForeColor;
                LPF.TextBackColor = LinkBackColor;
            }
            else
            {
                LPF.TextColor = LabelForeColor;
                LPF.TextBackColor = System.Drawing.Color.Transparent;
            }

            if (IsNetLink(_chn, "HPF", ""))
            {
                HPF.TextColor = LinkForeColor;
                HPF.TextBackColor = LinkBackColor;
            }
            else
            {
                HPF.TextColor = LabelForeColor;
                HPF.TextBackColor = System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// Bands at or above Eq.PeqCount are hidden without a refresh. Bands below it are refreshed
        /// from dm but shown only below `_showNum`. Hidden bands leave through `continue`, so only
        /// shown bands count toward AllByPass. Example: `_showNum` 3 with bypass values 1, 1, 0
        /// gives AllByPass false; with 1, 1, 1 it gives true.
        /// </summary>
        void RefreshEq()
        {
            bool okbypass = true;
            DevMess dm = _dr["mess"] as DevMess;
            foreach (Control ctl in pnl.Controls)
            {
                if (!(ctl is EqControl)) continue;
                EqControl eqc = ctl as EqControl;
                string s = eqc.Name;
                if (eqc.EqIndex >= Eq.PeqCount)
                {
                    eqc.Visible = false;
                }
                else
                {
                    RefreshPeq(eqc, dm);
                    if (eqc.EqIndex >= _showNum)
                    {
                        eqc.Visible = false;
                        continue;
                    }
                    eqc.Visible = true;
                    // Band 0 is always made the active, scrolled-to band after a refresh.
                    if (eqc.EqIndex == 0)
                    {
                        eqc.Activity = true;
                        pnl.ScrollControlIntoView(eqc);
                    }
                    else
                    {
                        eqc.Activity = false;
                    }
                    if ((int)dm.PeqList[_chn][eqc.EqIndex].Peq.Bypass == 0)
                    {
                        if (okbypass) okbypass = false;
                    }

                }
            }
            // The high and low pass filters are refreshed after the bands and before AllByPass is
            // assigned.
            RefreshHLPF(dm);
            Eq.AllByPass = okbypass;
        }
        #region  事件

        /*点击通道按钮<返回><B>事件</B>
         * <param name="sender"><see cref="MyRoundButton">MyRoundButton</see>点击的对象</param>*/
        private void Out_Click(object sender, EventArgs e)
        {
            // Channel is set from the button's Name before RefreshForm so every lookup uses the
            // new channel. A sender that is not a MyBaseButton leaves rbt null and throws on Name.
            MyBaseButton rbt = sender as MyBaseButton;
            Channel = rbt.Name;
            RefreshForm();
        }

        /// <summary>
        /// Runs when a point is dragged on the graph. Band controls are named 1-based while EqIndex
        /// is 0-based, so index 2 maps to "eqc_3". OLD is a clone of the stored band and NEW a
        /// clone overwritten with the graph's five fields; dm itself is not changed here.
        /// </summary>
        private void Eq_PeqMoved(object sender, EventArgs e)
        {
            // ReadVu is cleared at the start of each edit; in this code only the offline branch of
            // btn_Rs_Click sets it back to true.
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            int eqIndex = Eq.CurrEqIndex;
            EqControl eqc = pnl.Controls["eqc_" + (eqIndex + 1)] as EqControl;
            // All five field names are listed because a drag can change any of them;
            // eqc_ValueChanged stores only the single changed field instead.
            _eqvalueChange = "Fc|Gain|Q|ByPass|Type";
            var oldpeq = (Peq)dm.PeqList[_chn][eqIndex].Peq.Clone();
            var newpeq = (Peq)dm.PeqList[_chn][eqIndex].Peq.Clone();
            newpeq.Fc = Eq.PeqList[0][eqIndex].Fc;
            newpeq.Gain = Eq.PeqList[0][eqIndex].Gain;
            newpeq.Q = Eq.PeqList[0][eqIndex].Q;
            newpeq.Bypass = Eq.PeqList[0][eqIndex].Bypass;
            newpeq.Type = Eq.PeqList[0][eqIndex].Type;
            Hashtable ht = new Hashtable();
            ht.Add("OLD", oldpeq);
            ht.Add("NEW", newpeq);
            tmEq.Tag = ht;
            // SendData pushes NEW into the band's numeric control before tmEq receives the band
            // index and is enabled.
            SendData(newpeq, eqc);
            tmEq.EqIndex = eqIndex;
            tmEq.Enabled = true;
        }

        /// <summary>
        /// Selects the pressed band and records its stored Fc in lastFc at mouse-down, before a
        /// drag moves it.
        /// </summary>
        private void Eq_EqPressed(object sender, EventArgs e)
        {
            int eqIndex = Eq.CurrEqIndex;
            EqControl eqc = pnl.Controls["eqc_" + (eqIndex + 1)] as EqControl;
            
            DevMess dm;
            SetActivity(eqIndex);
            dm = _dr["mess"] as DevMess;
            lastFc = dm.PeqList[_chn][eqIndex].Peq.Fc;

        }

        /// <summary>
        /// Builds the same OLD/NEW pair as Eq_PeqMoved and replaces tmEq.Tag. It leaves
        /// tmEq.EqIndex and Enabled as they were.
        /// </summary>
        private void Eq_EqMouseUp(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            int eqIndex = Eq.CurrEqIndex;
            EqControl eqc = pnl.Controls["eqc_" + (eqIndex + 1)] as EqControl;
            _eqvalueChange = "Fc|Gain|Q|ByPass|Type";
            var oldpeq = (Peq)dm.PeqList[_chn][eqIndex].Peq.Clone();
            var newpeq = (Peq)dm.PeqList[_chn][eqIndex].Peq.Clone();
            newpeq.Fc = Eq.PeqList[0][eqIndex].Fc;
            newpeq.Gain =Eq.PeqList[0][eqIndex].Gain;
            newpeq.Q = Eq.PeqList[0][eqIndex].Q;
            newpeq.Bypass = Eq.PeqList[0][eqIndex].Bypass;
            newpeq.Type = Eq.PeqList[0][eqIndex].Type;
            Hashtable ht = new Hashtable();
            ht.Add("OLD", oldpeq);
            ht.Add("NEW", newpeq);
            tmEq.Tag = ht;
            SendData(newpeq, eqc);
        }

        /// <summary>
        /// Sets the graph's current band and makes the EqControl with that index active and visible
        /// in the scroll panel; all others become inactive. If no control has that index, every
        /// control ends up inactive.
        /// </summary>
        public void SetActivity(int eqIndex)
        {
            Eq.CurrEqIndex = eqIndex;
            foreach (Control ctl in pnl.Controls)
            {
                if (ctl is EqControl)
                {
                    EqControl eqc = ctl as EqControl;
                    if (eqc.EqIndex == eqIndex)
                    {
                        eqc.Activity = true;
                        pnl.ScrollControlIntoView(eqc);
                    }
                    else
                    {
                        eqc.Activity = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a band is edited through its numeric control.
        /// </summary>
        private void eqc_ValueChanged(object sender, EventArgs e)
        {
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            EqControl eqc = sender as EqControl;

            // OLD is taken before the band bypass states are copied from the controls into dm, so
            // it holds the stored bypass value for this band.
            var oldpeq = (Peq)dm.PeqList[_chn][eqc.EqIndex].Peq.Clone();
            // Copies the bypass value of each of the first `_showNum` controls straight into dm;
            // only bypass is written to dm here. The name lookup needs eqc_1 through
            // eqc_{`_showNum`} to exist.
            for (int i = 0; i < _showNum; i++)
            {
                EqControl tempeqc = pnl.Controls["eqc_" + (i + 1)] as EqControl;
                dm.PeqList[_chn][i].Peq.Bypass = tempeqc.ByPassValue;
            }

            // The enum member name of the changed field, such as "ByPass", is stored as the change
            // description.
            _eqvalueChange = (eqc.ChangeValue).ToString();
            var newpeq = (Peq)dm.PeqList[_chn][eqc.EqIndex].Peq.Clone();
            // Convert.ToUInt32 rounds the frequency to the nearest integer, with halves going to
            // the even value, and throws OverflowException on a negative value.
            newpeq.Fc = Convert.ToUInt32(eqc.FreqValue);
            newpeq.Gain =  eqc.GainValue;
            newpeq.Q = eqc.QValue;
            newpeq.Bypass = eqc.ByPassValue;
            newpeq.Type = eqc.TypeValue;
            Hashtable ht = new Hashtable();
            ht.Add("OLD", oldpeq);
            ht.Add("NEW", newpeq);
            tmEq.Tag = ht;
            // The graph is redrawn from the control values so both views show the edited band.
            Eq.SetEq(eqc.EqIndex, eqc.TypeValue, Convert.ToUInt32(eqc.FreqValue), eqc.GainValue, eqc.QValue, eqc.ByPassValue);
            // After a bypass toggle, AllByPass is recomputed from dm over the shown bands: true
            // only when none of them has Bypass 0.
            if (eqc.ChangeValue == EqControl.ValueType.ByPass)
            {
                bool okbypass = true;
                for (int i = 0; i < _showNum; i++)
                {
                    if ((int)dm.PeqList[_chn][i].Peq.Bypass == 0)
                    {
                        okbypass = false;
                    }
                }
                Eq.AllByPass = okbypass;
            }
            tmEq.EqIndex = eqc.EqIndex;
            tmEq.Enabled = true;
        }

        /// <summary>
        /// A click only selects the band; no values change.
        /// </summary>
        private void eqc_Click(object sender, EventArgs e)
        {
            EqControl eqc = sender as EqControl;
            SetActivity(eqc.EqIndex);
        }

        /// <summary>
        /// Parses tmEq.Tag's string form as five '|'-separated fields: offsets added to the stored
        /// Fc, Gain and Q, then absolute bypass and type bytes. Example: "-10|1.5|0|1|2" with
        /// stored Fc 1000, Gain 0, Q 0.7 gives 990, 1.5, 0.7, bypass 1, type 2. Fewer than five
        /// fields throws IndexOutOfRangeException. Convert.ToSingle uses the current culture.
        /// </summary>
        private void SendData(DevMess dm, EqControl eqc, bool IsSend)
        {
            int i = eqc.EqIndex;
            string[] offset = tmEq.Tag.ToString().Split('|');
            if (offset[0].Contains('-'))
                eqc.FreqValue = dm.PeqList[_chn][i].Peq.Fc + Convert.ToSingle(offset[0]);
            else
                eqc.FreqValue = dm.PeqList[_chn][i].Peq.Fc + Convert.ToSingle(offset[0]);

            eqc.GainValue = dm.PeqList[_chn][i].Peq.Gain + Convert.ToSingle(offset[1]);
            eqc.QValue = dm.PeqList[_chn][i].Peq.Q + Convert.ToSingle(offset[2]);
            eqc.ByPassValue = Convert.ToByte(offset[3]);
            eqc.TypeValue = Convert.ToByte(offset[4]);
        }
        /// <summary>
        /// Copies the five Peq fields into the control; dm is left unchanged.
        /// </summary>
        private void SendData(Peq peq, EqControl eqc)
        {
            int i = eqc.EqIndex;
            eqc.FreqValue = peq.Fc;
            eqc.GainValue = peq.Gain;
            eqc.QValue = peq.Q;
            eqc.ByPassValue = peq.Bypass;
            eqc.TypeValue = peq.Type;

        }
        #endregion

        /// <summary>
        /// Ignored while `_isRead` is set and when the question is not answered Yes. Every shown
        /// band gets the same default Bypass, Gain, Q and Type, plus its own Fc from a comma list.
        /// The values are written into dm, the control and the graph, and each band's
        /// TW_FUN_FILTERPA frame is queued under its device guid.
        /// </summary>
        private void btn_Rs_Click(object sender, EventArgs e)
        {
            if (_isRead) return;
            if (AppCommon.ShowYesNoQuestion("M0039") != DialogResult.Yes) return;
            ReadVu = false;
            DevMess dm = _dr["mess"] as DevMess;
            // Clearing the per-device queues keeps frames from an earlier reset from being sent
            // with this batch.
            _tempDic.Clear();
            #region 获取默认值
            DataTable dt = _dr["defdt"] as DataTable;
            string selstr = @"module='PEQ' and chntype='Out'";
            DataRow[] selFcrow = dt.Select("module='PEQ' and chntype='Out' and parmname='Fc'");
            // Band i takes the i-th entry, so the list needs at least `_showNum` entries. For
            // example, "100,200,400" gives band 1 a Fc of 200.
            string[] FcArray = selFcrow[0]["defvalue"].ToString().Split(',');
            // `a` counts every frame built for any device or channel; SetBar receives this total.
            int a = 0;
            string online = _dr["guid"].ToString();
            // The frames go out as they are built: holding the send queues until _isRead is set keeps
            // their ACKs from arriving before it (the batch then never finished).
            lock (DataSend.DevFrameList)
            {
            for (int i = 0; i < _showNum; i++)
            {
                EqControl eqc = pnl.Controls["eqc_" + (i + 1)] as EqControl;
                eqc.QEnable = true;

                DataRow[] selbyradio = dt.Select(selstr + " and parmname='Bypass'");
                dm.PeqList[_chn][i].Peq.Bypass = Convert.ToByte(selbyradio[0]["defvalue"].ToString());
                eqc.ByPassValue = dm.PeqList[_chn][i].Peq.Bypass;
                dm.PeqList[_chn][i].Peq.Fc = Convert.ToUInt32(FcArray[i]);
                eqc.FreqValue = dm.PeqList[_chn][i].Peq.Fc;
                DataRow[] selGainrow = dt.Select(selstr + " and parmname='Gain'");
                dm.PeqList[_chn][i].Peq.Gain = float.Parse(selGainrow[0]["defvalue"].ToString(), CSysMess.dbCultureInfo);
                eqc.GainValue = dm.PeqList[_chn][i].Peq.Gain;
                DataRow[] selQrow = dt.Select(selstr + " and parmname='Q'");
                dm.PeqList[_chn][i].Peq.Q = float.Parse(selQrow[0]["defvalue"].ToString(), CSysMess.dbCultureInfo);
                eqc.QValue = dm.PeqList[_chn][i].Peq.Q;
                DataRow[] seltyperow = dt.Select(selstr + " and parmname='Type'");
                dm.PeqList[_chn][i].Peq.Type = Convert.ToByte(seltyperow[0]["defvalue"].ToString());
                eqc.TypeValue = dm.PeqList[_chn][i].Peq.Type;
                Eq.SetEq(eqc.EqIndex, dm.PeqList[_chn][eqc.EqIndex].Peq.Type, Convert.ToUInt32(dm.PeqList[_chn][eqc.EqIndex].Peq.Fc), dm.PeqList[_chn][eqc.EqIndex].Peq.Gain, dm.PeqList[_chn][eqc.EqIndex].Peq.Q, dm.PeqList[_chn][eqc.EqIndex].Peq.Bypass);
                DataFrame retBytePeqFc = FrameBuild.BuildFrame(_dr, dm.PeqList[_chn][i], CFunIndex.TW_FUN_FILTERPA);
                BuiltFrameData(online, retBytePeqFc);
                a++;

                // A network link on any of the five PEQ fields decides whether the reset band is
                // also copied to the other devices in DeviceRows.
                bool chkFc = IsNetLink(_chn, "PEQ", "Fc");
                bool chkFGain = IsNetLink(_chn, "PEQ", "Gain");
                bool chkQ = IsNetLink(_chn, "PEQ", "Q");
                bool chkBypass = IsNetLink(_chn, "PEQ", "ByPass");
                bool chkType = IsNetLink(_chn, "PEQ", "Type");
                string _tempchn = _chn;
                if (chkFc || chkFGain || chkQ || chkBypass || chkType)
                {

                    // For each device whose guid differs from this one, the same channel's band is
                    // overwritten with a clone and its frame is queued under that device's guid.
                    // The local-link step below then runs for every row, this device included.
                    foreach (DataRow dr in DeviceRows)
                    {
                        
                        DevMess devMess = dr["mess"] as DevMess;
                        if (!dr["guid"].ToString().Equals(online))
                        {
                            #region 网络连接
                            devMess.PeqList[_chn][i].Peq = (Peq)dm.PeqList[_chn][i].Peq.Clone();
                            retBytePeqFc = FrameBuild.BuildFrame(dr, devMess.PeqList[_chn][i], CFunIndex.TW_FUN_FILTERPA);
                            BuiltFrameData(dr["guid"].ToString(), retBytePeqFc);
                            a++;
                        }

                        // Each IsLink call overwrites `_tempchn`, so the channel list used below
                        // is the one returned by the last call, for "Type".
                        bool chkFc1 = IsLink(_chn, "PEQ", "Fc", out _tempchn);
                        bool chkFGain1 = IsLink(_chn, "PEQ", "Gain", out _tempchn);
                        bool chkQ1 = IsLink(_chn, "PEQ", "Q", out _tempchn);
                        bool chkBypass1 = IsLink(_chn, "PEQ", "ByPass", out _tempchn);
                        bool chkType1 = IsLink(_chn, "PEQ", "Type", out _tempchn);
                        if (chkFc1 || chkFGain1 || chkQ1 || chkBypass1 || chkType1)
                        {
                            // `_tempchn` is a comma-separated channel list; "OUT" is replaced with
                            // "Out" to match PeqList keys, e.g. "OUT1,OUT3" becomes Out1 and Out3.
                            string[] chkarr = _tempchn.Split(',');
                            for (int l = 0; l < chkarr.Count(); l++)
                            {
                                string newchn = chkarr[l].Replace("OUT", "Out");
                                // The source channel on the source device is skipped because its
                                // frame was already queued above.
                                if (_chn == newchn && dr["guid"].ToString().Equals(online))
                                {
                                }
                                else
                                {
                                    devMess.PeqList[newchn][i].Peq = (Peq)dm.PeqList[_chn][i].Peq.Clone();
                                    retBytePeqFc = FrameBuild.BuildFrame(dr, devMess.PeqList[newchn][i], CFunIndex.TW_FUN_FILTERPA);
                                    BuiltFrameData(dr["guid"].ToString(), retBytePeqFc);
                                    a++;
                                }
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    // Without a network link, only channels linked on this device get copies,
                    // queued under this device's own guid.
                    bool chkFc1 = IsLink(_chn, "PEQ", "Fc", out _tempchn);
                    bool chkFGain1 = IsLink(_chn, "PEQ", "Gain", out _tempchn);
                    bool chkQ1 = IsLink(_chn, "PEQ", "Q", out _tempchn);
                    bool chkBypass1 = IsLink(_chn, "PEQ", "ByPass", out _tempchn);
                    bool chkType1 = IsLink(_chn, "PEQ", "Type", out _tempchn);
                    if (chkFc1 || chkFGain1 || chkQ1 || chkBypass1 || chkType1)
                    {
                        string[] chkarr = _tempchn.Split(',');
                        for (int l = 0; l < chkarr.Count(); l++)
                        {
                            string newchn = chkarr[l].Replace("OUT", "Out");
                            if (_chn == newchn)
                            {
                            }
                            else
                            {
                                dm.PeqList[newchn][i].Peq = (Peq)dm.PeqList[_chn][i].Peq.Clone();
                                retBytePeqFc = FrameBuild.BuildFrame(_dr, dm.PeqList[newchn][i], CFunIndex.TW_FUN_FILTERPA);
                                BuiltFrameData(_dr["guid"].ToString(), retBytePeqFc);
                                a++;
                            }
                        }
                    }
                }

            }
            #endregion
            // AllByPass is set to false whatever default bypass the table holds.
            Eq.AllByPass = false;
            // Online: `_isRead` blocks another reset, SetBar gets the frame count, and only the
            // first queued frame for this device is moved into DataSend.DevFrameList. The rest
            // stay in `_tempDic`. Offline: nothing is sent, only dm and the controls change, and
            // ReadVu goes back to true.
            if (dm.Online)
            {
                _isRead = true;
                SetBar(this.Parent, a);
                DataSend.DevFrameList[online].Enqueue(_tempDic[online].Dequeue());
            }
            else
            {
                ReadVu = true;
            }
            }
        }


        /// <summary>
        /// Appends a frame to the key's FIFO, creating the queue on first use, so frames for each
        /// device keep the order they were built in.
        /// </summary>
        private void BuiltFrameData(string key, DataFrame data)
        {
            if (_tempDic.ContainsKey(key))
            {
                _tempDic[key].Enqueue(data);
            }
            else
            {
                Queue<DataFrame> queue = new Queue<DataFrame>();
                queue.Enqueue(data);
                _tempDic.Add(key, queue);
            }
        }
    }
}
