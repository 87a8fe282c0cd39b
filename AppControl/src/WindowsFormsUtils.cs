using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// Masks that group the nine ContentAlignment values by row and column.
    /// </summary>
    public static class WindowsFormsUtils
    {
        /// <summary>
        /// Each ContentAlignment member is its own bit, so a value matches a mask when (value &amp;
        /// mask) != 0.
        /// </summary>
        public static readonly ContentAlignment AnyRightAlign = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;

        public static readonly ContentAlignment AnyLeftAlign = ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft;

        public static readonly ContentAlignment AnyCenterAlign = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;

        /// <summary>
        /// Row masks cross the column masks; MiddleCenter, for example, is in both AnyCenterAlign
        /// and AnyMiddleAlign.
        /// </summary>
        public static readonly ContentAlignment AnyTopAlign = ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight;

        public static readonly ContentAlignment AnyMiddleAlign = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;

        public static readonly ContentAlignment AnyBottomAlign = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
    }
}
