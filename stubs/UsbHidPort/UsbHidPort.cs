// Stand-in for the outside USB HID library class UsbHidPort (a HID device port that sends and receives
// 64-byte reports). It has only the members UsbControl calls. Instead of a HID device it carries the
// reports to the device stand-in (stubs/DeviceStandIn) over a loopback TCP connection; the address is
// the App.config key "UsbHidAddress" (host:port), default 127.0.0.1:4003.
using System;
using System.Configuration;
using System.Net.Sockets;

namespace DevOperate
{
    public class UsbHidPort
    {
        /// <summary>Bytes in one report.</summary>
        public const int ReportLength = 64;

        private TcpClient _client;
        private NetworkStream _stream;

        /// <summary>host:port of the device stand-in's USB link (the setting as it is when the device opens).</summary>
        private string _address
        {
            get
            {
                string address = ConfigurationManager.AppSettings["UsbHidAddress"];
                return string.IsNullOrEmpty(address) ? "127.0.0.1:4003" : address;
            }
        }

        /// <summary>The device is present and open.</summary>
        public bool IsOpen
        {
            get { return _client != null && _client.Connected; }
        }

        /// <summary>Opens the device; false when it is not present.</summary>
        public bool Open()
        {
            Close();
            try
            {
                string[] parts = _address.Split(':');
                _client = new TcpClient();
                _client.NoDelay = true;
                IAsyncResult ar = _client.BeginConnect(parts[0], int.Parse(parts[1]), null, null);
                if (!ar.AsyncWaitHandle.WaitOne(500) || !_client.Connected)
                {
                    _client.Close();
                    _client = null;
                    return false;
                }
                _client.EndConnect(ar);
                _stream = _client.GetStream();
                return true;
            }
            catch (Exception)
            {
                _client = null;
                return false;
            }
        }

        public void Close()
        {
            if (_client != null)
                _client.Close();
            _client = null;
            _stream = null;
        }

        /// <summary>Writes one output report (ReportLength bytes).</summary>
        public void Write(byte[] report)
        {
            if (_stream == null)
                throw new System.IO.IOException("USB device not open");
            _stream.Write(report, 0, ReportLength);
        }

        /// <summary>One input report, or null when none arrives within timeout milliseconds.</summary>
        public byte[] Read(int timeout)
        {
            if (_stream == null)
                throw new System.IO.IOException("USB device not open");
            byte[] report = new byte[ReportLength];
            int got = 0;
            _client.ReceiveTimeout = timeout;
            try
            {
                while (got < ReportLength)
                {
                    int n = _stream.Read(report, got, ReportLength - got);
                    if (n <= 0)
                        throw new System.IO.IOException("USB device removed");
                    got += n;
                }
            }
            catch (System.IO.IOException ex)
            {
                SocketException se = ex.InnerException as SocketException;
                if (got == 0 && se != null && se.SocketErrorCode == SocketError.TimedOut)
                    return null;
                throw;
            }
            return report;
        }
    }
}
