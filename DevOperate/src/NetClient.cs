/*
 * Holds the state of one device's TCP connection: the host and port, a TcpClient with a reader and
 * writer, byte buffers, the last frame, and timing and receive flags. The object itself does not
 * use these settings and counters; other code fills and reads them.
 */
using System;
using System.Net.Sockets;
using System.IO;
using AppHelper;

namespace DevOperate
{
	public class NetClient
	{
		public string DevKey
		{
			get;
			set;
		}

		public string Host
		{
			get;
			set;
		}

		public int Port
		{
			get;
			set;
		}

		public string DevUnit
		{
			get;
			set;
		}

		public TcpClient NetWork
		{
			get;
			set;
		}

		public DataFrame LastData
		{
			get;
			set;
		}

		public byte[] buffer;

		public byte[] ByteList;

		public int TimeOut
		{
			get;
			set;
		}

		public int TimeCount
		{
			get;
			set;
		}

		public int UnRecCount
		{
			get;
			set;
		}

		public bool RecSucc
		{
			get;
			set;
		}

		public bool IsBusyRec
		{
			get;
			set;
		}

		public DateTime SendTime
		{
			get;
			set;
		}

		public BinaryReader ByReader
		{
			get;
			set;
		}

		public BinaryWriter ByWriter
		{
			get;
			set;
		}

		/// <summary>
		/// Closes the reader, then the writer, then the client, skipping any that are null, and
		/// then clears all three. A second call therefore does nothing and does not fail.
		/// </summary>
		public void DisConnect()
		{
			if (ByReader != null)
				ByReader.Close();
			if (ByWriter != null)
				ByWriter.Close();
			if (NetWork != null)
				NetWork.Close();
			ByReader = null;
			ByWriter = null;
			NetWork = null;
		}
	}
}
