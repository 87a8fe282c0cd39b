using System;
using System.Globalization;

namespace AppHelper
{
    /// <summary>
    /// Number helpers for value controls.
    /// </summary>
    public static class Help
    {
        /// <summary>
        /// Number of decimal places the value is written with: 12 gives 0, 12.5 gives 1,
        /// -0.25 gives 2.
        /// </summary>
        public static int GetPlace(float value)
        {
            string text = ((decimal)value).ToString(CultureInfo.InvariantCulture);
            int dot = text.IndexOf('.');
            if (dot < 0)
                return 0;
            return text.TrimEnd('0').Length - dot - 1;
        }

        /// <summary>
        /// Rounds the value to the given number of decimal places, halves away from zero:
        /// FitTo(3.45f, 1) gives 3.5.
        /// </summary>
        public static float FitTo(float value, int places)
        {
            return (float)Math.Round((decimal)value, places, MidpointRounding.AwayFromZero);
        }
    }
}
