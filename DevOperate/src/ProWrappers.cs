/*
 * Wraps each parameter payload in a ProBase subclass that owns one instance and exposes it twice:
 * through a typed property and through the overridden object-typed Data property, both reading and
 * writing the same private field. The small interfaces give other code a typed view of one payload
 * without knowing the wrapper; ProBypass satisfies two of them with its single Bypass property.
 * Getters return the live object, so changes made through either property show up through the
 * other and in the wrapper's own state, and ProValue.Clone is the way to take an independent
 * snapshot.
 */
using System;

namespace DevOperate
{
	/// <summary>参数视图：Gain</summary>
	public interface GainParm
	{
		/// <summary>
		/// Implemented by ProGain. The property is read-only in this view, so code holding only the
		/// interface can change the Gain's fields but cannot replace the object.
		/// </summary>
		Gain Gain { get; }
	}

	/// <summary>参数视图：Delay</summary>
	public interface DelayParm
	{
		Delay Delay { get; }
	}

	/// <summary>参数视图：RmsDrc</summary>
	public interface NoiseGateParm
	{
		/// <summary>
		/// NoiseGateParm and ClipParm are named differently from the RmsDrc and PeakDrc types they
		/// expose; ProRmsDrc and ProPeakDrc implement them.
		/// </summary>
		RmsDrc RmsDrc { get; }
	}

	/// <summary>参数视图：PeakDrc</summary>
	public interface ClipParm
	{
		PeakDrc PeakDrc { get; }
	}

	/// <summary>参数视图：Bypass</summary>
	public interface NgBypassParm
	{
		/// <summary>
		/// NgBypassParm and ClipBypassParm declare the same member, so a ProBypass cast to either
		/// interface yields its one Bypass object.
		/// </summary>
		Bypass Bypass { get; }
	}

	/// <summary>参数视图：Bypass</summary>
	public interface ClipBypassParm
	{
		Bypass Bypass { get; }
	}

	/// <summary>增益</summary>
	[Serializable]
	public class ProGain : ProBase, GainParm
	{
		/// <summary>
		/// Starts with a zero-filled Gain, so Gain and Data are never null unless a caller assigns
		/// null through a setter.
		/// </summary>
		private Gain _value = new Gain();

		public Gain Gain
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			// The cast throws InvalidCastException when the value is another payload type, such as
			// a Peq, and leaves _value unchanged. A null passes the cast and is stored.
			set { _value = (Gain)value; }
		}
	}

	/// <summary>参量均衡（一段）</summary>
	[Serializable]
	public class ProPeq : ProBase
	{
		/// <summary>
		/// Same shape as ProGain, but ProPeq implements no view interface, so its Peq is reached
		/// only through the Peq or Data property.
		/// </summary>
		private Peq _value = new Peq();

		public Peq Peq
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (Peq)value; }
		}
	}

	/// <summary>高通/低通滤波</summary>
	[Serializable]
	public class ProHlpf : ProBase
	{
		private Hlpf _value = new Hlpf();

		public Hlpf Hlpf
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (Hlpf)value; }
		}
	}

	/// <summary>延时</summary>
	[Serializable]
	public class ProDelay : ProBase, DelayParm
	{
		private Delay _value = new Delay();

		public Delay Delay
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (Delay)value; }
		}
	}

	/// <summary>压缩器/噪声门</summary>
	[Serializable]
	public class ProRmsDrc : ProBase, NoiseGateParm
	{
		private RmsDrc _value = new RmsDrc();

		public RmsDrc RmsDrc
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (RmsDrc)value; }
		}
	}

	/// <summary>限幅器</summary>
	[Serializable]
	public class ProPeakDrc : ProBase, ClipParm
	{
		private PeakDrc _value = new PeakDrc();

		public PeakDrc PeakDrc
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (PeakDrc)value; }
		}
	}

	/// <summary>旁通</summary>
	[Serializable]
	public class ProBypass : ProBase, NgBypassParm, ClipBypassParm
	{
		private Bypass _value = new Bypass();

		/// <summary>
		/// ProBypass is the only wrapper here that implements two view interfaces; this one public
		/// property satisfies both declarations implicitly.
		/// </summary>
		public Bypass Bypass
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (Bypass)value; }
		}
	}

	/// <summary>输入切换开关</summary>
	[Serializable]
	public class ProSwitch : ProBase
	{
		private Switch _value = new Switch();

		public Switch Switch
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (Switch)value; }
		}
	}

	/// <summary>混音矩阵节点</summary>
	[Serializable]
	public class ProMixer : ProBase
	{
		private Mixer _value = new Mixer();

		public Mixer Mixer
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (Mixer)value; }
		}
	}

	/// <summary>自动混音输入</summary>
	[Serializable]
	public class ProAutoMix_In_Set : ProBase
	{
		private AutoMix_In_Set _value = new AutoMix_In_Set();

		/// <summary>
		/// Named Mixer although it holds an AutoMix_In_Set. Callers use this name, and
		/// ProMixer.Mixer returns a different type.
		/// </summary>
		public AutoMix_In_Set Mixer
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (AutoMix_In_Set)value; }
		}
	}

	/// <summary>自动混音输出</summary>
	[Serializable]
	public class ProAutoMix_Out_Set : ProBase
	{
		private AutoMix_Out_Set _value = new AutoMix_Out_Set();

		/// <summary>
		/// Also named Mixer but typed AutoMix_Out_Set, so the two auto-mix wrappers return
		/// different types from the same property name.
		/// </summary>
		public AutoMix_Out_Set Mixer
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (AutoMix_Out_Set)value; }
		}
	}

	/// <summary>路由模式</summary>
	[Serializable]
	public class ProRouteMode : ProBase
	{
		private RouteMode _value = new RouteMode();

		/// <summary>
		/// Exposed as DevRoute, and Data returns the same RouteMode object.
		/// </summary>
		public RouteMode DevRoute
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (RouteMode)value; }
		}
	}

	/// <summary>远程输出延时</summary>
	[Serializable]
	public class ProRemOut : ProBase
	{
		private RemOut _value = new RemOut();

		public RemOut RemOut
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (RemOut)value; }
		}
	}

	/// <summary>幻象电源/输入源</summary>
	[Serializable]
	public class ProPhantomPower : ProBase
	{
		private PhantomPower _value = new PhantomPower();

		public PhantomPower PhantomPower
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (PhantomPower)value; }
		}
	}

	/// <summary>反馈抑制开关</summary>
	[Serializable]
	public class ProFeedBack : ProBase
	{
		private FeedBack _value = new FeedBack();

		public FeedBack FeedBack
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (FeedBack)value; }
		}
	}

	/// <summary>反馈抑制等级</summary>
	[Serializable]
	public class ProFeedBackLevel : ProBase
	{
		private FeedBackLevel _value = new FeedBackLevel();

		public FeedBackLevel FeedBackLevel
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (FeedBackLevel)value; }
		}
	}

	/// <summary>正弦波发生器</summary>
	[Serializable]
	public class ProSineWave : ProBase
	{
		private SineWave _value = new SineWave();

		public SineWave SineWave
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (SineWave)value; }
		}
	}

	/// <summary>粉红噪声</summary>
	[Serializable]
	public class ProPinkNoise : ProBase
	{
		private PinkNoise _value = new PinkNoise();

		public PinkNoise PinkNoise
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (PinkNoise)value; }
		}
	}

	/// <summary>白噪声</summary>
	[Serializable]
	public class ProWhiteNoise : ProBase
	{
		private WhiteNoise _value = new WhiteNoise();

		public WhiteNoise WhiteNoise
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (WhiteNoise)value; }
		}
	}

	/// <summary>摄像跟踪状态</summary>
	[Serializable]
	public class ProCameraStatusRead : ProBase
	{
		/// <summary>
		/// The status payload is held like any other here. Nothing in the wrapper refreshes it, so
		/// its fields hold whatever was last assigned or written into the object.
		/// </summary>
		private CameraStatusRead _value = new CameraStatusRead();

		public CameraStatusRead CameraStatusRead
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (CameraStatusRead)value; }
		}
	}

	/// <summary>摄像跟踪功能设置</summary>
	[Serializable]
	public class ProCameraFunctionSet : ProBase
	{
		private CameraFunctionSet _value = new CameraFunctionSet();

		/// <summary>
		/// Exposed as CameraFuncSet. Because SetBit returns the new mask instead of storing it,
		/// code that changes a channel writes CameraFuncSet.Valid_Channel = CameraFuncSet.SetBit(i,
		/// v).
		/// </summary>
		public CameraFunctionSet CameraFuncSet
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (CameraFunctionSet)value; }
		}
	}

	/// <summary>通道摄像预置位</summary>
	[Serializable]
	public class ProCameraChannelSet : ProBase
	{
		private CameraChannelSet _value = new CameraChannelSet();

		public CameraChannelSet CameraChannelSet
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (CameraChannelSet)value; }
		}
	}

	/// <summary>通道名称</summary>
	[Serializable]
	public class ProChanel_Name_Set : ProBase
	{
		/// <summary>
		/// The wrapped Chanel_Name_Set allocates its 8-char Name, so a new ProChanel_Name_Set
		/// already has a writable name buffer.
		/// </summary>
		private Chanel_Name_Set _value = new Chanel_Name_Set();

		public Chanel_Name_Set Chanel_Name_Set
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (Chanel_Name_Set)value; }
		}
	}

	/// <summary>输入模式</summary>
	[Serializable]
	public class ProInputMode : ProBase
	{
		private InputModeSet _value = new InputModeSet();

		/// <summary>
		/// Exposed as InputMode while the payload type is InputModeSet.
		/// </summary>
		public InputModeSet InputMode
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (InputModeSet)value; }
		}
	}

	/// <summary>电平表</summary>
	[Serializable]
	public class ProDspVu : ProBase
	{
		private DspVu _value = new DspVu();

		/// <summary>
		/// Assigning through Data or DspVu replaces the object, so references taken earlier from
		/// the DspVu property keep pointing at the old one.
		/// </summary>
		public DspVu DspVu
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (DspVu)value; }
		}
	}

	/// <summary>设备串口波特率</summary>
	[Serializable]
	public class ProBaudrate : ProBase
	{
		private BaudrateSet _value = new BaudrateSet();

		/// <summary>
		/// Exposed as Baudrate over a BaudrateSet payload, whose single field is baud.
		/// </summary>
		public BaudrateSet Baudrate
		{
			get { return _value; }
			set { _value = value; }
		}

		public override object Data
		{
			get { return _value; }
			set { _value = (BaudrateSet)value; }
		}
	}
}
