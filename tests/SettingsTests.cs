/*
 * Drives settings dialogs and device dialogs through their own controls, and checks the results in
 * reloaded settings, the device row or the device's read-back answers. Each test gets a fresh
 * instance: the constructor snapshots SystemSet.dat and runs Program.Init, and Dispose stops the
 * send threads, kills the StandIn process and restores the file. Get reaches private controls by
 * reflection. StartDevice launches the device process and can discover it into _row. Acks
 * subscribes to ACK events, queues frames and waits for a given count. WaitFor pumps the message
 * loop so callbacks marshalled to this thread can run while a test waits.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppClient;
using AppControl;
using DevOperate;
using FirmwareUpdate;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Settings and small dialogs as the user works them: each dialog is shown, filled and confirmed with its
	/// own buttons; settings go to SystemSet.dat and come back at the next start, names and the baud rate go
	/// to the device stand-in and are read back, a firmware file goes to the stand-in over the serial pty.
	/// </summary>
	[Collection("DevOperate")]
	public class SettingsTests : IDisposable
	{
		/// <summary>
		/// The settings file beside the executable. Tests save options into it, so it is restored
		/// after every test.
		/// </summary>
		private readonly string _setPath = Path.Combine(Application.StartupPath, "SystemSet.dat");
		/// <summary>
		/// Null when no file existed at start; Dispose then deletes whatever the test wrote.
		/// </summary>
		private readonly byte[] _savedSet;
		private Process _standIn;
		/// <summary>
		/// Path of the serial pty the device process creates; stays null unless StartDevice ran.
		/// </summary>
		private string _link;
		private int _tcpPort;
		private int _usbPort;
		/// <summary>
		/// The discovered device row and its guid, set only by StartDevice(true); the guid is what
		/// ACK events carry.
		/// </summary>
		private DataRow _row;
		private string _key;

		public SettingsTests()
		{
			// Read before Program.Init so the bytes kept are those the test run started with.
			_savedSet = File.Exists(_setPath) ? File.ReadAllBytes(_setPath) : null;
			Program.Init();
		}

		public void Dispose()
		{
			// the main window starts its transport's send thread, which takes queued frames too
			DataSend.SendThreadClose();
			UsbDataSend.SendThreadClose();
			UdpSend.SendThreadClose();
			TcpSend.SendThreadClose();
			// Drops the TCP connection StandIn.Connect opened; the firmware tests never open one.
			TcpSend.CloseTCP("127.0.0.1");
			// Clears queued frames and the current device so the next test starts with nothing
			// pending.
			DataSend.DevFrameList.Clear();
			CSysMess.CurDevRow = null;
			// Null when StartDevice never ran.
			if (_standIn != null && !_standIn.HasExited)
			{
				_standIn.Kill();
				_standIn.WaitForExit(5000);
			}
			// Waits up to 3 s (30 × 100 ms) for the killed process's pty path to disappear;
			// skipped entirely when _link is null.
			for (int i = 0; _link != null && i < 30 && File.Exists(_link); i++)
				Thread.Sleep(100);
			if (_savedSet != null) File.WriteAllBytes(_setPath, _savedSet);
			else File.Delete(_setPath);
		}

		/// <summary>
		/// Reads a public or non-public instance field by name. An unknown name makes GetField
		/// return null and GetValue throw, and a wrong T fails the cast.
		/// </summary>
		private static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>The next start reads the settings back from SystemSet.dat, as Program.Init does.</summary>
		private static SystemSet NextStart()
		{
			// Clearing first means the value returned is whatever InitiSystemSet produces, not the
			// object the test already edited in memory.
			CSysMess.SystemSet = null;
			AppCommon.InitiSystemSet();
			return CSysMess.SystemSet;
		}

		private static void WaitFor(Func<bool> done, int ms = 10000)
		{
			// Polls every 20 ms while pumping messages. On timeout it returns quietly, so callers
			// assert on the state afterwards.
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>Starts the device stand-in (TCP and a serial pty on free names) and, when asked, connects over TCP and discovers it into the current device row.</summary>
		private void StartDevice(bool connect)
		{
			// Random.Next's upper bound is exclusive, so names run from ttyUSB100 to ttyUSB899.
			_link = "/dev/ttyUSB" + new Random().Next(100, 900);
			// Port 0 lets the process pick free ports; it prints them, and Start returns them
			// keyed "tcp" and "usb".
			_standIn = StandIn.Start("--tcp 0 --usb 0 --serial " + _link, out Dictionary<string, int> ports);
			_tcpPort = ports["tcp"];
			_usbPort = ports["usb"];
			// The firmware tests need only the ports, not a connected row.
			if (!connect) return;

			_row = StandIn.Connect(_tcpPort);
			_key = _row["guid"].ToString();
			_row["unit"] = "DSP";
			CSysMess.CurDevRow = _row;
		}

		/// <summary>Runs the action (which queues frames) and waits for count ACKs; returns their errors.</summary>
		private List<uint> Acks(int count, Action action)
		{
			List<uint> errs = new List<uint>();
			// ACKs arrive on the receive thread, so the list is locked on both sides and filtered
			// to this device's guid.
			DataReceive.AckEvents handler = (key, err) => { if (key == _key) lock (errs) errs.Add(err); };
			// Subscribed before the action so an early ACK is not missed.
			DataReceive.RecAckEvents += handler;
			try
			{
				action();
				WaitFor(() => { lock (errs) return errs.Count >= count; }, 5000);
			}
			finally
			{
				DataReceive.RecAckEvents -= handler;
			}
			// Exact count: if more ACKs arrive than expected within the wait, the test fails. For
			// example, Acks(2, …) on two clean writes returns {0, 0}.
			Assert.Equal(count, errs.Count);
			return errs;
		}

		[Fact]
		public void OptionsAreSavedAndShownAgainAtTheNextStart()
		{
			// Inverting the current values guarantees the saved values differ from the old ones,
			// so the assertions prove a save.
			bool save = !CSysMess.SystemSet.AutoSave, last = !CSysMess.SystemSet.OpenLastFile;
			CSysMess.SavePath = Path.Combine(Path.GetTempPath(), "project.Pro");
			using (FrmOptions frm = new FrmOptions())
			{
				frm.Show();
				Get<MyCheckBox>(frm, "chk_SaveFile").Checked = save;
				Get<MyCheckBox>(frm, "chk_LoadLast").Checked = last;
				Get<MyBaseButton>(frm, "btn_Ok").PerformClick();
				Assert.Equal(DialogResult.OK, frm.DialogResult);
			}
			SystemSet set = NextStart();
			Assert.Equal(save, set.AutoSave);
			Assert.Equal(last, set.OpenLastFile);
			// ProMode 0 keeps the path in SavePath; any other mode keeps it in NetSavePath.
			Assert.Equal(CSysMess.SavePath, CSysMess.ProMode == 0 ? set.SavePath : set.NetSavePath);
			// This second dialog loads from the settings NextStart just read back.
			using (FrmOptions frm = new FrmOptions())
			{
				frm.Show();
				Assert.Equal(save, Get<MyCheckBox>(frm, "chk_SaveFile").Checked);
				Assert.Equal(last, Get<MyCheckBox>(frm, "chk_LoadLast").Checked);
			}
		}

		[Fact]
		public void SystemColorIsKeptAndTheNextStartUsesIt()
		{
			// Picks 4 unless 4 is already set, then 5, so the choice always changes.
			int pick = CSysMess.SystemSet.PersonalColor == 4 ? 5 : 4;
			using (FrmSysColor frm = new FrmSysColor())
			{
				frm.Show();
				// The colour buttons in Gp are named by their index into ControlMess.ColorList.
				Get<Control>(frm, "Gp").Controls[pick.ToString()].Select();
				((Button)Get<Control>(frm, "Gp").Controls[pick.ToString()]).PerformClick();
				Get<MyBaseButton>(frm, "btn_Ok").PerformClick();
				Assert.Equal(DialogResult.OK, frm.DialogResult);
				Assert.Equal(ControlMess.ColorList[pick], frm.SeletedCorlor);
			}
			NextStart();
			// Edition 1 makes FirstForm build FrmMainSingle rather than FrmLogin. Building it and
			// disposing it is all this check needs.
			CSysMess.SystemSet.Edition = (int)SysEdition.SingleDevice;
			using (Form first = Program.FirstForm()) { }
			Assert.Equal(ControlMess.ColorList[pick], ControlMess.AppColor);
		}

		[Fact]
		public void LanguageChangesTheMainWindowsTextsAndIsKept_ViewTogglesHideAndShow()
		{
			CSysMess.SystemSet.Edition = (int)SysEdition.SingleDevice;
			using (Form main = Program.FirstForm())
			{
				main.Show();
				ToolStripMenuItem language = Get<ToolStripMenuItem>(main, "ts_Language");
				ToolStripMenuItem view = Get<ToolStripMenuItem>(main, "tm_View");
				// Switching to L003 first makes the later L001 change visible in the text,
				// whichever language was active.
				language.DropDownItems["L003"].PerformClick();
				Assert.Equal("View", view.Text);
				language.DropDownItems["L001"].PerformClick();
				Assert.Equal("视图", view.Text);
				Assert.True(((ToolStripMenuItem)language.DropDownItems["L001"]).Checked);
				// The choice is read back from the file, so the click alone must have saved it.
				Assert.Equal("L001", NextStart().SysLang);

				ToolStrip tsp = Get<ToolStrip>(main, "Tsp");
				Get<ToolStripMenuItem>(main, "ts_Toobar").PerformClick();
				Assert.False(tsp.Visible);
				Get<ToolStripMenuItem>(main, "ts_Toobar").PerformClick();
				Assert.True(tsp.Visible);
				Control tree = Get<Control>(main, "pnl_tv");
				Get<ToolStripMenuItem>(main, "ts_DeviceTree").PerformClick();
				Assert.False(tree.Visible);
				Assert.False(Get<ToolStripMenuItem>(main, "ts_DeviceTree").Checked);
				// Unhooks the window from the static transport events and ends its send threads
				// before the using block disposes it.
				StartTests.Leave(main);
			}
		}

		[Fact]
		public void AboutShowsTheProgramsVersionAndDate()
		{
			using (FrmAbout frm = new FrmAbout())
			{
				frm.Show();
				string text = Get<Control>(frm, "lbl_ver1").Text;
				// The label starts with Ver without its "V" and ends with VerDate.
				Assert.StartsWith(CSysMess.Ver.Replace("V", ""), text);
				Assert.EndsWith(CSysMess.VerDate, text);
			}
		}

		[Fact]
		public void ChannelNamesFromModifyReachTheDevice()
		{
			StartDevice(true);
			DevMess dm = _row["mess"] as DevMess;
			using (FrmRoute frm = new FrmRoute(_row))
			{
				frm.Show();
				Control gp = Get<Control>(frm, "GpLabels");
				gp.Controls["In0"].Text = "Mic";
				gp.Controls["Out1"].Text = "Hall";
				// every channel's name is sent, changed or not
				int sent = gp.Controls.OfType<MyTextBox>().Count(c => dm.ChannelNames.ContainsKey(c.Name));
				Acks(sent, () => Get<MyBaseButton>(frm, "btn_Ok").PerformClick());
			}
			Assert.Equal("Mic", dm.InputNames["In0"]);
			Assert.Equal("Hall", dm.OutputNames["Out1"]);
			// read back from the device
			dm.ChannelNames["In0"].Chanel_Name_Set.Name = new char[8];
			Acks(1, () => FrameBuild.BuildFrame(_row, dm.ChannelNames["In0"], CFunIndex.F0106H));
			Assert.Equal("Mic", new string(dm.ChannelNames["In0"].Chanel_Name_Set.Name).TrimEnd('\0'));
		}

		[Fact]
		public void DeviceAndFactoryNamesAreWrittenAndReadBack()
		{
			StartDevice(true);
			DevMess dm = _row["mess"] as DevMess;
			using (FrmFactoryName frm = new FrmFactoryName(_key))
			{
				frm.Show();
				// the factory field shows on the FactoryNameKey hot key (Ctrl+F12) only
				Assert.False(Get<MyTextBox>(frm, "txt_factName").Visible);
				MethodInfo keyUp = typeof(FrmFactoryName).GetMethod("txt_name_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
				// KeyUp is invoked directly because no keyboard input exists here; plain F12
				// without Control must leave the field hidden.
				keyUp.Invoke(frm, new object[] { frm, new KeyEventArgs(Keys.F12) });
				Assert.False(Get<MyTextBox>(frm, "txt_factName").Visible);
				keyUp.Invoke(frm, new object[] { frm, new KeyEventArgs(Keys.F12 | Keys.Control) });
				Assert.True(Get<MyTextBox>(frm, "txt_factName").Visible);
				Get<MyTextBox>(frm, "txt_name").Text = "Stage";
				Get<MyTextBox>(frm, "txt_factName").Text = "Acme";
				// One ACK for the device name and one for the factory name, both with error 0.
				Assert.Equal(new uint[] { 0, 0 }, Acks(2, () => Get<MyBaseButton>(frm, "btn_Ok").PerformClick()));
			}
			Assert.Equal("Stage", _row["devname"]);
			Assert.Equal("Acme", _row["factoryname"]);
			// Blank 24-char buffers, so the asserts below see only what the device returns.
			dm.DevName.DevName = new char[24];
			dm.FactoryName.FactoryName = new char[24];
			Acks(2, () =>
			{
				FrameBuild.BuildFrame(_row, dm.DevName, CFunIndex.READDEVICENAME);
				FrameBuild.BuildFrame(_row, dm.FactoryName, CFunIndex.READENTIREFACTORYNAME);
			});
			Assert.Equal("Stage", new string(dm.DevName.DevName).TrimEnd('\0'));
			Assert.Equal("Acme", new string(dm.FactoryName.FactoryName).TrimEnd('\0'));
		}

		[Fact]
		public void ComParaSetSendsTheBaudRateOnlyWhileOnline()
		{
			StartDevice(true);
			DevMess dm = _row["mess"] as DevMess;
			using (FrmSetComPara frm = new FrmSetComPara())
			{
				frm.Show();
				// The dialog shows the device's current rate as "<baud> bps".
				Assert.Equal(dm.Baudrate.Baudrate.baud + " bps", Get<MyComboBox>(frm, "cboBaudrate").Text);
				Get<MyComboBox>(frm, "cboBaudrate").Text = "9600 bps";
				Acks(1, () => Get<MyBaseButton>(frm, "btn_Ok").PerformClick());
			}
			// Zeroed so a 9600 after the read proves the device kept it.
			dm.Baudrate.Baudrate.baud = 0;
			Acks(1, () => FrameBuild.BuildFrame(_row, dm.Baudrate, CFunIndex.BAUDRATE));
			Assert.Equal(9600u, dm.Baudrate.Baudrate.baud);

			// offline the dialog sends nothing and the value stays
			dm.Online = false;
			using (FrmSetComPara frm = new FrmSetComPara())
			{
				frm.Show();
				Get<MyComboBox>(frm, "cboBaudrate").Text = "2400 bps";
				Get<MyBaseButton>(frm, "btn_Ok").PerformClick();
			}
			Assert.Equal(9600u, dm.Baudrate.Baudrate.baud);
			// Every device's frame queue is empty, so nothing was queued offline.
			Assert.True(DataSend.DevFrameList.Values.All(q => q.Count == 0));
		}

		[Fact]
		public void AnEmptyDeviceNameIsRefusedWithItsMessageAndNothingIsSaved()
		{
			// A row that is never added to ProjectDt, for the model id StartTests expects in the
			// default workspace.
			DataRow row = CSysMess.ProjectDt.NewRow();
			row["proid"] = 16909058;
			string count = "select count(*) from DevName where proid=16909058";
			// Row count for that model before the attempt, compared afterwards to show nothing was
			// inserted.
			string before = CSysMess.DB.OneExecSql(count);
			string shown = null;
			// the message box is modal: a timer reads and closes it
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
			closer.Tick += (s, e) =>
			{
				// ToArray copies the list, since closing a box changes OpenForms during the loop.
				foreach (FrmMessBox box in Application.OpenForms.OfType<FrmMessBox>().ToArray())
				{
					shown = Get<Label>(box, "lbl_Text").Text;
					box.Close();
				}
			};
			closer.Start();
			try
			{
				using (FrmNameManage frm = new FrmNameManage { DevRow = row })
				{
					frm.Show();
					Get<MyBaseButton>(frm, "btn_Add").PerformClick();
					Get<MyBaseButton>(frm, "btn_Save").PerformClick();
				}
			}
			finally
			{
				closer.Dispose();
			}
			// The expected message is the FrmMessBox text stored under key M0070 in TextDt.
			Assert.Equal(CSysMess.TextDt.Select("frm='FrmMessBox' and cname='M0070'")[0]["ctext"], shown);
			Assert.Equal(before, CSysMess.DB.OneExecSql(count));
		}

		[Fact]
		public void FirmwareFileGoesToTheDeviceOverSerialAfterTheConnectionCloses()
		{
			StartDevice(false);
			CSysMess.CurDevRow = null;
			// With no current device, the serial dialog uses CSysMess.Port and BaudRate to reach
			// the pty.
			CSysMess.Port = _link;
			CSysMess.BaudRate = 115200;
			using (UpdateFrm frm = new UpdateFrm(AppCommon.GetTextTable("UpdateFrm")))
				UpdateFirmware(frm);
		}

		[Fact]
		public void FirmwareFileGoesToTheDeviceOverUsbAfterTheConnectionCloses()
		{
			StartDevice(false);
			CSysMess.CurDevRow = null;
			// the program's setting for the USB link, as the running program reads App.config (Mono keeps it in configSystem)
			object sys = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			Configuration cfg = (Configuration)sys.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sys);
			// Removing first leaves only the local USB port of the device process under that key.
			cfg.AppSettings.Settings.Remove("UsbHidAddress");
			cfg.AppSettings.Settings.Add("UsbHidAddress", "127.0.0.1:" + _usbPort);
			using (UsbUpdateFrm frm = new UsbUpdateFrm(AppCommon.GetTextTable("UpdateFrm")))
				UpdateFirmware(frm);
		}

		/// <summary>
		/// Post runs callbacks through BeginInvoke on the form's thread. They execute when WaitFor
		/// pumps messages.
		/// </summary>
		private sealed class FormContext : SynchronizationContext
		{
			private readonly Control _form;
			public FormContext(Control form) { _form = form; }
			public override void Post(SendOrPostCallback d, object state) { _form.BeginInvoke(d, state); }
		}

		/// <summary>Sends a firmware file with the dialog's Update button; the device stand-in acknowledges the whole file.</summary>
		private static void UpdateFirmware(UpdateFrm frm)
		{
			// A unique temp name; seed 7 gives the same 2500 bytes on every run.
			string file = Path.Combine(Path.GetTempPath(), "firmware-" + Guid.NewGuid().ToString("N") + ".bin");
			byte[] image = new byte[2500];
			new Random(7).NextBytes(image);
			File.WriteAllBytes(file, image);
			try
			{
				// the dialog's controls are UpdateFrm's, the USB dialog's too
				Func<string, object> field = name => typeof(UpdateFrm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
				bool closed = false;
				// Subscribed before Show so the close signal cannot be missed; it is asserted once
				// the update ends.
				frm.ConnectClose += () => closed = true;
				frm.Show();
				((Control)field("txt_File")).Text = file;
				// the worker reports through the dialog, on this thread, as under Application.Run: Mono's own
				// context marshals to the thread that made the first control, in a test run maybe another test's
				SynchronizationContext ui = SynchronizationContext.Current;
				// Installed only around the click, and restored in finally, so code that runs
				// later keeps the previous context.
				SynchronizationContext.SetSynchronizationContext(new FormContext(frm));
				try { ((MyBaseButton)field("btn_Update")).PerformClick(); }
				finally { SynchronizationContext.SetSynchronizationContext(ui); }
				Control state = (Control)field("lbl_State");
				// Update is enabled again when the worker finishes; the wait is WaitFor's default
				// of 10 s.
				WaitFor(() => ((MyBaseButton)field("btn_Update")).Enabled);
				Assert.True(closed);
				Assert.Equal("Update complete.", state.Text);
				ProgressBar bar = (ProgressBar)field("bar");
				// A full bar means every part of the file was reported sent.
				Assert.Equal(bar.Maximum, bar.Value);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
