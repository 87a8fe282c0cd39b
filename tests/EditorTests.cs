using System;
using System.Collections.Generic;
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
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editors (input and output pages, EQ presets, input mode) as the program joins them: Program.Init,
	/// a TCP link to the device stand-in, the device row made from its discovery answer; each change is then
	/// read back from the stand-in.
	/// </summary>
	[Collection("DevOperate")]
	public class EditorTests : IDisposable
	{
		private Process _standIn;
		private DataRow _row;
		/// <summary>
		/// The device row's guid. It filters ACK events to this device, and its first six
		/// characters keep preset names apart from one run to the next.
		/// </summary>
		private string _key;

		public EditorTests()
		{
			Program.Init();
			_standIn = StandIn.Start("--tcp 0", out Dictionary<string, int> ports);
			_row = StandIn.Connect(ports["tcp"]);
			_key = _row["guid"].ToString();
			CSysMess.CurDevRow = _row;
			StandIn.AddEqMemories(_row);
		}

		public void Dispose()
		{
			// Clearing the static frame list gives the next test in the collection an empty queue.
			TcpSend.SendThreadClose();
			TcpSend.CloseTCP("127.0.0.1");
			DataSend.DevFrameList.Clear();
			if (!_standIn.HasExited)
			{
				// Kill only requests the end of the process, so the test then waits up to five
				// seconds for it to exit.
				_standIn.Kill();
				_standIn.WaitForExit(5000);
			}
		}

		/// <summary>
		/// This reads the row each time, so a DevMess replaced on the row is picked up.
		/// </summary>
		private DevMess Mess { get { return _row["mess"] as DevMess; } }

		/// <summary>
		/// Invokes a private instance handler by name with EventArgs.Empty. Only methods declared
		/// on the runtime type are found; a missing name makes GetMethod return null, and the call
		/// then throws NullReferenceException.
		/// </summary>
		private static void Raise(object target, string handler, object sender)
		{
			target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(target, new object[] { sender, EventArgs.Empty });
		}

		/// <summary>
		/// Reads a private instance field of the runtime type. A wrong T throws
		/// InvalidCastException.
		/// </summary>
		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		/// <summary>Clicks the named button of the control (a fader's Mute or Phase).</summary>
		private static void Click(object owner, string button)
		{
			// Control.OnClick raises the Click event directly, as a mouse click would, without any
			// input message.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Control>(owner, button), new object[] { EventArgs.Empty });
		}

		/// <summary>Shows the page inside the window, as the workspace's panel holds it.</summary>
		internal static void ShowInside(Form host, Form page)
		{
			// WinForms will not add a top-level form as a child control, so TopLevel has to be
			// cleared before Controls.Add.
			page.TopLevel = false;
			host.Size = new System.Drawing.Size(1200, 700);
			host.Controls.Add(page);
			host.Show();
			page.Show();
		}

		/// <summary>The input page inside a window, as the workspace shows it (its progress bar goes on its parent).</summary>
		private Frm002 HostedInputPage(Form host)
		{
			Frm002 frm = InputPage();
			ShowInside(host, frm);
			// RefreshForm runs only after the page is shown inside its host.
			frm.RefreshForm();
			Application.DoEvents();
			return frm;
		}

		/// <summary>Pumps until the page's batch of frames (reset, bypass) has had all its ACKs.</summary>
		private static void WaitBatch(Frm002 frm)
		{
			// The page's _isRead flag stays true while its batch is in flight. This loop pumps
			// messages for at most 200 × 25 ms, about 5 s, so the ACKs can be handled on the UI
			// thread.
			for (int i = 0; i < 200 && Field<bool>(frm, "_isRead"); i++)
			{
				Application.DoEvents();
				Thread.Sleep(25);
			}
			Assert.False(Field<bool>(frm, "_isRead"), "the batch did not finish");
		}

		private Frm002 InputPage()
		{
			Frm002 frm = new Frm002();
			// DevRow, Channel and DeviceRows must all be set before InitiForm, which builds the
			// page from them.
			frm.DevRow = _row;
			frm.Channel = "In0";
			frm.DeviceRows = new DataRow[] { _row };
			frm.InitiForm();
			return frm;
		}

		[Fact]
		public void CopiedInputFiltersArePastedIntoAnotherChannelAndReachTheDevice()
		{
			DevMess dm = Mess;
			dm.PeqList["In0"][1].Peq.Fc = 2500;
			dm.PeqList["In0"][1].Peq.Gain = -6f;
			// Band 1 of In0 is changed to 100 Hz after the copy. If the paste reads the copied
			// 2500 Hz instead of In0's current value, In1 gets 2500.
			AppCommon.CopyFilter("CopyInFilters_", _row, "In0");
			dm.PeqList["In0"][1].Peq.Fc = 100;
			AppCommon.PrasteFilter("CopyInFilters_", _row, "In1");
			ProPeq peq = dm.PeqList["In1"][1];
			Assert.Equal(2500u, peq.Peq.Fc);
			StandIn.ReadBack(_row, peq, () => { peq.Peq.Fc = 0; peq.Peq.Gain = 0; });
			Assert.Equal(2500u, peq.Peq.Fc);
			Assert.Equal(-6f, peq.Peq.Gain);
		}

		[Fact]
		public void InputPageFaderMuteAndPhaseButtonsReachTheDevice()
		{
			// Mute clicked twice ends at 0, and Phase clicked once ends at 1. The read-back action
			// sets the opposite values (1 and 0), so 0 and 1 must come from the device.
			using (Frm002 frm = InputPage())
			{
				// muted, then unmuted again (the button stays clickable); the phase turned over once
				MyNiceTextBar bar = Field<MyNiceTextBar>(frm, "tb_Gain");
				ProGain gain = Mess.GainList["In0"];
				Click(bar, "btn_Mute");
				Assert.Equal((byte)1, gain.Gain.Mute);
				Assert.True(Field<Control>(bar, "btn_Mute").Enabled);
				Click(bar, "btn_Mute");
				Click(bar, "btn_Phase");
				Assert.Equal((byte)1, gain.Gain.Phase);
				Assert.True(Field<Control>(bar, "btn_Phase").Enabled);
				StandIn.ReadBack(_row, gain, () => { gain.Gain.Mute = 1; gain.Gain.Phase = 0; });
				Assert.Equal((byte)0, gain.Gain.Mute);
				Assert.Equal((byte)1, gain.Gain.Phase);
			}
		}
	
		[Fact]
		public void OutputPageMuteReachesTheLinkedChannelToo()
		{
			// the group that ChannelGroupForm and LinkParamForm write: channels-colour-module=parameters
			_row["outgains"] = "OUT0,OUT1-1-GAIN=Value,Mute,Phase";
			// Out1's mute is recorded before the page changes anything, so the later NotEqual
			// shows the link changed it.
			byte before = Mess.GainList["Out1"].Gain.Mute;
			using (Frm003 frm = new Frm003())
			{
				frm.DevRow = _row;
				frm.Channel = "Out0";
				frm.DeviceRows = new DataRow[] { _row };
				frm.InitiForm();
				Click(Field<MyNiceTextBar>(frm, "tb_Gain"), "btn_Mute");
			}
			ProGain linked = Mess.GainList["Out1"];
			Assert.Equal(Mess.GainList["Out0"].Gain.Mute, linked.Gain.Mute);
			Assert.NotEqual(before, linked.Gain.Mute);
			byte muted = linked.Gain.Mute;
			// The local copy is set to the other mute state, so only the device's answer brings
			// back the value it had after the click.
			StandIn.ReadBack(_row, linked, () => linked.Gain.Mute = (byte)(1 - muted));
			Assert.Equal(muted, linked.Gain.Mute);
		}

		[Fact]
		public void InputModeChoiceReachesTheDevice()
		{
			using (FrmInputMode frm = new FrmInputMode())
			{
				frm.DevRow = _row;
				frm.Show();
				// The first InputSource in the panel is used. First throws if no source in
				// _sourceList differs from the current SelectValue.
				InputSource ips = Field<Panel>(frm, "pnl").Controls.OfType<InputSource>().First();
				var choices = Field<System.Collections.Generic.Dictionary<string, uint>>(ips, "_sourceList");
				var other = choices.First(c => c.Value != ips.SelectValue);
				// The menu item carries the source's key as its text and the numeric value as its
				// Name.
				ToolStripMenuItem item = new ToolStripMenuItem(other.Key);
				item.Name = other.Value.ToString();
				Raise(ips, "item_Click", item);
				// Input modes are looked up by the InputSource control's own Name.
				ProInputMode mode = Mess.InputModeList[ips.Name];
				Assert.Equal(other.Value, mode.InputMode.Mode);
				StandIn.ReadBack(_row, mode, () => mode.InputMode.Mode = 99);
				Assert.Equal(other.Value, mode.InputMode.Mode);
			}
		}

		[Fact]
		public void EqPresetIsStoredAsAFileAndRecalledToTheDevice()
		{
			// Sets the row's unit to the device-list name for this device's ProId. [0] throws if
			// the list has no such entry.
			_row["unit"] = CSysMess.DevListDt.Select("proid=" + Mess.DevInf.ProId)[0]["devname"];
			ProPeq peq = Mess.PeqList["Out0"][0];
			peq.Peq.Fc = 3150;
			using (FrmEqPreseta store = new FrmEqPreseta())
			{
				store.DevRow = _row;
				store.Channel = "Out0";
				// Slot index 2 is the third item of the recall list, which is read at lv.Items[2]
				// below.
				store.PresetIndex = 2;
				store.PresetName = "Test" + _key.Substring(0, 6);
				store.Show();
				Raise(store, "btn_Ok_Click", null);
				Assert.True(File.Exists(store.SavePath));
				Assert.Contains("EQPresets", store.SavePath);
			}
			string path = null;
			peq.Peq.Fc = 100;
			using (FrmEqPreset frm = new FrmEqPreset())
			{
				frm.DevRow = _row;
				frm.Channel = "Out0";
				frm.LinkName = "Out0";
				frm.Show();
				ListView lv = Field<ListView>(frm, "lv");
				ListViewItem item = lv.Items[2];
				Assert.Contains("Test" + _key.Substring(0, 6), item.Text);
				item.Selected = true;
				// The closer is started before the recall handler runs, so its timer can answer a
				// confirmation box from inside that box's modal loop.
				CloseMessageBoxes();
				Raise(frm, "btn_Recall_Click", null);
				// PeqList is read again after the recall, since its entry may have been replaced.
				peq = Mess.PeqList["Out0"][0];
				Assert.Equal(3150u, peq.Peq.Fc);
				ProPeq read = peq;
				StandIn.ReadBack(_row, read, () => read.Peq.Fc = 0);
				Assert.Equal(3150u, read.Peq.Fc);
				// The file path is taken from the item's Tag before the delete, so the test can
				// check that the file is gone once the form is disposed.
				path = item.Tag as string;
				Raise(frm, "btn_Delete_Click", null);
			}
			Assert.False(File.Exists(path));
			{
			}
		}

		[Fact]
		public void EqPresetListShowsTheFileNameThatRenameStartsFrom()
		{
			_row["unit"] = CSysMess.DevListDt.Select("proid=" + Mess.DevInf.ProId)[0]["devname"];
			// typed is what the name dialog gets appended to its text. The store appends "Ren"
			// plus six key characters, and the rename then appends "2".
			string name = "Ren" + _key.Substring(0, 6), typed = name;
			// the name dialog: the user types at the end of the name it shows and confirms
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
			// Every 100 ms, each visible FrmEqPreseta gets typed appended to its name box and is
			// confirmed. This answers the dialogs that the store and rename handlers open.
			t.Tick += (s, e) =>
			{
				foreach (FrmEqPreseta f in Application.OpenForms.OfType<FrmEqPreseta>().Where(f => f.Visible).ToList())
				{
					Field<Control>(f, "txt_name").Text += typed;
					Raise(f, "btn_Ok_Click", null);
				}
			};
			t.Start();
			CloseMessageBoxes();
			Func<FrmEqPreset> open = () =>
			{
				FrmEqPreset f = new FrmEqPreset();
				f.DevRow = _row;
				f.Channel = f.LinkName = "Out0";
				f.Show();
				// Slot 3 is selected in each opened list, so the store writes the fourth preset
				// and the rename acts on it.
				Field<ListView>(f, "lv").Items[3].Selected = true;
				return f;
			};
			using (FrmEqPreset frm = open())
				Raise(frm, "btn_Store_Click", null);
			using (FrmEqPreset frm = open())
			{
				ListView lv = Field<ListView>(frm, "lv");
				// Items are shown as a 1-based slot number, a colon and the name. Slot index 3
				// therefore reads "4:" + name.
				Assert.Equal("4:" + name, lv.Items[3].Text);
				typed = "2";
				Raise(frm, "btn_Rename_Click", null);
				Assert.Equal("4:" + name + "2", lv.Items[3].Text);
				Assert.True(File.Exists(lv.Items[3].Tag as string));
				Raise(frm, "btn_Delete_Click", null);
			}
			t.Dispose();
		}

		/// <summary>Answers every FrmMessBox that opens (Yes/OK) so that no modal box blocks the test.</summary>
		private static void CloseMessageBoxes()
		{
			// A WinForms timer ticks on the UI thread, including inside a modal dialog's message
			// loop. Setting DialogResult on a modal form closes it and ends its ShowDialog with
			// Yes.
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 200;
			t.Tick += (s, e) =>
			{
				// The forms are copied to a list first, because closing a form changes
				// Application.OpenForms during the loop.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f.Modal && f is FrmMessBox) f.DialogResult = DialogResult.Yes;
			};
			t.Start();
		}

		[Fact]
		public void GainTypedAboveItsRangeIsClampedToTheMaximumAndSent()
		{
			using (Frm002 frm = InputPage())
			{
				frm.Show();
				MyNiceTextBar bar = Field<MyNiceTextBar>(frm, "tb_Gain");
				MyUpDownText box = bar.UpDownText;
				// 999 lies above the fader's range, so the page must clamp it to MaxValue instead
				// of sending it as typed.
				Field<TextBox>(box, "BaseText").Text = "999";
				// Enter commits the typed text; leaving the box then validates it
				bar.GetType().GetMethod("upDowTxt_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(bar, new object[] { box, new KeyPressEventArgs('\r') });
				Raise(box, "BaseText_Validated", null);
				Assert.Equal(bar.MaxValue, bar.Value);
				Assert.Equal(bar.MaxValue, box.Value);
				// Pumps for about half a second so the clamped value can be sent before it is
				// checked.
				for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(50); }
				ProGain gain = Mess.GainList["In0"];
				Assert.Equal(bar.MaxValue, gain.Gain.Value);
				StandIn.ReadBack(_row, gain, () => gain.Gain.Value = 0);
				Assert.Equal(bar.MaxValue, gain.Gain.Value);
			}
		}

		[Fact]
		public void MicNoiseGateDefaultIsSentWhenAnInputSwitchesToMic()
		{
			float thrd;
			using (FrmMicNoiseGate dlg = new FrmMicNoiseGate())
			{
				dlg.Show();
				Field<MyCheckBox>(dlg, "chkMicMode1On").Checked = true;
				MyUpDownText box = Field<MyUpDownText>(dlg, "txt_ThrdMicMode1");
				// The threshold is the middle of the box's range, rounded. For example, a range of
				// −80 to 0 gives −40.
				thrd = (float)Math.Round((box.MinValue + box.MaxValue) / 2);
				box.Value = thrd;
				Raise(dlg, "btn_Ok_Click", null);
			}
			using (Frm002 frm = InputPage())
			{
				frm.Show();
				AppHelper.InputPower power = Field<AppHelper.InputPower>(frm, "InputPower");
				Assert.True(power.MicGainEnabled);
				// LINE is pressed before MIC, so the input really switches to mic even if it began
				// on mic.
				Raise(power, "LINE_Click", null);
				Raise(power, "MIC_Click", null);
			}
			ProRmsDrc ng = Mess.NoiseGateList["In0"];
			Assert.Equal(thrd, ng.RmsDrc.Thrd);
			StandIn.ReadBack(_row, ng, () => ng.RmsDrc.Thrd = 0);
			Assert.Equal(thrd, ng.RmsDrc.Thrd);
			ProPhantomPower pp = Mess.PowerList["In0"];
			// After the switch to mic the device must report Line as 0, and the local copy is set
			// to 1 to show it.
			StandIn.ReadBack(_row, pp, () => pp.PhantomPower.Line = 1);
			Assert.Equal(0, (int)pp.PhantomPower.Line);
		}

		[Fact]
		public void CameraSwitchAndChannelReachTheDevice()
		{
			ProCameraFunctionSet set = Mess.CameraFunctionSet;
			// The original on/off state and channel bit 1 are saved. Each button click is expected
			// to flip its value, giving 1 − original.
			byte onOff = set.CameraFuncSet.OnOff;
			byte bit = set.CameraFuncSet.GetBit(1);
			using (FrmCamera dlg = new FrmCamera())
			{
				dlg.Show();
				MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
				click.Invoke(Field<Control>(dlg, "btnOnOff"), new object[] { EventArgs.Empty });
				click.Invoke(Field<Control>(dlg, "btnIn1"), new object[] { EventArgs.Empty });
			}
			// The read-back action puts the original values back in the local copy, so the flipped
			// values have to come from the device.
			StandIn.ReadBack(_row, set, () => { set.CameraFuncSet.OnOff = onOff; set.CameraFuncSet.Valid_Channel = set.CameraFuncSet.SetBit(1, bit); });
			Assert.Equal(1 - onOff, (int)set.CameraFuncSet.OnOff);
			Assert.Equal(1 - bit, (int)set.CameraFuncSet.GetBit(1));
		}

		[Fact]
		public void ChannelButtonShowsWhatTheDeviceHoldsAfterARead()
		{
			ProGain gain = Mess.GainList["In1"];
			gain.Gain.Value = -9f;
			// −9 dB is framed for In1 and then read back over a local 0. The page showing −9 after
			// In1 is chosen therefore reflects the device's value.
			FrameBuild.BuildFrame(_row, gain, CFunIndex.F0005);
			StandIn.ReadBack(_row, gain, () => gain.Gain.Value = 0);
			using (Frm002 frm = InputPage())
			{
				frm.Show();
				MyPanel chn = Field<MyPanel>(frm, "pnl_chn");
				Raise(frm, "In_Click", chn.Controls["In1"]);
				Assert.Equal("In1", frm.Channel);
				Assert.Equal(-9f, Field<MyNiceTextBar>(frm, "tb_Gain").Value);
			}
		}

		[Fact]
		public void PeqPointDraggedOnTheGraphReachesTheDevice()
		{
			using (Form host = new Form())
			{
				Frm002 frm = HostedInputPage(host);
				MyEqualizer eq = Field<MyEqualizer>(frm, "Eq");
				EqItem item = eq.EqItems[1];
				// The press starts 8 px right of the band's point and 8 px above it. The drag
				// moves 60 px right and 40 px up; moving up raises the gain, hence gain > 0.
				System.Drawing.Point at = new System.Drawing.Point(item.Location.X + 8, item.Location.Y - 8);
				MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
				MethodInfo move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
				MethodInfo up = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
				down.Invoke(eq, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
				move.Invoke(eq, new object[] { new MouseEventArgs(MouseButtons.Left, 0, at.X + 60, at.Y - 40, 0) });
				up.Invoke(eq, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + 60, at.Y - 40, 0) });
				for (int i = 0; i < 40; i++) { Application.DoEvents(); Thread.Sleep(25); }
				ProPeq peq = Mess.PeqList["In0"][1];
				uint fc = peq.Peq.Fc;
				float gain = peq.Peq.Gain;
				// The graph's band 1 and the message's band 1 must hold the same frequency after
				// the drag.
				Assert.Equal(eq.PeqList[0][1].Fc, fc);
				Assert.True(gain > 0);
				StandIn.ReadBack(_row, peq, () => { peq.Peq.Fc = 0; peq.Peq.Gain = 0; });
				Assert.Equal(fc, peq.Peq.Fc);
				Assert.Equal(gain, peq.Peq.Gain);
			}
		}

		[Fact]
		public void EqResetAsksThenSendsTheDefaultBands()
		{
			ProPeq peq = Mess.PeqList["In0"][2];
			float gain = peq.Peq.Gain;
			// Band 2 is given a gain of 7 on the device. The reset, confirmed by the message-box
			// closer, must replace it with the band's original gain, which the test takes as the
			// default.
			peq.Peq.Gain = 7f;
			FrameBuild.BuildFrame(_row, peq);
			using (Form host = new Form())
			{
				Frm002 frm = HostedInputPage(host);
				CloseMessageBoxes();
				Raise(frm, "btn_Rs_Click", null);
				WaitBatch(frm);
			}
			Assert.Equal(gain, peq.Peq.Gain);
			StandIn.ReadBack(_row, peq, () => peq.Peq.Gain = 7f);
			Assert.Equal(gain, peq.Peq.Gain);
		}

		[Fact]
		public void EqBypassSwitchesEveryShownBandOnTheDevice()
		{
			using (Form host = new Form())
			{
				Frm002 frm = HostedInputPage(host);
				Raise(frm, "btn_Bp_Click", null);
				WaitBatch(frm);
			}
			// The last band is checked, because the bypass batch should reach every shown band,
			// the last one included.
			ProPeq last = Mess.PeqList["In0"][Mess.PeqList["In0"].Length - 1];
			Assert.Equal((byte)1, last.Peq.Bypass);
			StandIn.ReadBack(_row, last, () => last.Peq.Bypass = 0);
			Assert.Equal((byte)1, last.Peq.Bypass);
		}

		[Fact]
		public void EqBandBypassReachesANetworkLinkedDevice()
		{
			// a second device on the link, its PEQ bypass linked over the network
			DataRow other = CSysMess.ProjectDt.NewRow();
			other["guid"] = CCommon.BuiltNewKey();
			other["ip"] = "127.0.0.1";
			CSysMess.ProjectDt.Rows.Add(other);
			StandIn.Discover(other);
			ProPeq band = (other["mess"] as DevMess).PeqList["In0"][0];
			byte before = band.Peq.Bypass;
			using (Form host = new Form())
			{
				Frm002 frm = HostedInputPage(host);
				frm.DeviceRows = new DataRow[] { _row, other };
				// InNetPara links only the PEQ bypass across DeviceRows. Control eqc_1 is band
				// index 0 in PeqList.
				frm.InNetPara = "PEQ=Bypass";
				Click(Field<Control>(frm, "pnl").Controls["eqc_1"], "btn_Bypass");
				// Waits up to about one second for the linked device's band to change.
				for (int i = 0; i < 40 && band.Peq.Bypass == before; i++) { Application.DoEvents(); Thread.Sleep(25); }
			}
			Assert.NotEqual(before, band.Peq.Bypass);
			Assert.Equal(band.Peq.Bypass, Mess.PeqList["In0"][0].Peq.Bypass);
		}

		[Fact]
		public void DelayTypedOnTheInputPageReachesTheDevice()
		{
			// IN0 and IN1 linked for the delay time alone
			_row["ingains"] = "IN0,IN1-1-DELAY=Time";
			using (Frm002 frm = InputPage())
			{
				frm.Show();
				DelayControl delay = Field<DelayControl>(frm, "delay");
				// In0's delay must reach the device, and so must In1's through the DELAY=Time
				// link.
				OverviewTests.Type(Field<MyUpDownText>(delay, "txt_value"), "12.5");
			}
			ProDelay d = Mess.DelayList["In0"];
			Assert.Equal(12.5f, d.Delay.Time);
			StandIn.ReadBack(_row, d, () => d.Delay.Time = 0);
			Assert.Equal(12.5f, d.Delay.Time);
			ProDelay linked = Mess.DelayList["In1"];
			StandIn.ReadBack(_row, linked, () => linked.Delay.Time = 0);
			Assert.Equal(12.5f, linked.Delay.Time);
		}

		[Fact]
		public void NoiseGateShowsThrdAttackReleaseAndItsReleaseArrowSendsTheNextValue()
		{
			using (Form host = new Form())
			{
				Frm002 frm = HostedInputPage(host);
				MyDrcControl ng = Field<MyDrcControl>(frm, "tb_Niose");
				ng.Refresh();
				// the designer's noise gate has no Ratio, Hold or Knee, and the page sends none of them
				foreach (string hidden in new[] { "txt_Ratio", "txt_Hold", "txt_Knee" })
					Assert.False(Field<MyUpDownText>(ng, hidden).Visible, hidden);
				// the release box steps through its list of values (200 ms, then 500 ms)
				MyUpDownText release = Field<MyUpDownText>(ng, "txt_Release");
				// The release box steps through a list of values, so one up-arrow from 200 gives
				// 500 and not 201.
				Assert.Equal("200", release.Text.Trim());
				OverviewTests.Arrow(release, true);
				Assert.Equal("500", release.Text.Trim());
				// Waits up to 2 s for the tmNg send timer to stop, so the 500 has been sent before
				// the page is disposed.
				for (int i = 0; i < 100 && Field<System.Timers.Timer>(frm, "tmNg").Enabled; i++) { Application.DoEvents(); Thread.Sleep(20); }
			}
			ProRmsDrc gate = Mess.NoiseGateList["In0"];
			StandIn.ReadBack(_row, gate, () => gate.RmsDrc.Release = 0);
			Assert.Equal(500u, gate.RmsDrc.Release);
		}

		[Fact]
		public void OpeningThePagesAndSwitchingChannelsSendsNothing()
		{
			// Out0 and Out1 linked for their delay and PEQ, as the link dialogs write it
			_row["outgains"] = "OUT0,OUT1-1-DELAY=Time,Bypass.PEQ=Fc,Gain,Q,ByPass,Type";
			// outputnum is set from the device's output names, so the output page builds every
			// channel.
			_row["outputnum"] = Mess.OutputNames.Count;
			int acks = 0;
			// Counts ACKs for this device only. Any ACK means a frame was sent, and this test
			// expects none.
			DataReceive.AckEvents count = (k, err) => { if (k == _key) Interlocked.Increment(ref acks); };
			DataReceive.RecAckEvents += count;
			try
			{
				using (Form host = new Form())
				{
					Frm002 frm = HostedInputPage(host);
					MyPanel chn = Field<MyPanel>(frm, "pnl_chn");
					Raise(frm, "In_Click", chn.Controls["In1"]);
					Raise(frm, "In_Click", chn.Controls["In0"]);
					for (int i = 0; i < 40; i++) { Application.DoEvents(); Thread.Sleep(25); }
				}
				using (Form host = new Form())
				using (Frm003 frm = new Frm003())
				{
					frm.DevRow = _row;
					frm.Channel = "Out0";
					frm.DeviceRows = new DataRow[] { _row };
					frm.InitiForm();
					ShowInside(host, frm);
					frm.RefreshForm();
					MyPanel chn = Field<MyPanel>(frm, "pnl_chn");
					Raise(frm, "Out_Click", chn.Controls["Out1"]);
					Raise(frm, "Out_Click", chn.Controls["Out0"]);
					for (int i = 0; i < 40; i++) { Application.DoEvents(); Thread.Sleep(25); }
				}
			}
			finally
			{
				// Removed in finally, so a failed assertion does not leave the counter on the
				// static event.
				DataReceive.RecAckEvents -= count;
			}
			Assert.Equal(0, acks);
		}

		[Fact]
		public void PhantomPowerAndFeedbackReachTheDevice()
		{
			ProPhantomPower pp = Mess.PowerList["In0"];
			ProFeedBackLevel fb = Mess.FeedBackLevelList["In0"];
			uint power = pp.PhantomPower.Power;
			uint level = fb.FeedBackLevel.Level;
			using (Frm002 frm = InputPage())
			{
				frm.Show();
				frm.RefreshForm();
				AppHelper.InputPower panel = Field<AppHelper.InputPower>(frm, "InputPower");
				MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
				CloseMessageBoxes();
				panel.GetType().GetMethod("btn_Power_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, left });
				panel.GetType().GetMethod("btn_FeedBack_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, left });
				for (int i = 0; i < 60; i++) { Application.DoEvents(); Thread.Sleep(25); }
			}
			Assert.NotEqual(power, pp.PhantomPower.Power);
			Assert.NotEqual(level, fb.FeedBackLevel.Level);
			uint poweredTo = pp.PhantomPower.Power;
			uint levelTo = fb.FeedBackLevel.Level;
			StandIn.ReadBack(_row, pp, () => pp.PhantomPower.Power = power);
			StandIn.ReadBack(_row, fb, () => fb.FeedBackLevel.Level = level);
			Assert.Equal(poweredTo, pp.PhantomPower.Power);
			Assert.Equal(levelTo, fb.FeedBackLevel.Level);
		}

		[Fact]
		public void SignalGeneratorSineAndNoisesReachTheDevice()
		{
			DevMess dm = Mess;
			using (FrmInputMode frm = new FrmInputMode())
			{
				frm.DevRow = _row;
				frm.Show();
				MySineNoise sine = Field<MySineNoise>(frm, "SINE_WAVE");
				sine.FreqValue = 2000;
				sine.GainValue = -12;
				sine.OnOff = 1;
				Raise(frm, "SINE_WAVE_PowerChanged", sine);
				foreach (MyNoiseControl noise in Field<Panel>(frm, "pnl_Noise").Controls.OfType<MyNoiseControl>())
				{
					noise.GainValue = -20;
					noise.OnOff = 1;
					Raise(frm, "nc_UpDowClick", noise);
				}
			}
			ProSineWave sw = dm.DevSineWave;
			StandIn.ReadBack(_row, sw, () => { sw.SineWave.Freq = 0; sw.SineWave.Gain = 0; sw.SineWave.OnOff = 0; });
			Assert.Equal(2000u, sw.SineWave.Freq);
			Assert.Equal(-12f, sw.SineWave.Gain);
			Assert.Equal(1, (int)sw.SineWave.OnOff);
			ProPinkNoise pink = dm.DevPinkNoise;
			ProWhiteNoise white = dm.DevWhiteNoise;
			StandIn.ReadBack(_row, pink, () => { pink.PinkNoise.Gain = 0; pink.PinkNoise.OnOff = 0; });
			StandIn.ReadBack(_row, white, () => { white.WhiteNoise.Gain = 0; white.WhiteNoise.OnOff = 0; });
			Assert.Equal(-20f, pink.PinkNoise.Gain);
			Assert.Equal(1, (int)pink.PinkNoise.OnOff);
			Assert.Equal(-20f, white.WhiteNoise.Gain);
			Assert.Equal(1, (int)white.WhiteNoise.OnOff);
		}

		[Fact]
		public void InputChannelsLinkedInTheGroupDialogsChangeTogetherUntilUnlinked()
		{
			// Starts with no input groups, so the group dialog's first two channels are free to
			// link.
			_row["ingains"] = "";
			using (Frm002 frm = InputPage())
			{
				frm.Show();
				bool grouped = false;
				System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
				t.Interval = 100;
				// Link_Click opens the group dialog modally; this timer drives it from inside its
				// loop. The grouped flag makes the channel picks happen only once, and BeginInvoke
				// runs Add and Confirm after the current tick returns. Any LinkParamForm is
				// confirmed with its defaults.
				t.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
						if (f is LinkParamForm) Raise(f, "btn_Ok_Click", null);
						else if (f is ChannelGroupForm && !grouped)
						{
							grouped = true;
							// pick IN A and IN B, ">>" (LinkParamForm, every parameter), then OK
							foreach (Control c in Field<FlowLayoutPanel>(f, "autoSortPanelLeft").Controls.Cast<Control>().Take(2).ToList())
								Raise(f, "chanSel_ChooseChan_Click", c);
							f.BeginInvoke((MethodInvoker)(() => { Raise(f, "Addgruop_Click", null); Raise(f, "Confirm_Click", null); }));
						}
				};
				t.Start();
				Raise(frm, "Link_Click", null);
				t.Stop();
				Assert.StartsWith("IN0,IN1-", _row["ingains"].ToString());

				ProGain linked = Mess.GainList["In1"];
				byte before = linked.Gain.Mute;
				Click(Field<MyNiceTextBar>(frm, "tb_Gain"), "btn_Mute");
				Assert.NotEqual(before, linked.Gain.Mute);
				byte muted = linked.Gain.Mute;
				StandIn.ReadBack(_row, linked, () => linked.Gain.Mute = before);
				Assert.Equal(muted, linked.Gain.Mute);

				// Hovering In1 before Delink_Click chooses the channel whose group is removed.
				Raise(frm, "btn_MouseEnter", Field<MyPanel>(frm, "pnl_chn").Controls["In1"]);
				Raise(frm, "Delink_Click", null);
				Assert.Equal("", _row["ingains"].ToString());
				// Once unlinked, muting In0 must leave In1 at its last read value.
				Click(Field<MyNiceTextBar>(frm, "tb_Gain"), "btn_Mute");
				Assert.Equal(muted, linked.Gain.Mute);
				// A different group is written, so DelinkAll_Click is shown to clear any group,
				// not only the one made above.
				_row["ingains"] = "IN2,IN3-3-GAIN=Mute";
				Raise(frm, "DelinkAll_Click", null);
				Assert.Equal("", _row["ingains"].ToString());
			}
		}

		[Fact]
		public void BandCountPhaseAndPointVisibilityStayWithTheirChannel()
		{
			using (Frm002 frm = InputPage())
			{
				frm.Show();
				frm.RefreshForm();
				MyEqualizer eq = Field<MyEqualizer>(frm, "Eq");
				// These are In0's view settings: three bands shown, the all-points toggle, and
				// phase shown. Switching to In1 must show In1's own settings, and switching back
				// must restore these.
				Raise(frm, "ts_Click", new ToolStripMenuItem("3"));
				Raise(frm, "btn_Vb_Click", null);
				Raise(frm, "cm_ShowPhase_Click", null);
				MyPanel chn = Field<MyPanel>(frm, "pnl_chn");
				Raise(frm, "In_Click", chn.Controls["In1"]);
				Assert.Equal(Mess.PeqList["In1"].Length, eq.ShowNum);
				Assert.True(eq.AllVisible);
				Assert.False(eq.ShowPhase);
				Raise(frm, "In_Click", chn.Controls["In0"]);
				Assert.Equal(3, eq.ShowNum);
				Assert.False(eq.AllVisible);
				Assert.True(eq.ShowPhase);
				// Band controls are numbered from 1, so with three bands shown eqc_3 is visible
				// and eqc_4 is hidden.
				Assert.False(Field<MyPanel>(frm, "pnl").Controls["eqc_4"].Visible);
				Assert.True(Field<MyPanel>(frm, "pnl").Controls["eqc_3"].Visible);
			}
		}

		[Fact]
		public void MicNoiseGateHotKeyOpensItsDialogForItsOwnKeyOnly()
		{
			// The main form is built for the single-device edition before the hot keys are tried.
			CSysMess.SystemSet.Edition = (int)SysEdition.SingleDevice;
			using (Form main = Program.FirstForm())
			{
				int opened = 0;
				System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
				t.Interval = 100;
				t.Tick += (s, e) =>
				{
					foreach (FrmMicNoiseGate f in Application.OpenForms.OfType<FrmMicNoiseGate>().ToList()) { opened++; f.Close(); }
				};
				t.Start();
				MethodInfo key = main.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
				Message msg = new Message();
				// Ctrl+F12 must open no dialog. Ctrl+F11 must be handled (true) and open exactly
				// one, which the timer counts and closes.
				key.Invoke(main, new object[] { msg, Keys.Control | Keys.F12 });
				Assert.Equal(0, opened);
				Assert.True((bool)key.Invoke(main, new object[] { msg, Keys.Control | Keys.F11 }));
				Assert.Equal(1, opened);
				t.Stop();
				StartTests.Leave(main);
			}
		}
	}
}
