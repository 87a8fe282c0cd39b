namespace TorveRio.Properties
{
    /// <summary>
    /// Lamp images of RoutingControl's input buttons (off / on).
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
                    resourceMan = new global::System.Resources.ResourceManager("TorveRio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Image Lamp_off_1 (placeholder).</summary>
        internal static System.Drawing.Bitmap Lamp_off_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Lamp_off_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image Lamp_on_1 (placeholder).</summary>
        internal static System.Drawing.Bitmap Lamp_on_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Lamp_on_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
