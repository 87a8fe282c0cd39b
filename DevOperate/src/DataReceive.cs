/*
 * Parses answer frames for the device whose row guid is key, fills that row's DevMess and raises
 * static events with the decoded data. Each frame is validated and its type checked. ACKs end the
 * answer at once; otherwise the function code picks discovery, heartbeat, VU, preset handling or a
 * generic protocol object found on the DevMess. The row comes from CSysMess.ProjectDt, and its
 * "mess" column holds the DevMess. The return value tells the sender whether to keep reading:
 * Partial for data frames, Finished for ACK or reply frames.
 */
using System;
using System.Data;
using System.IO;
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
        /// <summary>
        /// Raised from the default branch after a camera status or camera function object has been
        /// decoded from the payload.
        /// </summary>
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

        public delegate void RecEvents(string key);
        public delegate void NewEvents(string key, BaseMode bm, ProDevInf inf);
        public delegate void AckEvents(string key, uint err);
        public delegate void VuEvents(string key);
        public delegate void TemperatureEvent(string key, float temperature);
        public delegate void ReadNameEvents(string key, ProDevName devName);
        public delegate void ReadFactoryNameEvents(string key, ProFactoryName factName);
        public delegate void ReadPasswordEvents(string key, char[] password);

        /// <summary>Receive result: the frame is broken or is no answer.</summary>
        public const int Rejected = -1;
        /// <summary>Receive result: part of an answer (data); more follows.</summary>
        public const int Partial = 0;
        /// <summary>Receive result: the last frame of an answer (ACK or reply).</summary>
        public const int Finished = 1;

        /// <summary>
        /// 解析应答帧 (layout at the top of FrameBuild): key is the device (row guid) whose request the
        /// answer belongs to. Fills the DevMess of that row and raises the events.
        /// </summary>
        public static int Receive(string key, byte[] frame)
        {
            // A broken frame is rejected before any row state changes; it is only logged when
            // isTesting is set.
            if (!FrameBuild.IsValid(frame))
            {
                if (isTesting) Console.WriteLine("Rejected frame for {0}", key);
                return Rejected;
            }
            byte type = FrameBuild.GetFrameType(frame);
            // Only data, ACK and reply frames count as answers; any other type is rejected without
            // touching the row.
            if (type != FrameBuild.TypeData && type != FrameBuild.TypeAck && type != FrameBuild.TypeReply)
                return Rejected;
            ushort fun = FrameBuild.GetFun(frame);
            byte[] payload = FrameBuild.GetPayload(frame);
            // Row is null when ProjectDt is null or no row has this guid; dm is then null, and
            // every branch that needs it does nothing.
            DataRow row = FindRow(key);
            DevMess dm = row == null ? null : row["mess"] as DevMess;
            if (LogOperation) Console.WriteLine("Receive {0}: fun {1:X4} type {2:X2}", key, fun, type);

            // ACKs are handled before the function switch, so their function code is ignored and
            // they always finish the answer.
            if (type == FrameBuild.TypeAck)
            {
                SetOnline(key, dm);
                // The error code is the first four payload bytes in BitConverter's machine byte
                // order; a payload shorter than four bytes reports 0.
                uint err = payload.Length >= 4 ? BitConverter.ToUInt32(payload, 0) : 0;
                if (RecAckEvents != null) RecAckEvents(key, err);
                return Finished;
            }
            switch (fun)
            {
                case FrameBuild.FunDiscovery:
                    ReceiveDevInf(key, row, dm, payload);
                    break;
                // A heartbeat marks the device online; if at least four payload bytes are present,
                // they are read as a float temperature.
                case FrameBuild.FunHeartbeat:
                    SetOnline(key, dm);
                    if (payload.Length >= 4 && RefreshTemperatureEvent != null)
                        RefreshTemperatureEvent(key, BitConverter.ToSingle(payload, 0));
                    break;
                // Dormancy answers change nothing, but their frame type still decides the return
                // value.
                case FrameBuild.FunDormancy:
                    break;
                case FrameBuild.FunVu:
                    if (dm == null) break;
                    ReceiveVu(payload, dm);
                    if (DspVuEvents != null) DspVuEvents(key);
                    break;
                case (ushort)CFunIndex.PRO_GETPRESETSTATE:
                    // Layout: 32 flag bytes, the current preset as a uint at offset 32, and the
                    // boot preset at offset 36, so 40 bytes are needed; a shorter payload is
                    // ignored.
                    if (dm == null || payload.Length < 40) break;
                    byte[] flags = new byte[32];
                    Array.Copy(payload, flags, 32);
                    dm.PresetFlag = flags;
                    dm.CurrentPreset = BitConverter.ToUInt32(payload, 32);
                    dm.BootPreset = BitConverter.ToUInt32(payload, 36);
                    break;
                case (ushort)CFunIndex.PRESETSAVENAME:
                    if (dm == null) break;
                    ProPresetSave ps = new ProPresetSave();
                    FrameBuild.Decode(payload, ps);
                    // A preset number outside ArchiveNames is dropped; the stored name has NUL
                    // padding and then whitespace trimmed off.
                    if (ps.PresetNo < dm.ArchiveNames.Length)
                        dm.ArchiveNames[ps.PresetNo] = new string(ps.PresetName).Trim('\0').Trim();
                    break;
                default:
                    if (dm == null) break;
                    // The target object is chosen by the header's module address, channel and
                    // band; if nothing matches, the frame is ignored and the device is not marked
                    // online.
                    ProBase pro = dm.FindPro(FrameBuild.GetModAddr(frame), FrameBuild.GetChn(frame), FrameBuild.GetBand(frame));
                    if (pro == null) break;
                    FrameBuild.Decode(payload, pro);
                    SetOnline(key, dm);
                    // Only the first matching type raises an event; other decoded objects are just
                    // stored.
                    if (pro is ProDevName && ReadNameEvent != null)
                        ReadNameEvent(key, (ProDevName)pro);
                    else if (pro is ProFactoryName && ReadFactoryNameEvent != null)
                        ReadFactoryNameEvent(key, (ProFactoryName)pro);
                    else if (pro is ProCameraStatusRead && ReadCameraStatusEvent != null)
                        ReadCameraStatusEvent(key, (ProCameraStatusRead)pro);
                    else if (pro is ProCameraFunctionSet && ReadCameraSetEvent != null)
                        ReadCameraSetEvent(key, (ProCameraFunctionSet)pro);
                    break;
            }
            // Example: a data frame carrying VU levels returns Partial (0), so the sender keeps
            // reading; a reply frame returns Finished (1).
            return type == FrameBuild.TypeData ? Partial : Finished;
        }

        /// <summary>搜索应答: mode 0 scan, 1 connect, 2 addressed test (FrameBuild.Broadcast).</summary>
        private static void ReceiveDevInf(string key, DataRow row, DevMess dm, byte[] payload)
        {
            // The first byte is the mode and the rest is the ProDevInf; an empty payload is
            // ignored.
            if (payload.Length < 1) return;
            byte mode = payload[0];
            byte[] infData = new byte[payload.Length - 1];
            Array.Copy(payload, 1, infData, 0, infData.Length);
            ProDevInf inf = new ProDevInf();
            FrameBuild.Decode(infData, inf);
            // Subscribers receive a new, default BaseMode together with the decoded info.
            BaseMode bm = new BaseMode();
            switch (mode)
            {
                case 0:
                    if (AddDeviceEvents != null) AddDeviceEvents(key, bm, inf);
                    break;
                case 1:
                    if (InitiEvents != null) InitiEvents(key, bm, inf);
                    break;
                default:
                    // For any mode other than 0 or 1, the row's addresses are compared as strings;
                    // on a mismatch the new ones are written and ModAddrEvents is raised.
                    if (row == null) break;
                    if (row["addr1"].ToString() != inf.DevAddr1.ToString() || row["addr"].ToString() != inf.DevAddr.ToString())
                    {
                        row["addr1"] = inf.DevAddr1;
                        row["addr"] = inf.DevAddr;
                        if (ModAddrEvents != null) ModAddrEvents(key);
                    }
                    // Unlike SetOnline, this path raises OnLineState on every such answer, even
                    // when the device is already online.
                    if (dm != null) dm.Online = true;
                    if (OnLineState != null) OnLineState(key);
                    break;
            }
        }

        /// <summary>电平: records (module, channel, band, value) as the VU request listed them.</summary>
        private static void ReceiveVu(byte[] payload, DevMess dm)
        {
            // Layout: a UInt16 record count, then for each record a UInt16 module address, a byte
            // channel, a byte band and the object's data.
            BinaryReader br = new BinaryReader(new MemoryStream(payload));
            int count = br.ReadUInt16();
            for (int i = 0; i < count; i++)
            {
                ushort modAddr = br.ReadUInt16();
                byte chn = br.ReadByte();
                byte band = br.ReadByte();
                ProBase pro = dm.FindPro(modAddr, chn, band);
                // A record's data length comes from its object's type, so after an unknown record
                // the later ones cannot be located and the whole read stops.
                if (pro == null || pro.Data == null) return;
                // ReadObject reads the data in the shape of the existing Data object, so Data must
                // already hold a value of the right type.
                pro.Data = FrameBuild.ReadObject(br, pro.Data.GetType(), pro.Data);
            }
        }

        /// <summary>An answer marks the device online; the change is reported once.</summary>
        private static void SetOnline(string key, DevMess dm)
        {
            // Already-online devices return early, so OnLineState fires only on an
            // offline-to-online change.
            if (dm == null || dm.Online) return;
            dm.Online = true;
            if (OnLineState != null) OnLineState(key);
        }

        private static DataRow FindRow(string key)
        {
            DataTable dt = CSysMess.ProjectDt;
            if (dt == null || key == null) return null;
            // Single quotes are doubled so the key cannot break the Select filter; if several rows
            // match, the first one is used.
            DataRow[] drs = dt.Select("guid='" + key.Replace("'", "''") + "'");
            return drs.Length == 0 ? null : drs[0];
        }
    }
}
