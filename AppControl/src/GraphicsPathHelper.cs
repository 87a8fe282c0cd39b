/*
 * Builds GraphicsPath outlines for control painting: rectangles with a chosen set of corners
 * rounded, and track bar thumb shapes. Both CreatePath overloads run the same switch over
 * RoundStyle, one on integer and one on float rectangles. Each non-rectangle style adds quarter
 * arcs and straight edges in clockwise screen order, then closes the figure so fills and strokes
 * treat it as one shape. CreateTrackBarThumbPath picks a plain rectangle, an inscribed ellipse or
 * a rounded outline sized from the rectangle's shorter side; its two-argument form forwards to the
 * three-argument one. No state is kept between calls, and each call returns a new path that the
 * caller owns and should dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AppControl
{

    /// <summary>
    /// Builds closed GraphicsPath outlines for rectangles with chosen corners rounded.
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// radius is the size of the square each corner arc is drawn in, while straight edges start
        /// radius away from the corner. GraphicsPath joins each segment's end to the next one's
        /// start with a straight line, so gaps are closed: radius 6 at 0,0 gives a top-left arc
        /// ending at (3,0) and a top edge starting at (6,0). correction grows every arc square by 1
        /// and moves right and bottom arcs 1 pixel inward to match.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            // A new path per call, handed to the caller; GraphicsPath wraps a native GDI+ object,
            // so whoever receives it should dispose it after drawing.
            GraphicsPath path = new GraphicsPath();
            // There is no default case, so a style value matched by no case returns this path with
            // no figures in it.
            switch (style)
            {
                // radius and correction have no effect here.
                case RoundStyle.None:
                    // AddRectangle adds an already closed figure, so this case needs no
                    // CloseFigure.
                    path.AddRectangle(rect);
                    break;
                // Only four corner arcs; the path's automatic joins form the straight edges.
                case RoundStyle.Radius:
                    // Arc angles run clockwise from the positive x axis in screen space: 180 is
                    // the left side of the square, 270 its top, 0 its right and 90 its bottom, so
                    // each 90 degree sweep traces one corner.
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    // With correction the square starts at rect.Right - radius - 1 and is radius +
                    // 1 wide, so its outer side still lands on rect.Right: Right 100 and radius 6
                    // give x 93 to 100.
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    // This arc starts at angle 0, the middle of its square's right side, while the
                    // previous arc ended at the middle of its own right side; the automatic join
                    // between them is the right edge.
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    // Joins the bottom-left arc's end, on the left side, back to the first arc's
                    // start, which forms the left edge.
                    path.CloseFigure();
                    break;
                //左上方
                case RoundStyle.TopLeft:
                    // Only this corner is curved; the three other corners are sharp, formed where
                    // the straight lines below meet.
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddLine(rect.Left + radius, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    // Stops radius below the top, and CloseFigure then joins it to the arc start
                    // at about radius / 2: radius 6 with Top 0 gives y 6 up to y 3.
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + radius);
                    path.CloseFigure();
                    break;
                //右上方
                case RoundStyle.TopRight:
                    // The figure starts at the top-right arc, so the top edge is added last and
                    // CloseFigure links its end at Right - radius to this arc's start at about
                    // Right - radius / 2.
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right - radius, rect.Top);
                    path.CloseFigure();
                    break;
                //右下方
                case RoundStyle.BottomRight:
                    // Sweeps from the right side of the lower-right square to its bottom; the
                    // figure then walks the bottom, left, top and right edges back up to Bottom -
                    // radius.
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddLine(rect.Right - radius, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom - radius);
                    // Links (Right, Bottom - radius) to the arc start about radius / 2 above the
                    // bottom.
                    path.CloseFigure();
                    break;
                //左下方
                case RoundStyle.BottomLeft:
                    // Starts at the bottom middle of the lower-left square and sweeps to its left
                    // side; the figure then goes up, across, down and back along the bottom to
                    // Left + radius.
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    path.AddLine(rect.Left, rect.Bottom - radius, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left + radius, rect.Bottom);
                    path.CloseFigure();
                    break;
                //左
                case RoundStyle.Left:
                    // Both left corners are rounded; the left edge itself comes from CloseFigure,
                    // which joins the lower arc's end to this arc's start.
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddLine(rect.Left + radius, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left + radius, rect.Bottom);
                    // This arc starts at the bottom middle of its square, so the automatic join
                    // covers the step from Left + radius to about Left + radius / 2.
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    path.CloseFigure();
                    break;
                //右
                case RoundStyle.Right:
                    // Both right corners are rounded; unlike the Left case, the right edge between
                    // the two arcs is an explicit line.
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    // The bottom runs from Right - radius all the way to rect.Left, so the
                    // bottom-left corner is square.
                    path.AddLine(rect.Right - radius, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right - radius, rect.Top);
                    path.CloseFigure();
                    break;
                //上
                case RoundStyle.Top:
                    // Only the top corners are rounded; the top edge is the automatic join from
                    // this arc's end near Left + radius / 2 to the next arc's start near Right -
                    // radius / 2.
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + radius);
                    path.CloseFigure();
                    break;
                //下
                case RoundStyle.Bottom:
                    // Only the bottom corners are rounded, starting at the right; the join from
                    // this arc's end to the next arc's start forms the bottom edge, drawn right to
                    // left.
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    path.AddLine(rect.Left, rect.Bottom - radius, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    // Ends radius above the bottom; CloseFigure joins it to the first arc's start
                    // on the right side.
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom - radius);
                    path.CloseFigure();
                    break;
                //默认
                case RoundStyle.All:
                    // Every corner is rounded and each edge is an explicit line from radius past
                    // one corner to radius before the next: a rectangle at X 0 and 100 wide with
                    // radius 6 gives a top line from x 6 to x 94.
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddLine(rect.Left + radius, rect.Top, rect.Right - radius, rect.Top);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    path.AddLine(rect.Left, rect.Bottom - radius, rect.Left, rect.Top + radius);
                    path.CloseFigure();
                    break;
            }
            return path;
        }
        /// <summary>
        /// Same shapes as the Rectangle overload with float coordinates; radius remains an int.
        /// </summary>
        public static GraphicsPath CreatePath(RectangleF rect, int radius, RoundStyle style, bool correction)
        {
            // Mirrors the integer overload case by case; the int radius and correction offsets are
            // added to float edges, so a rect at X 10.5 and 50 wide with radius 6 puts the right
            // arcs at x 54.5.
            GraphicsPath path = new GraphicsPath();
            // There is no default case here either, so an unmatched style also returns an empty
            // path.
            switch (style)
            {
                case RoundStyle.None:
                    // The RectangleF is added as it is, so fractional edges stay fractional
                    // instead of being rounded to whole pixels.
                    path.AddRectangle(rect);
                    break;
                case RoundStyle.Radius:
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    path.CloseFigure();
                    break;
                //左上方
                case RoundStyle.TopLeft:
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddLine(rect.Left + radius, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + radius);
                    path.CloseFigure();
                    break;
                //右上方
                case RoundStyle.TopRight:
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right - radius, rect.Top);
                    path.CloseFigure();
                    break;
                //右下方
                case RoundStyle.BottomRight:
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddLine(rect.Right - radius, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom - radius);
                    path.CloseFigure();
                    break;
                //左下方
                case RoundStyle.BottomLeft:
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    path.AddLine(rect.Left, rect.Bottom - radius, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left + radius, rect.Bottom);
                    path.CloseFigure();
                    break;
                //左
                case RoundStyle.Left:
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddLine(rect.Left + radius, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left + radius, rect.Bottom);
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    path.CloseFigure();
                    break;
                //右
                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddLine(rect.Right - radius, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right - radius, rect.Top);
                    path.CloseFigure();
                    break;
                //上
                case RoundStyle.Top:
                    // Float sums keep fractional positions: with Top 0.5 and radius 6, the right
                    // edge below this arc starts at y 6.5.
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + radius);
                    path.CloseFigure();
                    break;
                //下
                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    path.AddLine(rect.Left, rect.Bottom - radius, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom - radius);
                    path.CloseFigure();
                    break;
                //默认
                case RoundStyle.All:
                    path.AddArc(rect.Left, rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 180f, 90f);
                    path.AddLine(rect.Left + radius, rect.Top, rect.Right - radius, rect.Top);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Top, radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 270f, 90f);
                    path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
                    path.AddArc(rect.Right - radius - (correction ? 1 : 0), rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 0f, 90f);
                    path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
                    path.AddArc(rect.Left, rect.Bottom - radius - (correction ? 1 : 0), radius + (correction ? 1 : 0), radius + (correction ? 1 : 0), 90f, 90f);
                    // Runs the left edge from Bottom - radius up to Top + radius; CloseFigure then
                    // bridges the short gap to the first arc's start about radius / 2 below the
                    // top.
                    path.AddLine(rect.Left, rect.Bottom - radius, rect.Left, rect.Top + radius);
                    path.CloseFigure();
                    break;
            }
            // Returns the path to the caller, even when no case added a figure.
            return path;
        }

        /// <summary>
        /// 创建滑块Path。
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="arrowDirection">箭头样式：Up|Left|Down|Right</param>
        /// <returns>new path</returns>
        public static GraphicsPath CreateTrackBarThumbPath(Rectangle rect, ThumbArrowDirection arrowDirection)
        {
            // Same as the three-argument overload with buttonEllipse false.
            return CreateTrackBarThumbPath(rect, arrowDirection, false);
        }

        /// <summary>
        /// Left, Right, Up and Down all give a plain rectangle; any other direction gives an
        /// ellipse when buttonEllipse is set, otherwise a rounded outline.
        /// </summary>
        public static GraphicsPath CreateTrackBarThumbPath(Rectangle rect, ThumbArrowDirection arrowDirection, bool buttonEllipse)
        {
            GraphicsPath path = new GraphicsPath();

            // Arc square size is the shorter side; a 20x10 rect gives 10, so edges are offset by
            // 5.
            int wh = Math.Min(rect.Width, rect.Height);

            #region Thumb Arrow-Rectangle
            if ((arrowDirection == ThumbArrowDirection.Left) || (arrowDirection == ThumbArrowDirection.Right))
            {

                // rect is added unchanged, so the thumb outline fills the whole rectangle with
                // square corners.
                path.AddRectangle(rect);
            }
            else if ((arrowDirection == ThumbArrowDirection.Up)
                || (arrowDirection == ThumbArrowDirection.Down))
            {
                path.AddRectangle(rect);
            }
            #endregion
            #region Thumb Arrow-Ellipse
            else
            {
                // AddEllipse inscribes the ellipse in rect, touching the middle of each side; wh
                // is not used on this branch.
                if (buttonEllipse)
                    path.AddEllipse(rect);
                else
                {
                    // All four arcs use a wh square. A square rect makes the four squares
                    // coincide, so the outline is a full circle; a 20x10 rect gives a capsule with
                    // half-circle ends.
                    path.AddArc(rect.Left, rect.Top, wh, wh, 180f, 90f);
                    path.AddArc(rect.Right - wh, rect.Top, wh, wh, 270f, 90f);
                    // When the height equals wh and is even, Top + wh / 2 equals Bottom - wh / 2
                    // and this line has zero length, as in a 20x10 rect; it has length only when
                    // the rect is taller than it is wide.
                    path.AddLine(rect.Right, rect.Top + (wh / 2), rect.Right, rect.Bottom - (wh / 2));
                    path.AddArc(rect.Right - wh, rect.Bottom - wh, wh, wh, 0f, 90f);
                    path.AddLine(rect.Right - (wh / 2), rect.Bottom, rect.Left, rect.Bottom);
                    path.AddArc(rect.Left, rect.Bottom - wh, wh, wh, 90f, 90f);
                    // For an even wh this line ends exactly where the first arc starts, so
                    // CloseFigure adds no visible segment.
                    path.AddLine(rect.Left, rect.Bottom - (wh / 2), rect.Left, rect.Top + (wh / 2));
                    path.CloseFigure();
                }
            }
            #endregion

            // Every branch above adds exactly one figure to the path before it is returned.
            return path;
        }

    }
}
