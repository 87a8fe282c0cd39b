/*
 * Dialog that asks for a preset name, then either writes a channel's current EQ settings to a file
 * in the EQPresets folder under the startup path, or renames an existing preset file. The caller
 * sets Channel, DevRow and PresetIndex before showing it, and also IsRename and SavePath when
 * renaming. On OK the caller reads back SavePath and PresetName. The file name is the typed name
 * plus an extension built from the channel and the device's unit value.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AppHelper;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// EQ预设名称窗口：存储或重命名一个通道的EQ预设文件
    /// </summary>
    public partial class FrmEqPreseta : Win8Base
    {
        public FrmEqPreseta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 预设名称
        /// </summary>
        public string PresetName { get; set; }

        /// <summary>
        /// 预设位置（从0开始）
        /// </summary>
        public int PresetIndex { get; set; }

        /// <summary>
        /// 通道
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// 操作的设备
        /// </summary>
        public DataRow DevRow { get; set; }

        /// <summary>
        /// 是否为重命名
        /// </summary>
        public bool IsRename { get; set; }

        /// <summary>
        /// 预设文件路径
        /// </summary>
        public string SavePath { get; set; }

        private void FrmEqPreseta_Load(object sender, EventArgs e)
        {
            txt_name.Text = PresetName ?? "";
            SetColor();
        }

        /// <summary>
        /// A whitespace-only name leaves the dialog open. Otherwise both branches end by storing
        /// the final path and name for the caller and closing with OK, even when a rename changed
        /// nothing.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string name = txt_name.Text.Trim();
            if (name == "") return;

            DevMess dm = DevRow["mess"] as DevMess;
            string peqpath = Application.StartupPath + @"\EQPresets";
            if (!Directory.Exists(peqpath))
            {
                Directory.CreateDirectory(peqpath);
            }
            // Same extension as FrmEqPreset reads: ".E" + channel type + unit tail.
            string eqStatus = ".E" + Channel.Substring(0, Channel.Length - 1) + DevRow["unit"].ToString().Substring(4);
            string path = peqpath + "\\" + name + eqStatus;

            if (IsRename)
            {
                if (SavePath != null && SavePath != path)
                {
                    // File.Move fails when the target already exists, so a file that already has
                    // the new name is removed first. When the path is unchanged or SavePath is
                    // null, no move happens.
                    if (File.Exists(path)) File.Delete(path);
                    File.Move(SavePath, path);
                }
            }
            else
            {
                // The slot gets a new file; files held by the slot before are removed.
                foreach (string filename in Directory.GetFiles(peqpath))
                {
                    // Only files whose path contains this channel-and-unit extension are read. A
                    // file that reads as null is kept, and a file is deleted only when both
                    // product id and slot index match.
                    if (!filename.Contains(eqStatus)) continue;
                    DevEqPreset old = CCommon.ReadEqPreset(filename);
                    if (old != null && old.ProId == dm.DevInf.ProId && old.Index == PresetIndex)
                        File.Delete(filename);
                }

                DevEqPreset preset = new DevEqPreset();
                preset.ProId = dm.DevInf.ProId;
                // InOrOut is 1 when the channel name contains "In" and 2 otherwise. HPF and LPF
                // settings are stored only when the device holds them for this channel.
                preset.InOrOut = Channel.Contains("In") ? 1 : 2;
                preset.Index = PresetIndex;
                preset.EqPreset = dm.PeqList[Channel];
                if (dm.HpfList.ContainsKey(Channel)) preset.HpfPreset = dm.HpfList[Channel];
                if (dm.LpfList.ContainsKey(Channel)) preset.LpfPreset = dm.LpfList[Channel];
                File.WriteAllBytes(path, ObjHelper.SerializeObject(preset));
            }

            SavePath = path;
            PresetName = name;
            DialogResult = DialogResult.OK;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SetColor()
        {
            Color co = AppControl.ControlMess.AppColor;
            btn_Close.BaseColor = co;
            btn_Ok.BaseColor = co;
        }
    }
}
