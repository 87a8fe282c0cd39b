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
        private string sendKey;
        /// <summary>
        /// Stays signaled once set until it is explicitly reset, so it does not block waiters again
        /// by itself.
        /// </summary>
        private ManualResetEvent sendSuspend;
        private bool waitOne;
    }
}
