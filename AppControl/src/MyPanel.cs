/*
 * A Panel that paints extra decoration on top of the standard panel. OnPaintBackground fills a
 * rounded outline with PanelBackColor and stretches PanelBackImage over it. OnPaint draws an
 * optional rounded border, then a frame chosen by Border3DStyle: either one of the plain styles or
 * a set of edge flags handled by DrawEdges. The rounded outline comes from
 * GraphicsPathHelper.CreatePath with the Radius and RoundStyle settings. OnMouseWheel moves the
 * vertical scroll bar by the wheel delta when MouseWheelScroll is on and no mouse button is held.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    public class MyPanel  :Panel
    {
        public enum BorderMode
        {
            /// <summary>
            /// The plain styles count up from 0 to 22 and stay below 0x100, so they never share
            /// bits with the edge flags, and OnPaint can tell the two kinds apart with a mask.
            /// </summary>
            RaisedOuter = 0,
            Raised,
            RaisedSunken,
            SunkenOuter,
            SunkenRaised,
            Sunken,
            None,
            ColorRaised,
            /// <summary>Full frame in BorderColor (the flat styles below all draw it).</summary>
            Single,
            FixedSingle,
            Flat,
            FlatBorder,
            FlatShow,
            FlatInRectangle,
            FingerFlat,
            Rectangle,
            Etched,
            RaisedInner,
            Notify,
            FillInRectI,
            /// <summary>Frame drawn twice, the second 2 px inside the first.</summary>
            FixedDouble,
            /// <summary>No frame.</summary>
            NoFill,
            /// <summary>Bottom line only.</summary>
            BottomOut,
            /// <summary>Edge flags; combine them with | to draw only those edges.</summary>
            Left = 0x100,
            Top = 0x200,
            Right = 0x400,
            Bottom = 0x800,
            /// <summary>
            /// Bottom_Right draws only the right and bottom edges; All draws all four.
            /// </summary>
            Bottom_Right = Bottom | Right,
            All = Left | Top | Right | Bottom
        }

        /// <summary>
        /// Starts at 0, which is RaisedOuter, so a new panel draws that frame until the style is
        /// changed; assigning the style does not repaint by itself.
        /// </summary>
        private BorderMode _border3DStyle;
        private Color _borderColor;
        /// <summary>
        /// Pen width of the frame, and also how far the frame is inset from the left and top edges.
        /// </summary>
        private float _borderWith;
        private bool _mouseWheelScroll;
        private Padding _padding;
        public MyPanel()
        {
        }

        public BorderMode Border3DStyle { get => _border3DStyle; set => _border3DStyle = value; }

        /// <summary>
        /// Hidden from the designer. The getter is derived from Border3DStyle, giving FixedSingle
        /// for every style but None, while the setter writes the base Panel property.
        /// </summary>
        [Browsable(false)]
        public new BorderStyle BorderStyle { get => _border3DStyle == BorderMode.None ? BorderStyle.None : BorderStyle.FixedSingle; set => base.BorderStyle = value; }
        [Category("附加属性"), Description("边框颜色"), DefaultValue(typeof(Color))]
        public Color BorderColor { get => _borderColor; set => _borderColor = value; }
        [Description("边框线条大小"), Category("附加属性"), DefaultValue(1.0f)]
        public float BorderWith { get => _borderWith; set => _borderWith = value; }
        [DefaultValue(1.0f), Description("指示鼠标滚轮滚动时是否引起滚动条滑动"), Category("附加属性")]
        public bool MouseWheelScroll { get => _mouseWheelScroll; set => _mouseWheelScroll = value; }
        [DefaultValue(typeof(Padding), "0"), Description("控件内部间距"), Category("附加属性")]
        public new Padding Padding { get => base.Padding; set => _padding = base.Padding = value; }

        private bool _drawBorder;
        private Color _panelBackColor = Color.Empty;
        private Image _panelBackImage;
        private int _radius;
        private RoundStyle _roundStyle = RoundStyle.None;

        /// <summary>Draws a BorderColor frame along the (rounded) panel outline.</summary>
        [Category("附加属性"), DefaultValue(false), Description("是否绘制圆角边框")]
        public bool DrawBorder { get => _drawBorder; set { _drawBorder = value; Invalidate(); } }
        /// <summary>Fill of the (rounded) panel outline; Color.Empty leaves the background as it is.</summary>
        [Category("附加属性"), Description("面板背景色")]
        public Color PanelBackColor { get => _panelBackColor; set { _panelBackColor = value; Invalidate(); } }
        /// <summary>Image stretched over the panel, above PanelBackColor.</summary>
        [Category("附加属性"), DefaultValue(null), Description("面板背景图")]
        public Image PanelBackImage { get => _panelBackImage; set { _panelBackImage = value; Invalidate(); } }
        /// <summary>
        /// Passed doubled to GraphicsPathHelper.CreatePath in both paint methods. Like the other
        /// settings in this group, assigning it invalidates the panel, so the change shows at once.
        /// </summary>
        [Category("附加属性"), DefaultValue(0), Description("圆角大小")]
        public int Radius { get => _radius; set { _radius = value; Invalidate(); } }
        [Category("附加属性"), DefaultValue(typeof(RoundStyle), "None"), Description("圆角样式")]
        public RoundStyle RoundStyle { get => _roundStyle; set { _roundStyle = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // One pixel comes off the width and height so the right and bottom sides of the
            // outline lie on the last visible pixels.
            Rectangle outline = new Rectangle(0, 0, Width - 1, Height - 1);
            if (!_panelBackColor.IsEmpty)
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = GraphicsPathHelper.CreatePath(outline, _radius * 2, _roundStyle, false))
                using (SolidBrush brush = new SolidBrush(_panelBackColor))
                {
                    e.Graphics.FillPath(brush, path);
                }
            }
            // The image is drawn after the fill and covers the whole client area, so the colour
            // shows only through the image's transparent parts.
            if (_panelBackImage != null)
            {
                e.Graphics.DrawImage(_panelBackImage, ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The rounded border is drawn first, so any Border3DStyle frame is painted over it.
            if (_drawBorder)
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = GraphicsPathHelper.CreatePath(new Rectangle(0, 0, Width - 1, Height - 1), _radius * 2, _roundStyle, false))
                using (Pen pen = new Pen(BorderColor))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
            
            // None and NoFill draw no frame; every other style goes on to the frame geometry.
            if (_border3DStyle == BorderMode.None || _border3DStyle == BorderMode.NoFill)
                return;
            
            // width and height are the positions of the right and bottom lines: with Width 100 and
            // BorderWith 2, the right line is at x 97 and the left line at x 2.
            float width = (float)(base.Width - 1) - this.BorderWith;
            float height = (float)(base.Height - 1) - this.BorderWith;
            PointF[] pointArr = null;
            PointF[] pointf = null;
            switch (_border3DStyle)
            {
                case BorderMode.Raised:
                case BorderMode.Sunken:
                case BorderMode.SunkenOuter:
                case BorderMode.ColorRaised:
                    // pointArr traces the left and top edges and pointf the right and bottom
                    // edges, so together they close the frame in BorderColor.
                    pointArr = new PointF[] { new PointF(this.BorderWith, height), new PointF(this.BorderWith, this.BorderWith), new PointF(width, this.BorderWith) };
                    pointf = new PointF[] { new PointF(width, this.BorderWith), new PointF(width, height), new PointF(this.BorderWith, height) };
                    break;

                case BorderMode.RaisedOuter:
                case BorderMode.RaisedSunken:
                case BorderMode.SunkenRaised:
                    pointArr = new PointF[] { new PointF(this.BorderWith, height + 2f), new PointF(this.BorderWith, this.BorderWith), new PointF(width + 2f, this.BorderWith) };
                    pointf = new PointF[] { new PointF(width + 2f, this.BorderWith), new PointF(width + 2f, height + 2f), new PointF(this.BorderWith, height + 2f) };
                    break;

                case BorderMode.BottomOut:
                    // A single two-point line along the bottom.
                    pointf = new PointF[] { new PointF(this.BorderWith, height), new PointF(width, height) };
                    break;

                default:
                    // Any value with an edge bit lands here. That includes a flag combined with a
                    // plain style, such as Left | Raised (0x101), which does not match case Raised
                    // and so draws only its left edge.
                    if (((int)_border3DStyle & (int)BorderMode.All) != 0)
                    {
                        // Edge flags: each set edge is drawn as its own line.
                        DrawEdges(e.Graphics, width, height);
                        return;
                    }
                    // The flat styles: the same closed frame as Raised.
                    pointArr = new PointF[] { new PointF(this.BorderWith, height), new PointF(this.BorderWith, this.BorderWith), new PointF(width, this.BorderWith) };
                    pointf = new PointF[] { new PointF(width, this.BorderWith), new PointF(width, height), new PointF(this.BorderWith, height) };
                    // FixedDouble adds an inner rectangle before the outer frame. With Width 100
                    // and BorderWith 1, the outer left and right lines are at x 1 and 98 and the
                    // inner ones at x 3 and 96.
                    if (_border3DStyle == BorderMode.FixedDouble)
                    {
                        using (Pen inner = new Pen(BorderColor, BorderWith))
                        {
                            e.Graphics.DrawRectangle(inner, this.BorderWith + 2f, this.BorderWith + 2f, width - this.BorderWith - 4f, height - this.BorderWith - 4f);
                        }
                    }
                    break;

            }
            // Both line sets use the same pen, so the raised and sunken styles differ only in
            // where the lines lie, not in colour.
            Pen pen3 = new Pen(BorderColor, BorderWith);
            if (pointArr != null)
            {
                e.Graphics.DrawLines(pen3, pointArr);
            }
            if (pointf != null)
            {
                e.Graphics.DrawLines(pen3, pointf);
            }
        }

        /// <summary>
        /// Draws the edges whose flags are set in Border3DStyle, inside the same bounds as the
        /// frame.
        /// </summary>
        private void DrawEdges(Graphics g, float width, float height)
        {
            // Each flag is tested on its own, so any combination of edges can be drawn; the lines
            // use the same corners as the full frame.
            using (Pen pen = new Pen(BorderColor, BorderWith))
            {
                if ((_border3DStyle & BorderMode.Left) == BorderMode.Left)
                    g.DrawLine(pen, this.BorderWith, this.BorderWith, this.BorderWith, height);
                if ((_border3DStyle & BorderMode.Top) == BorderMode.Top)
                    g.DrawLine(pen, this.BorderWith, this.BorderWith, width, this.BorderWith);
                if ((_border3DStyle & BorderMode.Right) == BorderMode.Right)
                    g.DrawLine(pen, width, this.BorderWith, width, height);
                if ((_border3DStyle & BorderMode.Bottom) == BorderMode.Bottom)
                    g.DrawLine(pen, this.BorderWith, height, width, height);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {

            // Control.MouseButtons is the live button state, so wheel scrolling is skipped while
            // any button is held.
            if (MouseButtons == MouseButtons.None && _mouseWheelScroll)
            {
                // An upward wheel turn (positive Delta) lowers the scroll value by Delta, clamped
                // at 0: from 50 a Delta of 120 gives 0, and from 300 it gives 180.
                if (e.Delta > 0 && base.VerticalScroll.Value > 1) //往上滚动
                {
                    if (base.VerticalScroll.Value - e.Delta >= 0)
                        base.VerticalScroll.Value -= e.Delta;
                    else
                        base.VerticalScroll.Value = 0;
                }
                


                // A downward wheel turn adds the absolute delta, clamped at Maximum: from 100 with
                // Maximum 1000, a Delta of -120 gives 220. The clamps keep each assignment within
                // 0 and Maximum.
                if (e.Delta < 0 && base.VerticalScroll.Value < base.VerticalScroll.Maximum)//往下滚动
                {
                    if (base.VerticalScroll.Value + Math.Abs(e.Delta) <= base.VerticalScroll.Maximum)
                        base.VerticalScroll.Value += Math.Abs(e.Delta);
                    else
                        base.VerticalScroll.Value = base.VerticalScroll.Maximum;
                }
            }
        
        }

    }
}
