using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using AppHelper;

namespace DevOperate
{
    /// <summary>
    /// 网络模块搜索与配置 (the serial-to-Ethernet modules; frames in NetDev). The search and the
    /// configuration frames go by UDP to the App.config keys NetScanAddress (default the broadcast
    /// 255.255.255.255) and NetScanPort (default 1901); the answers come back to the sending socket.
    /// </summary>
    public class ScanNetWorkDev
    {
        public delegate void NetDeviceEvents(NetDev netDev);
        public delegate void NetDeviceSaveParaCallBack(byte[] buffer);

        /// <summary>A module answered the search.</summary>
        public static event NetDeviceEvents FoundNetDeviceEvents;
        /// <summary>A module answered the parameter request.</summary>
        public static event NetDeviceEvents GetNetDeviceParaEvents;
        /// <summary>A module acknowledged a set or restart (FF 01 cmd 4B).</summary>
        public static event NetDeviceSaveParaCallBack NetDeviceSaveParaCallBackEvents;

        /// <summary>The modules found, by MAC.</summary>
        public static Dictionary<string, NetDev> netDevList = new Dictionary<string, NetDev>();

        public const string AddressSetting = "NetScanAddress";
        public const string PortSetting = "NetScanPort";

        private UdpClient _udp;
        private IPEndPoint _target;
        private Thread _recvThd;

        public ScanNetWorkDev()
        {
            string addr = ConfigurationManager.AppSettings[AddressSetting];
            string port = ConfigurationManager.AppSettings[PortSetting];
            _target = new IPEndPoint(IPAddress.Parse(string.IsNullOrEmpty(addr) ? "255.255.255.255" : addr),
                string.IsNullOrEmpty(port) ? 1901 : int.Parse(port));
            _udp = new UdpClient(0);
            _udp.EnableBroadcast = true;
            _recvThd = new Thread(Receive);
            _recvThd.IsBackground = true;
            _recvThd.Start();
        }

        /// <summary>搜索模块: FF 01 01 02</summary>
        public void ScanStart()
        {
            ScanStart(new byte[] { 0xFF, 0x01, 0x01, 0x02 });
        }

        /// <summary>Sends one module frame (NetDev's parameter, set and restart frames).</summary>
        public void ScanStart(byte[] frame)
        {
            try
            {
                _udp.Send(frame, frame.Length, _target);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
        }

        private void Receive()
        {
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] data;
                try
                {
                    data = _udp.Receive(ref remote);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    if (data.Length == 4 && data[0] == 0xFF && data[1] == 0x01 && data[3] == 0x4B)
                    {
                        if (NetDeviceSaveParaCallBackEvents != null) NetDeviceSaveParaCallBackEvents(data);
                        continue;
                    }
                    NetDev dev;
                    lock (netDevList)
                        dev = NetDev.RestoreNetDevInfo(netDevList, data, data.Length);
                    if (dev == null)
                        continue;
                    if (data[2] == 0x01)
                    {
                        if (FoundNetDeviceEvents != null) FoundNetDeviceEvents(dev);
                    }
                    else if (GetNetDeviceParaEvents != null)
                        GetNetDeviceParaEvents(dev);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                }
            }
        }

        /// <summary>The address answers a ping (it is in use).</summary>
        public static bool PingIP(string ip)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    return ping.Send(ip, 1000).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
