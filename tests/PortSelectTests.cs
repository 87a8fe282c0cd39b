using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using AppClient;
using Xunit;

namespace Tests
{
	/// <summary>Port Select lists every serial port that opens, not only the first one its probe tried.</summary>
	[Collection("DevOperate")]
	public class PortSelectTests
	{
		[Fact]
		public void PortListHoldsEveryPortThatOpens()
		{
			int no = new Random().Next(900, 925);
			string a = "/dev/ttyUSB" + no, b = "/dev/ttyUSB" + (no + 25);
			// one socat makes both ends of a pty pair, each a serial port that GetPortNames lists
			Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b);
			try
			{
				for (int i = 0; i < 50 && !(File.Exists(a) && File.Exists(b)); i++) Thread.Sleep(100);
				Program.Init();
				using (FrmPortSelect f = new FrmPortSelect())
				{
					f.Show();
					AppControl.MyComboBox ports = (AppControl.MyComboBox)typeof(FrmPortSelecta).GetField("cob_Port", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
					Assert.Contains(a, ports.Items);
					Assert.Contains(b, ports.Items);
					f.Close();
				}
			}
			finally
			{
				socat.Kill();
				socat.WaitForExit(5000);
				// killed, socat leaves its links behind
				File.Delete(a);
				File.Delete(b);
			}
		}
	}
}
