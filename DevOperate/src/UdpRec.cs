/*
 * Holds a UdpClient, its endpoint, a receive buffer and a counter.
 */
using System.Net.Sockets;
using System.Net;

namespace DevOperate
{
	public class UdpRec
	{
		public UdpClient udpClient;

		public IPEndPoint ipEndPoint;

		public const int BufferSize = 1024;

		// Receive buffer.  
		public byte[] buffer;

		public int counter;
	}
}
