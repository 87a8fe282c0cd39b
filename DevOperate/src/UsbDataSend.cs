/*
 * Exposes one UsbControl, built by the static field initializer, through static calls that
 * connect, close and start or stop its send thread. Its offline and reconnect notices are passed
 * on to this class's events. Device arrival, device removal and each connect or close result set
 * CSysMess.Connected.
 */
using System.Threading;

namespace DevOperate
{
    /// <summary>USB 发送: the USB link of the program, one UsbControl over the UsbHidPort.</summary>
    public static class UsbDataSend
    {
        public delegate void OffLine(string key);
        public delegate void Reconnect(string key);

        public static event OffLine DevOffLine;
        public static event Reconnect DevReconnect;

        public static Thread SendThd;

        private static UsbControl _usb = NewControl();

        private static UsbControl NewControl()
        {
            UsbControl usb = new UsbControl();
            // The lambdas read the static events when a notice is raised, so handlers added after
            // _usb is built still get it. A notice with no handler is dropped.
            usb.DevOffLine += key => { if (DevOffLine != null) DevOffLine(key); };
            usb.DevReconnect += key => { if (DevReconnect != null) DevReconnect(key); };
            usb.OnDeviceArrived += (s, e) => CSysMess.Connected = true;
            usb.OnDeviceRemoved += (s, e) => CSysMess.Connected = false;
            return usb;
        }

        /// <summary>打开 USB 设备</summary>
        public static bool USBConect()
        {
            bool ok = _usb.Connect();
            CSysMess.Connected = ok;
            return ok;
        }

        public static void CloseUSB()
        {
            _usb.Close();
            CSysMess.Connected = false;
        }

        public static void SendThreadStart()
        {
            _usb.SendThreadStart();
            SendThd = _usb.SendThd;
        }

        public static void SendThreadClose()
        {
            _usb.SendThreadClose();
        }
    }
}
