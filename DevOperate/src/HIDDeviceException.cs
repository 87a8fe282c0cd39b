using System;

namespace DevOperate
{
	/// <summary>
	/// Derives from ApplicationException, so handlers catching that base type also catch this.
	/// </summary>
	public class HIDDeviceException : ApplicationException
	{
		public HIDDeviceException(string strMessage) : base(strMessage)
		{
		}

		/// <summary>The message with the last error of the system call before it.</summary>
		public static HIDDeviceException GenerateWithWinError(string strMessage)
		{
			return new HIDDeviceException(string.Format("Msg:{0} WinEr:{1:X8}", strMessage, System.Runtime.InteropServices.Marshal.GetLastWin32Error()));
		}

		public static HIDDeviceException GenerateError(string strMessage)
		{
			return new HIDDeviceException(string.Format("Msg:{0}", strMessage));
		}
	}
}
