using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// The second half of MyBaseButton: the face (state images, button colours), the texts per
    /// state and the layout of image and text that OnPaint draws.
    /// </summary>
    public partial class MyBaseButton : ISupportInitialize
    {
        /// <summary>
        /// Nothing is deferred during designer initialization, so each property set in
        /// InitializeComponent invalidates at once.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>How the face of the button is drawn.</summary>
        public enum ButtonMode
        {
            /// <summary>A flat face in ButtonColor / ButtonDownColor.</summary>
            Button,
            /// <summary>A rounded, shaded face (a lamp) in ButtonColor / ByPassColor.</summary>
            Pictrue,
        }

        /// <summary>How the state images are placed.</summary>
        public enum ImageShowMode
        {
            /// <summary>Centred at font_Size (or at its own size).</summary>
            Normal,
            /// <summary>Stretched over the client area.</summary>
            Adjust,
        }

        /// <summary>
        /// These initializers must match the DefaultValue attributes, which only steer designer
        /// serialization and never set a field.
        /// </summary>
        private ButtonMode _buttonStyle = ButtonMode.Button;
        private ImageShowMode _imageMode = ImageShowMode.Normal;
        private Color _buttonColor = Color.Empty;
        private Color _buttonDownColor = Color.Empty;
        private Color _byPassColor = Color.Empty;
        private Color _gradientColor = Color.Empty;
        private string _buttonText;
        private string _buttonDownText;
        private int _imageChoose;
        private string _fontOver;
        private string _fontOut;
        private string _fontMouseDown;
        private string _fontOver2;
        private string _fontOut2;
        private string _fontMouseDown2;
        private Color _fontColor = Color.Empty;
        private Size _fontSize = Size.Empty;
        private Font _fontObl;
        private Image _imageOver;
        private Image _imageOut;
        private Image _imageMouseDown;
        private bool _borders;
        private bool _isChange = true;
        private Color _backColorEnter = Color.Empty;
        private Color _backColorLeave = Color.Empty;
        private Color _textColorEnter = Color.Empty;
        private Color _textColorLeave = Color.Empty;

        [Category("附加属性")]
        [DefaultValue(typeof(ButtonMode), "Button")]
        public ButtonMode ButtonStyle
        {
            get { return this._buttonStyle; }
            set { this._buttonStyle = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        [DefaultValue(typeof(ImageShowMode), "Normal")]
        public ImageShowMode ImageMode
        {
            get { return this._imageMode; }
            set { this._imageMode = value; this.Invalidate(); }
        }

        /// <summary>Face colour while ImageChoose is 0 (Color.Empty: no face is drawn).</summary>
        [Category("附加属性")]
        public Color ButtonColor
        {
            get { return this._buttonColor; }
            set { this._buttonColor = value; this.Invalidate(); }
        }

        /// <summary>Face colour of the flat button while ImageChoose is 1.</summary>
        [Category("附加属性")]
        public Color ButtonDownColor
        {
            get { return this._buttonDownColor; }
            set { this._buttonDownColor = value; this.Invalidate(); }
        }

        /// <summary>Face colour of the lamp while ImageChoose is 1.</summary>
        [Category("附加属性")]
        public Color ByPassColor
        {
            get { return this._byPassColor; }
            set { this._byPassColor = value; this.Invalidate(); }
        }

        /// <summary>Second colour of the lamp's shading (Color.Empty: white).</summary>
        [Category("附加属性")]
        public Color GradientColor
        {
            get { return this._gradientColor; }
            set { this._gradientColor = value; this.Invalidate(); }
        }

        /// <summary>Text shown while ImageChoose is 0 (null: the state texts or Text).</summary>
        [Category("附加属性")]
        [DefaultValue(null)]
        public string ButtonText
        {
            get { return this._buttonText; }
            set { this._buttonText = value; this.Invalidate(); }
        }

        /// <summary>Text shown while ImageChoose is 1.</summary>
        [Category("附加属性")]
        [DefaultValue(null)]
        public string ButtonDownText
        {
            get { return this._buttonDownText; }
            set { this._buttonDownText = value; this.Invalidate(); }
        }

        /// <summary>0: the normal face and text, 1: the down (bypass) face and text.</summary>
        [Category("附加属性")]
        [DefaultValue(0)]
        public int ImageChoose
        {
            get { return this._imageChoose; }
            // Only 1 selects the down face and text. Any other value behaves as 0.
            set { this._imageChoose = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public string font_Over
        {
            get { return this._fontOver; }
            set { this._fontOver = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public string font_Out
        {
            get { return this._fontOut; }
            set { this._fontOut = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public string font_Mouse_Down
        {
            get { return this._fontMouseDown; }
            set { this._fontMouseDown = value; this.Invalidate(); }
        }

        /// <summary>Second line under font_Over.</summary>
        [DefaultValue(null)]
        public string font_Over2
        {
            get { return this._fontOver2; }
            set { this._fontOver2 = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public string font_Out2
        {
            get { return this._fontOut2; }
            set { this._fontOut2 = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public string font_Mouse_Down2
        {
            get { return this._fontMouseDown2; }
            set { this._fontMouseDown2 = value; this.Invalidate(); }
        }

        /// <summary>Colour of the text (Color.Empty: ForeColor).</summary>
        public Color font_Color
        {
            get { return this._fontColor; }
            set { this._fontColor = value; this.Invalidate(); }
        }

        /// <summary>Size of the state image box, centred in the button (Size.Empty: the image's size).</summary>
        public Size font_Size
        {
            get { return this._fontSize; }
            set { this._fontSize = value; this.Invalidate(); }
        }

        /// <summary>Font of the text (null: Font).</summary>
        [DefaultValue(null)]
        public Font font_Obl
        {
            get { return this._fontObl; }
            set { this._fontObl = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public Image image_over
        {
            get { return this._imageOver; }
            set { this._imageOver = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public Image image_out
        {
            get { return this._imageOut; }
            set { this._imageOut = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public Image image_mouse_down
        {
            get { return this._imageMouseDown; }
            set { this._imageMouseDown = value; this.Invalidate(); }
        }

        /// <summary>Draws a 1-pixel border in BaseColor at all times.</summary>
        [DefaultValue(false)]
        public bool borders
        {
            get { return this._borders; }
            set { this._borders = value; this.Invalidate(); }
        }

        /// <summary>Whether the state texts and images follow the mouse (false: the "out" ones only).</summary>
        [DefaultValue(true)]
        public bool is_Change
        {
            get { return this._isChange; }
            set { this._isChange = value; this.Invalidate(); }
        }

        /// <summary>Same as borders.</summary>
        [DefaultValue(false)]
        public bool BorderVisible
        {
            // Both aliases go through borders, so its Invalidate still runs.
            get { return this.borders; }
            set { this.borders = value; }
        }

        /// <summary>Same as borders.</summary>
        [DefaultValue(false)]
        public bool ShowBtnBorder
        {
            get { return this.borders; }
            set { this.borders = value; }
        }

        public Color BackColorEnter
        {
            get { return this._backColorEnter; }
            set { this._backColorEnter = value; this.Invalidate(); }
        }

        public Color BackColorLeave
        {
            get { return this._backColorLeave; }
            set { this._backColorLeave = value; this.Invalidate(); }
        }

        public Color TextColorEnter
        {
            get { return this._textColorEnter; }
            set { this._textColorEnter = value; this.Invalidate(); }
        }

        public Color TextColorLeave
        {
            get { return this._textColorLeave; }
            set { this._textColorLeave = value; this.Invalidate(); }
        }

        private bool IsMouseIn
        {
            // True for every state but Normal and None. It ignores is_Change, so BackColorEnter
            // and TextColorEnter follow the mouse even when is_Change is false, and they also
            // apply while pressed.
            get { return this.ControlState != ControlState.Normal && this.ControlState != ControlState.None; }
        }

        /// <summary>The state the texts and images are picked for: Normal, Over or Pressed.</summary>
        private ControlState FaceState
        {
            get { return this.is_Change ? this.ControlState : ControlState.Normal; }
        }

        /// <summary>The text OnPaint draws.</summary>
        internal string PaintText
        {
            get
            {
                // A non-null ButtonText or ButtonDownText wins even when empty, which hides both
                // the state texts and Text.
                string text = this.ImageChoose == 1 ? this.ButtonDownText : this.ButtonText;
                if (text != null)
                {
                    return text;
                }
                string first;
                string second;
                switch (this.FaceState)
                {
                    // Pressed falls back to the "out" texts, not the "over" ones.
                    case ControlState.Pressed:
                        first = this.font_Mouse_Down ?? this.font_Out;
                        second = this.font_Mouse_Down2 ?? this.font_Out2;
                        break;
                    case ControlState.Over:
                        first = this.font_Over ?? this.font_Out;
                        second = this.font_Over2 ?? this.font_Out2;
                        break;
                    default:
                        first = this.font_Out;
                        second = this.font_Out2;
                        break;
                }
                // Without a first line, Text is shown and any second line is dropped. A second
                // line is added only when it is not empty. For example, with font_Over "A" and
                // font_Out2 "B", the mouse-over text reads "A", a new line, then "B".
                if (first == null)
                {
                    return this.Text;
                }
                return string.IsNullOrEmpty(second) ? first : first + Environment.NewLine + second;
            }
        }

        internal Font PaintFont
        {
            get { return this.font_Obl ?? this.Font; }
        }

        internal Color PaintForeColor
        {
            get
            {
                // A set enter or leave colour wins over font_Color, which in turn wins over
                // ForeColor.
                Color color = this.IsMouseIn ? this.TextColorEnter : this.TextColorLeave;
                if (!color.IsEmpty)
                {
                    return color;
                }
                return this.font_Color.IsEmpty ? this.ForeColor : this.font_Color;
            }
        }

        /// <summary>The image OnPaint draws in the image rectangle (the state images are drawn as the face).</summary>
        internal Image PaintImage
        {
            // Only Image takes part in the layout. The state images are drawn by OnPaintBackground
            // and never move the text.
            get { return this.Image; }
        }

        private Image StateImage
        {
            get
            {
                switch (this.FaceState)
                {
                    case ControlState.Pressed:
                        // A missing state image falls back to image_out. When image_out is null
                        // too, nothing is drawn.
                        return this.image_mouse_down ?? this.image_out;
                    case ControlState.Over:
                        return this.image_over ?? this.image_out;
                    default:
                        return this.image_out;
                }
            }
        }

        /// <summary>
        /// Splits the client area (less Padding) into the image rectangle, ImageWidth square at the
        /// left and centred vertically, and the text rectangle beside it. Without an image the text
        /// takes the whole area.
        /// </summary>
        internal void CalculateRect(out Rectangle imageRect, out Rectangle textRect)
        {
            // Math.Max keeps the area from having a negative size when Padding exceeds the
            // control.
            Rectangle area = new Rectangle(
                this.Padding.Left,
                this.Padding.Top,
                Math.Max(0, this.Width - this.Padding.Horizontal),
                Math.Max(0, this.Height - this.Padding.Vertical));
            if (this.PaintImage == null)
            {
                imageRect = Rectangle.Empty;
                textRect = area;
                return;
            }
            // The side is capped by the area so the square always fits. For 100x30 with no Padding
            // and ImageWidth 24, the image is (2, 3, 24, 24) and the text is (28, 0, 72, 30).
            int side = Math.Min(this.ImageWidth, Math.Min(area.Width, area.Height));
            imageRect = new Rectangle(area.X + 2, area.Y + (area.Height - side) / 2, side, side);
            int textLeft = imageRect.Right + 2;
            textRect = new Rectangle(textLeft, area.Y, Math.Max(0, area.Right - textLeft), area.Height);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The base background is painted first, and the layers below draw over it in order:
            // back colour, face, state image, border.
            base.OnPaintBackground(pevent);
            Graphics g = pevent.Graphics;
            Rectangle client = this.ClientRectangle;
            // With a client of 1 pixel or less, the face rectangle below would have no size.
            if (client.Width <= 1 || client.Height <= 1)
            {
                return;
            }
            Color back = this.IsMouseIn ? this.BackColorEnter : this.BackColorLeave;
            // Transparent counts as unset here, leaving the base background visible.
            if (!back.IsEmpty && back != Color.Transparent)
            {
                using (SolidBrush brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, client);
                }
            }
            // Saved here and restored at the end so the rest of the paint pass keeps the caller's
            // mode.
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel smaller because a pen also outlines a rectangle along its right and bottom
            // edges. At full client size those lines would fall outside.
            Rectangle face = new Rectangle(client.X, client.Y, client.Width - 1, client.Height - 1);
            if (this.ButtonStyle == ButtonMode.Pictrue)
            {
                Color lamp = this.ImageChoose == 1 ? this.ByPassColor : this.ButtonColor;
                // An Empty or Transparent colour means no lamp is drawn.
                if (!lamp.IsEmpty && lamp != Color.Transparent)
                {
                    Color light = this.GradientColor.IsEmpty ? Color.White : this.GradientColor;
                    // The corner radius is twice Radius, capped at half the face height, and at
                    // least 2. For example, with height 30 and Radius 5, the face height is 29 and
                    // the radius is min(14, 10) = 10.
                    using (GraphicsPath path = GraphicsPathHelper.CreatePath(face, Math.Max(2, Math.Min(face.Height / 2, this.Radius * 2)), RoundStyle.All, false))
                    using (LinearGradientBrush brush = new LinearGradientBrush(face, ControlPaint.Light(lamp, 0.6f), lamp, LinearGradientMode.Vertical))
                    using (Pen pen = new Pen(ControlPaint.Dark(lamp, 0.1f)))
                    {
                        // Setting InterpolationColors replaces the two colours given to the brush.
                        // From top to bottom: GradientColor (white if unset) at alpha 160, then
                        // the lamp colour, then a slightly darker shade. Positions must start at 0
                        // and end at 1.
                        ColorBlend blend = new ColorBlend(3);
                        blend.Colors = new Color[] { Color.FromArgb(160, light), lamp, ControlPaint.Dark(lamp, 0.1f) };
                        blend.Positions = new float[] { 0f, 0.5f, 1f };
                        brush.InterpolationColors = blend;
                        g.FillPath(brush, path);
                        g.DrawPath(pen, path);
                    }
                }
            }
            else
            {
                Color flat = this.ImageChoose == 1 ? this.ButtonDownColor : this.ButtonColor;
                if (!flat.IsEmpty && flat != Color.Transparent)
                {
                    using (SolidBrush brush = new SolidBrush(flat))
                    {
                        // The flat face fills the whole client with square corners, unlike the
                        // rounded lamp.
                        g.FillRectangle(brush, client);
                    }
                }
            }
            Image image = this.StateImage;
            if (image != null)
            {
                Rectangle imageRect;
                if (this.ImageMode == ImageShowMode.Adjust)
                {
                    // Adjust stretches the image over the client and ignores font_Size.
                    imageRect = client;
                }
                else
                {
                    Size size = this.font_Size.IsEmpty ? image.Size : this.font_Size;
                    // Centred with integer division. A box larger than the client gets a negative
                    // offset and is clipped on both sides. For a 100x30 client and a 24x24 box,
                    // the box is placed at (38, 3).
                    imageRect = new Rectangle((client.Width - size.Width) / 2, (client.Height - size.Height) / 2, size.Width, size.Height);
                }
                g.DrawImage(image, imageRect);
            }
            // Drawn last so the border stays on top of the state image.
            if (this.borders)
            {
                using (Pen pen = new Pen(this.BaseColor))
                {
                    g.DrawRectangle(pen, face);
                }
            }
            g.SmoothingMode = mode;
        }
    }
}
