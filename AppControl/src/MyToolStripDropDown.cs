/*
 * Drop-down whose VScroll getter returns CommonHelper.bTrue. Assigning VScroll ignores the value
 * and instead sets paint styles: double buffering with all painting in WM_PAINT, transparent back
 * colour per CommonHelper.bFalse, and redraw on resize.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AppHelper;

namespace AppControl
{
    public class MyToolStripDropDown : ToolStripDropDown
    {
        public bool VScroll
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CommonHelper.bTrue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, CommonHelper.bTrue);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, CommonHelper.bFalse);
                this.SetStyle(ControlStyles.ResizeRedraw, CommonHelper.bTrue);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyToolStripDropDown()
        {
        }
    }
}
