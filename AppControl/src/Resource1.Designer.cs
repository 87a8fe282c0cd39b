namespace AppControl
{
    /// <summary>
    /// Thumb images of MyTrackBar: normal / pressed, ellipse / rectangle, horizontal / vertical.
    /// </summary>
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource1()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("AppControl.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Image nor_ellipse_h (placeholder).</summary>
        internal static System.Drawing.Bitmap nor_ellipse_h
        {
            get
            {
                object obj = ResourceManager.GetObject("nor_ellipse_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image nor_ellipse_v (placeholder).</summary>
        internal static System.Drawing.Bitmap nor_ellipse_v
        {
            get
            {
                object obj = ResourceManager.GetObject("nor_ellipse_v", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image nor_rect_h (placeholder).</summary>
        internal static System.Drawing.Bitmap nor_rect_h
        {
            get
            {
                object obj = ResourceManager.GetObject("nor_rect_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image nor_rect_v (placeholder).</summary>
        internal static System.Drawing.Bitmap nor_rect_v
        {
            get
            {
                object obj = ResourceManager.GetObject("nor_rect_v", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image pre_ellipse_h (placeholder).</summary>
        internal static System.Drawing.Bitmap pre_ellipse_h
        {
            get
            {
                object obj = ResourceManager.GetObject("pre_ellipse_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image pre_ellipse_v (placeholder).</summary>
        internal static System.Drawing.Bitmap pre_ellipse_v
        {
            get
            {
                object obj = ResourceManager.GetObject("pre_ellipse_v", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image pre_rect_h (placeholder).</summary>
        internal static System.Drawing.Bitmap pre_rect_h
        {
            get
            {
                object obj = ResourceManager.GetObject("pre_rect_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Image pre_rect_v (placeholder).</summary>
        internal static System.Drawing.Bitmap pre_rect_v
        {
            get
            {
                object obj = ResourceManager.GetObject("pre_rect_v", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
