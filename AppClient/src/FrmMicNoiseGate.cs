/*
 * Edits noise-gate settings for a line input and two mic modes. On load it reads threshold and
 * attack limits from the current device's definition table, pulls each stored gate entry into
 * those limits and shows it in its row. OK rebuilds the whole list from the controls and saves it.
 * Each checkbox enables or disables the two value boxes in its row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    public partial class FrmMicNoiseGate : Win8Base
    {
        #region 构造函数

        public FrmMicNoiseGate()
        {
            InitializeComponent();
        }
        #endregion
        #region 窗体事件

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmMicNoiseGate_Load(object sender, EventArgs e)
        {
            #region 获取噪声门限参数范围
            // Without a current device row, the limits set in the designer stay in force: Thrd
            // from -60 to 0 and Attack from 9 to 8686.
            if (CSysMess.CurDevRow != null)
            {
                DataTable defDt = CSysMess.CurDevRow["defdt"] as DataTable;
                string filter = "module='NG' and chntype='In'";
                // drM[0] requires the filter to match at least one row; an empty result throws
                // IndexOutOfRangeException.
                DataRow[] drM = defDt.Select(filter + " and parmname='Thrd'");
                // One Thrd range is applied to all three threshold boxes. It is parsed with the
                // database culture so the decimal separator matches the stored text.
                this.txt_ThrdLine.MaxValue =
                txt_ThrdMicMode1.MaxValue =
                txt_ThrdMicMode2.MaxValue = float.Parse(drM[0]["maxvalue"].ToString(),
                    CSysMess.dbCultureInfo);
                this.txt_ThrdLine.MinValue =
                txt_ThrdMicMode1.MinValue =
                txt_ThrdMicMode2.MinValue = float.Parse(drM[0]["minvalue"].ToString(),
                    CSysMess.dbCultureInfo);
                DataRow[] drT = defDt.Select(filter + " and parmname='Attack'");
                // Attack limits are parsed as unsigned integers with the current culture, so a
                // negative or fractional value in the table will not parse.
                this.txt_AttackLine.MaxValue =
                    txt_AttackMicMode1.MaxValue =
                    txt_AttackMicMode2.MaxValue = uint.Parse(drT[0]["maxvalue"].ToString());
                this.txt_AttackLine.MinValue =
                    txt_AttackMicMode1.MinValue =
                    txt_AttackMicMode2.MinValue = uint.Parse(drT[0]["minvalue"].ToString());
            }
            #endregion
            #region 加载数据
            if (CSysMess.SystemSet.MicNG != null)
            {
                foreach (MicNoiseGate mng in CSysMess.SystemSet.MicNG)
                {
                    // Clamping uses the Line boxes' limits, which equal the mic boxes' limits. It
                    // writes into the stored objects themselves, so an entry with Thrd -75 and a
                    // minimum of -60 holds -60 in SystemSet even if the dialog is later cancelled.
                    if (mng.Thrd > txt_ThrdLine.MaxValue) mng.Thrd = txt_ThrdLine.MaxValue;
                    if (mng.Thrd < txt_ThrdLine.MinValue) mng.Thrd = txt_ThrdLine.MinValue;
                    if (mng.Attack > txt_AttackLine.MaxValue) mng.Attack = Convert.ToUInt32(txt_AttackLine.MaxValue);
                    if (mng.Attack < txt_AttackLine.MinValue) mng.Attack = Convert.ToUInt32(txt_AttackLine.MinValue);
                    // Entries whose mode is not one of these three are skipped. If two entries
                    // share a mode, the later one wins.
                    switch (mng.MicMode)
                    {
                        case MicNoiseGateMode.Line:
                            chkLineOn.Checked = mng.OnSwitch;
                            txt_ThrdLine.Text = mng.Thrd.ToString();
                            txt_AttackLine.Text = mng.Attack.ToString();
                            break;
                        case MicNoiseGateMode.MicMode1:
                            chkMicMode1On.Checked = mng.OnSwitch;
                            txt_ThrdMicMode1.Text = mng.Thrd.ToString();
                            txt_AttackMicMode1.Text = mng.Attack.ToString();
                            break;
                        case MicNoiseGateMode.MicMode2:
                            chkMicMode2On.Checked = mng.OnSwitch;
                            txt_ThrdMicMode2.Text = mng.Thrd.ToString();
                            txt_AttackMicMode2.Text = mng.Attack.ToString();
                            break;
                    }
                }
            }
            #endregion
            // Called once directly so each row's enabled state matches its loaded checkbox, even
            // when setting Checked raised no CheckedChanged event.
            chkOn_CheckedChanged(null, null);
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (CSysMess.SystemSet.MicNG != null) CSysMess.SystemSet.MicNG.Clear();
            // The new list always holds exactly three entries, in the order Line, MicMode1,
            // MicMode2.
            CSysMess.SystemSet.MicNG = generalMicNgList();
            CCommon.SaveSystemSet();
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        /// <summary>
        /// One handler serves all three checkboxes. It refreshes every row instead of reading
        /// sender, so the direct call with null arguments works.
        /// </summary>
        private void chkOn_CheckedChanged(object sender, EventArgs e)
        {
            this.txt_ThrdLine.Enabled = txt_AttackLine.Enabled = chkLineOn.Checked;
            this.txt_ThrdMicMode1.Enabled = txt_AttackMicMode1.Enabled = chkMicMode1On.Checked;
            this.txt_ThrdMicMode2.Enabled = txt_AttackMicMode2.Enabled = chkMicMode2On.Checked;
        }
        /// <summary>
        /// 生成噪声门限
        /// </summary>
        private List<MicNoiseGate> generalMicNgList()
        {
            List<MicNoiseGate> retMng = new List<MicNoiseGate>();
            MicNoiseGate lineng = new MicNoiseGate();
            lineng.MicMode = MicNoiseGateMode.Line;
            lineng.OnSwitch = this.chkLineOn.Checked;
            lineng.Thrd = this.txt_ThrdLine.Value;
            // Convert.ToUInt32 rounds the float to the nearest integer; with Places at 0 the box
            // already holds a whole number.
            lineng.Attack = Convert.ToUInt32(this.txt_AttackLine.Value);
            retMng.Add(lineng);
            MicNoiseGate micmode1ng = new MicNoiseGate();
            micmode1ng.MicMode = MicNoiseGateMode.MicMode1;
            micmode1ng.OnSwitch = this.chkMicMode1On.Checked;
            micmode1ng.Thrd = this.txt_ThrdMicMode1.Value;
            micmode1ng.Attack = Convert.ToUInt32(this.txt_AttackMicMode1.Value);
            retMng.Add(micmode1ng);
            MicNoiseGate micmode2ng = new MicNoiseGate();
            micmode2ng.MicMode = MicNoiseGateMode.MicMode2;
            micmode2ng.OnSwitch = this.chkMicMode2On.Checked;
            micmode2ng.Thrd = this.txt_ThrdMicMode2.Value;
            micmode2ng.Attack = Convert.ToUInt32(this.txt_AttackMicMode2.Value);
            retMng.Add(micmode2ng);
            return retMng;
        }
    }
}
