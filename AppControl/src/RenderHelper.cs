using System;
using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// Colour arithmetic shared by the skinned menus, forms and pages.
    /// </summary>
    public static class RenderHelper
    {
        /// <summary>
        /// Shifts each channel of baseColor by the given amounts and keeps the result in 0..255.
        /// Example: (60,148,212) with r -35, g -24, b -9 gives (25,124,203).
        /// </summary>
        public static Color GetColor(Color baseColor, int a, int r, int g, int b)
        {
            int a0 = baseColor.A;
            int r0 = baseColor.R;
            int g0 = baseColor.G;
            int b0 = baseColor.B;
            a = a + a0 > 255 ? 255 : Math.Max(a + a0, 0);
            r = r + r0 > 255 ? 255 : Math.Max(r + r0, 0);
            g = g + g0 > 255 ? 255 : Math.Max(g + g0, 0);
            b = b + b0 > 255 ? 255 : Math.Max(b + b0, 0);
            return Color.FromArgb(a, r, g, b);
        }
    }
}
