using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Fader with a float value. The thumb (an image or a drawn cap) runs along a track line that is
    /// filled in TrackBarColor from Minimum up to the value; ticks are drawn beside the line.
    /// Vertical bars have Maximum at the top. Mouse (click, drag, wheel, double click), arrow and
    /// page keys change the value; every change raises ValueChanged and TextChanged, changes made
    /// by the user also raise Scroll.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    [DefaultProperty("Value")]
    public class MyNewTrackBar : Control
    {
        private float _value;
        private float _minimum;
        private float _maximum = 10f;
        private float _smallChange = 1f;
        private float _largeChange = 5f;
        private int _tickFrequency = 1;
        private int _smallTickFrequency;
        private int _smallTickWidth = 1;
        private int _tickMultiple = 100;
        private int _defaultValue;
        private int _indentHeight;
        private int _indentWidth;
        private int _trackLineHeight = 4;
        private int _range = 10;
        private Orientation _orientation = Orientation.Horizontal;
        private TickStyle _tickStyle = TickStyle.BottomRight;
        private MyDrcControl.TickMode _tickType = MyDrcControl.TickMode.Standard;
        private Size _trackerSize = new Size(11, 21);
        private bool _trackerImage;
        private bool _hideTrackLine;
        private bool _doubleClickDefault;
        private bool _activity;
        private bool _editName;
        private Color _borderColor = Color.Empty;
        private Color _tickColor = Color.FromArgb(64, 64, 64);
        private Color _trackBorder = Color.FromArgb(109, 109, 109);
        private Color _trackerColor = Color.FromArgb(24, 130, 198);
        private Color _trackInnerBorder = Color.Empty;
        private Color _trackLineColor = Color.FromArgb(90, 93, 90);
        private Color _trackBarColor = Color.SkyBlue;
        private Color _trackBackColor = Color.Empty;
        private Color _thumbDark = Color.FromArgb(96, 96, 96);
        private Color _thumbLit = Color.FromArgb(250, 250, 250);
        private Color _thumbMid = Color.FromArgb(200, 200, 200);
        private Image _normalImage;
        private Image _hoverImage;
        private Image _pressedImage;
        private Image _enableImage;
        private Image _activityImage;
        private Image _trackBackImage;
        private readonly string[] _arrPText = new string[8];
        private bool _hover;
        private bool _dragging;
        private int _dragOffset;

        public MyNewTrackBar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
            this.Size = new Size(104, 45);
            base.Text = this._value.ToString();
        }

        /// <summary>Raised on every change of Value, with the new value.</summary>
        [Category("附加属性")]
        public event ValueChangedHandler ValueChanged;

        /// <summary>Raised when the user moves the thumb (mouse, wheel or keys).</summary>
        [Category("附加属性")]
        public event EventHandler Scroll;

        #region value range

        /// <summary>The value, clamped to Minimum..Maximum.</summary>
        [Category("附加属性"), DefaultValue(0f)]
        public float Value
        {
            get { return this._value; }
            set
            {
                float v = this.Clamp(value);
                if (v == this._value)
                {
                    return;
                }
                this._value = v;
                base.Text = v.ToString();
                this.Invalidate();
                this.OnValueChanged(v);
            }
        }

        /// <summary>Lower end; raising it above the value pulls the value up.</summary>
        [Category("附加属性"), DefaultValue(0f)]
        public float Minimum
        {
            get { return this._minimum; }
            set
            {
                this._minimum = value;
                if (this._maximum < value)
                {
                    this._maximum = value;
                }
                this.Value = this._value;
                this.Invalidate();
            }
        }

        /// <summary>Upper end; lowering it below the value pulls the value down.</summary>
        [Category("附加属性"), DefaultValue(10f)]
        public float Maximum
        {
            get { return this._maximum; }
            set
            {
                this._maximum = value;
                if (this._minimum > value)
                {
                    this._minimum = value;
                }
                this.Value = this._value;
                this.Invalidate();
            }
        }

        /// <summary>Step of the arrow keys and the wheel, and the grid a drag snaps to (0: no snapping).</summary>
        [Category("附加属性"), DefaultValue(1f)]
        public float SmallChange
        {
            get { return this._smallChange; }
            set { this._smallChange = value; }
        }

        /// <summary>Step of the page keys.</summary>
        [Category("附加属性"), DefaultValue(5f)]
        public float LargeChange
        {
            get { return this._largeChange; }
            set { this._largeChange = value; }
        }

        /// <summary>Value set by a double click when DoubleClickDefault is on.</summary>
        [Category("附加属性"), DefaultValue(0)]
        public int DefaultValue
        {
            get { return this._defaultValue; }
            set { this._defaultValue = value; }
        }

        [Category("附加属性"), DefaultValue(false)]
        public bool DoubleClickDefault
        {
            get { return this._doubleClickDefault; }
            set { this._doubleClickDefault = value; }
        }

        #endregion

        #region look

        [Category("附加属性"), DefaultValue(typeof(Orientation), "Horizontal")]
        public Orientation Orientation
        {
            get { return this._orientation; }
            set { this._orientation = value; this.Invalidate(); }
        }

        /// <summary>Side(s) of the track that carry ticks.</summary>
        [Category("附加属性"), DefaultValue(typeof(TickStyle), "BottomRight")]
        public TickStyle TickStyle
        {
            get { return this._tickStyle; }
            set { this._tickStyle = value; this.Invalidate(); }
        }

        /// <summary>
        /// Standard: ticks every TickFrequency; Precision: also small ticks every SmallTickFrequency;
        /// AutoTicks: Range ticks over the whole span; None: no ticks.
        /// </summary>
        [Category("附加属性")]
        public MyDrcControl.TickMode TickType
        {
            get { return this._tickType; }
            set { this._tickType = value; this.Invalidate(); }
        }

        [Category("附加属性"), DefaultValue(1)]
        public int TickFrequency
        {
            get { return this._tickFrequency; }
            set { this._tickFrequency = value; this.Invalidate(); }
        }

        [Category("附加属性"), DefaultValue(0)]
        public int SmallTickFrequency
        {
            get { return this._smallTickFrequency; }
            set { this._smallTickFrequency = value; this.Invalidate(); }
        }

        /// <summary>Thickness of the ticks in pixels.</summary>
        [Category("附加属性"), DefaultValue(1)]
        public int SmallTickWidth
        {
            get { return this._smallTickWidth; }
            set { this._smallTickWidth = value; this.Invalidate(); }
        }

        /// <summary>Length of the ticks in percent of the room beside the track.</summary>
        [Category("附加属性"), DefaultValue(100)]
        public int TickMultiple
        {
            get { return this._tickMultiple; }
            set { this._tickMultiple = value; this.Invalidate(); }
        }

        /// <summary>Number of ticks over the whole span in AutoTicks mode.</summary>
        [Category("附加属性"), DefaultValue(10)]
        public int Range
        {
            get { return this._range; }
            set { this._range = value; this.Invalidate(); }
        }

        /// <summary>Room left free at both ends of the track (pixels, along the track).</summary>
        [Category("附加属性"), DefaultValue(0)]
        public int IndentHeight
        {
            get { return this._indentHeight; }
            set { this._indentHeight = value; this.Invalidate(); }
        }

        /// <summary>Room left free at both sides of the track (pixels, across the track).</summary>
        [Category("附加属性"), DefaultValue(0)]
        public int IndentWidth
        {
            get { return this._indentWidth; }
            set { this._indentWidth = value; this.Invalidate(); }
        }

        /// <summary>Thickness of the track line.</summary>
        [Category("附加属性"), DefaultValue(4)]
        public int TrackLineHeight
        {
            get { return this._trackLineHeight; }
            set { this._trackLineHeight = value; this.Invalidate(); }
        }

        /// <summary>Size of the thumb, given for a vertical bar (width across, height along).</summary>
        [Category("附加属性")]
        public Size TrackerSize
        {
            get { return this._trackerSize; }
            set { this._trackerSize = value; this.Invalidate(); }
        }

        /// <summary>The thumb is drawn from the images (NormalImage, HoverImage, ...).</summary>
        [Category("附加属性"), DefaultValue(false)]
        public bool TrackerImage
        {
            get { return this._trackerImage; }
            set { this._trackerImage = value; this.Invalidate(); }
        }

        [Category("附加属性"), DefaultValue(false)]
        public bool HideTrackLine
        {
            get { return this._hideTrackLine; }
            set { this._hideTrackLine = value; this.Invalidate(); }
        }

        /// <summary>The bar is the active one: its thumb shows ActivityImage.</summary>
        [Category("附加属性"), DefaultValue(false)]
        public bool Activity
        {
            get { return this._activity; }
            set { this._activity = value; this.Invalidate(); }
        }

        /// <summary>Shows the eight texts of arrPText along the track.</summary>
        [Category("附加属性"), DefaultValue(false)]
        public bool EditName
        {
            get { return this._editName; }
            set { this._editName = value; this.Invalidate(); }
        }

        /// <summary>Eight texts shown at equal steps along the track while EditName is on.</summary>
        [Browsable(false)]
        public string[] arrPText
        {
            get { return this._arrPText; }
        }

        /// <summary>Frame around the control (Color.Empty: none).</summary>
        [Category("附加属性")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set { this._borderColor = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color TickColor
        {
            get { return this._tickColor; }
            set { this._tickColor = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color TrackBorder
        {
            get { return this._trackBorder; }
            set { this._trackBorder = value; this.Invalidate(); }
        }

        /// <summary>Colour of the drawn thumb's face.</summary>
        [Category("附加属性")]
        public Color TrackerColor
        {
            get { return this._trackerColor; }
            set { this._trackerColor = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color TrackInnerBorder
        {
            get { return this._trackInnerBorder; }
            set { this._trackInnerBorder = value; this.Invalidate(); }
        }

        /// <summary>Colour of the track line beyond the value.</summary>
        [Category("附加属性")]
        public Color TrackLineColor
        {
            get { return this._trackLineColor; }
            set { this._trackLineColor = value; this.Invalidate(); }
        }

        /// <summary>Colour of the track line from Minimum to the value.</summary>
        [Category("附加属性")]
        public Color TrackBarColor
        {
            get { return this._trackBarColor; }
            set { this._trackBarColor = value; this.Invalidate(); }
        }

        /// <summary>Background behind the track (Color.Empty: BackColor).</summary>
        [Category("附加属性")]
        public Color TrackBackColor
        {
            get { return this._trackBackColor; }
            set { this._trackBackColor = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color ThumbDark
        {
            get { return this._thumbDark; }
            set { this._thumbDark = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color ThumbLit
        {
            get { return this._thumbLit; }
            set { this._thumbLit = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color ThumbMid
        {
            get { return this._thumbMid; }
            set { this._thumbMid = value; this.Invalidate(); }
        }

        [Category("附加属性"), DefaultValue(null)]
        public Image NormalImage
        {
            get { return this._normalImage; }
            set { this._normalImage = value; this.Invalidate(); }
        }

        [Category("附加属性"), DefaultValue(null)]
        public Image HoverImage
        {
            get { return this._hoverImage; }
            set { this._hoverImage = value; this.Invalidate(); }
        }

        [Category("附加属性"), DefaultValue(null)]
        public Image pressedImage
        {
            get { return this._pressedImage; }
            set { this._pressedImage = value; this.Invalidate(); }
        }

        /// <summary>Thumb image while the bar is disabled.</summary>
        [Category("附加属性"), DefaultValue(null)]
        public Image EnableImage
        {
            get { return this._enableImage; }
            set { this._enableImage = value; this.Invalidate(); }
        }

        [Category("附加属性"), DefaultValue(null)]
        public Image ActivityImage
        {
            get { return this._activityImage; }
            set { this._activityImage = value; this.Invalidate(); }
        }

        /// <summary>Image stretched behind the track (null: TrackBackColor).</summary>
        [Category("附加属性"), DefaultValue(null)]
        public Image TrackBackImage
        {
            get { return this._trackBackImage; }
            set { this._trackBackImage = value; this.Invalidate(); }
        }

        #endregion

        #region geometry

        private bool Vertical
        {
            get { return this._orientation == Orientation.Vertical; }
        }

        /// <summary>Thumb length along the track.</summary>
        private int ThumbLength
        {
            get { return Math.Max(4, this._trackerSize.Height); }
        }

        /// <summary>Thumb size across the track.</summary>
        private int ThumbThickness
        {
            get { return Math.Max(4, this._trackerSize.Width); }
        }

        /// <summary>Pixel position (along the track) of the first and the last value.</summary>
        private void GetTravel(out int start, out int length)
        {
            int along = this.Vertical ? this.Height : this.Width;
            start = this._indentHeight + this.ThumbLength / 2;
            length = Math.Max(1, along - 2 * this._indentHeight - this.ThumbLength);
        }

        /// <summary>Pixel position along the track of a value (Maximum at the top of a vertical bar).</summary>
        public int ValueToPosition(float value)
        {
            int start;
            int length;
            this.GetTravel(out start, out length);
            float span = this._maximum - this._minimum;
            float share = span <= 0f ? 0f : (this.Clamp(value) - this._minimum) / span;
            int offset = (int)Math.Round(share * length);
            return this.Vertical ? start + length - offset : start + offset;
        }

        /// <summary>Value at a pixel position along the track, clamped and snapped to SmallChange.</summary>
        public float PositionToValue(int position)
        {
            int start;
            int length;
            this.GetTravel(out start, out length);
            float share = (float)(position - start) / length;
            if (this.Vertical)
            {
                share = 1f - share;
            }
            share = Math.Max(0f, Math.Min(1f, share));
            float value = this._minimum + share * (this._maximum - this._minimum);
            return this.Snap(value);
        }

        private float Clamp(float value)
        {
            if (value < this._minimum)
            {
                return this._minimum;
            }
            if (value > this._maximum)
            {
                return this._maximum;
            }
            return value;
        }

        private float Snap(float value)
        {
            if (this._smallChange > 0f)
            {
                value = this._minimum + (float)Math.Round((value - this._minimum) / this._smallChange) * this._smallChange;
            }
            return this.Clamp(value);
        }

        /// <summary>Centre line of the track, across it.</summary>
        private int TrackCentre
        {
            get
            {
                int across = this.Vertical ? this.Width : this.Height;
                return this._indentWidth + (across - 2 * this._indentWidth) / 2;
            }
        }

        /// <summary>Rectangle of the thumb.</summary>
        public Rectangle ThumbRectangle
        {
            get
            {
                int pos = this.ValueToPosition(this._value);
                int centre = this.TrackCentre;
                if (this.Vertical)
                {
                    return new Rectangle(centre - this.ThumbThickness / 2, pos - this.ThumbLength / 2, this.ThumbThickness, this.ThumbLength);
                }
                return new Rectangle(pos - this.ThumbLength / 2, centre - this.ThumbThickness / 2, this.ThumbLength, this.ThumbThickness);
            }
        }

        #endregion

        #region events

        protected virtual void OnValueChanged(float value)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, (decimal)value);
            }
        }

        protected virtual void OnScroll(EventArgs e)
        {
            if (this.Scroll != null)
            {
                this.Scroll(this, e);
            }
        }

        private void UserSet(float value)
        {
            float old = this._value;
            this.Value = value;
            if (old != this._value)
            {
                this.OnScroll(EventArgs.Empty);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Enabled && e.Button == MouseButtons.Left)
            {
                this.Focus();
                int along = this.Vertical ? e.Y : e.X;
                Rectangle thumb = this.ThumbRectangle;
                if (thumb.Contains(e.Location))
                {
                    this._dragOffset = along - this.ValueToPosition(this._value);
                }
                else
                {
                    this._dragOffset = 0;
                    this.UserSet(this.PositionToValue(along));
                }
                this._dragging = true;
                this.Capture = true;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this._dragging)
            {
                int along = this.Vertical ? e.Y : e.X;
                this.UserSet(this.PositionToValue(along - this._dragOffset));
            }
            else
            {
                bool hover = this.ThumbRectangle.Contains(e.Location);
                if (hover != this._hover)
                {
                    this._hover = hover;
                    this.Invalidate();
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this._dragging)
            {
                this._dragging = false;
                this.Capture = false;
                this.Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this._hover = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.Enabled && e.Delta != 0)
            {
                float step = this._smallChange > 0f ? this._smallChange : 1f;
                this.UserSet(this._value + Math.Sign(e.Delta) * step);
            }
            base.OnMouseWheel(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (this.Enabled && this._doubleClickDefault)
            {
                this.UserSet(this._defaultValue);
            }
            base.OnDoubleClick(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.Enabled)
            {
                float step = this._smallChange > 0f ? this._smallChange : 1f;
                switch (e.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Right:
                        this.UserSet(this._value + step);
                        e.Handled = true;
                        break;
                    case Keys.Down:
                    case Keys.Left:
                        this.UserSet(this._value - step);
                        e.Handled = true;
                        break;
                    case Keys.PageUp:
                        this.UserSet(this._value + this._largeChange);
                        e.Handled = true;
                        break;
                    case Keys.PageDown:
                        this.UserSet(this._value - this._largeChange);
                        e.Handled = true;
                        break;
                    case Keys.Home:
                        this.UserSet(this._minimum);
                        e.Handled = true;
                        break;
                    case Keys.End:
                        this.UserSet(this._maximum);
                        e.Handled = true;
                        break;
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// A bar given no thickness (a designer size of 0 or less across the track) takes the
        /// thumb's thickness, kept within MaximumSize.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            int preferred = this.ThumbThickness + 2;
            if (this.Vertical && width <= 0)
            {
                width = this.MaximumSize.Width > 0 ? Math.Min(preferred, this.MaximumSize.Width) : preferred;
            }
            else if (!this.Vertical && height <= 0)
            {
                height = this.MaximumSize.Height > 0 ? Math.Min(preferred, this.MaximumSize.Height) : preferred;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            this.Invalidate();
            base.OnEnabledChanged(e);
        }

        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (this._trackBackImage != null)
            {
                g.DrawImage(this._trackBackImage, this.ClientRectangle);
            }
            else if (!this._trackBackColor.IsEmpty && this._trackBackColor.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(this._trackBackColor))
                {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
            }
            this.PaintTicks(g);
            if (!this._hideTrackLine)
            {
                this.PaintTrack(g);
            }
            this.PaintTexts(g);
            this.PaintThumb(g);
            if (!this._borderColor.IsEmpty && this._borderColor.A > 0)
            {
                using (Pen pen = new Pen(this._borderColor))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
            base.OnPaint(e);
        }

        private Rectangle AlongRect(int from, int to, int centre, int thickness)
        {
            int a = Math.Min(from, to);
            int b = Math.Max(from, to);
            if (this.Vertical)
            {
                return new Rectangle(centre - thickness / 2, a, thickness, Math.Max(1, b - a));
            }
            return new Rectangle(a, centre - thickness / 2, Math.Max(1, b - a), thickness);
        }

        private void PaintTrack(Graphics g)
        {
            int start;
            int length;
            this.GetTravel(out start, out length);
            int centre = this.TrackCentre;
            int thickness = Math.Max(1, this._trackLineHeight);
            Rectangle line = this.AlongRect(start, start + length, centre, thickness);
            using (SolidBrush brush = new SolidBrush(this._trackLineColor))
            {
                g.FillRectangle(brush, line);
            }
            int low = this.ValueToPosition(this._minimum);
            int pos = this.ValueToPosition(this._value);
            if (low != pos)
            {
                using (SolidBrush brush = new SolidBrush(this.Enabled ? this._trackBarColor : ControlPaint.LightLight(this._trackBarColor)))
                {
                    g.FillRectangle(brush, this.AlongRect(low, pos, centre, thickness));
                }
            }
            if (!this._trackInnerBorder.IsEmpty && this._trackInnerBorder.A > 0 && thickness > 2)
            {
                using (Pen pen = new Pen(this._trackInnerBorder))
                {
                    g.DrawRectangle(pen, line.X + 1, line.Y + 1, line.Width - 3, line.Height - 3);
                }
            }
            using (Pen pen = new Pen(this._trackBorder))
            {
                g.DrawRectangle(pen, line.X, line.Y, line.Width - 1, line.Height - 1);
            }
        }

        /// <summary>Values that get a tick, from Minimum up: (value, large).</summary>
        private void PaintTicks(Graphics g)
        {
            if (this._tickStyle == TickStyle.None || this._tickType == MyDrcControl.TickMode.None)
            {
                return;
            }
            float span = this._maximum - this._minimum;
            if (span <= 0f)
            {
                return;
            }
            float large = this._tickFrequency;
            if (this._tickType == MyDrcControl.TickMode.AutoTicks)
            {
                large = span / Math.Max(1, this._range);
            }
            float small = this._tickType == MyDrcControl.TickMode.Precision && this._smallTickFrequency > 0 ? this._smallTickFrequency : 0f;
            using (Pen pen = new Pen(this._tickColor, Math.Max(1, this._smallTickWidth)))
            {
                if (small > 0f && span / small <= 2000f)
                {
                    for (float v = this._minimum; v <= this._maximum + small / 1000f; v += small)
                    {
                        this.PaintTick(g, pen, v, 50);
                    }
                }
                if (large > 0f && span / large <= 2000f)
                {
                    for (float v = this._minimum; v <= this._maximum + large / 1000f; v += large)
                    {
                        this.PaintTick(g, pen, v, 100);
                    }
                }
                this.PaintTick(g, pen, this._maximum, 100);
            }
        }

        private void PaintTick(Graphics g, Pen pen, float value, int percent)
        {
            int pos = this.ValueToPosition(value);
            int centre = this.TrackCentre;
            int gap = Math.Max(this._trackLineHeight, this.ThumbThickness) / 2 + 1;
            int across = this.Vertical ? this.Width : this.Height;
            int room = Math.Max(0, across / 2 - gap - this._indentWidth);
            int len = Math.Max(1, room * this._tickMultiple / 100 * percent / 100);
            bool before = this._tickStyle == TickStyle.TopLeft || this._tickStyle == TickStyle.Both;
            bool after = this._tickStyle == TickStyle.BottomRight || this._tickStyle == TickStyle.Both;
            if (this.Vertical)
            {
                if (before)
                {
                    g.DrawLine(pen, centre - gap - len, pos, centre - gap, pos);
                }
                if (after)
                {
                    g.DrawLine(pen, centre + gap, pos, centre + gap + len, pos);
                }
            }
            else
            {
                if (before)
                {
                    g.DrawLine(pen, pos, centre - gap - len, pos, centre - gap);
                }
                if (after)
                {
                    g.DrawLine(pen, pos, centre + gap, pos, centre + gap + len);
                }
            }
        }

        private void PaintTexts(Graphics g)
        {
            if (!this._editName)
            {
                return;
            }
            int count = this._arrPText.Length;
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                for (int i = 0; i < count; i++)
                {
                    string text = this._arrPText[i];
                    if (string.IsNullOrEmpty(text))
                    {
                        continue;
                    }
                    float value = this._minimum + (this._maximum - this._minimum) * i / (count - 1);
                    int pos = this.ValueToPosition(value);
                    SizeF size = g.MeasureString(text, this.Font);
                    PointF at = this.Vertical
                        ? new PointF(2f, pos - size.Height / 2f)
                        : new PointF(pos - size.Width / 2f, 0f);
                    g.DrawString(text, this.Font, brush, at);
                }
            }
        }

        private Image ThumbImage
        {
            get
            {
                if (!this._trackerImage)
                {
                    return null;
                }
                if (!this.Enabled)
                {
                    return this._enableImage ?? this._normalImage;
                }
                if (this._dragging)
                {
                    return this._pressedImage ?? this._normalImage;
                }
                if (this._activity && this._activityImage != null)
                {
                    return this._activityImage;
                }
                if (this._hover)
                {
                    return this._hoverImage ?? this._normalImage;
                }
                return this._normalImage;
            }
        }

        private void PaintThumb(Graphics g)
        {
            Rectangle thumb = this.ThumbRectangle;
            Image image = this.ThumbImage;
            if (image != null)
            {
                g.DrawImage(image, thumb);
                return;
            }
            Color face = this.Enabled ? this._trackerColor : Color.FromArgb(170, 170, 170);
            if (this._dragging || this._hover || this._activity)
            {
                face = ControlPaint.Light(face, 0.3f);
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(thumb, this._thumbLit, this._thumbDark,
                this.Vertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
            {
                ColorBlend blend = new ColorBlend(3);
                blend.Colors = new Color[] { this._thumbLit, this._thumbMid, this._thumbDark };
                blend.Positions = new float[] { 0f, 0.5f, 1f };
                brush.InterpolationColors = blend;
                g.FillRectangle(brush, thumb);
            }
            using (Pen pen = new Pen(face, 2f))
            {
                int pos = this.ValueToPosition(this._value);
                if (this.Vertical)
                {
                    g.DrawLine(pen, thumb.Left + 1, pos, thumb.Right - 1, pos);
                }
                else
                {
                    g.DrawLine(pen, pos, thumb.Top + 1, pos, thumb.Bottom - 1);
                }
            }
            using (Pen pen = new Pen(this._thumbDark))
            {
                g.DrawRectangle(pen, thumb.X, thumb.Y, thumb.Width - 1, thumb.Height - 1);
            }
        }

        #endregion
    }
}
