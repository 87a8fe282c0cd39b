/*
 * Lets the user view and rename a device's input and output channels. On load it takes a DevMess
 * from the row's "mess" column and fills each text box from InputNames or OutputNames, keyed by
 * the box name. It also localizes the labels and hides rows beyond the device's channel counts. OK
 * writes the edits back, and for keys also in ChannelNames it builds one write frame per channel;
 * Close changes nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    public partial class FrmRoute : Win8Base, ILangForm
    {
        /// <summary>
        /// The "mess" column must hold a DevMess, and the "unit" column gives the window title.
        /// </summary>
        private DataRow _dr = null;

        public FrmRoute(DataRow dr)
        {
            _dr = dr;
            InitializeComponent();
        }

        private void FrmRoute_Load(object sender, EventArgs e)
        {
            //界面使用平台色
            SetColor();
            DevMess mess = _dr["mess"] as DevMess;
            this.Text = _dr["unit"].ToString();
            foreach (Control con in GpLabels.Controls)
            {
                if (con is MyTextBox && con.Name != "txt_DevName")
                {
                    if (mess.InputNames.ContainsKey(con.Name))
                    {
                        con.Text = mess.InputNames[con.Name];
                    }
                    else if (mess.OutputNames.ContainsKey(con.Name))
                    {
                        con.Text = mess.OutputNames[con.Name];
                    }
                }
                // The label suffix is taken from the control name: lbl_InC becomes the C0018 text
                // plus " C：", and lbl_Out3 becomes the C0019 text plus " 3：".
                if (con.Name.Contains("lbl_Out"))
                {
                    con.Text = AppCommon.GetText("C0019") + con.Name.Replace("lbl_Out", " ") + "：";
                }
                else if (con.Name.Contains("lbl_In"))
                {
                    con.Text = AppCommon.GetText("C0018") + con.Name.Replace("lbl_In", " ") + "：";
                }
                // Each box and its label share a Tag from 0 to 7, so they hide together; with
                // InputNum 4, tags 4 to 7 (In4–In7 and Input E–H) are hidden. Contains is
                // case-sensitive, so label1 and myLine1 match neither branch.
                if (con.Name.Contains("In"))
                {
                    int index = int.Parse(con.Tag.ToString());
                    if (index > mess.InputNum - 1) con.Visible = false;
                }
                else if (con.Name.Contains("Out"))
                {
                    int index = int.Parse(con.Tag.ToString());
                    if (index > mess.OutputNum - 1) con.Visible = false;
                }
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DevMess mess = _dr["mess"] as DevMess;
            CSysMess.Saved = false;
            foreach (Control con in GpLabels.Controls)
            {
                if (con is MyTextBox && con.Name != "txt_DevName")
                {
                    // Inputs are checked first, so a key found in both dictionaries is written
                    // only as an input.
                    if (mess.InputNames.ContainsKey(con.Name))
                    {
                        mess.InputNames[con.Name] = con.Text;
                        if (mess.ChannelNames != null && mess.ChannelNames.ContainsKey(con.Name))
                        {
                            // The name is padded with '\0' to eight chars, so "MIC" becomes MIC
                            // followed by five nulls.
                            mess.ChannelNames[con.Name].Chanel_Name_Set.Name = con.Text.PadRight(8, '\0').ToCharArray();
                            FrameBuild.BuildFrame(_dr, mess.ChannelNames[con.Name], CFunIndex.w_Reg_Chanel_Name, false);
                        }
                    }
                    else if (mess.OutputNames.ContainsKey(con.Name))
                    {
                        mess.OutputNames[con.Name] = con.Text;
                        if (mess.ChannelNames != null && mess.ChannelNames.ContainsKey(con.Name))
                        {
                            mess.ChannelNames[con.Name].Chanel_Name_Set.Name = con.Text.PadRight(8, '\0').ToCharArray();
                            FrameBuild.BuildFrame(_dr, mess.ChannelNames[con.Name], CFunIndex.w_Reg_Chanel_Name, false);
                        }
                    }
                }
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Cancel skips the write-back, so the dictionaries keep the names they had on load.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #region 多语言

        public void SetLanguage()
        {
            AppCommon.SetText(this);
        }

        public void SetColor()
        {
            Color backColor = ControlMess.AppColor;
            btn_Close.BaseColor = backColor;
            btn_Ok.BaseColor = backColor;
        }

        #endregion
    }
}
