namespace AppControl
{
    /// <summary>Checks shared by the input controls.</summary>
    public static class PublicControl
    {
        /// <summary>
        /// True for a character that can be typed into a number: a digit, '.', '-' or a control
        /// key such as backspace.
        /// </summary>
        public static bool IsNumber(char c)
        {
            return char.IsDigit(c) || c == '.' || c == '-' || char.IsControl(c);
        }
    }

    /// <summary>Fixed settings of the controls.</summary>
    public static class Parameters
    {
        /// <summary>Back image of MyTextBar's scale, relative to the program folder.</summary>
        public const string PARAMETER_TEXTBAR_BACKIMAGE_FILENAME = "Skin\\TextBarBack.png";
    }
}
