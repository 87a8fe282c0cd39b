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
	/// The output editor (Frm003) as the workspace builds it, on a TCP link to the device stand-in: a change
	/// made through the page's controls reaches the stand-in (read back with the program's read frame).
	/// </summary>
	[Collection("DevOperate")]
	public class OutputEditorTests : IDisposable
	{
		private Process _standIn;
		private DataRow _row;
		private string _key;
		private Frm003 _frm;
		/// <summary>
		/// Incremented on the receive side with Interlocked and read on the test thread.
		/// </summary>
		private int _acks;

		public OutputEditorTests()
		{
			Program.Init();
			DataReceive.RecAckEvents += CountAck;
			_standIn = StandIn.Start("--tcp 0", out Dictionary<string, int> ports);
			_row = StandIn.Connect(ports["tcp"]);
			_key = _row["guid"].ToString();
			CSysMess.CurDevRow = _row;
			DevMess dm = _row["mess"] as DevMess;
			// outputnum and outgains must be in the row before InitiForm builds the page from it.
			_row["outputnum"] = dm.OutputNames.Count;
			_row["outgains"] = "";
			StandIn.AddEqMemories(_row);

			// the output page as DeviceWorkspaceForm builds and shows it
			_frm = new Frm003();
			_frm.DevRow = _row;
			_frm.Channel = "Out0";
			_frm.DeviceRows = new DataRow[] { _row };
			_frm.InitiForm();
			_frm.RefreshForm();
		}

		public void Dispose()
		{
			_frm.Dispose();
			DataReceive.RecAckEvents -= CountAck;
			// the page joins two static events in its constructor and leaves neither
			DataReceive.RecAckEvents -= (DataReceive.AckEvents)Delegate.CreateDelegate(typeof(DataReceive.AckEvents), _frm, "ReadForAck");
			DataReceive.DspVuEvents -= (DataReceive.VuEvents)Delegate.CreateDelegate(typeof(DataReceive.VuEvents), _frm, "DspVuRefresh");
			TcpSend.SendThreadClose();
			TcpSend.CloseTCP("127.0.0.1");
			DataSend.DevFrameList.Clear();
			if (!_standIn.HasExited)
			{
				_standIn.Kill();
				_standIn.WaitForExit(5000);
			}
		}

		private DevMess Mess { get { return _row["mess"] as DevMess; } }

		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		private static void Raise(object target, string handler, object sender)
		{
			target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(target, new object[] { sender, EventArgs.Empty });
		}

		/// <summary>Waits until the page's send timer has fired (it sends the last change once).</summary>
		private void CountAck(string key, uint err)
		{
			// Only ACKs carrying this device's key are counted.
			if (key == _key) Interlocked.Increment(ref _acks);
		}

		/// <summary>Waits until the timer's handler has sent the change and the device has acknowledged it.</summary>
		private void WaitTimer(string timer)
		{
			// The ACK count is taken before waiting. The loop runs at most 100 × 50 ms, about 5 s,
			// until the timer is off and at least one new ACK has arrived. The timer must already
			// be running when this is called.
			int acks = _acks;
			System.Timers.Timer t = Field<System.Timers.Timer>(_frm, timer);
			Assert.True(t.Enabled, timer + " was not started");
			for (int i = 0; i < 100 && (t.Enabled || _acks == acks); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.False(t.Enabled);
		}

		[Fact]
		public void LimiterThresholdReachesTheLinkedOutputCompressorRatioAndBypassReachTheDevice()
		{
			// OUT0 and OUT1 linked for the limiter threshold (the group the link dialogs write)
			_row["outgains"] = "OUT0,OUT1-1-LIMIT=Thrd";
			MyDrcControl clip = Field<MyDrcControl>(_frm, "tb_Clip");
			MyDrcControl comp = Field<MyDrcControl>(_frm, "tb_Comp");
			using (Host())
			{
				// the user drags the limiter's threshold slider
				Drag(clip, -12f);
				WaitTimer("tm_Limter");
				// then types a compressor ratio
				OverviewTests.Type(Field<MyUpDownText>(comp, "txt_Ratio"), "7");
				WaitTimer("tm_Limter");
				// and switches the limiter's bypass
				Raise(clip, "btn_ByPass_Click", null);
			}

			ProPeakDrc limit = Mess.ClipList["Out0"];
			StandIn.ReadBack(_row, limit, () => limit.PeakDrc.Thrd = 0);
			Assert.Equal(-12f, limit.PeakDrc.Thrd);
			ProPeakDrc linked = Mess.ClipList["Out1"];
			StandIn.ReadBack(_row, linked, () => linked.PeakDrc.Thrd = 0);
			Assert.Equal(-12f, linked.PeakDrc.Thrd);
			ProRmsDrc compressor = Mess.CompList["Out0"];
			StandIn.ReadBack(_row, compressor, () => compressor.RmsDrc.Ratio = 0);
			Assert.Equal(7f, compressor.RmsDrc.Ratio);
			ProBypass bypass = Mess.ClipBypassList["Out0"];
			StandIn.ReadBack(_row, bypass, () => bypass.Bypass.BpValue = 0);
			Assert.Equal(1u, bypass.Bypass.BpValue);
		}

		/// <summary>Drags the panel's threshold slider to the value, as the mouse does.</summary>
		private static void Drag(MyDrcControl drc, float value)
		{
			MyNewTrackBar bar = Field<MyNewTrackBar>(drc, "tBar");
			// UserSet is the slider's own path for a value the user sets, so the change is handled
			// as a user drag.
			bar.GetType().GetMethod("UserSet", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { value });
		}

		private Form Host()
		{
			// The caller disposes the returned window, which ends the hosting after the test's
			// steps.
			Form host = new Form();
			EditorTests.ShowInside(host, _frm);
			Application.DoEvents();
			return host;
		}

		[Fact]
		public void CompressorAndLimiterPanelsStandUprightWithSliderValueBoxesAndBypassInside()
		{
			using (Host())
			{
				MyDrcControl comp = Field<MyDrcControl>(_frm, "tb_Comp");
				comp.Refresh();
				// Every checked part must have a non-zero size and lie inside the compressor
				// panel's screen rectangle.
				System.Drawing.Rectangle inside = comp.RectangleToScreen(comp.ClientRectangle);
				MyNewTrackBar bar = Field<MyNewTrackBar>(comp, "tBar");
				Assert.Equal(Orientation.Vertical, bar.Orientation);
				foreach (Control c in new Control[] { bar, Field<Control>(comp, "pLeft"), Field<Control>(comp, "btn_ByPass"),
					Field<Control>(comp, "txt_Thrd"), Field<Control>(comp, "txt_Knee") })
				{
					System.Drawing.Rectangle r = c.RectangleToScreen(c.ClientRectangle);
					Assert.True(r.Width > 0 && r.Height > 0 && inside.Contains(r), c.Name + " " + r + " outside " + inside);
				}
				// the limiter below it shows the threshold and release its designer gives room for; every
				// shown value box keeps its text clear of its up/down buttons
				MyDrcControl clip = Field<MyDrcControl>(_frm, "tb_Clip");
				clip.Refresh();
				foreach (MyDrcControl drc in new[] { comp, clip })
					foreach (MyUpDownText box in new[] { "txt_Thrd", "txt_Ratio", "txt_Hold", "txt_Attack", "txt_Release", "txt_Knee" }
						.Select(n => Field<MyUpDownText>(drc, n)).Where(b => b.Visible))
					{
						System.Drawing.Rectangle r = box.RectangleToScreen(box.ClientRectangle);
						Assert.True(drc.RectangleToScreen(drc.ClientRectangle).Contains(r), box.Name + " " + r + " outside " + drc.Name);
						System.Drawing.Rectangle spin = (System.Drawing.Rectangle)typeof(MyUpDownText).GetProperty("UpSpinButtonRect",
							BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
						// The text box must end at or left of the up-button's left edge, so the
						// buttons do not cover the text.
						Assert.True(box.txt_value.Right <= spin.X, drc.Name + "." + box.Name + ": text under its buttons");
					}
			}
		}

		[Fact]
		public void CompressorSliderShowsItsThresholdInItsBox()
		{
			MyDrcControl comp = Field<MyDrcControl>(_frm, "tb_Comp");
			using (Host())
			{
				Drag(comp, -33f);
				WaitTimer("tm_Limter");
				Assert.Equal(-33f, Field<MyUpDownText>(comp, "txt_Thrd").Value);
				// The threshold box shows two decimals, so −33 reads "−33.00".
				Assert.Equal("-33.00", Field<MyUpDownText>(comp, "txt_Thrd").Text.Trim());
			}
			ProRmsDrc compressor = Mess.CompList["Out0"];
			StandIn.ReadBack(_row, compressor, () => compressor.RmsDrc.Thrd = 0);
			Assert.Equal(-33f, compressor.RmsDrc.Thrd);
		}

		[Fact]
		public void EqBypassBatchFinishesAndReachesTheDevice()
		{
			using (Host())
			{
				Raise(_frm, "btn_Bp_Click", null);
				// The same batch wait as on the input page: _isRead stays true until every bypass
				// frame is acknowledged.
				for (int i = 0; i < 200 && Field<bool>(_frm, "_isRead"); i++) { Application.DoEvents(); Thread.Sleep(25); }
				Assert.False(Field<bool>(_frm, "_isRead"), "the batch did not finish");
			}
			ProPeq peq = Mess.PeqList["Out0"][0];
			StandIn.ReadBack(_row, peq, () => peq.Peq.Bypass = 0);
			Assert.Equal((byte)1, peq.Peq.Bypass);
		}

		[Fact]
		public void OutputDelayHighPassAndPeqBandTypedReachTheDevice()
		{
			// OUT0 and OUT1 linked for the delay time alone
			_row["outgains"] = "OUT0,OUT1-1-DELAY=Time";
			using (Host())
			{
				// the user types a delay, a high-pass frequency and a band frequency
				OverviewTests.Type(Field<MyUpDownText>(Field<DelayControl>(_frm, "delay"), "txt_value"), "10");
				OverviewTests.Type(Field<MyUpDownText>(Field<MyHighLowTextBar>(_frm, "HPF"), "upDowTxt"), "120");
				WaitTimer("tmHlp");
				// Control eqc_2 is band index 1 in PeqList.
				EqControl band = Field<MyPanel>(_frm, "pnl").Controls["eqc_2"] as EqControl;
				OverviewTests.Type(Field<MyUpDownText>(band, "txt_Freq"), "3150");
				WaitTimer("tmEq");
			}

			ProDelay delay = Mess.DelayList["Out0"];
			StandIn.ReadBack(_row, delay, () => delay.Delay.Time = 0);
			Assert.Equal(10f, delay.Delay.Time);
			ProDelay linked = Mess.DelayList["Out1"];
			StandIn.ReadBack(_row, linked, () => linked.Delay.Time = 0);
			Assert.Equal(10f, linked.Delay.Time);
			ProHlpf high = Mess.HpfList["Out0"];
			StandIn.ReadBack(_row, high, () => high.Hlpf.Fc = 0);
			Assert.Equal(120u, high.Hlpf.Fc);
			ProPeq peq = Mess.PeqList["Out0"][1];
			StandIn.ReadBack(_row, peq, () => peq.Peq.Fc = 0);
			Assert.Equal(3150u, peq.Peq.Fc);
		}

		[Fact]
		public void LimiterThresholdAndKneeDownArrowsSendTheValuesTheirBoxesShow()
		{
			MyUpDownText box = Field<MyUpDownText>(Field<MyDrcControl>(_frm, "tb_Clip"), "txt_Thrd");
			MyUpDownText knee = Field<MyUpDownText>(Field<MyDrcControl>(_frm, "tb_Clip"), "txt_Knee");
			using (Host())
			{
				OverviewTests.Arrow(box, false);
				WaitTimer("tm_Limter");
				// the knee two steps up, then one down: the step down reaches the device too
				OverviewTests.Arrow(knee, true);
				WaitTimer("tm_Limter");
				OverviewTests.Arrow(knee, true);
				WaitTimer("tm_Limter");
				OverviewTests.Arrow(knee, false);
				WaitTimer("tm_Limter");
			}
			Assert.True(box.Value < 0);
			ProPeakDrc limit = Mess.ClipList["Out0"];
			StandIn.ReadBack(_row, limit, () => { limit.PeakDrc.Thrd = 0; limit.PeakDrc.Knee = 0; });
			Assert.Equal(box.Value, limit.PeakDrc.Thrd);
			Assert.True(knee.Value > 0);
			Assert.Equal(knee.Value, limit.PeakDrc.Knee);
		}

		[Fact]
		public void LowPassArrowAndDelayArrowKeyAndWheelReachTheDevice()
		{
			ProHlpf low = Mess.LpfList["Out0"];
			ProDelay delay = Mess.DelayList["Out0"];
			using (Host())
			{
				// the low-pass frequency one step down with its down button
				MyHighLowTextBar lpf = Field<MyHighLowTextBar>(_frm, "LPF");
				uint fc = low.Hlpf.Fc;
				OverviewTests.Arrow(Field<MyUpDownText>(lpf, "upDowTxt"), false);
				Assert.True(lpf.FcValue < fc);
				StandIn.ReadBack(_row, low, () => low.Hlpf.Fc = fc);
				// The device must hold the frequency the page now shows, and the read-back action
				// sets the old frequency locally.
				Assert.Equal((uint)lpf.FcValue, low.Hlpf.Fc);

				// the delay one step up with the arrow key, then one down with the wheel
				DelayControl dc = Field<DelayControl>(_frm, "delay");
				MyUpDownText box = Field<MyUpDownText>(dc, "txt_value");
				// Focus goes to the inner text box first, since the Up key is sent to it through
				// OnKeyDown.
				box.FocusTxt();
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box.txt_value, new object[] { new KeyEventArgs(Keys.Up) });
				float up = dc.Value;
				Assert.True(up > 0);
				StandIn.ReadBack(_row, delay, () => delay.Delay.Time = 0);
				Assert.Equal(up, delay.Delay.Time);
				// A wheel delta of −120 is one notch down and should lower the delay by one step.
				typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120) });
				Assert.True(dc.Value < up);
				StandIn.ReadBack(_row, delay, () => delay.Delay.Time = up);
				Assert.Equal(dc.Value, delay.Delay.Time);
			}
		}

		[Fact]
		public void CopiedOutputFiltersArePastedIntoAnotherOutputAndReachTheDevice()
		{
			Mess.HpfList["Out0"].Hlpf.Fc = 180;
			Mess.LpfList["Out0"].Hlpf.Fc = 9000;
			Mess.PeqList["Out0"][2].Peq.Gain = -4f;
			// Out0's filters are set locally and copied, then Out1 is chosen and the filters are
			// pasted. The paste must send the high-pass, low-pass and band 2 values to Out1.
			Raise(_frm, "cm_CopyOutFilters_Click", null);
			Raise(_frm, "Out_Click", Field<MyPanel>(_frm, "pnl_chn").Controls["Out1"]);
			Raise(_frm, "cm_PasteOutFilters_Click", null);

			ProHlpf high = Mess.HpfList["Out1"];
			StandIn.ReadBack(_row, high, () => high.Hlpf.Fc = 0);
			Assert.Equal(180u, high.Hlpf.Fc);
			ProHlpf low = Mess.LpfList["Out1"];
			StandIn.ReadBack(_row, low, () => low.Hlpf.Fc = 0);
			Assert.Equal(9000u, low.Hlpf.Fc);
			ProPeq peq = Mess.PeqList["Out1"][2];
			StandIn.ReadBack(_row, peq, () => peq.Peq.Gain = 0);
			Assert.Equal(-4f, peq.Peq.Gain);
		}
	}
}
