/*
 * Shared drawing values for the controls: fixed flags, an empty rectangle, a centred StringFormat
 * and alignment masks, plus three shortcuts that each pass a rectangle, radius and RoundStyle to
 * GraphicsPathHelper.CreatePath with true as the last argument.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using AppControl;

namespace AppHelper
{
    /// <summary>Shared constants and rounded shapes for the controls.</summary>
    public static class CommonHelper
    {
        public static readonly bool bTrue = true;
        public static readonly bool bFalse = false;
        public static readonly float fOne = 1f;
        public static readonly Rectangle EmptyRect = Rectangle.Empty;
        /// <summary>
        /// Unlike the readonly fields above, cRect is writable and static, so every caller shares
        /// one value.
        /// </summary>
        public static Rectangle cRect = Rectangle.Empty;

        /// <summary>
        /// Takes style before radius but passes them to CreatePath as (rect, radius, style).
        /// </summary>
        public static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, RoundStyle style, int radius)
        {
            return GraphicsPathHelper.CreatePath(rect, radius, style, true);
        }
    }

    /// <summary>Text alignment masks and rounded paths used by the buttons.</summary>
    public static class Helper
    {
        /// <summary>
        /// One shared instance, so a change made to it by any caller alters text centring for all
        /// others.
        /// </summary>
        public static readonly StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        /// <summary>
        /// Holds the Center and Right values of all three rows, which is every alignment except the
        /// Left ones.
        /// </summary>
        public const ContentAlignment hAlign = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter | ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
        public const ContentAlignment leftAlign = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
        /// <summary>
        /// Holds the Middle and Bottom values of all three columns, which is every alignment except
        /// the Top ones.
        /// </summary>
        public const ContentAlignment vAlign = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight | ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
        public const ContentAlignment topAlign = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;

        public static GraphicsPath GetRoundedCorners(Rectangle rect, int radius, RoundStyle style)
        {
            return GraphicsPathHelper.CreatePath(rect, radius, style, true);
        }

        public static GraphicsPath GetRoundPathPlus(Rectangle rect, int radius)
        {
            return GraphicsPathHelper.CreatePath(rect, radius, RoundStyle.All, true);
        }
    }
}
