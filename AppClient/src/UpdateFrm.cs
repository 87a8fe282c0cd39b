/*
 * Sends a firmware file to the current device over the serial port, one frame at a time, and shows
 * its progress. A click on Update reads the whole file, raises ConnectClose, locks the buttons and
 * starts the background worker. The worker opens the port, sends each block and then the end frame
 * through SendAndWait, and closes the port. ReadFrame and TakeFrame collect bytes into whole
 * frames for SendAndWait. RunWorkerCompleted unlocks the form, shows the result and, when ExitApp
 * is set, closes the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AppClient;
using AppControl;
using DevOperate;

namespace FirmwareUpdate
{
    /// <summary>
    /// 固件升级窗口（串口）。
    /// The firmware file goes to the device in frames of the FrameBuild format, function code
    /// FunFirmwareData (command; payload uint offset then up to BlockSize bytes of the file) and
    /// at the end FunFirmwareEnd (command; payload uint file length, uint sum of all file bytes).
    /// The device answers each frame with an ACK (payload uint error, 0 = done); the next frame
    /// is sent only after it.
    /// </summary>
    public partial class UpdateFrm : Win8Base
    {
        public const ushort FunFirmwareData = 0x00F0;
        public const ushort FunFirmwareEnd = 0x00F1;
        /// <summary>
        /// A data frame's payload is therefore at most 4 + 1024 = 1028 bytes.
        /// </summary>
        public const int BlockSize = 1024;

        /// <summary>
        /// 等待应答的时间（毫秒）
        /// </summary>
        protected const int AckTimeout = 3000;

        /// <summary>
        /// Maps a control name, or "UpdateFrm" for the caption, to its text. It may be null, and
        /// GetText then returns the default text.
        /// </summary>
        private Dictionary<string, string> _texts;
        /// <summary>
        /// Read on the UI thread before the worker starts, then read only by the worker.
        /// </summary>
        private byte[] _firmware;
        /// <summary>
        /// True from the start of a transfer until RunWorkerCompleted. While it is set, Update does
        /// nothing and the form cannot close.
        /// </summary>
        private bool _updating = false;

        /// <summary>
        /// 升级开始前关闭主程序的连接
        /// </summary>
        public event Action ConnectClose;

        /// <summary>
        /// 升级成功后退出程序
        /// </summary>
        public bool ExitApp { get; set; }

        public UpdateFrm(Dictionary<string, string> texts)
        {
            InitializeComponent();
            _texts = texts;
        }

        private void UpdateFrm_Load(object sender, EventArgs e)
        {
            // The texts come from SysLang rows with frm='UpdateFrm': cname 'UpdateFrm' is the
            // caption, any other cname a control name.
            if (_texts != null)
            {
                foreach (KeyValuePair<string, string> item in _texts)
                {
                    if (item.Key == "UpdateFrm")
                    {
                        Text = item.Value;
                        continue;
                    }
                    // The search includes nested controls, and only the first match is relabelled;
                    // a key that names no control is skipped.
                    Control[] ctls = Controls.Find(item.Key, true);
                    if (ctls.Length != 0) ctls[0].Text = item.Value;
                }
            }
            Color cl = ControlMess.AppColor;
            btn_Browse.BaseColor = btn_Update.BaseColor = btn_Close.BaseColor = cl;
        }

        /// <summary>
        /// 取文字，表中没有时用默认文字
        /// </summary>
        protected string GetText(string key, string def)
        {
            if (_texts != null && _texts.ContainsKey(key)) return _texts[key];
            return def;
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog of = new OpenFileDialog())
            {
                of.Filter = "Firmware files(*.bin)|*.bin|All files(*.*)|*.*";
                of.FilterIndex = 1;
                of.RestoreDirectory = true;
                if (of.ShowDialog() == DialogResult.OK) txt_File.Text = of.FileName;
            }
        }

        private void btn_Update_Click(object sender, EventArgs e)
        {
            // Ignores a second click while a transfer runs.
            if (_updating) return;
            if (!File.Exists(txt_File.Text))
            {
                lbl_State.Text = GetText("NoFile", "Please select a firmware file.");
                return;
            }
            _firmware = File.ReadAllBytes(txt_File.Text);
            // An empty file is silently ignored, so no frames are sent and ConnectClose is not
            // raised.
            if (_firmware.Length == 0) return;

            // The program's own link is released first, so this dialog can use the port.
            if (ConnectClose != null) ConnectClose();

            _updating = true;
            btn_Update.Enabled = btn_Browse.Enabled = btn_Close.Enabled = false;
            // One step per data block plus one for the end frame. For a 2500-byte file: (2500 +
            // 1023) / 1024 = 3 blocks, so Maximum = 4.
            bar.Maximum = (_firmware.Length + BlockSize - 1) / BlockSize + 1;
            bar.Value = 0;
            lbl_State.Text = GetText("Updating", "Updating...");
            worker.RunWorkerAsync();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UpdateFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The transfer cannot be left half done.
            if (_updating) e.Cancel = true;
        }

        /// <summary>
        /// Runs on the worker thread. Any exception ends the transfer and reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DataRow row = CSysMess.CurDevRow;
            // Without a current device row, the frames carry FrameBuild.AllAddr1 and AllAddr.
            uint addr1 = row == null ? FrameBuild.AllAddr1 : Convert.ToUInt32(row["addr1"]);
            ushort addr = row == null ? FrameBuild.AllAddr : Convert.ToUInt16(row["addr"]);

            OpenLink();
            try
            {
                int step = 0;
                for (int offset = 0; offset < _firmware.Length; offset += BlockSize)
                {
                    // Every block is 1024 bytes except the last. For 2500 bytes the offsets are 0,
                    // 1024 and 2048, and the last count is 452.
                    int count = Math.Min(BlockSize, _firmware.Length - offset);
                    byte[] payload = new byte[4 + count];
                    BitConverter.GetBytes((uint)offset).CopyTo(payload, 0);
                    Array.Copy(_firmware, offset, payload, 4, count);
                    // SendAndWait returns only after an ACK with error 0. The next block therefore
                    // waits for the device to accept this one.
                    SendAndWait(FrameBuild.Pack(addr1, addr, FunFirmwareData, FrameBuild.TypeCommand, 0, 0, 0, 0, payload));
                    // Reports the step count, not a percent; this matches the bar's Maximum.
                    worker.ReportProgress(++step);
                }

                uint sum = 0;
                // Adds every byte of the file into a uint; the device compares this sum in the end
                // frame.
                foreach (byte b in _firmware) sum += b;
                byte[] end = new byte[8];
                BitConverter.GetBytes((uint)_firmware.Length).CopyTo(end, 0);
                BitConverter.GetBytes(sum).CopyTo(end, 4);
                SendAndWait(FrameBuild.Pack(addr1, addr, FunFirmwareEnd, FrameBuild.TypeCommand, 0, 0, 0, 0, end));
                worker.ReportProgress(++step);
            }
            finally
            {
                // Runs on success and on failure, so the port is always released before
                // RunWorkerCompleted.
                CloseLink();
            }
        }

        /// <summary>
        /// 发送一帧并等待设备的应答
        /// </summary>
        private void SendAndWait(byte[] frame)
        {
            WriteFrame(frame);
            // The deadline is checked only between frames. Frames that are not ACKs are skipped
            // until it passes.
            DateTime endTime = DateTime.Now.AddMilliseconds(AckTimeout);
            while (DateTime.Now < endTime)
            {
                byte[] answer = ReadFrame(AckTimeout);
                // ReadFrame found no frame within the timeout, so the send fails with
                // TimeoutException.
                if (answer == null) break;
                if (FrameBuild.GetFrameType(answer) != FrameBuild.TypeAck) continue;
                byte[] payload = FrameBuild.GetPayload(answer);
                // An ACK payload shorter than 4 bytes counts as success.
                uint err = payload.Length >= 4 ? BitConverter.ToUInt32(payload, 0) : 0;
                if (err != 0) throw new IOException("The device refused the firmware (error " + err + ").");
                return;
            }
            throw new TimeoutException("The device did not answer.");
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Clamped so the value cannot exceed Maximum and throw.
            bar.Value = Math.Min(e.ProgressPercentage, bar.Maximum);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _updating = false;
            btn_Update.Enabled = btn_Browse.Enabled = btn_Close.Enabled = true;
            if (e.Error != null)
            {
                lbl_State.Text = GetText("Failed", "Update failed: ") + e.Error.Message;
                return;
            }
            // Fills the bar even if a progress report has not yet arrived.
            bar.Value = bar.Maximum;
            lbl_State.Text = GetText("Succeed", "Update complete.");
            if (ExitApp)
            {
                AppCommon.ShowTips(lbl_State.Text);
                Close();
                // The main window (the first form open) is closed as the user closes it: its FormClosing
                // ends the process. Under Mono, Application.Exit would run that FormClosing with its form
                // list locked, and the exit then waits for ever on a left-over message box's finalizer.
                Application.OpenForms[0].Close();
            }
        }

        #region 连接（串口）

        private System.IO.Ports.SerialPort _port;

        /// <summary>
        /// 打开升级用的连接
        /// </summary>
        protected virtual void OpenLink()
        {
            // Eight data bits, no parity and one stop bit, on the port and baud rate stored in
            // CSysMess.
            _port = new System.IO.Ports.SerialPort(CSysMess.Port, CSysMess.BaudRate, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            _port.Open();
        }

        protected virtual void CloseLink()
        {
            // The null check makes a second call do nothing.
            if (_port != null)
            {
                _port.Close();
                _port.Dispose();
                _port = null;
            }
        }

        protected virtual void WriteFrame(byte[] frame)
        {
            _port.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// 读一个完整的帧，超时返回null
        /// </summary>
        protected virtual byte[] ReadFrame(int timeout)
        {
            // The timeout applies to each ReadByte, so bytes that keep arriving keep this loop
            // running.
            _port.ReadTimeout = timeout;
            List<byte> buff = new List<byte>();
            try
            {
                while (true)
                {
                    buff.Add((byte)_port.ReadByte());
                    byte[] frame = TakeFrame(buff);
                    if (frame != null) return frame;
                }
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        /// <summary>
        /// 从缓冲区取出一个完整有效的帧（丢弃帧头之前的字节）
        /// </summary>
        protected static byte[] TakeFrame(List<byte> buff)
        {
            while (buff.Count >= 2 && !(buff[0] == 0xA5 && buff[1] == 0x5A)) buff.RemoveAt(0);
            // A lone byte that cannot start a header is dropped; a lone first header byte is kept
            // until the next byte arrives.
            if (buff.Count == 1 && buff[0] != 0xA5) buff.Clear();
            if (buff.Count < 4) return null;
            // Frame length, low byte first, counted from the first header byte.
            int len = buff[2] | (buff[3] << 8);
            if (len < FrameBuild.MinLength || len > FrameBuild.MaxLength)
            {
                // A length outside the allowed range means this was no real header. One byte is
                // dropped, and the search starts again on the next call.
                buff.RemoveAt(0);
                return null;
            }
            if (buff.Count < len) return null;
            byte[] frame = buff.GetRange(0, len).ToArray();
            buff.RemoveRange(0, len);
            // The bytes of an invalid frame are already removed. Returning null lets ReadFrame
            // keep reading for the next frame.
            return FrameBuild.IsValid(frame) ? frame : null;
        }

        #endregion
    }
}
