/*
 * Keeps one connected UdpClient per device IP in UdpList and runs a single background thread that
 * takes the next frame from DataSend and sends it on the matching endpoint. The thread feeds the
 * answer datagrams into that endpoint's Reader until DataSend.Deliver reports the answer complete
 * or TimeOut passes. The result then goes to DataSend.Answered, and DevReconnect fires when a
 * device whose project row was offline answers in full. A frame goes out only when StateFor finds
 * or opens an endpoint for its key, and SendThreadStart replaces any running send thread.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AppHelper;

namespace DevOperate
{
    /// <summary>UDP 发送: frames of DataSend.DevFrameList as datagrams to the device's IP.</summary>
    public static class UdpSend
    {
        public delegate void OffLine(string key);
        public delegate void Reconnect(string key);

        public static event OffLine DevOffLine;
        public static event Reconnect DevReconnect;

        public static Thread SendThd;

        /// <summary>UDP endpoints by IP.</summary>
        public static Dictionary<string, UdpState> UdpList = new Dictionary<string, UdpState>();

        /// <summary>App.config key of the device's UDP port (default 4001).</summary>
        public const string PortSetting = "DevicePort";
        /// <summary>
        /// Milliseconds the send thread waits for one frame's answer before passing the incomplete
        /// result to DataSend.Answered.
        /// </summary>
        public static int TimeOut = 1000;

        private static volatile bool _running = false;
        /// <summary>
        /// One receive buffer shared by every endpoint; only the send thread reads into it.
        /// </summary>
        private static byte[] buffer = new byte[UdpRec.BufferSize];

        public static bool ConnectUDP(string ip)
        {
            ip = ip.Trim();
            try
            {
                string port = ConfigurationManager.AppSettings[PortSetting];
                UdpState state = new UdpState();
                state.ipEndPoint = new IPEndPoint(IPAddress.Parse(ip), string.IsNullOrEmpty(port) ? 4001 : int.Parse(port));
                state.udpClient = new UdpClient();
                state.udpClient.Connect(state.ipEndPoint);
                // The new client is connected before the old client for this IP is closed and
                // replaced, so a parse or connect failure leaves any existing endpoint in place.
                CloseUDP(ip);
                lock (UdpList)
                    UdpList[ip] = state;
                CSysMess.Connected = true;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                return false;
            }
        }

        public static void CloseUDP(string ip)
        {
            UdpState state;
            lock (UdpList)
            {
                if (!UdpList.TryGetValue(ip, out state))
                    return;
                UdpList.Remove(ip);
                // Connected follows whether any endpoint remains: closing one of two IPs leaves it
                // true, and closing the last one sets it false.
                CSysMess.Connected = UdpList.Count > 0;
            }
            state.udpClient.Close();
        }

        /// <summary>本机 IP (the first IPv4 address of this host).</summary>
        public static string GetHostIP()
        {
            foreach (IPAddress addr in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                    return addr.ToString();
            }
            // When the host has no IPv4 address, the loopback address is returned instead.
            return IPAddress.Loopback.ToString();
        }

        public static void SendThreadStart()
        {
            SendThreadClose();
            _running = true;
            SendThd = new Thread(Send);
            SendThd.IsBackground = true;
            SendThd.Start();
        }

        public static void SendThreadClose()
        {
            _running = false;
            // Waits up to 2 s for the old thread. The join is skipped when this is called from the
            // send thread itself, which would otherwise wait on itself.
            if (SendThd != null && SendThd.IsAlive && SendThd != Thread.CurrentThread)
                SendThd.Join(2000);
        }

        /// <summary>发送线程: one frame at a time; the answer's datagrams go to DataReceive until it is complete.</summary>
        private static void Send()
        {
            // The identity check makes an older thread that outlived the 2 s join leave its loop
            // once SendThd points at its replacement.
            while (_running && SendThd == Thread.CurrentThread)
            {
                try
                {
                    string key;
                    DataFrame df = DataSend.NextFrame(out key);
                    if (df == null)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    UdpState state = StateFor(key);
                    if (state == null)
                        continue;
                    Socket socket = state.udpClient.Client;
                    // Stale datagrams, such as a late answer to an earlier frame, are discarded
                    // before sending so they are not taken as this frame's answer.
                    while (socket.Available > 0)
                        socket.Receive(buffer);
                    state.Reader.Clear();
                    state.udpClient.Send(df.Data, df.Data.Length);
                    bool done = false;
                    DateTime end = DateTime.Now.AddMilliseconds(TimeOut);
                    while (!done && DateTime.Now < end)
                    {
                        // Poll takes microseconds: with 250 ms left it waits 250000 µs. The floor
                        // of 1000 µs keeps the value from reaching zero or going negative near the
                        // deadline. A timeout ends the wait with done still false.
                        if (!socket.Poll(Math.Max(1000, (int)(end - DateTime.Now).TotalMilliseconds * 1000), SelectMode.SelectRead))
                            break;
                        int n;
                        try
                        {
                            n = socket.Receive(buffer);
                        }
                        catch (SocketException)
                        {
                            // ICMP port unreachable: nobody listens at the device's address
                            break;
                        }
                        state.Reader.Add(buffer, 0, n);
                        done = DataSend.Deliver(key, state.Reader);
                    }
                    // Read before DataSend.Answered is called, so DevReconnect is based on the
                    // device's state before this frame.
                    bool wasOffline = IsOffline(key);
                    DataSend.Answered(key, df, done, DevOffLine);
                    if (done && wasOffline && DevReconnect != null)
                        DevReconnect(key);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                }
            }
        }

        private static bool IsOffline(string key)
        {
            DataTable dt = CSysMess.ProjectDt;
            if (dt == null) return false;
            // Single quotes in the key are doubled so the key stays one literal in the DataTable
            // filter expression.
            DataRow[] drs = dt.Select("guid='" + key.Replace("'", "''") + "'");
            DevMess dm = drs.Length == 0 ? null : drs[0]["mess"] as DevMess;
            return dm != null && !dm.Online;
        }

        /// <summary>The endpoint of a device: its row's ip, else the key itself, else the only endpoint, else a new one for the row's ip.</summary>
        private static UdpState StateFor(string key)
        {
            string ip = key;
            DataTable dt = CSysMess.ProjectDt;
            if (dt != null && dt.Columns.Contains("ip"))
            {
                DataRow[] drs = dt.Select("guid='" + key.Replace("'", "''") + "'");
                if (drs.Length > 0 && drs[0]["ip"].ToString().Length > 0)
                    ip = drs[0]["ip"].ToString();
            }
            lock (UdpList)
            {
                if (UdpList.ContainsKey(ip))
                    return UdpList[ip];
                // With exactly one endpoint open, a key that matches no IP still goes to that
                // endpoint.
                if (UdpList.Count == 1)
                    foreach (UdpState state in UdpList.Values)
                        return state;
            }
            // UDP needs no connection: the endpoint of a row's IP opens with its first frame
            if (ip != key && ConnectUDP(ip))
                lock (UdpList)
                    return UdpList[ip];
            // A null return makes the send thread skip the frame without calling
            // DataSend.Answered.
            return null;
        }
    }
}
