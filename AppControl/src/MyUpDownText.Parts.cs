using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// The rest of MyUpDownText: the look of the spin buttons, the shown text (items, number base,
    /// format), the conversion between a linked track bar's position and the shown value, and the
    /// helpers the bar controls call.
    /// </summary>
    public partial class MyUpDownText
    {
        private string _upText;
        private string _downText;
        private Color _upBackColor = Color.Empty;
        private Color _downBackColor = Color.Empty;
        private Color _upDownButtonColor = Color.Empty;
        private int _upAndDownButtonWidth;
        private float _upDownWidth;
        private int _radix = 10;
        private readonly List<object> _items = new List<object>();
        private string _valueFormatString = "";
        private Color _fontColor = Color.Empty;
        private Size _fontSize = Size.Empty;
        private Color _borderColor = Color.FromArgb(160, 160, 160);
        private bool _image;
        private bool _opacity;
        private MyNewTrackBar _linkTarget;
        private Point _pointLocation = Point.Empty;
        private float _unitExtraWidth;
        private float _unitExtraHeight;
        private bool _applyingText;
        private Bitmap _plainBorder;

        /// <summary>Text of the up spin button (null: an arrow).</summary>
        [Category("附加属性"), DefaultValue(null)]
        public string UpText
        {
            get { return this._upText; }
            set { this._upText = value; this.Invalidate(); }
        }

        /// <summary>Text of the down spin button (null: an arrow).</summary>
        [Category("附加属性"), DefaultValue(null)]
        public string DownText
        {
            get { return this._downText; }
            set { this._downText = value; this.Invalidate(); }
        }

        /// <summary>Back colour of the up spin button (Color.Empty: UpDownButtonColor).</summary>
        [Category("附加属性")]
        public Color UpBackColor
        {
            get { return this._upBackColor; }
            set { this._upBackColor = value; this.Invalidate(); }
        }

        /// <summary>Back colour of the down spin button (Color.Empty: UpDownButtonColor).</summary>
        [Category("附加属性")]
        public Color DownBackColor
        {
            get { return this._downBackColor; }
            set { this._downBackColor = value; this.Invalidate(); }
        }

        /// <summary>Back colour of both spin buttons where no own colour is set.</summary>
        [Category("附加属性")]
        public Color UpDownButtonColor
        {
            get { return this._upDownButtonColor; }
            set { this._upDownButtonColor = value; this.Invalidate(); }
        }

        /// <summary>Width of the spin buttons in pixels (0: UpDownWidth or 16).</summary>
        [Category("附加属性"), DefaultValue(0)]
        public int UpAndDownButtonWidth
        {
            get { return this._upAndDownButtonWidth; }
            set { this._upAndDownButtonWidth = value; this.Invalidate(); }
        }

        /// <summary>Width of the spin buttons as a share of the control's width (0: 16 px).</summary>
        [Category("附加属性"), DefaultValue(0f)]
        public float UpDownWidth
        {
            get { return this._upDownWidth; }
            set { this._upDownWidth = value; this.Invalidate(); }
        }

        /// <summary>Width of the spin button column; a set width is kept to the box's height (at least 16), so the text keeps its room.</summary>
        protected int SpinWidth
        {
            get
            {
                if (this._upAndDownButtonWidth > 0)
                {
                    return Math.Min(this._upAndDownButtonWidth, Math.Max(16, base.Height));
                }
                if (this._upDownWidth > 0f)
                {
                    return Math.Max(8, (int)(base.Width * this._upDownWidth));
                }
                return 16;
            }
        }

        /// <summary>Number base of the shown value: 2, 8, 10 or 16 (whole numbers only outside 10).</summary>
        [Category("附加属性"), DefaultValue(10)]
        public int Radix
        {
            get { return this._radix; }
            set { this._radix = value; this.ApplyShownText(); }
        }

        /// <summary>
        /// Values the box steps through. While it holds entries, Value is the index and the box
        /// shows the entry.
        /// </summary>
        [Browsable(false)]
        public List<object> Items
        {
            get { return this._items; }
        }

        /// <summary>Lowest accepted value (same as MinValue).</summary>
        [Browsable(false)]
        public float AllowMin
        {
            get { return this.MinValue; }
            set { this.MinValue = value; }
        }

        /// <summary>Highest accepted value (same as MaxValue).</summary>
        [Browsable(false)]
        public float AllowMax
        {
            get { return this.MaxValue; }
            set { this.MaxValue = value; }
        }

        /// <summary>Same as MaxValue.</summary>
        [Browsable(false)]
        public float MaximumValue
        {
            get { return this.MaxValue; }
            set { this.MaxValue = value; }
        }

        /// <summary>Same as MinValue.</summary>
        [Browsable(false)]
        public float MinimumValue
        {
            get { return this.MinValue; }
            set { this.MinValue = value; }
        }

        /// <summary>.NET format of the shown number, e.g. "f3" (empty: Places decides).</summary>
        [Category("附加属性"), DefaultValue("")]
        public string ValueFormatString
        {
            get { return this._valueFormatString; }
            set { this._valueFormatString = value ?? ""; this.ApplyShownText(); }
        }

        /// <summary>Address of the device module whose value the box edits.</summary>
        [Category("附加属性"), DefaultValue(0)]
        public int ModAddr { get; set; }

        /// <summary>Position of the inner text box (Point.Empty: laid out by the control).</summary>
        [Category("附加属性")]
        public Point PointLocation
        {
            get { return this._pointLocation; }
            set
            {
                this._pointLocation = value;
                if (!value.IsEmpty && this.BaseText != null)
                {
                    this.BaseText.Location = value;
                }
            }
        }

        /// <summary>Horizontal alignment of the text, as a StringAlignment.</summary>
        [Category("附加属性")]
        public StringAlignment TextAling
        {
            get
            {
                switch (this.TextAlign)
                {
                    case HorizontalAlignment.Left:
                        return StringAlignment.Near;
                    case HorizontalAlignment.Center:
                        return StringAlignment.Center;
                    default:
                        return StringAlignment.Far;
                }
            }
            set
            {
                switch (value)
                {
                    case StringAlignment.Near:
                        this.TextAlign = HorizontalAlignment.Left;
                        break;
                    case StringAlignment.Center:
                        this.TextAlign = HorizontalAlignment.Center;
                        break;
                    default:
                        this.TextAlign = HorizontalAlignment.Right;
                        break;
                }
            }
        }

        /// <summary>Extra width the unit needs, added to the preferred size.</summary>
        [Category("附加属性"), DefaultValue(0f)]
        public float UnitExtraWidth
        {
            get { return this._unitExtraWidth; }
            set { this._unitExtraWidth = value; }
        }

        /// <summary>Extra height the unit needs, added to the preferred size.</summary>
        [Category("附加属性"), DefaultValue(0f)]
        public float UnitExtraHeight
        {
            get { return this._unitExtraHeight; }
            set { this._unitExtraHeight = value; }
        }

        /// <summary>Colour of the text; it replaces the grey that painting sets (Color.Empty: keep).</summary>
        [Category("附加属性")]
        public Color font_Color
        {
            get { return this._fontColor; }
            set { this._fontColor = value; this.Invalidate(); }
        }

        /// <summary>Cell size of the text; its height is the font's pixel height.</summary>
        [Category("附加属性")]
        public Size font_Size
        {
            get { return this._fontSize; }
            set
            {
                this._fontSize = value;
                if (value.Height > 0 && this.BaseText != null)
                {
                    this.BaseText.Font = new Font(this.Font.FontFamily, value.Height, this.Font.Style, GraphicsUnit.Pixel);
                    this.PositionTextBox();
                }
            }
        }

        /// <summary>Colour of the plain frame drawn while no border image is set.</summary>
        [Category("附加属性")]
        public Color borderColor
        {
            get { return this._borderColor; }
            set
            {
                this._borderColor = value;
                this.DropPlainBorder();
                this.Invalidate();
            }
        }

        /// <summary>Draws the spin buttons flat, as coloured buttons with arrows.</summary>
        [Category("附加属性"), DefaultValue(false)]
        public bool Image
        {
            get { return this._image; }
            set { this._image = value; this.Invalidate(); }
        }

        /// <summary>The text box takes its parent's back colour.</summary>
        [Category("附加属性"), DefaultValue(false)]
        public bool opacity
        {
            get { return this._opacity; }
            set { this._opacity = value; this.Invalidate(); }
        }

        /// <summary>Track bar that follows the value stepped with the spin buttons.</summary>
        [Browsable(false), DefaultValue(null)]
        public MyNewTrackBar LinkTarget
        {
            get { return this._linkTarget; }
            set { this._linkTarget = value; }
        }

        /// <summary>True when the last step (spin button or arrow key) went up.</summary>
        [Browsable(false)]
        public bool UpValue { get; private set; }

        /// <summary>The inner text box.</summary>
        [Browsable(false)]
        public MyBaseTextBox txt_value
        {
            get { return this.BaseText; }
        }

        /// <summary>Selection helper of the inner text box.</summary>
        [Browsable(false)]
        public TextArea SetArea
        {
            get { return new TextArea(this); }
        }

        /// <summary>Selects parts of the inner text box's text.</summary>
        public class TextArea
        {
            private readonly MyUpDownText _owner;

            internal TextArea(MyUpDownText owner)
            {
                this._owner = owner;
            }

            /// <summary>Selects the number, i.e. the text before the unit.</summary>
            public void SelectChar()
            {
                TextBox box = this._owner.BaseText;
                string text = box.Text;
                int length = text.Length;
                if (!string.IsNullOrEmpty(this._owner.Unit))
                {
                    int unit = text.IndexOf(this._owner.Unit, StringComparison.Ordinal);
                    if (unit >= 0)
                    {
                        length = unit;
                    }
                }
                box.Select(0, text.Substring(0, length).TrimEnd().Length);
            }
        }

        /// <summary>Shows the given text in the box (the counterpart of the owner's GetLableText).</summary>
        public void SetLableText(string nameAndTexts)
        {
            if (nameAndTexts == null)
            {
                return;
            }
            this.BaseText.Text = nameAndTexts;
        }

        /// <summary>Moves the focus into the text box.</summary>
        public void FocusTxt()
        {
            this._focus = true;
            this.BaseText.Focus();
        }

        /// <summary>Makes the box editable.</summary>
        public void SetTextBox()
        {
            this.ReadOnly = false;
            this.BaseText.TabStop = true;
        }

        /// <summary>Makes the box a read-only label of the value.</summary>
        public void SetLimitLabel()
        {
            this.ReadOnly = true;
            this.BaseText.TabStop = false;
        }

        /// <summary>
        /// The value shown for a position: the entry of Items at that index when it is a number,
        /// else the position itself.
        /// </summary>
        public float GetSwitchValue(float position)
        {
            int index = (int)Math.Round(position);
            if (index >= 0 && index < this._items.Count && index == position)
            {
                float shown;
                if (float.TryParse(Convert.ToString(this._items[index], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out shown))
                {
                    return shown;
                }
            }
            return position;
        }

        /// <summary>
        /// The position for a shown value: the index of the nearest entry of Items, else the value
        /// itself.
        /// </summary>
        public float SetSwitchValue(float shown)
        {
            int best = -1;
            float distance = float.MaxValue;
            for (int i = 0; i < this._items.Count; i++)
            {
                float item;
                if (float.TryParse(Convert.ToString(this._items[i], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out item)
                    && Math.Abs(item - shown) < distance)
                {
                    distance = Math.Abs(item - shown);
                    best = i;
                }
            }
            return best >= 0 ? best : shown;
        }

        /// <summary>A numeric box is one text line high.</summary>
        protected override Size DefaultSize
        {
            get { return new Size(100, 24); }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            string text = this.FormatShown(this.MaxValue) + (string.IsNullOrEmpty(this.Unit) ? "" : " " + this.Unit);
            Size size = TextRenderer.MeasureText(text, this.BaseText != null ? this.BaseText.Font : this.Font);
            return new Size(
                size.Width + 6 + this.SpinWidth + 13 + (int)this._unitExtraWidth,
                Math.Max(size.Height + 6, 18) + (int)this._unitExtraHeight);
        }

        /// <summary>Called once from the constructor.</summary>
        private void InitShownText()
        {
            this.BaseText.TextChanged += (sender, e) => this.ApplyShownText();
            this.BaseText.GotFocus += (sender, e) => this._focus = true;
            this.BaseText.LostFocus += (sender, e) => this._focus = false;
            this.BaseText.KeyDown += (sender, e) =>
            {
                if (e.KeyData == Keys.Up)
                {
                    this.UpValue = true;
                }
                else if (e.KeyData == Keys.Down)
                {
                    this.UpValue = false;
                }
            };
            this.MouseDown += (sender, e) =>
            {
                if (this.UpSpinButtonRect.Contains(e.Location))
                {
                    this.UpValue = true;
                }
                else if (this.DownSpinButtonRect1.Contains(e.Location))
                {
                    this.UpValue = false;
                }
            };
            this.UpDownClick += (sender, e) =>
            {
                // A step by the arrows (buttons, keys, repeat) is a changed value like a typed one.
                this.OnValueChanged(EventArgs.Empty);
                if (this._linkTarget != null)
                {
                    this._linkTarget.Value = Math.Max(this._linkTarget.Minimum, Math.Min(this._linkTarget.Maximum, this._value));
                }
            };
        }

        /// <summary>The number as shown: Items entry, other base, ValueFormatString or Places.</summary>
        internal string FormatShown(float value)
        {
            if (this._items.Count > 0)
            {
                int index = (int)value;
                if (index >= 0 && index < this._items.Count)
                {
                    return Convert.ToString(this._items[index], CultureInfo.CurrentCulture);
                }
            }
            if (this._radix == 2 || this._radix == 8 || this._radix == 16)
            {
                return Convert.ToString((long)value, this._radix).ToUpperInvariant();
            }
            if (this._valueFormatString.Length > 0)
            {
                return value.ToString(this._valueFormatString);
            }
            if (this.Places <= 0)
            {
                return ((int)value).ToString();
            }
            return value.ToString("0." + new string('0', this.Places));
        }

        /// <summary>
        /// Rewrites the text that the code (not the user) put into the box when Items, Radix or
        /// ValueFormatString asks for another form. MinValueText and typing are left alone.
        /// </summary>
        private void ApplyShownText()
        {
            if (this._applyingText || this.BaseText == null || this.BaseText.Focused)
            {
                return;
            }
            bool plain = this._items.Count == 0 && this._valueFormatString.Length == 0
                && this._radix != 2 && this._radix != 8 && this._radix != 16;
            if (plain)
            {
                return;
            }
            string text = this.BaseText.Text;
            if (this.MinValueText.Length > 0 && text.Trim() == this.MinValueText)
            {
                return;
            }
            bool withUnit = !string.IsNullOrEmpty(this.Unit) && text.EndsWith(this.Unit, StringComparison.Ordinal);
            string shown = this.FormatShown(this._value) + (withUnit ? " " + this.Unit : "");
            if (shown == text)
            {
                return;
            }
            this._applyingText = true;
            try
            {
                this.BaseText.Text = shown;
            }
            finally
            {
                this._applyingText = false;
            }
        }

        /// <summary>A frame in borderColor on the text box colour, standing in for a border image.</summary>
        private Image PlainBorderImage
        {
            get
            {
                int width = Math.Max(1, base.Width);
                int height = Math.Max(1, base.Height);
                if (this._plainBorder == null || this._plainBorder.Width != width || this._plainBorder.Height != height)
                {
                    this.DropPlainBorder();
                    this._plainBorder = new Bitmap(width, height);
                    using (Graphics g = Graphics.FromImage(this._plainBorder))
                    using (Pen pen = new Pen(this._borderColor))
                    {
                        g.Clear(Color.FromArgb(242, 242, 242));
                        g.DrawRectangle(pen, 0, 0, width - 1, height - 1);
                    }
                }
                return this._plainBorder;
            }
        }

        private void DropPlainBorder()
        {
            if (this._plainBorder != null)
            {
                this._plainBorder.Dispose();
                this._plainBorder = null;
            }
        }

        /// <summary>Last step of OnPaint: text colour, parent colour and the custom spin buttons.</summary>
        private void PaintUpDownText(Graphics g)
        {
            g.ResetTransform();
            if (!this._fontColor.IsEmpty && this.Enabled && this.BaseText.ForeColor != this._fontColor)
            {
                this.BaseText.ForeColor = this._fontColor;
            }
            if (this._opacity && this.Parent != null && this.Parent.BackColor.A == 255 && this.BaseText.BackColor != this.Parent.BackColor)
            {
                this.BaseText.BackColor = this.Parent.BackColor;
            }
            bool custom = this._image || this._upText != null || this._downText != null || !this._upDownButtonColor.IsEmpty
                || !this._upBackColor.IsEmpty || !this._downBackColor.IsEmpty;
            if (!custom || !this.ShowUpDown)
            {
                return;
            }
            this.PaintSpinButton(g, this.UpSpinButtonRect, this._upBackColor, this._upText, true);
            this.PaintSpinButton(g, this.DownSpinButtonRect1, this._downBackColor, this._downText, false);
        }

        private void PaintSpinButton(Graphics g, Rectangle rect, Color own, string text, bool up)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            Color back = !own.IsEmpty ? own : (!this._upDownButtonColor.IsEmpty ? this._upDownButtonColor : Color.FromArgb(242, 242, 242));
            if (back.A == 0)
            {
                back = Color.White;
            }
            bool pressed = (up ? this._upSpinMouseState : this._downSpinMouseState) == EMouseState.MouseDown;
            using (SolidBrush brush = new SolidBrush(pressed ? ControlPaint.Dark(back, 0.05f) : back))
            {
                g.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(this._borderColor))
            {
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
            Color fore = this.Enabled ? Color.FromArgb(64, 64, 64) : Color.FromArgb(160, 160, 160);
            if (text != null)
            {
                TextRenderer.DrawText(g, text, this.Font, rect, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                return;
            }
            int cx = rect.X + rect.Width / 2;
            int cy = rect.Y + rect.Height / 2;
            int half = Math.Max(2, Math.Min(rect.Width, rect.Height) / 4);
            Point[] arrow = up
                ? new Point[] { new Point(cx - half, cy + half / 2), new Point(cx + half, cy + half / 2), new Point(cx, cy - half / 2 - 1) }
                : new Point[] { new Point(cx - half, cy - half / 2), new Point(cx + half, cy - half / 2), new Point(cx, cy + half / 2 + 1) };
            using (SolidBrush brush = new SolidBrush(fore))
            {
                g.FillPolygon(brush, arrow);
            }
        }
    }
}
