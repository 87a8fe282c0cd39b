/*
 * USB HID transport that plays the same role as the serial loop in DataSend. It takes frames from
 * the shared DataSend.DevFrameList, writes them as 64-byte reports and feeds the answer reports to
 * DataSend.Deliver. Miss counting, address-change checks and offline marking reuse DataSend's
 * static helpers, while the events and reply queue belong to this instance. When Send hits a
 * transport error, it closes the device and sets _lost, so the next successful Connect raises
 * DevReconnect. SendThreadStart replaces any running thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using AppHelper;

namespace DevOperate
{
    public partial class UsbControl
    {
        public UsbHidPort UsbPort;
        private bool _usbConnected;

        // 线程
        public Thread SendThd = null;

        public event OffLine DevOffLine;
        public event Reconnect DevReconnect;
        public event ModAddrEvents ModAddr;

        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        /// <summary>
        /// Per-instance reply queues keyed by device string, unlike the static lists in DataSend.
        /// </summary>
        public Dictionary<string, Queue<byte[]>> ReceiveDataList = new Dictionary<string, Queue<byte[]>>();

        private long received_count = 0; //接受字节计数
        byte[] buffer = new byte[4096];
        private bool wait = false;
        private int timeout;
        private bool _resucc;
        private byte[] write;
        /// <summary>
        /// Key of the last frame written; DevReconnect reports this key after a lost device is
        /// opened again.
        /// </summary>
        private string sendKey;
        /// <summary>
        /// Stays signaled once set until it is explicitly reset, so it does not block waiters again
        /// by itself.
        /// </summary>
        private ManualResetEvent sendSuspend;
        private bool waitOne;

        public delegate void OffLine(string key);
        public delegate void Reconnect(string key);
        public delegate void ModAddrEvents(string key);

        private volatile bool _running;
        /// <summary>
        /// Set only when Send closes the device after a transport error; Connect clears it and
        /// raises DevReconnect.
        /// </summary>
        private bool _lost;
        private FrameReader _reader = new FrameReader();

        public UsbControl()
        {
            UsbPort = new UsbHidPort();
            timeout = 500;
            // Created signaled, so the send loop does not block unless something resets it.
            sendSuspend = new ManualResetEvent(true);
        }

        /// <summary>The device is open.</summary>
        public bool Connected
        {
            // Both the flag and the port must agree: a port closed elsewhere reads as
            // disconnected.
            get { return _usbConnected && UsbPort.IsOpen; }
        }

        /// <summary>Opens the device; a device that comes back after a loss raises DevReconnect.</summary>
        public bool Connect()
        {
            if (Connected)
                return true;
            _usbConnected = UsbPort.Open();
            if (_usbConnected)
            {
                if (OnDeviceArrived != null) OnDeviceArrived(this, EventArgs.Empty);
                if (_lost)
                {
                    _lost = false;
                    if (DevReconnect != null) DevReconnect(sendKey);
                }
            }
            return _usbConnected;
        }

        public void Close()
        {
            // OnDeviceRemoved fires only if the device was connected before the call.
            bool was = _usbConnected;
            _usbConnected = false;
            UsbPort.Close();
            if (was && OnDeviceRemoved != null) OnDeviceRemoved(this, EventArgs.Empty);
        }

        public void SendThreadStart()
        {
            SendThreadClose();
            _running = true;
            SendThd = new Thread(Send);
            SendThd.IsBackground = true;
            SendThd.Start();
        }

        public void SendThreadClose()
        {
            _running = false;
            // Setting the event wakes a loop blocked in WaitOne so it can see _running is false
            // and exit before the 2-second join runs out.
            sendSuspend.Set();
            if (SendThd != null && SendThd.IsAlive && SendThd != Thread.CurrentThread)
                SendThd.Join(2000);
        }

        /// <summary>
        /// 发送线程: one frame at a time from DataSend.DevFrameList, cut into reports of 64 bytes
        /// (byte 0: how many frame bytes follow, 1..63), then the answer's reports until it is complete.
        /// </summary>
        private void Send()
        {
            // A replaced loop exits on its next pass because SendThd no longer points to it.
            while (_running && SendThd == Thread.CurrentThread)
            {
                sendSuspend.WaitOne();
                try
                {
                    string key;
                    DataFrame df = DataSend.NextFrame(out key);
                    if (df == null)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    // NextFrame has already dequeued the frame and marked it Sent, so a frame
                    // taken while disconnected is not sent later.
                    if (!Connected)
                        continue;
                    sendKey = key;
                    write = df.Data;
                    _reader.Clear();
                    string addr = DataSend.RowAddr(key);
                    // Example: a 130-byte frame becomes three reports carrying 63, 63 and 4 bytes,
                    // each with that count in byte 0.
                    for (int pos = 0; pos < write.Length; pos += UsbHidPort.ReportLength - 1)
                    {
                        byte[] report = new byte[UsbHidPort.ReportLength];
                        int n = Math.Min(UsbHidPort.ReportLength - 1, write.Length - pos);
                        report[0] = (byte)n;
                        Array.Copy(write, pos, report, 1, n);
                        UsbPort.Write(report);
                    }
                    _resucc = false;
                    DateTime end = DateTime.Now.AddMilliseconds(timeout);
                    while (!_resucc && DateTime.Now < end)
                    {
                        // Each read waits only for the time left until the deadline, at least 1
                        // ms.
                        byte[] report = UsbPort.Read(Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds));
                        // A null report ends the wait early, and the frame counts as unanswered.
                        if (report == null)
                            break;
                        // The count byte is capped at 63 so a bad value cannot copy past the
                        // report.
                        int n = Math.Min((int)report[0], UsbHidPort.ReportLength - 1);
                        Array.Copy(report, 1, buffer, 0, n);
                        received_count += n;
                        _reader.Add(buffer, 0, n);
                        _resucc = DataSend.Deliver(key, _reader);
                    }
                    DataSend.Answered(key, df, _resucc, DevOffLine);
                    if (_resucc && addr != DataSend.RowAddr(key) && ModAddr != null)
                        ModAddr(key);
                }
                catch (Exception ex)
                {
                    // Transport errors close the device, set _lost and mark every device offline;
                    // any other exception is logged and the loop continues.
                    if (ex is System.IO.IOException || ex is System.Net.Sockets.SocketException || ex is ObjectDisposedException)
                    {
                        Close();
                        _lost = true;
                        DataSend.SetAllOffline(DevOffLine);
                    }
                    else
                        LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                }
            }
        }
    }
}
