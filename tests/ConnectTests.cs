using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AppClient;
using DevOperate;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Connecting as the user does it: the personal edition's main window (Program.Init, FirstForm) and its
	/// own handlers (ts_Connect, ts_DisConnect, ts_PortSelect, the timers) against the device stand-in on
	/// its serial pty and its TCP port (free ports, a pty link of its own).
	/// </summary>
	[Collection("DevOperate")]
	public class ConnectTests : IDisposable
	{
		private static int _linkNo = new Random().Next(950, 999);
		private FrmMainSingle _main;
		private Process _standIn;
		private string _link;
		private int _tcpPort, _udpPort, _usbPort, _scanPort;
		/// <summary>What a window's handler threw (Mono would end the program with Application.Exit).</summary>
		private readonly List<Exception> _thrown = new List<Exception>();

		/// <summary>The type of o, or the base type (FrmMain's handlers are FrmMainSingle's), that declares the member.</summary>
		private static Type Declaring(object o, string name)
		{
			Type t = o.GetType();
			while (t.GetMember(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).Length == 0) t = t.BaseType;
			return t;
		}

		private static object Call(object o, string name, params object[] args)
		{
			return Declaring(o, name).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).Invoke(o, args);
		}

		private static T Field<T>(object o, string name)
		{
			return (T)Declaring(o, name).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>Pumps the window's messages until done holds (or the time is up).</summary>
		private static bool PumpUntil(Func<bool> done, int ms)
		{
			for (int i = 0; i < ms / 20; i++)
			{
				Application.DoEvents();
				if (done()) return true;
				Thread.Sleep(20);
			}
			return done();
		}

		/// <summary>An App.config value as the running program reads it (Mono keeps the parsed file in configSystem).</summary>
		private static void Setting(string key, string value)
		{
			object sys = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			Configuration cfg = (Configuration)sys.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sys);
			cfg.AppSettings.Settings.Remove(key);
			cfg.AppSettings.Settings.Add(key, value);
		}

		/// <summary>While the caller runs, each open dialog is handed to answer (a modal loop still ticks this timer).</summary>
		private static System.Windows.Forms.Timer Answer(Func<Form, bool> answer)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.Visible && answer(f)) return;
			};
			t.Start();
			return t;
		}

		public ConnectTests()
		{
			_link = "/dev/ttyUSB" + (_linkNo++);
			StartStandIn();
			Application.ThreadException += Thrown;
		}

		private void Thrown(object sender, ThreadExceptionEventArgs e)
		{
			_thrown.Add(e.Exception);
		}

		private void StartStandIn()
		{
			_standIn = StandIn.Start(string.Format("--tcp {0} --udp {2} --usb {3} --scan {4} --serial {1}", _tcpPort, _link, _udpPort, _usbPort, _scanPort), out Dictionary<string, int> ports);
			_tcpPort = ports["tcp"];
			_udpPort = ports["udp"];
			_usbPort = ports["usb"];
			_scanPort = ports["scan"];
			for (int i = 0; i < 50 && !File.Exists(_link); i++)
				Thread.Sleep(100);
			Assert.True(File.Exists(_link), "socat made no " + _link);
		}

		private void StopStandIn()
		{
			if (_standIn != null && !_standIn.HasExited)
			{
				_standIn.Kill();
				_standIn.WaitForExit(5000);
			}
			for (int i = 0; i < 30 && File.Exists(_link); i++)
				Thread.Sleep(100);
		}

		public void Dispose()
		{
			if (_main != null)
			{
				_main.Hide();
				foreach (string t in new[] { "tm", "tm_Broadcast", "tm_OnlineTest" })
					Field<System.Timers.Timer>(_main, t).Enabled = false;
				// the window's handlers (its own, its pages', the scan's) leave the transports' static events, so no later frame invokes on them
				foreach (Type type in new[] { typeof(DataReceive), typeof(DataSend), typeof(TcpSend), typeof(UdpSend), typeof(UsbDataSend), typeof(ScanNetWorkDev) })
					foreach (FieldInfo f in type.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
					{
						Delegate d = (Delegate)f.GetValue(null);
						if (d != null)
							foreach (Delegate h in d.GetInvocationList().Where(h => h.Target is Control || h.Target is BiultNet))
							{
								d = Delegate.Remove(d, h);
								// a page (also one of a workspace the window replaced) stops its VU polling
								FieldInfo vu = h.Target.GetType().GetField("VuTm", BindingFlags.NonPublic | BindingFlags.Instance);
								if (vu != null) ((System.Timers.Timer)vu.GetValue(h.Target)).Enabled = false;
							}
						f.SetValue(null, d);
					}
			}
			// the send threads may be waiting on the window: it keeps pumping until they end
			Thread closer = new Thread(() => { DataSend.SendThreadClose(); TcpSend.SendThreadClose(); UdpSend.SendThreadClose(); UsbDataSend.SendThreadClose(); });
			closer.Start();
			PumpUntil(() => !closer.IsAlive, 5000);
			PortHelper.CloseComPort();
			TcpSend.CloseTCP("127.0.0.1");
			UdpSend.CloseUDP("127.0.0.1");
			UsbDataSend.CloseUSB();
			// the device rows go offline before the window closes (a UDP start that found nothing has no rows)
			if (CSysMess.ProjectDt == null) DevHelper.InlitTable();
			foreach (System.Data.DataRow dr in CSysMess.ProjectDt.Rows)
				if (dr["mess"] is DevMess) ((DevMess)dr["mess"]).Online = false;
			// its workspaces closed (their pages disposed) and disposed, its pages leave the static events they joined (FrmInputMode.InputModeChanged)
			if (_main != null) { foreach (Form c in _main.MdiChildren) c.Close(); foreach (Form o in _main.OwnedForms) o.Dispose(); _main.Dispose(); }
			// closing validates the overview's boxes (Mono validates every child), which queues writes: none is left for the next test's link
			DataSend.DevFrameList.Clear();
			// nor a device row, whose frames (a page's VU request) the next window's send thread would serve before its own
			CSysMess.ProjectDt.Rows.Clear();
			StopStandIn();
			// left only now: closing a window whose device is gone may still throw (with no handler Mono ends the process, exit code 0)
			Application.ThreadException -= Thrown;
		}

		/// <summary>The main window of the edition (1 personal, 2 network) as Program starts it, set to the link.</summary>
		private FrmMainSingle StartMain(int portType, string port, int edition = 1)
		{
			Program.Init();
			CSysMess.SystemSet.Edition = edition;
			CSysMess.SystemSet.SavePath = "";
			CSysMess.SystemSet.AutoSave = false;
			CSysMess.SystemSet.OpenLastFile = false;
			CSysMess.SystemSet.PortType = portType;
			CSysMess.SystemSet.Port = CSysMess.Port = port;
			CSysMess.SystemSet.BaudRate = CSysMess.BaudRate = 115200;
			_main = (FrmMainSingle)Program.FirstForm();
			_main.Show();
			PumpUntil(() => false, 1500);
			return _main;
		}

		private static DevMess Dev()
		{
			return CSysMess.CurDevRow["mess"] as DevMess;
		}

		/// <summary>Writes the first input's gain into the stand-in over a first TCP connection.</summary>
		private void PresetGain(float value)
		{
			Program.Init();
			Setting(TcpSend.PortSetting, _tcpPort.ToString());
			System.Data.DataRow row = StandIn.Connect(_tcpPort);
			string key = row["guid"].ToString();
			ManualResetEvent got = new ManualResetEvent(false);
			DataReceive.AckEvents acked = (k, err) => { if (k == key) got.Set(); };
			DataReceive.RecAckEvents += acked;
			try
			{
				ProGain gain = (row["mess"] as DevMess).GainList["In1"];
				gain.Gain.Value = value;
				FrameBuild.BuildFrame(row, gain, CFunIndex.F_GAIN, false);
				Assert.True(got.WaitOne(5000), "no ACK");
			}
			finally
			{
				DataReceive.RecAckEvents -= acked;
			}
			TcpSend.SendThreadClose();
			TcpSend.CloseTCP("127.0.0.1");
			DataSend.DevFrameList.Clear();
			// its row (online, holding the value written) is no row of the window under test
			CSysMess.ProjectDt.Rows.Remove(row);
		}

		[Fact]
		public void ConnectOverSerialReadsTheStandInsValuesAndDisconnectStops()
		{
			PresetGain(-7.5f);
			StartMain(0, _link);
			Assert.NotEqual(-7.5f, Dev().GainList["In1"].Gain.Value);

			Call(_main, "ts_Connect_Click", null, EventArgs.Empty);
			Assert.True(PumpUntil(() => Dev().Online, 10000), "the device did not come online");
			Assert.True(PumpUntil(() => Dev().GainList["In1"].Gain.Value == -7.5f, 20000), "the read did not bring the stand-in's gain");
			Assert.Equal(1, _main.tv.Nodes[CSysMess.CurDevRow["guid"].ToString()].ImageIndex);

			Call(_main, "ts_DisConnect_Click", null, EventArgs.Empty);
			Assert.True(PumpUntil(() => !Dev().Online, 3000));
			Assert.False(PortHelper.ComPort.IsOpen);
		}

		[Fact]
		public void StoppedStandInGoesOfflineAndTheBroadcastFindsItAgain()
		{
			StartMain(0, _link);
			Call(_main, "ts_Connect_Click", null, EventArgs.Empty);
			Assert.True(PumpUntil(() => Dev().Online, 10000), "the device did not come online");
			PumpUntil(() => false, 4000);
			Assert.True(Dev().Online, "the heartbeat did not keep it online");
			StopStandIn();
			Assert.True(PumpUntil(() => !Dev().Online, 10000), "the stopped stand-in stayed online");
			Assert.Equal(0, _main.tv.Nodes[CSysMess.CurDevRow["guid"].ToString()].ImageIndex);
			StartStandIn();
			Assert.True(PumpUntil(() => Dev().Online, 15000), "the returned stand-in was not found again");
		}

		/// <summary>Port Select to the link of the port type (1 USB, 3 UDP, 5 TCP), answering Yes to disconnecting an online device.</summary>
		private void PortSelect(int portType)
		{
			using (System.Windows.Forms.Timer t = Answer(f =>
			{
				if (f is FrmMessBox) { f.DialogResult = DialogResult.Yes; return true; }
				if (!(f is FrmPortSelect)) return false;
				AppControl.MyComboBox type = Field<AppControl.MyComboBox>(f, "cob_Type");
				type.Text = type.Items[portType == 1 ? 1 : portType == 3 ? 2 : 3];
				Field<TextBox>(f, "txt_IP").Text = "127.0.0.1";
				Call(f, "btn_Ok_Click", null, EventArgs.Empty);
				return true;
			}))
				Call(_main, "ts_PortSelect_Click", null, EventArgs.Empty);
		}

		/// <summary>Toolbar Scan (the network edition's scan settings confirmed): the first node of the tree.</summary>
		private TreeNode Scan()
		{
			TreeNode node = null;
			using (System.Windows.Forms.Timer t = Answer(f =>
			{
				if (!(f is FrmScanParamSetting)) return false;
				Field<AppControl.MyBaseButton>(f, "btnOK").PerformClick();
				return true;
			}))
			{
				Call(_main, "btn_Scan_MouseUp", null, null);
				Assert.True(PumpUntil(() => (node = _main.tv.Nodes.Cast<TreeNode>().FirstOrDefault()) != null, 10000), "the scan found no device");
			}
			return node;
		}

		/// <summary>The shown window that edits the row: the personal edition's workspace, the network edition's editor.</summary>
		private Form DeviceForm(System.Data.DataRow row)
		{
			return _main.MdiChildren.OfType<DeviceWorkspaceForm>().Where(w => w.DevRow == row).Cast<Form>()
				.Concat(_main.OwnedForms.OfType<DeviceEditorForm>().Where(w => w.DevRow == row)).FirstOrDefault(f => f.Visible);
		}

		[Fact]
		public void PortSelectSavesTcpAndStartsItsSendThread()
		{
			StartMain(0, _link);
			PortSelect(5);
			Assert.Equal("TCP", Field<object>(_main, "_connType").ToString());
			Assert.True(TcpSend.SendThd.IsAlive);
			Assert.False(DataSend.SendThd.IsAlive);
			SystemSet saved = (SystemSet)AppHelper.ObjHelper.DeserializeObject(File.ReadAllBytes(Path.Combine(Application.StartupPath, "SystemSet.dat")));
			Assert.Equal(5, saved.PortType);
			Assert.Equal("127.0.0.1", saved.IPAddress);
		}

		[Fact]
		public void ConnectWithNoPortOpensPortSelectAndAPortThatCannotOpenIsReported()
		{
			StartMain(0, "");
			bool asked = false, told = false;
			using (System.Windows.Forms.Timer t = Answer(f =>
			{
				if (f is FrmMessBox) { told = true; f.Close(); return true; }
				if (!(f is FrmPortSelect)) return false;
				if (!asked)
				{
					asked = true;
					Field<AppControl.MyComboBox>(f, "cob_Port").Text = "/dev/ttyUSB0-none";
					f.BeginInvoke(new MethodInvoker(() => Call(f, "btn_Ok_Click", null, EventArgs.Empty)));
				}
				else if (told)
					Call(f, "btn_Cancel_Click", null, EventArgs.Empty);
				else
					return false;
				return true;
			}))
				Call(_main, "ts_Connect_Click", null, EventArgs.Empty);
			Assert.True(asked, "Connect with no port did not open Port Select");
			Assert.True(told, "the port that cannot be opened was not reported");
			Assert.False(PortHelper.ComPort.IsOpen);
			Assert.False(Dev().Online);
		}

		[Fact]
		public void TheInputPagesMeterShowsTheStandInsLevels()
		{
			StartMain(0, _link);
			Call(_main, "ts_Connect_Click", null, EventArgs.Empty);
			Assert.True(PumpUntil(() => Dev().Online, 10000), "the device did not come online");
			DeviceWorkspaceForm ws = _main.MdiChildren.OfType<DeviceWorkspaceForm>().First();
			AppControl.MyButtonList pages = Field<AppControl.MyButtonList>(ws, "btn_List");
			pages.SelectedIndex = pages.Items.FindIndex(i => i.Name == "Input");
			Call(ws, "btn_ButtonClick", null, EventArgs.Empty);
			AppControl.MyOutputLevel level = Field<AppControl.MyOutputLevel>(ws.InForm, "level");
			Assert.True(PumpUntil(() => level.Value > level.MinValue, 20000), "no level reached the input page's meter");
			// the stand-in's levels (-36 .. -12 dB) light the lower segments of the upright meter (at its minimum only one)
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(level.Width, level.Height))
			{
				level.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, level.Width, level.Height));
				int lit = Enumerable.Range(0, level.Height).Count(y => bmp.GetPixel(level.Width / 2, y).ToArgb() == System.Drawing.Color.FromArgb(26, 103, 254).ToArgb());
				Assert.True(lit > level.Height / 6, "the meter shows " + lit + " lit rows for " + level.Value + " dB");
			}
			// the shown page's button clicked again: its meter goes on reading
			Call(ws, "btn_ButtonClick", null, EventArgs.Empty);
			PumpUntil(() => false, 500);
			level.Value = level.MinValue;
			Assert.True(PumpUntil(() => level.Value > level.MinValue, 20000), "the meter stopped when its page's button was clicked again");
		}

		[Fact]
		public void PortSelectUsbConnectsAndReadsTheStandInsValues()
		{
			PresetGain(-7.5f);
			Setting("UsbHidAddress", "127.0.0.1:" + _usbPort);
			StartMain(0, _link);
			PortSelect(1);
			Assert.True(PumpUntil(() => Dev().Online, 10000), "the USB device did not come online");
			Assert.True(PumpUntil(() => Dev().GainList["In1"].Gain.Value == -7.5f, 20000), "the read did not bring the stand-in's gain");
		}

		/// <summary>Port Select to UDP or TCP, toolbar Scan, a double-click on the device's node (which selects it): the scanned node.</summary>
		private TreeNode OpenScanned(int portType, int edition)
		{
			Setting(ScanNetWorkDev.AddressSetting, "127.0.0.1");
			Setting(ScanNetWorkDev.PortSetting, _scanPort.ToString());
			Setting(UdpSend.PortSetting, (portType == 3 ? _udpPort : _tcpPort).ToString());
			StartMain(0, _link, edition);
			PortSelect(portType);
			TreeNode node = Scan();
			_main.tv.SelectedNode = node;
			Call(_main, "tv_NodeMouseDoubleClick", node, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
			return node;
		}

		/// <summary>Port Select to UDP or TCP, toolbar Scan, a double-click on the device's node: the device opens (the personal
		/// edition's workspace, the network edition's editor) with the stand-in's values, and no handler throws.</summary>
		[Theory]
		[InlineData(1, 3)]
		[InlineData(1, 5)]
		[InlineData(2, 3)]
		[InlineData(2, 5)]
		public void PortSelectScanAndDoubleClickOpenTheDeviceWithItsValues(int edition, int portType)
		{
			PresetGain(-7.5f);
			TreeNode node = OpenScanned(portType, edition);
			System.Data.DataRow row = CSysMess.ProjectDt.Select("guid='" + node.Name + "'")[0];
			Assert.True(PumpUntil(() => row["mess"] is DevMess && ((DevMess)row["mess"]).GainList["In1"].Gain.Value == -7.5f && DeviceForm(row) != null, 20000),
				"the device did not open with the stand-in's gain");
			Assert.Empty(_thrown);
			// the picked node, selected while the tree has the focus, is drawn on the selection colour
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(300, 40))
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
			{
				Call(_main, "tv_DrawNode", _main.tv, new DrawTreeNodeEventArgs(g, node, new System.Drawing.Rectangle(0, 0, 300, 40), TreeNodeStates.Selected | TreeNodeStates.Focused));
				Assert.Equal(System.Drawing.SystemColors.ActiveCaption.ToArgb(), bmp.GetPixel(299, 39).ToArgb());
			}
		}

		/// <summary>The toolbar's connect button over TCP: a press closes the link and the device goes offline, a second press
		/// opens it again.</summary>
		[Fact]
		public void ToolbarConnectButtonClosesTheTcpLinkAndOpensItAgain()
		{
			OpenScanned(5, 1);
			Assert.True(PumpUntil(() => Dev() != null && Dev().Online, 20000), "the device did not come online");

			Call(_main, "btn_Connect_Click", null, EventArgs.Empty);
			Assert.True(PumpUntil(() => !CSysMess.Connected && !Dev().Online, 3000), "the link stayed open");
			Call(_main, "btn_Connect_Click", null, EventArgs.Empty);
			Assert.True(PumpUntil(() => CSysMess.Connected && Dev().Online, 10000), "the link did not open again");
			Assert.Empty(_thrown);
		}

		/// <summary>Network edition: a device open over UDP, Port Select to TCP removes it with its editor; Scan finds it over TCP.</summary>
		[Fact]
		public void NetworkEditionSwitchesAnOpenDeviceFromUdpToTcp()
		{
			PresetGain(-7.5f);
			Setting(ScanNetWorkDev.AddressSetting, "127.0.0.1");
			Setting(ScanNetWorkDev.PortSetting, _scanPort.ToString());
			Setting(UdpSend.PortSetting, _udpPort.ToString());
			StartMain(3, "127.0.0.1", 2);
			System.Data.DataRow row = CSysMess.ProjectDt.Select("guid='" + Scan().Name + "'")[0];
			Assert.True(PumpUntil(() => DeviceForm(row) != null, 20000), "the device did not open");
			Setting(UdpSend.PortSetting, _tcpPort.ToString());
			PortSelect(5);
			Assert.True(_main.OwnedForms.OfType<DeviceEditorForm>().All(f => f.IsDisposed), "the editor stayed on the removed device");
			row = CSysMess.ProjectDt.Select("guid='" + Scan().Name + "'")[0];
			Assert.True(PumpUntil(() => row["mess"] is DevMess && ((DevMess)row["mess"]).GainList["In1"].Gain.Value == -7.5f && DeviceForm(row) != null, 20000), "the device did not open over TCP");
			Assert.Empty(_thrown);
		}

		/// <summary>A UDP start finds nothing until Scan: Connect on the empty tree and Port Select to TCP throw nothing, and TCP starts.</summary>
		[Fact]
		public void UdpStartWithNoDeviceConnectsNothingAndSwitchesToTcp()
		{
			CSysMess.ProjectDt = null;
			StartMain(3, "127.0.0.1");
			Call(_main, "ts_Connect_Click", null, EventArgs.Empty);
			PortSelect(5);
			Assert.Equal("TCP", Field<object>(_main, "_connType").ToString());
			Assert.True(TcpSend.SendThd.IsAlive);
			Assert.Empty(_thrown);
		}

		/// <summary>Tree menu Modify Net Para (both editions): the dialog shows the scanned module; an IP already in use is
		/// refused; the settings then go to the module, whose three replies close the dialog; Cancel changes nothing.</summary>
		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		public void ModifyNetParaRefusesAnIpInUseAndSendsTheModuleSettings(int edition)
		{
			Setting(ScanNetWorkDev.AddressSetting, "127.0.0.1");
			Setting(ScanNetWorkDev.PortSetting, _scanPort.ToString());
			StartMain(5, "127.0.0.1", edition);
			TreeNode node = Scan();
			Assert.IsType<NetDev>(node.Tag);
			// the tree takes clicks again when the scan has finished
			Assert.True(PumpUntil(() => Field<Control>(_main, "pnl_tv").Enabled, 30000), "the scan did not finish");
			_main.tv.SelectedNode = node;
			System.Collections.Generic.List<string> told = new System.Collections.Generic.List<string>();
			int saves = 0;
			using (System.Windows.Forms.Timer t = Answer(f =>
			{
				if (f is FrmMessBox) { told.Add(Field<Label>(f, "lbl_Text").Text); f.Close(); return true; }
				if (!(f is NetWorkDevSetForm) || saves > told.Count) return false;
				if (saves == 2) { Call(f, "btnCancel_Click", null, EventArgs.Empty); return true; }
				// first another address that answers (in use), then the module's own
				Field<AppControl.MyComboBox>(f, "cboIPType").Text = NetDev.IPType.Static.ToString();
				Field<AppControl.MyTextBox>(f, "txtIP").Text = saves++ == 0 ? "127.0.0.2" : "127.0.0.1";
				f.BeginInvoke(new MethodInvoker(() => Call(f, "btnSave_Click", null, EventArgs.Empty)));
				return true;
			}))
				Call(_main, "ModNetPara_Click", null, EventArgs.Empty);
			MethodInfo text = typeof(FrmMessBox).GetMethod("GetLangText", BindingFlags.NonPublic | BindingFlags.Static);
			Assert.Equal(new[] { text.Invoke(null, new object[] { "M0081" }), text.Invoke(null, new object[] { "M0024" }) }, told);
			Assert.Equal("127.0.0.1", CSysMess.ProjectDt.Select("guid='" + node.Name + "'")[0]["ip"]);
		}

		/// <summary>USB: the status bar shows offline soon after the device is gone, and online when it is back.</summary>
		[Fact]
		public void UsbLinkLossShowsOfflineInTheStatusBarAndOnlineWhenBack()
		{
			Setting("UsbHidAddress", "127.0.0.1:" + _usbPort);
			StartMain(0, _link);
			PortSelect(1);
			ToolStripStatusLabel state = Field<ToolStripStatusLabel>(_main, "ts3");
			Assert.True(PumpUntil(() => Dev().Online && state.Text == AppCommon.GetText("C0005"), 10000), "the USB device did not come online");
			StopStandIn();
			Assert.True(PumpUntil(() => state.Text == AppCommon.GetText("C0006"), 10000), "the status bar kept " + state.Text);
			StartStandIn();
			Assert.True(PumpUntil(() => Dev().Online && state.Text == AppCommon.GetText("C0005"), 15000), "the status bar kept " + state.Text);
		}

		[DllImport("libX11")]
		private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

		[DllImport("libX11")]
		private static extern int XFree(IntPtr data);

		/// <summary>Each shown container's overlapping child windows lie on the X server as its Controls list orders them (the first on top).</summary>
		private static void AssertStacked(Control parent)
		{
			Assembly forms = typeof(Control).Assembly;
			IntPtr display = (IntPtr)forms.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			Type hwnd = forms.GetType("System.Windows.Forms.Hwnd");
			XQueryTree(display, parent.Handle, out IntPtr root, out IntPtr up, out IntPtr children, out int count);
			long[] stack = new long[count]; // bottom first
			for (int i = 0; i < count; i++) stack[i] = Marshal.ReadIntPtr(children, i * IntPtr.Size).ToInt64();
			if (children != IntPtr.Zero) XFree(children);
			// shown by their own flag (Visible is false also under a hidden parent)
			FieldInfo own = typeof(Control).GetField("is_visible", BindingFlags.NonPublic | BindingFlags.Instance);
			Control[] shown = parent.Controls.Cast<Control>().Where(c => c.IsHandleCreated && (bool)own.GetValue(c)).ToArray();
			int[] at = shown.Select(c => Array.IndexOf(stack, ((IntPtr)hwnd.GetProperty("WholeWindow").GetValue(
				hwnd.GetMethod("ObjectFromHandle", BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { c.Handle }))).ToInt64())).ToArray();
			for (int i = 0; i < shown.Length; i++)
				for (int j = i + 1; j < shown.Length; j++)
					Assert.True(!shown[i].Bounds.IntersectsWith(shown[j].Bounds) || at[i] > at[j], shown[i].Name + " lies under " + shown[j].Name + " in " + parent.Name);
			foreach (Control c in shown) AssertStacked(c);
		}

		/// <summary>The device's pages, switched back and forth with the page buttons, stack as their designers have them each time they show.</summary>
		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		public void SwitchedPagesShowAsTheirDesignersStackThem(int edition)
		{
			StartMain(0, _link, edition);
			Form device = null;
			Assert.True(PumpUntil(() => (device = DeviceForm(CSysMess.CurDevRow)) != null, 20000), "the device did not open");
			AppControl.MyButtonList pages = Field<AppControl.MyButtonList>(device, "btn_List");
			Control pnl = Field<Control>(device, "pnl");
			foreach (string page in new[] { "OverView", "Input", "OverView", "Output", "OverView", "Input", "Output" })
			{
				pages.SelectedIndex = pages.Items.FindIndex(i => i.Name == page);
				Call(device, "btn_ButtonClick", null, EventArgs.Empty);
				PumpUntil(() => false, 300);
				Assert.Equal(page == "OverView" ? "MixerForm" : page == "Input" ? "Frm002" : "Frm003", pnl.Controls[0].GetType().Name);
				AssertStacked(pnl);
			}
		}
	}
}
