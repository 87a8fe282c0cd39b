namespace AppControl.Properties
{
    /// <summary>
    /// Images of MyComboBox (border tile, drop-down arrow).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("AppControl.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Image InputH1 (placeholder).</summary>
        internal static System.Drawing.Bitmap InputH1
        {
            get
            {
                object obj = ResourceManager.GetObject("InputH1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image Spinner_Down_Icon (placeholder).</summary>
        internal static System.Drawing.Bitmap Spinner_Down_Icon
        {
            get
            {
                object obj = ResourceManager.GetObject("Spinner_Down_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
