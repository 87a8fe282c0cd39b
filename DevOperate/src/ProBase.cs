using System;

namespace DevOperate
{
	/// <summary>
	/// Base of every Pro* wrapper: the module address and channel/band a frame for it needs,
	/// and the value object (Data) that FrameBuild encodes and DataReceive decodes.
	/// </summary>
	[Serializable]
	public abstract class ProBase : ICloneable
	{
		/// <summary>Module address (from the ModIndex row of the module; 0 for pure requests).</summary>
		public ushort ModAddr;

		/// <summary>Channel index inside the module (0-based).</summary>
		public byte Chn;

		/// <summary>Band/sub-index (PEQ band; 0 otherwise).</summary>
		public byte Band;

		/// <summary>The value object the wrapper holds (null for a pure request).</summary>
		public abstract object Data { get; set; }

		/// <summary>Deep copy: the wrapper and its Data.</summary>
		public virtual object Clone()
		{
			ProBase pro = (ProBase)MemberwiseClone();
			object data = Data;
			if (data is ICloneable)
			{
				pro.Data = ((ICloneable)data).Clone();
			}
			return pro;
		}
	}
}
