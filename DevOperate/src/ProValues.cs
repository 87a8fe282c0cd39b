/*
 * Defines the parameter payload classes, each a flat set of public fields derived from ProValue,
 * so ProValue.Clone copies them (arrays included) and ProValue.LinkFields copies only the changed
 * fields for the classes that expose CompareAndLinkObj. Seven classes, Gain through Bypass, offer
 * CompareAndLinkObj; the rest carry data only, and because LinkFields is protected they have no
 * public linking path. Classes with char[] fields allocate a fixed length in their constructor,
 * and the two camera classes add bit helpers over a uint channel mask.
 */
using System;

namespace DevOperate
{
	/// <summary>增益</summary>
	[Serializable]
	public class Gain : ProValue
	{
		public float Value;
		public byte Mute;
		public byte Phase;

		/// <summary>把本对象与 oldObj 不同的字段复制到 target（联调通道只收到改变的参数）</summary>
		public void CompareAndLinkObj(Gain oldObj, Gain target)
		{
			// Compares each public field of this object with oldObj by value and writes only the
			// differing ones into target. For example, with this.Value=3, oldObj.Value=0 and Mute
			// and Phase equal in both, target gets Value=3 and keeps its own Mute and Phase. A
			// null oldObj or target makes the call do nothing.
			LinkFields(oldObj, target);
		}
	}

	/// <summary>参量均衡（一段）</summary>
	[Serializable]
	public class Peq : ProValue
	{
		public uint Fc;
		public float Gain;
		public float Q;
		public byte Type;
		public byte Bypass;

		/// <summary>把本对象与 oldObj 不同的字段复制到 target（联调通道只收到改变的参数）</summary>
		public void CompareAndLinkObj(Peq oldObj, Peq target)
		{
			LinkFields(oldObj, target);
		}
	}

	/// <summary>高通/低通滤波</summary>
	[Serializable]
	public class Hlpf : ProValue
	{
		public uint Fc;
		public byte Type;
		public byte Bypass;

		/// <summary>把本对象与 oldObj 不同的字段复制到 target（联调通道只收到改变的参数）</summary>
		public void CompareAndLinkObj(Hlpf oldObj, Hlpf target)
		{
			LinkFields(oldObj, target);
		}
	}

	/// <summary>延时</summary>
	[Serializable]
	public class Delay : ProValue
	{
		public float Time;
		public byte Bypass;

		/// <summary>把本对象与 oldObj 不同的字段复制到 target（联调通道只收到改变的参数）</summary>
		public void CompareAndLinkObj(Delay oldObj, Delay target)
		{
			LinkFields(oldObj, target);
		}
	}

	/// <summary>压缩器/噪声门</summary>
	[Serializable]
	public class RmsDrc : ProValue
	{
		public float Thrd;
		public float Ratio;
		public uint Attack;
		public uint Release;
		public uint Hold;
		public uint Knee;

		/// <summary>把本对象与 oldObj 不同的字段复制到 target（联调通道只收到改变的参数）</summary>
		public void CompareAndLinkObj(RmsDrc oldObj, RmsDrc target)
		{
			LinkFields(oldObj, target);
		}
	}

	/// <summary>限幅器</summary>
	[Serializable]
	public class PeakDrc : ProValue
	{
		public float Thrd;
		public float Ratio;
		public uint Attack;
		public uint Release;
		public uint Hold;
		public uint Knee;

		/// <summary>把本对象与 oldObj 不同的字段复制到 target（联调通道只收到改变的参数）</summary>
		public void CompareAndLinkObj(PeakDrc oldObj, PeakDrc target)
		{
			LinkFields(oldObj, target);
		}
	}

	/// <summary>旁通</summary>
	[Serializable]
	public class Bypass : ProValue
	{
		public uint BpValue;

		/// <summary>把本对象与 oldObj 不同的字段复制到 target（联调通道只收到改变的参数）</summary>
		public void CompareAndLinkObj(Bypass oldObj, Bypass target)
		{
			LinkFields(oldObj, target);
		}
	}

	/// <summary>输入切换开关</summary>
	[Serializable]
	public class Switch : ProValue
	{
		public uint SwitchValue;
	}

	/// <summary>混音矩阵节点</summary>
	[Serializable]
	public class Mixer : ProValue
	{
		public float Gain;
		public byte Mute;
		public byte Phase;
	}

	/// <summary>自动混音输入</summary>
	[Serializable]
	public class AutoMix_In_Set : ProValue
	{
		public byte Auto;
		public byte Mute;
		public float Pre_Gain;
		public ushort Priority;
	}

	/// <summary>自动混音输出</summary>
	[Serializable]
	public class AutoMix_Out_Set : ProValue
	{
		public float Out_Gain;
		public float Slope;
		public uint ResponseTime;
	}

	/// <summary>路由模式</summary>
	[Serializable]
	public class RouteMode : ProValue
	{
		public uint Mode;
	}

	/// <summary>远程输出延时</summary>
	[Serializable]
	public class RemOut : ProValue
	{
		public float remout1DelayValue;
		public float remout2DelayValue;
		public float remout3DelayValue;
		public float remout4DelayValue;
		public float remout5DelayValue;
		public float remout6DelayValue;
	}

	/// <summary>幻象电源/输入源</summary>
	[Serializable]
	public class PhantomPower : ProValue
	{
		public uint Power;
		public ushort Line;
		public ushort SensitivityLevel;
	}

	/// <summary>反馈抑制开关</summary>
	[Serializable]
	public class FeedBack : ProValue
	{
		public uint On_Off;
	}

	/// <summary>反馈抑制等级</summary>
	[Serializable]
	public class FeedBackLevel : ProValue
	{
		public uint Level;
	}

	/// <summary>正弦波发生器</summary>
	[Serializable]
	public class SineWave : ProValue
	{
		public byte OnOff;
		public uint Freq;
		public float Gain;
	}

	/// <summary>粉红噪声</summary>
	[Serializable]
	public class PinkNoise : ProValue
	{
		public byte OnOff;
		public float Gain;
	}

	/// <summary>白噪声</summary>
	[Serializable]
	public class WhiteNoise : ProValue
	{
		public byte OnOff;
		public float Gain;
	}

	/// <summary>摄像跟踪状态</summary>
	[Serializable]
	public class CameraStatusRead : ProValue
	{
		public int Camera_Position;
		public uint Channel_Status;

		/// <summary>第 index 个通道的状态位（0/1）</summary>
		public byte GetBit(int index)
		{
			// Shifts the mask right by index and keeps the lowest bit. With Channel_Status=10
			// (binary 1010), GetBit(1) gives (10>>1)&1 = 1 and GetBit(2) gives 0. C# masks a uint
			// shift count to its low five bits, so index 33 reads the same bit as index 1.
			return (byte)((Channel_Status >> index) & 1);
		}
	}

	/// <summary>摄像跟踪功能设置</summary>
	[Serializable]
	public class CameraFunctionSet : ProValue
	{
		public byte OnOff;
		public float Thrd;
		public uint Attack;
		public uint Release;
		public uint Valid_Channel;

		/// <summary>第 index 个通道是否参与跟踪（0/1）</summary>
		public byte GetBit(int index)
		{
			return (byte)((Valid_Channel >> index) & 1);
		}

		/// <summary>返回把第 index 位置为 value 后的通道掩码（本对象不变）</summary>
		public uint SetBit(int index, byte value)
		{
			// Any nonzero value sets the bit and only 0 clears it. With Valid_Channel=5 (binary
			// 101), SetBit(1, 1) returns 7 and SetBit(0, 0) returns 4. Valid_Channel stays 5 until
			// the caller assigns the result back.
			if (value == 0)
			{
				return Valid_Channel & ~(1u << index);
			}
			return Valid_Channel | (1u << index);
		}
	}

	/// <summary>通道摄像预置位</summary>
	[Serializable]
	public class CameraChannelSet : ProValue
	{
		public uint Preset;
	}

	/// <summary>通道名称</summary>
	[Serializable]
	public class Chanel_Name_Set : ProValue
	{
		public char[] Name;

		public Chanel_Name_Set()
		{
			// The array starts as 8 zero chars. Clone gives each copy its own array, so editing a
			// clone's Name leaves the source's Name unchanged.
			Name = new char[8];
		}
	}

	/// <summary>输入模式</summary>
	[Serializable]
	public class InputModeSet : ProValue
	{
		public uint Mode;
	}

	/// <summary>电平表</summary>
	[Serializable]
	public class DspVu : ProValue
	{
		public float Level;
		public uint Limited;
	}

	/// <summary>设备串口波特率</summary>
	[Serializable]
	public class BaudrateSet : ProValue
	{
		public uint baud;
	}

	/// <summary>设备名称</summary>
	[Serializable]
	public class DevNameSet : ProValue
	{
		public char[] Name;

		public DevNameSet()
		{
			// Allocated as 24 zero chars, like FactoryNameSet.Name; callers can fill this array in
			// place or assign a new one.
			Name = new char[24];
		}
	}

	/// <summary>厂家名称</summary>
	[Serializable]
	public class FactoryNameSet : ProValue
	{
		public char[] Name;

		public FactoryNameSet()
		{
			Name = new char[24];
		}
	}

	/// <summary>预设名称</summary>
	[Serializable]
	public class PresetSave : ProValue
	{
		public uint PresetNo;
		public char[] PresetName;

		public PresetSave()
		{
			// PresetName starts as 20 zero chars, while PresetNo defaults to 0.
			PresetName = new char[20];
		}
	}

	/// <summary>调用预设</summary>
	[Serializable]
	public class PresetLoad : ProValue
	{
		public uint LoadNo;
	}

	/// <summary>保存/复制预设</summary>
	[Serializable]
	public class PresetCopy : ProValue
	{
		public uint PresetNo;
		public uint SaveFlag;
	}

	/// <summary>删除预设</summary>
	[Serializable]
	public class DelPreset : ProValue
	{
		public uint Valid;
	}

	/// <summary>设备信息</summary>
	[Serializable]
	public class DevInfo : ProValue
	{
		public uint ProId;
		public uint DevAddr1;
		public ushort DevAddr;
		public uint CpuId;
		public byte Rev1;
		public byte Rev2;
		public byte Rev3;
		public char[] DevDate;

		public DevInfo()
		{
			// DevDate starts as 10 zero chars, and every numeric field of a new DevInfo is zero.
			DevDate = new char[10];
		}
	}
}
