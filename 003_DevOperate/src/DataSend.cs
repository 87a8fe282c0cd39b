using System.Collections.Generic;
using System.Threading;
using AppHelper;

namespace DevOperate
{
    /// <summary>发送线程</summary>
    public partial class DataSend
    {
        /// <summary>
        /// Created when the type initializes but not started; a Thread can only be started once.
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
        private static long received_count = 0;//接受字节计数
        /// <summary>
        /// One static 4096-byte buffer shared by every device.
        /// </summary>
        private static byte[] buffer = new byte[4096];
        private static bool isTesting = false;
    }
}
