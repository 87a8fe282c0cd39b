using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AppHelper;

namespace DevOperate
{
    /// <summary>
    /// 网络设备类
    /// </summary>
    public class NetDev
    {
        #region ————网络设备结构体

        
        /// <summary>
        /// 网络设备的类型
        /// </summary>
        public enum NetModuleType
        {
            /// <summary>
            /// The numeric values select the model-specific code paths and are not wire codes.
            /// </summary>
            USR_TCP232 = 0 ,
            CH9121 = 1,
        }


        /// <summary>
        /// 设备工作的模式，因型号不一致有所不同；
        /// </summary>
        public enum NetWorkType
        {
            /// <summary>
            /// UDP模式
            /// </summary>
            UDP = 0,

            /// <summary>
            /// TCP客户端
            /// </summary>
            TCPClient = 1,

            /// <summary>
            /// UDP服务器
            /// </summary>
            UDPServer = 2,

            /// <summary>
            /// TCP服务器
            /// </summary>
            TCPServer = 3,

            /// <summary>
            /// HTTP客户端
            /// </summary>
            HTTPDClient = 4,
        }

        /// <summary>
        /// 设备的IP为手动或DHCP;
        /// </summary>
        public enum IPType
        {
            /// <summary>
            /// DHCP is 0, so a new object defaults to DHCP unless ipType is assigned.
            /// </summary>
            DHCP = 0,
            Static = 1,
        }
        #endregion


        #region ————网络设备的属性，主要类型有USR-TCP232-306 和CH9121的
        /// <summary>
        /// 网络设备的型号
        /// </summary>
        public NetModuleType netModuleType { get; set; }

        /// <summary>
        /// 网络设备的工作模式类型
        /// </summary>
        public NetWorkType workType { get; set; }

        /// <summary>
        /// (必有)
        /// IP地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// (必有)
        /// 子网掩码
        /// </summary>
        public string SubnetMask { get; set; }

        /// <summary>
        /// (必有)
        /// 网关地址
        /// </summary>
        public string Gateway { get; set; }


        /// <summary>
        /// 本地端口号
        /// </summary>
        public uint PortNo { get; set; }

        /// <summary>
        /// (必有)
        /// MAC地址，固定的，不可修改，但是必须填；
        /// </summary>
        public string MAC { get; set; }

        /// <summary>
        /// 远程IP地址 TCP-CLIENT下配置;
        /// </summary>
        public string RemoteIP { get; set; }

        /// <summary>
        /// 远程端口号在TCP-CLIENT下配置;
        /// </summary>
        public uint RemotePortNo { get; set; }

        /// <summary>
        /// 串口的波特率
        /// </summary>
        public int BaudRate { get; set; }

        /// <summary>
        /// IP地址的模式，固定IP还是DHCP动态分配IP；
        /// </summary>
        public IPType ipType { get; set; }


        #region 只有232型号下有效的参数
        /// <summary>
        /// HTTP_Server的端口号参数，小于65535
        /// </summary>
        public uint HTTPServerPort { get; set; }

        /// <summary>
        /// HTTPDClient登录的用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// HTTPClient登录的密码
        /// </summary>
        public string Passord { get; set; }

        /// <summary>
        /// 设备名称，最大20个字节
        /// </summary>
        public string DevName { get; set; }

        /// <summary>
        /// DNS域名，最大50个字节；
        /// </summary>
        public string DNS { get; set; }

        /// <summary>
        /// 远程IP重载时间，单位(0~3600)s;0-禁止
        /// </summary>
        public uint ResetTimeout { get; set; }

        /// <summary>
        /// 短连接使能 0-禁止，1-允许
        /// </summary>
        public uint ShortEnable { get; set; }

        /// <summary>
        /// 短连接时间：0~300s,时间到不发送数据，则断开链接；
        /// </summary>
        public uint ShortConnectionTime { get; set; }

        /// <summary>
        /// 清除缓存数据使能 ：0-禁止，1-允许；
        /// </summary>
        public uint ClearBuffer { get; set; }
        #endregion

        #region 只有CH9121型号下有效的参数
        /// <summary>
        /// 当设备为TCP-SERVER模式时，是否踢掉旧连接
        /// </summary>
        public uint KickOffOldConn { get; set; }

        /// <summary>
        /// TCP服务器允许同时连接的数目1 or 2
        /// </summary>
        public uint TCPSvrCount { get; set; }

        /// <summary>
        /// 当设备为TCP-CLIENT模式时，远程服务器的IP地址或域名；
        /// </summary>
        public string RemoteIPOrAddress { get; set; }

        /// <summary>
        /// Telnet超时挂断时间，单位分钟，0-禁止Telnet
        /// </summary>
        public uint TelnetTimeout { get; set; }

        /// <summary>
        /// 模块的RFC2217使能选项 0->禁止  1->允许
        /// </summary>
        public uint RFC2217 { get; set; }

        /// <summary>
        /// 模块的索引参数
        /// </summary>
        public uint Index { get; set; }
        #endregion

        /// <summary>
        /// 设备的引脚模式 0->长复位模式 1->长连接模式
        /// </summary>
        public uint Reset { get; set; }

        /// <summary>
        /// 设备模块的连接状态
        /// </summary>
        public uint Link { get; set; }

        /// <summary>
        /// 连接并发送数据时是否携带序列号 0-> 不携带 1-> 携带
        /// </summary>
        public uint SendDataAndCarryID { get; set; }

        /// <summary>
        /// 连接时是否携带序列号 0->不携带 1-> 携带
        /// </summary>
        public uint ConnectAndCarryID { get; set; }

        /// <summary>
        /// 校验位 0-> 无校验 1->奇校验 2->偶校验 3-> 标记1 4->标记0
        /// </summary>
        public uint Parity { get; set; }

        /// <summary>
        /// 串口数据位的位数，7 or 8
        /// </summary>
        public uint DataSize { get; set; }

        /// <summary>
        /// 串口的停止位 0-0.5 2-1bit 3-1.5bit 4-2bit
        /// </summary>
        public uint StopBits { get; set; }

        /// <summary>
        /// 设备网络模块的类别
        /// </summary>
        public string NetModuleName { get; set; }

        /// <summary>
        /// 设备网络模块的ID
        /// </summary>
        public uint NetModuleID { get; set; }
        #endregion

        #region ————数据帧格式


        /// <summary>
        /// 网络模块参数设置串口帧协议
        /// </summary>
        public byte[] paraFrame { get; set; }
        #endregion

        #region ————设备对象
        /// <summary>
        /// 对于USR-TCPP232-306
        /// </summary>
        public Net_Comm netComm { get; set; }

        /// <summary>
        /// 针对CH9121
        /// </summary>
        public Net_IPComm netIPComm { get; set; }

        /// <summary>
        /// Devicehw_Config
        /// </summary>
        public Devicehw_Config hwConfig { get; set; }

        /// <summary>
        /// Port 1 configuration. It applies to both module types, while portConfig2 is only for the
        /// CH912x family.
        /// </summary>
        public DevicePort_Config portConfig { get; set; }

        /// <summary>
        /// CH9120、9121的端口2配置
        /// </summary>
        public DevicePort_Config portConfig2 { get; set; }
        #endregion

        #region ——构造设备对象

        /// <summary>
        /// 构造网络设备的构造函数，MAC地址是必须要的
        /// </summary>
        public NetDev(string ip, string MAC)
        {
            this.IP = ip;
            this.MAC = MAC;
            // The frame is built right after IP and MAC are set, so it only sees those two fields.
            // Properties assigned later are not reflected in paraFrame until it is rebuilt.
            this.paraFrame = GetParaPackageFrame();
        }


        /// <summary>
        /// 网络设备对象
        /// </summary>
        /// <param name="workType">工作模式，对应NetWorkType</param>
        /// <param name="ip">要设置的IP</param>
        /// <param name="portNo">本地端口号</param>
        /// <param name="MAC">设备的MAC地址</param>
        public NetDev(uint workType, string ip, uint portNo, string MAC)
        {
            // The uint is cast without range checking, so a value above 4 produces an undefined
            // NetWorkType.
            this.workType = (NetWorkType)workType;
            this.MAC = MAC;
            this.PortNo = portNo;
            this.IP = ip;
        }

        /// <summary>
        /// 构造函数对象
        /// </summary>
        public NetDev(uint workType, string ip, uint portNo, string MAC, string remoteIP, uint remotePortNo)
        {
            // Unlike the two-argument constructor, this one never sets paraFrame, so it stays
            // null.
            this.workType = (NetWorkType)workType;
            this.MAC = MAC;
            this.PortNo = portNo;
            this.IP = ip;
            this.RemoteIP = remoteIP;
            this.RemotePortNo = remotePortNo;
        }





        /// <summary>
        /// 输出文字信息
        /// </summary>
        public override string ToString()
        {
            // Returns a fixed label and does not include the address or model.
            string str = "无线网络串口模块：";
            return str;
        }


        /// <summary>
        /// 解析数据帧，并创建对象
        /// </summary>
        public static NetDev RestoreNetDevInfo(Dictionary<string,NetDev> netDevList, byte[] frame,int frameLength)
        {
            // 搜索应答 FF len 01 IP(4) MAC(6) sum; 参数应答 FF len 03 MAC(6) ipType IP mask gateway workType
            // port(2) remoteIP(4) remotePort(2) baud(4) parity dataSize stopBits clearBuffer index kickOff
            // tcpSvrCount sum. A reply for a MAC already in the list updates that NetDev.
            if (frameLength < 4 || frame[0] != 0xFF || frame[1] + 3 != frameLength)
                return null;
            byte sum = 0;
            for (int i = 1; i < frameLength - 1; i++)
                sum += frame[i];
            if (sum != frame[frameLength - 1])
                return null;
            NetDev dev;
            switch (frame[2])
            {
                case 0x01:
                    {
                        if (frameLength < 14) return null;
                        string ip = ByteToIp(frame, 3);
                        string mac = ByteToMAC(frame, 7);
                        if (!netDevList.TryGetValue(mac, out dev))
                        {
                            dev = new NetDev(ip, mac);
                            netDevList[mac] = dev;
                        }
                        dev.IP = ip;
                        return dev;
                    }
                case 0x03:
                    {
                        if (frameLength < 43) return null;
                        string mac = ByteToMAC(frame, 3);
                        if (!netDevList.TryGetValue(mac, out dev))
                        {
                            dev = new NetDev(ByteToIp(frame, 10), mac);
                            netDevList[mac] = dev;
                        }
                        dev.ipType = (IPType)frame[9];
                        dev.IP = ByteToIp(frame, 10);
                        dev.SubnetMask = ByteToIp(frame, 14);
                        dev.Gateway = ByteToIp(frame, 18);
                        dev.workType = (NetWorkType)frame[22];
                        dev.PortNo = (uint)(frame[23] << 8 | frame[24]);
                        dev.RemoteIP = ByteToIp(frame, 25);
                        dev.RemotePortNo = (uint)(frame[29] << 8 | frame[30]);
                        dev.BaudRate = frame[31] << 24 | frame[32] << 16 | frame[33] << 8 | frame[34];
                        dev.Parity = frame[35];
                        dev.DataSize = frame[36];
                        dev.StopBits = frame[37];
                        dev.ClearBuffer = frame[38];
                        dev.Index = frame[39];
                        dev.KickOffOldConn = frame[40];
                        dev.TCPSvrCount = frame[41];
                        dev.paraFrame = dev.GetParaPackageFrame();
                        return dev;
                    }
            }
            return null;
        }

        private static string ByteToIp(byte[] frame, int start)
        {
            return string.Format("{0}.{1}.{2}.{3}", frame[start], frame[start + 1], frame[start + 2], frame[start + 3]);
        }

        private static string ByteToMAC(byte[] frame, int start)
        {
            string[] parts = new string[6];
            for (int i = 0; i < 6; i++)
                parts[i] = frame[start + i].ToString("X2");
            return string.Join("-", parts);
        }

        /// <summary>
        /// 模块帧: FF, len (bytes from cmd to the end of the data), cmd, data, sum (of len .. data, modulo
        /// 256). Commands: 01 search, 02 restart, 03 read parameters, 05 set network parameters, 06 set serial
        /// port parameters. The module acknowledges a set or restart with FF 01 cmd 4B.
        /// </summary>
        private static byte[] ModuleFrame(byte cmd, List<byte> data)
        {
            List<byte> frame = new List<byte>();
            frame.Add(0xFF);
            frame.Add((byte)(data.Count + 1));
            frame.Add(cmd);
            frame.AddRange(data);
            frame.Add(0);
            return FillCRCStatic(frame.ToArray());
        }

        private static byte[] FillCRCStatic(byte[] memorySpage)
        {
            byte sum = 0;
            for (int i = 1; i < memorySpage.Length - 1; i++)
                sum += memorySpage[i];
            memorySpage[memorySpage.Length - 1] = sum;
            return memorySpage;
        }

        #endregion



        #region ———— 中间辅助函数

        /// <summary>
        /// 构造数据帧
        /// </summary>
        public byte[] GetParaPackageFrame()
        {
            List<byte> data = new List<byte>(ConvertMACToByte(MAC));
            return ModuleFrame(0x03, data);
        }

        /// <summary>
        /// 对USR_TCPP232-306设置模块的标准参数
        /// </summary>
        public byte[] SetStandParaPackageFrame()
        {
            List<byte> data = new List<byte>(ConvertMACToByte(MAC));
            data.Add((byte)ipType);
            data.AddRange(ConvertIpToByte(IP));
            data.AddRange(ConvertIpToByte(SubnetMask));
            data.AddRange(ConvertIpToByte(Gateway));
            data.Add((byte)workType);
            data.AddRange(ConvertIntToByte(PortNo, 2));
            data.AddRange(ConvertIpToByte(RemoteIP));
            data.AddRange(ConvertIntToByte(RemotePortNo, 2));
            return ModuleFrame(0x05, data);
        }

        /// <summary>
        /// 设置IO口的标志位
        /// </summary>
        public byte[] SetPortParaPackageFrame()
        {
            List<byte> data = new List<byte>(ConvertMACToByte(MAC));
            data.AddRange(ConvertIntToByte(BaudRate, 4));
            data.Add((byte)Parity);
            data.Add((byte)DataSize);
            data.Add((byte)StopBits);
            data.Add((byte)ClearBuffer);
            data.Add((byte)Index);
            data.Add((byte)KickOffOldConn);
            data.Add((byte)TCPSvrCount);
            return ModuleFrame(0x06, data);
        }

        /// <summary>
        /// 重启USR_TCPP232-306设备模块
        /// </summary>
        public byte[] RestartDevPackageFrame()
        {
            return ModuleFrame(0x02, new List<byte>(ConvertMACToByte(MAC)));
        }

        /// <summary>
        /// 将MAC地址转换为字节数组
        /// </summary>
        public byte[] ConvertMACToByte(string MAC)
        {
            byte[] mac = new byte[6];
            string[] parts = (MAC ?? "").Split('-', ':');
            for (int i = 0; i < 6 && i < parts.Length; i++)
                byte.TryParse(parts[i], System.Globalization.NumberStyles.HexNumber, null, out mac[i]);
            return mac;
        }

        /// <summary>
        /// 将IP地址转换为字节数组
        /// </summary>
        public byte[] ConvertIpToByte(string ip)
        {
            byte[] addr = new byte[4];
            string[] parts = (ip ?? "").Trim().Split('.');
            for (int i = 0; i < 4 && i < parts.Length; i++)
                byte.TryParse(parts[i], out addr[i]);
            return addr;
        }


        /// <summary>
        /// 计算CRC校验方法
        /// </summary>
        public byte[] FillCRC(byte[] memorySpage)
        {
            return FillCRCStatic(memorySpage);
        }


        /// <summary>
        /// 将int转换为byte[];
        /// </summary>
        public byte[] ConvertIntToByte(int num,int length)
        {
            return ConvertIntToByte((uint)num, length);
        }

        /// <summary>
        /// The uint overload is kept so that ports and counts can be passed without a cast.
        /// </summary>
        public byte[] ConvertIntToByte(uint num, int length)
        {
            // 高位在前 (network order)
            byte[] bytes = new byte[length];
            for (int i = length - 1; i >= 0; i--)
            {
                bytes[i] = (byte)num;
                num >>= 8;
            }
            return bytes;
        }

        /// <summary>
        /// 网络数据帧的标志量
        /// </summary>
        public byte FlagsFrameGet()
        {
            byte value = 0x00;

          
                // Packs one flag byte from high to low: parity in bits 7-6, data size in bit 5,
                // work type in bits 3-2 and PortNo in bits 1-0. PortNo is masked to two bits; the
                // other shifted values are ORed, not masked, so an out-of-range field spills into
                // its neighbour. For example
                // Parity 2, DataSize 1, WorkTypes 3 and PortNo 1 give 0x80 | 0x20 | 0x0C | 0x01 =
                // 0xAD.
                value = (byte)((byte)netComm.Parity << 6 | //校验位，奇校验，偶校验，无校验
                               (byte)netComm.DataSize << 5 | //7位或者8位
                               (byte)((byte)netComm.WorkTypes << 2) |  //工作方式
                               (byte)(PortNo & 0x03)
                              );

                return value;
           
        }

        /// <summary>
        /// 网络数据帧标志量2
        /// </summary>
        public byte IdTypeFrameGet()
        {
            byte value = 0;

            // Maps the port name held in MAC to an ID of 1 to 5. Any other string, including a
            // real MAC address, gives 0.
            switch (MAC)
            {
                case "NET_PORT1":
                    value = 0x01;
                    break;
                case "NET_PORT2":
                    value = 0x02;
                    break;
                case "NET_PORT3":
                    value = 0x03;
                    break;
                case "NET_PORT4":
                    value = 0x04;
                    break;
                case "NET_PORT5":
                    value = 0x05;
                    break;
            }

            return value;
        }


        /// <summary>
        /// 每个字节标识着各个IO口的状态
        /// </summary>
        public byte PortFlagsFrameGet()
        {
            byte value = 0;
            // Packs four 2-bit pin states into one byte: pin 6 in bits 7-6, pin 7 in bits 5-4, pin
            // 5 in bits 3-2 and pin 4 in bits 1-0. A HighStatus above 3 overlaps the next field
            // because nothing is masked.
            value = (byte)(
                 (byte)((byte)hwConfig.IOPin6.HighStatus << 6) |
                  (byte)(((byte)hwConfig.IOPin7.HighStatus << 4)) |
                  (byte)((byte)hwConfig.IOPin5.HighStatus << 2) |
                  (byte)(((byte)hwConfig.IOPin4.HighStatus << 0))
                 );
            
            return value;
        }


        /// <summary>
        /// 解析设备的标志位
        /// </summary>
        public void FlagsFrameFill(byte flags)
        {
            // Without a netComm object the flag byte is ignored, so nothing is parsed.
            if (this.netComm != null)
            {
                // Reads back the fields packed by FlagsFrameGet with matching masks: 0x0C for work
                // type, 0xC0 for parity and 0x20 for data size. The low two bits are not read back
                // into PortNo. With 0xAD this yields work type 3, parity 2 and data size 1.
                this.netComm.WorkTypes = (NetWorkType)((flags & 0x0C) >> 2);
                this.netComm.Parity = (NetComm_Config.eParity)((flags & 0xC0) >> 6);
                this.netComm.DataSize = (NetComm_Config.eDataSize)((flags & 0x20) >> 5);
            }
        }

        /// <summary>
        /// 解析设备ID
        /// </summary>
        public void IdTypeFrameFill(byte flags)
        {
            // Inverse of IdTypeFrameGet. A value outside 1 to 5 leaves MAC unchanged.
            switch (flags)
            {
                case 0x01:
                    this.MAC = "NET_PORT1";
                    break;
                case 0x02:
                    this.MAC = "NET_PORT2";
                    break;
                case 0x03:
                    this.MAC = "NET_PORT3";
                    break;
                case 0x04:
                    this.MAC = "NET_PORT4";
                    break;
                case 0x05:
                    this.MAC = "NET_PORT5";
                    break;
            }
        }


        /// <summary>
        /// Unpacks the IO pin state byte. Throws if hwConfig or any of the pins is null.
        /// </summary>
        public void PortFlagsFrameFill(byte flags)
        {
            // Each pin state is masked to two bits after shifting. Bits 3-2 are read into pin 5
            // and bits 1-0 into pin 4, matching the layout used by PortFlagsFrameGet.
            this.hwConfig.IOPin6.HighStatus = (byte)((flags >> 6) & 0x03);
            this.hwConfig.IOPin7.HighStatus = (byte)((flags >> 4) & 0x03);
            this.hwConfig.IOPin5.HighStatus = (byte)((flags >> 2) & 0x03);
            this.hwConfig.IOPin4.HighStatus = (byte)((flags >> 0) & 0x03);
        }
        #endregion


        #region ———— CH9121系列模块的帧生成

        /// <summary>
        /// 标准的设置串口框架
        /// </summary>
        public byte[] SetParaForCH9121Frame()
        {
            return null;
        }
        #endregion

    }
}
