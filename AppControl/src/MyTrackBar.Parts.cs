using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// The rest of MyTrackBar: the members the bar controls set on it (value offset, width, title
    /// tip, tick spacing mode, thumb images).
    /// </summary>
    public partial class MyTrackBar
    {
        private MyTrackBarActionMode _tickActionMode = MyTrackBarActionMode.Normal;
        private bool _titleVisible;
        private ToolTip _titleTip;

        /// <summary>Same as ButtonImage: the thumb is drawn from the images.</summary>
        [Category("附加属性"), DefaultValue(false)]
        public bool BarButtonImage
        {
            get { return this.ButtonImage; }
            set { this.ButtonImage = value; }
        }

        /// <summary>The value that position 1 of the bar stands for (the owner's minimum).</summary>
        [Category("附加属性"), DefaultValue(0)]
        public int MinValue { get; set; }

        /// <summary>Sets the width of the bar.</summary>
        [Browsable(false)]
        public int SizeWidth
        {
            get { return this.Width; }
            set { this.Width = Math.Max(0, value); }
        }

        /// <summary>Shows the value as a tip over the bar while it is moved.</summary>
        [Category("附加属性"), DefaultValue(false)]
        public bool TitleVisible
        {
            get { return this._titleVisible; }
            set
            {
                this._titleVisible = value;
                if (!value && this._titleTip != null)
                {
                    this._titleTip.Hide(this);
                }
            }
        }

        /// <summary>
        /// InPercentScale puts a tick at every tenth of the range (the bar then runs over a percent
        /// scale); Normal leaves TickFrequency as set.
        /// </summary>
        [Category("附加属性"), DefaultValue(typeof(MyTrackBarActionMode), "Normal")]
        public MyTrackBarActionMode TickTrackBarActionMode
        {
            get { return this._tickActionMode; }
            set
            {
                this._tickActionMode = value;
                if (value == MyTrackBarActionMode.InPercentScale)
                {
                    this.TickFrequency = Math.Max(1, (this.Maximum - this.Minimum) / 10);
                }
            }
        }

        protected override void OnScroll(EventArgs e)
        {
            if (this._titleVisible)
            {
                if (this._titleTip == null)
                {
                    this._titleTip = new ToolTip();
                }
                this._titleTip.Show((this.MinValue + this.Value).ToString(), this, this.PointToClient(Control.MousePosition).X, -20, 1000);
            }
            base.OnScroll(e);
        }
    }

    /// <summary>The colour set of a MyTrackBar.</summary>
    public class TrackBarColorTable
    {
        public TrackBarColorTable()
        {
            this.ThumbNormal = Color.FromArgb(70, Color.Black);
            this.ThumbHover = Color.FromArgb(150, Color.DodgerBlue);
            this.ThumbPressed = Color.FromArgb(180, Color.Blue);
            this.TrackBack = Color.FromArgb(240, 240, 240);
            this.TrackBar = Color.FromArgb(180, Color.DodgerBlue);
        }

        public Color ThumbNormal { get; set; }

        public Color ThumbHover { get; set; }

        public Color ThumbPressed { get; set; }

        public Color TrackBack { get; set; }

        public Color TrackBar { get; set; }
    }

    /// <summary>
    /// Carries the Graphics, orientation, thumb rectangle and pressed state for thumb drawing. The
    /// caller owns the Graphics.
    /// </summary>
    public class PaintThumbEventArgs : IDisposable
    {
        private Graphics _graphics;

        public PaintThumbEventArgs(Graphics g, Orientation orientation, Rectangle thumbRect, Thumb_Pressed pressed, NotPressed notPressed)
        {
            this._graphics = g;
            this.Orientation = orientation;
            this.ThumbRect = thumbRect;
            this.Pressed = pressed;
            this.NotPressed = notPressed;
        }

        public Graphics Graphics
        {
            get { return this._graphics; }
        }

        public Orientation Orientation { get; private set; }

        public Rectangle ThumbRect { get; private set; }

        public Thumb_Pressed Pressed { get; private set; }

        public NotPressed NotPressed { get; private set; }

        /// <summary>
        /// Only drops the Graphics reference and does not dispose it, so Graphics reads null
        /// afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            this._graphics = null;
        }
    }

    /// <summary>Paint arguments of the track; ClipRectangle is the track rectangle.</summary>
    public class PaintTrackArgs : PaintEventArgs
    {
        public PaintTrackArgs(Graphics g, Orientation orientation, Rectangle trackRect)
            : base(g, trackRect)
        {
            this.Orientation = orientation;
            this.TrackRect = trackRect;
        }

        public Orientation Orientation { get; private set; }

        public Rectangle TrackRect { get; private set; }
    }

    /// <summary>Paint arguments of the background; ClipRectangle is the area to fill.</summary>
    public class PaintBackgroundEventArgs : PaintEventArgs
    {
        public PaintBackgroundEventArgs(Graphics g, Color backColor, Rectangle bounds)
            : base(g, bounds)
        {
            this.BackColor = backColor;
        }

        public Color BackColor { get; private set; }
    }

    /// <summary>State of a track bar thumb.</summary>
    public enum TrackBarThumbState
    {
        Normal = 1,
        Hot = 2,
        Pressed = 3,
        Disabled = 5,
    }

    /// <summary>Geometry of a standard track bar's thumb.</summary>
    public static class TrackBarRenderer
    {
        /// <summary>Thumb size across the bar (for a horizontal bar: its height).</summary>
        private const int ThumbThickness = 21;

        /// <summary>Thumb size along the bar (for a horizontal bar: its width).</summary>
        private const int ThumbLength = 11;

        /// <summary>Room between the control's edge and the ends of the channel.</summary>
        private const int ChannelIndent = 8;

        /// <summary>
        /// The thumb's rectangle in the bar's client coordinates for its current value: it is
        /// centred on the value's position along the channel. The state does not change the size.
        /// </summary>
        public static Rectangle GetBounds(TrackBar bar, TrackBarThumbState state)
        {
            bool horizontal = bar.Orientation == Orientation.Horizontal;
            int along = horizontal ? bar.ClientSize.Width : bar.ClientSize.Height;
            int across = horizontal ? bar.ClientSize.Height : bar.ClientSize.Width;
            int length = Math.Max(1, along - 2 * ChannelIndent);
            int span = bar.Maximum - bar.Minimum;
            double share = span <= 0 ? 0.0 : (double)(bar.Value - bar.Minimum) / span;
            int centre = horizontal
                ? ChannelIndent + (int)Math.Round(share * length)
                : ChannelIndent + length - (int)Math.Round(share * length);
            int thickness = Math.Min(ThumbThickness, Math.Max(1, across));
            int top = Math.Max(0, (across - thickness) / 2);
            return horizontal
                ? new Rectangle(centre - ThumbLength / 2, top, ThumbLength, thickness)
                : new Rectangle(top, centre - ThumbLength / 2, thickness, ThumbLength);
        }
    }
}
