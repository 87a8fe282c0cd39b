namespace AppControl
{
    /// <summary>
    /// Filter type image (HPF) that MyEqControl shows on its type button.
    /// </summary>
    internal class btn_HPF
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal btn_HPF()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("AppControl.btn_HPF", typeof(btn_HPF).Assembly);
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
