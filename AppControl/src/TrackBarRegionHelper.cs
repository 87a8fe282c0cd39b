/*
 * Sets a control's clipping Region from a path built by GraphicsPathHelper.CreatePath, merging it
 * into any region the control already has. MyTrackBar calls the two-argument form on every
 * background paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    public static class TrackBarRegionHelper
    {
        public static void CreateRegion(Control control, Rectangle bounds, int radius, RoundStyle TrackRoundStyle)
        {
            Region region = control.Region;
            GraphicsPath path = GraphicsPathHelper.CreatePath(bounds, radius, TrackRoundStyle, false);
            if (region == null)
            {
                region = new Region(path);
            }
            else
            {
                // Union only adds area, so repeated calls never shrink the control's region; the
                // combined region is assigned back at the end.
                region.Union(path);
            }
            control.Region = region;
        }
        public static void CreateRegion(Control control, Rectangle bounds)
        {
            Region region = control.Region;
            GraphicsPath path = GraphicsPathHelper.CreatePath(bounds, 3, RoundStyle.None, false);
            if (region == null)
            {
                region = new Region(path);
            }
            else
            {
                region.Union(path);
            }
            control.Region = region;
        }
    }
}
