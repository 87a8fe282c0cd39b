/*
 * Dialog that picks the device connection type and writes it into CSysMess.SystemSet. The combo
 * entries COM, USB, UDP and TCP map by position onto PortTypes. Load turns the saved type into a
 * list entry, and SelectedPortType turns the chosen entry back into a type. SetEnable enables the
 * serial controls only for COM and the IP box only for UDP and TCP.
 */
using System;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 端口选择窗口：连接方式（COM/USB/UDP/TCP）、串口与波特率、IP地址
    /// </summary>
    public partial class FrmPortSelect : FrmPortSelecta
    {
        /// <summary>
        /// cob_Type 各项对应的 SystemSet.PortType
        /// </summary>
        private static readonly int[] PortTypes = { 0, 2, 3, 5 };

        public FrmPortSelect()
        {
            InitializeComponent();
        }

        private void FrmPortSelect_Load(object sender, EventArgs e)
        {
            int index = Array.IndexOf(PortTypes, CSysMess.SystemSet.PortType);
            // A saved type that is not in PortTypes falls back to the first entry, COM. For
            // example, a saved type 3 is found at index 2 and shows UDP.
            if (index < 0) index = 0;
            cob_Type.Text = cob_Type.Items[index];
            txt_IP.Text = CSysMess.SystemSet.IPAddress ?? "";
            SetEnable();
            btn_Ok.BaseColor = btn_Cancel.BaseColor = ControlMess.AppColor;
        }

        /// <summary>
        /// 当前选择的连接方式
        /// </summary>
        private int SelectedPortType
        {
            get
            {
                int index = Array.IndexOf(cob_Type.Items, cob_Type.Text);
                // Text that is not in the list also maps to type 0.
                return index < 0 ? PortTypes[0] : PortTypes[index];
            }
        }

        private void SetEnable()
        {
            int type = SelectedPortType;
            cob_Port.Enabled = cob_Rate.Enabled = (type == 0);
            txt_IP.Enabled = (type == 3 || type == 5);
        }

        private void cob_Type_SelectIdChanged(object sender, EventArgs e)
        {
            SetEnable();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            int type = SelectedPortType;
            // The serial port is opened and saved by SetPort; a port that cannot be used keeps
            // the dialog open.
            if (type == 0 && !SetPort()) return;
            CSysMess.SystemSet.PortType = type;
            // The IP address is overwritten only for UDP or TCP, so choosing COM or USB keeps the
            // last one entered.
            if (type == 3 || type == 5) CSysMess.SystemSet.IPAddress = txt_IP.Text.Trim();
            if (type != 0)
            {
                // The port names the link: "USB", or the device's IP address.
                CSysMess.Port = (type == 2) ? "USB" : CSysMess.SystemSet.IPAddress;
                CSysMess.SystemSet.Port = CSysMess.Port;
            }
            // Saved only after every field above is set, so the stored settings match the choice.
            CCommon.SaveSystemSet();
            DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
