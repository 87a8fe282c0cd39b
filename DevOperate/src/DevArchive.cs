/*
 * Defines the serializable shapes in which devices and projects are stored. DevArchive keeps one
 * preset's parameters as arrays, DevPreset flattens one project device, and SysPreset bundles the
 * project mode, devices and group table. DevEqPreset keeps one channel's EQ with its filters.
 * DevFactory is both a file shape and, through Instance, a lazily created registry that maps each
 * project row's guid to a BaseMode. Each read of Instance re-scans CSysMess.ProjectDt, so rows
 * added to that table are registered on the next access without any explicit call.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DevOperate
{
	/// <summary>
	/// 一个预设存档：设备全部参数，按通道顺序存放（AppCommon.BuildArchive 建立）
	/// </summary>
	[Serializable]
	public class DevArchive
	{
		public byte PresetIndex;
		public int InPeqCount;
		public ProGain[] InGainList;
		public ProGain[] OutGainList;
		public ProDelay[] InDelayList;
		public ProDelay[] OutDelayList;
		public ProPeq[,] InPeqList;
		public ProPeq[,] OutPeqList;
		public ProRmsDrc[] NoiseGateList;
		public ProRmsDrc[] CompList;
		public ProPeakDrc[] ClipList;
		public ProBypass[] NgBypassList;
		public ProBypass[] ClipBypassList;
		public ProHlpf[] HpfList;
		public ProHlpf[] LpfList;
		public ProMixer[] MixerList;
		public string[] MixerNameList;
		public ProInputMode[] InputModeList;
		public string[] InputModeNameList;
		public ProChanel_Name_Set[] InChannelNameList;
		public ProChanel_Name_Set[] OutChannelNameList;
		public ProPhantomPower[] Powerlist;
		public ProFeedBack[] FeedBacklist;
		public ProFeedBackLevel[] FeedBackLevelList;
		public ProAutoMix_In_Set[] AutoMixInList;
		public ProCameraChannelSet[] CameraChannelSetList;
		public ProAutoMix_Out_Set AutoMixOut;
		public ProCameraStatusRead CameraStatusRead;
		public ProCameraFunctionSet CameraFunctionSet;
		public ProSineWave DevSineWave;
		public ProWhiteNoise DevWhiteNoise;
		public ProPinkNoise DevPinkNoise;
		public ProRouteMode RouteMode;
		public ProRemOut RemOut;
		public ProSwitch In_SwitchIN1_6;
		public ProSwitch In_SwitchIN7_8;
		public ProSwitch In_SwitchAux;
		public ProSwitch In_SwitchOptix_Coax;
	}

	/// <summary>
	/// 工程中的一台设备（.Pro 工程文件 SysPreset 的成员，也单独存为 .Dev）
	/// </summary>
	[Serializable]
	public class DevPreset
	{
		public string Guid;
		public uint Proid;
		public ushort Addr;
		public uint Addr1;
		public int Xh;
		public string DevName;
		public string FactName;
		public string Unit;
		public string InGains;
		public string OutGains;
		public string IP;
		/// <summary>网络模块（不写入文件）</summary>
		[NonSerialized]
		public NetDev NetDev;
		public int PortType;
		public string CpuId;
		public int[] EqShowNum;

		public int InputNum;
		public int OutputNum;
		public int InPeqCount;
		public int OutPeqCount;
		public string[] InChannelList;
		public string[] InNameList;
		public string[] OutChannelList;
		public string[] OutNameList;
		public string[] ModuleList;

		public ProDevInf DevInf;
		public BaseMode BaseMode;
		public byte[] PresetFlag;
		public byte PresetIndex;
		public uint CurrentPreset;
		public uint BootPreset;
		public DevArchive[] Aarhive;
		public string[] AarhiveNames;

		public ProGain[] InGainList;
		public ProGain[] OutGainList;
		public ProDelay[] InDelayList;
		public ProDelay[] OutDelayList;
		public ProPeq[,] InPeqList;
		public ProPeq[,] OutPeqList;
		public ProRmsDrc[] NoiseGateList;
		public ProRmsDrc[] CompList;
		public ProPeakDrc[] ClipList;
		public ProBypass[] NgBypassList;
		public ProBypass[] ClipBypassList;
		public ProBypass[] CompBypassList;
		public ProHlpf[] HpfList;
		public ProHlpf[] LpfList;
		public ProMixer[] MixerList;
		public string[] MixerNameList;
		public ProInputMode[] InputModeList;
		public string[] InputModeNameList;
		public ProChanel_Name_Set[] InChannelNameList;
		public ProChanel_Name_Set[] OutChannelNameList;
		public ProPhantomPower[] Powerlist;
		public ProFeedBack[] FeedBacklist;
		public ProFeedBackLevel[] FeedBackLevelList;
		public ProAutoMix_In_Set[] AutoMixInList;
		public ProCameraChannelSet[] CameraChannelSetList;
		public ProDspVu[] InVuList;
		public ProDspVu[] OutVuList;
		public ProAutoMix_Out_Set AutoMixOut;
		public ProCameraStatusRead CameraStatusRead;
		public ProCameraFunctionSet CameraFunctionSet;
		public ProSineWave DevSineWave;
		public ProWhiteNoise DevWhiteNoise;
		public ProPinkNoise DevPinkNoise;
		public ProRouteMode RouteMode;

		public ProPeq[,,] InEqPreset;
		public ProPeq[,,] OutEqPreset;
		public string[,] InEqPresetNames;
		public string[,] OutEqPresetNames;
		public ProHlpf[,] HpfPreset;
		public ProHlpf[,] LpfPreset;
		public bool[] IEqCountList;
		public bool[] OEqCountList;
		public bool[] IShowPhaseList;
		public bool[] OShowPhaseList;
	}

	/// <summary>
	/// 工程文件（.Pro）：工程模式、全部设备、联调分组
	/// </summary>
	[Serializable]
	public class SysPreset
	{
		public int ProMode;
		public DevPreset[] sPreset;
		public DataTable NetGroup;
	}

	/// <summary>
	/// 工厂预设文件（.Fac/.Parm）；Instance 为已登记设备的注册表
	/// </summary>
	[Serializable]
	public class DevFactory
	{
		/// <summary>
		/// Static, so it is never part of a serialized DevFactory; it is created on the first read
		/// of Instance and kept for the life of the process.
		/// </summary>
		private static DevFactory _instance;

		public uint ProId;
		public string DevUint;
		public DevArchive[] Presets;
		public string[] PresetNames;
		public uint CurrentPreset;
		public uint BootPreset;

		/// <summary>已登记的设备（键为设备 guid）</summary>
		[NonSerialized]
		public Dictionary<string, BaseMode> allMode = new Dictionary<string, BaseMode>();

		/// <summary>
		/// Registration only adds: a guid whose row is later removed from ProjectDt stays in
		/// allMode. Rows already known are skipped by AddHandle, so repeated reads cost one
		/// dictionary lookup per row.
		/// </summary>
		public static DevFactory Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new DevFactory();
				}
				// 工程中的设备都登记在册
				if (CSysMess.ProjectDt != null)
				{
					foreach (DataRow dr in CSysMess.ProjectDt.Rows)
					{
						// Reading a column of a deleted row throws
						// DeletedRowInaccessibleException, so such rows are passed over before the
						// guid is read.
						if (dr.RowState == DataRowState.Deleted) continue;
						_instance.AddHandle(dr["guid"].ToString());
					}
				}
				return _instance;
			}
		}

		/// <summary>登记设备</summary>
		public void AddHandle(string key)
		{
			// The first registration for a key wins; if the device's DevMess later gets a
			// different BaseMode, the stored one is not replaced.
			if (!allMode.ContainsKey(key))
			{
				DevMess dm = FindMess(key);
				// Uses the BaseMode of the row's DevMess when there is one, otherwise a new
				// default, so no key ever maps to null.
				allMode.Add(key, dm != null && dm.BaseMode != null ? dm.BaseMode : new BaseMode());
			}
		}

		/// <summary>设备信息</summary>
		public ProDevInf QueryDevInf(string key)
		{
			DevMess dm = FindMess(key);
			// Null when there is no project table, no row with that guid, or the row's mess column
			// does not hold a DevMess.
			return dm == null ? null : dm.DevInf;
		}

		/// <summary>连接设备：向该设备发搜索帧</summary>
		public void ConnDev(string key)
		{
			// Does not consult the registry. It queues a discovery query addressed to every device
			// (addr1 0xFFFFFFFF, addr 0xFFFF) with mode byte 1 under the given queue key, so any
			// device that answers goes through connect handling.
			FrameBuild.Broadcast(key, true);
		}

		private static DevMess FindMess(string key)
		{
			if (CSysMess.ProjectDt == null) return null;
			DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + key + "'");
			// Takes the first row whose guid matches; the as cast yields null instead of throwing
			// when the mess column holds something else.
			return drs.Length == 0 ? null : drs[0]["mess"] as DevMess;
		}
	}

	/// <summary>
	/// EQ 预设文件：一个通道的 PEQ 与高低通
	/// </summary>
	[Serializable]
	public class DevEqPreset
	{
		public uint ProId;
		/// <summary>1 输入，2 输出</summary>
		public int InOrOut;
		public int Index;
		public ProPeq[] EqPreset;
		public ProHlpf HpfPreset;
		public ProHlpf LpfPreset;
	}
}
