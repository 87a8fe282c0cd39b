namespace AppHelper
{
    /// <summary>
    /// The language of the program's own fixed texts.
    /// </summary>
    public static class LanguageHelper
    {
        /// <summary>
        /// CN and Chinese are the same language under two names.
        /// </summary>
        public enum Language
        {
            CN = 0,
            Chinese = CN,
            EN = 1,
        }

        private static Language _appLanguage = Language.CN;

        public static Language AppLanguage
        {
            get { return _appLanguage; }
            set { _appLanguage = value; }
        }
    }
}
