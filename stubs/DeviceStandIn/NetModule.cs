// Stand-in for the serial-to-Ethernet module in front of the processor: answers the module search and
// the configuration frames of DevOperate/src/NetDev.cs (FF len cmd data sum) on UDP.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace DeviceStandIn
{
    public class NetModule
    {
        private readonly byte[] _mac = new byte[6];
        private byte[] _ip = new byte[4];
        private byte[] _mask = { 255, 255, 255, 0 };
        private byte[] _gateway = new byte[4];
        private byte _ipType = 1;
        private byte _workType = 3;
        private ushort _port;
        private byte[] _remoteIp = new byte[4];
        private ushort _remotePort;
        private uint _baud = 115200;
        private byte _parity, _dataSize = 1, _stopBits = 2, _clearBuffer, _index, _kickOff, _tcpSvrCount = 1;

        public NetModule(string ip, string mac, int port)
        {
            _ip = IPAddress.Parse(ip).GetAddressBytes();
            _gateway = (byte[])_ip.Clone();
            string[] parts = mac.Split('-', ':');
            for (int i = 0; i < 6; i++)
                _mac[i] = Convert.ToByte(parts[i], 16);
            _port = (ushort)port;
        }

        public void Serve(UdpClient udp)
        {
            udp.EnableBroadcast = true;
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] data;
                try
                {
                    data = udp.Receive(ref remote);
                }
                catch (SocketException)
                {
                    continue;
                }
                byte[] answer = Handle(data);
                if (answer != null)
                    udp.Send(answer, answer.Length, remote);
            }
        }

        private byte[] Handle(byte[] f)
        {
            if (f.Length < 4 || f[0] != 0xFF || f[1] + 3 != f.Length)
                return null;
            byte sum = 0;
            for (int i = 1; i < f.Length - 1; i++)
                sum += f[i];
            if (sum != f[f.Length - 1])
                return null;
            byte cmd = f[2];
            if (cmd == 0x01)
            {
                List<byte> data = new List<byte>(_ip);
                data.AddRange(_mac);
                return Frame(0x01, data);
            }
            // the other commands name the module by its MAC
            if (f.Length < 10)
                return null;
            for (int i = 0; i < 6; i++)
                if (f[3 + i] != _mac[i]) return null;
            switch (cmd)
            {
                case 0x03:
                    {
                        List<byte> data = new List<byte>(_mac);
                        data.Add(_ipType);
                        data.AddRange(_ip);
                        data.AddRange(_mask);
                        data.AddRange(_gateway);
                        data.Add(_workType);
                        data.Add((byte)(_port >> 8));
                        data.Add((byte)_port);
                        data.AddRange(_remoteIp);
                        data.Add((byte)(_remotePort >> 8));
                        data.Add((byte)_remotePort);
                        data.Add((byte)(_baud >> 24));
                        data.Add((byte)(_baud >> 16));
                        data.Add((byte)(_baud >> 8));
                        data.Add((byte)_baud);
                        data.AddRange(new[] { _parity, _dataSize, _stopBits, _clearBuffer, _index, _kickOff, _tcpSvrCount });
                        return Frame(0x03, data);
                    }
                case 0x05:
                    if (f.Length < 32) return null;
                    _ipType = f[9];
                    _ip = Sub(f, 10, 4);
                    _mask = Sub(f, 14, 4);
                    _gateway = Sub(f, 18, 4);
                    _workType = f[22];
                    _port = (ushort)(f[23] << 8 | f[24]);
                    _remoteIp = Sub(f, 25, 4);
                    _remotePort = (ushort)(f[29] << 8 | f[30]);
                    return Ok(cmd);
                case 0x06:
                    if (f.Length < 21) return null;
                    _baud = (uint)(f[9] << 24 | f[10] << 16 | f[11] << 8 | f[12]);
                    _parity = f[13];
                    _dataSize = f[14];
                    _stopBits = f[15];
                    _clearBuffer = f[16];
                    _index = f[17];
                    _kickOff = f[18];
                    _tcpSvrCount = f[19];
                    return Ok(cmd);
                case 0x02:
                    return Ok(cmd);
            }
            return null;
        }

        private static byte[] Sub(byte[] f, int start, int len)
        {
            byte[] b = new byte[len];
            Array.Copy(f, start, b, 0, len);
            return b;
        }

        /// <summary>确认: FF 01 cmd 4B</summary>
        private static byte[] Ok(byte cmd)
        {
            return new byte[] { 0xFF, 0x01, cmd, 0x4B };
        }

        private static byte[] Frame(byte cmd, List<byte> data)
        {
            List<byte> f = new List<byte>();
            f.Add(0xFF);
            f.Add((byte)(data.Count + 1));
            f.Add(cmd);
            f.AddRange(data);
            byte sum = 0;
            for (int i = 1; i < f.Count; i++)
                sum += f[i];
            f.Add(sum);
            return f.ToArray();
        }
    }
}
