using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DevOperate
{
    /// <summary>一条 TCP 连接 (TcpSend.SocketList, keyed by IP)</summary>
    public class NetSocket
    {
        public string IP;
        public int Port;
        public Socket Socket;
        public byte[] Buffer = new byte[4096];
        /// <summary>Whole frames are cut out of the received bytes here.</summary>
        public FrameReader Reader = new FrameReader();
        /// <summary>Device key of the frame waiting for its answer.</summary>
        public string CurrentKey;
        /// <summary>Set when the answer to the frame in flight is complete.</summary>
        public AutoResetEvent Done = new AutoResetEvent(false);
    }

    /// <summary>一个 UDP 端点 (UdpSend, keyed by IP)</summary>
    public class UdpState
    {
        public UdpClient udpClient;
        public IPEndPoint ipEndPoint;
        public FrameReader Reader = new FrameReader();
    }
}
