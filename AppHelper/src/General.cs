using System.Drawing;
using System.IO;

namespace AppHelper
{
    public static class General
    {
        /// <summary>
        /// Loads an image from a file without keeping the file open. Returns null when the file
        /// does not exist or is not an image.
        /// </summary>
        public static Image LoadImageFromFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return null;
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(fileName)))
                using (Image image = Image.FromStream(ms))
                {
                    return new Bitmap(image);
                }
            }
            catch (System.ArgumentException)
            {
                return null;
            }
        }
    }
}
