using System;

namespace DevOperate
{
	/// <summary>
	/// Derives from ApplicationException, so handlers catching that base type also catch this.
	/// </summary>
	public class HIDDeviceException : ApplicationException
	{
		public static HIDDeviceException GenerateWithWinError(string strMessage)
		{
			return null;
		}

		public static HIDDeviceException GenerateError(string strMessage)
		{
			return null;
		}
	}
}
