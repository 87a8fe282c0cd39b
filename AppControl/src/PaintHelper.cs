using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Paths, backgrounds and track bar geometry for the self-drawn controls. The track bar
    /// messages are answered here from the managed TrackBar state, because Mono has no native
    /// track bar to ask.
    /// </summary>
    public static class PaintHelper
    {
        private const int TBM_GETTIC = 0x0403;
        private const int TBM_GETTHUMBRECT = 0x0419;
        private const int TBM_GETCHANNELRECT = 0x041A;

        /// <summary>Pixel size of the thumb across and along the channel.</summary>
        private const int ThumbWidth = 11;
        private const int ThumbLength = 21;

        /// <summary>Same field layout as the Windows RECT.</summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct NativeRect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Answers TBM_GETCHANNELRECT and TBM_GETTHUMBRECT with a RECT in LParam, and TBM_GETTIC
        /// (tick index in wParam) with the tick's pixel position in Result. The LParam memory lives
        /// as long as the process; each call allocates 16 bytes.
        /// </summary>
        public static Message SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam)
        {
            Message m = Message.Create(hWnd, msg, (IntPtr)wParam, lParam);
            TrackBar bar = Control.FromHandle(hWnd) as TrackBar;
            if (bar == null)
            {
                return m;
            }
            Rectangle channel = GetChannelRect(bar);
            switch (msg)
            {
                case TBM_GETCHANNELRECT:
                    m.LParam = ToNative(channel);
                    break;
                case TBM_GETTHUMBRECT:
                    int pos = ValueToPixel(bar, channel, bar.Value);
                    Rectangle thumb = bar.Orientation == Orientation.Horizontal
                        ? new Rectangle(pos - ThumbWidth / 2, channel.Top + channel.Height / 2 - ThumbLength / 2, ThumbWidth, ThumbLength)
                        : new Rectangle(channel.Left + channel.Width / 2 - ThumbLength / 2, pos - ThumbWidth / 2, ThumbLength, ThumbWidth);
                    m.LParam = ToNative(thumb);
                    break;
                case TBM_GETTIC:
                    int value = Math.Min(bar.Maximum, bar.Minimum + wParam * Math.Max(1, bar.TickFrequency));
                    m.Result = (IntPtr)ValueToPixel(bar, channel, value);
                    break;
            }
            return m;
        }

        /// <summary>
        /// The channel runs along the middle of the bar, 8 px in from both ends, 4 px thick.
        /// </summary>
        private static Rectangle GetChannelRect(TrackBar bar)
        {
            Rectangle rc = bar.ClientRectangle;
            if (bar.Orientation == Orientation.Horizontal)
            {
                return new Rectangle(rc.Left + 8, rc.Top + rc.Height / 2 - 2, Math.Max(0, rc.Width - 16), 4);
            }
            return new Rectangle(rc.Left + rc.Width / 2 - 2, rc.Top + 8, 4, Math.Max(0, rc.Height - 16));
        }

        /// <summary>
        /// Horizontal bars grow to the right, vertical ones upwards (Maximum at the top).
        /// </summary>
        private static int ValueToPixel(TrackBar bar, Rectangle channel, int value)
        {
            float range = bar.Maximum - bar.Minimum;
            float ratio = range <= 0 ? 0f : (value - bar.Minimum) / range;
            if (bar.Orientation == Orientation.Horizontal)
            {
                return channel.Left + (int)Math.Round(channel.Width * ratio);
            }
            return channel.Bottom - (int)Math.Round(channel.Height * ratio);
        }

        private static IntPtr ToNative(Rectangle r)
        {
            NativeRect nr = new NativeRect { Left = r.Left, Top = r.Top, Right = r.Right, Bottom = r.Bottom };
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeRect)));
            Marshal.StructureToPtr(nr, ptr, false);
            return ptr;
        }

        /// <summary>
        /// An ellipse inside rect, or rect itself.
        /// </summary>
        public static GraphicsPath CreateGraphicsPath(Rectangle rect, bool ellipse)
        {
            GraphicsPath path = new GraphicsPath();
            if (ellipse)
            {
                path.AddEllipse(rect);
            }
            else
            {
                path.AddRectangle(rect);
            }
            return path;
        }

        /// <summary>
        /// rect with all four corners rounded; the corner size is a third of the shorter side,
        /// at most 8 px. Right and bottom edges are pulled in 1 px so a 1 px pen stays inside.
        /// </summary>
        public static GraphicsPath CreateRoundedRectanglePath(Rectangle rect)
        {
            Rectangle r = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            int radius = Math.Max(1, Math.Min(8, Math.Min(r.Width, r.Height) / 3));
            return GraphicsPathHelper.CreatePath(r, radius * 2, RoundStyle.All, false);
        }

        /// <summary>
        /// Draws image inside the control according to align. A negative margin draws the image
        /// at its own size; zero or more stretches it over the client area less the margin.
        /// </summary>
        public static void SimpleDrawBackground(Control control, Graphics g, Image image, ContentAlignment align, int margin)
        {
            Rectangle client = control.ClientRectangle;
            if (margin >= 0)
            {
                client.Inflate(-margin, -margin);
                g.DrawImage(image, client);
                return;
            }
            int x = client.Left;
            int y = client.Top;
            if ((align & WindowsFormsUtils.AnyCenterAlign) != 0)
            {
                x = client.Left + (client.Width - image.Width) / 2;
            }
            else if ((align & WindowsFormsUtils.AnyRightAlign) != 0)
            {
                x = client.Right - image.Width;
            }
            if ((align & WindowsFormsUtils.AnyMiddleAlign) != 0)
            {
                y = client.Top + (client.Height - image.Height) / 2;
            }
            else if ((align & WindowsFormsUtils.AnyBottomAlign) != 0)
            {
                y = client.Bottom - image.Height;
            }
            g.DrawImage(image, new Rectangle(x, y, image.Width, image.Height));
        }
    }

    /// <summary>
    /// Drawing calls chained on the paths and rectangles that PaintHelper builds.
    /// </summary>
    public static class PaintExtensions
    {
        /// <summary>
        /// Outlines the path with a 1 px pen.
        /// </summary>
        public static void Draw(this GraphicsPath path, Graphics g, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Outlines rect with a pen that runs from color1 to color2.
        /// </summary>
        public static void Draw(this Rectangle rect, Graphics g, Color color1, Color color2, LinearGradientMode mode)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, color1, color2, mode))
            using (Pen pen = new Pen(brush))
            {
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }

        /// <summary>
        /// Fills the path with a gradient from centerColor at the relative point (centerX, centerY)
        /// to the surround colours at the edge; scaleX/scaleY set the focus size.
        /// </summary>
        public static void GradientCenterAndSurround(this GraphicsPath path, Graphics g, Color centerColor, Color surroundColor1, Color surroundColor2, float centerX, float centerY, float scaleX, float scaleY)
        {
            RectangleF bounds = path.GetBounds();
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            using (PathGradientBrush brush = new PathGradientBrush(path))
            {
                brush.CenterColor = centerColor;
                brush.SurroundColors = new Color[] { surroundColor1, surroundColor2 };
                brush.CenterPoint = new PointF(bounds.X + bounds.Width * centerX, bounds.Y + bounds.Height * centerY);
                brush.FocusScales = new PointF(Math.Min(1f, 1f / scaleX), Math.Min(1f, 1f / scaleY));
                g.FillPath(brush, path);
            }
        }
    }
}
