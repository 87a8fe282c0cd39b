using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppClient;
using DevOperate;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The start path as Main runs it (Program.Init, Program.FirstForm): the first start opens FrmLogin,
	/// the saved edition opens its main window with the default model's workspace.
	/// </summary>
	[Collection("DevOperate")]
	public class StartTests
	{
		private static Form Start(int? edition, int portType = 0)
		{
			string set = Application.StartupPath + "\\SystemSet.dat";
			File.Delete(set.Replace('\\', Path.DirectorySeparatorChar));
			if (edition != null)
			{
				Program.Init();
				CSysMess.SystemSet.Edition = edition.Value;
				CSysMess.SystemSet.PortType = portType;
				Assert.True(CCommon.SaveSystemSet());
			}
			Program.Init();
			return Program.FirstForm();
		}

		/// <summary>
		/// Leaves no trace of a shown main window for the next test: its timers stop, its handlers leave the
		/// transports' static events (a later frame would invoke on the disposed window, and that throws on a
		/// send thread) and the send threads it started end, pumping meanwhile as they may wait on the window.
		/// </summary>
		internal static void Leave(Form main)
		{
			main.Hide();
			foreach (Form child in main.MdiChildren) child.Close();
			foreach (FieldInfo f in main.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => typeof(System.Timers.Timer).IsAssignableFrom(f.FieldType)))
				if (f.GetValue(main) != null) ((System.Timers.Timer)f.GetValue(main)).Enabled = false;
			foreach (Type type in new[] { typeof(DataReceive), typeof(DataSend), typeof(TcpSend), typeof(UdpSend), typeof(UsbDataSend) })
				foreach (FieldInfo f in type.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
				{
					Delegate d = (Delegate)f.GetValue(null);
					if (d != null)
						foreach (Delegate h in d.GetInvocationList().Where(h => h.Target == main))
							d = Delegate.Remove(d, h);
					f.SetValue(null, d);
				}
			Thread closer = new Thread(() => { DataSend.SendThreadClose(); UsbDataSend.SendThreadClose(); UdpSend.SendThreadClose(); TcpSend.SendThreadClose(); });
			closer.Start();
			for (int i = 0; i < 250 && closer.IsAlive; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		[Fact]
		public void FirstStartReadsTheTablesAndEachEditionOpensItsWindow()
		{
			try
			{
				using (Form login = Start(null))
				{
					Assert.IsType<FrmLogin>(login);
					Assert.Equal(0, CSysMess.SystemSet.Edition);
					Assert.NotEmpty(CSysMess.TextDt.Rows);
					foreach (DataRow dr in CSysMess.DevListDt.Rows)
					{
						uint id = Convert.ToUInt32(dr["proid"]);
						Assert.NotEmpty(CSysMess.ModuleDt[id].Rows);
						Assert.NotEmpty(CSysMess.DefValueDt[id].Rows);
					}
				}
				foreach (int edition in new[] { 1, 2 })
				{
					// Disposed, not closed: closing the main window ends the process (Environment.Exit).
					using (Form main = Start(edition))
					{
						Assert.IsType(edition == 1 ? typeof(FrmMainSingle) : typeof(FrmMain), main);
						Assert.Equal(edition == 2, CSysMess.IsNetEdition);
						main.Show();
						for (int i = 0; i < 20; i++) Application.DoEvents();
						if (edition == 1)
						{
							DeviceWorkspaceForm ws = Assert.IsType<DeviceWorkspaceForm>(main.ActiveMdiChild);
							Assert.Equal((uint)16909058, Convert.ToUInt32(ws.DevRow["proid"]));
						}
						Leave(main);
					}
				}
			}
			finally
			{
				File.Delete(Path.Combine(Application.StartupPath, "SystemSet.dat"));
			}
		}

		/// <summary>USB saved as the port: the personal edition opens its workspace, and New builds the device anew.</summary>
		[Fact]
		public void StartWithUsbSavedOpensTheWorkspaceAndNewBuildsTheDevice()
		{
			try
			{
				using (Form main = Start(1, 2))
				{
					main.Show();
					for (int i = 0; i < 20; i++) Application.DoEvents();
					Assert.IsType<DeviceWorkspaceForm>(main.ActiveMdiChild);
					ToolStripDropDownButton btnNew = (ToolStripDropDownButton)typeof(FrmMainSingle).GetField("btn_New", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
					object mess = CSysMess.CurDevRow["mess"];
					btnNew.DropDownItems.Cast<ToolStripItem>().First(it => it.Tag.ToString() == "16909058").PerformClick();
					Assert.NotSame(mess, CSysMess.CurDevRow["mess"]);
					Leave(main);
				}
			}
			finally
			{
				File.Delete(Path.Combine(Application.StartupPath, "SystemSet.dat"));
			}
		}
	}
}
