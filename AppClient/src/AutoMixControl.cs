/*
 * Edits one device's auto-mix settings on screen and sends each change to the device. The
 * constructor wires handlers on the eight input controls, the eight output buttons, the gain and
 * slope switches and the gain bar. At event time, each handler fetches the DevMess for
 * CSysMess.CurDevRow, writes the changed field into the model, and calls FrameBuild.BuildFrame
 * once IsInit is true. RefreshForm binds the controls by setting Tag and AutoMixInSet, loads
 * limits from the "defdt" table, then sets IsInit. Until it has run, edits go nowhere.
 * SetOutSwitch ties the master switch to the inputs' Auto flags and the output mutes. Reset writes
 * the table defaults, sends them, rebinds and forces the switch off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// Panel for eight auto-mix inputs, the mix output's gain and slope, and eight output mute
    /// buttons. Every handler reads and writes the DevMess held in the "mess" column of
    /// CSysMess.CurDevRow, so a device row must be current before any event fires.
    /// </summary>
    public class AutoMixControl : UserControl 
    {
        /// <summary>
        /// These edit the mix output's Out_Gain and Slope. RefreshForm sets their limits and steps
        /// from the AutoMix_Out_Set rows of the defaults table.
        /// </summary>
        private AutoMixSwitch autoGain;
        private AutoMixSwitch autoSlope;
        /// <summary>
        /// The order of these declarations has no effect. The AutoInList array built in the
        /// constructor fixes the binding order from autoIn1 to autoIn8.
        /// </summary>
        private AutoMixInControl autoIn1;
        private AutoMixInControl autoIn4;
        private AutoMixInControl autoIn2;
        private AutoMixInControl autoIn5;
        private AutoMixInControl autoIn3;
        private AutoMixInControl autoIn6;
        /// <summary>
        /// btnReset runs btnReset_Click. btnExcu is the master switch, and its caption and colours
        /// follow mess.OutSwitch.
        /// </summary>
        private MyBaseButton btnReset;
        private MyBaseButton btnExcu;
        private MyLable myLable2;
        /// <summary>
        /// Each output button gets an AutoMix-Out mixer key as its Tag, and its image shows that
        /// mixer's Mute state.
        /// </summary>
        private MyBaseButton btnOut1;
        private MyBaseButton btnOut2;
        private MyBaseButton btnOut3;
        private MyBaseButton btnOut4;
        private MyBaseButton btnOut5;
        private MyBaseButton btnOut6;
        private MyBaseButton btnOut7;
        private MyBaseButton btnOut8;
        private AutoMixInControl autoIn7;
        private AutoMixInControl autoIn8;
        /// <summary>
        /// Shows the Pre_Gain of the selected input. Its changes are only passed on through
        /// MixGain_ValueChanged.
        /// </summary>
        private MyNiceTextBar tb_MixGain;
        private IContainer components = null;

        /// <summary>
        /// Static, so every instance's constructor overwrites it. It holds the controls of the most
        /// recently constructed panel.
        /// </summary>
        public static AutoMixInControl[] AutoInList = null;
        /// <summary>
        /// The buttons are in caption order 1 to 8, and RefreshForm pairs them in that order with
        /// the AutoMix-Out mixers.
        /// </summary>
        private MyBaseButton[] AutoOutList = null;

        /// <summary>
        /// Stays true once RefreshForm has finished binding. Later refreshes, including the one in
        /// reset, therefore send frames while they set values.
        /// </summary>
        private bool IsInit = false;  //避免初始化数据显示变化发送到设备

        /// <summary>
        /// Raised after a bound input's Auto change, an output toggle, a master switch click and a
        /// reset. Mute and priority changes do not raise it.
        /// </summary>
        public event EventHandler AutoMixStatusChanged = null;//状态更新通知外部更新
        /// <summary>
        /// Raised with the bar as sender and the bar's own event args.
        /// </summary>
        public event EventHandler MixGain_ValueChanged = null;

        /// <summary>
        /// Stores the master switch in the model and restyles btnExcu. Switching on sends nothing.
        /// Switching off sends frames through RefreshOutButton. Inputs' Auto flags are never
        /// changed here.
        /// </summary>
        [Category("附加属性"), Description("总开关状态"), DefaultValue(false)]
        public void SetOutSwitch(bool value)
        {
            DataRow dr = CSysMess.CurDevRow;
            DevMess mess = dr["mess"] as DevMess;
            mess.OutSwitch = value;
            if (!this.DesignMode)
            {
                // Switching off sets Mute to 1 on every mixer whose key contains "AutoMix-Out".
                // RefreshOutButton then sends them whatever IsInit is.
                if (!value)
                {
                    //如果关闭自动混音打开所有的AutoMix-OUT-X
                    mess.MixerList.Where(d => d.Key.Contains("AutoMix-Out")).ToList().ForEach(d =>
                                                d.Value.Mixer.Mute = 1);
                    RefreshOutButton();
                }
                if (mess.OutSwitch)
                    btnExcu.Text = AppCommon.GetText("C0103");//我不开启
                else
                    btnExcu.Text = AppCommon.GetText("C0107");//我来开启
            }
            // Colours are applied even in design mode, unlike the text.
            btnExcu.ForeColor = mess.OutSwitch ? OutOnTextColor : OutOffTextColor;
            btnExcu.BaseColor = mess.OutSwitch ? OutOnBackColor : OutOffBackColor;
        }
        /// <summary>
        /// The constructor sets the Off pair to white on red and copies the On pair from btnExcu. A
        /// change takes effect at the next SetOutSwitch or RefreshForm, which are the only places
        /// that apply these colours.
        /// </summary>
        public Color OutOffTextColor { get; set; }
        public Color OutOnTextColor { get; set; }
        public Color OutOffBackColor { get; set; }
        public Color OutOnBackColor { get; set; }
        /// <summary>
        /// Each handler is wired once. Because every handler looks up the current device row when
        /// it fires, the panel serves whichever row is current at that moment.
        /// </summary>
        public AutoMixControl()
        {
            InitializeComponent();
            OutOffTextColor = Color.White;
            OutOffBackColor = Color.Red;
            // The On colours are copied from the designer settings, so this must run after
            // InitializeComponent.
            OutOnTextColor = btnExcu.ForeColor;
            OutOnBackColor = btnExcu.BaseColor;
            // The order matters: the k-th entry of AutoMixInList is bound to the k-th control
            // here. There must be at most eight entries.
            AutoInList=new AutoMixInControl[] { autoIn1, autoIn2, autoIn3, autoIn4, 
                                                autoIn5, autoIn6, autoIn7, autoIn8 };
            AutoOutList = new MyBaseButton[] { btnOut1, btnOut2, btnOut3, btnOut4,
                                                btnOut5, btnOut6, btnOut7, btnOut8 };			
            for (int i = 0; i < AutoInList.Length; i++)
            {
                AutoMixInControl t = AutoInList[i];
                // t is declared inside the loop so each handler captures its own control.
                // Capturing i instead would give every handler the loop's final value.
                t.AutoChanged += delegate(object s, EventArgs e)
                {
                    // Controls that RefreshForm did not bind have no Tag and are skipped.
                    if (t.Visible && t.Tag != null)//防止查找的对象不存在 或者故意引发改变状态
                    {
                        // The Tag holds the key of this input in AutoMixInList, as RefreshForm set
                        // it.
                        DataRow dr = CSysMess.CurDevRow;
                        DevMess mess = dr["mess"] as DevMess;
                        if (t.AutoMixInSet != null)
                        {
                            // Stored as a byte: 1 when Auto is checked, 0 otherwise.
                            mess.AutoMixInList[t.Tag.ToString()].Mixer.Auto = (byte)(t.Auto ? 1 : 0);
                            if (IsInit)//1个mixer_in对应out的多个控制器，取消无限连发功能
                            {
                                FrameBuild.BuildFrame(dr, mess.AutoMixInList[t.Tag.ToString()]);
                            }
                            // This is raised only for a control with a bound AutoMixInSet. The
                            // switch recalculation below runs either way.
                            if (AutoMixStatusChanged != null)
                                AutoMixStatusChanged(this, EventArgs.Empty);
                        }
                        //根据上面并联的情况 判断自动总开关状态
                        bool total = false;
                        // Reads every bound control (one with a Tag), whether visible or not. The
                        // switch is on if any input has Auto set to 1. With none set it turns off,
                        // which mutes the outputs.
                        foreach (AutoMixInControl tx in AutoInList)
                        {
                            if (tx.Tag != null && mess.AutoMixInList[tx.Tag.ToString()].Mixer.Auto == 1)
                            {
                                total = true;
                            }
                        }
                        // This runs on every handled Auto change, not only when the total flips.
                        // For example, with inputs at 1,0,0, unchecking the first gives a total of
                        // false, so every output is muted and sent. Checking any input then gives
                        // true, and the only effect is a restyle.
                        SetOutSwitch(total);//刷新输出使能开关
                    }
                };
                // A mute change updates only this input's model entry and frame. It does not raise
                // AutoMixStatusChanged or touch the master switch.
                t.MuteChanged += delegate(object s, EventArgs e)
                {
                    if (t.Visible && t.Tag != null)
                    {
                        DataRow dr = CSysMess.CurDevRow;
                        DevMess mess = dr["mess"] as DevMess;
                        if (t.AutoMixInSet != null)
                        {
                            mess.AutoMixInList[t.Tag.ToString()].Mixer.Mute = (byte)(t.Mute ? 1 : 0);
                            if (IsInit)//1个mixer_in对应out的多个控制器，取消无限连发功能
                            {
                                FrameBuild.BuildFrame(dr, mess.AutoMixInList[t.Tag.ToString()]);
                            }
                        }
                    }
                };
                t.PriorityChanged += delegate(object s, EventArgs e)
                {
                    if (t.Visible && t.Tag != null)
                    {
                        DataRow dr = CSysMess.CurDevRow;
                        DevMess mess = dr["mess"] as DevMess;
                        if (t.AutoMixInSet != null)
                        {
                            // The cast drops the fraction, for example 12.7 becomes 12.
                            mess.AutoMixInList[t.Tag.ToString()].Mixer.Priority = (ushort)t.Value;
                            if (IsInit)//1个mixer_in对应out的多个控制器，取消无限连发功能
                            {
                                FrameBuild.BuildFrame(dr, mess.AutoMixInList[t.Tag.ToString()]);
                            }
                        }
                    }
                };
            }//for
          
            // t is captured per iteration here too, so each click handler toggles its own button's
            // mixer.
            for(int i=0;i<AutoOutList.Length;i++)
            {
                MyBaseButton t = AutoOutList[i];
                t.Click+= delegate(object s, EventArgs e)
                {
                    DataRow dr = CSysMess.CurDevRow;
                    DevMess mess = dr["mess"] as DevMess;
                    // Output buttons do nothing while the master switch is off.
                    if (mess.OutSwitch)
                    {
                        if (t.Visible && t.Tag != null)
                        {
                            string key = t.Tag.ToString();
                            // If the button's key is not in the current MixerList, the click does
                            // nothing.
                            if (mess.MixerList.ContainsKey(key))
                            {
                                byte mute = mess.MixerList[key].Mixer.Mute;
                                // Toggles between 0 and 1: 0 gives 1 and 1 gives 0. Any other
                                // value v becomes |v-1|, so 3 gives 2.
                                mess.MixerList[key].Mixer.Mute = (byte)Math.Abs(mute - 1);
                                if (IsInit)//1个mixer_in对应out的多个控制器，取消无限连发功能
                                {
                                    FrameBuild.BuildFrame(dr, mess.MixerList[key]);
                                }
                                // Only a Mute of exactly 1 shows the muted image. Any other value
                                // shows the unmuted one.
                                t.Image = mess.MixerList[key].Mixer.Mute == 1 ? Properties.Resources.mute_white2 : Properties.Resources.mute_white;
                                if (AutoMixStatusChanged != null)
                                    AutoMixStatusChanged(this, EventArgs.Empty);
                            }
                        }
                    }
                };
            }//for

            // The switch value is stored unchanged as Out_Gain. No rounding or clamping happens
            // here.
            autoGain.ValueChanged += delegate(object s, EventArgs e)
            {
                DataRow dr = CSysMess.CurDevRow;
                DevMess mess = dr["mess"] as DevMess;
                // Nothing is stored or sent when the device has no AutoMix_Out_Set.
                if (mess.AutoMixOut != null)
                {
                    mess.AutoMixOut.Mixer.Out_Gain = autoGain.Value;
                    if (IsInit)//1个mixer_in对应out的多个控制器，取消无限连发功能
                    {
                        FrameBuild.BuildFrame(dr, mess.AutoMixOut);
                    }
                }
            };
            // This mirrors the gain handler for Slope and sends the same AutoMixOut frame.
            autoSlope.ValueChanged += delegate(object s, EventArgs e)
            {
                DataRow dr = CSysMess.CurDevRow;
                DevMess mess = dr["mess"] as DevMess;
                if (mess.AutoMixOut != null)
                {
                    mess.AutoMixOut.Mixer.Slope = autoSlope.Value;
                    if (IsInit)//1个mixer_in对应out的多个控制器，取消无限连发功能
                    {
                        FrameBuild.BuildFrame(dr, mess.AutoMixOut);
                    }
                }
            };

            // Shows the selected input's stored Pre_Gain within the range from the defaults table.
            // With no selection the bar is disabled.
            AutoMixInControl.SelectedAutoMixInChanged += delegate(object s, EventArgs e)
            {
                // The event is static, so every constructed panel adds its own handler, and each
                // one updates its own bar on every selection.
                if (AutoMixInControl.SelectedAutoMixIn != null)
                {
                    DataRow dr = CSysMess.CurDevRow;
                    DataTable dt = dr["defdt"] as DataTable;
                    // At least one matching row must exist, or [0] throws.
                    DataRow[] row_gian = dt.Select("module='AutoMix_In_Set' and parmname='Pre_Gain'");
                    // The limits are parsed with dbCultureInfo, so the table's decimal format does
                    // not depend on the user's culture.
                    float gain_cmax = float.Parse(row_gian[0]["maxvalue"].ToString(), DevOperate.CSysMess.dbCultureInfo);
                    float gain_cmin = float.Parse(row_gian[0]["minvalue"].ToString(), DevOperate.CSysMess.dbCultureInfo);
                    tb_MixGain.MaxValue = gain_cmax;
                    tb_MixGain.MinValue = gain_cmin;
                    // The bar shows the model's value for the selected input, so switching inputs
                    // shows each input's own Pre_Gain. The selected control must have an
                    // AutoMixInSet bound.
                    tb_MixGain.Value = AutoMixInControl.SelectedAutoMixIn.AutoMixInSet.Mixer.Pre_Gain;
                    tb_MixGain.SetFocus();
                    tb_MixGain.Enabled = true;
                }
                else
                {
                    // Disabling keeps the bar's last value on screen.
                    tb_MixGain.Enabled = false;
                }
            };
            // This panel does not write Pre_Gain itself. It only forwards the bar's change to
            // subscribers.
            tb_MixGain.ValueChanged += delegate(object s, EventArgs e)
            {
                // The event is re-raised with the bar's sender and args. No model field is written
                // here.
                if (MixGain_ValueChanged != null)
                    MixGain_ValueChanged(s, e);
            };
        }

        /// <summary>
        /// Binds the controls to the current device's model and limits. It hides the panel when
        /// there are no auto-mix inputs, and in that case IsInit is left unchanged.
        /// </summary>
        public void RefreshForm()
        {
            //初始化之后 要刷新界面
            DataRow dr = CSysMess.CurDevRow;
            // The caption and colours below are applied even when the panel is about to be hidden.
            DevMess mess = dr["mess"] as DevMess;
            //根据MixerList的个数判断具体显示多少通道的数据
            btnExcu.Text = mess.OutSwitch ? AppCommon.GetText("C0103") : AppCommon.GetText("C0107");
            btnExcu.ForeColor = mess.OutSwitch ?  OutOnTextColor : OutOffTextColor;
            btnExcu.BaseColor = mess.OutSwitch ? OutOnBackColor : OutOffBackColor;
            // A device without auto-mix inputs hides the whole panel and skips all binding.
            if (mess.AutoMixInList == null || mess.AutoMixInList.Count == 0)
                this.Visible = false;
            else
            {
                this.Visible = true;
                DataTable dt = dr["defdt"] as DataTable;
                DataRow[] row_gian = dt.Select("module='AutoMix_In_Set' and parmname='Pre_Gain'");
                DataRow[] row_mod = dt.Select("module='AutoMix_In_Set' and parmname='Mute'");
                DataRow[] row_auto = dt.Select("module='AutoMix_In_Set' and parmname='Auto'");
                DataRow[] row_prio = dt.Select("module='AutoMix_In_Set' and parmname='Priority'");
                DataRow[] row_ogain = dt.Select("module='AutoMix_Out_Set' and parmname='Out_Gain'");
                DataRow[] row_response = dt.Select("module='AutoMix_Out_Set' and parmname='Response_Time'");
                DataRow[] row_slope = dt.Select("module='AutoMix_Out_Set' and parmname='Slope'");
                //AutoM INx
                int k = 0;
                // Enumeration order decides the mapping: the k-th key goes to AutoInList[k], and
                // its Tag and AutoMixInSet become that key and its set.
                foreach (KeyValuePair<string, ProAutoMix_In_Set> ctrl in mess.AutoMixInList)
                {
                    AutoMixInControl ut = AutoInList[k];
                    ut.LabelText = mess.InputNames[ctrl.Key];
                    // The Tag is what enables the handlers and what the Auto total reads.
                    ut.Tag = ctrl.Key;
                    ut.AutoMixInSet = ctrl.Value;
                    // Priority limits are parsed as integers with the current culture, while steps
                    // use dbCultureInfo.
                    ut.MaxValue = int.Parse(row_prio[0]["maxvalue"].ToString());//set gain maxvalue
                    ut.MinValue = int.Parse(row_prio[0]["minvalue"].ToString());
                    ut.Increment = float.Parse(row_prio[0]["step"].ToString(), DevOperate.CSysMess.dbCultureInfo);//prio---gain的默认 设置步长
                    // Only the first pass sets the gain bar, and it uses the table default, not
                    // any input's stored Pre_Gain.
                    if (k == 0)
                    {
                        float gain_cmax = float.Parse(row_gian[0]["maxvalue"].ToString(), DevOperate.CSysMess.dbCultureInfo);
                        float gain_cmin = float.Parse(row_gian[0]["minvalue"].ToString(), DevOperate.CSysMess.dbCultureInfo);
                        float gain_cur = float.Parse(row_gian[0]["defvalue"].ToString(), DevOperate.CSysMess.dbCultureInfo);
                        tb_MixGain.MaxValue = gain_cmax;
                        tb_MixGain.MinValue = gain_cmin;
                        tb_MixGain.Value = gain_cur;
                    }
                    // The track runs from 0 to max-min. For example, min -5 and max 5 give 0..10.
                    // The cast truncates a fractional span.
                    ut.TrackMaxValue = (int)(ut.MaxValue - ut.MinValue);//trackbar最大最小值
                    ut.TrackMinValue = 0;
                    // Value is set after the limits and track range, so it lands inside the range
                    // the table just gave.
                    ut.Value = ctrl.Value.Mixer.Priority;
                    ut.Mute = ctrl.Value.Mixer.Mute == 1;
                    ut.Auto = ctrl.Value.Mixer.Auto == 1;
                    k++;
                }
                // Only the device's inputs are shown; the controls past them stay unbound.
                for (int j = 0; j < AutoInList.Length; j++)
                    AutoInList[j].Visible = j < k;

                autoGain.Unit = "dB";
                // These limits go through int.Parse, so they must be whole numbers in the table. A
                // value such as 6.5 throws a FormatException.
                autoGain.MaxValue = int.Parse(row_ogain[0]["maxvalue"].ToString());
                autoGain.MinValue = int.Parse(row_ogain[0]["minvalue"].ToString());
                autoSlope.MaxValue = int.Parse(row_slope[0]["maxvalue"].ToString());
                autoSlope.MinValue = int.Parse(row_slope[0]["minvalue"].ToString());
                autoGain.Increment = float.Parse(row_ogain[0]["step"].ToString(), DevOperate.CSysMess.dbCultureInfo);
                autoSlope.Increment = float.Parse(row_slope[0]["step"].ToString(), DevOperate.CSysMess.dbCultureInfo);
                // Here AutoMixOut must be non-null whenever inputs exist, because it is read
                // without a check.
                autoGain.Value = mess.AutoMixOut.Mixer.Out_Gain;
                autoSlope.Value = mess.AutoMixOut.Mixer.Slope;
                //AutoM OUTx
                var alist = mess.MixerList.Where(d => d.Key.Contains("AutoMix-Out"));
                // Output buttons take the AutoMix-Out mixers in MixerList enumeration order. There
                // must be at most eight.
                int i=0;
                foreach (KeyValuePair<string, ProMixer> ctrl in alist)
                {
                    // As with the inputs, the Tag key is what the click handler and
                    // RefreshOutButton look up.
                    AutoOutList[i].Tag = ctrl.Key;
                    AutoOutList[i].Image = ctrl.Value.Mixer.Mute == 1 ? Properties.Resources.mute_white2 : Properties.Resources.mute_white;
                    i++;
                }
                for (int j = 0; j < AutoOutList.Length; j++)
                    AutoOutList[j].Visible = j < i;
                // Set only after every value above is assigned, so binding itself sends no frames.
                IsInit = true;           
                // Captions are reapplied only on this path. A hidden panel keeps its earlier
                // texts.
                SetLanguage();
            }
            
        }

        /// <summary>
        /// Redraws each bound output button (one with a Tag) and sends its mixer frame
        /// unconditionally.
        /// </summary>
        private void RefreshOutButton()
        {
            // Within this panel, this is reached only from SetOutSwitch(false).
            DataRow dr = CSysMess.CurDevRow;
            DevMess mess = dr["mess"] as DevMess;
            for (int i = 0; i < AutoOutList.Length; i++)
            {
                MyBaseButton t = AutoOutList[i];
                // Buttons never bound have no Tag. RefreshForm hides extra buttons but does not
                // clear their Tags, so the ContainsKey check below decides whether an older key is
                // still sent.
                if (t.Tag == null) continue;
                string key = t.Tag.ToString();
                if (mess.MixerList.ContainsKey(key))
                {
                    t.Image = mess.MixerList[key].Mixer.Mute == 1 ? Properties.Resources.mute_white2 : Properties.Resources.mute_white;
                    FrameBuild.BuildFrame(dr, mess.MixerList[t.Tag.ToString()]);
                }
            }
        }

        /// <summary>
        /// Writes the table defaults into the model and sends each frame directly, without checking
        /// IsInit. It then rebinds the form.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // The defaults come from the same "defdt" table that RefreshForm reads. Every row
            // lookup with [0] needs a matching row.
            DataRow dr = CSysMess.CurDevRow;
            DevMess mess = dr["mess"] as DevMess;
            DataTable dt = dr["defdt"] as DataTable;
            DataRow[] row_gian = dt.Select("module='AutoMix_In_Set' and parmname='Pre_Gain'");
            DataRow[] row_mod = dt.Select("module='AutoMix_In_Set' and parmname='Mute'");
            DataRow[] row_auto = dt.Select("module='AutoMix_In_Set' and parmname='Auto'");
            DataRow[] row_prio = dt.Select("module='AutoMix_In_Set' and parmname='Priority'");
            DataRow[] row_ogain = dt.Select("module='AutoMix_Out_Set' and parmname='Out_Gain'");
            DataRow[] row_response = dt.Select("module='AutoMix_Out_Set' and parmname='Response_Time'");
            DataRow[] row_slope = dt.Select("module='AutoMix_Out_Set' and parmname='Slope'");
            // Controls that RefreshForm did not bind have no AutoMixInSet and are skipped.
            foreach (AutoMixInControl tx in AutoInList)
            {
                if (tx.AutoMixInSet == null) continue;
                // Priority, Mute and Auto defaults are parsed with the current culture. Pre_Gain
                // uses dbCultureInfo.
                tx.AutoMixInSet.Mixer.Priority = ushort.Parse(row_prio[0]["defvalue"].ToString());
                tx.AutoMixInSet.Mixer.Mute = byte.Parse(row_mod[0]["defvalue"].ToString());
                tx.AutoMixInSet.Mixer.Auto = byte.Parse(row_auto[0]["defvalue"].ToString());
                tx.AutoMixInSet.Mixer.Pre_Gain = float.Parse(row_gian[0]["defvalue"].ToString(), DevOperate.CSysMess.dbCultureInfo);
                // Each input's frame is sent right after its four fields are reset, one frame per
                // bound input.
                FrameBuild.BuildFrame(dr, tx.AutoMixInSet);
                tx.Increment = float.Parse(row_prio[0]["step"].ToString(), DevOperate.CSysMess.dbCultureInfo);//prio---gain的默认 设置步长
            }
            // AutoMixOut must be non-null here. Its three fields are reset and then go out
            // together in one frame.
            mess.AutoMixOut.Mixer.Out_Gain = float.Parse(row_ogain[0]["defvalue"].ToString(), DevOperate.CSysMess.dbCultureInfo);
            // ResponseTime has no control on this panel, so reset is the only place here that
            // writes it.
            mess.AutoMixOut.Mixer.ResponseTime = uint.Parse(row_response[0]["defvalue"].ToString());
            mess.AutoMixOut.Mixer.Slope = float.Parse(row_slope[0]["defvalue"].ToString(), DevOperate.CSysMess.dbCultureInfo);
            autoGain.Increment = float.Parse(row_ogain[0]["step"].ToString(), DevOperate.CSysMess.dbCultureInfo);
            autoSlope.Increment = float.Parse(row_slope[0]["step"].ToString(), DevOperate.CSysMess.dbCultureInfo);
            FrameBuild.BuildFrame(dr, mess.AutoMixOut);
            // The MIXER Mute default lists the keys of the outputs to leave unmuted.
            DataRow[] row_mix_mod = dt.Select("module='MIXER' and parmname='Mute'");//默认静音的输出
            // The default is a comma-separated list of mixer keys, with empty entries dropped:
            // "A,,B" gives ["A","B"]. Listed keys get Mute 0 and all others get 1.
            string[] array_mixmute = row_mix_mod[0]["defvalue"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // The filter uses the same "AutoMix-Out" substring test that RefreshForm uses to pick
            // the output buttons.
            var alist = mess.MixerList.Where(d => d.Key.Contains("AutoMix-Out")).ToList();
            foreach (KeyValuePair<string, ProMixer> ctrl in alist)
            {
                ctrl.Value.Mixer.Mute = array_mixmute.Contains(ctrl.Key) ? (byte)0 : (byte)1;
                FrameBuild.BuildFrame(dr, ctrl.Value);
            }
            // Clears the shared selection so that no input is left selected across the rebind.
            if (AutoMixInControl.SelectedAutoMixIn != null)
            {
                AutoMixInControl.SelectedAutoMixIn.Selected = false;
                AutoMixInControl.SelectedAutoMixIn = null;
            }
            // Rebinding reloads every control from the freshly reset model.
            RefreshForm();
            // This runs after the default mutes were sent. It sets Mute 1 on every AutoMix-Out
            // mixer and sends them again.
            SetOutSwitch(false);
            // Raised once at the end, after every reset frame and the switch-off have been sent.
            if (AutoMixStatusChanged != null)
                AutoMixStatusChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reapplies localized texts, including the switch caption, which depends on OutSwitch.
        /// </summary>
        public void SetLanguage()
        {
            // Called at the end of RefreshForm, and callable alone when the language changes.
            DataRow dr = CSysMess.CurDevRow;
            DevMess mess = dr["mess"] as DevMess;
            if (mess.OutSwitch)
                btnExcu.Text = AppCommon.GetText("C0103");//我不开启
            else
                btnExcu.Text = AppCommon.GetText("C0107");//我来开启
            // The texts come from AppCommon.GetText by code. The Chinese comments give the
            // captions' meaning.
            btnReset.Text = AppCommon.GetText("C0104");//复位
            autoGain.LabelText = AppCommon.GetText("C0099");//增益
            autoSlope.LabelText = AppCommon.GetText("C0098");//斜率
            // All eight input controls are relabelled, bound or not.
            foreach (AutoMixInControl tx in AutoInList)
            {
                tx.SetLanguage();
            }
        }

        /// <summary>
        /// Toggles the master switch. Turning it off also mutes the outputs through SetOutSwitch.
        /// </summary>
        private void btnExcu_Click(object sender, EventArgs e)
        {
            DataRow dr = CSysMess.CurDevRow;
            DevMess mess = dr["mess"] as DevMess;
            // Switching on only restyles and changes no input or output state. Switching off mutes
            // every AutoMix-Out mixer and sends the frames.
            SetOutSwitch(!mess.OutSwitch);
            if (AutoMixStatusChanged != null)
                AutoMixStatusChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The designer container is disposed here. The base call disposes the child controls held
        /// in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two rows of four inputs from the left, the gain bar at x 325, and a column of
        /// output buttons at x 400, 25 pixels apart. For bound controls, RefreshForm overwrites the
        /// ranges, values and Auto and Mute states set here. Unbound controls keep these settings
        /// but are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.autoGain = new AutoMixSwitch();
            this.autoSlope = new AutoMixSwitch();
            this.autoIn1 = new AutoMixInControl();
            this.autoIn4 = new AutoMixInControl();
            this.autoIn2 = new AutoMixInControl();
            this.autoIn5 = new AutoMixInControl();
            this.autoIn3 = new AutoMixInControl();
            this.autoIn6 = new AutoMixInControl();
            this.btnReset = new AppControl.MyBaseButton();
            this.btnExcu = new AppControl.MyBaseButton();
            this.myLable2 = new AppControl.MyLable();
            this.btnOut1 = new AppControl.MyBaseButton();
            this.btnOut2 = new AppControl.MyBaseButton();
            this.btnOut3 = new AppControl.MyBaseButton();
            this.btnOut4 = new AppControl.MyBaseButton();
            this.btnOut5 = new AppControl.MyBaseButton();
            this.btnOut6 = new AppControl.MyBaseButton();
            this.btnOut7 = new AppControl.MyBaseButton();
            this.btnOut8 = new AppControl.MyBaseButton();
            this.autoIn7 = new AutoMixInControl();
            this.autoIn8 = new AutoMixInControl();
            this.tb_MixGain = new AppControl.MyNiceTextBar();
            this.SuspendLayout();
            // 
            // autoGain
            // 
            this.autoGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.autoGain.Increment = 0.1F;
            this.autoGain.LabelText = "增益(dB)";
            this.autoGain.Location = new System.Drawing.Point(1, 3);
            this.autoGain.MaxValue = 100F;
            this.autoGain.MinValue = -60F;
            this.autoGain.Name = "autoGain";
            this.autoGain.Places = 2;
            this.autoGain.Size = new System.Drawing.Size(159, 44);
            this.autoGain.TabIndex = 0;
            this.autoGain.TrackMaxValue = 100;
            this.autoGain.TrackMinValue = 0;
            this.autoGain.Uint = "";
            this.autoGain.Unit = "";
            this.autoGain.Value = 0F;
            // 
            // autoSlope
            // 
            this.autoSlope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.autoSlope.Increment = 0.1F;
            this.autoSlope.LabelText = "斜率";
            this.autoSlope.Location = new System.Drawing.Point(163, 3);
            this.autoSlope.MaxValue = 100F;
            this.autoSlope.MinValue = -60F;
            this.autoSlope.Name = "autoSlope";
            this.autoSlope.Places = 2;
            this.autoSlope.Size = new System.Drawing.Size(159, 44);
            this.autoSlope.TabIndex = 1;
            this.autoSlope.TrackMaxValue = 100;
            this.autoSlope.TrackMinValue = 0;
            this.autoSlope.Uint = "";
            this.autoSlope.Unit = "";
            this.autoSlope.Value = 0F;
            // 
            // autoIn1
            // 
            this.autoIn1.Auto = true;
            this.autoIn1.AutoButtonColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn1.AutoMixInSet = null;
            this.autoIn1.AutoTextColor = System.Drawing.Color.White;
            this.autoIn1.DefaultBackColor = System.Drawing.SystemColors.Control;
            this.autoIn1.DefaultBorderColor = System.Drawing.SystemColors.GrayText;
            this.autoIn1.Increment = 0.1F;
            this.autoIn1.LabelText = "In";
            this.autoIn1.Location = new System.Drawing.Point(1, 49);
            this.autoIn1.MaxValue = 100F;
            this.autoIn1.MinValue = 0F;
            this.autoIn1.Mute = true;
            this.autoIn1.MuteButtonColor = System.Drawing.Color.Red;
            this.autoIn1.MuteTextColor = System.Drawing.Color.White;
            this.autoIn1.Name = "autoIn1";
            this.autoIn1.NotAutoButtonColor = System.Drawing.Color.Red;
            this.autoIn1.NotAutoTextColor = System.Drawing.Color.White;
            this.autoIn1.Selected = false;
            this.autoIn1.SelectedBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.autoIn1.SelectedBorderColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn1.Size = new System.Drawing.Size(79, 100);
            this.autoIn1.TabIndex = 3;
            this.autoIn1.TrackMaxValue = 100;
            this.autoIn1.TrackMinValue = 0;
            this.autoIn1.Value = 0F;
            // 
            // autoIn4
            // 
            this.autoIn4.Auto = true;
            this.autoIn4.AutoButtonColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn4.AutoMixInSet = null;
            this.autoIn4.AutoTextColor = System.Drawing.Color.White;
            this.autoIn4.DefaultBackColor = System.Drawing.SystemColors.Control;
            this.autoIn4.DefaultBorderColor = System.Drawing.SystemColors.GrayText;
            this.autoIn4.Increment = 0.1F;
            this.autoIn4.LabelText = "In";
            this.autoIn4.Location = new System.Drawing.Point(244, 49);
            this.autoIn4.MaxValue = 100F;
            this.autoIn4.MinValue = 0F;
            this.autoIn4.Mute = true;
            this.autoIn4.MuteButtonColor = System.Drawing.Color.Red;
            this.autoIn4.MuteTextColor = System.Drawing.Color.White;
            this.autoIn4.Name = "autoIn4";
            this.autoIn4.NotAutoButtonColor = System.Drawing.Color.Red;
            this.autoIn4.NotAutoTextColor = System.Drawing.Color.White;
            this.autoIn4.Selected = false;
            this.autoIn4.SelectedBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.autoIn4.SelectedBorderColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn4.Size = new System.Drawing.Size(79, 100);
            this.autoIn4.TabIndex = 6;
            this.autoIn4.TrackMaxValue = 100;
            this.autoIn4.TrackMinValue = 0;
            this.autoIn4.Value = 0F;
            // 
            // autoIn2
            // 
            this.autoIn2.Auto = true;
            this.autoIn2.AutoButtonColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn2.AutoMixInSet = null;
            this.autoIn2.AutoTextColor = System.Drawing.Color.White;
            this.autoIn2.DefaultBackColor = System.Drawing.SystemColors.Control;
            this.autoIn2.DefaultBorderColor = System.Drawing.SystemColors.GrayText;
            this.autoIn2.Increment = 0.1F;
            this.autoIn2.LabelText = "In";
            this.autoIn2.Location = new System.Drawing.Point(82, 49);
            this.autoIn2.MaxValue = 100F;
            this.autoIn2.MinValue = 0F;
            this.autoIn2.Mute = true;
            this.autoIn2.MuteButtonColor = System.Drawing.Color.Red;
            this.autoIn2.MuteTextColor = System.Drawing.Color.White;
            this.autoIn2.Name = "autoIn2";
            this.autoIn2.NotAutoButtonColor = System.Drawing.Color.Red;
            this.autoIn2.NotAutoTextColor = System.Drawing.Color.White;
            this.autoIn2.Selected = false;
            this.autoIn2.SelectedBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.autoIn2.SelectedBorderColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn2.Size = new System.Drawing.Size(79, 100);
            this.autoIn2.TabIndex = 4;
            this.autoIn2.TrackMaxValue = 100;
            this.autoIn2.TrackMinValue = 0;
            this.autoIn2.Value = 0F;
            // 
            // autoIn5
            // 
            this.autoIn5.Auto = true;
            this.autoIn5.AutoButtonColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn5.AutoMixInSet = null;
            this.autoIn5.AutoTextColor = System.Drawing.Color.White;
            this.autoIn5.DefaultBackColor = System.Drawing.SystemColors.Control;
            this.autoIn5.DefaultBorderColor = System.Drawing.SystemColors.GrayText;
            this.autoIn5.Increment = 0.1F;
            this.autoIn5.LabelText = "In";
            this.autoIn5.Location = new System.Drawing.Point(1, 151);
            this.autoIn5.MaxValue = 100F;
            this.autoIn5.MinValue = 0F;
            this.autoIn5.Mute = true;
            this.autoIn5.MuteButtonColor = System.Drawing.Color.Red;
            this.autoIn5.MuteTextColor = System.Drawing.Color.White;
            this.autoIn5.Name = "autoIn5";
            this.autoIn5.NotAutoButtonColor = System.Drawing.Color.Red;
            this.autoIn5.NotAutoTextColor = System.Drawing.Color.White;
            this.autoIn5.Selected = false;
            this.autoIn5.SelectedBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.autoIn5.SelectedBorderColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn5.Size = new System.Drawing.Size(79, 100);
            this.autoIn5.TabIndex = 7;
            this.autoIn5.TrackMaxValue = 100;
            this.autoIn5.TrackMinValue = 0;
            this.autoIn5.Value = 0F;
            // 
            // autoIn3
            // 
            this.autoIn3.Auto = true;
            this.autoIn3.AutoButtonColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn3.AutoMixInSet = null;
            this.autoIn3.AutoTextColor = System.Drawing.Color.White;
            this.autoIn3.DefaultBackColor = System.Drawing.SystemColors.Control;
            this.autoIn3.DefaultBorderColor = System.Drawing.SystemColors.GrayText;
            this.autoIn3.Increment = 0.1F;
            this.autoIn3.LabelText = "In";
            this.autoIn3.Location = new System.Drawing.Point(163, 49);
            this.autoIn3.MaxValue = 100F;
            this.autoIn3.MinValue = 0F;
            this.autoIn3.Mute = true;
            this.autoIn3.MuteButtonColor = System.Drawing.Color.Red;
            this.autoIn3.MuteTextColor = System.Drawing.Color.White;
            this.autoIn3.Name = "autoIn3";
            this.autoIn3.NotAutoButtonColor = System.Drawing.Color.Red;
            this.autoIn3.NotAutoTextColor = System.Drawing.Color.White;
            this.autoIn3.Selected = false;
            this.autoIn3.SelectedBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.autoIn3.SelectedBorderColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn3.Size = new System.Drawing.Size(79, 100);
            this.autoIn3.TabIndex = 5;
            this.autoIn3.TrackMaxValue = 100;
            this.autoIn3.TrackMinValue = 0;
            this.autoIn3.Value = 0F;
            // 
            // autoIn6
            // 
            this.autoIn6.Auto = true;
            this.autoIn6.AutoButtonColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn6.AutoMixInSet = null;
            this.autoIn6.AutoTextColor = System.Drawing.Color.White;
            this.autoIn6.DefaultBackColor = System.Drawing.SystemColors.Control;
            this.autoIn6.DefaultBorderColor = System.Drawing.SystemColors.GrayText;
            this.autoIn6.Increment = 0.1F;
            this.autoIn6.LabelText = "In";
            this.autoIn6.Location = new System.Drawing.Point(82, 151);
            this.autoIn6.MaxValue = 100F;
            this.autoIn6.MinValue = 0F;
            this.autoIn6.Mute = true;
            this.autoIn6.MuteButtonColor = System.Drawing.Color.Red;
            this.autoIn6.MuteTextColor = System.Drawing.Color.White;
            this.autoIn6.Name = "autoIn6";
            this.autoIn6.NotAutoButtonColor = System.Drawing.Color.Red;
            this.autoIn6.NotAutoTextColor = System.Drawing.Color.White;
            this.autoIn6.Selected = false;
            this.autoIn6.SelectedBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.autoIn6.SelectedBorderColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn6.Size = new System.Drawing.Size(79, 100);
            this.autoIn6.TabIndex = 8;
            this.autoIn6.TrackMaxValue = 100;
            this.autoIn6.TrackMinValue = 0;
            this.autoIn6.Value = 0F;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnReset.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnReset.Location = new System.Drawing.Point(400, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Radius = 1;
            this.btnReset.ShowNice = true;
            this.btnReset.Size = new System.Drawing.Size(64, 23);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "复位";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnExcu
            // 
            this.btnExcu.BaseColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.btnExcu.ForeColor = System.Drawing.Color.White;
            this.btnExcu.Location = new System.Drawing.Point(330, 3);
            this.btnExcu.Name = "btnExcu";
            this.btnExcu.Radius = 1;
            this.btnExcu.ShowNice = true;
            this.btnExcu.Size = new System.Drawing.Size(64, 23);
            this.btnExcu.TabIndex = 11;
            this.btnExcu.Text = "启动";
            this.btnExcu.UseVisualStyleBackColor = true;
            this.btnExcu.Click += new System.EventHandler(this.btnExcu_Click);
            // 
            // myLable2
            // 
            this.myLable2.Font = new System.Drawing.Font("微软雅黑", 8.5F, System.Drawing.FontStyle.Bold);
            this.myLable2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.myLable2.Location = new System.Drawing.Point(400, 26);
            this.myLable2.Margin = new System.Windows.Forms.Padding(0);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(64, 22);
            this.myLable2.TabIndex = 11;
            this.myLable2.Text = "OUT";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = default(AppControl.TextStyle);
            // 
            // btnOut1
            // 
            this.btnOut1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnOut1.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnOut1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOut1.Location = new System.Drawing.Point(400, 49);
            this.btnOut1.Name = "btnOut1";
            this.btnOut1.Radius = 1;
            this.btnOut1.ShowNice = true;
            this.btnOut1.Size = new System.Drawing.Size(64, 21);
            this.btnOut1.TabIndex = 13;
            this.btnOut1.Text = "1";
            this.btnOut1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut1.UseVisualStyleBackColor = false;
            // 
            // btnOut2
            // 
            this.btnOut2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnOut2.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnOut2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOut2.Location = new System.Drawing.Point(400, 74);
            this.btnOut2.Name = "btnOut2";
            this.btnOut2.Radius = 1;
            this.btnOut2.ShowNice = true;
            this.btnOut2.Size = new System.Drawing.Size(64, 21);
            this.btnOut2.TabIndex = 14;
            this.btnOut2.Text = "2";
            this.btnOut2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut2.UseVisualStyleBackColor = false;
            // 
            // btnOut3
            // 
            this.btnOut3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnOut3.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnOut3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOut3.Location = new System.Drawing.Point(400, 99);
            this.btnOut3.Name = "btnOut3";
            this.btnOut3.Radius = 1;
            this.btnOut3.ShowNice = true;
            this.btnOut3.Size = new System.Drawing.Size(64, 21);
            this.btnOut3.TabIndex = 15;
            this.btnOut3.Text = "3";
            this.btnOut3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut3.UseVisualStyleBackColor = false;
            // 
            // btnOut4
            // 
            this.btnOut4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnOut4.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnOut4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOut4.Location = new System.Drawing.Point(400, 124);
            this.btnOut4.Name = "btnOut4";
            this.btnOut4.Radius = 1;
            this.btnOut4.ShowNice = true;
            this.btnOut4.Size = new System.Drawing.Size(64, 21);
            this.btnOut4.TabIndex = 16;
            this.btnOut4.Text = "4";
            this.btnOut4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut4.UseVisualStyleBackColor = false;
            // 
            // btnOut5
            // 
            this.btnOut5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnOut5.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnOut5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOut5.Location = new System.Drawing.Point(400, 149);
            this.btnOut5.Name = "btnOut5";
            this.btnOut5.Radius = 1;
            this.btnOut5.ShowNice = true;
            this.btnOut5.Size = new System.Drawing.Size(64, 21);
            this.btnOut5.TabIndex = 17;
            this.btnOut5.Text = "5";
            this.btnOut5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut5.UseVisualStyleBackColor = false;
            // 
            // btnOut6
            // 
            this.btnOut6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnOut6.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnOut6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOut6.Location = new System.Drawing.Point(400, 174);
            this.btnOut6.Name = "btnOut6";
            this.btnOut6.Radius = 1;
            this.btnOut6.ShowNice = true;
            this.btnOut6.Size = new System.Drawing.Size(64, 21);
            this.btnOut6.TabIndex = 18;
            this.btnOut6.Text = "6";
            this.btnOut6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut6.UseVisualStyleBackColor = false;
            // 
            // btnOut7
            // 
            this.btnOut7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnOut7.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnOut7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOut7.Location = new System.Drawing.Point(400, 199);
            this.btnOut7.Name = "btnOut7";
            this.btnOut7.Radius = 1;
            this.btnOut7.ShowNice = true;
            this.btnOut7.Size = new System.Drawing.Size(64, 21);
            this.btnOut7.TabIndex = 19;
            this.btnOut7.Text = "7";
            this.btnOut7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut7.UseVisualStyleBackColor = false;
            // 
            // btnOut8
            // 
            this.btnOut8.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnOut8.BaseColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.btnOut8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOut8.Location = new System.Drawing.Point(400, 224);
            this.btnOut8.Name = "btnOut8";
            this.btnOut8.Radius = 1;
            this.btnOut8.ShowNice = true;
            this.btnOut8.Size = new System.Drawing.Size(64, 21);
            this.btnOut8.TabIndex = 20;
            this.btnOut8.Text = "8";
            this.btnOut8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut8.UseVisualStyleBackColor = false;
            // 
            // autoIn7
            // 
            this.autoIn7.Auto = true;
            this.autoIn7.AutoButtonColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn7.AutoMixInSet = null;
            this.autoIn7.AutoTextColor = System.Drawing.Color.White;
            this.autoIn7.DefaultBackColor = System.Drawing.SystemColors.Control;
            this.autoIn7.DefaultBorderColor = System.Drawing.SystemColors.GrayText;
            this.autoIn7.Increment = 0.1F;
            this.autoIn7.LabelText = "In";
            this.autoIn7.Location = new System.Drawing.Point(163, 151);
            this.autoIn7.MaxValue = 100F;
            this.autoIn7.MinValue = 0F;
            this.autoIn7.Mute = true;
            this.autoIn7.MuteButtonColor = System.Drawing.Color.Red;
            this.autoIn7.MuteTextColor = System.Drawing.Color.White;
            this.autoIn7.Name = "autoIn7";
            this.autoIn7.NotAutoButtonColor = System.Drawing.Color.Red;
            this.autoIn7.NotAutoTextColor = System.Drawing.Color.White;
            this.autoIn7.Selected = false;
            this.autoIn7.SelectedBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.autoIn7.SelectedBorderColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn7.Size = new System.Drawing.Size(79, 100);
            this.autoIn7.TabIndex = 9;
            this.autoIn7.TrackMaxValue = 100;
            this.autoIn7.TrackMinValue = 0;
            this.autoIn7.Value = 0F;
            // 
            // autoIn8
            // 
            this.autoIn8.Auto = true;
            this.autoIn8.AutoButtonColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn8.AutoMixInSet = null;
            this.autoIn8.AutoTextColor = System.Drawing.Color.White;
            this.autoIn8.DefaultBackColor = System.Drawing.SystemColors.Control;
            this.autoIn8.DefaultBorderColor = System.Drawing.SystemColors.GrayText;
            this.autoIn8.Increment = 0.1F;
            this.autoIn8.LabelText = "In";
            this.autoIn8.Location = new System.Drawing.Point(244, 151);
            this.autoIn8.MaxValue = 100F;
            this.autoIn8.MinValue = 0F;
            this.autoIn8.Mute = true;
            this.autoIn8.MuteButtonColor = System.Drawing.Color.Red;
            this.autoIn8.MuteTextColor = System.Drawing.Color.White;
            this.autoIn8.Name = "autoIn8";
            this.autoIn8.NotAutoButtonColor = System.Drawing.Color.Red;
            this.autoIn8.NotAutoTextColor = System.Drawing.Color.White;
            this.autoIn8.Selected = false;
            this.autoIn8.SelectedBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.autoIn8.SelectedBorderColor = System.Drawing.Color.FromArgb(0, 166, 82);
            this.autoIn8.Size = new System.Drawing.Size(79, 100);
            this.autoIn8.TabIndex = 10;
            this.autoIn8.TrackMaxValue = 100;
            this.autoIn8.TrackMinValue = 0;
            this.autoIn8.Value = 0F;
            // 
            // tb_MixGain
            // 
            this.tb_MixGain.BackColor = System.Drawing.Color.Transparent;
            this.tb_MixGain.ButtonColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.tb_MixGain.ButtonFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_MixGain.ButtonFontColor = System.Drawing.SystemColors.WindowText;
            this.tb_MixGain.ButtonImage = true;
            this.tb_MixGain.ChannelId = 0;
            this.tb_MixGain.ChannelName = "";
            this.tb_MixGain.ControlIndex = null;
            this.tb_MixGain.Location = new System.Drawing.Point(325, 49);
            this.tb_MixGain.LocationX = 18;
            this.tb_MixGain.MaxValue = 6F;
            this.tb_MixGain.MinValue = -60F;
            this.tb_MixGain.ModAddr = 0;
            this.tb_MixGain.MuteColor = System.Drawing.Color.Red;
            this.tb_MixGain.MuteValue = ((byte)(0));
            this.tb_MixGain.Name = "tb_MixGain";
            this.tb_MixGain.PhaseColor = System.Drawing.Color.Red;
            this.tb_MixGain.PhaseValue = ((byte)(0));
            this.tb_MixGain.Places = 1;
            this.tb_MixGain.ShowBtnBorder = true;
            this.tb_MixGain.ShowInvertButton = false;
            this.tb_MixGain.ShowMuteButton = false;
            this.tb_MixGain.ShowSpeak = true;
            this.tb_MixGain.ShowUpDown = true;
            this.tb_MixGain.Size = new System.Drawing.Size(72, 196);
            this.tb_MixGain.SmallChange = 0.1F;
            this.tb_MixGain.TabIndex = 21;
            this.tb_MixGain.Text = "In0-Out2";
            this.tb_MixGain.TextColor = System.Drawing.Color.DimGray;
            this.tb_MixGain.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_MixGain.TickFrequency = 15;
            this.tb_MixGain.TickLargeStep = 1;
            this.tb_MixGain.TickStep = 3;
            this.tb_MixGain.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_MixGain.TickType = AppControl.MyNiceTextBar.TickMode.Custom;
            this.tb_MixGain.TitleBoxColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.tb_MixGain.TitleType = AppControl.MyNiceTextBar.TitleMode.Bottom;
            this.tb_MixGain.TitleVisible = false;
            this.tb_MixGain.TrackBarBackColor = System.Drawing.Color.FromArgb(24, 130, 198);
            this.tb_MixGain.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tb_MixGain.Unit = "dB";
            this.tb_MixGain.UpDownTextWith = 71;
            this.tb_MixGain.Value = -40F;
            // 
            // AutoMixControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tb_MixGain);
            this.Controls.Add(this.btnOut8);
            this.Controls.Add(this.btnOut7);
            this.Controls.Add(this.btnOut6);
            this.Controls.Add(this.btnOut5);
            this.Controls.Add(this.btnOut4);
            this.Controls.Add(this.btnOut3);
            this.Controls.Add(this.btnOut2);
            this.Controls.Add(this.btnOut1);
            this.Controls.Add(this.btnExcu);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.autoIn8);
            this.Controls.Add(this.autoIn7);
            this.Controls.Add(this.autoIn6);
            this.Controls.Add(this.autoIn3);
            this.Controls.Add(this.autoIn5);
            this.Controls.Add(this.autoIn2);
            this.Controls.Add(this.autoIn4);
            this.Controls.Add(this.autoIn1);
            this.Controls.Add(this.autoSlope);
            this.Controls.Add(this.autoGain);
            this.Controls.Add(this.myLable2);
            this.Name = "AutoMixControl";
            this.Size = new System.Drawing.Size(467, 254);
            this.ResumeLayout(false);
        }
    }
}
