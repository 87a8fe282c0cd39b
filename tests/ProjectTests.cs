using System;
using System.Data;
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
		private FrmMainSingle _main;
		private readonly System.Windows.Forms.Timer _boxes = new System.Windows.Forms.Timer { Interval = 100 };
		/// <summary>Texts of the FrmMessBox prompts shown, each answered with Answer.</summary>
		private readonly System.Collections.Generic.List<string> _shown = new System.Collections.Generic.List<string>();
		private DialogResult Answer = DialogResult.OK;

		public ProjectTests()
		{
			_boxes.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f is FrmMessBox && f.Visible)
					{
						foreach (Control c in f.Controls)
							if (c is Label && c.Text.Length > 0) _shown.Add(c.Text);
						f.DialogResult = Answer;
						return;
					}
			};
			_boxes.Start();
		}

		private static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
		}

		private static void Pump(int ms)
		{
			for (int i = 0; i < ms / 20; i++) { Application.DoEvents(); Thread.Sleep(20); }
		}

		/// <summary>The personal edition's main window as Program starts it, with its first workspace.</summary>
		private FrmMainSingle StartMain()
		{
			Program.Init();
			CSysMess.SystemSet.Edition = 1;
			CSysMess.SystemSet.SavePath = "";
			CSysMess.SystemSet.AutoSave = false;
			CSysMess.SystemSet.OpenLastFile = false;
			_main = (FrmMainSingle)Program.FirstForm();
			_main.Show();
			Pump(1500);
			return _main;
		}

		public void Dispose()
		{
			_boxes.Dispose();
			if (_main != null) _main.Hide();
		}

		private static DevMess Dev()
		{
			return CSysMess.CurDevRow["mess"] as DevMess;
		}

		[Fact]
		public void SavedProjectComesBackOnOpen()
		{
			StartMain();
			string path = Path.Combine(Path.GetTempPath(), "proj-" + Guid.NewGuid().ToString("N") + ".Pro");
			Dev().GainList["In1"].Gain.Value = 6;
			Dev().GainList["Out2"].Gain.Value = -3;
			Assert.True(AppCommon.PcSave(path));
			Call(_main, "Uint_Click", new ToolStripMenuItem("DSP 4x4") { Tag = "16909058" }, EventArgs.Empty);
			Assert.NotEqual(6f, Dev().GainList["In1"].Gain.Value);
			Assert.True((bool)Call(_main, "OpenProSave", path));
			Pump(1000);
			Assert.Equal(6f, Dev().GainList["In1"].Gain.Value);
			Assert.Equal(-3f, Dev().GainList["Out2"].Gain.Value);
			Assert.Equal(path, CSysMess.SystemSet.SavePath);
			Assert.Empty(_shown);
			File.Delete(path);
		}
	}
}
