// Stand-in for the audio processor: the device's memory and its answers to the frames of
// DevOperate/src/FrameBuild.cs (the frame format is documented there).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DevOperate;

namespace DeviceStandIn
{
    /// <summary>
    /// The device: live parameters (preset 0) and 31 stored presets, each a map from
    /// (module address, channel, band) to the payload last written; preset names, flags, the current and
    /// the boot preset. Every frame gets its answer from what it holds.
    /// </summary>
    public class Device
    {
        public uint Model;
        public uint Addr1;
        public ushort Addr;
        public uint CpuId;
        public byte[] Version = { 1, 0, 0 };
        public string Date = "2026-01-01";

        private readonly Dictionary<string, byte[]>[] _presets = new Dictionary<string, byte[]>[32];
        private readonly byte[] _flags = new byte[32];
        private readonly string[] _names = new string[32];
        private uint _current;
        private uint _boot;
        /// <summary>firmware image received by 0x00F0 blocks (UpdateFrm / UsbUpdateFrm)</summary>
        private readonly MemoryStream _firmware = new MemoryStream();
        private readonly object _lock = new object();
        private readonly DateTime _start = DateTime.Now;

        /// <summary>Frames written by a client, for the log.</summary>
        public bool Verbose;

        public Device(uint model, uint addr1, ushort addr, uint cpuId)
        {
            Model = model;
            Addr1 = addr1;
            Addr = addr;
            CpuId = cpuId;
            for (int i = 0; i < 32; i++)
            {
                _presets[i] = new Dictionary<string, byte[]>();
                _names[i] = "";
            }
            _flags[1] = 1;
            _names[1] = "Default";
            _current = 1;
            _boot = 1;
        }

        /// <summary>Loads the model's defaults (every addressed parameter) into the live set and preset 1.</summary>
        public int LoadDefaults(DataTable moduleDt, DataTable defValueDt)
        {
            DevHelper.InlitTable();
            DataRow row = CSysMess.ProjectDt.NewRow();
            row["guid"] = "standin";
            row["proid"] = Model;
            row["unit"] = "";
            DevMess dm = DevHelper.InlitDevMess(moduleDt, defValueDt, row);
            int count = 0;
            lock (_lock)
            {
                foreach (ProBase pro in dm.AllPro())
                {
                    byte[] payload = FrameBuild.Encode(pro);
                    _presets[0][Key(pro.ModAddr, pro.Chn, pro.Band)] = payload;
                    _presets[1][Key(pro.ModAddr, pro.Chn, pro.Band)] = payload;
                    count++;
                }
            }
            return count;
        }

        private static string Key(ushort modAddr, byte chn, byte band)
        {
            return modAddr + "/" + chn + "/" + band;
        }

        /// <summary>The answer frames to one frame; none when the frame is for another device.</summary>
        public List<byte[]> Handle(byte[] frame)
        {
            List<byte[]> answers = new List<byte[]>();
            if (frame.Length < FrameBuild.MinLength)
                return answers;
            uint addr1 = FrameBuild.GetAddr1(frame);
            ushort addr = FrameBuild.GetAddr(frame);
            if (!(addr1 == Addr1 && addr == Addr) && !(addr1 == FrameBuild.AllAddr1 && addr == FrameBuild.AllAddr))
                return answers;
            ushort fun = FrameBuild.GetFun(frame);
            byte preset = FrameBuild.GetPreset(frame);
            ushort mod = FrameBuild.GetModAddr(frame);
            byte chn = FrameBuild.GetChn(frame);
            byte band = FrameBuild.GetBand(frame);
            if (!FrameBuild.IsValid(frame))
            {
                // 校验错: refused, nothing is changed
                Log("bad checksum, fun {0:X4}", fun);
                answers.Add(Answer(fun, FrameBuild.TypeAck, preset, mod, chn, band, BitConverter.GetBytes(1u)));
                return answers;
            }
            byte type = FrameBuild.GetFrameType(frame);
            byte[] payload = FrameBuild.GetPayload(frame);
            if (preset > 31) preset = 0;
            lock (_lock)
            {
                switch (type)
                {
                    case FrameBuild.TypeWrite:
                        _presets[preset][Key(mod, chn, band)] = payload;
                        Log("write p{0} {1}/{2}/{3} ({4} bytes)", preset, mod, chn, band, payload.Length);
                        answers.Add(Ack(fun, preset, mod, chn, band, 0));
                        break;
                    case FrameBuild.TypeRead:
                        answers.Add(Answer(fun, FrameBuild.TypeData, preset, mod, chn, band, Read(fun, preset, mod, chn, band, payload)));
                        answers.Add(Ack(fun, preset, mod, chn, band, 0));
                        break;
                    case FrameBuild.TypeCommand:
                        answers.AddRange(Command(fun, preset, mod, chn, band, payload));
                        break;
                    case FrameBuild.TypeQuery:
                        answers.Add(Answer(fun, FrameBuild.TypeReply, preset, mod, chn, band, Query(fun, preset, mod, chn, band, payload)));
                        break;
                }
            }
            return answers;
        }

        private byte[] Read(ushort fun, byte preset, ushort mod, byte chn, byte band, byte[] payload)
        {
            if (fun == (ushort)CFunIndex.PRESETSAVENAME)
            {
                ProPresetSave ps = new ProPresetSave();
                FrameBuild.Decode(payload, ps);
                string name = ps.PresetNo < 32 ? _names[ps.PresetNo] : "";
                ps.PresetName = name.PadRight(20, ' ').Substring(0, 20).ToCharArray();
                return FrameBuild.Encode(ps);
            }
            byte[] held;
            if (_presets[preset].TryGetValue(Key(mod, chn, band), out held))
                return held;
            // never written: the device takes the value the client holds as its own
            _presets[preset][Key(mod, chn, band)] = payload;
            return payload;
        }

        private List<byte[]> Command(ushort fun, byte preset, ushort mod, byte chn, byte band, byte[] payload)
        {
            List<byte[]> answers = new List<byte[]>();
            uint err = 0;
            switch (fun)
            {
                case (ushort)CFunIndex.PRO_LOADPRESET:
                    {
                        ProPresetLoad load = new ProPresetLoad();
                        FrameBuild.Decode(payload, load);
                        _boot = load.LoadNo;
                        err = Load(load.LoadNo);
                        break;
                    }
                case (ushort)CFunIndex.PRO_USERLOADPRESET:
                    {
                        ProPresetLoad load = new ProPresetLoad();
                        FrameBuild.Decode(payload, load);
                        err = Load(load.LoadNo);
                        break;
                    }
                case (ushort)CFunIndex.PRO_MANAGEPRESET:
                    {
                        ProPresetSave save = new ProPresetSave();
                        FrameBuild.Decode(payload, save);
                        if (save.PresetNo < 32)
                            _names[save.PresetNo] = new string(save.PresetName).Trim('\0').Trim();
                        else
                            err = 1;
                        break;
                    }
                case (ushort)CFunIndex.PRO_COPYPRESET:
                    {
                        ProPresetCopy copy = new ProPresetCopy();
                        FrameBuild.Decode(payload, copy);
                        if (copy.PresetNo < 1 || copy.PresetNo > 31)
                            err = 1;
                        else if (copy.SaveFlag == 2)
                        {
                            _presets[copy.PresetNo] = new Dictionary<string, byte[]>(_presets[0]);
                            _flags[copy.PresetNo] = 1;
                            Log("live parameters stored in preset {0}", copy.PresetNo);
                        }
                        break;
                    }
                case (ushort)CFunIndex.PRO_DELPRESET:
                    {
                        ProDelPreset del = new ProDelPreset();
                        FrameBuild.Decode(payload, del);
                        for (int i = 2; i < 32; i++)
                        {
                            if ((del.Valid & (1u << i)) != 0)
                            {
                                _presets[i].Clear();
                                _flags[i] = 0;
                                _names[i] = "";
                            }
                        }
                        break;
                    }
                case (ushort)CFunIndex.PRO_GETPRESETSTATE:
                    {
                        MemoryStream ms = new MemoryStream();
                        BinaryWriter bw = new BinaryWriter(ms);
                        bw.Write(_flags);
                        bw.Write(_current);
                        bw.Write(_boot);
                        bw.Flush();
                        answers.Add(Answer(fun, FrameBuild.TypeData, preset, mod, chn, band, ms.ToArray()));
                        break;
                    }
                case (ushort)CFunIndex.SelectSignal:
                    break;
                case 0x00F0:
                    {
                        // firmware block: uint offset, then the file bytes
                        uint offset = BitConverter.ToUInt32(payload, 0);
                        if (offset == 0) _firmware.SetLength(0);
                        _firmware.Position = offset;
                        _firmware.Write(payload, 4, payload.Length - 4);
                        break;
                    }
                case 0x00F1:
                    {
                        // firmware end: uint length, uint byte sum of the whole file
                        uint sum = 0;
                        foreach (byte b in _firmware.ToArray()) sum += b;
                        if (BitConverter.ToUInt32(payload, 0) != _firmware.Length || BitConverter.ToUInt32(payload, 4) != sum)
                            err = 1;
                        Log("firmware {0} bytes, sum {1:X8}: {2}", _firmware.Length, sum, err == 0 ? "accepted" : "refused");
                        break;
                    }
                default:
                    err = 2;
                    break;
            }
            answers.Add(Ack(fun, preset, mod, chn, band, err));
            return answers;
        }

        /// <summary>Copies a stored preset into the live parameters.</summary>
        private uint Load(uint no)
        {
            if (no < 1 || no > 31 || _flags[no] != 1)
                return 1;
            foreach (var item in _presets[no])
                _presets[0][item.Key] = item.Value;
            _current = no;
            Log("preset {0} loaded", no);
            return 0;
        }

        private byte[] Query(ushort fun, byte preset, ushort mod, byte chn, byte band, byte[] payload)
        {
            switch (fun)
            {
                case FrameBuild.FunDiscovery:
                    {
                        ProDevInf inf = new ProDevInf();
                        inf.ProId = Model;
                        inf.DevAddr1 = Addr1;
                        inf.DevAddr = Addr;
                        inf.CpuId = CpuId;
                        DevInfo info = (DevInfo)inf.Data;
                        info.Rev1 = Version[0];
                        info.Rev2 = Version[1];
                        info.Rev3 = Version[2];
                        char[] date = Date.ToCharArray();
                        Array.Copy(date, info.DevDate, Math.Min(date.Length, info.DevDate.Length));
                        byte[] data = FrameBuild.Encode(inf);
                        byte[] reply = new byte[data.Length + 1];
                        reply[0] = payload.Length > 0 ? payload[0] : (byte)0;
                        data.CopyTo(reply, 1);
                        Log("discovery (mode {0})", reply[0]);
                        return reply;
                    }
                case FrameBuild.FunHeartbeat:
                    return BitConverter.GetBytes(36.5f + (float)Math.Sin((DateTime.Now - _start).TotalSeconds / 30));
                case FrameBuild.FunVu:
                    {
                        // 电平: a tone at the level the channel's meter would show, moving slowly
                        BinaryReader br = new BinaryReader(new MemoryStream(payload));
                        MemoryStream ms = new MemoryStream();
                        BinaryWriter bw = new BinaryWriter(ms);
                        int count = br.ReadUInt16();
                        bw.Write((ushort)count);
                        double t = (DateTime.Now - _start).TotalSeconds;
                        for (int i = 0; i < count; i++)
                        {
                            ushort m = br.ReadUInt16();
                            byte c = br.ReadByte();
                            byte b = br.ReadByte();
                            bw.Write(m);
                            bw.Write(c);
                            bw.Write(b);
                            ProDspVu vu = new ProDspVu();
                            vu.DspVu.Level = (float)(-24 + 12 * Math.Sin(t * 2 + c));
                            vu.DspVu.Limited = vu.DspVu.Level > -14 ? 1u : 0u;
                            bw.Write(FrameBuild.Encode(vu));
                        }
                        bw.Flush();
                        return ms.ToArray();
                    }
                case (ushort)CFunIndex.READ_CAMERA_STATUS:
                    return Read(fun, preset, mod, chn, band, payload);
                default:
                    return new byte[0];
            }
        }

        private byte[] Answer(ushort fun, byte type, byte preset, ushort mod, byte chn, byte band, byte[] payload)
        {
            return FrameBuild.Pack(Addr1, Addr, fun, type, preset, mod, chn, band, payload);
        }

        private byte[] Ack(ushort fun, byte preset, ushort mod, byte chn, byte band, uint err)
        {
            return Answer(fun, FrameBuild.TypeAck, preset, mod, chn, band, BitConverter.GetBytes(err));
        }

        /// <summary>The payload held for a parameter (tests and the log).</summary>
        public byte[] Held(byte preset, ushort mod, byte chn, byte band)
        {
            lock (_lock)
            {
                byte[] held;
                _presets[preset].TryGetValue(Key(mod, chn, band), out held);
                return held;
            }
        }

        private void Log(string format, params object[] args)
        {
            if (Verbose)
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + string.Format(format, args));
        }
    }
}
