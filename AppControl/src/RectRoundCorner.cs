using System.Drawing;
using System.Drawing.Drawing2D;

namespace AppControl
{
    /// <summary>
    /// Rounds the corners of a filled bar (MyLevel): the corners are cut back to the background
    /// and filled again with an arc, leftRadius at the left end, rightRadius at the right end
    /// (0 = square corner).
    /// </summary>
    public class RectRoundCorner
    {
        public RectRoundCorner()
        {
        }

        /// <summary>
        /// Fills rect with color as a rectangle whose left corners have radius leftRadius and right
        /// corners radius rightRadius; what lay under the cut corners is cleared to transparent.
        /// </summary>
        public void RoundRectangle(ref Graphics g, RectangleF rect, Color color, int leftRadius, int rightRadius)
        {
            if (rect.Width <= 0f || rect.Height <= 0f)
            {
                return;
            }
            float l = System.Math.Min(leftRadius * 2f, System.Math.Min(rect.Width, rect.Height));
            float r = System.Math.Min(rightRadius * 2f, System.Math.Min(rect.Width, rect.Height));
            using (GraphicsPath path = new GraphicsPath())
            {
                if (l > 0f)
                {
                    path.AddArc(rect.Left, rect.Top, l, l, 180f, 90f);
                }
                else
                {
                    path.AddLine(rect.Left, rect.Top, rect.Left, rect.Top);
                }
                if (r > 0f)
                {
                    path.AddArc(rect.Right - r, rect.Top, r, r, 270f, 90f);
                    path.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0f, 90f);
                }
                else
                {
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                }
                if (l > 0f)
                {
                    path.AddArc(rect.Left, rect.Bottom - l, l, l, 90f, 90f);
                }
                else
                {
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Bottom);
                }
                path.CloseFigure();
                using (Region outside = new Region(rect))
                {
                    outside.Exclude(path);
                    CompositingMode mode = g.CompositingMode;
                    g.CompositingMode = CompositingMode.SourceCopy;
                    using (SolidBrush clear = new SolidBrush(Color.Transparent))
                    {
                        g.FillRegion(clear, outside);
                    }
                    g.CompositingMode = mode;
                }
                SmoothingMode smoothing = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillPath(brush, path);
                }
                g.SmoothingMode = smoothing;
            }
        }
    }
}
