namespace AppControl
{
    /// <summary>
    /// Filter type image (LShelf) that MyEqControl shows on its type button.
    /// </summary>
    internal class btn_LShelf
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal btn_LShelf()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("AppControl.btn_LShelf", typeof(btn_LShelf).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Image ValSet (placeholder).</summary>
        internal static System.Drawing.Bitmap ValSet
        {
            get
            {
                object obj = ResourceManager.GetObject("ValSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
