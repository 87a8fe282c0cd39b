/*
 * Keeps one serial port in a static field and mirrors whether it is open into CSysMess.Connected.
 * Opening with explicit settings closes the current port first. Failures are logged and reported
 * as false rather than thrown.
 */
using System;
using System.IO.Ports;
using System.Linq;

namespace DevOperate
{
	/// <summary>
	/// 串口（COM 方式的通讯口，DataSend 使用）
	/// </summary>
	public static class PortHelper
	{
		/// <summary>当前串口</summary>
		public static SerialPort ComPort = new SerialPort();

		/// <summary>
		/// 打开串口（先关闭已打开的）
		/// </summary>
		public static bool OpenComPort(string port, int baud, int dataBits)
		{
			CloseComPort();
			try
			{
				// Parity None and one stop bit are fixed. The field is replaced by a new port
				// object, so the closed one is dropped.
				ComPort = new SerialPort(port, baud, Parity.None, dataBits, StopBits.One);
				ComPort.ReadBufferSize = 4096;
				ComPort.Open();
				CSysMess.Connected = ComPort.IsOpen;
				return ComPort.IsOpen;
			}
			catch (Exception ex)
			{
				AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
				CSysMess.Connected = false;
				return false;
			}
		}

		/// <summary>
		/// 按保存的串口与波特率打开串口；串口不存在时返回 false
		/// </summary>
		public static bool OpenComPort()
		{
			// A saved port name that is empty or not among the ports present right now returns
			// false, without touching the current port or Connected.
			if (string.IsNullOrEmpty(CSysMess.Port) || !SerialPort.GetPortNames().Contains(CSysMess.Port))
			{
				return false;
			}
			// A baud rate of 0 falls back to 115200, and data bits are fixed at 8.
			int baud = CSysMess.BaudRate == 0 ? 115200 : CSysMess.BaudRate;
			return OpenComPort(CSysMess.Port, baud, 8);
		}

		/// <summary>
		/// 关闭串口
		/// </summary>
		public static void CloseComPort()
		{
			try
			{
				if (ComPort != null && ComPort.IsOpen)
				{
					ComPort.Close();
				}
			}
			catch (Exception ex)
			{
				// 串口已被拔出时关闭会出错，端口照样视为已关闭
				AppHelper.LogHelper.WriteLog(CSysMess.DBConnecting, ex);
			}
			CSysMess.Connected = false;
		}
	}
}
