/*
 * Owner-drawn WinForms buttons and a check box that repaint themselves from a tracked mouse state.
 * Each control overrides the mouse enter, leave, down and up handlers to move a state value
 * through a cycle and then call Refresh, so the new look is painted before the handler returns.
 * MyBaseButton paints its text and image into rectangles from CalculateRect, and draws a rounded
 * border from Helper.GetRoundedCorners while it is hovered or pressed. Its static
 * GetTextFormatFlags turns a ContentAlignment into TextRenderer flags. MyButton fills a rounded
 * path with a gradient or solid brush and shifts it while pressed, and MyCheckBox only tracks
 * state and keeps the inherited CheckBox drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using AppHelper;

namespace AppControl
{
    public partial class MyBaseButton : Button
    {
        /// <summary>
        /// Starts null; Dispose releases it only when it has been set.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Pen colour for the border drawn while the button is hovered or pressed. The DefaultValue
        /// attribute on BaseColor repeats the same three components, so the designer skips
        /// serializing an unchanged value.
        /// </summary>
        private System.Drawing.Color _baseColor = Color.FromArgb(128, 208, 255);
        /// <summary>
        /// Current interaction state. Normal suppresses the border and placeholder in OnPaint, and
        /// any other value allows them.
        /// </summary>
        private ControlState _controlState = ControlState.Normal;
        private int _imageWidth = 18;
        /// <summary>
        /// Passed with _radius to Helper.GetRoundedCorners each time the border is painted.
        /// </summary>
        private RoundStyle _roundStyle = RoundStyle.All;
        private int _radius = 4;
        private bool _showNice = false;
        private bool _showBorder = true;

        [Description("背景色")]
        [DefaultValue(typeof(Color), "128, 208, 255")]
        [Category("附加属性")]
        public Color BaseColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._baseColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Each appearance setter in this class stores the value and then calls Refresh.
                // Refresh invalidates the control and repaints it at once, rather than waiting for
                // the next paint message.
                this._baseColor = value;
                this.Refresh();
                return;
            }
        }

        [Description("图片宽度")]
        [Category("附加属性")]
        [DefaultValue(18)]
        public int ImageWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._imageWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._imageWidth = value;
                this.Refresh();
                return;
            }
        }

        [Category("附加属性")]
        [DefaultValue(typeof(RoundStyle), "1")]
        [Description("圆角路径样式")]
        public RoundStyle RoundStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._roundStyle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._roundStyle = value;
                this.Refresh();
                return;
            }
        }

        [Description("圆弧大小")]
        [Category("附加属性")]
        [DefaultValue(4)]
        public int Radius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._radius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._radius = value;
                this.Refresh();
                return;
            }
        }

        [Description("是否显示自绘模式")]
        [Category("附加属性")]
        [DefaultValue(false)]
        public bool ShowNice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._showNice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._showNice = value;
                this.Refresh();
                return;
            }
        }

        [Description("是否显示边框")]
        [DefaultValue(true)]
        [Category("附加属性")]
        public bool ShowBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._showBorder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._showBorder = value;
                this.Refresh();
                return;
            }
        }

        internal ControlState ControlState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._controlState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Because this setter repaints, each mouse handler below only has to assign the
                // property for the new state to appear.
                this._controlState = value;
                this.Refresh();
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyBaseButton()
        {
            // ResizeRedraw makes a resize repaint the whole client area, which the border needs
            // because its path is built from ClientRectangle. UpdateStyles applies both styles
            // immediately.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.UpdateStyles();
            // Replaces the Button default size with 150 by 40.
            this.Size = new Size(150, 40);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            return;
        }

        protected override bool ShowFocusCues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Focus rectangles follow CommonHelper.bFalse instead of the keyboard state.
                return CommonHelper.bFalse;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The cycle is Over on enter, Pressed on press, Over again on release and Normal on
            // leave.
            this.ControlState = ControlState.Over;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ControlState = ControlState.Normal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any mouse button enters Pressed, not only the left one.
            this.ControlState = ControlState.Pressed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Goes back to Over; only OnMouseLeave restores Normal.
            this.ControlState = ControlState.Over;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            // The override never calls base.OnPaint, so everything visible comes from the steps
            // below: the text first, then the image over it, then the border.
            Rectangle r1;
            Rectangle r2;

            // r1 receives the image area and r2 the text area, as their uses below show.
            this.CalculateRect(out r1, out r2);
            // Alignment comes from TextAlign, with the right-to-left argument fixed to
            // CommonHelper.bFalse.
            TextFormatFlags textFormatFlag = MyBaseButton.GetTextFormatFlags(base.TextAlign, CommonHelper.bFalse);
            TextFormatFlags textFormatFlag1 = TextFormatFlags.EndEllipsis;
            // When keyboard cues are hidden, HidePrefix stops an ampersand mnemonic from being
            // underlined while still not printing the ampersand.
            if (!base.ShowKeyboardCues)
            {
                textFormatFlag1 = textFormatFlag1 | TextFormatFlags.HidePrefix;
            }
            TextRenderer.DrawText(e.Graphics, this.PaintText, this.PaintFont, r2, this.PaintForeColor, textFormatFlag | textFormatFlag1);
            // The image is drawn only when PaintImage is non-null, scaled into r1.
            if (this.PaintImage != null)
            {
                e.Graphics.DrawImage(this.PaintImage, r1);
            }
            // The border is drawn only while the button is hovered or pressed and ShowBorder is
            // on.
            if (this.ControlState != ControlState.Normal && true == this.ShowBorder)
            {
                GraphicsPath roundedCorners = Helper.GetRoundedCorners(this.ClientRectangle, this.Radius, this.RoundStyle);
                e.Graphics.DrawPath(new Pen(this.BaseColor, CommonHelper.fOne), roundedCorners);
                // An empty Text gets a light gray placeholder laid out by Helper.format across the
                // client area, shown only together with the border.
                if (this.Text.Length < 1)
                {
                    e.Graphics.DrawString("MyButton", this.Font, Brushes.LightGray, this.ClientRectangle, Helper.format);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, bool rightToleft)
        {
            // Runs two independent tests, each masking alignment with a Helper field and comparing
            // the result with ContentAlignment.TopLeft. Horizontally, an hAlign result that
            // differs from TopLeft goes on to test leftAlign: a differing result gives
            // HorizontalCenter and an equal one gives Right. An hAlign result equal to TopLeft
            // gives Left. A true rightToleft swaps Left and Right in both places but leaves
            // centring alone.
            TextFormatFlags textFormatFlags = TextFormatFlags.TextBoxControl;
            if ((alignment & Helper.hAlign) != ContentAlignment.TopLeft)
            {
                if ((alignment & Helper.leftAlign) != ContentAlignment.TopLeft)
                {
                    textFormatFlags |= TextFormatFlags.HorizontalCenter;
                }
                else if (true != rightToleft)
                {
                    textFormatFlags |= TextFormatFlags.Right;
                }
                else
                {
                    textFormatFlags |= TextFormatFlags.Left;
                }
            }
            else if (true != rightToleft)
            {
                textFormatFlags |= TextFormatFlags.Left;
            }
            else
            {
                textFormatFlags |= TextFormatFlags.Right;
            }
            // NoPadding is added in every case, just as TextBoxControl was at the start.
            textFormatFlags |= TextFormatFlags.NoPadding;
            // Vertically, a vAlign result equal to TopLeft gives Top. Otherwise a topAlign result
            // equal to TopLeft gives Bottom, and any other result gives VerticalCenter. Exactly
            // one horizontal and one vertical flag end up set.
            if ((alignment & Helper.vAlign) == ContentAlignment.TopLeft)
            {
                textFormatFlags |= TextFormatFlags.Top;
            }
            else
            {
                if ((alignment & Helper.topAlign) == ContentAlignment.TopLeft)
                {
                    textFormatFlags |= TextFormatFlags.Bottom;
                }
                else
                {
                    textFormatFlags |= TextFormatFlags.VerticalCenter;
                }
            }
            return textFormatFlags;
        }
    }

    /// <summary>
    /// Rounded button with its own paint routine, driven by EMouseState. A left press and a left
    /// release move between Down and Out, and other buttons leave the state unchanged.
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    [DefaultEvent("Click")]
    [DefaultProperty("Text")]
    public class MyButton : Button
    {
        /// <summary>
        /// Starts as Out, and OnMouseLeave later writes Normal. Both look the same on screen,
        /// because OnPaint only tests for Move and Down.
        /// </summary>
        private EMouseState _mouseState = EMouseState.Out;
        /// <summary>
        /// Caption flags: centred both ways, a single line, and trimmed with an ellipsis. They are
        /// fixed and have no property.
        /// </summary>
        private TextFormatFlags _textAlign = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
        private Image _normalImage;
        private Image _downImage;
        private Image _moveImage;
        private bool _isShowBorder = false;

        protected override Size DefaultSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Control uses this 75 by 23 size when no size is given.
                return new Size(75, 23);
            }
        }

        [Description("默认图片")]
        public virtual Image NormalImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._normalImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._normalImage = value;
                this.Refresh();
                return;
            }
        }

        [Description("鼠标按下时的图片")]
        public virtual Image DownImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._downImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._downImage = value;
                this.Refresh();
                return;
            }
        }

        [Description("鼠标划过时的图片")]
        public virtual Image MoveImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._moveImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._moveImage = value;
                this.Refresh();
                return;
            }
        }

        [Description("是否显示发光边框")]
        public virtual bool IsShowBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._isShowBorder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._isShowBorder = value;
                this.Refresh();
                return;
            }
        }

        /// <summary>
        /// DefaultValue only tells the designer which value it need not serialize; it does not set
        /// the starting text.
        /// </summary>
        [DefaultValue("MyButton")]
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
                base.Refresh();
                return;
            }
        }

        [Description("按钮上显示的图片")]
        public virtual Image Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Image;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting Image also sets NormalImage, which repaints once, and then assigns
                // base.Image and repaints a second time.
                this.NormalImage = value;
                base.Image = value;
                base.Refresh();
                return;
            }
        }

        internal Rectangle AllRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CommonHelper.EmptyRect;
            }
        }

        internal Rectangle TextRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CommonHelper.EmptyRect;
            }
        }

        internal EMouseState MouseState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._mouseState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The mouse handlers write _mouseState directly and call Refresh themselves, which
                // has the same effect as using this setter.
                this._mouseState = value;
                this.Refresh();
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyButton()
        {
            // Double buffering keeps the Refresh on every state change from flickering.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, CommonHelper.bTrue);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs pevent)
        {
            try
            {
                var bounds = this.ClientRectangle;
                // While the cursor is over the button, a fixed caption replaces Text.
                var text = (EMouseState.Move == MouseState)?("点击我"):(Text);
                // Clearing to BackColor first paints the corners that lie outside the rounded
                // fill.
                pevent.Graphics.Clear(this.BackColor);
                pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                var b = MouseState == EMouseState.Move;
                var rectangle = bounds;
                // Pressing shifts the shape 2 pixels right and down. For a 75 by 23 client area at
                // (0,0), rf becomes (2, 2, 77, 23): the width grows by the offset and the height
                // is unchanged.
                var offsetSize = ((MouseState == EMouseState.Down) ? (2) : 0);
                var rf = new Rectangle(rectangle.Left + offsetSize, rectangle.Top + offsetSize, rectangle.Width + offsetSize, rectangle.Height);
                var path = Helper.GetRoundPathPlus(rf, 15);
                var g = pevent.Graphics;
                var xx = SystemColors.ControlLightLight;
                var yy = SystemColors.AppWorkspace;
                // Hover fills with a 45-degree gradient between two system colours, and every
                // other state fills with ForeColor. ForeColor is therefore the face colour, while
                // the caption is always drawn in white.
                Brush brush = b ? (Brush)(new LinearGradientBrush(rectangle, xx, yy, 45F)) : (new SolidBrush(ForeColor));
                g.FillPath(brush, path);
                //  背景板边框
                if (DesignMode || MouseState == EMouseState.Down || MouseState == EMouseState.Move)
                {
                    g.DrawPath(Pens.Gray, path);
                }
                //  文本
                TextRenderer.DrawText(g, text, Font, rf, Color.White, _textAlign);
                return;
            }
            catch (Exception ex)
            {
                // Any exception while painting is logged under the control name with its message,
                // and the remaining drawing steps are skipped.
                SawnLog.WriteLog("MyButton", ex.Message);
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this._mouseState = EMouseState.Move;
            this.Refresh();
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this._mouseState = EMouseState.Normal;
            this.Refresh();
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // Only the left button changes the state, but the base events are still raised for
            // other buttons.
            if (MouseButtons.Left != mevent.Button)
            {
                return;
            }
            this._mouseState = EMouseState.Down;
            this.Refresh();
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (MouseButtons.Left != mevent.Button)
            {
                return;
            }
            // Release goes to Out rather than Move, so the hover caption stays hidden until the
            // cursor enters again.
            this._mouseState = EMouseState.Out;
            this.Refresh();
            return;
        }
    }

    /// <summary>
    /// CheckBox that tracks the same EMouseState cycle as MyButton and repaints on each change. It
    /// does not override OnPaint, so the inherited CheckBox drawing applies.
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    [DefaultProperty("Checked")]
    [ToolboxBitmap(typeof(CheckBox))]
    public class MyCheckBox : CheckBox
    {
        private EMouseState _mouseState = EMouseState.Out;

        /// <summary>
        /// The attribute only sets the designer's default; Text itself starts at the base value.
        /// </summary>
        [DefaultValue("MyCheckBox")]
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
                // Repaints immediately after the base text changes.
                base.Refresh();
                return;
            }
        }

        internal Rectangle TextRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CommonHelper.EmptyRect;
            }
        }

        internal Rectangle ImageRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CommonHelper.EmptyRect;
            }
        }

        internal EMouseState MouseState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._mouseState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._mouseState = value;
                this.Refresh();
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyCheckBox()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseEnter(EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);
            this._mouseState = EMouseState.Move;
            this.Refresh();
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (MouseButtons.Left != mevent.Button)
            {
                return;
            }
            // The left button alone moves the state to Down, and other buttons return after
            // raising the base event.
            this._mouseState = EMouseState.Down;
            this.Refresh();
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            this._mouseState = EMouseState.Normal;
            this.Refresh();
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (MouseButtons.Left != mevent.Button)
            {
                return;
            }
            // A left release moves to Out, matching MyButton.
            this._mouseState = EMouseState.Out;
            this.Refresh();
            return;
        }
    }
}
