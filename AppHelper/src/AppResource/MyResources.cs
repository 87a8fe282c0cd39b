using System.Collections.Generic;
using System.Drawing;

namespace AppResource
{
    /// <summary>
    /// Fonts shared by the controls. A font is made once per name and size and then handed out
    /// again, so controls that ask for it while painting do not make a new one each time.
    /// </summary>
    public class MyResources
    {
        private static readonly MyResources _instance = new MyResources();
        private readonly Dictionary<string, Font> _fonts = new Dictionary<string, Font>();

        private MyResources()
        {
        }

        public static MyResources Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Gives the font of the family name at size points; an empty name means the default
        /// font family of the system.
        /// </summary>
        public void getFont(string name, int size, out Font font)
        {
            string key = name + "|" + size;
            lock (this._fonts)
            {
                if (!this._fonts.TryGetValue(key, out font))
                {
                    FontFamily family = string.IsNullOrEmpty(name) ? SystemFonts.DefaultFont.FontFamily : new FontFamily(name);
                    font = new Font(family, size);
                    this._fonts[key] = font;
                }
            }
        }
    }
}
