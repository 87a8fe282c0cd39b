// Stand-in for the audio processor and for the serial-to-Ethernet module in front of it. It speaks the
// frame format of DevOperate/src/FrameBuild.cs on the links it is told to open:
//   --serial LINK  a pty made by socat, LINK being the name the client opens (e.g. /dev/ttyUSB9, a name
//                  Mono's SerialPort.GetPortNames lists); socat carries it to this program's stdin/stdout
//   --tcp PORT     TCP on 127.0.0.1 (the module's TCP server); port 0 takes a free port (printed)
//   --udp PORT     UDP on 127.0.0.1
//   --usb PORT     the loopback link of the UsbHidPort stand-in (stubs/UsbHidPort): 64-byte reports
//   --scan PORT    the module search and configuration (UDP, frames of NetDev)
// and the device: --model ID (default 16909058), --addr1 N (default the model id), --addr N (default 1),
// --cpuid N, --db FILE (data.mdb: the model's default parameters from ModIndex/Param), --ip, --mac,
// --verbose. See README.md.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DevOperate;
using Mono.Data.Sqlite;

namespace DeviceStandIn
{
    public static class Program
    {
        private static Device _dev;
        private static NetModule _module;
        private static Process _socat;

        public static int Main(string[] args)
        {
            Dictionary<string, string> opt = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--")) continue;
                string name = args[i].Substring(2);
                opt[name] = i + 1 < args.Length && !args[i + 1].StartsWith("--") ? args[++i] : "";
            }
            uint model = opt.ContainsKey("model") ? ParseUInt(opt["model"]) : 16909058u;
            uint addr1 = opt.ContainsKey("addr1") ? ParseUInt(opt["addr1"]) : model;
            ushort addr = opt.ContainsKey("addr") ? (ushort)ParseUInt(opt["addr"]) : (ushort)1;
            uint cpuid = opt.ContainsKey("cpuid") ? ParseUInt(opt["cpuid"]) : 0x5A5A0001u;
            _dev = new Device(model, addr1, addr, cpuid);
            _dev.Verbose = opt.ContainsKey("verbose");
            if (opt.ContainsKey("db"))
            {
                int n = LoadDb(_dev, opt["db"]);
                Console.WriteLine("model {0}: {1} parameters from {2}", model, n, opt["db"]);
            }
            // the sockets are bound here, so a port in use stops the program at once; port 0 takes a free
            // port, printed in the "listening" line
            int tcpPort = 0;
            if (opt.ContainsKey("tcp"))
            {
                TcpListener tcp = Listen(int.Parse(opt["tcp"]));
                tcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
                Start(() => ServeTcp(tcp, false), "tcp " + tcpPort);
            }
            if (opt.ContainsKey("udp"))
            {
                UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, int.Parse(opt["udp"])));
                Start(() => ServeUdp(udp), "udp " + ((IPEndPoint)udp.Client.LocalEndPoint).Port);
            }
            if (opt.ContainsKey("usb"))
            {
                TcpListener usb = Listen(int.Parse(opt["usb"]));
                Start(() => ServeTcp(usb, true), "usb " + ((IPEndPoint)usb.LocalEndpoint).Port);
            }
            if (opt.ContainsKey("scan"))
            {
                _module = new NetModule(opt.ContainsKey("ip") ? opt["ip"] : "127.0.0.1",
                    opt.ContainsKey("mac") ? opt["mac"] : "00-11-22-33-44-55", tcpPort == 0 ? 4001 : tcpPort);
                UdpClient scan = new UdpClient(new IPEndPoint(IPAddress.Any, int.Parse(opt["scan"])));
                Start(() => _module.Serve(scan), "scan " + ((IPEndPoint)scan.Client.LocalEndPoint).Port);
            }
            if (opt.ContainsKey("serial"))
                Start(() => ServeSerial(opt["serial"]), "serial " + opt["serial"]);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => StopSocat();
            Console.WriteLine("device stand-in: model {0} addr1 {1} addr {2}", model, addr1, addr);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static uint ParseUInt(string s)
        {
            return s.StartsWith("0x") ? Convert.ToUInt32(s.Substring(2), 16) : uint.Parse(s);
        }

        private static void Start(ThreadStart body, string name)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("{0}: {1}", name, ex.Message);
                    Environment.Exit(2);
                }
            });
            t.IsBackground = true;
            t.Start();
            Console.WriteLine("listening: " + name);
        }

        /// <summary>Loads the model's ModIndex and Param rows and the defaults they give.</summary>
        public static int LoadDb(Device dev, string file)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + file))
            {
                con.Open();
                DataTable mod = Select(con, "select * from ModIndex where proid=@proid", dev.Model);
                DataTable par = Select(con, "select * from Param where proid=@proid", dev.Model);
                return dev.LoadDefaults(mod, par);
            }
        }

        private static DataTable Select(SqliteConnection con, string sql, uint proid)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("@proid", proid);
                DataTable dt = new DataTable();
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                    da.Fill(dt);
                return dt;
            }
        }

        /// <summary>Feeds received bytes to the device and returns the answers.</summary>
        private static List<byte[]> Answers(FrameReader reader)
        {
            List<byte[]> answers = new List<byte[]>();
            byte[] frame;
            while ((frame = reader.Next()) != null)
                answers.AddRange(_dev.Handle(frame));
            return answers;
        }

        private static TcpListener Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return listener;
        }

        /// <summary>TCP clients; with usb the bytes travel in 64-byte reports (byte 0 the count).</summary>
        private static void ServeTcp(TcpListener listener, bool usb)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => ServeClient(client, usb));
                t.IsBackground = true;
                t.Start();
            }
        }

        private static void ServeClient(TcpClient client, bool usb)
        {
            client.NoDelay = true;
            NetworkStream stream = client.GetStream();
            FrameReader reader = new FrameReader();
            byte[] buf = new byte[4096];
            try
            {
                while (true)
                {
                    int n = usb ? ReadReport(stream, buf) : stream.Read(buf, 0, buf.Length);
                    if (n <= 0)
                        break;
                    reader.Add(buf, usb ? 1 : 0, usb ? Math.Min((int)buf[0], 63) : n);
                    foreach (byte[] answer in Answers(reader))
                    {
                        if (!usb)
                        {
                            stream.Write(answer, 0, answer.Length);
                            continue;
                        }
                        for (int pos = 0; pos < answer.Length; pos += 63)
                        {
                            byte[] report = new byte[64];
                            int len = Math.Min(63, answer.Length - pos);
                            report[0] = (byte)len;
                            Array.Copy(answer, pos, report, 1, len);
                            stream.Write(report, 0, 64);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            client.Close();
        }

        private static int ReadReport(NetworkStream stream, byte[] buf)
        {
            int got = 0;
            while (got < 64)
            {
                int n = stream.Read(buf, got, 64 - got);
                if (n <= 0)
                    return 0;
                got += n;
            }
            return got;
        }

        private static void ServeUdp(UdpClient udp)
        {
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
                FrameReader reader = new FrameReader();
                reader.Add(data, 0, data.Length);
                foreach (byte[] answer in Answers(reader))
                    udp.Send(answer, answer.Length, remote);
            }
        }

        /// <summary>socat makes the pty LINK and carries it to socat's stdin/stdout, which are pipes to here.</summary>
        private static void ServeSerial(string link)
        {
            ProcessStartInfo psi = new ProcessStartInfo("socat",
                "-b 4096 pty,raw,echo=0,link=" + link + " STDIO");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            _socat = System.Diagnostics.Process.Start(psi);
            Stream fromPty = _socat.StandardOutput.BaseStream;
            Stream toPty = _socat.StandardInput.BaseStream;
            FrameReader reader = new FrameReader();
            byte[] buf = new byte[4096];
            while (true)
            {
                int n = fromPty.Read(buf, 0, buf.Length);
                if (n <= 0)
                    throw new IOException("socat ended");
                reader.Add(buf, 0, n);
                foreach (byte[] answer in Answers(reader))
                    toPty.Write(answer, 0, answer.Length);
                toPty.Flush();
            }
        }

        private static void StopSocat()
        {
            try
            {
                if (_socat != null && !_socat.HasExited)
                    _socat.Kill();
            }
            catch (Exception)
            {
            }
        }
    }
}
