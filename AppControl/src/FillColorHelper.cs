using System;

namespace AppControl
{
    /// <summary>
    /// Alpha values for the white highlight that MyLightButton lays over its top half.
    /// </summary>
    public static class FillColorHelper
    {
        /// <summary>
        /// Alpha at the start of the highlight: Opacity (0..255) is kept inside that range.
        /// </summary>
        public static int GetFillBeginOpacity(int opacity)
        {
            return Math.Min(255, Math.Max(0, opacity));
        }

        /// <summary>
        /// Alpha at the end of the highlight: a third of the start, so the band fades out.
        /// </summary>
        public static int GetFillEndOpacity(int opacity)
        {
            return GetFillBeginOpacity(opacity) / 3;
        }
    }
}
