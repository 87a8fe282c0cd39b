/*
 * Defines the settings record, with its list of microphone noise-gate entries, and the enums for
 * edition, link mode and microphone mode. MicNoiseGate is marked [Serializable] because the
 * record's list holds it and serializing the record serializes each entry.
 */
using System;
using System.Collections.Generic;

namespace DevOperate
{
	/// <summary>
	/// 系统设置，保存在程序目录下的 SystemSet.dat（BinaryFormatter）
	/// </summary>
	[Serializable]
	public class SystemSet
	{
		/// <summary>连接方式：0 COM，2 USB，3 UDP，4 WIFI，5 TCP</summary>
		public int PortType;
		/// <summary>版本（SysEdition）</summary>
		public int Edition;
		public int PersonalColor;
		public int NetWorkColor;
		public bool AutoScanDevice;
		public bool AutoSave;
		public bool OpenLastFile;
		public bool IsReadVu;
		public string SavePath;
		public string NetSavePath;
		public string Port;
		public string IPAddress;
		public string SysLang;
		public int BaudRate;
		/// <summary>0 中文，其它 英文</summary>
		public int AppLanguage;
		/// <summary>话筒噪声门设置</summary>
		public List<MicNoiseGate> MicNG;
	}

	/// <summary>
	/// 系统版本
	/// </summary>
	public enum SysEdition
	{
		OnlyLocal = 0,
		SingleDevice = 1,
		Network = 2
	}

	/// <summary>
	/// 联调方式
	/// </summary>
	public enum LinkMode
	{
		/// <summary>
		/// No explicit values: noLink is 0 and each later member is one more, so inserting or
		/// reordering members renumbers them.
		/// </summary>
		noLink,
		Sync,
		ASync,
		RS485,
		LinkForScene
	}

	/// <summary>
	/// 话筒噪声门
	/// </summary>
	[Serializable]
	public class MicNoiseGate
	{
		public bool OnSwitch;
		public MicNoiseGateMode MicMode;
		public float Thrd;
		public uint Attack;
	}

	/// <summary>
	/// 话筒模式：每个界面用自己的名称，三组名称对应同三个模式
	/// （Line/P48/插入拔出：线路；MicMode1/LowSensitivity/近端：话筒低灵敏度；MicMode2/HigthSensitivity/远端：话筒高灵敏度）
	/// </summary>
	public enum MicNoiseGateMode
	{
		Line = 0,
		MicMode1 = 1,
		MicMode2 = 2,
		/// <summary>
		/// These six names alias Line, MicMode1 and MicMode2, so ToString of a value may return any
		/// name that shares it; compare values by number.
		/// </summary>
		P48 = Line,
		LowSensitivity = MicMode1,
		HigthSensitivity = MicMode2,
		插入拔出 = Line,
		近端 = MicMode1,
		远端 = MicMode2
	}
}
