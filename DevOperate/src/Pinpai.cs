using System;

namespace DevOperate
{
	/// <summary>
	/// 颜色数值辅助
	/// </summary>
	public static class Pinpai
	{
		/// <summary>把 v 限制在 min..max 内</summary>
		public static int BoundIn(int v, int min, int max)
		{
			if (v < min) return min;
			if (v > max) return max;
			return v;
		}

		/// <summary>文本转整数</summary>
		public static int ConvertTo_Int(string str)
		{
			return int.Parse(str.Trim());
		}
	}
}
