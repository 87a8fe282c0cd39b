using System.IO.Ports;

namespace AppControl
{
    public class MySerialPort : SerialPort
    {
        /// <summary>
        /// Dispose does nothing while ReadBufferSize equals 4096; other sizes pass disposal to
        /// SerialPort.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // 确定是否已经释放的标志
            if (this.ReadBufferSize == 4096)
            {
                return;
            }
            base.Dispose(disposing);
        }
    }
}
