using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using AppHelper;

namespace DevOperate
{
	public partial class TcpSend
	{
		public static event TcpSend.OffLine DevOffLine;

		public static event TcpSend.Reconnect DevReconnect;

		/// <summary>
		/// Created when the type initializes but not started here; a Thread can be started only
		/// once, so a second Start throws.
		/// </summary>
		public static Thread SendThd = new Thread(new ThreadStart(Send));
		/// <summary>
		/// Plain Dictionary is not thread-safe, so access from the send thread and async callbacks
		/// needs a shared lock.
		/// </summary>
		public static Dictionary<string, Queue<byte[]>> ReceiveDataList = new Dictionary<string, Queue<byte[]>>();
		public static Dictionary<string, NetSocket> SocketList = new Dictionary<string, NetSocket>();

		#region 发送数据队列
		private static void Send()
		{
		}
		#endregion

		#region 接收数据处理
		private static void ReceiveCallback(IAsyncResult iar)
		{
		}

		private static object lockObj_IsConnectSuccess = new object();
		/// <summary>
		/// Static, so the count spans every connection rather than one socket.
		/// </summary>
		private static long received_count = 0L;
		private static bool wait = false;
		private static bool isTesting = false;

		#endregion

		#region 发送处理
		private static void SendCallback(IAsyncResult ar)
		{
		}
		#endregion

		public static void SetOnlineState(string key)
		{
		}

		public static bool IsFrameIntegrity(byte[] buffer, uint Datalen)
		{
			return true;
		}

		public static byte[] GetByteData(byte[] frame, int starIndex, int len)
		{
			return null;
		}

		private static bool VerifyCheckSum(byte[] frame, uint size)
		{
			return true;
		}

		#region 启动TCP通信线程,实现TCP的发送
		public static void SendThreadStart()
		{
		}

		public static void SendThreadClose()
		{
		}
		#endregion

		public static string ipAddress
		{
			get;
			set;
		}

		public static bool ConnectTCP(string key)
		{
			return true;
		}

		public static bool ConnectTCP(string ipAddress, int portNo)
		{
			return true;
		}

		public static bool ConnectTCP(NetSocket netSocket)
		{
			return true;
		}

		public static bool RestConnectTCP(NetSocket netSocket)
		{
			return true;
		}

		private static int timeout = 1000;
		private static bool _resucc = false;
		private static byte[] write = null;

		private static void ConnectCallback(IAsyncResult ar)
		{
		}

		#region 静态变量
		// ManualResetEvent instances signal completion.
		private static UdpState udpSendState = null;
		/// <summary>
		/// Created unsignaled; after Set a ManualResetEvent stays signaled until Reset, so reset it
		/// before each new wait.
		/// </summary>
		private static ManualResetEvent connectDone = new ManualResetEvent(false);
		private static ManualResetEvent sendDone = new ManualResetEvent(false);
		private static ManualResetEvent receiveDone = new ManualResetEvent(false);

		private static IPEndPoint serverIp = null;
		#endregion

		private static bool IsSocketConnected(NetSocket netSocket)
		{
			return true;
		}

		public static bool checkSocketState(NetSocket netSocket)
		{
			return true;
		}

		/// <summary>
		/// TCP主动关闭连接
		/// </summary>
		public static void CloseTCP(string key)
		{
		}
	}
}
