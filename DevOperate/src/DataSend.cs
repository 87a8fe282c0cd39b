/*
 * Runs one background loop that writes queued device frames to the serial port one at a time,
 * collects each answer until DataReceive reports it finished or TimeOut passes, and counts
 * unanswered frames per device. SendThreadStart stops any running loop before it starts a new
 * thread, and a loop exits once _running is cleared or SendThd no longer refers to it. Answered
 * and SetOffline clear DevMess.Online in the matching CSysMess.ProjectDt row and raise DevOffLine
 * only on that change. A port error closes the port and takes every row offline, and when the port
 * is next found open after bytes were ever received, DevReconnect is raised for each queued key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using AppHelper;

namespace DevOperate
{
    /// <summary>发送线程</summary>
    public partial class DataSend
    {
        /// <summary>
        /// This thread is never started here, because SendThreadStart replaces it, and a loop whose
        /// thread is no longer SendThd leaves at its next check.
        /// </summary>
        public static Thread SendThd = new Thread(Send);
        public static event IdleEventHandler IdleEvent;
        public static event OffLine DevOffLine;
        public static event Reconnect DevReconnect;
        public static event ModAddrEvents ModAddr;
        /// <summary>
        /// 设备队列
        /// </summary>
        public static Dictionary<string, Queue<DataFrame>> DevFrameList = new Dictionary<string, Queue<DataFrame>>();
        /// <summary>
        /// 设备回报队列
        /// </summary>
        public static Dictionary<string, Queue<byte[]>> ReceiveDataList = new Dictionary<string, Queue<byte[]>>();
        /// <summary>
        /// A nonzero count is what lets a later port reopen raise DevReconnect, so a port that
        /// never answered raises none.
        /// </summary>
        private static long received_count = 0;//接受字节计数
        /// <summary>
        /// Used only by the send thread, and each read is capped at its 4096 bytes.
        /// </summary>
        private static byte[] buffer = new byte[4096];
        private static bool isTesting = false;

        public delegate void OffLine(string key);
        public delegate void Reconnect(string key);
        public delegate void IdleEventHandler();
        public delegate void ModAddrEvents(string key);

        /// <summary>Milliseconds a device has to finish its answer to one frame.</summary>
        public static int TimeOut = 500;
        /// <summary>Unanswered frames in a row after which an online device is offline.</summary>
        public const int MaxMiss = 2;

        /// <summary>
        /// Volatile so that a clear from another thread is seen by the loop, which also polls it
        /// while waiting for an answer.
        /// </summary>
        private static volatile bool _running = false;
        private static bool _portWasOpen = false;
        private static FrameReader _reader = new FrameReader();
        private static Dictionary<string, int> _miss = new Dictionary<string, int>();

        /// <summary>启动串口发送线程: a new thread each time (a running one is stopped first).</summary>
        public static void SendThreadStart()
        {
            SendThreadClose();
            _running = true;
            SendThd = new Thread(Send);
            SendThd.IsBackground = true;
            SendThd.Start();
        }

        /// <summary>关闭串口发送线程</summary>
        public static void SendThreadClose()
        {
            _running = false;
            // Skipped when called from the send thread itself, since a thread joining itself would
            // block for good.
            if (SendThd != null && SendThd.IsAlive && SendThd != Thread.CurrentThread)
                SendThd.Join(2000);
        }

        /// <summary>
        /// 发送线程: takes one frame at a time from DevFrameList, writes it to PortHelper.ComPort and hands
        /// the answer to DataReceive until the answer is complete or TimeOut passes.
        /// </summary>
        private static void Send()
        {
            while (_running && SendThd == Thread.CurrentThread)
            {
                try
                {
                    System.IO.Ports.SerialPort port = PortHelper.ComPort;
                    bool open = port != null && port.IsOpen;
                    // Raised only on a closed-to-open change of the port and only once some answer
                    // bytes have ever arrived.
                    if (open && !_portWasOpen && received_count > 0)
                        RaiseReconnect();
                    _portWasOpen = open;
                    string key;
                    DataFrame df = NextFrame(out key);
                    if (df == null)
                    {
                        if (IdleEvent != null) IdleEvent();
                        Thread.Sleep(5);
                        continue;
                    }
                    // The frame is already dequeued and marked Sent, so with the port closed it is
                    // dropped, not kept for later.
                    if (!open)
                        continue;
                    // Stale bytes and any partial frame are removed so they cannot be taken as the
                    // answer to this frame.
                    if (port.BytesToRead > 0)
                        port.DiscardInBuffer();
                    _reader.Clear();
                    // Read before the write so that an answer which changes the row's address can
                    // be detected below.
                    string addr = RowAddr(key);
                    port.Write(df.Data, 0, df.Data.Length);
                    bool done = false;
                    // With TimeOut 500 the device has up to 500 ms, polled every 2 ms, and the
                    // wait ends early once Deliver returns true.
                    DateTime end = DateTime.Now.AddMilliseconds(TimeOut);
                    while (!done && DateTime.Now < end && _running)
                    {
                        int n = port.BytesToRead;
                        if (n == 0)
                        {
                            Thread.Sleep(2);
                            continue;
                        }
                        n = port.Read(buffer, 0, Math.Min(n, buffer.Length));
                        received_count += n;
                        _reader.Add(buffer, 0, n);
                        done = Deliver(key, _reader);
                    }
                    // Called whether or not the answer completed, so a timeout counts as a miss.
                    Answered(key, df, done, DevOffLine);
                    if (done && addr != RowAddr(key) && ModAddr != null)
                        ModAddr(key);
                }
                catch (Exception ex)
                {
                    // An I/O error, denied access or a closed port is taken as a lost port, while
                    // other errors are only logged.
                    if (ex is System.IO.IOException || ex is UnauthorizedAccessException || !PortHelper.ComPort.IsOpen)
                    {
                        PortHelper.CloseComPort();
                        _portWasOpen = false;
                        SetAllOffline(DevOffLine);
                    }
                    else
                        LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                }
            }
        }

        /// <summary>addr1/addr of the device's row ("" without a row): an answer that changes it raises ModAddr.</summary>
        internal static string RowAddr(string key)
        {
            DataTable dt = CSysMess.ProjectDt;
            if (dt == null || !dt.Columns.Contains("addr")) return "";
            // Quotes are doubled for the DataTable filter syntax, so key a'b becomes guid='a''b'.
            DataRow[] drs = dt.Select("guid='" + key.Replace("'", "''") + "'");
            // With addr1 3 and addr 7 the result is "3/7".
            return drs.Length == 0 ? "" : drs[0]["addr1"] + "/" + drs[0]["addr"];
        }

        private static void RaiseReconnect()
        {
            if (DevReconnect == null) return;
            string[] keys;
            // Keys are copied under the lock and the handlers run outside it.
            lock (DevFrameList) keys = new List<string>(DevFrameList.Keys).ToArray();
            foreach (string key in keys)
                DevReconnect(key);
        }

        /// <summary>The next frame to write (a frame already written is dropped), with its device key.</summary>
        internal static DataFrame NextFrame(out string key)
        {
            KeyValuePair<string, Queue<DataFrame>>[] queues;
            lock (DevFrameList)
                queues = new List<KeyValuePair<string, Queue<DataFrame>>>(DevFrameList).ToArray();
            foreach (var item in queues)
            {
                Queue<DataFrame> queue = item.Value;
                if (queue == null) continue;
                lock (queue)
                {
                    while (queue.Count > 0)
                    {
                        DataFrame df = queue.Dequeue();
                        // Null and already-sent frames are discarded from the queue rather than
                        // returned.
                        if (df == null || df.Sent) continue;
                        df.Sent = true;
                        key = item.Key;
                        return df;
                    }
                }
            }
            key = null;
            return null;
        }

        /// <summary>Hands every whole frame in the reader to DataReceive; true when the answer is complete.</summary>
        internal static bool Deliver(string key, FrameReader reader)
        {
            bool done = false;
            byte[] frame;
            // Next yields whole frames until none remain, and any later frame is still passed on
            // after one reports Finished.
            while ((frame = reader.Next()) != null)
            {
                try
                {
                    if (DataReceive.Receive(key, frame) == DataReceive.Finished)
                        done = true;
                }
                catch (Exception ex)
                {
                    // A failing handler ends the wait as if answered, which also resets the
                    // device's miss count.
                    done = true;
                    LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                }
            }
            return done;
        }

        /// <summary>
        /// Counts unanswered frames per device: after MaxMiss in a row an online device goes offline and
        /// offLine is raised once. Discovery and sleep frames are not counted (no device need answer).
        /// </summary>
        internal static void Answered(string key, DataFrame df, bool done, Delegate offLine)
        {
            lock (_miss)
            {
                if (done)
                {
                    _miss[key] = 0;
                    return;
                }
                ushort fun = FrameBuild.GetFun(df.Data);
                if (fun == FrameBuild.FunDiscovery || fun == FrameBuild.FunDormancy)
                    return;
                int miss;
                _miss.TryGetValue(key, out miss);
                // With MaxMiss 2, the first miss stores 1 and returns and the second stores 2 and
                // goes offline, while later misses keep counting but SetOffline returns early
                // because the device is already offline.
                _miss[key] = ++miss;
                if (miss < MaxMiss)
                    return;
            }
            // Called outside the _miss lock so that the handler does not run while the lock is
            // held.
            SetOffline(key, offLine);
        }

        internal static void SetOffline(string key, Delegate offLine)
        {
            DataTable dt = CSysMess.ProjectDt;
            if (dt == null) return;
            DataRow[] drs = dt.Select("guid='" + key.Replace("'", "''") + "'");
            if (drs.Length == 0) return;
            // The mess column holds the device's DevMess, and a device already offline raises
            // nothing.
            DevMess dm = drs[0]["mess"] as DevMess;
            if (dm == null || !dm.Online) return;
            dm.Online = false;
            if (isTesting) Console.WriteLine("Offline {0}", key);
            // DynamicInvoke passes the key to whatever handlers the delegate holds.
            if (offLine != null) offLine.DynamicInvoke(key);
        }

        internal static void SetAllOffline(Delegate offLine)
        {
            DataTable dt = CSysMess.ProjectDt;
            if (dt == null) return;
            // Select with no filter returns every row.
            foreach (DataRow dr in dt.Select())
                SetOffline(dr["guid"].ToString(), offLine);
        }
    }
}
