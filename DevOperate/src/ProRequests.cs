/*
 * Wraps each device request or reply value in a ProBase subclass. Each private field starts as a
 * new empty value object, the typed properties read and write that object's fields, and Data
 * exposes or replaces the whole object. ProPresetInfoGet carries no payload, and ProDevInf adds
 * read-only views of the device version and the firmware date.
 */
using System;

namespace DevOperate
{
	/// <summary>设备名称</summary>
	[Serializable]
	public class ProDevName : ProBase
	{
		private DevNameSet _value = new DevNameSet();

		/// <summary>名称，NUL 补齐</summary>
		public char[] DevName
		{
			get { return _value.Name; }
			set { _value.Name = value; }
		}

		public override object Data
		{
			get { return _value; }
			// The setter casts, so assigning an object of another type throws
			// InvalidCastException; the same holds for every Data setter in this file.
			set { _value = (DevNameSet)value; }
		}
	}

	/// <summary>厂家名称</summary>
	[Serializable]
	public class ProFactoryName : ProBase
	{
		private FactoryNameSet _value = new FactoryNameSet();

		/// <summary>名称，NUL 补齐</summary>
		public char[] FactoryName
		{
			get { return _value.Name; }
			set { _value.Name = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (FactoryNameSet)value; }
		}
	}

	/// <summary>预设名称（存储名称 / 读取名称）</summary>
	[Serializable]
	public class ProPresetSave : ProBase
	{
		private PresetSave _value = new PresetSave();

		public uint PresetNo
		{
			get { return _value.PresetNo; }
			set { _value.PresetNo = value; }
		}

		/// <summary>预设名称，20 个字符，空格补齐</summary>
		public char[] PresetName
		{
			get { return _value.PresetName; }
			set { _value.PresetName = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (PresetSave)value; }
		}
	}

	/// <summary>调用预设</summary>
	[Serializable]
	public class ProPresetLoad : ProBase
	{
		private PresetLoad _value = new PresetLoad();

		public uint LoadNo
		{
			get { return _value.LoadNo; }
			set { _value.LoadNo = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (PresetLoad)value; }
		}
	}

	/// <summary>保存当前参数到预设</summary>
	[Serializable]
	public class ProPresetCopy : ProBase
	{
		private PresetCopy _value = new PresetCopy();

		public uint PresetNo
		{
			get { return _value.PresetNo; }
			set { _value.PresetNo = value; }
		}

		/// <summary>1 或 2</summary>
		public uint SaveFlag
		{
			get { return _value.SaveFlag; }
			set { _value.SaveFlag = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (PresetCopy)value; }
		}
	}

	/// <summary>删除预设</summary>
	[Serializable]
	public class ProDelPreset : ProBase
	{
		private DelPreset _value = new DelPreset();

		/// <summary>要删除的预设位掩码（0xFFFFFFFC：全部用户预设）</summary>
		public uint Valid
		{
			get { return _value.Valid; }
			set { _value.Valid = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (DelPreset)value; }
		}
	}

	/// <summary>读取预设状态（纯请求）</summary>
	[Serializable]
	public class ProPresetInfoGet : ProBase
	{
		public override object Data
		{
			// Returning null makes ProBase.Clone skip the data copy, and the setter discards
			// whatever is assigned, so this wrapper never carries a payload.
			get { return null; }
			set { }
		}
	}

	/// <summary>设备版本</summary>
	[Serializable]
	public class DevVer
	{
		private readonly DevInfo _inf;

		public DevVer(DevInfo inf)
		{
			// Rev1 to Rev3 are read from the stored DevInfo whenever they are requested, not
			// copied here at construction.
			_inf = inf;
		}

		public byte Rev1 { get { return _inf.Rev1; } }
		public byte Rev2 { get { return _inf.Rev2; } }
		public byte Rev3 { get { return _inf.Rev3; } }
	}

	/// <summary>设备信息（搜索应答）</summary>
	[Serializable]
	public class ProDevInf : ProBase
	{
		private DevInfo _value = new DevInfo();

		/// <summary>型号</summary>
		public uint ProId
		{
			get { return _value.ProId; }
			set { _value.ProId = value; }
		}

		public uint DevAddr1
		{
			get { return _value.DevAddr1; }
			set { _value.DevAddr1 = value; }
		}

		public ushort DevAddr
		{
			get { return _value.DevAddr; }
			set { _value.DevAddr = value; }
		}

		public uint CpuId
		{
			get { return _value.CpuId; }
			set { _value.CpuId = value; }
		}

		public DevVer DevVer
		{
			// Each read builds a new DevVer around the current value object, so a later Data
			// assignment shows up on the next read.
			get { return new DevVer(_value); }
		}

		/// <summary>固件日期</summary>
		public string DevDate
		{
			// Leading and trailing NUL padding is removed; for example, the characters 2, 0, NUL,
			// NUL give "20". A null DevDate array gives an empty string, because new string(null)
			// returns an empty string.
			get { return new string(_value.DevDate).Trim('\0'); }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (DevInfo)value; }
		}
	}

	/// <summary>设备基本模式（随搜索事件传递）</summary>
	[Serializable]
	public class BaseMode
	{
	}
}
