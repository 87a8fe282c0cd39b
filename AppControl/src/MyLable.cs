using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Label with a text style and an optional frame.
    /// Normal and None draw like a Label; Bold draws the text in bold; HorizontalReduce squeezes
    /// text that is wider than the label so it fits on one line; Lable draws the text inside a
    /// frame in BorderColor (ForeColor when BorderColor is empty). Any non-empty, non-transparent
    /// BorderColor also frames the other styles.
    /// </summary>
    public class MyLable : Label, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private TextStyle _textStyle = TextStyle.Normal;
        private Color _borderColor = Color.Empty;

        public MyLable()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("附加属性"), DefaultValue(typeof(TextStyle), "Normal"), Description("文字样式")]
        public TextStyle TextStyle
        {
            get { return _textStyle; }
            set
            {
                _textStyle = value;
                Invalidate();
            }
        }

        [Category("附加属性"), Description("边框颜色")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>The label's text (the part that the language tables relabel).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string lableText
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            switch (_textStyle)
            {
                case TextStyle.Bold:
                    using (Font bold = new Font(Font, FontStyle.Bold))
                    {
                        DrawText(e.Graphics, bold, ClientRectangle);
                    }
                    break;
                case TextStyle.HorizontalReduce:
                    DrawReduced(e.Graphics);
                    break;
                case TextStyle.Lable:
                    Rectangle inner = ClientRectangle;
                    inner.Inflate(-2, -1);
                    DrawText(e.Graphics, Font, inner);
                    break;
                default:
                    base.OnPaint(e);
                    break;
            }
            Color frame = _borderColor;
            if (_textStyle == TextStyle.Lable && (frame.IsEmpty || frame.A == 0))
            {
                frame = ForeColor;
            }
            if (!frame.IsEmpty && frame.A != 0)
            {
                using (Pen pen = new Pen(frame))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        private TextFormatFlags Flags
        {
            get
            {
                TextFormatFlags flags = MyLightButton.GetTextFormatFlags(TextAlign, RightToLeft == RightToLeft.Yes);
                if (AutoEllipsis)
                {
                    flags |= TextFormatFlags.EndEllipsis;
                }
                return flags | TextFormatFlags.WordBreak;
            }
        }

        private void DrawText(Graphics g, Font font, Rectangle rect)
        {
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(g, Text, font, rect, color, Flags);
        }

        /// <summary>
        /// Text narrower than the label is drawn as usual; wider text is drawn on one line and
        /// scaled horizontally by Width / text width (vertical position as TextAlign says).
        /// </summary>
        private void DrawReduced(Graphics g)
        {
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces;
                SizeF textSize = g.MeasureString(Text, Font, PointF.Empty, format);
                float avail = Math.Max(1, ClientSize.Width - Padding.Horizontal);
                if (textSize.Width <= avail)
                {
                    DrawText(g, Font, ClientRectangle);
                    return;
                }
                float scale = avail / textSize.Width;
                float y;
                if ((TextAlign & WindowsFormsUtils.AnyTopAlign) != 0)
                {
                    y = Padding.Top;
                }
                else if ((TextAlign & WindowsFormsUtils.AnyBottomAlign) != 0)
                {
                    y = ClientSize.Height - Padding.Bottom - textSize.Height;
                }
                else
                {
                    y = (ClientSize.Height - textSize.Height) / 2f;
                }
                // The text is drawn at full width into a bitmap, which is then drawn squeezed.
                int w = (int)Math.Ceiling(textSize.Width) + 1;
                int h = (int)Math.Ceiling(textSize.Height) + 1;
                using (Bitmap bmp = new Bitmap(w, h))
                {
                    using (Graphics bg = Graphics.FromImage(bmp))
                    using (SolidBrush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                    {
                        bg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        bg.DrawString(Text, Font, brush, 0f, 0f, format);
                    }
                    InterpolationMode mode = g.InterpolationMode;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(bmp, new RectangleF(Padding.Left, y, w * scale, h));
                    g.InterpolationMode = mode;
                }
            }
        }
    }
}
