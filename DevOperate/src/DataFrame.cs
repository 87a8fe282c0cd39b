namespace DevOperate
{
    /// <summary>
    /// 数据帧: one frame as FrameBuild builds it (the layout is documented at the top of FrameBuild).
    /// </summary>
    public class DataFrame
    {
        /// <summary>The bytes of the frame, head to checksum.</summary>
        public byte[] Data { get; set; }

        /// <summary>Set by the send thread that wrote the frame; a frame is written at most once.</summary>
        internal bool Sent;

        internal DataFrame(byte[] data)
        {
            Data = data;
        }
    }
}
