/*
 * Draws a borderless window whose frame is a nine-part skin. The constructor builds nine parts and
 * loads a border image. OnPaint then picks each part's normal, hover or pressed image from the
 * inherited MouseState, draws the corners at their natural size and stretches the edges and the
 * centre between them. The caption and four glyph buttons are painted over the skin. Last, an
 * inherited back image, when set, covers the client area, with the border image inset on top of
 * it. OnResize keeps the top-row part locations in step with the width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 重绘Form,去除title区域,使用userpaint属性绘制form,并根据不同情况显示边界
    /// </summary>
    public class MyForm : AppControl.FormBase
    {
        /// <summary>
        /// The skin parts are built before InitializeComponent runs. That method sets ClientSize,
        /// and the resulting size change reaches OnResize, which reads _topLeft and _topRight.
        /// </summary>
        public MyForm()
        {
            InitDefaultSkin();
            this.InitializeComponent();
            // Double buffering lets OnPaint clear and redraw every part on each paint without the
            // intermediate steps showing on screen.
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Loaded from the AppSkin folder by InitDefaultSkin. It is drawn only over a back image,
        /// inset by 2 px, while HasBoard is set and MouseMode is off.
        /// </summary>
        private Image _borderImage = null;

        /// <summary>
        /// These nine skin parts form a 3 x 3 grid. The corners are drawn unscaled, the top and
        /// bottom middles stretch across, the left and right centres stretch down, and the centre
        /// stretches both ways.
        /// </summary>
        AppHelper.PartBase _topLeft = null;

        AppHelper.PartBase _topMiddle = null;

        AppHelper.PartBase _topRight = null;

        AppHelper.PartBase _centerLeft = null;

        AppHelper.PartBase _centerMiddle = null;

        AppHelper.PartBase _centerRight = null;

        AppHelper.PartBase _bottomLeft = null;

        AppHelper.PartBase _bottomMiddle = null;

        AppHelper.PartBase _bottomRight = null;

        private int _radius = 0;

        /// <summary>
        /// All four system button rectangles are the same (-1, -1, -1, -1). DrawButton adds a (1,
        /// 1) offset, so an enabled glyph starts at the client origin.
        /// </summary>
        protected override Rectangle MaxRect
        {
            get { return new Rectangle(-1, -1, -1, -1); }
        }

        protected override Rectangle MiniRect
        {
            get { return new Rectangle(-1, -1, -1, -1); }
        }

        protected override Rectangle SysBtnRect
        {
            get { return new Rectangle(-1, -1, -1, -1); }
        }

        protected override Rectangle CloseRect
        {
            get { return new Rectangle(-1, -1, -1, -1); }
        }

        /// <summary>
        /// Hidden from the designer. Reading gives None, and any assignment through this property
        /// writes None to the base, so the window keeps no system title bar or frame.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.FormBorderStyle FormBorderStyle
        {
            get { return System.Windows.Forms.FormBorderStyle.None; }
            set { base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None; }
        }

        /// <summary>
        /// Each assignment triggers a refresh.
        /// </summary>
        [DefaultValue(0), Description("边角圆弧大小"), Category("附加属性")]
        public int Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                _radius = value;
                base.Refresh();
            }
        }

        /// <summary>
        /// A disabled button goes through ControlPaint.DrawStringDisabled inside rect. Otherwise
        /// the glyph is drawn in black at the rectangle's corner plus (1, 1), with a white pass
        /// first while it is hovered or pressed. A new 9 pt Webdings font is created for each
        /// string drawn.
        /// </summary>
        private void DrawButton(Graphics g, EMouseState mouseState, Rectangle rect, string str)
        {
            if (mouseState == EMouseState.UnEnable)
            {
                ControlPaint.DrawStringDisabled(g, str, new Font("Webdings", 9f), Color.Black, new RectangleF(rect.X, rect.Y, rect.Width, rect.Height), StringFormat.GenericDefault);
                return;
            }
            Point point = new Point(1, 1);
            if (mouseState == EMouseState.MouseOver || mouseState == EMouseState.MouseDown)
            {
                g.DrawString(str, new Font("Webdings", 9f), Brushes.White, (float)rect.X + (float)point.X, (float)rect.Y + (float)point.Y);
            }
            g.DrawString(str, new Font("Webdings", 9f), Brushes.Black, new PointF((float)rect.X + (float)point.X, (float)rect.Y + (float)point.Y));
        }

        /// <summary>
        /// Choosing images writes each part's CurrentImage, so the state from the latest paint
        /// stays on the parts between paints. The frame is drawn only when the top-left part has a
        /// current image. The other eight parts are then used without their own null check, so a
        /// skin must supply all nine images together.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Transparent);
            // MouseDown is checked before MouseOver. Any other state, UnEnable included, falls
            // through to the original images.
            if (this.MouseState == EMouseState.MouseDown)
            {
                this._topLeft.CurrentImage = this._topLeft.MouseDownImage;
                this._topMiddle.CurrentImage = this._topMiddle.MouseDownImage;
                this._topRight.CurrentImage = this._topRight.MouseDownImage;
                this._centerLeft.CurrentImage = this._centerLeft.MouseDownImage;
                this._centerMiddle.CurrentImage = this._centerMiddle.MouseDownImage;
                this._centerRight.CurrentImage = this._centerRight.MouseDownImage;
                this._bottomLeft.CurrentImage = this._bottomLeft.MouseDownImage;
                this._bottomMiddle.CurrentImage = this._bottomMiddle.MouseDownImage;
                this._bottomRight.CurrentImage = this._bottomRight.MouseDownImage;
            }
            else if (this.MouseState == EMouseState.MouseOver)
            {
                this._topLeft.CurrentImage = this._topLeft.MouseOverImage;
                this._topMiddle.CurrentImage = this._topMiddle.MouseOverImage;
                this._topRight.CurrentImage = this._topRight.MouseOverImage;
                this._centerLeft.CurrentImage = this._centerLeft.MouseOverImage;
                this._centerMiddle.CurrentImage = this._centerMiddle.MouseOverImage;
                this._centerRight.CurrentImage = this._centerRight.MouseOverImage;
                this._bottomLeft.CurrentImage = this._bottomLeft.MouseOverImage;
                this._bottomMiddle.CurrentImage = this._bottomMiddle.MouseOverImage;
                this._bottomRight.CurrentImage = this._bottomRight.MouseOverImage;
            }
            else
            {
                this._topLeft.CurrentImage = this._topLeft.OriginalImage;
                this._topMiddle.CurrentImage = this._topMiddle.OriginalImage;
                this._topRight.CurrentImage = this._topRight.OriginalImage;
                this._centerLeft.CurrentImage = this._centerLeft.OriginalImage;
                this._centerMiddle.CurrentImage = this._centerMiddle.OriginalImage;
                this._centerRight.CurrentImage = this._centerRight.OriginalImage;
                this._bottomLeft.CurrentImage = this._bottomLeft.OriginalImage;
                this._bottomMiddle.CurrentImage = this._bottomMiddle.OriginalImage;
                this._bottomRight.CurrentImage = this._bottomRight.OriginalImage;
            }
            if (this._topLeft.CurrentImage != null)
            {
                e.Graphics.DrawImageUnscaledAndClipped(this._topLeft.CurrentImage, new Rectangle(0, 0, this._topLeft.CurrentImage.Width, this._topLeft.CurrentImage.Height));
                // The edge and middle strips are stretched to fill the gap between the corners.
                // Example: Width 300 with 6 px corners gives a 288 px slot at x = 6.
                e.Graphics.DrawImage(this._topMiddle.CurrentImage, new Rectangle(this._topLeft.CurrentImage.Width, 0, base.Width - this._topLeft.CurrentImage.Width - this._topRight.CurrentImage.Width, this._topMiddle.CurrentImage.Height));
                e.Graphics.DrawImageUnscaledAndClipped(this._topRight.CurrentImage, new Rectangle(base.Width - this._topRight.CurrentImage.Width, 0, this._topRight.CurrentImage.Width, this._topRight.CurrentImage.Height));
                // The side strips span the height between the corners. For example, Height 400
                // with a 30 px top corner and a 10 px bottom corner gives a 360 px strip at y =
                // 30.
                e.Graphics.DrawImage(this._centerLeft.CurrentImage, new Rectangle(0, this._topLeft.CurrentImage.Height, this._centerLeft.CurrentImage.Width, base.Height - this._topLeft.CurrentImage.Height - this._bottomLeft.CurrentImage.Height));
                // The centre fills the space between the side strips and between the top and
                // bottom middles. Its vertical extent uses the middles' heights, not the corners'
                // heights.
                e.Graphics.DrawImage(this._centerMiddle.CurrentImage, new Rectangle(this._centerLeft.CurrentImage.Width, this._topMiddle.CurrentImage.Height, base.Width - this._centerLeft.CurrentImage.Width - this._centerRight.CurrentImage.Width, base.Height - this._topMiddle.CurrentImage.Height - this._bottomMiddle.CurrentImage.Height));
                e.Graphics.DrawImage(this._centerRight.CurrentImage, new Rectangle(base.Width - this._centerRight.CurrentImage.Width, this._topRight.CurrentImage.Height, this._centerRight.CurrentImage.Width, base.Height - this._topRight.CurrentImage.Height - this._bottomRight.CurrentImage.Height));
                // The bottom corners are anchored to the bottom edge by subtracting their own
                // height from Height. The right-hand parts are anchored the same way by
                // subtracting their width from Width.
                e.Graphics.DrawImageUnscaledAndClipped(this._bottomLeft.CurrentImage, new Rectangle(0, base.Height - this._bottomLeft.CurrentImage.Height, this._bottomLeft.CurrentImage.Width, this._bottomLeft.CurrentImage.Height));
                e.Graphics.DrawImage(this._bottomMiddle.CurrentImage, new Rectangle(this._bottomLeft.CurrentImage.Width, base.Height - this._bottomMiddle.CurrentImage.Height, base.Width - this._bottomLeft.CurrentImage.Width - this._bottomRight.CurrentImage.Width, this._bottomMiddle.CurrentImage.Height));
                e.Graphics.DrawImageUnscaledAndClipped(this._bottomRight.CurrentImage, new Rectangle(base.Width - this._bottomRight.CurrentImage.Width, base.Height - this._bottomRight.CurrentImage.Height, this._bottomRight.CurrentImage.Width, this._bottomRight.CurrentImage.Height));
            }
            // The caption starts at (5, 7) and uses the inherited Font and TextColor. Disabled
            // text is laid out in a rectangle running from that offset to the right and bottom
            // edges.
            if (this.MouseState == EMouseState.UnEnable)
            {
                ControlPaint.DrawStringDisabled(e.Graphics, this.CaptionText, this.Font, this.TextColor, new RectangleF(5f, 7f, base.Width - 5, base.Height - 7), StringFormat.GenericDefault);
            }
            else
            {
                e.Graphics.DrawString(this.CaptionText, this.Font, new SolidBrush(this.TextColor), 5f, 7f);
            }
            // Each button's own mouse state decides between disabled, hovered and plain drawing.
            // The system button is given an empty glyph string.
            this.DrawButton(e.Graphics, this.MiniMouseState, this.MiniRect, "0");
            this.DrawButton(e.Graphics, this.MaxMouseState, this.MaxRect, "1");
            this.DrawButton(e.Graphics, this.SysBtnMouseState, this.SysBtnRect, "");
            this.DrawButton(e.Graphics, this.CloseMouseState, this.CloseRect, "r");
            // The back image is drawn last and stretched to the full client size. When one is set,
            // it covers the frame, caption and glyphs painted above.
            if (this._backImage != null)
            {
                e.Graphics.DrawImage(this._backImage, new Rectangle(0, 0, base.Width, base.Height));
                // The border image is inset by 2 px on each side. For example, a 300 x 200 window
                // draws it at (2, 2, 296, 196).
                if (this.HasBoard && this._borderImage != null && !this.MouseMode)
                {
                    e.Graphics.DrawImage(this._borderImage, new Rectangle(2, 2, base.Width - 4, base.Height - 4));
                }
            }
        }

        /// <summary>
        /// Width already holds the new size here, so the part locations are recomputed from it
        /// after the base raises Resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.CaculatePartLocation();
        }

        /// <summary>
        /// Each part is built from its skin name. Image.FromFile resolves the relative path against
        /// the current working directory and throws FileNotFoundException when the file is missing,
        /// which fails the constructor. The loaded image keeps the file open for as long as the
        /// image lives.
        /// </summary>
        private void InitDefaultSkin()
        {
            this._topLeft = new AppHelper.PartBase(null, "forms_sys_01", null);
            this._topMiddle = new AppHelper.PartBase(null, "forms_sys_02", null);
            this._topRight = new AppHelper.PartBase(null, "forms_sys_03", null);
            this._centerLeft = new AppHelper.PartBase(null, "forms_sys_04", null);
            this._centerMiddle = new AppHelper.PartBase(null, "forms_sys_05", null);
            this._centerRight = new AppHelper.PartBase(null, "forms_sys_06", null);
            this._bottomLeft = new AppHelper.PartBase(null, "forms_sys_07", null);
            this._bottomMiddle = new AppHelper.PartBase(null, "forms_sys_08", null);
            this._bottomRight = new AppHelper.PartBase(null, "forms_sys_09", null);
            this._borderImage = Image.FromFile("AppSkin\\forms_border.png");
        }

        /// <summary>
        /// Only the top row is placed. The left corner goes at the origin, and the right corner at
        /// Width minus the left corner's width: a 300 px form with a 6 px corner puts it at x =
        /// 294. The middle goes just after the left corner, at y = 22.
        /// </summary>
        private void CaculatePartLocation()
        {
            this._topLeft.Location = new Point(0, 0);
            this._topMiddle.Location = new Point(this._topLeft.Width, 22);
            this._topRight.Location = new Point(base.Width - this._topLeft.Width, 0);
        }

        /// <summary>
        /// Designer-style setup: a 302 x 357 client area centred on screen, a black back colour,
        /// and font-based scaling against a 7 x 17 base.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Black;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(302, 357);
            this.Name = "MyForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "改进的FormBase";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent runs once in the constructor, so a refresh keeps the client size,
        /// the back colour, the start position and the caption text.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
        }
    }
}
