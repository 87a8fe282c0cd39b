/*
 * A draggable panel that paints an optional title, a large text and a progress bar, and saves its
 * position after each mouse release. Every property setter calls Refresh. OnPaint lays the pieces
 * out either down from the top or up from the bottom edge, depending on IsInBottom. A left press
 * records the cursor's offset from the control's corner, OnMouseMove keeps that offset while
 * moving the control inside its parent, and OnMouseUp ends the drag. It then writes Location under
 * the Log section through YamlHelper, with TitleLogNoPathName as the path.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AppHelper;

namespace AppControl
{
    public partial class MyTextScreen : Control
    {
        /// <summary>
        /// Offset from the control's top-left corner to the grabbed point, in parent coordinates.
        /// With the cursor at (120, 80) and the control at (100, 50), this holds (20, 30). Moving
        /// the cursor to (200, 90) then places the control at (180, 60).
        /// </summary>
        private Point mouseOff;
        /// <summary>
        /// True from a left press until any mouse release, and only while it is set does
        /// OnMouseMove move the control.
        /// </summary>
        private bool leftFlag;
        /// <summary>
        /// A null or empty title selects the title-less layout in OnPaint.
        /// </summary>
        private string _titleText = null;
        private bool _showLargeText = true;
        private bool _showBar = true;
        /// <summary>
        /// Value and MaxValue only store and repaint here; DrawProgressBar is given just the
        /// Graphics and a rectangle.
        /// </summary>
        private float _value = 0;
        private float _maxValue = 1;
        private Font _largeTextFont = new Font("华文细黑", 50, FontStyle.Regular);
        private Color _largeForeColor = Color.White;
        private Color _titleForeColor = Color.PaleTurquoise;
        private Font _titleFont = new Font("华文细黑", 15, FontStyle.Regular);
        /// <summary>
        /// When true, the title, large text and bar are positioned up from the bottom edge.
        /// </summary>
        private bool _isInBottom = false;
        /// <summary>
        /// Passed to YamlHelper on every mouse release, even if it is still null at that point.
        /// </summary>
        private string _titleLogNoPathName = null;

        public override string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Text = value;
                this.Refresh();
                return;
            }
        }

        [Description("标题文本")]
        [Category("附加属性")]
        public string TitleText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._titleText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._titleText = value;
                this.Refresh();
                return;
            }
        }

        [Category("附加属性")]
        [Description("指示是否只显示大文本")]
        public bool ShowLargeText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._showLargeText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._showLargeText = value;
                this.Refresh();
                return;
            }
        }

        [Category("附加属性")]
        [Description("指示是否显示连接进度条")]
        public bool ShowBar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._showBar;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._showBar = value;
                this.Refresh();
                return;
            }
        }

        [Description("进度条值")]
        [Category("附加属性")]
        public float Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._value = value;
                this.Refresh();
                return;
            }
        }

        [Category("附加属性")]
        [Description("进度条最大值")]
        public float MaxValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._maxValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._maxValue = value;
                this.Refresh();
                return;
            }
        }

        [Category("附加属性")]
        [Description("大文本字体")]
        public Font LargeTextFont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._largeTextFont;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._largeTextFont = value;
                this.Refresh();
                return;
            }
        }

        [Description("大文本颜色")]
        [Category("附加属性")]
        public Color LargeForeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._largeForeColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._largeForeColor = value;
                this.Refresh();
                return;
            }
        }

        [Category("附加属性")]
        [Description("标题文本颜色")]
        public Color TitleForeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._titleForeColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._titleForeColor = value;
                this.Refresh();
                return;
            }
        }

        [Description("指示标题的字体")]
        [DefaultValue(typeof(Color))]
        [Category("附加属性")]
        public Font TitleFont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._titleFont;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._titleFont = value;
                this.Refresh();
                return;
            }
        }

        [DefaultValue(false)]
        [Description("指示是否在界面上方")]
        [Category("附加属性")]
        public bool IsInBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._isInBottom;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._isInBottom = value;
                this.Refresh();
                return;
            }
        }

        [Description("标题LogNo文件路径")]
        [Category("附加属性")]
        public string TitleLogNoPathName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._titleLogNoPathName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._titleLogNoPathName = value;
                this.Refresh();
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyTextScreen()
        {
            // UserPaint with double buffering lets OnPaint draw everything without flicker on each
            // Refresh. Assigning Text goes through the override, so construction already triggers
            // a Refresh.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.Text = "曜";
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Covers the whole control and serves only as the bottom reference for the
            // bottom-anchored layout.
            RectangleF bounds = new RectangleF(0f, 0f, (float)this.Width, (float)this.Height);
            SolidBrush foreBrush = new SolidBrush(this.ForeColor);
            // With a title, vertical positions come from measurements; without one, the large text
            // sits at a fixed y of 60.
            if (this._titleText != null && this._titleText.Length > 0)
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                // Only the height of a fixed sample in the title font is used, to lift a
                // bottom-anchored title one line above the bottom edge.
                SizeF textSize = e.Graphics.MeasureString("提示", this._titleFont, 100, format);
                SolidBrush titleBrush = new SolidBrush(this._titleForeColor);
                if (this._isInBottom)
                {
                    e.Graphics.DrawString(this._titleText, this._titleFont, titleBrush, 5f, bounds.Height - textSize.Height);
                }
                else
                {
                    e.Graphics.DrawString(this._titleText, this._titleFont, titleBrush, 2f, 2f);
                }
                titleBrush.Dispose();
                // Re-measured in the large font with a 100-pixel layout width, so a long title
                // wraps and raises the height used as the offset below.
                textSize = e.Graphics.MeasureString(this._titleText + "12", this._largeTextFont, 100, format);
                if (this._showLargeText == true && this.Text != null)
                {
                    SolidBrush largeBrush = new SolidBrush(this._largeForeColor);
                    if (this._isInBottom)
                    {
                        // With Height 200 and a measured height of 60, the large text starts at y
                        // 120 and the bar at y 130.
                        e.Graphics.DrawString(this.Text, this._largeTextFont, largeBrush, 5f, bounds.Height - textSize.Height - 20f);
                    }
                    else
                    {
                        // In the top layout the large text starts 10 pixels below the measured
                        // height, and the bar starts 30 pixels below it.
                        e.Graphics.DrawString(this.Text, this._largeTextFont, largeBrush, 5f, textSize.Height + 10f);
                    }
                    largeBrush.Dispose();
                    if (this._showBar == true)
                    {
                        StringFormat barFormat = new StringFormat();
                        barFormat.Alignment = StringAlignment.Near;
                        // The bar is as wide as Text plus one extra character in the large font,
                        // measured at a 100-pixel layout width.
                        SizeF barTextSize = e.Graphics.MeasureString(this.Text + "X", this._largeTextFont, 100, barFormat);
                        barFormat.Dispose();
                        RectangleF barRect = new RectangleF(5f, textSize.Height + 30f, barTextSize.Width, 10f);
                        if (this._isInBottom)
                        {
                            barRect = new RectangleF(5f, bounds.Height - textSize.Height - 10f, barTextSize.Width, 10f);
                        }
                        this.DrawProgressBar(e.Graphics, barRect);
                    }
                }
                else
                {
                    // When ShowLargeText is off or Text is null, Text is drawn in white at 10
                    // points, at the top-layout offset whatever IsInBottom says.
                    using (Font smallFont = new Font("微软雅黑", 10f, FontStyle.Regular)) e.Graphics.DrawString(this.Text, smallFont, Brushes.White, 5f, textSize.Height + 10f);
                }
                format.Dispose();
            }
            else
            {
                if (this._showLargeText == true && this.Text != null)
                {
                    StringFormat largeFormat = new StringFormat();
                    largeFormat.Alignment = StringAlignment.Near;
                    SizeF textSize = e.Graphics.MeasureString(this.Text + "12", this._largeTextFont, 100, largeFormat);
                    largeFormat.Dispose();
                    // This branch uses the default control colour, so LargeForeColor has no effect
                    // here.
                    SolidBrush largeBrush = new SolidBrush(Control.DefaultForeColor);
                    e.Graphics.DrawString(this.Text, this._largeTextFont, largeBrush, 5f, 60f);
                    largeBrush.Dispose();
                    if (this._showBar == true)
                    {
                        largeFormat = new StringFormat();
                        largeFormat.Alignment = StringAlignment.Near;
                        textSize = e.Graphics.MeasureString(this.Text + "X", this._largeTextFont, 100, largeFormat);
                        largeFormat.Dispose();
                        // The bar starts 30 pixels below the height measured for Text plus one
                        // character, and IsInBottom is not consulted.
                        RectangleF barRect = new RectangleF(5f, textSize.Height + 30f, textSize.Width, 10f);
                        this.DrawProgressBar(e.Graphics, barRect);
                    }
                }
                else
                {
                    using (Font smallFont = new Font("微软雅黑", 10f, FontStyle.Regular)) e.Graphics.DrawString(this.Text, smallFont, Brushes.White, 5f, 60f);
                }
            }
            foreBrush.Dispose();
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button.HasFlag(MouseButtons.Left))
            {
                // Converts the cursor into the parent's client coordinates, so Parent must be
                // non-null here.
                Point mousePoint = this.Parent.PointToClient(Control.MousePosition);
                this.mouseOff = new Point(mousePoint.X - this.Left, mousePoint.Y - this.Top);
                this.leftFlag = true;
            }
            base.OnMouseDown(e);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.leftFlag == true)
            {
                Point mousePoint = this.Parent.PointToClient(Control.MousePosition);
                // Subtracting the stored offset keeps the grabbed point under the cursor.
                this.Location = new Point(mousePoint.X - this.mouseOff.X, mousePoint.Y - this.mouseOff.Y);
            }
            base.OnMouseMove(e);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // This runs for any button, whether or not a drag happened, and every release rewrites
            // the stored X and Y as decimal strings.
            this.leftFlag = false;
            YamlHelper yamlHelper = new YamlHelper(this._titleLogNoPathName);
            yamlHelper.SetValue("Log", "X", this.Location.X.ToString());
            yamlHelper.SetValue("Log", "Y", this.Location.Y.ToString());
            base.OnMouseUp(e);
            return;
        }
    }
}
