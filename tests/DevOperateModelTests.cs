/*
 * Builds device models from the shipped data.sql and checks what DevHelper.InlitDevMess makes of
 * the ModIndex and Param rows: channel and band counts, per-parameter defaults, mixer routes,
 * address lookup and routing. Each test loads the script into a new temporary database through
 * DbOleCtrl. BuildDefaultDevice then adds the project row to CSysMess.ProjectDt, so later steps
 * such as DevHelper.InitlRoute and the DevFactory lookups see the device. Other tests write
 * SystemSet.dat and a project file through ObjHelper serialization and read them back, check deep
 * cloning and CompareAndLinkObj, and check DevHelper.GetValidValue against sample values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppHelper;
using DevOperate;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The classes here use the same xUnit collection because they change CSysMess and DevFactory
	/// statics, so xUnit never runs their tests in parallel.
	/// </summary>
	[Collection("DevOperate")]
	public class DevOperateModelTests
	{
		/// <summary>
		/// The proid of the model these tests build; the ModIndex and Param queries select their
		/// rows by it.
		/// </summary>
		private const uint DefaultProId = 16909058;

		/// <summary>
		/// The shipped data script, found by walking up from the test's folder.
		/// </summary>
		private static string DataScriptPath()
		{
			// Starts from the test binary's folder and climbs one parent at a time, so the script
			// is found however deep the build output sits.
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (dir != null)
			{
				string path = Path.Combine(dir.FullName, "AppClient", "data", "data.sql");
				if (File.Exists(path)) return path;
				dir = dir.Parent;
			}
			// Reached only after the file system root has been tried without a match.
			throw new FileNotFoundException("data.sql");
		}

		/// <summary>
		/// A new SQLite file loaded with data.sql through DbOleCtrl.
		/// </summary>
		private static DbOleCtrl LoadShippedDb()
		{
			// A GUID in the name gives every call its own database file, so tests never see each
			// other's rows.
			string path = Path.Combine(Path.GetTempPath(), "devoperate-" + Guid.NewGuid().ToString("N") + ".mdb");
			File.WriteAllBytes(path, new byte[0]);
			DbOleCtrl db = new DbOleCtrl(DbOpt.GetDBTypeString("", path, "", "", DataBaseUseType.DATA_BASE_TYPE_USE_ACCESS_MDB));
			// Whole lines starting with "--" are dropped before the split on ';', so a semicolon
			// inside such a comment line cannot cut a statement in two; a ';' anywhere else still
			// ends a statement.
			string script = string.Join("\n", File.ReadAllLines(DataScriptPath()).Where(l => !l.TrimStart().StartsWith("--")).ToArray());
			// Blank pieces are removed, e.g. the one after the script's final ';'.
			List<string> sqls = script.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
			// The whole list must succeed or the test fails here, before any model is built from a
			// partly loaded database.
			Assert.True(db.NoExecSqlList(sqls));
			return db;
		}

		/// <summary>
		/// Builds the default model's device the way the program does: the ModIndex and Param rows of
		/// its proid, a project row, then InlitDevMess.
		/// </summary>
		private static DevMess BuildDefaultDevice(out DataTable modDt, out DataTable parDt, out DataRow dr)
		{
			DbOleCtrl db = LoadShippedDb();
			DataSet ds = db.ExecSqlList(new List<string>
			{
				"select * from ModIndex where proid=" + DefaultProId,
				"select * from Param where proid=" + DefaultProId,
			});
			modDt = ds.Tables[0];
			parDt = ds.Tables[1];
			// Resets the project table before the new row is made from it.
			DevHelper.InlitTable();
			dr = CSysMess.ProjectDt.NewRow();
			dr["guid"] = CCommon.BuiltNewKey();
			dr["proid"] = DefaultProId;
			dr["unit"] = "Default";
			// The row carries both source tables and, after InlitDevMess, the built DevMess, the
			// same way the program's own project rows do.
			dr["dt"] = modDt;
			dr["defdt"] = parDt;
			DevMess dm = DevHelper.InlitDevMess(modDt, parDt, dr);
			dr["mess"] = dm;
			// The row is added only after "mess" is set.
			CSysMess.ProjectDt.Rows.Add(dr);
			return dm;
		}

		private static DataRow Mod(DataTable modDt, string module, string chntype)
		{
			// Select returns every matching row and [0] takes the first; with no match this throws
			// instead of returning null.
			return modDt.Select("module='" + module + "' and chntype='" + chntype + "'")[0];
		}

		/// <summary>
		/// Returns Param.defvalue as text; callers parse it, some with CSysMess.dbCultureInfo.
		/// </summary>
		private static string Def(DataTable parDt, string module, string chntype, string parm)
		{
			return parDt.Select("module='" + module + "' and chntype='" + chntype + "' and parmname='" + parm + "'")[0]["defvalue"].ToString();
		}

		[Fact]
		public void InlitDevMessGivesTheChannelsBandsAndDefaultsOfTheTables()
		{
			DataTable modDt, parDt;
			DataRow dr;
			DevMess dm = BuildDefaultDevice(out modDt, out parDt, out dr);

			int ins = Convert.ToInt32(Mod(modDt, "GAIN", "In")["chnnum"]);
			int outs = Convert.ToInt32(Mod(modDt, "GAIN", "Out")["chnnum"]);
			int inBands = Convert.ToInt32(Mod(modDt, "PEQ", "In")["bandnum"]);
			int outBands = Convert.ToInt32(Mod(modDt, "PEQ", "Out")["bandnum"]);
			// The tests below rely on four inputs (In0..In3), which the shipped data must provide.
			Assert.Equal(4, ins);
			Assert.Equal(ins, dm.InputNum);
			Assert.Equal(outs, dm.OutputNum);
			Assert.Equal(inBands, dm.InPeqCount);
			Assert.Equal(outBands, dm.OutPeqCount);
			Assert.Equal(ins, Convert.ToInt32(dr["inputnum"]));
			Assert.Equal(outs, Convert.ToInt32(dr["outputnum"]));
			Assert.Equal(new[] { "In0", "In1", "In2", "In3" }, dm.InputNames.Keys.ToArray());
			// PeqList keys list all inputs first, then all outputs, in the order of the name
			// dictionaries.
			Assert.Equal(dm.InputNames.Keys.Concat(dm.OutputNames.Keys).ToArray(), dm.PeqList.Keys.ToArray());
			Assert.Equal(inBands, dm.PeqList["In2"].Length);
			Assert.Equal(outBands, dm.PeqList["Out3"].Length);

			// PEQ: one default frequency per band, the other fields shared by every band.
			string[] outFcs = Def(parDt, "PEQ", "Out", "Fc").Split(',');
			for (int b = 0; b < outBands; b++)
			{
				ProPeq peq = dm.PeqList["Out1"][b];
				Assert.Equal(uint.Parse(outFcs[b]), peq.Peq.Fc);
				Assert.Equal(float.Parse(Def(parDt, "PEQ", "Out", "Q"), CSysMess.dbCultureInfo), peq.Peq.Q);
				Assert.Equal((ushort)Convert.ToInt32(Mod(modDt, "PEQ", "Out")["addr"]), peq.ModAddr);
				Assert.Equal(1, peq.Chn);
				Assert.Equal(b, peq.Band);
			}
			// For example, band 1 of Out0 starts at 125 Hz.
			Assert.Equal(125u, dm.PeqList["Out0"][1].Peq.Fc);

			// Gain, noise gate, limiter, HPF/LPF and delay defaults come from Param.
			Assert.Equal(float.Parse(Def(parDt, "GAIN", "In", "Gain"), CSysMess.dbCultureInfo), dm.GainList["In0"].Gain.Value);
			Assert.Equal(-80f, dm.NoiseGateList["In3"].RmsDrc.Thrd);
			Assert.Equal(uint.Parse(Def(parDt, "NG", "In", "Release")), dm.NoiseGateList["In3"].RmsDrc.Release);
			Assert.Equal(float.Parse(Def(parDt, "LIMIT", "Out", "Thrd"), CSysMess.dbCultureInfo), dm.ClipList["Out2"].PeakDrc.Thrd);
			Assert.Equal(20000u, dm.LpfList["Out0"].Hlpf.Fc);
			Assert.Equal((byte)1, dm.HpfList["Out0"].Hlpf.Bypass);
			Assert.True(dm.DelayList.ContainsKey("In0"));
			Assert.Equal(outs, dm.CompList.Count);
			Assert.Equal(1000u, dm.DevSineWave.SineWave.Freq);
			Assert.Equal(115200u, dm.Baudrate.Baudrate.baud);
			Assert.Equal(-40f, dm.CameraFunctionSet.CameraFuncSet.Thrd);
			Assert.Equal(1, dm.CameraFunctionSet.CameraFuncSet.GetBit(3));

			// Mixer: the routes listed in MIXER Mute start unmuted, the others muted.
			Assert.Equal(ins * outs + outs, dm.MixerList.Count);
			Assert.Equal((byte)0, dm.MixerList["In1-Out1"].Mixer.Mute);
			Assert.Equal((byte)1, dm.MixerList["In1-Out2"].Mixer.Mute);
			Assert.Equal((byte)0, dm.MixerList["AutoMix-Out0"].Mixer.Mute);
			// Inputs are paired two by two for the input mode.
			Assert.Equal(new[] { "In0-In1", "In2-In3" }, dm.InputModeList.Keys.ToArray());
			Assert.Equal(ins, dm.AutoMixInList.Count);
			Assert.NotNull(dm.AutoMixOut);
			Assert.Equal(DefaultProId, dm.DevInf.ProId);

			// Every addressed parameter is found again by its address.
			ProBase gain = dm.FindPro(dm.GainList["Out3"].ModAddr, 3, 0);
			Assert.Same(dm.GainList["Out3"], gain);
			Assert.Same(dm.PeqList["In1"][4], dm.FindPro(dm.PeqList["In1"][4].ModAddr, 1, 4));
			Assert.Same(dm.In_SwitchAux, dm.FindPro(dm.In_SwitchAux.Switch));
			// An address with no parameter gives null rather than an exception.
			Assert.Null(dm.FindPro(0x7FFF, 0, 0));
			// Each (ModAddr, Chn, Band) triple occurs only once over AllPro, so no address lookup
			// can match two parameters.
			Assert.Equal(dm.AllPro().Count(), dm.AllPro().Select(p => p.ModAddr + "/" + p.Chn + "/" + p.Band).Distinct().Count());

			// Routing follows the unmuted mixer routes.
			DevHelper.InitlRoute(dr);
			// The expected mode has bits 0, 5, 10 and 15 set, i.e. 1 + 32 + 1024 + 32768 = 33825.
			Assert.Equal(1u | (1u << 5) | (1u << 10) | (1u << 15), dm.RouteMode.DevRoute.Mode);
		}

		[Fact]
		public void DevFactoryRegistersTheProjectDevices()
		{
			DataTable modDt, parDt;
			DataRow dr;
			DevMess dm = BuildDefaultDevice(out modDt, out parDt, out dr);
			string key = dr["guid"].ToString();
			DevFactory fac = DevFactory.Instance;
			// The device built above is already in the singleton factory under the row's guid,
			// with no further registration call.
			Assert.True(fac.allMode.ContainsKey(key));
			Assert.Same(dm.BaseMode, fac.allMode[key]);
			Assert.Same(dm.DevInf, fac.QueryDevInf(key));
			Assert.Null(fac.QueryDevInf("none"));
		}

		[Fact]
		public void SecondModelHasItsOwnLayout()
		{
			DbOleCtrl db = LoadShippedDb();
			DataTable list = db.ExecSql("select * from DevList where enable='T'");
			// At least two enabled models are needed so that a second one is present.
			Assert.True(list.Rows.Count >= 2);
			DataSet ds = db.ExecSqlList(new List<string> { "select * from ModIndex where proid=16908801", "select * from Param where proid=16908801" });
			DevHelper.InlitTable();
			DataRow dr = CSysMess.ProjectDt.NewRow();
			dr["proid"] = 16908801u;
			DevMess dm = DevHelper.InlitDevMess(ds.Tables[0], ds.Tables[1], dr);
			// The second model has two inputs, two outputs and three PEQ bands, and lacks the
			// compressor, input delay and camera parts of the default model.
			Assert.Equal(2, dm.InputNum);
			Assert.Equal(2, dm.OutputNum);
			Assert.Equal(3, dm.PeqList["In1"].Length);
			Assert.Empty(dm.CompList);
			Assert.False(dm.DelayList.ContainsKey("In0"));
			Assert.Null(dm.CameraFunctionSet);
			Assert.NotNull(dm.RemOut);
		}

		[Fact]
		public void SaveSystemSetWritesSystemSetDat()
		{
			// SystemSet is global; the old one is restored and the written file removed in
			// finally, even when an assert fails.
			SystemSet old = CSysMess.SystemSet;
			string path = Application.StartupPath + "\\SystemSet.dat";
			try
			{
				CSysMess.SystemSet = new SystemSet();
				CSysMess.SystemSet.Edition = (int)SysEdition.Network;
				CSysMess.SystemSet.BaudRate = 57600;
				CSysMess.SystemSet.Port = "/dev/ttyUSB9";
				CSysMess.SystemSet.SysLang = "L002";
				CSysMess.SystemSet.MicNG = new List<MicNoiseGate> { new MicNoiseGate { OnSwitch = true, MicMode = MicNoiseGateMode.远端, Thrd = -42.5f, Attack = 12 } };
				Assert.True(CCommon.SaveSystemSet());

				// The file is read back with ObjHelper directly, so this checks the bytes
				// SaveSystemSet wrote, not the object in memory.
				SystemSet read = ObjHelper.DeserializeObject(File.ReadAllBytes(path)) as SystemSet;
				Assert.NotNull(read);
				Assert.Equal(2, read.Edition);
				Assert.Equal(57600, read.BaudRate);
				Assert.Equal("/dev/ttyUSB9", read.Port);
				Assert.Equal("L002", read.SysLang);
				Assert.Equal(MicNoiseGateMode.MicMode2, read.MicNG[0].MicMode);
				Assert.Equal(MicNoiseGateMode.HigthSensitivity, read.MicNG[0].MicMode);
				Assert.Equal(-42.5f, read.MicNG[0].Thrd);
				// IsNetEdition follows the Edition just set.
				Assert.True(CSysMess.IsNetEdition);
			}
			finally
			{
				CSysMess.SystemSet = old;
				File.Delete(path);
			}
		}

		[Fact]
		public void ProjectFileIsWrittenAndReadBack()
		{
			DataTable modDt, parDt;
			DataRow dr;
			DevMess dm = BuildDefaultDevice(out modDt, out parDt, out dr);
			dm.GainList["Out2"].Gain.Value = -6.5f;
			dm.PeqList["In1"][3].Peq.Q = 4.25f;
			// DevName is a fixed 24-char array, so the name is padded with NULs to fill it.
			dm.DevName.DevName = "Hall".PadRight(24, '\0').ToCharArray();

			DevPreset ps = new DevPreset();
			ps.Guid = dr["guid"].ToString();
			ps.Proid = DefaultProId;
			ps.InChannelList = dm.InputNames.Keys.ToArray();
			ps.OutGainList = dm.OutputNames.Keys.Select(k => dm.GainList[k]).ToArray();
			// Rows are input channels and columns are bands, filled from PeqList "In0".."In3".
			ps.InPeqList = new ProPeq[dm.InputNum, dm.InPeqCount];
			for (int i = 0; i < dm.InputNum; i++)
				for (int j = 0; j < dm.InPeqCount; j++)
					ps.InPeqList[i, j] = dm.PeqList["In" + i][j];
			ps.InEqPreset = new ProPeq[dm.InputNum, CSysMess.EqPresetCount, dm.InPeqCount];
			// Only one slot of the three-dimensional preset array is set; every other slot stays
			// null through the round trip (see the check of [0,0,0]).
			ps.InEqPreset[1, 7, 3] = (ProPeq)dm.PeqList["In1"][3].Clone();
			ps.InputModeList = dm.InputModeList.Values.ToArray();
			ps.DevInf = dm.DevInf;
			ps.RouteMode = dm.RouteMode;
			// The archive array has 32 slots and only slot 1 is filled.
			ps.Aarhive = new DevArchive[32];
			ps.Aarhive[1] = new DevArchive { InGainList = new[] { (ProGain)dm.GainList["In0"].Clone() }, RemOut = dm.RemOut };
			SysPreset pr = new SysPreset();
			pr.ProMode = 1;
			pr.sPreset = new[] { ps };
			pr.NetGroup = new DataTable("group");
			// The column is typed LinkMode; the value is read back through Convert.ToInt32 and
			// cast to LinkMode.
			pr.NetGroup.Columns.Add("linkmode", typeof(LinkMode));
			pr.NetGroup.Rows.Add(LinkMode.RS485);

			// The file goes to a GUID-named temporary path and is deleted right after reading.
			string path = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N") + ".Pro");
			File.WriteAllBytes(path, ObjHelper.SerializeObject(pr));
			SysPreset back = (SysPreset)ObjHelper.DeserializeObject(File.ReadAllBytes(path));
			File.Delete(path);

			DevPreset bps = back.sPreset[0];
			Assert.Equal(1, back.ProMode);
			Assert.Equal(LinkMode.RS485, (LinkMode)Convert.ToInt32(back.NetGroup.Rows[0]["linkmode"]));
			Assert.Equal(ps.Guid, bps.Guid);
			Assert.Equal(-6.5f, bps.OutGainList[2].Gain.Value);
			Assert.Equal(dm.GainList["Out2"].ModAddr, bps.OutGainList[2].ModAddr);
			Assert.Equal(2, bps.OutGainList[2].Chn);
			Assert.Equal(4.25f, bps.InPeqList[1, 3].Peq.Q);
			Assert.Equal(3, bps.InPeqList[1, 3].Band);
			Assert.Equal(4.25f, bps.InEqPreset[1, 7, 3].Peq.Q);
			Assert.Null(bps.InEqPreset[0, 0, 0]);
			Assert.Equal(new[] { "In0", "In1", "In2", "In3" }, bps.InChannelList);
			Assert.Equal(DefaultProId, bps.DevInf.ProId);
			Assert.Equal(dm.GainList["In0"].Gain.Value, bps.Aarhive[1].InGainList[0].Gain.Value);
			// After deserialization a parameter's Data must still refer to the same object as its
			// typed Gain field, or edits through one would miss the other.
			Assert.Same(bps.Aarhive[1].InGainList[0].Data, bps.Aarhive[1].InGainList[0].Gain);
		}

		[Fact]
		public void CloneIsDeep()
		{
			ProChanel_Name_Set name = new ProChanel_Name_Set();
			name.ModAddr = 0x0106;
			name.Chn = 2;
			name.Chanel_Name_Set.Name = "MIC".PadRight(8, '\0').ToCharArray();
			ProChanel_Name_Set copy = (ProChanel_Name_Set)name.Clone();
			// Changing the copy's name array must leave the original's array untouched, which only
			// holds if Clone copied the array itself.
			copy.Chanel_Name_Set.Name[0] = 'X';
			Assert.Equal('M', name.Chanel_Name_Set.Name[0]);
			Assert.Equal(0x0106, copy.ModAddr);
			Assert.Equal(2, copy.Chn);
			Assert.NotSame(name.Data, copy.Data);

			Gain oldGain = new Gain { Value = -3, Mute = 0, Phase = 0 };
			Gain newGain = (Gain)oldGain.Clone();
			newGain.Mute = 1;
			Gain target = new Gain { Value = 5, Mute = 0, Phase = 1 };
			// Fields changed between oldGain and newGain are copied into target and the others are
			// left alone: Mute went 0→1 so target.Mute becomes 1, while Value (-3 in both) and
			// Phase (0 in both) keep target's 5 and 1.
			newGain.CompareAndLinkObj(oldGain, target);
			Assert.Equal(5f, target.Value);
			Assert.Equal((byte)1, target.Mute);
			Assert.Equal((byte)1, target.Phase);
		}

		[Theory]
		[InlineData(47f, "+", 50f)]
		[InlineData(47f, "-", 45f)]
		[InlineData(7.3f, "+", 8f)]
		[InlineData(7.3f, "-", 7f)]
		[InlineData(1234f, "+", 1300f)]
		[InlineData(1234f, "-", 1200f)]
		[InlineData(250f, "+", 250f)]
		[InlineData(253f, "=", 250f)]
		public void GetValidValueSnapsToTheDeviceGrid(float value, string dir, float expected)
		{
			// The cases expect 47 to go up to 50 or down to 45, 7.3 to 8 or 7, and 1234 to 1300 or
			// 1200; 250, already on the grid, stays 250 with "+", and "=" takes 253 to 250.
			Assert.Equal(expected, DevHelper.GetValidValue(value, dir));
		}
	}
}
