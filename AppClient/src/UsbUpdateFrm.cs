/*
 * Carries firmware update frames over a USB HID device. WriteFrame cuts each frame into fixed-size
 * reports whose first byte counts the payload bytes. ReadFrame gathers those payload bytes into
 * _received and asks TakeFrame for a whole frame. OpenLink must run before any read or write, and
 * CloseLink releases the device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevOperate;

namespace FirmwareUpdate
{
    /// <summary>
    /// 固件升级窗口（USB）：与串口升级相同的帧，经 USB HID 报告发送
    /// (byte 0 of a report: how many frame bytes follow, as UsbControl sends them).
    /// </summary>
    public class UsbUpdateFrm : UpdateFrm
    {
        private UsbHidPort _usb;
        /// <summary>
        /// Holds bytes that are received but not yet taken as a frame; they carry over between
        /// ReadFrame calls.
        /// </summary>
        private List<byte> _received = new List<byte>();

        public UsbUpdateFrm(Dictionary<string, string> texts)
            : base(texts)
        {
            Name = "UsbUpdateFrm";
        }

        protected override void OpenLink()
        {
            _usb = new UsbHidPort();
            if (!_usb.Open()) throw new IOException("The USB device is not present.");
            // Drops bytes left over from an earlier session.
            _received.Clear();
        }

        protected override void CloseLink()
        {
            if (_usb != null)
            {
                _usb.Close();
                _usb = null;
            }
        }

        protected override void WriteFrame(byte[] frame)
        {
            // With a report length of 65, a 100-byte frame goes out as reports carrying 64 and 36
            // bytes, with the unused tail left zero. An empty frame sends nothing.
            for (int pos = 0; pos < frame.Length; pos += UsbHidPort.ReportLength - 1)
            {
                byte[] report = new byte[UsbHidPort.ReportLength];
                int n = Math.Min(UsbHidPort.ReportLength - 1, frame.Length - pos);
                report[0] = (byte)n;
                Array.Copy(frame, pos, report, 1, n);
                _usb.Write(report);
            }
        }

        protected override byte[] ReadFrame(int timeout)
        {
            // One deadline covers all reads for this frame.
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (true)
            {
                // Buffered bytes are checked first, so a frame that has already arrived needs no
                // further read.
                byte[] frame = TakeFrame(_received);
                if (frame != null) return frame;
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0) return null;
                byte[] report = _usb.Read(left);
                // A read that yields nothing ends the wait with null.
                if (report == null) return null;
                // The count byte is capped at the payload size, so it never indexes past the
                // report.
                int n = Math.Min((int)report[0], UsbHidPort.ReportLength - 1);
                for (int i = 1; i <= n; i++) _received.Add(report[i]);
            }
        }
    }
}
