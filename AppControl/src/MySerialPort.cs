using System.IO.Ports;

namespace AppControl
{
    public class MySerialPort : SerialPort
    {
        /// <summary>
        /// Dispose does nothing for a port already closed while ReadBufferSize equals 4096; Close
        /// (which disposes) closes an open port, so the port can be opened again under another name.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // 确定是否已经释放的标志
            if (this.ReadBufferSize == 4096 && !this.IsOpen)
            {
                return;
            }
            base.Dispose(disposing);
        }
    }
}
