using System.Drawing;
using System.Drawing.Drawing2D;

namespace AppControl
{
    public partial class MyTextScreen
    {
        /// <summary>
        /// The connection progress bar: a dark groove over rect, filled from the left by
        /// Value / MaxValue (kept in 0..1) with a light-to-dark gradient in LargeForeColor.
        /// </summary>
        private void DrawProgressBar(Graphics g, RectangleF rect)
        {
            if (rect.Width <= 0f || rect.Height <= 0f)
            {
                return;
            }
            float ratio = this._maxValue > 0f ? this._value / this._maxValue : 0f;
            if (ratio < 0f)
            {
                ratio = 0f;
            }
            if (ratio > 1f)
            {
                ratio = 1f;
            }
            using (SolidBrush groove = new SolidBrush(Color.FromArgb(80, 0, 0, 0)))
            {
                g.FillRectangle(groove, rect);
            }
            RectangleF filled = new RectangleF(rect.X, rect.Y, rect.Width * ratio, rect.Height);
            if (filled.Width > 0f)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(220, this._largeForeColor), Color.FromArgb(120, this._largeForeColor), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, filled);
                }
            }
            using (Pen pen = new Pen(Color.FromArgb(160, this._largeForeColor)))
            {
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }
    }
}
