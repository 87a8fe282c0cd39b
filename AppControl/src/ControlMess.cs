/*
 * Static, process-wide styling state shared by controls: a window style, a fixed palette of
 * sixteen colors, a settable global color, fixed text and highlight colors, and two int-keyed
 * dictionaries for lock images and group colors. Nothing here is per-instance, so a setter such as
 * AppColor changes the value for every reader afterwards. The array and dictionaries are handed
 * out as the same objects the fields hold, so callers add, replace or remove entries in the shared
 * collections directly.
 */
using System.Collections.Generic;

using System.Drawing;

namespace AppControl
{
    /*
     * 总说明： 
     * 控件集
     * 优先使用颜色部分不使用默认颜色
     * 方便相关窗口控件统一
     *      ControlMess.TextColor
     *      ControlMess.AppColor
     * 其他 自定义色
     */

    public class ControlMess
    {
        /// <summary>
        /// Starts as SkyBlue and changes only through the AppStyle setter.
        /// </summary>
        private static AppStyle _appStyle = AppStyle.SkyBlue;        //窗口风格

        /// <summary>
        /// Sixteen entries, so valid indexes run 0 to 15: five groups of three followed by a last
        /// group of four.
        /// </summary>
        private static Color[] _colorList = new Color[]             //默认可选颜色集
        {                
                Color.FromArgb(128, 208, 255),
                Color.FromArgb(22, 154, 218),
                Color.FromArgb(40, 138, 221) ,

                Color.FromArgb(49, 166, 107),
                Color.FromArgb(218, 67, 78),
                Color.FromArgb(229, 98, 129),

                Color.FromArgb(177, 99, 159),
                Color.FromArgb(107, 81, 192),
                Color.FromArgb(89, 92, 160),

                Color.FromArgb(0, 130, 154),
                Color.FromArgb(79, 176, 172),
                Color.FromArgb(122, 197, 196),

                Color.FromArgb(155, 183, 214),
                Color.FromArgb(128, 77,77),
                Color.FromArgb(240, 188, 89),
                Color.FromArgb(207, 186, 170),
        };

        /// <summary>
        /// Starts empty; nothing here fills it, so entries come only from callers writing through
        /// ColorLockImage.
        /// </summary>
        private static Dictionary<int, System.Drawing.Bitmap> _ColorLockImage = new Dictionary<int, System.Drawing.Bitmap>();

        /// <summary>
        /// Used until the AppColor setter is called.
        /// </summary>
        private static Color _appColor = Color.FromArgb(46, 49, 145);     //全局色 默认蓝

        /// <summary>
        /// Starts empty; keyed by the int index described on GroupColor and filled by callers.
        /// </summary>
        private static Dictionary<int, Color> _GroupColor = new Dictionary<int, Color>();   //TagColor对应分组

        /// <summary>
        /// 全局色风格
        /// </summary>
        public static AppStyle AppStyle
        {
            get
            {                
                return _appStyle;
            }
            set
            {
                _appStyle = value;
            }
        }

        /// <summary>
        /// 默认颜色集合
        /// </summary>
        public static Color[] ColorList
        {
            get
            {
                return _colorList;
            }
        }

        public static Dictionary<int, System.Drawing.Bitmap> ColorLockImage
        {
            get
            {
                return _ColorLockImage;
            }
        }

        /// <summary>
        /// 全局色 默认蓝
        /// </summary>
        public static Color AppColor
        {
            get
            {
                return _appColor;
            }
            set
            {
                _appColor = value;
            }
        }

        /// <summary>
        /// 控件字体色 白
        /// </summary>
        public static Color TextColor
        {
            // Fixed and has no setter, unlike AppColor.
            get { return Color.White; }
        }

        /// <summary>
        /// 控件高亮色 黄
        /// </summary>
        public static Color ActiveTextColor
        {
            // Fixed; only AppColor among these colors can be changed.
            get { return Color.Yellow; }
        }

        /// <summary>
        /// 测点tagColor == index--分组color
        /// </summary>
        public static Dictionary<int, Color> GroupColor
        {
            get
            {
                return _GroupColor;
            }
        }
    }
}
