using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppClient;
using DevOperate;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Projects (.Pro), parameter files (.Parm), factory files (.Fac), device files (.Dev), presets in the
	/// device and channel copy, through FrmMainSingle's own handlers below their file dialogs.
	/// </summary>
	[Collection("DevOperate")]
	public class ProjectTests : IDisposable
	{
		/// <summary>
		/// The window of the current test; the restart tests replace it, and Dispose passes the
		/// last one to Leave.
		/// </summary>
		private FrmMainSingle _main;
		/// <summary>
		/// It ticks only while messages are pumped, and a modal dialog runs its own message loop,
		/// so it also answers dialogs that a handler call is blocked on.
		/// </summary>
		private readonly System.Windows.Forms.Timer _boxes = new System.Windows.Forms.Timer { Interval = 100 };
		/// <summary>Texts of the FrmMessBox prompts shown, each answered with Answer.</summary>
		private readonly System.Collections.Generic.List<string> _shown = new System.Collections.Generic.List<string>();
		/// <summary>
		/// Given to every FrmMessBox; tests set Yes before Delete or Clear so that their
		/// confirmation prompts go ahead.
		/// </summary>
		private DialogResult Answer = DialogResult.OK;
		/// <summary>The file name typed into the next file dialog, which is then accepted.</summary>
		private string FileName;

		public ProjectTests()
		{
			// Mono's file dialog opens in the folder it used last (kept in ~/.mono/mwf_config); when that folder is
			// gone, as another clone's is, its accept button only shows a message box
			typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetTempPath() });
			// Each tick handles at most one form, the first match, and then returns; a second
			// dialog waits for the next tick, 100 ms later.
			_boxes.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().FullName.Contains("CommonDialog") && f.Visible && f.AcceptButton != null)
					{
						// Only a plain ComboBox in DropDown style gets the name, the editable
						// file-name box; the dialog's other combo boxes are left alone.
						foreach (Control c in All(f))
							if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = FileName;
						((Button)f.AcceptButton).PerformClick();
						return;
					}
					else if (f is FrmMessBox && f.Visible)
					{
						// Only direct child labels with text are recorded, so a box with two
						// filled labels adds two entries.
						foreach (Control c in f.Controls)
							if (c is Label && c.Text.Length > 0) _shown.Add(c.Text);
						// Setting DialogResult on a modal form closes it, and its ShowDialog call
						// returns Answer.
						f.DialogResult = Answer;
						return;
					}
			};
			_boxes.Start();
		}

		/// <summary>
		/// Finds the method by name on o's runtime type, public or not; an overloaded name makes
		/// GetMethod throw instead of choosing one. Handlers are called with a null sender and
		/// EventArgs.Empty.
		/// </summary>
		private static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
		}

		/// <summary>
		/// Depth-first and lazy: each control comes before its children, so the dialog's nested
		/// file-name box is reached.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		/// <summary>
		/// Runs ms / 20 rounds, each DoEvents followed by a 20 ms sleep: Pump(100) runs 5 rounds,
		/// and anything under 20 runs none.
		/// </summary>
		private static void Pump(int ms)
		{
			for (int i = 0; i < ms / 20; i++) { Application.DoEvents(); Thread.Sleep(20); }
		}

		/// <summary>Pumps messages until done holds (10 s at most).</summary>
		private static bool Until(Func<bool> done)
		{
			// 500 rounds of about 20 ms give roughly 10 s; done is tested once more after the
			// loop, so the result shows the final state.
			for (int i = 0; i < 500 && !done(); i++) Pump(20);
			return done();
		}

		/// <summary>True once the window's workspace has built its pages (the menu comes back then).</summary>
		private bool Loaded()
		{
			// Both are needed: MDI children exist before the pages finish building, and the menu
			// is enabled again only after that.
			return _main.MdiChildren.Length > 0 && Field<MenuStrip>(_main, "menu").Enabled;
		}

		/// <summary>The personal edition's main window as Program starts it, with its first workspace.</summary>
		private FrmMainSingle StartMain()
		{
			// StartConnected sets _link and calls Init itself beforehand, so Init runs once per
			// start either way.
			if (_link == null) Program.Init();
			// These settings are static and outlive the last test, so each start sets them again:
			// no saved path, no autosave, no reopening.
			CSysMess.SystemSet.Edition = 1;
			CSysMess.SystemSet.SavePath = "";
			CSysMess.SystemSet.AutoSave = false;
			CSysMess.SystemSet.OpenLastFile = false;
			// no project yet, as in a new process
			CSysMess.ProjectDt = null;
			_main = (FrmMainSingle)Program.FirstForm();
			_main.Show();
			Assert.True(Until(Loaded), "the workspace did not load");
			return _main;
		}

		private Process _standIn;
		private string _link;
		private static int _linkNo = new Random().Next(100, 900);

		/// <summary>The main window connected over the serial pty to the device stand-in (a fresh one on first use), its read done.</summary>
		private FrmMainSingle StartConnected()
		{
			if (_standIn == null)
			{
				_link = "/dev/ttyUSB" + (_linkNo++);
				_standIn = StandIn.Start("--serial " + _link, out _);
				// Waits up to 50 × 100 ms for the link file to appear before the program opens it.
				for (int i = 0; i < 50 && !File.Exists(_link); i++) Thread.Sleep(100);
			}
			Program.Init();
			// The serial settings are set before StartMain so the new window connects over the
			// link.
			CSysMess.SystemSet.PortType = 0;
			CSysMess.Port = _link;
			CSysMess.BaudRate = 115200;
			StartMain();
			// Up to 300 rounds of Pump(100), about 30 s, until online, menu enabled and the read
			// flag cleared.
			for (int i = 0; i < 300 && !(Dev().Online && Field<MenuStrip>(_main, "menu").Enabled && !Field<bool>(_main, "_isRead")); i++) Pump(100);
			Assert.True(Dev().Online, "the device did not come online");
			// the refreshed pages write some of what was read back a moment later: let those go first
			string key = CSysMess.CurDevRow["guid"].ToString();
			// quiet counts checks in a row that found the device's queue empty; a single non-empty
			// check resets it to 0.
			int quiet = 0;
			// 51 empty checks in a row, each about 20 ms of pumping, mean roughly a second of
			// silence, inside Until's 500-check limit.
			Assert.True(Until(() => (quiet = DataSend.DevFrameList[key].Count == 0 ? quiet + 1 : 0) > 50), "the writes after the read did not end");
			return _main;
		}

		/// <summary>
		/// Searches only fields declared on o's runtime type: a private field declared in a base
		/// class is not found, and the lookup fails.
		/// </summary>
		private static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		public void Dispose()
		{
			if (_standIn != null && !_standIn.HasExited) { _standIn.Kill(); _standIn.WaitForExit(5000); }
			DataSend.SendThreadClose();
			PortHelper.CloseComPort();
			// Leftover frames would make the next test's empty-queue waits fail or pass too early.
			DataSend.DevFrameList.Clear();
			_boxes.Dispose();
			Leave(_main);
		}

		/// <summary>
		/// Stops the window's three System.Timers timers and hides it, rather than closing it.
		/// </summary>
		private static void Leave(FrmMainSingle main)
		{
			if (main == null) return;
			foreach (string tm in new[] { "tm", "tm_OnlineTest", "tm_Broadcast" })
				Field<System.Timers.Timer>(main, tm).Enabled = false;
			main.Hide();
			// the hidden window leaves the device events to the next test's window
			foreach (Type t in new[] { typeof(DataReceive), typeof(DataSend) })
				foreach (FieldInfo fi in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
				{
					// Non-delegate fields read as null and are skipped; field-like static events
					// are stored in such delegate fields.
					Delegate d = fi.GetValue(null) as Delegate;
					if (d == null) continue;
					// The invocation list is taken once before any removal, so each of the
					// window's handlers is removed; if none remain, d is null and the field is
					// cleared.
					foreach (Delegate h in d.GetInvocationList())
						if (h.Target == main) d = Delegate.Remove(d, h);
					fi.SetValue(null, d);
				}
		}

		/// <summary>
		/// The current device row's "mess" cell; null if it holds something other than a DevMess.
		/// </summary>
		private static DevMess Dev()
		{
			return CSysMess.CurDevRow["mess"] as DevMess;
		}

		[Fact]
		public void SavedAndSavedAsProjectsComeBackOnOpen()
		{
			StartMain();
			string path = Path.Combine(Path.GetTempPath(), "proj-" + Guid.NewGuid().ToString("N") + ".Pro");
			string path2 = Path.ChangeExtension(path, ".2.Pro");
			Dev().GainList["In1"].Gain.Value = 6;
			Dev().GainList["Out2"].Gain.Value = -3;
			// With no save path, FileName is the name the timer types into the dialog the handler
			// opens.
			CSysMess.SavePath = "";
			FileName = path;
			Call(_main, "ts_Save_Click", null, EventArgs.Empty);
			// the title names the file, not its folder
			Assert.EndsWith(" - " + Path.GetFileNameWithoutExtension(path), _main.Text);
			Dev().GainList["In1"].Gain.Value = 2;
			FileName = path2;
			Call(_main, "ts_SaveAs_Click", null, EventArgs.Empty);
			// Zeroed after both saves, so each open has to restore its value from the file: 6 from
			// path, 2 from path2.
			Dev().GainList["In1"].Gain.Value = 0;

			FileName = path;
			Call(_main, "ts_Open_Click", null, EventArgs.Empty);
			Assert.True(Until(Loaded));
			Assert.Equal(6f, Dev().GainList["In1"].Gain.Value);
			Assert.Equal(-3f, Dev().GainList["Out2"].Gain.Value);
			Assert.EndsWith(" - " + Path.GetFileNameWithoutExtension(path), _main.Text);
			FileName = path2;
			Call(_main, "ts_Open_Click", null, EventArgs.Empty);
			Assert.True(Until(Loaded));
			Assert.Equal(2f, Dev().GainList["In1"].Gain.Value);
			Assert.Equal(-3f, Dev().GainList["Out2"].Gain.Value);
			Assert.Equal(path2, CSysMess.SystemSet.SavePath);
			Assert.Equal(1, _main.tv.Nodes.Count);
			string saved = AppCommon.GetText("FrmMessBox", "M0024");
			// Exactly two prompts, both "saved", one for Save and one for Save As; the opens added
			// none.
			Assert.Equal(new[] { saved, saved }, _shown);
			File.Delete(path);
			File.Delete(path2);
		}

		[Fact]
		public void LastProjectReopensAtStartAsTheOnlyDeviceAndAutoSaveKeepsItsChanges()
		{
			StartMain();
			string path = Path.Combine(Path.GetTempPath(), "last-" + Guid.NewGuid().ToString("N") + ".Pro");
			Dev().GainList["In1"].Gain.Value = 6;
			Assert.True(AppCommon.PcSave(path));
			// Detaches the first window before FirstForm makes the second, which takes over the
			// device events.
			Leave(_main);
			// the program started again with File > Options' two boxes ticked
			CSysMess.SystemSet.OpenLastFile = CSysMess.SystemSet.AutoSave = true;
			CSysMess.SystemSet.SavePath = path;
			_main = (FrmMainSingle)Program.FirstForm();
			_main.Show();
			Assert.True(Until(Loaded), "the workspace did not load");
			Assert.Equal(1, CSysMess.ProjectDt.Rows.Count);
			Assert.Equal(1, _main.tv.Nodes.Count);
			Assert.Equal(6f, Dev().GainList["In1"].Gain.Value);

			// opening a project first saves the one open to the last file
			Dev().GainList["In1"].Gain.Value = -2;
			// path is both the last file and the file opened, so reading -2 rather than the 6
			// saved earlier shows the change was written before the open.
			FileName = path;
			Call(_main, "ts_Open_Click", null, EventArgs.Empty);
			Assert.True(Until(Loaded));
			Assert.Equal(-2f, Dev().GainList["In1"].Gain.Value);
			Assert.Empty(_shown);
			File.Delete(path);
		}

		[Fact]
		public void DeviceMemoryWhileOfflineGivesItsMessage()
		{
			StartMain();
			Call(_main, "cm_StoreMemory_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { AppCommon.GetText("FrmMessBox", "M0075") }, _shown);
		}
	
		/// <summary>
		/// Picks a preset slot by its item key and calls the selection handler directly, passing lv
		/// as the sender.
		/// </summary>
		private static void Select(FrmAarhive frm, int no)
		{
			ListView lv = Field<ListView>(frm, "lv");
			lv.SelectedItems.Clear();
			lv.Items[no.ToString()].Selected = true;
			Call(frm, "lv_SelectedIndexChanged", lv, EventArgs.Empty);
		}

		private static void Store(FrmAarhive frm, int no, string name)
		{
			// Stores whatever the device holds at that moment into slot no, under name, then waits
			// until it is sent.
			Select(frm, no);
			Field<Control>(frm, "txt_name").Text = name;
			Call(frm, "btn_Ok_Click", null, EventArgs.Empty);
			Sent();
		}

		/// <summary>Waits until the frames queued for the device have gone out and the last one is answered.</summary>
		private static void Sent()
		{
			Assert.True(Until(() => DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Count == 0), "frames not sent");
			// Five more 20 ms rounds let the answer to the last frame arrive.
			Pump(100);
		}

		/// <summary>Runs a button whose frames go out one per ACK, until the progress bar has gone.</summary>
		private static void Read(FrmAarhive frm, string button)
		{
			Call(frm, button, null, EventArgs.Empty);
			// Waits up to 100 × Pump(100), about 10 s, for the form's read flag to clear.
			for (int i = 0; i < 100 && Field<bool>(frm, "_isRead"); i++) Pump(100);
			Assert.False(Field<bool>(frm, "_isRead"), button + " did not finish");
		}

		[Fact]
		public void DeviceMemoryStoresRecallsBootsDeletesAndClearsPresetsInTheDevice()
		{
			StartConnected();
			FrmAarhive frm = new FrmAarhive();
			frm.DevRow = CSysMess.CurDevRow;
			frm.Show();
			Dev().GainList["In1"].Gain.Value = 4;
			// Sends the gain first so the device holds 4 when slot 2 is stored; likewise -8 goes
			// before slot 3.
			FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().GainList["In1"]);
			Store(frm, 2, "Alpha");
			Dev().GainList["In1"].Gain.Value = -8;
			FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().GainList["In1"]);
			Store(frm, 3, "Beta");
			// names read back from the device, not the ones kept here
			Dev().ArchiveNames[2] = Dev().ArchiveNames[3] = "";
			Read(frm, "btn_ReadAll_Click");
			Assert.Equal("Alpha", Dev().ArchiveNames[2]);
			Assert.Equal("Beta", Dev().ArchiveNames[3]);

			Select(frm, 2);
			Read(frm, "btn_Recall_Click");
			Assert.Equal(4f, Dev().GainList["In1"].Gain.Value);
			Assert.Equal(2u, Dev().CurrentPreset);
			// the device loads the boot preset: the screen shows its values, as after Recall
			Select(frm, 3);
			Read(frm, "btn_Boot_Click");
			Assert.Equal(3u, Dev().BootPreset);
			Assert.Equal(-8f, Dev().GainList["In1"].Gain.Value);
			ListView lv = Field<ListView>(frm, "lv");
			Assert.Equal("Current, Boot", lv.Items["3"].SubItems[2].Text);

			// Yes confirms the delete and clear prompts; the timer gives it to every box from now
			// on.
			Answer = DialogResult.Yes;
			Select(frm, 3);
			Call(frm, "btn_Delete_Click", null, EventArgs.Empty);
			Sent();
			// "?" is not a name the device holds, so an empty name can come only from the read.
			Dev().ArchiveNames[3] = "?";
			Read(frm, "btn_ReadAll_Click");
			Assert.Equal("", Dev().ArchiveNames[3]);
			Assert.Equal("Alpha", Dev().ArchiveNames[2]);
			// the device still boots 3
			Assert.EndsWith("Boot", lv.Items["3"].SubItems[2].Text);
			Call(frm, "btn_Clear_Click", null, EventArgs.Empty);
			Sent();
			Dev().ArchiveNames[2] = "?";
			Read(frm, "btn_ReadAll_Click");
			Assert.Equal("", Dev().ArchiveNames[2]);
			Assert.Equal(0, Dev().PresetFlag[2]);
			frm.Close();
		}
	
		[Fact]
		public void ExportedParametersComeBackOnImportAndAnotherModelsFileIsRefused()
		{
			StartMain();
			string path = Path.Combine(Path.GetTempPath(), "parm-" + Guid.NewGuid().ToString("N") + ".Parm");
			Dev().GainList["In2"].Gain.Value = 5;
			FileName = path;
			Call(_main, "cm_ExportParm_Click", null, EventArgs.Empty);
			Assert.True(File.Exists(path));
			Dev().GainList["In2"].Gain.Value = 0;
			Call(_main, "cm_ImportParm_Click", null, EventArgs.Empty);
			Assert.Equal(5f, Dev().GainList["In2"].Gain.Value);

			// the same file as another model's
			DevFactory other = (DevFactory)AppHelper.ObjHelper.DeserializeObject(File.ReadAllBytes(path));
			other.ProId = 16908801;
			File.WriteAllBytes(path, AppHelper.ObjHelper.SerializeObject(other));
			Dev().GainList["In2"].Gain.Value = 0;
			// Cleared so the list holds only what the refused import shows.
			_shown.Clear();
			Call(_main, "cm_ImportParm_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { AppCommon.GetText("FrmMessBox", "M0023") }, _shown);
			// Still 0: the refused file changed nothing.
			Assert.Equal(0f, Dev().GainList["In2"].Gain.Value);
			File.Delete(path);
		}
	
		[Fact]
		public void ImportedParametersAreWrittenToTheDeviceWhileOnline()
		{
			StartConnected();
			string path = Path.Combine(Path.GetTempPath(), "parm-" + Guid.NewGuid().ToString("N") + ".Parm");
			ProGain gain = Dev().GainList["In2"];
			gain.Gain.Value = 5;
			FileName = path;
			Call(_main, "cm_ExportParm_Click", null, EventArgs.Empty);
			gain.Gain.Value = -7;
			// The device is set to -7 before the import, so the 5 cannot be left over from the
			// export.
			FrameBuild.BuildFrame(CSysMess.CurDevRow, gain);
			Sent();
			Call(_main, "cm_ImportParm_Click", null, EventArgs.Empty);
			Assert.True(Until(() => !Field<bool>(_main, "_isRead") && Field<MenuStrip>(_main, "menu").Enabled), "the import did not end");
			// No FrmProcess control is left on the workspace once the import is done.
			Assert.Null(_main.ActiveMdiChild.Controls["FrmProcess"]);
			Assert.Equal(5f, Dev().GainList["In2"].Gain.Value);
			StandIn.ReadBack(CSysMess.CurDevRow, gain, () => gain.Gain.Value = 0);
			Assert.Equal(5f, gain.Gain.Value);
			File.Delete(path);
		}

		[Fact]
		public void ChannelNamesFromModifyComeBackAfterARestartAndReconnect()
		{
			StartConnected();
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
			// ToList copies the visible forms first, because OK closes the form while the loop
			// runs.
			t.Tick += (s, e) =>
			{
				foreach (FrmRoute f in Application.OpenForms.OfType<FrmRoute>().Where(f => f.Visible).ToList())
				{
					Control gp = Field<Control>(f, "GpLabels");
					gp.Controls["In0"].Text = "Mic";
					gp.Controls["Out1"].Text = "Hall";
					Field<Button>(f, "btn_Ok").PerformClick();
				}
			};
			t.Start();
			Call(_main, "ts_DevModify_Click", null, EventArgs.Empty);
			// Disposed after Modify returns, so later FrmRoute windows are left alone.
			t.Dispose();
			Sent();
			// the program started again without the project, over the same link
			DataSend.SendThreadClose();
			PortHelper.CloseComPort();
			Leave(_main);
			StartConnected();
			Assert.Equal("Mic", Dev().InputNames["In0"]);
			Assert.Equal("Hall", Dev().OutputNames["Out1"]);
		}

		[Fact]
		public void MakeFactoryReadsThePresetsIntoAFileAndLoadFactoryWritesThemBack()
		{
			StartConnected();
			string path = Path.Combine(Path.GetTempPath(), "fac-" + Guid.NewGuid().ToString("N") + ".Fac");
			FrmAarhive frm = new FrmAarhive();
			frm.DevRow = CSysMess.CurDevRow;
			frm.Show();
			Dev().GainList["In1"].Gain.Value = 3;
			FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().GainList["In1"]);
			Store(frm, 2, "Alpha");
			Dev().GainList["In1"].Gain.Value = -6;
			FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().GainList["In1"]);
			Store(frm, 3, "Beta");

			FileName = path;
			Call(_main, "ts_MakeFactory_Click", null, EventArgs.Empty);
			// Waits up to about 10 s, but only for the file to exist.
			for (int i = 0; i < 100 && !File.Exists(path); i++) Pump(100);
			DevFactory fac = (DevFactory)AppHelper.ObjHelper.DeserializeObject(File.ReadAllBytes(path));
			Assert.Equal("Alpha", fac.PresetNames[2]);
			Assert.Equal("Beta", fac.PresetNames[3]);
			Assert.Equal(3f, fac.Presets[2].InGainList[1].Gain.Value);
			Assert.Equal(-6f, fac.Presets[3].InGainList[1].Gain.Value);

			// the file's boot preset is its first stored one
			fac.BootPreset = 2;
			File.WriteAllBytes(path, AppHelper.ObjHelper.SerializeObject(fac));
			Answer = DialogResult.Yes;
			// The device's presets are cleared first, so the names and gains read later come from
			// the loaded file.
			Call(frm, "btn_Clear_Click", null, EventArgs.Empty);
			Sent();
			Call(_main, "ts_LoadFactory_Click", null, EventArgs.Empty);
			for (int i = 0; i < 100 && Field<bool>(_main, "_isRead"); i++) Pump(100);
			// Blanked so the names must come back from the device after the load.
			Dev().ArchiveNames[2] = Dev().ArchiveNames[3] = "";
			Read(frm, "btn_ReadAll_Click");
			Assert.Equal("Alpha", Dev().ArchiveNames[2]);
			Assert.Equal("Beta", Dev().ArchiveNames[3]);
			Assert.Equal(2u, Dev().BootPreset);
			Select(frm, 3);
			Read(frm, "btn_Recall_Click");
			Assert.Equal(-6f, Dev().GainList["In1"].Gain.Value);

			// The same file under another product id must be refused.
			fac.ProId = 16908801;
			File.WriteAllBytes(path, AppHelper.ObjHelper.SerializeObject(fac));
			_shown.Clear();
			Call(_main, "ts_LoadFactory_Click", null, EventArgs.Empty);
			// Last, since the refusal has to be the final prompt shown.
			Assert.Equal(AppCommon.GetText("FrmMessBox", "M0022"), _shown.Last());
			frm.Close();
			File.Delete(path);
		}
	
		[Fact]
		public void ExportedDeviceComesBackOnImportAndAnotherModelsFileIsRefused()
		{
			StartMain();
			string path = Path.Combine(Path.GetTempPath(), "dev-" + Guid.NewGuid().ToString("N") + ".Dev");
			Dev().GainList["Out1"].Gain.Value = -4;
			FileName = path;
			Call(_main, "cm_Export_Click", null, EventArgs.Empty);
			Assert.True(File.Exists(path));
			Dev().GainList["Out1"].Gain.Value = 0;
			Call(_main, "cm_Import_Click", null, EventArgs.Empty);
			Assert.Equal(-4f, Dev().GainList["Out1"].Gain.Value);

			// A .Dev file holds a serialized DevPreset; its id field is spelt Proid.
			DevPreset other = (DevPreset)AppHelper.ObjHelper.DeserializeObject(File.ReadAllBytes(path));
			other.Proid = 16908801;
			File.WriteAllBytes(path, AppHelper.ObjHelper.SerializeObject(other));
			_shown.Clear();
			Call(_main, "cm_Import_Click", null, EventArgs.Empty);
			Assert.Equal(AppCommon.GetText("FrmMessBox", "M0017"), _shown.Last());
			File.Delete(path);
		}
	
		[Fact]
		public void ChannelCopyCopiesOneInputAndOneOutputToTwoOthersInTheDevice()
		{
			StartConnected();
			// The sources In0 and Out0, plus Out0's delay, are sent to the device before the copy.
			Dev().GainList["In0"].Gain.Value = 7;
			FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().GainList["In0"]);
			Dev().GainList["Out0"].Gain.Value = -5;
			FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().GainList["Out0"]);
			Dev().DelayList["Out0"].Delay.Time = 12.5f;
			FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().DelayList["Out0"]);
			FrmChannelCopyA frm = new FrmChannelCopyA();
			frm.DevRow = CSysMess.CurDevRow;
			frm.Show();
			ChannelCopyPage inPage = Field<ChannelCopyPage>(frm, "inPage");
			// the source channel's drop-down button lies inside its panel, clear of the tree
			Assert.True(inPage.txt_SourceChannel.Right <= inPage.myPanel3.Width && inPage.myPanel3.Right <= inPage.pnl_tv.Left);
			foreach (Control c in inPage.pnl_Target.Controls)
				if (c.Name == "In1" || c.Name == "In2") ((AppControl.MyCheckBox)c).Checked = true;
			foreach (Control c in Field<ChannelCopyPage>(frm, "outPage").pnl_Target.Controls)
				if (c.Name == "Out1" || c.Name == "Out2") ((AppControl.MyCheckBox)c).Checked = true;
			Call(frm, "btn_Ok_Click", null, EventArgs.Empty);
			// Up to 50 × Pump(100), about 5 s, for the copy to finish.
			for (int i = 0; i < 50 && Field<bool>(frm, "_isBusy"); i++) Pump(100);
			Assert.False(Field<bool>(frm, "_isBusy"), "the copy did not finish");
			frm.Close();
			// read back from the device what it now holds
			Dev().DelayList["Out2"].Delay.Time = 0;
			FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().DelayList["Out2"], CFunIndex.F0106H);
			foreach (string chn in new[] { "In1", "In2", "In3", "Out1", "Out2", "Out3" })
			{
				// Each local gain is set to 1 before its read request, so a change shows an answer
				// arrived; the wait is on Out3, the last one asked for.
				Dev().GainList[chn].Gain.Value = 1;
				FrameBuild.BuildFrame(CSysMess.CurDevRow, Dev().GainList[chn], CFunIndex.F0106H);
			}
			Assert.True(Until(() => Dev().GainList["Out3"].Gain.Value != 1), "the gains were not read back");
			Assert.Equal(7f, Dev().GainList["In1"].Gain.Value);
			Assert.Equal(7f, Dev().GainList["In2"].Gain.Value);
			// In3 and Out3 were not ticked, so they keep 0.
			Assert.Equal(0f, Dev().GainList["In3"].Gain.Value);
			Assert.Equal(-5f, Dev().GainList["Out1"].Gain.Value);
			Assert.Equal(-5f, Dev().GainList["Out2"].Gain.Value);
			Assert.Equal(0f, Dev().GainList["Out3"].Gain.Value);
			Assert.Equal(12.5f, Dev().DelayList["Out2"].Delay.Time);
		}
	}
}
