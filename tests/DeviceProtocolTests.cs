/*
 * Runs the client's protocol code over TCP and a serial pty against a separate DeviceStandIn
 * process, one process per test. The constructor builds the database once per run and stores the
 * model's tables in CSysMess. It adds a project row with a fresh guid, and gives each test its own
 * pty link name. Tests open one transport and discover the device, which fills the row's DevMess,
 * then send frames through FrameBuild and wait on DataReceive, TcpSend or DataSend events filtered
 * by that guid. Dispose stops the send threads before closing the transports and ending the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using AppHelper;
using DevOperate;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The protocol through the real transports (TCP on 127.0.0.1 and the serial pty) against the device
	/// stand-in (stubs/DeviceStandIn), started as its own process. The serial tests need the pty shim
	/// preloaded (LD_PRELOAD=stubs/DeviceStandIn/bin/ptyshim.so, see the README).
	/// </summary>
	[Collection("DevOperate")]
	public class DeviceProtocolTests : IDisposable
	{
		/// <summary>
		/// Compared with the proid the device reports on discovery; the constructor's tables are
		/// also stored under it.
		/// </summary>
		private const uint Model = 16909058;
		/// <summary>
		/// Static so that every test instance reuses the one database file.
		/// </summary>
		private static string _dbPath;
		/// <summary>
		/// Each test instance takes the next number, so no two tests in a run ask for the same
		/// /dev/ttyUSB link.
		/// </summary>
		private static int _linkNo = new Random().Next(100, 900);

		private Process _standIn;
		private string _link;
		private int _tcpPort;
		private DataRow _row;
		private string _key;

		private static string RepoFile(params string[] parts)
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (dir != null)
			{
				// The parts are appended to each ancestor folder in turn; the first existing file
				// wins.
				string path = Path.Combine(new[] { dir.FullName }.Concat(parts).ToArray());
				if (File.Exists(path)) return path;
				dir = dir.Parent;
			}
			throw new FileNotFoundException(Path.Combine(parts));
		}

		/// <summary>data.mdb made from the shipped data.sql (once).</summary>
		private static string DbPath()
		{
			// The first call builds the database; later calls return the cached path.
			if (_dbPath != null) return _dbPath;
			string path = Path.Combine(Path.GetTempPath(), "protocol-" + Guid.NewGuid().ToString("N") + ".mdb");
			File.WriteAllBytes(path, new byte[0]);
			DbOleCtrl db = new DbOleCtrl(DbOpt.GetDBTypeString("", path, "", "", DataBaseUseType.DATA_BASE_TYPE_USE_ACCESS_MDB));
			string script = string.Join("\n", File.ReadAllLines(RepoFile("AppClient", "data", "data.sql")).Where(l => !l.TrimStart().StartsWith("--")).ToArray());
			Assert.True(db.NoExecSqlList(script.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList()));
			DataSet ds = db.ExecSqlList(new List<string> { "select * from ModIndex where proid=" + Model, "select * from Param where proid=" + Model });
			// The model's ModIndex and Param tables are placed in CSysMess under Model for the
			// client code to use.
			CSysMess.ModuleDt[Model] = ds.Tables[0];
			CSysMess.DefValueDt[Model] = ds.Tables[1];
			_dbPath = path;
			return path;
		}

		public DeviceProtocolTests()
		{
			string db = DbPath();
			// Frames still queued from an earlier test would otherwise be sent to this test's
			// device.
			DataSend.DevFrameList.Clear();
			DevHelper.InlitTable();
			_key = CCommon.BuiltNewKey();
			_row = CSysMess.ProjectDt.NewRow();
			_row["guid"] = _key;
			// The row's ip is what the TCP transport is reached by.
			_row["ip"] = "127.0.0.1";
			CSysMess.ProjectDt.Rows.Add(_row);

			_link = "/dev/ttyUSB" + (_linkNo++);
			StartStandIn(db);
		}

		private void StartStandIn(string db)
		{
			// "--tcp 0" leaves the port choice to the process; the chosen port comes back in
			// ports["tcp"].
			_standIn = StandIn.Start("--tcp 0 --serial " + _link, out Dictionary<string, int> ports, db);
			_tcpPort = ports["tcp"];
			// The serial link appears some time after start; this polls up to 50 × 100 ms = 5 s.
			for (int i = 0; i < 50 && !File.Exists(_link); i++)
				Thread.Sleep(100);
			Assert.True(File.Exists(_link), "socat made no " + _link);
		}

		public void Dispose()
		{
			// Send threads stop first so that none writes to a port while it is being closed.
			DataSend.SendThreadClose();
			TcpSend.SendThreadClose();
			PortHelper.CloseComPort();
			TcpSend.CloseTCP("127.0.0.1");
			DataSend.DevFrameList.Clear();
			// A test may already have killed the process, so it is killed only while it still
			// runs.
			if (_standIn != null && !_standIn.HasExited)
			{
				_standIn.Kill();
				_standIn.WaitForExit(5000);
			}
			// socat ends when the stand-in's pipes close, and removes its link
			for (int i = 0; i < 30 && File.Exists(_link); i++)
				Thread.Sleep(100);
		}

		private void OpenTcp()
		{
			Assert.True(TcpSend.ConnectTCP("127.0.0.1", _tcpPort));
			TcpSend.SendThreadStart();
		}

		private void OpenSerial()
		{
			// The link must be listed as a serial port before OpenComPort is tried.
			Assert.Contains(_link, SerialPort.GetPortNames());
			Assert.True(PortHelper.OpenComPort(_link, 115200, 8), "the serial pty did not open (is ptyshim.so preloaded?)");
			DataSend.SendThreadStart();
		}

		/// <summary>Queues the frame (through build) and waits for its ACK.</summary>
		private uint SendAndAck(Action build)
		{
			// uint.MaxValue stays only if no ACK arrived; the assert below fails the test first in
			// that case.
			uint result = uint.MaxValue;
			ManualResetEvent got = new ManualResetEvent(false);
			// ACKs for other keys are ignored; err is the device's error code, 0 for success.
			DataReceive.AckEvents handler = (key, err) => { if (key == _key) { result = err; got.Set(); } };
			DataReceive.RecAckEvents += handler;
			try
			{
				build();
				// build only queues the frame, so the wait of at most 5 s covers the whole send
				// and answer.
				Assert.True(got.WaitOne(5000), "no ACK");
			}
			finally
			{
				// Removing the handler in finally keeps it from firing in later calls or tests.
				DataReceive.RecAckEvents -= handler;
			}
			return result;
		}

		[Fact]
		public void DiscoveryOverTcpRaisesInitiAndAddDeviceWithTheStandInsModel()
		{
			OpenTcp();
			// Discover returns the device information the answer carried and, as the later tests
			// use it, fills the row's "mess".
			ProDevInf inf = StandIn.Discover(_row);
			Assert.Equal(Model, inf.ProId);
			Assert.Equal(Model, inf.DevAddr1);
			Assert.Equal((ushort)1, inf.DevAddr);

			ProDevInf scanned = null;
			ManualResetEvent got = new ManualResetEvent(false);
			DataReceive.NewEvents handler = (key, bm, i) => { scanned = i; got.Set(); };
			DataReceive.AddDeviceEvents += handler;
			try
			{
				// The scan answer arrives through AddDeviceEvents; it carries the model id checked
				// below.
				FrameBuild.Dormancy("scan");
				FrameBuild.Broadcast("scan", false);
				Assert.True(got.WaitOne(5000), "no scan answer");
			}
			finally
			{
				DataReceive.AddDeviceEvents -= handler;
			}
			Assert.Equal(Model, scanned.ProId);
		}

		[Fact]
		public void DiscoveryOverSerialRaisesInitiEvents()
		{
			OpenSerial();
			ProDevInf inf = StandIn.Discover(_row);
			Assert.Equal(Model, inf.ProId);
			Assert.Equal((ushort)1, inf.DevAddr);
		}

		/// <summary>
		/// Shared by the TCP and serial tests; the transport is opened by the caller.
		/// </summary>
		private void WrittenValueReadsBack()
		{
			StandIn.Discover(_row);
			DevMess dm = _row["mess"] as DevMess;
			string chn = dm.GainList.Keys.First();
			ProGain gain = dm.GainList[chn];
			gain.Gain.Value = -7.5f;
			gain.Gain.Mute = 1;
			// Each write must be acknowledged with error 0 before the next frame is queued.
			Assert.Equal(0u, SendAndAck(() => FrameBuild.BuildFrame(_row, gain, CFunIndex.F_GAIN, false)));
			ProPeq peq = dm.PeqList[chn][2];
			peq.Peq.Fc = 1234;
			peq.Peq.Gain = 4.5f;
			Assert.Equal(0u, SendAndAck(() => FrameBuild.BuildFrame(_row, peq, CFunIndex.W_PEQ, false)));

			// the client forgets, then reads the device's values back (one frame per ACK, as GetDevParam's callers do)
			gain.Gain.Value = 0;
			gain.Gain.Mute = 0;
			peq.Peq.Fc = 0;
			peq.Peq.Gain = 0;
			// The read frames are kept to queue one of them again below.
			Queue<DataFrame> reads = new Queue<DataFrame>();
			Assert.Equal(0u, SendAndAck(() => reads.Enqueue(FrameBuild.BuildFrame(_row, gain, CFunIndex.F0106H))));
			Assert.Equal(0u, SendAndAck(() => reads.Enqueue(FrameBuild.BuildFrame(_row, peq, CFunIndex.F0106H))));
			Assert.Equal(-7.5f, gain.Gain.Value);
			Assert.Equal((byte)1, gain.Gain.Mute);
			Assert.Equal(1234u, peq.Peq.Fc);
			Assert.Equal(4.5f, peq.Peq.Gain);

			// a frame the caller queues again is not written twice: no second ACK comes
			bool extra = false;
			// Any ACK at all, for any key, counts as a second write.
			DataReceive.AckEvents handler = (key, err) => extra = true;
			DataReceive.RecAckEvents += handler;
			try
			{
				// The device's queue is locked while the old frame is added to it.
				lock (DataSend.DevFrameList[_key])
					DataSend.DevFrameList[_key].Enqueue(reads.Dequeue());
				// 1.5 s gives a second ACK time to arrive before the check.
				Thread.Sleep(1500);
			}
			finally
			{
				DataReceive.RecAckEvents -= handler;
			}
			Assert.False(extra);
		}

		[Fact]
		public void WrittenParameterReadsBackOverTcp()
		{
			OpenTcp();
			WrittenValueReadsBack();
		}

		[Fact]
		public void WrittenParameterReadsBackOverSerial()
		{
			OpenSerial();
			WrittenValueReadsBack();
		}

		[Fact]
		public void PresetStoredAndLoadedBack()
		{
			OpenTcp();
			StandIn.Discover(_row);
			DevMess dm = _row["mess"] as DevMess;
			ProGain gain = dm.GainList[dm.GainList.Keys.First()];
			gain.Gain.Value = -3f;
			SendAndAck(() => FrameBuild.BuildFrame(_row, gain, CFunIndex.F_GAIN, false));
			ProPresetSave save = new ProPresetSave();
			// Slot 5 is used throughout; the name is padded with spaces to the 20-char field.
			save.PresetNo = 5;
			save.PresetName = "Evening".PadRight(20, ' ').ToCharArray();
			Assert.Equal(0u, SendAndAck(() => FrameBuild.BuildFrame(_row, save, CFunIndex.PRO_MANAGEPRESET)));
			ProPresetCopy copy = new ProPresetCopy();
			copy.PresetNo = 5;
			copy.SaveFlag = 2;
			Assert.Equal(0u, SendAndAck(() => FrameBuild.BuildFrame(_row, copy, CFunIndex.PRO_COPYPRESET)));

			// The value changed after the save; loading preset 5 must bring back -3, which the
			// final read shows.
			gain.Gain.Value = -20f;
			SendAndAck(() => FrameBuild.BuildFrame(_row, gain, CFunIndex.F_GAIN, false));
			ProPresetLoad load = new ProPresetLoad();
			load.LoadNo = 5;
			Assert.Equal(0u, SendAndAck(() => FrameBuild.BuildFrame(_row, load, CFunIndex.PRO_USERLOADPRESET, false)));
			// The LoadForm frame fetches the preset information that fills PresetFlag and
			// CurrentPreset.
			SendAndAck(() => FrameBuild.BuildFrame(_row, new ProPresetInfoGet(), CFunIndex.LoadForm, false));
			Assert.Equal((byte)1, dm.PresetFlag[5]);
			Assert.Equal(5u, dm.CurrentPreset);
			SendAndAck(() => FrameBuild.BuildFrame(_row, save, CFunIndex.PRESETSAVENAME));
			Assert.Equal("Evening", dm.ArchiveNames[5]);
			SendAndAck(() => FrameBuild.BuildFrame(_row, gain, CFunIndex.F0106H));
			Assert.Equal(-3f, gain.Gain.Value);
		}

		[Fact]
		public void VuRequestFillsTheMeters()
		{
			OpenTcp();
			StandIn.Discover(_row);
			DevMess dm = _row["mess"] as DevMess;
			Assert.NotEmpty(dm.DspVuList);
			ManualResetEvent got = new ManualResetEvent(false);
			DataReceive.VuEvents handler = key => got.Set();
			DataReceive.DspVuEvents += handler;
			try
			{
				FrameBuild.BuildVuFrame(_row);
				Assert.True(got.WaitOne(5000));
			}
			finally
			{
				DataReceive.DspVuEvents -= handler;
			}
			// Each meter level must lie between -36 and -12.
			Assert.All(dm.DspVuList.Values, vu => Assert.InRange(vu.DspVu.Level, -36f, -12f));
		}

		[Fact]
		public void StoppedStandInGivesDevOffLineOverTcp()
		{
			OpenTcp();
			StandIn.Discover(_row);
			string off = null;
			ManualResetEvent got = new ManualResetEvent(false);
			TcpSend.OffLine handler = key => { off = key; got.Set(); };
			TcpSend.DevOffLine += handler;
			try
			{
				// With the process gone, OnlineTest is sent up to 10 times, waiting up to 1.5 s
				// each, until the offline event comes.
				_standIn.Kill();
				_standIn.WaitForExit(5000);
				for (int i = 0; i < 10 && !got.WaitOne(0); i++)
				{
					FrameBuild.OnlineTest(_row);
					got.WaitOne(1500);
				}
				Assert.True(got.WaitOne(0), "no DevOffLine");
			}
			finally
			{
				TcpSend.DevOffLine -= handler;
			}
			Assert.Equal(_key, off);
			// Going offline must also clear the DevMess's Online flag.
			Assert.False((_row["mess"] as DevMess).Online);
		}

		[Fact]
		public void StoppedStandInGivesDevOffLineOverSerial()
		{
			OpenSerial();
			StandIn.Discover(_row);
			ManualResetEvent got = new ManualResetEvent(false);
			DataSend.OffLine handler = key => { if (key == _key) got.Set(); };
			DataSend.DevOffLine += handler;
			try
			{
				_standIn.Kill();
				_standIn.WaitForExit(5000);
				for (int i = 0; i < 10 && !got.WaitOne(0); i++)
				{
					FrameBuild.OnlineTest(_row);
					// Serial rounds wait 1 s each instead of the 1.5 s used for TCP.
					got.WaitOne(1000);
				}
				Assert.True(got.WaitOne(0), "no DevOffLine");
			}
			finally
			{
				DataSend.DevOffLine -= handler;
			}
			Assert.False((_row["mess"] as DevMess).Online);
		}

		[Fact]
		public void NetworkModuleAnswersSearchAndConfiguration()
		{
			// the module behind the stand-in, on the default search port (App.config NetScanPort)
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
			// Looks beside the test binary first, then in the build output of the repository.
			if (!File.Exists(exe))
				exe = RepoFile("stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
			// Run under mono with --scan 1901 and a TCP port of its choosing.
			ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" --scan 1901 --tcp 0", exe));
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			Process module = Process.Start(psi);
			List<NetDev> found = new List<NetDev>();
			List<NetDev> para = new List<NetDev>();
			List<string> acks = new List<string>();
			ScanNetWorkDev.NetDeviceEvents onFound = d => { lock (found) found.Add(d); };
			ScanNetWorkDev.NetDeviceEvents onPara = d => { lock (para) para.Add(d); };
			ScanNetWorkDev.NetDeviceSaveParaCallBack onAck = b => { lock (acks) acks.Add(CCommon.ByteToString(b, b.Length)); };
			ScanNetWorkDev.FoundNetDeviceEvents += onFound;
			ScanNetWorkDev.GetNetDeviceParaEvents += onPara;
			ScanNetWorkDev.NetDeviceSaveParaCallBackEvents += onAck;
			try
			{
				string line;
				// Reads the process's output until its start line, so the search below is not sent
				// before it listens.
				while ((line = module.StandardOutput.ReadLine()) != null && !line.StartsWith("device stand-in")) { }
				ScanNetWorkDev.netDevList.Clear();
				ScanNetWorkDev scan = new ScanNetWorkDev();
				scan.ScanStart();
				for (int i = 0; i < 50 && found.Count == 0; i++) Thread.Sleep(100);
				Assert.NotEmpty(found);
				NetDev dev = found[0];
				Assert.Equal("127.0.0.1", dev.IP);
				// The parameter request goes to the device found, and its answer arrives through
				// GetNetDeviceParaEvents.
				scan.ScanStart(dev.GetParaPackageFrame());
				for (int i = 0; i < 50 && para.Count == 0; i++) Thread.Sleep(100);
				Assert.NotEmpty(para);

				// what NetWorkDevSetForm sends, and the three answers it waits for
				dev.workType = NetDev.NetWorkType.TCPServer;
				dev.PortNo = 4100;
				dev.BaudRate = 460800;
				dev.SubnetMask = "255.255.255.0";
				dev.Gateway = "127.0.0.1";
				// Three frames in this order; each answer is recorded as a hex string and compared
				// in order below.
				scan.ScanStart(dev.SetStandParaPackageFrame());
				scan.ScanStart(dev.SetPortParaPackageFrame());
				scan.ScanStart(dev.RestartDevPackageFrame());
				for (int i = 0; i < 50 && acks.Count < 3; i++) Thread.Sleep(100);
				Assert.Equal(new[] { "FF 01 05 4B", "FF 01 06 4B", "FF 01 02 4B" }, acks.Select(a => a.Trim().ToUpper()).ToArray());

				// Cleared so that the next answer can only come from the new request, which must
				// show the port and baud rate just set.
				para.Clear();
				scan.ScanStart(dev.GetParaPackageFrame());
				for (int i = 0; i < 50 && para.Count == 0; i++) Thread.Sleep(100);
				Assert.Equal(4100u, para[0].PortNo);
				Assert.Equal(460800, para[0].BaudRate);
			}
			finally
			{
				ScanNetWorkDev.FoundNetDeviceEvents -= onFound;
				ScanNetWorkDev.GetNetDeviceParaEvents -= onPara;
				ScanNetWorkDev.NetDeviceSaveParaCallBackEvents -= onAck;
				// The module runs outside the constructor's process, so it is ended here and not
				// in Dispose.
				module.Kill();
				module.WaitForExit(5000);
			}
		}

		[Fact]
		public void FrameWithBadChecksumIsRejected()
		{
			OpenSerial();
			StandIn.Discover(_row);
			DevMess dm = _row["mess"] as DevMess;
			ProGain gain = dm.GainList[dm.GainList.Keys.First()];
			float before = gain.Gain.Value;

			// the device refuses a request whose checksum is wrong (ACK with an error) and keeps its value
			gain.Gain.Value = before + 6;
			// The frame is packed by hand instead of through BuildFrame, so its last byte can be
			// changed before it is sent.
			byte[] bad = FrameBuild.Pack(Model, 1, (ushort)CFunIndex.F_GAIN, FrameBuild.TypeWrite, 0, gain.ModAddr, gain.Chn, gain.Band, FrameBuild.Encode(gain));
			// XOR with 0x5A changes the last byte, which this test treats as the checksum.
			bad[bad.Length - 1] ^= 0x5A;
			// DataFrame's constructor taking the raw bytes is non-public, so it is called through
			// reflection.
			DataFrame df = (DataFrame)Activator.CreateInstance(typeof(DataFrame), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { bad }, null);
			// The bad frame is queued directly under the queue's lock, bypassing FrameBuild, and
			// must still get an ACK with a nonzero error.
			uint err = SendAndAck(() => { lock (DataSend.DevFrameList[_key]) DataSend.DevFrameList[_key].Enqueue(df); });
			Assert.NotEqual(0u, err);
			// A normal read then shows the device kept its old value.
			SendAndAck(() => FrameBuild.BuildFrame(_row, gain, CFunIndex.F0106H));
			Assert.Equal(before, gain.Gain.Value);

			// the client drops an answer whose checksum is wrong: no event, the value stays
			byte[] answer = FrameBuild.Pack(Model, 1, (ushort)CFunIndex.F0106H, FrameBuild.TypeData, 0, gain.ModAddr, gain.Chn, gain.Band, BitConverter.GetBytes(99f).Concat(new byte[2]).ToArray());
			answer[answer.Length - 1] ^= 0x01;
			bool acked = false;
			DataReceive.AckEvents handler = (key, e) => acked = true;
			DataReceive.RecAckEvents += handler;
			try
			{
				// Receive returns Rejected, raises no ACK and leaves the gain unchanged, as the
				// checks after it show.
				Assert.Equal(DataReceive.Rejected, DataReceive.Receive(_key, answer));
			}
			finally
			{
				DataReceive.RecAckEvents -= handler;
			}
			Assert.False(acked);
			Assert.Equal(before, gain.Gain.Value);
		}
	}
}
