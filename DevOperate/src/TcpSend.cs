/*
 * Sends queued device frames over TCP, one at a time, on a background thread, and receives the
 * replies. The loop takes the next frame from DataSend and finds or opens the device's connection.
 * It then waits for the send to finish and for a reply, and reports the result back to DataSend.
 * Connections are kept in SocketList, keyed by IP. Asynchronous callbacks signal the shared
 * ManualResetEvents that the loop waits on. A new loop is started only through SendThreadStart,
 * which stops the previous one first.
 */
using System;
using System.Collections.Generic;
using System.Data;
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

		public static Thread SendThd = new Thread(new ThreadStart(Send));
		public static Dictionary<string, Queue<byte[]>> ReceiveDataList = new Dictionary<string, Queue<byte[]>>();
		public static Dictionary<string, NetSocket> SocketList = new Dictionary<string, NetSocket>();

		public delegate void OffLine(string key);
		public delegate void Reconnect(string key);

		/// <summary>App.config key of the device's TCP port (default 4001).</summary>
		public const string PortSetting = "DevicePort";
		private static volatile bool _running = false;

		#region 发送数据队列
		private static void Send()
		{
			// Comparing with SendThd ends an old loop once SendThreadStart has swapped in a new
			// thread, even if _running is already true again.
			while (_running && SendThd == Thread.CurrentThread)
			{
				try
				{
					string key;
					DataFrame df = DataSend.NextFrame(out key);
					if (df == null)
					{
						// Nothing is queued, so the loop pauses for 5 ms instead of spinning.
						Thread.Sleep(5);
						continue;
					}
					NetSocket ns = SocketFor(key);
					if (ns == null)
						continue;
					// A dead link marks the device offline before reconnecting. If the reconnect
					// fails, this frame is not sent on this pass.
					if (!checkSocketState(ns))
					{
						SetOnlineState(key);
						if (!RestConnectTCP(ns))
							continue;
						if (DevReconnect != null) DevReconnect(key);
					}
					// CurrentKey tells ReceiveCallback which device the incoming bytes belong to.
					ns.CurrentKey = key;
					ns.Done.Reset();
					sendDone.Reset();
					ns.Socket.BeginSend(df.Data, 0, df.Data.Length, SocketFlags.None, new AsyncCallback(SendCallback), ns);
					// Each wait lasts up to timeout (1000 ms), so one unanswered frame can hold
					// the loop for about 2 s. done is true only if ReceiveCallback set Done before
					// the timeout ran out.
					sendDone.WaitOne(timeout);
					bool done = ns.Done.WaitOne(timeout);
					DataSend.Answered(key, df, done, DevOffLine);
				}
				catch (Exception ex)
				{
					LogHelper.WriteLog(CSysMess.DBConnecting, ex);
				}
			}
		}

		/// <summary>The connection of a device: its row's ip, else the key itself, else the only connection, else a new one to the row's ip.</summary>
		private static NetSocket SocketFor(string key)
		{
			string ip = key;
			DataTable dt = CSysMess.ProjectDt;
			if (dt != null && dt.Columns.Contains("ip"))
			{
				// Quotes are doubled for the DataTable filter, so the key a'b becomes guid='a''b'.
				DataRow[] drs = dt.Select("guid='" + key.Replace("'", "''") + "'");
				if (drs.Length > 0 && drs[0]["ip"].ToString().Length > 0)
					ip = drs[0]["ip"].ToString();
			}
			lock (SocketList)
			{
				if (SocketList.ContainsKey(ip))
					return SocketList[ip];
				// With exactly one open connection, every key is sent over it.
				if (SocketList.Count == 1)
					foreach (NetSocket ns in SocketList.Values)
						return ns;
			}
			// a device found by the scan is connected with its first frame (its row's ip, the port of DevicePort)
			if (ip != key && ConnectTCP(ip))
				lock (SocketList)
					return SocketList[ip];
			return null;
		}
		#endregion

		#region 接收数据处理
		private static void ReceiveCallback(IAsyncResult iar)
		{
			NetSocket ns = (NetSocket)iar.AsyncState;
			try
			{
				int n = ns.Socket.EndReceive(iar);
				// A read of zero bytes means the peer closed the connection. The receive is not
				// started again.
				if (n <= 0)
				{
					ns.Socket.Close();
					return;
				}
				received_count += n;
				ns.Reader.Add(ns.Buffer, 0, n);
				// Done is set only once DataSend accepts the buffered bytes as the reply for the
				// current key. This releases the wait in Send.
				if (ns.CurrentKey != null && DataSend.Deliver(ns.CurrentKey, ns.Reader))
					ns.Done.Set();
				// The receive is started again after every chunk, so reading goes on until the
				// socket closes or throws.
				ns.Socket.BeginReceive(ns.Buffer, 0, ns.Buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), ns);
			}
			catch (Exception ex)
			{
				if (isTesting) Console.WriteLine("TCP receive {0}: {1}", ns.IP, ex.Message);
			}
		}

		private static object lockObj_IsConnectSuccess = new object();
		private static long received_count = 0L;
		private static bool wait = false;
		private static bool isTesting = false;

		#endregion

		#region 发送处理
		private static void SendCallback(IAsyncResult ar)
		{
			NetSocket ns = (NetSocket)ar.AsyncState;
			try
			{
				ns.Socket.EndSend(ar);
			}
			catch (Exception ex)
			{
				if (isTesting) Console.WriteLine("TCP send {0}: {1}", ns.IP, ex.Message);
			}
			// This is signalled even when EndSend throws, so Send does not wait out the full
			// timeout.
			sendDone.Set();
		}
		#endregion

		/// <summary>The connection of the device behind key is down: the device goes offline (DevOffLine once).</summary>
		public static void SetOnlineState(string key)
		{
			DataSend.SetOffline(key, DevOffLine);
		}

		/// <summary>The first Datalen bytes of buffer start with a whole frame (head and length field).</summary>
		public static bool IsFrameIntegrity(byte[] buffer, uint Datalen)
		{
			if (Datalen < FrameBuild.MinLength || buffer[0] != 0xA5 || buffer[1] != 0x5A)
				return false;
			// Bytes 2 and 3 hold the frame length in machine byte order. For example, with Datalen
			// 10, a length of 8 passes and a length of 12 fails.
			return BitConverter.ToUInt16(buffer, 2) <= Datalen;
		}

		public static byte[] GetByteData(byte[] frame, int starIndex, int len)
		{
			byte[] data = new byte[len];
			// Array.Copy throws if starIndex plus len runs past the end of frame.
			Array.Copy(frame, starIndex, data, 0, len);
			return data;
		}

		/// <summary>The last of size bytes is the sum of the others, modulo 256.</summary>
		private static bool VerifyCheckSum(byte[] frame, uint size)
		{
			return FrameBuild.CheckSum(frame, (int)size - 1) == frame[size - 1];
		}

		#region 启动TCP通信线程,实现TCP的发送
		public static void SendThreadStart()
		{
			SendThreadClose();
			_running = true;
			// A background thread does not keep the process alive.
			SendThd = new Thread(new ThreadStart(Send));
			SendThd.IsBackground = true;
			SendThd.Start();
		}

		public static void SendThreadClose()
		{
			_running = false;
			// Joining from the send thread itself is skipped, since it would wait on itself. The
			// wait is capped at 2 s.
			if (SendThd != null && SendThd.IsAlive && SendThd != Thread.CurrentThread)
				SendThd.Join(2000);
		}
		#endregion

		public static string ipAddress
		{
			get;
			set;
		}

		/// <summary>Connects to the device at key (an IP) on the port of the App.config key DevicePort.</summary>
		public static bool ConnectTCP(string key)
		{
			string port = System.Configuration.ConfigurationManager.AppSettings[PortSetting];
			// A missing or empty setting gives port 4001. A non-numeric value makes int.Parse
			// throw.
			return ConnectTCP(key.Trim(), string.IsNullOrEmpty(port) ? 4001 : int.Parse(port));
		}

		public static bool ConnectTCP(string ipAddress, int portNo)
		{
			NetSocket ns;
			lock (SocketList)
			{
				// An existing live connection on the same port is reused and no new socket is
				// opened.
				if (SocketList.TryGetValue(ipAddress, out ns) && ns.Port == portNo && IsSocketConnected(ns))
					return CSysMess.Connected = true;
			}
			if (ns != null)
				CloseTCP(ipAddress);
			ns = new NetSocket();
			ns.IP = ipAddress;
			ns.Port = portNo;
			if (!ConnectTCP(ns))
				return false;
			lock (SocketList)
				SocketList[ipAddress] = ns;
			// Records the IP of the most recently opened connection.
			TcpSend.ipAddress = ipAddress;
			CSysMess.Connected = true;
			return true;
		}

		public static bool ConnectTCP(NetSocket netSocket)
		{
			try
			{
				serverIp = new IPEndPoint(IPAddress.Parse(netSocket.IP), netSocket.Port);
				netSocket.Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				// Clearing the reader keeps bytes left from an earlier connection out of the new
				// replies.
				netSocket.Reader.Clear();
				_resucc = false;
				connectDone.Reset();
				netSocket.Socket.BeginConnect(serverIp, new AsyncCallback(ConnectCallback), netSocket);
				// ConnectCallback sets _resucc and then connectDone. The connection counts only if
				// the callback reported success within timeout and the socket is connected.
				connectDone.WaitOne(timeout);
				if (!_resucc || !netSocket.Socket.Connected)
				{
					netSocket.Socket.Close();
					return false;
				}
				// Reading starts only after a successful connect.
				netSocket.Socket.BeginReceive(netSocket.Buffer, 0, netSocket.Buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), netSocket);
				return true;
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(CSysMess.DBConnecting, ex);
				return false;
			}
		}

		public static bool RestConnectTCP(NetSocket netSocket)
		{
			try
			{
				if (netSocket.Socket != null)
					netSocket.Socket.Close();
			}
			catch (Exception)
			{
			}
			// The same NetSocket object is reused, so its SocketList entry stays valid.
			return ConnectTCP(netSocket);
		}

		private static int timeout = 1000;
		private static bool _resucc = false;
		private static byte[] write = null;

		private static void ConnectCallback(IAsyncResult ar)
		{
			NetSocket ns = (NetSocket)ar.AsyncState;
			try
			{
				ns.Socket.EndConnect(ar);
				_resucc = true;
			}
			catch (Exception ex)
			{
				_resucc = false;
				if (isTesting) Console.WriteLine("TCP connect {0}: {1}", ns.IP, ex.Message);
			}
			connectDone.Set();
		}

		#region 静态变量
		// ManualResetEvent instances signal completion.
		private static UdpState udpSendState = null;
		private static ManualResetEvent connectDone = new ManualResetEvent(false);
		private static ManualResetEvent sendDone = new ManualResetEvent(false);
		private static ManualResetEvent receiveDone = new ManualResetEvent(false);

		private static IPEndPoint serverIp = null;
		#endregion

		private static bool IsSocketConnected(NetSocket netSocket)
		{
			Socket s = netSocket.Socket;
			if (s == null || !s.Connected)
				return false;
			try
			{
				// A socket that is readable but has no bytes available means the peer has closed
				// it.
				return !(s.Poll(0, SelectMode.SelectRead) && s.Available == 0);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool checkSocketState(NetSocket netSocket)
		{
			return IsSocketConnected(netSocket);
		}

		/// <summary>
		/// TCP主动关闭连接
		/// </summary>
		public static void CloseTCP(string key)
		{
			NetSocket ns;
			lock (SocketList)
			{
				if (!SocketList.TryGetValue(key, out ns))
					return;
				SocketList.Remove(key);
				// Connected stays true while any connection remains.
				CSysMess.Connected = SocketList.Count > 0;
			}
			try
			{
				// The socket is closed outside the lock, and errors while closing are ignored.
				if (ns.Socket != null)
					ns.Socket.Close();
			}
			catch (Exception)
			{
			}
		}
	}
}
