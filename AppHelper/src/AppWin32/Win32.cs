using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AppWin32
{
    /// <summary>
    /// A rectangle given by its edges, as window messages carry it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    /// <summary>
    /// Window message numbers.
    /// </summary>
    public static class Win32Const
    {
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_MOUSEWHEEL = 0x020A;
    }

    /// <summary>
    /// Track bar message numbers.
    /// </summary>
    public static class TrackBarMessage
    {
        private const int WM_USER = 0x0400;
        public const int TBM_GETTIC = WM_USER + 3;
        public const int TBM_GETTHUMBRECT = WM_USER + 25;
        public const int TBM_GETCHANNELRECT = WM_USER + 26;
    }

    /// <summary>
    /// Device contexts of windows, made with GDI+ (user32/gdi32 do not exist under Mono).
    /// </summary>
    public static class Win32Call
    {
        /// <summary>
        /// The Graphics behind each device context handed out, until it is released.
        /// </summary>
        private static readonly Dictionary<IntPtr, Graphics> _windowDCs = new Dictionary<IntPtr, Graphics>();

        /// <summary>
        /// Returns a device context for drawing on the window; give it back with ReleaseDC.
        /// </summary>
        public static IntPtr GetWindowDC(IntPtr hWnd)
        {
            Graphics g = Graphics.FromHwnd(hWnd);
            IntPtr hdc = g.GetHdc();
            lock (_windowDCs)
            {
                _windowDCs[hdc] = g;
            }
            return hdc;
        }

        /// <summary>
        /// Releases a device context from GetWindowDC. Returns 1 when it was released, 0 when it
        /// was not one of them.
        /// </summary>
        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            Graphics g;
            lock (_windowDCs)
            {
                if (!_windowDCs.TryGetValue(hDC, out g))
                    return 0;
                _windowDCs.Remove(hDC);
            }
            g.ReleaseHdc(hDC);
            g.Dispose();
            return 1;
        }
    }
}
