using System;
using System.Windows.Forms;
using AppHelper;

namespace DevOperate
{
    public partial class DataReceive
    {
        /// <summary>
        /// Static flag shared by every caller and off by default; setting it affects all devices at
        /// once.
        /// </summary>
        public static bool LogOperation = false;
        public static event Action<string, ProCameraStatusRead> ReadCameraStatusEvent;
        public static event Action<string, ProCameraFunctionSet> ReadCameraSetEvent;

        /// <summary>
        /// These events are static, so a subscriber stays referenced until it unsubscribes.
        /// </summary>
        public static event RecEvents OnLineState;
        public static event RecEvents ModAddrEvents;
        public static event NewEvents AddDeviceEvents;
        public static event NewEvents InitiEvents;
        public static event AckEvents RecAckEvents;
        public static event VuEvents DspVuEvents;
        public static event TemperatureEvent RefreshTemperatureEvent;
        public static event ReadNameEvents ReadNameEvent;
        public static event ReadFactoryNameEvents ReadFactoryNameEvent;
        public static event ReadPasswordEvents ReadPasswordEvent;
        /// <summary>
        /// Private to this class and separate from the test flag in DataSend.
        /// </summary>
        private static bool isTesting = false;
    }
}
