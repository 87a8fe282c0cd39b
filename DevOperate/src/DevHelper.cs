/*
 * Turns a device model's module table and parameter table into the live objects that the rest of
 * the program edits and sends. InlitTable first creates the empty project and group tables in
 * CSysMess. InlitDevMess then builds a DevMess for one project row, making one Pro* wrapper per
 * module channel (and per PEQ band) with its module address, channel and band, and filling its
 * value fields from the Param defaults by reflection. InitlRoute later folds that DevMess's mixer
 * mute states into the ROUTE_MODE bitmask and queues it when the device is online. GetValidValue
 * snaps time values to the steps the device accepts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace DevOperate
{
	/// <summary>
	/// 设备数据初始化
	/// ModIndex 表（每个型号的模块）：proid, module, chntype, chnnum, bandnum, addr, chnkeys
	///   module   模块名（GAIN, PEQ, HPF, LPF, NG, NG_BPS, DELAY, LIMIT, LIMIT_BPS, COMPRESSOR, COMP_BPS, MIXER,
	///            AUTOMIX_MIX, AutoMix_In_Set, AutoMix_Out_Set, IN_MODE, InputPower, FEEDBACK, FEEDBACK_LEVEL,
	///            CHN_NAME, VU, SINE_WAVE, WHITE_NOISE, PINK_NOISE, CAMERA_FUN_SET, CAMERA_STATUS, CAMERA_CHN_SET,
	///            DEVNAME, FACNAME, BAUDRATE, REMOUT, ROUTE_MODE, SWITCH_IN1_6, SWITCH_IN7_8, SWITCH_AUX,
	///            SWITCH_OPTIX_COAX）
	///   chntype  In / Out / In-Out / Dev
	///   chnnum   通道数（MIXER：输入数 x 输出数；Dev：1）；bandnum 段数（PEQ，其余为 1）
	///   addr     模块地址；每个参数对象的 ModAddr = addr，Chn = 模块内通道序号，Band = 段序号
	///   chnkeys  IN_MODE 的通道组（如 "In0-In1,In2-In3"），其余为空
	/// Param 表（默认值与范围）：proid, module, chntype, parmname, defvalue, minvalue, maxvalue, step,
	///   fixedval, unit, enable；参数名即数值类的字段名（Gain.Value 为 Gain，BpValue 为 Bypass，
	///   ResponseTime 为 Response_Time）。PEQ 的 Fc 默认值按段用逗号分隔；MIXER 的 Mute 默认值是
	///   不静音的混音键列表。
	/// 通道键：In0..In(n-1)，Out0..Out(n-1)；混音键：In{i}-Out{j}，自动混音输出 AutoMix-Out{j}。
	/// </summary>
	public static class DevHelper
	{
		/// <summary>
		/// 建立工程设备表 CSysMess.ProjectDt 与联调分组表 CSysMess.GroupDt
		/// </summary>
		public static void InlitTable()
		{
			// Other code reads these columns by name: guid keys the DevFactory lookups and the
			// send queues, addr and addr1 give the frame addresses, and mess holds the row's
			// DevMess.
			DataTable dt = new DataTable("ProjectDt");
			dt.Columns.Add("guid", typeof(string));
			dt.Columns.Add("proid", typeof(uint));
			dt.Columns.Add("addr", typeof(ushort));
			dt.Columns.Add("addr1", typeof(uint));
			dt.Columns.Add("xh", typeof(int));
			dt.Columns.Add("cpuid", typeof(string));
			dt.Columns.Add("devname", typeof(string));
			dt.Columns.Add("factoryname", typeof(string));
			dt.Columns.Add("unit", typeof(string));
			dt.Columns.Add("inputnum", typeof(int));
			dt.Columns.Add("outputnum", typeof(int));
			dt.Columns.Add("ingains", typeof(string));
			dt.Columns.Add("outgains", typeof(string));
			dt.Columns.Add("ip", typeof(string));
			dt.Columns.Add("NetDev", typeof(object));
			dt.Columns.Add("PortType", typeof(int));
			dt.Columns.Add("dt", typeof(object));
			dt.Columns.Add("defdt", typeof(object));
			dt.Columns.Add("eqshownum", typeof(object));
			dt.Columns.Add("read", typeof(string));
			dt.Columns.Add("mess", typeof(object));
			// Replacing the table drops every earlier row from the global view;
			// DevFactory.Instance registers from whichever table is current at the time.
			CSysMess.ProjectDt = dt;

			// 联调分组表
			DataTable group = new DataTable("GroupDt");
			group.Columns.Add("devNames", typeof(string));
			group.Columns.Add("titleName", typeof(string));
			group.Columns.Add("devTexts", typeof(string));
			group.Columns.Add("devProids", typeof(string));
			group.Columns.Add("hangNum", typeof(int));
			group.Columns.Add("inlinkparas", typeof(string));
			group.Columns.Add("outlinkparas", typeof(string));
			group.Columns.Add("linkmode", typeof(LinkMode));
			CSysMess.GroupDt = group;
		}

		/// <summary>
		/// 按型号的模块表与默认参数表建立设备数据，并写入 dr 的 inputnum/outputnum
		/// </summary>
		public static DevMess InlitDevMess(DataTable moduleDt, DataTable defValueDt, DataRow dr)
		{
			DevMess dm = new DevMess();
			dm.DevInf = new ProDevInf();
			dm.DevInf.ProId = Convert.ToUInt32(dr["proid"]);
			dm.BaseMode = new BaseMode();

			// 通道数与段数
			foreach (DataRow row in moduleDt.Rows)
			{
				// This first pass only gathers counts, because the second pass needs them
				// regardless of row order. MIXER loops over InputNum × OutputNum, and CHN_NAME
				// reads the names built below. For example, GAIN rows In with chnnum 4 and Out
				// with chnnum 2 give 4 inputs and 2 outputs. With no GAIN rows both counts stay 0
				// and MIXER builds nothing.
				string module = row["module"].ToString();
				string chntype = row["chntype"].ToString();
				int chnnum = Convert.ToInt32(row["chnnum"]);
				int bandnum = Convert.ToInt32(row["bandnum"]);
				if (module == "GAIN" && chntype == "In") dm.InputNum = chnnum;
				if (module == "GAIN" && chntype == "Out") dm.OutputNum = chnnum;
				if (module == "PEQ" && chntype == "In") dm.InPeqCount = bandnum;
				if (module == "PEQ" && chntype == "Out") dm.OutPeqCount = bandnum;
			}
			for (int i = 0; i < dm.InputNum; i++)
			{
				// Display names are one-based while keys are zero-based: key In0 gets the name
				// IN1.
				dm.InputNames.Add("In" + i, "IN" + (i + 1));
			}
			for (int i = 0; i < dm.OutputNum; i++)
			{
				dm.OutputNames.Add("Out" + i, "OUT" + (i + 1));
			}

			// This second pass creates the wrappers, now that channel counts and names are known.
			foreach (DataRow row in moduleDt.Rows)
			{
				string module = row["module"].ToString();
				string chntype = row["chntype"].ToString();
				int chnnum = Convert.ToInt32(row["chnnum"]);
				int bandnum = Convert.ToInt32(row["bandnum"]);
				ushort addr = Convert.ToUInt16(row["addr"]);
				// A module with both an In and an Out row is listed once. Module names the switch
				// below does not handle are still listed but get no wrapper.
				if (!dm.ModuleList.Contains(module)) dm.ModuleList.Add(module);
				switch (module)
				{
					case "GAIN":
						// Keys come from ChnKey, so a second row with the same module and channel
						// type makes Dictionary.Add throw ArgumentException.
						for (int i = 0; i < chnnum; i++)
							dm.GainList.Add(ChnKey(chntype, i), NewPro<ProGain>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "PEQ":
						for (int i = 0; i < chnnum; i++)
						{
							// One array per channel, with element b holding band b, so every band
							// carries its own address, channel and band triple.
							ProPeq[] peqs = new ProPeq[bandnum];
							for (int b = 0; b < bandnum; b++)
							{
								peqs[b] = NewPro<ProPeq>(defValueDt, module, chntype, addr, i, b);
							}
							dm.PeqList.Add(ChnKey(chntype, i), peqs);
						}
						break;
					case "HPF":
						for (int i = 0; i < chnnum; i++)
							dm.HpfList.Add(ChnKey(chntype, i), NewPro<ProHlpf>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "LPF":
						for (int i = 0; i < chnnum; i++)
							dm.LpfList.Add(ChnKey(chntype, i), NewPro<ProHlpf>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "NG":
						for (int i = 0; i < chnnum; i++)
							dm.NoiseGateList.Add(ChnKey(chntype, i), NewPro<ProRmsDrc>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "NG_BPS":
						for (int i = 0; i < chnnum; i++)
							dm.NgBypassList.Add(ChnKey(chntype, i), NewPro<ProBypass>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "DELAY":
						for (int i = 0; i < chnnum; i++)
							dm.DelayList.Add(ChnKey(chntype, i), NewPro<ProDelay>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "LIMIT":
						for (int i = 0; i < chnnum; i++)
							dm.ClipList.Add(ChnKey(chntype, i), NewPro<ProPeakDrc>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "LIMIT_BPS":
						for (int i = 0; i < chnnum; i++)
							dm.ClipBypassList.Add(ChnKey(chntype, i), NewPro<ProBypass>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "COMPRESSOR":
						for (int i = 0; i < chnnum; i++)
							dm.CompList.Add(ChnKey(chntype, i), NewPro<ProRmsDrc>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "COMP_BPS":
						for (int i = 0; i < chnnum; i++)
							dm.CompBypassList.Add(ChnKey(chntype, i), NewPro<ProBypass>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "MIXER":
						{
							// The Mute default lists the crosspoints that start unmuted. With
							// "In0-Out0,In1-Out1", those two get Mute 0 and every other crosspoint
							// gets Mute 1. An empty default leaves all crosspoints muted.
							string[] unmuted = GetDefValue(defValueDt, module, chntype, "Mute").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
							for (int i = 0; i < dm.InputNum; i++)
							{
								for (int j = 0; j < dm.OutputNum; j++)
								{
									string key = "In" + i + "-Out" + j;
									// The channel number runs row-major over the matrix: with 2
									// outputs, In2-Out1 gets 2 × 2 + 1 = 5. The loops use the GAIN
									// counts, not this row's chnnum.
									ProMixer mixer = NewPro<ProMixer>(defValueDt, module, chntype, addr, i * dm.OutputNum + j, 0);
									mixer.Mixer.Mute = Array.IndexOf(unmuted, key) < 0 ? (byte)1 : (byte)0;
									dm.MixerList.Add(key, mixer);
								}
							}
						}
						break;
					case "AUTOMIX_MIX":
						{
							// Automix outputs reuse the MIXER In-Out defaults and their unmuted
							// list, so key AutoMix-Out{i} starts unmuted only if that list names
							// it. The wrapper takes this row's address with channel i.
							string[] unmuted = GetDefValue(defValueDt, "MIXER", "In-Out", "Mute").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
							for (int i = 0; i < chnnum; i++)
							{
								string key = "AutoMix-Out" + i;
								ProMixer mixer = NewPro<ProMixer>(defValueDt, "MIXER", "In-Out", addr, i, 0);
								mixer.Mixer.Mute = Array.IndexOf(unmuted, key) < 0 ? (byte)1 : (byte)0;
								dm.MixerList.Add(key, mixer);
							}
						}
						break;
					case "AutoMix_In_Set":
						for (int i = 0; i < chnnum; i++)
							dm.AutoMixInList.Add(ChnKey(chntype, i), NewPro<ProAutoMix_In_Set>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "AutoMix_Out_Set":
						// Single-object modules get one wrapper at channel 0, band 0; a second row
						// of the same module overwrites it.
						dm.AutoMixOut = NewPro<ProAutoMix_Out_Set>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "IN_MODE":
						{
							// Each comma-separated group becomes a key, and its position becomes
							// the channel. "In0-In1,In2-In3" gives In0-In1 on channel 0 and
							// In2-In3 on channel 1; empty chnkeys creates no entries.
							string[] groups = row["chnkeys"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
							for (int i = 0; i < groups.Length; i++)
								dm.InputModeList.Add(groups[i], NewPro<ProInputMode>(defValueDt, module, chntype, addr, i, 0));
						}
						break;
					case "InputPower":
						for (int i = 0; i < chnnum; i++)
							dm.PowerList.Add(ChnKey(chntype, i), NewPro<ProPhantomPower>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "FEEDBACK":
						for (int i = 0; i < chnnum; i++)
							dm.FeedBackList.Add(ChnKey(chntype, i), NewPro<ProFeedBack>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "FEEDBACK_LEVEL":
						for (int i = 0; i < chnnum; i++)
							dm.FeedBackLevelList.Add(ChnKey(chntype, i), NewPro<ProFeedBackLevel>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "CHN_NAME":
						for (int i = 0; i < chnnum; i++)
						{
							string key = ChnKey(chntype, i);
							ProChanel_Name_Set name = NewPro<ProChanel_Name_Set>(defValueDt, module, chntype, addr, i, 0);
							// Any channel type other than In reads OutputNames. A key beyond the
							// GAIN count, such as a CHN_NAME In row with more channels than GAIN
							// In, throws KeyNotFoundException.
							string text = chntype == "In" ? dm.InputNames[key] : dm.OutputNames[key];
							// Padded with NUL to 8 characters, so IN1 becomes I, N, 1 and five
							// NULs; a name longer than 8 is kept at its full length.
							name.Chanel_Name_Set.Name = text.PadRight(8, '\0').ToCharArray();
							dm.ChannelNames.Add(key, name);
						}
						break;
					case "VU":
						for (int i = 0; i < chnnum; i++)
							dm.DspVuList.Add(ChnKey(chntype, i), NewPro<ProDspVu>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "CAMERA_CHN_SET":
						for (int i = 0; i < chnnum; i++)
							dm.CameraChannelSet.Add(ChnKey(chntype, i), NewPro<ProCameraChannelSet>(defValueDt, module, chntype, addr, i, 0));
						break;
					case "CAMERA_FUN_SET":
						dm.CameraFunctionSet = NewPro<ProCameraFunctionSet>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "CAMERA_STATUS":
						dm.CameraStatusRead = NewPro<ProCameraStatusRead>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "SINE_WAVE":
						dm.DevSineWave = NewPro<ProSineWave>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "WHITE_NOISE":
						dm.DevWhiteNoise = NewPro<ProWhiteNoise>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "PINK_NOISE":
						dm.DevPinkNoise = NewPro<ProPinkNoise>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "DEVNAME":
						dm.DevName = NewPro<ProDevName>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "FACNAME":
						dm.FactoryName = NewPro<ProFactoryName>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "BAUDRATE":
						dm.Baudrate = NewPro<ProBaudrate>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "REMOUT":
						dm.RemOut = NewPro<ProRemOut>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "ROUTE_MODE":
						dm.RouteMode = NewPro<ProRouteMode>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "SWITCH_IN1_6":
						dm.In_SwitchIN1_6 = NewPro<ProSwitch>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "SWITCH_IN7_8":
						dm.In_SwitchIN7_8 = NewPro<ProSwitch>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "SWITCH_AUX":
						dm.In_SwitchAux = NewPro<ProSwitch>(defValueDt, module, chntype, addr, 0, 0);
						break;
					case "SWITCH_OPTIX_COAX":
						dm.In_SwitchOptix_Coax = NewPro<ProSwitch>(defValueDt, module, chntype, addr, 0, 0);
						break;
				}
			}

			// 设备级参数每台设备都要有（存档与读取时直接使用）；型号没有该模块时不带地址
			if (dm.DevSineWave == null) dm.DevSineWave = new ProSineWave();
			// These fallbacks, like the sine-wave one above, are never matched by DevMess.FindPro,
			// because AllPro skips wrappers whose ModAddr is 0.
			if (dm.DevWhiteNoise == null) dm.DevWhiteNoise = new ProWhiteNoise();
			if (dm.DevPinkNoise == null) dm.DevPinkNoise = new ProPinkNoise();
			if (dm.DevName == null) dm.DevName = new ProDevName();
			if (dm.FactoryName == null) dm.FactoryName = new ProFactoryName();
			if (dm.Baudrate == null) dm.Baudrate = new ProBaudrate();
			if (dm.RemOut == null) dm.RemOut = new ProRemOut();
			if (dm.RouteMode == null) dm.RouteMode = new ProRouteMode();
			if (dm.In_SwitchIN1_6 == null) dm.In_SwitchIN1_6 = new ProSwitch();
			if (dm.In_SwitchIN7_8 == null) dm.In_SwitchIN7_8 = new ProSwitch();
			if (dm.In_SwitchAux == null) dm.In_SwitchAux = new ProSwitch();
			if (dm.In_SwitchOptix_Coax == null) dm.In_SwitchOptix_Coax = new ProSwitch();

			// Slot 0, which PresetFlag treats as the current parameters, takes the row's unit text
			// as its archive name.
			dm.ArchiveNames[0] = dr["unit"].ToString();
			// Writes the counts back, so dr must come from a table with inputnum and outputnum
			// columns, such as the one InlitTable builds.
			dr["inputnum"] = dm.InputNum;
			dr["outputnum"] = dm.OutputNum;
			return dm;
		}

		/// <summary>
		/// 由混音矩阵的静音状态得出路由（ROUTE_MODE：第 i*输出数+j 位为 1 表示输入 i 接到输出 j），
		/// 设备在线时发送给设备
		/// </summary>
		public static void InitlRoute(DataRow dr)
		{
			DevMess dm = dr["mess"] as DevMess;
			// After InlitDevMess, RouteMode is never null, so this return matters only for rows
			// without a DevMess.
			if (dm == null || dm.RouteMode == null) return;
			uint mode = 0;
			for (int i = 0; i < dm.InputNum; i++)
			{
				for (int j = 0; j < dm.OutputNum; j++)
				{
					string key = "In" + i + "-Out" + j;
					// The bit index is row-major like the mixer channel: with 2 outputs, an
					// unmuted In1-Out0 sets bit 2, giving mode 0x4. Crosspoints with index 32 or
					// more do not fit the uint and are left out, as are the AutoMix keys.
					int bit = i * dm.OutputNum + j;
					if (bit < 32 && dm.MixerList.ContainsKey(key) && dm.MixerList[key].Mixer.Mute == 0)
					{
						mode |= 1u << bit;
					}
				}
			}
			dm.RouteMode.DevRoute.Mode = mode;
			// Sent only when the device is online and the model really has ROUTE_MODE (non-zero
			// address). The flag argument does not change the frame, which is queued under the
			// row's guid with the request type TypeOf gives for Output_8x4.
			if (dm.Online && dm.RouteMode.ModAddr != 0)
			{
				FrameBuild.BuildFrame(dr, dm.RouteMode, CFunIndex.Output_8x4, false);
			}
		}

		/// <summary>
		/// 时间（ms）取设备能实现的值：10 以下步长 1，100 以下步长 5，1000 以下步长 10，其上步长 100。
		/// dir 为 "+" 向上取，"-" 向下取，其它取最近值。
		/// </summary>
		public static float GetValidValue(float value, string dir)
		{
			if (value <= 0) return 0;
			// The step is chosen from the input before snapping, so a result can land in the next
			// range. For example, 47.3 with + uses step 5, 9.46 rounds up to 10, giving 50; 997
			// with + gives 1000. Zero or less returns 0.
			float step = value < 10 ? 1 : (value < 100 ? 5 : (value < 1000 ? 10 : 100));
			double n = value / step;
			double snapped;
			if (dir == "+")
				snapped = Math.Ceiling(n) * step;
			else if (dir == "-")
				snapped = Math.Floor(n) * step;
			else
				snapped = Math.Round(n) * step;
			return (float)snapped;
		}

		private static string ChnKey(string chntype, int index)
		{
			// ChnKey("Out", 1) gives Out1, the same form as the InputNames and OutputNames keys.
			return chntype + index;
		}

		/// <summary>
		/// 新建参数对象：地址、通道、段，以及按 Param 表取得的各字段默认值
		/// </summary>
		private static T NewPro<T>(DataTable defValueDt, string module, string chntype, ushort addr, int chn, int band) where T : ProBase, new()
		{
			T pro = new T();
			pro.ModAddr = addr;
			pro.Chn = (byte)chn;
			pro.Band = (byte)band;
			// When Data is null, no defaults are applied and the wrapper keeps the values it was
			// constructed with.
			object data = pro.Data;
			if (data != null)
			{
				foreach (FieldInfo fi in data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (fi.FieldType.IsArray) continue;
					string parmName = fi.Name;
					if (parmName == "Value") parmName = "Gain";
					if (parmName == "BpValue") parmName = "Bypass";
					if (parmName == "ResponseTime") parmName = "Response_Time";
					// MIXER 的 Mute 默认值是不静音的混音键列表，由调用处处理
					if (module == "MIXER" && parmName == "Mute") continue;
					string def = GetDefValue(defValueDt, module, chntype, parmName);
					// An empty default, including the case of no Param row at all, leaves the
					// field at the value the object was created with.
					if (def.Length == 0) continue;
					if (module == "PEQ" && parmName == "Fc")
					{
						string[] fcs = def.Split(',');
						// Fc defaults are per band and clamped to the last entry: with
						// "100,1000,10000", band 1 takes 1000 and band 5 takes 10000.
						def = fcs[Math.Min(band, fcs.Length - 1)];
					}
					// Parsed with CSysMess.dbCultureInfo (invariant by default), so 0.5 must be
					// written with a dot. Text that does not convert throws and stops
					// InlitDevMess.
					fi.SetValue(data, Convert.ChangeType(def.Trim(), fi.FieldType, CSysMess.dbCultureInfo));
				}
			}
			return pro;
		}

		/// <summary>
		/// Param 表中模块参数的默认值（先找同通道类型的行，再找该模块任一行）；没有时为空串
		/// </summary>
		private static string GetDefValue(DataTable defValueDt, string module, string chntype, string parmName)
		{
			// Rows are matched on module and parameter name only. A row with the same channel type
			// wins; otherwise the first match does. Asking for GAIN Gain with Dev when only In and
			// Out rows exist returns the first row Select yields.
			DataRow[] rows = defValueDt.Select("module='" + module + "' and parmname='" + parmName + "'");
			if (rows.Length == 0) return "";
			foreach (DataRow row in rows)
			{
				if (row["chntype"].ToString() == chntype) return row["defvalue"].ToString();
			}
			return rows[0]["defvalue"].ToString();
		}
	}
}
