using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AppClient;
using System.Threading;
using System.Windows.Forms;
using DevOperate;
using Xunit;

namespace Tests
{
	/// <summary>The device stand-in (stubs/DeviceStandIn) as the tests start it, and its discovery into a device row.</summary>
	internal static class StandIn
	{
		/// <summary>Starts the stand-in on the given data.mdb (the tests' own by default) with the given options; gives the ports it listens on by link (tcp, udp, usb, scan).</summary>
		public static Process Start(string options, out Dictionary<string, int> ports, string db = null)
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
			string exe = Path.Combine(dir.FullName, "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
			ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" --db \"{1}\" {2}", exe,
				db ?? Path.Combine(Application.StartupPath, "data", "data.mdb"), options));
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			Process standIn = Process.Start(psi);
			ports = new Dictionary<string, int>();
			string line;
			while ((line = standIn.StandardOutput.ReadLine()) != null && !line.StartsWith("device stand-in"))
			{
				string[] words = line.Split(' ');
				if (words[0] == "listening:" && words[1] != "serial") ports[words[1]] = int.Parse(words[2]);
			}
			Assert.NotNull(line);
			return standIn;
		}

		/// <summary>Connects over TCP to the stand-in and discovers it into a new row of a fresh project, as the program adds a found device.</summary>
		public static DataRow Connect(int tcpPort)
		{
			DataSend.DevFrameList.Clear();
			DevHelper.InlitTable();
			DataRow row = CSysMess.ProjectDt.NewRow();
			row["guid"] = CCommon.BuiltNewKey();
			row["ip"] = "127.0.0.1";
			CSysMess.ProjectDt.Rows.Add(row);
			Assert.True(TcpSend.ConnectTCP("127.0.0.1", tcpPort));
			TcpSend.SendThreadStart();
			Discover(row);
			return row;
		}

		/// <summary>Discovery in connect mode; the row then holds the device as the program's InitiNewDev makes it, online.</summary>
		public static ProDevInf Discover(DataRow row)
		{
			string guid = row["guid"].ToString();
			ProDevInf found = null;
			ManualResetEvent got = new ManualResetEvent(false);
			DataReceive.NewEvents handler = (key, bm, inf) => { if (key == guid) { found = inf; got.Set(); } };
			DataReceive.InitiEvents += handler;
			try
			{
				FrameBuild.Broadcast(guid, true);
				Assert.True(got.WaitOne(5000), "no discovery answer");
			}
			finally
			{
				DataReceive.InitiEvents -= handler;
			}
			row["proid"] = found.ProId;
			row["addr1"] = found.DevAddr1;
			row["addr"] = found.DevAddr;
			row["dt"] = CSysMess.ModuleDt[found.ProId];
			row["defdt"] = CSysMess.DefValueDt[found.ProId];
			DevMess dm = DevHelper.InlitDevMess(CSysMess.ModuleDt[found.ProId], CSysMess.DefValueDt[found.ProId], row);
			dm.DevInf = found;
			dm.Online = true;
			row["mess"] = dm;
			return found;
		}

		/// <summary>The EQ memories and band counts that the main window's InitiNewDev adds to a found device.</summary>
		public static void AddEqMemories(DataRow row)
		{
			DevMess dm = row["mess"] as DevMess;
			row["eqshownum"] = dm.InputNames.Keys.Select(n => dm.PeqList[n].Length).ToList();
			foreach (string n in dm.InputNames.Keys.Concat(dm.OutputNames.Keys))
			{
				dm.EqPreset.Add(n, new ProPeq[CSysMess.EqPresetCount, n.StartsWith("In") ? dm.InPeqCount : dm.OutPeqCount]);
				dm.EqPresetNames.Add(n, new string[CSysMess.EqPresetCount]);
			}
			foreach (string n in dm.OutputNames.Keys)
			{
				dm.HpfPreset.Add(n, new ProHlpf[CSysMess.EqPresetCount]);
				dm.LpfPreset.Add(n, new ProHlpf[CSysMess.EqPresetCount]);
			}
			AppCommon.InilitiEqForm(row);
		}

		/// <summary>Lets the queued writes reach the device, clears the client's copy, then reads the device's value into it.</summary>
		public static void ReadBack(DataRow row, ProBase pro, Action clear)
		{
			string key = row["guid"].ToString();
			for (int i = 0; i < 100 && DataSend.DevFrameList[key].Count > 0; i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Thread.Sleep(300);
			clear();
			ManualResetEvent got = new ManualResetEvent(false);
			DataReceive.AckEvents handler = (k, err) => { if (k == key) got.Set(); };
			DataReceive.RecAckEvents += handler;
			try
			{
				FrameBuild.BuildFrame(row, pro, CFunIndex.F0106H);
				// a shown page's meter answers Invoke onto this thread: keep it pumping while waiting
				for (int i = 0; i < 100 && !got.WaitOne(50); i++) Application.DoEvents();
				Assert.True(got.WaitOne(0), "no ACK");
			}
			finally
			{
				DataReceive.RecAckEvents -= handler;
			}
		}
	}
}
