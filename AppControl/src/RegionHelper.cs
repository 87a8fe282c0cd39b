using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 区域对象
    /// </summary>
    public static class RegionHelper
    {
       
        /// <summary>
        /// 为控件创建一个椭圆区域
        /// </summary>
        public static void CreateRegion(Control control, Rectangle bounds)
        {
                      
        }

        /// <summary>
        /// 为控件创建一个矩形区域
        /// </summary>
        public static void CreateRegion(Control control, Rectangle bounds, int radius, RoundStyle roundStyle)
        {
            
        }

    }
}
