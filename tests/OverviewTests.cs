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
	/// The overview page (MixerForm) connected over TCP to the device stand-in: a change made on the page
	/// reaches the stand-in (read back with the program's read frame), and the page shows what the device
	/// holds after the read.
	/// </summary>
	[Collection("DevOperate")]
	public class OverviewTests : IDisposable
	{
		private Process _standIn;
		private DataRow _row;
		private string _key;
		private MixerForm _form;
		private Form _host;
		private DevMess _dm;

		public OverviewTests()
		{
			// the start path once per run, whichever test class comes first
			if (CSysMess.DevListDt == null)
				Program.Init();
			_standIn = StandIn.Start("--tcp 0", out Dictionary<string, int> ports);
			// the device row as the program makes it when discovery answers
			_row = StandIn.Connect(ports["tcp"]);
			_key = _row["guid"].ToString();
			_dm = _row["mess"] as DevMess;
			CSysMess.CurDevRow = _row;

			// the page as DeviceWorkspaceForm builds it, inside a shown window (so that its boxes take the focus)
			_form = new MixerForm();
			_form.TopLevel = false;
			_form.DevRow = _row;
			_form.DeviceRows = new[] { _row };
			_form.InitiForm();
			_host = new Form();
			_host.Size = new System.Drawing.Size(1300, 760);
			_host.Controls.Add(_form);
			_host.Show();
			_form.Show();
			_form.RefreshForm();
		}

		public void Dispose()
		{
			_form.Dispose();
			_host.Dispose();
			TcpSend.SendThreadClose();
			TcpSend.CloseTCP("127.0.0.1");
			DataSend.DevFrameList.Clear();
			CSysMess.ProjectDt.Rows.Remove(_row);
			if (!_standIn.HasExited)
			{
				_standIn.Kill();
				_standIn.WaitForExit(5000);
			}
		}

		private static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		private static void Call(object o, string name, params object[] args)
		{
			o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
		}

		/// <summary>Pumps the page's messages until done holds (5 s at most).</summary>
		private static bool Until(Func<bool> done)
		{
			for (int i = 0; i < 100 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return done();
		}

		/// <summary>
		/// Forgets the value (forget), then reads the parameter from the stand-in with the program's read
		/// frame; true when the model then holds the value again (check).
		/// </summary>
		private bool ReadBack(ProBase pro, Action forget, Func<bool> check, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
		{
			Assert.True(Until(() => DataSend.DevFrameList[_key].Count == 0), "frames not sent");
			forget();
			FrameBuild.BuildFrame(_row, pro, CFunIndex.F0106H);
			Assert.True(Until(check), pro.GetType().Name + " did not read back (line " + line + ")");
			return true;
		}

		/// <summary>
		/// Types the text into the box as a user does: the box has the focus, the old text is selected and
		/// each key goes in at the caret; then the focus leaves the box (it commits on Validated).
		/// </summary>
		internal static void Type(MyUpDownText box, string text)
		{
			box.FocusTxt();
			Application.DoEvents();
			TextBox t = box.txt_value;
			Assert.True(t.Focused, box.Name + " took no focus");
			t.SelectAll();
			foreach (char c in text)
				t.SelectedText = c.ToString();
			Call(t, "OnValidated", EventArgs.Empty);
			Call(t, "OnLostFocus", EventArgs.Empty);
		}

		private static void Type(MyUpDownText box, float value)
		{
			Type(box, value.ToString());
		}

		/// <summary>Clicks the up or down button of the box (mouse down, up, click).</summary>
		internal static void Arrow(MyUpDownText box, bool up)
		{
			System.Drawing.Rectangle r = (System.Drawing.Rectangle)typeof(MyUpDownText).GetProperty(up ? "UpSpinButtonRect" : "DownSpinButtonRect1",
				BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
			MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
			Call(box, "OnMouseDown", at);
			Call(box, "OnMouseUp", at);
			Call(box, "OnClick", EventArgs.Empty);
		}

		/// <summary>Drags the fader's slider to the value, as the mouse does.</summary>
		private static void Drag(MyNiceTextBar bar, float value)
		{
			Call(Get<MyNewTrackBar>(bar, "tBar"), "UserSet", value);
		}

		/// <summary>Presses the strip's button with the left mouse button.</summary>
		private static void Press(Control owner, string button)
		{
			Call(Get<Control>(owner, button), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
		}

		private static void Pick(MyComboBox box, int index)
		{
			ToolStripDropDown drop = Get<ToolStripDropDown>(box, "dropDown");
			Call(box, "item_Click", drop.Items[index], EventArgs.Empty);
		}

		/// <summary>Answers the next FrmMessBox with result (the page's questions are modal).</summary>
		private static void Answer(DialogResult result)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 100;
			t.Tick += (s, e) =>
			{
				FrmMessBox box = Application.OpenForms.OfType<FrmMessBox>().FirstOrDefault();
				if (box == null) return;
				t.Stop();
				box.DialogResult = result;
			};
			t.Start();
		}

		private InControl In(string name)
		{
			return Get<MyPanel>(_form, "pnl_In").Controls[name] as InControl;
		}

		private OutControl Out(string name)
		{
			return Get<MyPanel>(_form, "pnl_Out").Controls[name] as OutControl;
		}

		private RouteControl Route(string output)
		{
			return Get<MyPanel>(_form, "pnl_Mix").Controls[output] as RouteControl;
		}

		[Fact]
		public void InputStripGainMutePhaseNoiseGateDelayAndFeedbackReachTheDevice()
		{
			InControl ic = In("In0");
			Type(Get<MyUpDownText>(ic, "txt_Gain"), -6.5f);
			Press(ic, "btn_Mute");
			Press(ic, "btn_Phase");
			Type(Get<MyUpDownText>(ic, "txt_Ng"), -50f);
			Type(Get<MyUpDownText>(ic, "txt_Delay"), 12.5f);
			Press(ic, "btn_FeedBack");

			ProGain g = _dm.GainList["In0"];
			Assert.True(ReadBack(g, () => { g.Gain.Value = 0; g.Gain.Mute = 0; g.Gain.Phase = 0; },
				() => g.Gain.Value == -6.5f && g.Gain.Mute == 1 && g.Gain.Phase == 1));
			ProRmsDrc n = _dm.NoiseGateList["In0"];
			Assert.True(ReadBack(n, () => n.RmsDrc.Thrd = 0, () => n.RmsDrc.Thrd == -50f));
			ProDelay d = _dm.DelayList["In0"];
			Assert.True(ReadBack(d, () => d.Delay.Time = 0, () => d.Delay.Time == 12.5f));
			// feedback steps from LEVEL 1 to LEVEL 2
			var fl = _dm.FeedBackLevelList["In0"];
			Assert.True(ReadBack(fl, () => fl.FeedBackLevel.Level = 0, () => fl.FeedBackLevel.Level == 2));

			_form.RefreshForm();
			Assert.Equal(-6.5f, ic.Gain);
			Assert.Equal((byte)1, ic.Mute);
			Assert.Equal((byte)1, ic.Phase);
			Assert.Equal(-50f, ic.NoiseGate);
			Assert.Equal(12.5f, ic.Delay);
		}

		[Fact]
		public void OutputStripGainDelayAndLimiterReachTheDevice()
		{
			OutControl oc = Out("Out1");
			Type(Get<MyUpDownText>(oc, "txt_Gain"), -3f);
			Press(oc, "btn_Mute");
			Type(Get<MyUpDownText>(oc, "txt_Delay"), 20f);
			// a limit below the compressor's threshold pulls the compressor down with it
			Type(Get<MyUpDownText>(oc, "txt_Limit"), -30f);

			ProGain g = _dm.GainList["Out1"];
			Assert.True(ReadBack(g, () => { g.Gain.Value = 0; g.Gain.Mute = 0; }, () => g.Gain.Value == -3f && g.Gain.Mute == 1));
			ProDelay d = _dm.DelayList["Out1"];
			Assert.True(ReadBack(d, () => d.Delay.Time = 0, () => d.Delay.Time == 20f));
			ProPeakDrc l = _dm.ClipList["Out1"];
			Assert.True(ReadBack(l, () => l.PeakDrc.Thrd = 0, () => l.PeakDrc.Thrd == -30f));
			ProRmsDrc c = _dm.CompList["Out1"];
			Assert.True(ReadBack(c, () => c.RmsDrc.Thrd = 0, () => c.RmsDrc.Thrd == -30f));

			_form.RefreshForm();
			Assert.Equal(-3f, oc.Gain);
			Assert.Equal(20f, oc.Delay);
			Assert.Equal(-30f, oc.Limit);
		}

		[Fact]
		public void OutputStripMuteAndPhaseButtonsTurnOverWithEachPress()
		{
			OutControl oc = Out("Out2");
			ProGain g = _dm.GainList["Out2"];
			byte phase = g.Gain.Phase;
			// muted, then unmuted again; the phase turned over once
			Press(oc, "btn_Mute");
			Assert.True(Get<ValueButton>(oc, "btn_Mute").Selected);
			Press(oc, "btn_Mute");
			Press(oc, "btn_Phase");
			Assert.False(Get<ValueButton>(oc, "btn_Mute").Selected);
			Assert.True(ReadBack(g, () => { g.Gain.Mute = 1; g.Gain.Phase = phase; }, () => g.Gain.Mute == 0 && g.Gain.Phase == 1 - phase));
			Assert.Equal(0, oc.Mute);
		}

		[Fact]
		public void StripBoxesShowTheirWholeValue()
		{
			foreach (MyUpDownText box in new[] { "txt_Gain", "txt_Ng", "txt_Delay" }.Select(n => Get<MyUpDownText>(In("In0"), n))
				.Concat(new[] { "txt_Gain", "txt_Delay", "txt_Limit" }.Select(n => Get<MyUpDownText>(Out("Out0"), n))))
			{
				TextBox t = box.txt_value;
				Assert.True(t.Top >= 0 && t.Bottom <= box.Height, box.Name + ": text " + t.Bounds + " outside " + box.Size);
				int width = TextRenderer.MeasureText(t.Text, t.Font, System.Drawing.Size.Empty, TextFormatFlags.NoPadding).Width;
				Assert.True(width <= t.Width, box.Name + ": '" + t.Text + "' (" + width + ") wider than " + t.Width);
			}
		}

		[Fact]
		public void RouteClickSetsTheMixGainAndDoubleClickTogglesTheRoute()
		{
			MyNiceTextBar bar = Get<MyNiceTextBar>(_form, "tb_MixGain");
			RouteControl row1 = Route("Out1");
			Control in2 = row1.Controls["In2-Out1"];
			Call(row1, "btn_Click", in2, EventArgs.Empty);
			Drag(bar, -10f);
			// the page sends the route's gain on its timer's tick
			Assert.True(Until(() => !Get<MyTimer>(_form, "tm").Enabled));
			ProMixer m = _dm.MixerList["In2-Out1"];
			Assert.True(ReadBack(m, () => m.Mixer.Gain = 0, () => m.Mixer.Gain == -10f));

			// clicking a route of another row shows its gain and leaves the first route as it was
			RouteControl row2 = Route("Out2");
			Call(row2, "btn_Click", row2.Controls["In0-Out2"], EventArgs.Empty);
			Assert.Equal(_dm.MixerList["In0-Out2"].Mixer.Gain, bar.Value);
			Assert.True(Until(() => !Get<MyTimer>(_form, "tm").Enabled));
			Assert.True(ReadBack(m, () => m.Mixer.Gain = 0, () => m.Mixer.Gain == -10f));

			// a double-click toggles the route on the device (In0-Out2 starts muted)
			Call(row2, "btn_DoubleClick", row2.Controls["In0-Out2"], EventArgs.Empty);
			ProMixer r = _dm.MixerList["In0-Out2"];
			Assert.True(ReadBack(r, () => r.Mixer.Mute = 1, () => r.Mixer.Mute == 0));
			Assert.True(((ValueButton)row2.Controls["In0-Out2"]).Selected);
		}

		[Fact]
		public void ClearMutesEveryRouteAndResetRestoresTheDefaults()
		{
			_dm.MixerList["In1-Out0"].Mixer.Gain = 5f;
			Answer(DialogResult.Yes);
			Call(_form, "btn_Clear_Click", null, EventArgs.Empty);
			ProMixer m = _dm.MixerList["In0-Out0"];
			Assert.True(ReadBack(m, () => m.Mixer.Mute = 0, () => m.Mixer.Mute == 1));

			Answer(DialogResult.Yes);
			Call(_form, "btn_Reset_Click", null, EventArgs.Empty);
			Assert.True(ReadBack(m, () => m.Mixer.Mute = 1, () => m.Mixer.Mute == 0));
			ProMixer o = _dm.MixerList["In1-Out0"];
			Assert.True(ReadBack(o, () => { o.Mixer.Mute = 0; o.Mixer.Gain = 5f; }, () => o.Mixer.Mute == 1 && o.Mixer.Gain == 0f));

			// "No" leaves the routes as they are
			Answer(DialogResult.No);
			Call(_form, "btn_Clear_Click", null, EventArgs.Empty);
			Assert.Equal(0, _dm.MixerList["In0-Out0"].Mixer.Mute);
		}

		[Fact]
		public void AutoMixInputsOutputGainSlopeAndOutputSwitchesReachTheDevice()
		{
			AutoMixControl amc = Get<AutoMixControl>(_form, "autoMixControl1");
			AutoMixInControl in1 = Get<AutoMixInControl>(amc, "autoIn1");
			Call(in1, "btnAuto_Click", null, EventArgs.Empty);
			Call(in1, "btnMute_Click", null, EventArgs.Empty);
			Get<TrackBar>(in1, "trackBar1").Value = 6;
			ProAutoMix_In_Set a = _dm.AutoMixInList["In0"];
			byte auto = a.Mixer.Auto, mute = a.Mixer.Mute;
			Assert.True(ReadBack(a, () => { a.Mixer.Auto = 9; a.Mixer.Mute = 9; a.Mixer.Priority = 0; },
				() => a.Mixer.Auto == auto && a.Mixer.Mute == mute && a.Mixer.Priority == 6));

			// the selected input's pre-gain comes from the page's mix gain bar
			Drag(Get<MyNiceTextBar>(amc, "tb_MixGain"), 4f);
			Assert.True(ReadBack(a, () => a.Mixer.Pre_Gain = 0, () => a.Mixer.Pre_Gain == 4f));

			AutoMixSwitch gain = Get<AutoMixSwitch>(amc, "autoGain");
			Get<TrackBar>(gain, "trackBar1").Value = 75;
			AutoMixSwitch slope = Get<AutoMixSwitch>(amc, "autoSlope");
			Get<TrackBar>(slope, "trackBar1").Value = 50;
			var o = _dm.AutoMixOut;
			Assert.True(ReadBack(o, () => { o.Mixer.Out_Gain = 0; o.Mixer.Slope = 0; }, () => o.Mixer.Out_Gain == 10f && o.Mixer.Slope == 5.5f));

			// with auto on, an output button switches its auto-mix output
			Assert.True(_dm.OutSwitch);
			MyBaseButton out1 = Get<MyBaseButton>(amc, "btnOut1");
			ProMixer am = _dm.MixerList[out1.Tag.ToString()];
			byte was = am.Mixer.Mute;
			Call(out1, "OnClick", EventArgs.Empty);
			Assert.True(ReadBack(am, () => am.Mixer.Mute = was, () => am.Mixer.Mute == 1 - was));

			// switching auto-mix off mutes its outputs; Reset brings the inputs' defaults back
			Call(amc, "btnExcu_Click", null, EventArgs.Empty);
			Assert.True(ReadBack(am, () => am.Mixer.Mute = 0, () => am.Mixer.Mute == 1));
			Call(amc, "btnReset_Click", null, EventArgs.Empty);
			Assert.True(ReadBack(a, () => { a.Mixer.Priority = 6; a.Mixer.Pre_Gain = 4f; }, () => a.Mixer.Priority == 0 && a.Mixer.Pre_Gain == 0f));
		}

		[Fact]
		public void InputSourceSwitchesAndRemoteOutputDelaysReachTheDevice()
		{
			Pick(Get<MyComboBox>(_form, "cboCH1_6"), 1);
			Pick(Get<MyComboBox>(_form, "cboCH7_8"), 2);
			Pick(Get<MyComboBox>(_form, "cboSPDIF"), 1);
			Type(Get<MyUpDownText>(_form, "txtREMOUT2"), 12.5f);
			Get<MyNewTrackBar>(_form, "tBarREMOUT3").Value = 7;

			ProSwitch s16 = _dm.In_SwitchIN1_6;
			Assert.True(ReadBack(s16, () => s16.Switch.SwitchValue = 0, () => s16.Switch.SwitchValue == 1));
			ProSwitch s78 = _dm.In_SwitchIN7_8, aux = _dm.In_SwitchAux;
			Assert.True(ReadBack(s78, () => s78.Switch.SwitchValue = 1, () => s78.Switch.SwitchValue == 0));
			Assert.True(ReadBack(aux, () => aux.Switch.SwitchValue = 0, () => aux.Switch.SwitchValue == 1));
			ProSwitch sp = _dm.In_SwitchOptix_Coax;
			Assert.True(ReadBack(sp, () => sp.Switch.SwitchValue = 0, () => sp.Switch.SwitchValue == 1));
			ProRemOut r = _dm.RemOut;
			Assert.True(ReadBack(r, () => { r.RemOut.remout2DelayValue = 0; r.RemOut.remout3DelayValue = 0; },
				() => r.RemOut.remout2DelayValue == 12.5f && r.RemOut.remout3DelayValue == 3.5f));
			Assert.Equal(25, Get<MyNewTrackBar>(_form, "tBarREMOUT2").Value);
			_form.InitiForm();
			Assert.Equal(Get<MyComboBox>(_form, "cboCH7_8").Items[2].ToString(), Get<MyComboBox>(_form, "cboCH7_8").Text);
			Assert.Equal(3.5f, Get<MyUpDownText>(_form, "txtREMOUT3").Value);
		}

		[Fact]
		public void LineMicAndPhantomPowerReachTheDevice()
		{
			InputControl1 lm = Get<InputControl1>(_form, "inputControl11");
			Call(_form, "inputControl11_MicClick", lm, EventArgs.Empty);
			ProPhantomPower p = _dm.PowerList["In1"];
			Assert.True(ReadBack(p, () => p.PhantomPower.Line = 1, () => p.PhantomPower.Line == 0));

			ValueButton power = Get<ValueButton>(_form, "btn_Power");
			Call(_form, "btn_Power_MouseDown", power, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
			Assert.True(ReadBack(p, () => p.PhantomPower.Power = 0, () => p.PhantomPower.Power == 1));
			Assert.Equal(1u, In("In1").Power);

			// in mic mode a strip's mic gain choice reaches the device
			Pick(Get<MyComboBox>(In("In3"), "cboMicGain"), 0);
			ProPhantomPower p3 = _dm.PowerList["In3"];
			Assert.True(ReadBack(p3, () => p3.PhantomPower.SensitivityLevel = 1, () => p3.PhantomPower.SensitivityLevel == 0));

			// line switches the power off
			Call(_form, "inputControl11_LineClick", lm, EventArgs.Empty);
			Assert.True(ReadBack(p, () => { p.PhantomPower.Line = 0; p.PhantomPower.Power = 1; },
				() => p.PhantomPower.Line == 1 && p.PhantomPower.Power == 0));
			Assert.Equal(0u, In("In1").Power);
		}

		[Fact]
		public void RefreshShowsTheLastInputModeOfTheNameList()
		{
			// Dante, the fifth name of IN_MODE (code 5), is shown as its picture and kept
			var pair = _dm.InputModeList.First();
			pair.Value.InputMode.Mode = 5;
			_form.RefreshForm();
			Assert.Equal(5u, pair.Value.InputMode.Mode);
			Assert.NotNull(In(pair.Key.Split('-')[0]).InputModeImage);
		}

		[Fact]
		public void AnInputOfALinkGroupPaintsBeforeTheGroupDialogGaveItsColour()
		{
			// a saved link group; the group dialog, which fills the groups' lock pictures, not opened
			ControlMess.ColorLockImage.Clear();
			_row["ingains"] = "IN0,IN1-3-GAIN=Mute";
			_form.RefreshForm();
			InControl strip = In("In0");
			Assert.Equal(3, strip.LinkNo);
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(strip.Width, strip.Height))
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
				Call(strip, "OnPaint", new PaintEventArgs(g, strip.ClientRectangle));
		}

		[Fact]
		public void AnInputInAnalogModeShowsItsOwnLineMicButton()
		{
			// a fresh device's inputs are analog (mode 0): no mode tag, the strip's line/mic and phantom power instead
			Assert.Equal(0u, _dm.InputModeList.First().Value.InputMode.Mode);
			Assert.True(Get<Control>(In("In0"), "btn_Input").Visible);
			Assert.False(In("In0").InputModeVisible);
		}

		[Fact]
		public void ValuesTypedOutsideTheirRangeAreClamped()
		{
			InControl ic = In("In2");
			Type(Get<MyUpDownText>(ic, "txt_Gain"), 99f);
			ProGain g = _dm.GainList["In2"];
			Assert.True(ReadBack(g, () => g.Gain.Value = 0, () => g.Gain.Value == ic.GainMaxValue));
			Type(Get<MyUpDownText>(Out("Out0"), "txt_Limit"), -99f);
			ProPeakDrc l = _dm.ClipList["Out0"];
			Assert.True(ReadBack(l, () => l.PeakDrc.Thrd = 0, () => l.PeakDrc.Thrd == -40f));
			// a negative delay (0 and up) ends at 0, shown and sent
			MyUpDownText delay = Get<MyUpDownText>(ic, "txt_Delay");
			Type(delay, "5");
			Type(delay, "-12.5");
			Assert.Equal(0f, float.Parse(delay.Text));
			ProDelay d = _dm.DelayList["In2"];
			Assert.True(ReadBack(d, () => d.Delay.Time = 5, () => d.Delay.Time == 0));
		}
	}
}
