using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AppControl
{
    /// <summary>
    /// A copy of a bitmap that can be recoloured in HSV space.
    /// </summary>
    public class MyImage
    {
        private readonly Bitmap _img;

        /// <summary>Copies source (32 bpp ARGB), so source may be disposed afterwards.</summary>
        public MyImage(Bitmap source)
        {
            _img = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(_img))
            {
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
            }
        }

        /// <summary>The (recoloured) image; it stays valid after this object is dropped.</summary>
        public Bitmap Img
        {
            get { return _img; }
        }

        /// <summary>
        /// Gives every pixel the hue hue (degrees, 0..360), multiplies its saturation by sat and
        /// its value by val (results kept in 0..1). Alpha is kept.
        /// </summary>
        public void AdjustHSV(int hue, float sat, float val)
        {
            Rectangle rect = new Rectangle(0, 0, _img.Width, _img.Height);
            BitmapData data = _img.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int bytes = Math.Abs(data.Stride) * _img.Height;
            byte[] buffer = new byte[bytes];
            Marshal.Copy(data.Scan0, buffer, 0, bytes);
            float h = ((hue % 360) + 360) % 360;
            for (int y = 0; y < _img.Height; y++)
            {
                int row = y * Math.Abs(data.Stride);
                for (int x = 0; x < _img.Width; x++)
                {
                    int i = row + x * 4;
                    float b = buffer[i] / 255f;
                    float g = buffer[i + 1] / 255f;
                    float r = buffer[i + 2] / 255f;
                    float max = Math.Max(r, Math.Max(g, b));
                    float min = Math.Min(r, Math.Min(g, b));
                    float s = max <= 0f ? 0f : (max - min) / max;
                    float v = max;
                    s = Math.Max(0f, Math.Min(1f, s * sat));
                    v = Math.Max(0f, Math.Min(1f, v * val));
                    HsvToRgb(h, s, v, out r, out g, out b);
                    buffer[i] = (byte)Math.Round(b * 255f);
                    buffer[i + 1] = (byte)Math.Round(g * 255f);
                    buffer[i + 2] = (byte)Math.Round(r * 255f);
                }
            }
            Marshal.Copy(buffer, 0, data.Scan0, bytes);
            _img.UnlockBits(data);
        }

        private static void HsvToRgb(float h, float s, float v, out float r, out float g, out float b)
        {
            float c = v * s;
            float hp = h / 60f;
            float x = c * (1f - Math.Abs(hp % 2f - 1f));
            float m = v - c;
            switch ((int)hp % 6)
            {
                case 0: r = c; g = x; b = 0f; break;
                case 1: r = x; g = c; b = 0f; break;
                case 2: r = 0f; g = c; b = x; break;
                case 3: r = 0f; g = x; b = c; break;
                case 4: r = x; g = 0f; b = c; break;
                default: r = c; g = 0f; b = x; break;
            }
            r += m;
            g += m;
            b += m;
        }
    }
}
