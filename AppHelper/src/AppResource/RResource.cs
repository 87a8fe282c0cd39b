using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;

namespace AppResource
{
    /// <summary>
    /// Resources of the controls: glyph texts from RResource.resx and images embedded under
    /// AppResource.Images, looked up by key.
    /// </summary>
    public static class RResource
    {
        private static readonly ResourceManager _texts = new ResourceManager("AppResource.RResource", typeof(RResource).Assembly);
        private static readonly Dictionary<string, Image> _images = new Dictionary<string, Image>();

        /// <summary>Glyph of a muted channel.</summary>
        public static string MuteOne { get { return _texts.GetString("MuteOne"); } }

        /// <summary>Glyph of a channel that is not muted.</summary>
        public static string MuteZero { get { return _texts.GetString("MuteZero"); } }

        /// <summary>Glyph of an inverted phase.</summary>
        public static string PhaseOne { get { return _texts.GetString("PhaseOne"); } }

        /// <summary>Glyph of a normal phase.</summary>
        public static string PhaseZero { get { return _texts.GetString("PhaseZero"); } }

        /// <summary>Tick mark of a precision scale (8 x 16).</summary>
        public static Image Tickline { get { return GetImage("Tickline"); } }

        /// <summary>
        /// The embedded image named key (AppResource.Images.&lt;key&gt;.png), or null when there
        /// is none. Each image is loaded once and then shared.
        /// </summary>
        internal static Image GetImage(string key)
        {
            lock (_images)
            {
                Image image;
                if (_images.TryGetValue(key, out image))
                    return image;
                Assembly asm = typeof(RResource).Assembly;
                using (Stream stream = asm.GetManifestResourceStream("AppResource.Images." + key + ".png"))
                {
                    if (stream != null)
                    {
                        using (Image loaded = Image.FromStream(stream))
                        {
                            image = new Bitmap(loaded);
                        }
                    }
                }
                _images[key] = image;
                return image;
            }
        }
    }
}
