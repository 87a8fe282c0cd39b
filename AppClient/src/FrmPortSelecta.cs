/*
 * Serial port chooser: on load it lists only ports that can be opened and preselects the saved
 * port and rate; SetPort stores the choice, opens the port and saves the settings.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 串口选择窗口
    /// </summary>
    public partial class FrmPortSelecta : FormBase
    {
        public FrmPortSelecta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void FrmPortSelecta_Load(object sender, EventArgs e)
        {
            if (CSysMess.Port != null && CSysMess.Port != "")
            {
                // Closes the port the program holds so it can be probed like the others.
                PortHelper.CloseComPort();
            }
            string[] portName = SerialPort.GetPortNames();

            List<string> temppp = new List<string>();
            // Each port is opened and closed once; any that throws on Open is left out of the
            // list.
            using (MySerialPort port = new MySerialPort())
            {
                foreach (string tempPort in portName)
                {
                    try
                    {
                        port.PortName = tempPort;
                        port.Open();
                    }
                    catch
                    {
                        continue;
                    }
                    port.Close();
                    temppp.Add(tempPort);
                }
            }
            cob_Port.Items = temppp.ToArray();

            if (cob_Port.Items.Length != 0)
            {
                // The saved port is reselected only if it is still available, else the first
                // listed one.
                if (CSysMess.Port != "" && temppp.Contains(CSysMess.Port))
                {
                    cob_Port.Text = CSysMess.Port;

                }
                else
                {
                    cob_Port.Text = cob_Port.Items[0];
                }

            }
            cob_Rate.Text = CSysMess.BaudRate.ToString() + " bps";
        }

        /// <summary>
        /// 设置串口
        /// </summary>
        /// <returns></returns>
        public bool SetPort()
        {
            if (String.IsNullOrEmpty(cob_Port.Text))
            {
                AppCommon.ShowTips("M0015");
                return false;
            }
            CSysMess.Port = cob_Port.Text;
            // Example: 115200 bps becomes 115200; 9600  bps becomes 9600 plus a trailing space,
            // which Convert.ToInt32 accepts.
            CSysMess.BaudRate = Convert.ToInt32(cob_Rate.Text.Replace(" bps", ""));
            bool isok = PortHelper.OpenComPort(CSysMess.Port, CSysMess.BaudRate, 8);
            if (isok == false)
            {
                AppCommon.ShowTips("M0004");
            }
            // Settings are saved even when opening fails; the return value reports the outcome.
            CSysMess.SystemSet.BaudRate = CSysMess.BaudRate;
            CSysMess.SystemSet.Port = CSysMess.Port;
            CCommon.SaveSystemSet();
            return isok;
        }

    }
}
