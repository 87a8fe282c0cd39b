/*
 * Declares plain holders for module settings. The enums' numeric values equal the raw bit-field
 * values; one class holds serial and work-type settings, and Devicehw_Config holds four IO pins
 * that it creates up front.
 */
namespace DevOperate
{
    /// <summary>串口参数的取值 (the packed flag byte of NetDev.FlagsFrameGet)</summary>
    public class NetComm_Config
    {
        /// <summary>校验位, 2 bits</summary>
        public enum eParity
        {
            /// <summary>
            /// Values 0 to 3 fill the two parity bits exactly, so each 2-bit value maps to one
            /// member.
            /// </summary>
            None = 0,
            Odd = 1,
            Even = 2,
            Mark = 3,
        }

        /// <summary>数据位, 1 bit</summary>
        public enum eDataSize
        {
            /// <summary>
            /// 0 means 7 data bits and 1 means 8, which fits a single bit.
            /// </summary>
            Bits7 = 0,
            Bits8 = 1,
        }
    }

    /// <summary>USR-TCP232 模块的串口与工作方式</summary>
    public class Net_Comm
    {
        public NetComm_Config.eParity Parity { get; set; }
        public NetComm_Config.eDataSize DataSize { get; set; }
        public NetDev.NetWorkType WorkTypes { get; set; }
    }

    /// <summary>CH9121 模块的网络参数</summary>
    public class Net_IPComm
    {
    }

    /// <summary>IO 引脚</summary>
    public class IOPin
    {
        /// <summary>引脚状态, 2 bits</summary>
        public byte HighStatus { get; set; }
    }

    /// <summary>模块硬件配置: IO 引脚 4..7</summary>
    public class Devicehw_Config
    {
        public IOPin IOPin4 { get; set; }
        public IOPin IOPin5 { get; set; }
        public IOPin IOPin6 { get; set; }
        public IOPin IOPin7 { get; set; }

        /// <summary>
        /// All four pins exist after construction, so reading a pin's HighStatus needs no null
        /// check unless a setter later stores null.
        /// </summary>
        public Devicehw_Config()
        {
            IOPin4 = new IOPin();
            IOPin5 = new IOPin();
            IOPin6 = new IOPin();
            IOPin7 = new IOPin();
        }
    }

    /// <summary>模块端口配置</summary>
    public class DevicePort_Config
    {
    }
}
