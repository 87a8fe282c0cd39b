using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;

namespace DevOperate
{
    /// <summary>
    /// 帧构造. One frame format for every link (COM, USB, UDP, TCP); numbers are little-endian.
    /// <code>
    /// offset size field
    ///   0     2   head 0xA5 0x5A
    ///   2     2   length of the whole frame, head to checksum (19 + payload length)
    ///   4     4   addr1 of the device (0xFFFFFFFF: every device)
    ///   8     2   addr of the device  (0xFFFF: every device)
    ///  10     2   function code: a CFunIndex value, or 0x0001 discovery, 0x0002 sleep (before a scan), 0x0003 heartbeat,
    ///             0x0004 VU levels
    ///  12     1   type. Requests: 0x01 write, 0x02 read, 0x03 command, 0x04 query.
    ///             Answers: 0x11 data, 0x12 ACK (last frame of the answer to a write, read or command;
    ///             payload uint error: 0 done, 1 refused (bad checksum, no such preset), 2 unknown command),
    ///             0x13 reply (the answer to a query, last frame). Answers carry the device's own address.
    ///  13     1   preset index (DevMess.PresetIndex when built: 0 live parameters, 1..31 stored presets)
    ///  14     2   module address (ProBase.ModAddr; 0 when the frame carries no parameter)
    ///  16     1   channel (ProBase.Chn)
    ///  17     1   band (ProBase.Band)
    ///  18     n   payload
    ///  18+n   1   checksum: the sum of bytes 0 .. 17+n, modulo 256
    /// </code>
    /// Payload of a parameter (write, read, data answer): the public instance fields of the wrapper's Data
    /// (of the wrapper itself, below ProBase, when Data is null) in declaration (metadata) order, base
    /// class first: byte/sbyte/bool 1 byte, short/ushort/char 2 (char as UTF-16LE), int/uint/float 4,
    /// long/ulong/double 8, enums as their underlying type, arrays element by element at the length
    /// they have, strings as a ushort count and UTF-16LE characters, other objects field by field.
    /// A read carries the value the client holds; the device answers with its own (data, then ACK).
    /// Other payloads: discovery request 1 byte mode (0 scan: AddDeviceEvents, 1 connect: InitiEvents,
    /// 2 addressed test: OnLineState only), discovery reply the mode again, then ProDevInf;
    /// heartbeat reply float temperature; VU request ushort count then (ushort module, byte channel,
    /// byte band) per meter, VU reply the same records each followed by the meter value;
    /// preset state answer byte[32] PresetFlag, uint CurrentPreset, uint BootPreset;
    /// preset name answer (0x0108) ProPresetSave (PresetNo, PresetName); the camera-status poll (0x0120)
    /// is a query answered with the parameter. BuildFrame with 2 arguments writes (0x0005). A device that
    /// gets a frame with a wrong checksum changes nothing and answers ACK 1; the client drops such answers.
    /// Sending rule: every builder here (BuildFrame with 2, 3 or 4 arguments, Broadcast, OnlineTest,
    /// BuildVuFrame, Dormancy) puts the frame into DataSend.DevFrameList[key] and returns it. A DataFrame
    /// object is written at most once: a send thread drops a dequeued frame that is already sent. Callers
    /// that put the returned frame into the queue themselves (one frame per ACK) thus send nothing twice;
    /// every frame still gets its own answer and ACK, so their ACK count stays the same.
    /// </summary>
    public static class FrameBuild
    {
        public const int HeadLength = 18;
        public const int MinLength = 19;
        public const int MaxLength = 4096;

        public const ushort FunDiscovery = 0x0001;
        public const ushort FunDormancy = 0x0002;
        public const ushort FunHeartbeat = 0x0003;
        public const ushort FunVu = 0x0004;

        public const byte TypeWrite = 0x01;
        public const byte TypeRead = 0x02;
        public const byte TypeCommand = 0x03;
        public const byte TypeQuery = 0x04;
        public const byte TypeData = 0x11;
        public const byte TypeAck = 0x12;
        public const byte TypeReply = 0x13;

        public const uint AllAddr1 = 0xFFFFFFFF;
        public const ushort AllAddr = 0xFFFF;

        /// <summary>写参数</summary>
        public static DataFrame BuildFrame(DataRow dr, object proObj)
        {
            return BuildFrame(dr, proObj, CFunIndex.F0005);
        }

        /// <summary>
        /// proObj is a Pro* wrapper, or the value object of one of the device's wrappers (then that
        /// wrapper gives the address).
        /// </summary>
        public static DataFrame BuildFrame(DataRow dr, object proObj, CFunIndex fun)
        {
            ushort code = (ushort)fun;
            byte type = TypeOf(code);
            DevMess dm = dr["mess"] as DevMess;
            byte preset = dm == null ? (byte)0 : dm.PresetIndex;
            ProBase pro = proObj as ProBase;
            if (pro == null && dm != null)
                pro = dm.FindPro(proObj);
            byte[] payload;
            if (pro != null)
                payload = Encode(pro);
            else
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                WriteObject(bw, proObj);
                bw.Flush();
                payload = ms.ToArray();
            }
            byte[] data = Pack(RowAddr1(dr), RowAddr(dr), code, type, preset,
                pro == null ? (ushort)0 : pro.ModAddr, pro == null ? (byte)0 : pro.Chn,
                pro == null ? (byte)0 : pro.Band, payload);
            return Enqueue(dr["guid"].ToString(), data);
        }

        /// <summary>The flag does not change the frame; the frame is queued as with every builder.</summary>
        public static DataFrame BuildFrame(DataRow dr, object proObj, CFunIndex fun, bool flag)
        {
            return BuildFrame(dr, proObj, fun);
        }

        /// <summary>广播: discovery to every device; flag true connects (InitiEvents), false scans (AddDeviceEvents).</summary>
        public static void Broadcast(string key, bool flag)
        {
            Enqueue(key, Pack(AllAddr1, AllAddr, FunDiscovery, TypeQuery, 0, 0, 0, 0,
                new byte[] { (byte)(flag ? 1 : 0) }));
        }

        /// <summary>Discovery addressed to one device; its answer marks the row online.</summary>
        public static void Broadcast(DataRow dr, uint addr1, ushort addr)
        {
            Enqueue(dr["guid"].ToString(), Pack(addr1, addr, FunDiscovery, TypeQuery, 0, 0, 0, 0,
                new byte[] { 2 }));
        }

        /// <summary>心跳</summary>
        public static DataFrame OnlineTest(DataRow dr)
        {
            return Enqueue(dr["guid"].ToString(), Pack(RowAddr1(dr), RowAddr(dr), FunHeartbeat, TypeQuery,
                0, 0, 0, 0, new byte[0]));
        }

        /// <summary>读电平</summary>
        public static void BuildVuFrame(DataRow dr)
        {
            DevMess dm = dr["mess"] as DevMess;
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            List<ProDspVu> vus = new List<ProDspVu>(dm.DspVuList.Values);
            bw.Write((ushort)vus.Count);
            foreach (ProDspVu vu in vus)
            {
                bw.Write(vu.ModAddr);
                bw.Write(vu.Chn);
                bw.Write(vu.Band);
            }
            bw.Flush();
            Enqueue(dr["guid"].ToString(), Pack(RowAddr1(dr), RowAddr(dr), FunVu, TypeQuery, 0, 0, 0, 0,
                ms.ToArray()));
        }

        /// <summary>睡眠: sent to every device before a scan; each answers with a reply.</summary>
        public static void Dormancy(string key)
        {
            Enqueue(key, Pack(AllAddr1, AllAddr, FunDormancy, TypeQuery, 0, 0, 0, 0, new byte[0]));
        }

        /// <summary>The request type of a function code.</summary>
        public static byte TypeOf(ushort code)
        {
            switch (code)
            {
                case 0x0005:
                case 0x0105:
                    return TypeWrite;
                case 0x0106:
                case 0x0108:
                    return TypeRead;
                case FunDiscovery:
                case FunDormancy:
                case FunHeartbeat:
                case FunVu:
                case 0x0120:
                    return TypeQuery;
                default:
                    return TypeCommand;
            }
        }

        private static uint RowAddr1(DataRow dr)
        {
            if (!dr.Table.Columns.Contains("addr1") || dr["addr1"] == DBNull.Value || dr["addr1"].ToString() == "")
                return AllAddr1;
            return Convert.ToUInt32(dr["addr1"]);
        }

        private static ushort RowAddr(DataRow dr)
        {
            if (!dr.Table.Columns.Contains("addr") || dr["addr"] == DBNull.Value || dr["addr"].ToString() == "")
                return AllAddr;
            return Convert.ToUInt16(dr["addr"]);
        }

        private static DataFrame Enqueue(string key, byte[] data)
        {
            DataFrame df = new DataFrame(data);
            Queue<DataFrame> queue;
            lock (DataSend.DevFrameList)
            {
                if (!DataSend.DevFrameList.TryGetValue(key, out queue))
                {
                    queue = new Queue<DataFrame>();
                    DataSend.DevFrameList[key] = queue;
                }
            }
            lock (queue)
            {
                queue.Enqueue(df);
            }
            return df;
        }

        #region 帧
        /// <summary>Builds a whole frame: head, length, address, the fields, payload and checksum.</summary>
        public static byte[] Pack(uint addr1, ushort addr, ushort fun, byte type, byte preset,
            ushort modAddr, byte chn, byte band, byte[] payload)
        {
            int len = MinLength + payload.Length;
            byte[] frame = new byte[len];
            frame[0] = 0xA5;
            frame[1] = 0x5A;
            BitConverter.GetBytes((ushort)len).CopyTo(frame, 2);
            BitConverter.GetBytes(addr1).CopyTo(frame, 4);
            BitConverter.GetBytes(addr).CopyTo(frame, 8);
            BitConverter.GetBytes(fun).CopyTo(frame, 10);
            frame[12] = type;
            frame[13] = preset;
            BitConverter.GetBytes(modAddr).CopyTo(frame, 14);
            frame[16] = chn;
            frame[17] = band;
            payload.CopyTo(frame, HeadLength);
            frame[len - 1] = CheckSum(frame, len - 1);
            return frame;
        }

        /// <summary>The sum of the first count bytes, modulo 256.</summary>
        public static byte CheckSum(byte[] frame, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++)
                sum += frame[i];
            return (byte)sum;
        }

        /// <summary>Head, length and checksum of a whole frame are right.</summary>
        public static bool IsValid(byte[] frame)
        {
            if (frame == null || frame.Length < MinLength || frame[0] != 0xA5 || frame[1] != 0x5A)
                return false;
            if (BitConverter.ToUInt16(frame, 2) != frame.Length)
                return false;
            return CheckSum(frame, frame.Length - 1) == frame[frame.Length - 1];
        }

        public static uint GetAddr1(byte[] frame) { return BitConverter.ToUInt32(frame, 4); }
        public static ushort GetAddr(byte[] frame) { return BitConverter.ToUInt16(frame, 8); }
        public static ushort GetFun(byte[] frame) { return BitConverter.ToUInt16(frame, 10); }
        public static byte GetFrameType(byte[] frame) { return frame[12]; }
        public static byte GetPreset(byte[] frame) { return frame[13]; }
        public static ushort GetModAddr(byte[] frame) { return BitConverter.ToUInt16(frame, 14); }
        public static byte GetChn(byte[] frame) { return frame[16]; }
        public static byte GetBand(byte[] frame) { return frame[17]; }

        public static byte[] GetPayload(byte[] frame)
        {
            byte[] payload = new byte[frame.Length - MinLength];
            Array.Copy(frame, HeadLength, payload, 0, payload.Length);
            return payload;
        }
        #endregion

        #region 负载编码
        /// <summary>The payload of a wrapper: its Data, or its own fields when Data is null.</summary>
        public static byte[] Encode(ProBase pro)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            object data = pro.Data;
            if (data != null)
                WriteObject(bw, data);
            else
                WriteFields(bw, pro);
            bw.Flush();
            return ms.ToArray();
        }

        /// <summary>Reads a payload into the wrapper's existing Data (or its own fields); the objects stay the same.</summary>
        public static void Decode(byte[] payload, ProBase pro)
        {
            BinaryReader br = new BinaryReader(new MemoryStream(payload));
            object data = pro.Data;
            if (data != null)
                pro.Data = ReadObject(br, data.GetType(), data);
            else
                ReadFields(br, pro);
        }

        /// <summary>Writes one object field by field.</summary>
        public static void WriteObject(BinaryWriter bw, object obj)
        {
            if (obj is ProBase)
                WriteFields(bw, obj);
            else if (!WriteValue(bw, obj.GetType(), obj))
                WriteFields(bw, obj);
        }

        /// <summary>Reads one object; fills target when it is a class instance.</summary>
        public static object ReadObject(BinaryReader br, Type type, object target)
        {
            object value;
            if (ReadValue(br, type, target, out value))
                return value;
            if (target == null)
                target = Activator.CreateInstance(type);
            ReadFields(br, target);
            return target;
        }

        private static void WriteFields(BinaryWriter bw, object obj)
        {
            foreach (FieldInfo fi in PayloadFields(obj.GetType()))
            {
                object value = fi.GetValue(obj);
                if (value == null)
                {
                    if (fi.FieldType == typeof(string))
                        bw.Write((ushort)0);
                    continue;
                }
                WriteObject(bw, value);
            }
        }

        private static void ReadFields(BinaryReader br, object obj)
        {
            foreach (FieldInfo fi in PayloadFields(obj.GetType()))
            {
                if (br.BaseStream.Position >= br.BaseStream.Length)
                    return;
                object current = fi.GetValue(obj);
                if (current == null && !fi.FieldType.IsValueType && fi.FieldType != typeof(string))
                    continue;
                fi.SetValue(obj, ReadObject(br, fi.FieldType, current));
            }
        }

        /// <summary>Public instance fields, base class first, each class in declaration order; ProBase's addressing is left out.</summary>
        public static List<FieldInfo> PayloadFields(Type type)
        {
            List<FieldInfo> list = new List<FieldInfo>();
            if (type == null || type == typeof(object) || type == typeof(ProBase))
                return list;
            list.AddRange(PayloadFields(type.BaseType));
            List<FieldInfo> own = new List<FieldInfo>(type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
            own.Sort((a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
            list.AddRange(own);
            return list;
        }

        private static bool WriteValue(BinaryWriter bw, Type type, object value)
        {
            if (type.IsEnum)
                return WriteValue(bw, Enum.GetUnderlyingType(type), Convert.ChangeType(value, Enum.GetUnderlyingType(type)));
            if (type == typeof(byte)) bw.Write((byte)value);
            else if (type == typeof(sbyte)) bw.Write((sbyte)value);
            else if (type == typeof(bool)) bw.Write((bool)value);
            else if (type == typeof(short)) bw.Write((short)value);
            else if (type == typeof(ushort)) bw.Write((ushort)value);
            else if (type == typeof(char)) bw.Write((ushort)(char)value);
            else if (type == typeof(int)) bw.Write((int)value);
            else if (type == typeof(uint)) bw.Write((uint)value);
            else if (type == typeof(float)) bw.Write((float)value);
            else if (type == typeof(long)) bw.Write((long)value);
            else if (type == typeof(ulong)) bw.Write((ulong)value);
            else if (type == typeof(double)) bw.Write((double)value);
            else if (type == typeof(string))
            {
                string s = (string)value;
                bw.Write((ushort)s.Length);
                foreach (char c in s)
                    bw.Write((ushort)c);
            }
            else if (type.IsArray)
            {
                foreach (object item in (Array)value)
                {
                    if (item != null)
                        WriteObject(bw, item);
                }
            }
            else
                return false;
            return true;
        }

        private static bool ReadValue(BinaryReader br, Type type, object target, out object value)
        {
            value = null;
            if (type.IsEnum)
            {
                object raw;
                ReadValue(br, Enum.GetUnderlyingType(type), null, out raw);
                value = Enum.ToObject(type, raw);
            }
            else if (type == typeof(byte)) value = br.ReadByte();
            else if (type == typeof(sbyte)) value = br.ReadSByte();
            else if (type == typeof(bool)) value = br.ReadBoolean();
            else if (type == typeof(short)) value = br.ReadInt16();
            else if (type == typeof(ushort)) value = br.ReadUInt16();
            else if (type == typeof(char)) value = (char)br.ReadUInt16();
            else if (type == typeof(int)) value = br.ReadInt32();
            else if (type == typeof(uint)) value = br.ReadUInt32();
            else if (type == typeof(float)) value = br.ReadSingle();
            else if (type == typeof(long)) value = br.ReadInt64();
            else if (type == typeof(ulong)) value = br.ReadUInt64();
            else if (type == typeof(double)) value = br.ReadDouble();
            else if (type == typeof(string))
            {
                int n = br.ReadUInt16();
                char[] chars = new char[n];
                for (int i = 0; i < n; i++)
                    chars[i] = (char)br.ReadUInt16();
                value = new string(chars);
            }
            else if (type.IsArray)
            {
                Array arr = target as Array;
                if (arr != null)
                {
                    Type et = type.GetElementType();
                    for (int i = 0; i < arr.Length && br.BaseStream.Position < br.BaseStream.Length; i++)
                    {
                        object item = arr.GetValue(i);
                        if (item == null && !et.IsValueType && et != typeof(string))
                            continue;
                        arr.SetValue(ReadObject(br, et, item), i);
                    }
                }
                value = arr;
            }
            else
                return false;
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Cuts whole frames out of the bytes a link delivers (head 0xA5 0x5A, then the length field).
    /// The checksum is checked by the receiver.
    /// </summary>
    public class FrameReader
    {
        private readonly List<byte> _bytes = new List<byte>();

        public void Add(byte[] data, int offset, int count)
        {
            lock (_bytes)
            {
                for (int i = 0; i < count; i++)
                    _bytes.Add(data[offset + i]);
            }
        }

        public void Clear()
        {
            lock (_bytes)
                _bytes.Clear();
        }

        /// <summary>The next whole frame, or null.</summary>
        public byte[] Next()
        {
            lock (_bytes)
            {
                while (_bytes.Count >= 4)
                {
                    if (_bytes[0] != 0xA5 || _bytes[1] != 0x5A)
                    {
                        _bytes.RemoveAt(0);
                        continue;
                    }
                    int len = _bytes[2] | (_bytes[3] << 8);
                    if (len < FrameBuild.MinLength || len > FrameBuild.MaxLength)
                    {
                        _bytes.RemoveAt(0);
                        continue;
                    }
                    if (_bytes.Count < len)
                        return null;
                    byte[] frame = _bytes.GetRange(0, len).ToArray();
                    _bytes.RemoveRange(0, len);
                    return frame;
                }
                return null;
            }
        }
    }
}
