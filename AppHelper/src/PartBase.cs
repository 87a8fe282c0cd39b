using System.Drawing;
using System.Reflection;

namespace AppHelper
{
    /// <summary>
    /// One piece of a skinned frame: the image it shows normally, with the mouse over it and with
    /// the mouse pressed, looked up by the part's name among embedded images (&lt;name&gt;,
    /// &lt;name&gt;_over, &lt;name&gt;_down; a missing state image falls back to the normal one).
    /// </summary>
    public class PartBase
    {
        private Image _originalImage;
        private Image _mouseOverImage;
        private Image _mouseDownImage;

        /// <summary>
        /// assembly holds the images (null: this library's AppResource.Images); partName is the
        /// image name; image, when given, is the normal image instead of the one looked up.
        /// </summary>
        public PartBase(Assembly assembly, string partName, Image image)
        {
            this._originalImage = image ?? LoadImage(assembly, partName);
            this._mouseOverImage = LoadImage(assembly, partName + "_over") ?? this._originalImage;
            this._mouseDownImage = LoadImage(assembly, partName + "_down") ?? this._mouseOverImage;
            this.CurrentImage = this._originalImage;
        }

        public Image OriginalImage
        {
            get { return this._originalImage; }
        }

        public Image MouseOverImage
        {
            get { return this._mouseOverImage; }
        }

        public Image MouseDownImage
        {
            get { return this._mouseDownImage; }
        }

        /// <summary>
        /// The image the part shows now.
        /// </summary>
        public Image CurrentImage { get; set; }

        /// <summary>
        /// Where the part sits in its frame.
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// Width of the image the part shows now; 0 without an image.
        /// </summary>
        public int Width
        {
            get { return this.CurrentImage == null ? 0 : this.CurrentImage.Width; }
        }

        private static Image LoadImage(Assembly assembly, string name)
        {
            if (assembly == null)
                return AppResource.RResource.GetImage(name);
            using (System.IO.Stream stream = assembly.GetManifestResourceStream(name + ".png"))
            {
                if (stream == null)
                    return null;
                using (Image loaded = Image.FromStream(stream))
                {
                    return new Bitmap(loaded);
                }
            }
        }
    }
}
