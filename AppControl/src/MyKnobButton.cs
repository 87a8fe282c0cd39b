/*
 * A square knob control that paints a rounded-rectangle face, optional tick marks and a white pie
 * arc whose sweep shows where Value sits between MinValue and MaxValue, and lets the user set
 * Value by dragging with the left button. OnMouseDown arms a dragging flag. OnMouseMove turns the
 * pointer position around the control's centre into an angle, maps it to a clamped value through
 * getValueFromDegree, requests a repaint and raises ValueChanged. OnMouseUp disarms the flag. The
 * value and colour properties are plain fields that do not repaint when set, so drawing picks them
 * up at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    public class MyKnobButton  :Control
    {
        private float _maxValue;
        private float _minValue;
        private float _value;
        private int _places;
        /// <summary>
        /// Set by a left-button press and cleared on any button release; OnMouseMove changes Value
        /// only while it is set.
        /// </summary>
        private bool isKnobRotating;
        private bool isPassRtoL;
        private bool isPassLtoR;
        private Color _baseColor;
        private Color _tickColor;
        private Color _trackcolor;
        private int _tickStep;
        private int _tickFrequency;
        private int _trackWidth;
        private int _tickWidth;
        private bool _showTick;

        public MyKnobButton()
        {
        }

        public int TrackWidth { get => _trackWidth; set => _trackWidth = value; }

        [Description("最大值"), Category("附加属性")]
        public float MaxValue { get => _maxValue; set => _maxValue = value; }

        [Category("附加属性"), Description("最小值")]
        public float MinValue { get => _minValue; set => _minValue = value; }
        [Category("附加属性"), Description("值")]
        public float Value { get => _value; set => _value = value; }
        [Category("附加属性"), Description("保留小数位")]
        public int Places { get => _places; set => _places = value; }
        [Category("附加属性"), Description("旋钮颜色")]
        public Color BaseColor { get => _baseColor; set => _baseColor = value; }
        [Description("轨道颜色"), Category("附加属性")]
        public Color Trackcolor { get => _trackcolor; set => _trackcolor = value; }
        [Category("附加属性"), Description("是否显示刻度")]
        public bool ShowTick { get => _showTick; set => _showTick = value; }
        [Description("指示多少个间隔画一刻度（小格）"), Category("附加属性")]
        public int TickStep { get => _tickStep; set => _tickStep = value; }
        [Description("指示在多少个小格画一大格"), Category("附加属性")]
        public int TickFrequency { get => _tickFrequency; set => _tickFrequency = value; }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Keeps the control square, because drawing and the drag maths use Width for both
            // sides; setting Height to the value it already has does not change the size again, so
            // this does not recurse.
            this.Height = this.Width;
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The bounds are the Width-1 square, so the right and bottom outline pixels fall
            // inside the control.
            DrawButton(g, new Rectangle(0, 0, this.Width-1, this.Width-1), ConRadToDeg((_value / (_maxValue - _minValue)) * Math.PI*2));
        }


        private void DrawButton(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, float level)
        {
            // Ticks are drawn only when ShowTick is on and both TickStep and TickFrequency are
            // positive.
            if (_showTick && _tickStep > 0 && _tickFrequency > 0)
            {
                //刻度
                int centerx = this.Width / 2;
                int centery = this.Height / 2;
                // With Width 200, centerx is 100 and the tick length is round(99 × 0.025) =
                // round(2.475) = 2.
                int ticklength = (int)Math.Round((centerx - 1) * 0.025);//刻度大小
                int radius = (centery - ticklength - 1);//圆的半径
                double angleDeg = 45;//刻度起始角度
                // With MaxValue 100, TickStep 10 and TickFrequency 5 the divisor is (100/10 + 1) ×
                // 5 - 1 = 54, so ticks are 270/54 = 5° apart.
                double angleProg = (360 - angleDeg * 2) / Convert.ToDouble((_maxValue / _tickStep + 1) * _tickFrequency - 1);//刻度每次加的角度
                int i = 0;
                while (angleDeg < 315)
                {
                    Pen myPenfanye = new Pen(Color.White);
                    // With sin on x and cos on y (screen y grows downward), 0° points straight
                    // down, so 45° is the lower right and the loop runs through right, top and
                    // left before stopping at 315°, the lower left.
                    double sin = Math.Sin((angleDeg / 180) * Math.PI);
                    double cos = Math.Cos((angleDeg / 180) * Math.PI);
                    // Each tick is a short radial segment from half a tick length inside centerx
                    // to half a tick length outside it; ticklength / 2 is integer division, so a
                    // tick length of 2 gives an offset of 1.
                    int x1 = (int)((centerx - ticklength / 2) * sin);
                    int y1 = (int)((centery - ticklength / 2) * cos);
                    int x2 = (int)((centerx + ticklength / 2) * sin);
                    int y2 = (int)((centery + ticklength / 2) * cos);

                    g.DrawLine(myPenfanye, x1 + centerx, y1 + centery, x2 + centerx, y2 + centery);
                    myPenfanye.Dispose();
                    angleDeg += angleProg;
                    i++;
                }
            }

            //Draw Backgroud.
            g.FillPath(
                new SolidBrush(_baseColor),
                CreatePath(new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height))
                );

            //Draw Bout
            g.DrawPath(
                new Pen(ControlPaint.Dark(_baseColor)),
                CreatePath(new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height))
                );

            //Draw effect
            g.DrawPath(
                new Pen(ControlPaint.Light(_baseColor)),
                CreatePath(
                new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 1, bounds.Height - 2))
                );

            // GDI+ measures angles clockwise from +x, so −225° starts at the lower left. The sweep
            // works out to fraction × 270; Value 25 of 100 sweeps 67.5°.
            float range = _maxValue - _minValue;
            // A zero range would divide by zero in the sweep, so the arc is skipped then.
            if (range != 0)
            {
                g.DrawPie(new Pen(Color.White, _trackWidth), 0, 0, this.Width, this.Width, -225, (_value - _minValue) / range * 270);
            }
        }

        /// <summary>
        /// Blends each RGB channel of clr with white through BlendColour, weighted by alpha: alpha
        /// 1 returns clr's channels and alpha 0 gives white. The result is opaque.
        /// </summary>
        public Color StepColor(Color clr, int alpha)
        {
            return Color.FromArgb((int)BlendColour((double)clr.R, 255.0, (double)alpha), (int)BlendColour((double)clr.G, 255.0, (double)alpha), (int)BlendColour((double)clr.B, 255.0, (double)alpha));
        }

        public double BlendColour(double fg, double bg, double alpha)
        {
            // Linear blend: alpha 0 gives bg and alpha 1 gives fg, so fg 100, bg 255 and alpha 0.5
            // give 177.5. Only the upper bound is clamped.
            double result = bg + alpha * (fg - bg);
            if (result > 255.0)
            {
                result = 255.0;
            }
            return result;
        }

        /// <summary>
        /// Builds a closed rounded rectangle whose corner arcs sit in 20×20 squares; the right and
        /// bottom sides lie at X+Width-1 and Y+Height-1, so they fall inside rect.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect)
        {
            int num = 20;
            int num2 = rect.Width - 1;
            int num3 = rect.Height - 1;
            GraphicsPath path = new GraphicsPath();

            // The outline starts on the top edge and runs counterclockwise on screen, from right
            // to left along the top and then down the left side. Each corner arc sweeps -90° to
            // turn onto the next side, and GraphicsPath joins each segment's end to the next
            // segment's start with a straight line.
            path.AddLine((float)(num2 + rect.X - num), (float)rect.Y, (float)(rect.X + num), (float)rect.Y);
            path.AddArc((float)rect.X, (float)rect.Y, (float)num, (float)num, 270f, -90f);
            path.AddLine((float)(rect.X), (float)(rect.Y + num), (float)(rect.X), (float)(rect.Y + num3 - num));
            path.AddArc((float)rect.X, (float)(num3 + rect.Y - num), (float)num, (float)num, 180f, -90f);
            path.AddLine((float)(rect.X + num), (float)(rect.Y + num3), (float)(num2 + rect.X - num), (float)(rect.Y + num3));
            path.AddArc((float)(num2 + rect.X - num), (float)(num3 + rect.Y - num), (float)num, (float)num, 90f, -90f);
            path.AddLine((float)(num2 + rect.X), (float)(num3 + rect.Y - num), (float)(num2 + rect.X), (float)(rect.Y + num));
            path.AddArc((float)(num2 + rect.X - num), (float)rect.Y, (float)num, (float)num, 0f, -90f);
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Maps an angle to a value at range/270 per degree, measured from the lower left of the
        /// track, and keeps it within the range. For example, a range of 100 and an angle of 0
        /// (pointer straight above the centre) give MinValue + 135 × 100 / 270 = MinValue + 50.
        /// </summary>
        private float getValueFromDegree(double degree)
        {
            var range = (_maxValue - _minValue);
            var prec = range / 270.0f;
            // degree is in radians from Atan2 in OnMouseMove, with 0 straight up and positive
            // toward the left. The lower left (135°) therefore gives MinValue, and the lower right
            // (-135°) gives MinValue + 270 × prec = MaxValue.
            var value = _minValue + (135 - (float)(degree * 180 / Math.PI)) * prec;

            // The clamp covers the gap at the bottom. A point just left of straight down gives
            // about 180°, which is 45 steps below MinValue and becomes MinValue; a point just
            // right of it gives about -180° and becomes MaxValue.
            return Math.Max(_minValue, Math.Min(_maxValue, value));
        }
        /// <summary>
        /// Converts radians to degrees, subtracts 90 and wraps results below -180 up by 360: 0
        /// gives -90, π/2 gives 0, and -π gives -270, which wraps to 90.
        /// </summary>
        private float ConRadToDeg(double radians)
        {
            //正常计算用的
            double degrees = radians * (180 / Math.PI) - 90;
            degrees = (float)(degrees < -180 ? (360 + degrees) : degrees);
            return (float)degrees;
        }


        /// <summary>
        /// Raised on every drag move that recomputes Value, even when the value does not change,
        /// with the mouse arguments as its EventArgs; setting Value in code does not raise it.
        /// </summary>
        [Description("当旋钮的值发生变化时")]
        public event EventHandler ValueChanged;
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Only a drag that began with a left press in this control changes the value.
            if (e.Button == MouseButtons.Left)
            {
                if (!isKnobRotating) return;
                int x = e.X;
                int y = e.Y;

                int centerX = Width / 2;
                int centerY = Height / 2;

                // Both deltas are centre minus pointer, so yDelta is positive above the centre.
                // Passing xDelta first to Atan2 measures the angle from straight up, positive
                // toward the left.
                int xDelta = centerX - x;
                int yDelta = centerY - y;

                //根据坐标计算弧角度
                var radius = Math.Atan2(xDelta, yDelta);

                this.Value = getValueFromDegree(radius);
                // The Value setter does not repaint, so the redraw is requested here.
                this.Invalidate();

                this.ValueChanged?.Invoke(this, e);
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends the drag.
            isKnobRotating = false;
            isPassRtoL = false;
            isPassLtoR = false;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                isKnobRotating = true;
            }

        }
    }
}
