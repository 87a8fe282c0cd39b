/*
 * Holds every parameter of one device as Pro* wrappers keyed by channel or crosspoint, together
 * with names, preset slots and EQ presets. DevHelper.InlitDevMess fills the dictionaries and
 * single wrappers from the model tables. The two FindPro overloads then map either an address
 * triple from a device answer or a bare value object back to its wrapper, both by scanning the
 * list AllPro builds. FrameBuild.BuildFrame uses the value-object overload to find the address of
 * what it sends.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevOperate
{
	/// <summary>
	/// 一台设备的全部参数（工程表每行的 mess 列），由 DevHelper.InlitDevMess 按型号的 ModIndex/Param 表建立。
	/// 通道键：In0..In(n-1)、Out0..Out(n-1)；混音键：In{i}-Out{j} 与 AutoMix-Out{j}。
	/// </summary>
	[Serializable]
	public class DevMess
	{
		/// <summary>在线</summary>
		public bool Online;
		/// <summary>自动混音总开关</summary>
		public bool OutSwitch;
		/// <summary>输入/输出通道数</summary>
		public int InputNum;
		public int OutputNum;
		/// <summary>输入/输出 PEQ 段数</summary>
		public int InPeqCount;
		public int OutPeqCount;

		/// <summary>通道显示名称</summary>
		public Dictionary<string, string> InputNames = new Dictionary<string, string>();
		public Dictionary<string, string> OutputNames = new Dictionary<string, string>();
		/// <summary>
		/// Device-side name wrappers per channel key, kept separate from the display dictionaries
		/// above; InlitDevMess seeds them from those display names.
		/// </summary>
		public Dictionary<string, ProChanel_Name_Set> ChannelNames = new Dictionary<string, ProChanel_Name_Set>();

		/// <summary>
		/// Each array is indexed by band, and its length is the model's PEQ band count for that
		/// channel type.
		/// </summary>
		public Dictionary<string, ProPeq[]> PeqList = new Dictionary<string, ProPeq[]>();
		public Dictionary<string, ProGain> GainList = new Dictionary<string, ProGain>();
		public Dictionary<string, ProRmsDrc> CompList = new Dictionary<string, ProRmsDrc>();
		public Dictionary<string, ProRmsDrc> NoiseGateList = new Dictionary<string, ProRmsDrc>();
		public Dictionary<string, ProPeakDrc> ClipList = new Dictionary<string, ProPeakDrc>();
		public Dictionary<string, ProHlpf> HpfList = new Dictionary<string, ProHlpf>();
		public Dictionary<string, ProHlpf> LpfList = new Dictionary<string, ProHlpf>();
		public Dictionary<string, ProDelay> DelayList = new Dictionary<string, ProDelay>();
		public Dictionary<string, ProPhantomPower> PowerList = new Dictionary<string, ProPhantomPower>();
		/// <summary>
		/// Holds both the In{i}-Out{j} crosspoints and the AutoMix-Out{j} entries; InitlRoute reads
		/// only the former.
		/// </summary>
		public Dictionary<string, ProMixer> MixerList = new Dictionary<string, ProMixer>();
		public Dictionary<string, ProBypass> ClipBypassList = new Dictionary<string, ProBypass>();
		public Dictionary<string, ProBypass> NgBypassList = new Dictionary<string, ProBypass>();
		public Dictionary<string, ProBypass> CompBypassList = new Dictionary<string, ProBypass>();
		public Dictionary<string, ProInputMode> InputModeList = new Dictionary<string, ProInputMode>();
		public Dictionary<string, ProAutoMix_In_Set> AutoMixInList = new Dictionary<string, ProAutoMix_In_Set>();
		public Dictionary<string, ProFeedBack> FeedBackList = new Dictionary<string, ProFeedBack>();
		public Dictionary<string, ProFeedBackLevel> FeedBackLevelList = new Dictionary<string, ProFeedBackLevel>();
		public Dictionary<string, ProCameraChannelSet> CameraChannelSet = new Dictionary<string, ProCameraChannelSet>();
		public Dictionary<string, ProDspVu> DspVuList = new Dictionary<string, ProDspVu>();

		/// <summary>均衡界面：显示点 / 显示相位</summary>
		public Dictionary<string, bool> VisiblePointList = new Dictionary<string, bool>();
		public Dictionary<string, bool> ShowPhaseList = new Dictionary<string, bool>();

		/// <summary>EQ 预设（每通道 [EqPresetCount, 段数]）</summary>
		public Dictionary<string, ProPeq[,]> EqPreset = new Dictionary<string, ProPeq[,]>();
		public Dictionary<string, string[]> EqPresetNames = new Dictionary<string, string[]>();
		public Dictionary<string, ProHlpf[]> HpfPreset = new Dictionary<string, ProHlpf[]>();
		public Dictionary<string, ProHlpf[]> LpfPreset = new Dictionary<string, ProHlpf[]>();

		public ProCameraFunctionSet CameraFunctionSet;
		public ProCameraStatusRead CameraStatusRead;
		public ProSineWave DevSineWave;
		public ProWhiteNoise DevWhiteNoise;
		public ProPinkNoise DevPinkNoise;
		public ProAutoMix_Out_Set AutoMixOut;
		public ProRemOut RemOut;
		public ProRouteMode RouteMode;
		public ProSwitch In_SwitchAux;
		public ProSwitch In_SwitchIN1_6;
		public ProSwitch In_SwitchIN7_8;
		public ProSwitch In_SwitchOptix_Coax;
		public ProDevName DevName;
		public ProFactoryName FactoryName;
		public ProBaudrate Baudrate;

		/// <summary>设备信息</summary>
		public ProDevInf DevInf;
		/// <summary>
		/// DevFactory.AddHandle registers this same instance under the device guid the first time
		/// it sees the row.
		/// </summary>
		public BaseMode BaseMode;

		/// <summary>预设标志（32 个：0 当前，1 默认，2..31 用户）</summary>
		public byte[] PresetFlag = new byte[32];
		/// <summary>后续帧所指的预设（0 为当前参数）</summary>
		public byte PresetIndex;
		public uint CurrentPreset;
		public uint BootPreset;
		/// <summary>预设存档</summary>
		public DevArchive[] Aarhive = new DevArchive[32];
		/// <summary>
		/// Has 32 slots like PresetFlag; InlitDevMess fills only slot 0, with the row's unit text.
		/// </summary>
		public string[] ArchiveNames = new string[32];

		/// <summary>型号包含的模块名</summary>
		public List<string> ModuleList = new List<string>();

		/// <summary>
		/// 本设备中模块地址、通道、段都相同的参数对象；没有则为 null。
		/// </summary>
		public ProBase FindPro(ushort modAddr, byte chn, byte band)
		{
			// Scans a newly built list on each call, so the cost grows with the number of
			// parameters. When two wrappers share a triple, the one AllPro lists first wins, and
			// PEQ bands come before everything else.
			foreach (ProBase pro in AllPro())
			{
				if (pro.ModAddr == modAddr && pro.Chn == chn && pro.Band == band)
				{
					return pro;
				}
			}
			return null;
		}

		/// <summary>
		/// 本设备中持有该数值对象（Data）的参数对象；没有则为 null。
		/// </summary>
		public ProBase FindPro(object data)
		{
			foreach (ProBase pro in AllPro())
			{
				// Uses reference equality, so a different object with equal values does not match.
				if (ReferenceEquals(pro.Data, data))
				{
					return pro;
				}
			}
			return null;
		}

		/// <summary>
		/// 本设备所有带模块地址的参数对象。
		/// </summary>
		public IEnumerable<ProBase> AllPro()
		{
			// Builds a new list on each call, so callers may keep or change it without touching
			// the dictionaries.
			List<ProBase> list = new List<ProBase>();
			foreach (ProPeq[] peqs in PeqList.Values)
			{
				AddPro(list, peqs);
			}
			AddPro(list, ChannelNames.Values);
			AddPro(list, GainList.Values);
			AddPro(list, CompList.Values);
			AddPro(list, NoiseGateList.Values);
			AddPro(list, ClipList.Values);
			AddPro(list, HpfList.Values);
			AddPro(list, LpfList.Values);
			AddPro(list, DelayList.Values);
			AddPro(list, PowerList.Values);
			AddPro(list, MixerList.Values);
			AddPro(list, ClipBypassList.Values);
			AddPro(list, NgBypassList.Values);
			AddPro(list, CompBypassList.Values);
			AddPro(list, InputModeList.Values);
			AddPro(list, AutoMixInList.Values);
			AddPro(list, FeedBackList.Values);
			AddPro(list, FeedBackLevelList.Values);
			AddPro(list, CameraChannelSet.Values);
			AddPro(list, DspVuList.Values);
			// Single wrappers the model lacks, such as the camera ones or AutoMixOut, may be null
			// here; AddPro drops null entries.
			AddPro(list, new ProBase[] { CameraFunctionSet, CameraStatusRead, DevSineWave, DevWhiteNoise, DevPinkNoise,
				AutoMixOut, RemOut, RouteMode, In_SwitchAux, In_SwitchIN1_6, In_SwitchIN7_8, In_SwitchOptix_Coax,
				DevName, FactoryName, Baudrate });
			return list;
		}

		/// <summary>
		/// Takes the non-generic IEnumerable so that dictionary value collections and arrays go
		/// through the same loop.
		/// </summary>
		private static void AddPro(List<ProBase> list, IEnumerable items)
		{
			foreach (object item in items)
			{
				ProBase pro = item as ProBase;
				// ModAddr 0 marks a wrapper with no module on the device, such as the fallbacks
				// InlitDevMess adds, so such a wrapper can never be found by address.
				if (pro != null && pro.ModAddr != 0)
				{
					list.Add(pro);
				}
			}
		}
	}
}
