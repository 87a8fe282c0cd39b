/*
 * A WinForms button that replaces the standard face with its own painting, driven by a mouse-state
 * field. The four mouse overrides write ControlState and call Invalidate. OnPaint then reads that
 * state and draws in order: the clip region from SetRegion, a background, a translucent white band
 * over the upper half, white text when no Image is set, and finally a rounded outline and an
 * upper-half colour chosen by state. The colour and shape setters only store values and do not
 * repaint, so a change shows on the next paint. WndProc lets the base class handle each message
 * first, then checks its WParam and may call Win32.Account click helpers.
 */
using System;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;
using System.Drawing.Text;

namespace AppControl
{
    /// <summary>
    /// Button that paints its own face. The look depends on ControlState, DrawImage and the colour
    /// properties below, and SetRegion clips the control to an elliptical outline on every paint
    /// while Ellipse is set.
    /// </summary>
    public class MyLightButton : Button
    {
        #region 私有字段
        /// <summary>
        /// 基础颜色
        /// </summary>
        Color _baseColor;
        /// <summary>
        /// 是否显示为椭圆
        /// </summary>
        bool  _ellipse;
        /// <summary>
        /// 不透明度
        /// </summary>
        int _opacity;
        /// <summary>
        /// Current mouse state. The mouse overrides set it to Pressed, Hover or Normal, and OnPaint
        /// reads it to choose its branch, background, highlight and border colours.
        /// </summary>
        ControlState _controlState;
        /// <summary>
        /// Backing field of DrawImage. When it is false, OnPaint fills the background with the
        /// BeginColor-to-EndColor gradient instead of the radial PaintHelper fill. The state images
        /// are also drawn only while it is true.
        /// </summary>
        bool _drawimage;
        /// <summary>
        /// 鼠标经过
        /// </summary>
        Image _hover;
        /// <summary>
        /// Separate from _hoverColor, which is the field HoverColor reads and writes; _NormalColor
        /// and _PressedColor below are likewise separate from the lower-case fields.
        /// </summary>
        Color _HoverColor;
        /// <summary>
        /// 正常
        /// </summary>
        Image _normal;
        Color _NormalColor;
        /// <summary>
        /// 点击
        /// </summary>
        Image _pressed;
        Color _PressedColor;
        /// <summary>
        /// 选中时边框颜色
        /// </summary>
        Color _focusColor;
        /// <summary>
        /// 鼠标在上面停留时’背景色
        /// </summary>
        Color _hoverColor;
        /// <summary>
        /// 正常颜色
        /// </summary>
        Color _normalColor;
        /// <summary>
        /// 点击颜色
        /// </summary>
        Color _pressedColor;
        /// <summary>
        /// 渐变开始颜色
        /// </summary>
        Color _beginColor;
        /// <summary>
        /// 按钮边框颜色
        /// </summary>
        Color _borderColor;
        /// <summary>
        /// 选中边框颜色
        /// </summary>
        Color _borderFocusColor;
        /// <summary>
        /// 鼠标经过时边框颜色
        /// </summary>
        Color _borderHoverColor;
        /// <summary>
        /// 正常情况下边框颜色
        /// </summary>
        Color _borderNormalColor;
        /// <summary>
        /// 点击是边框颜色
        /// </summary>
        Color _borderPressedColor;
        /// <summary>
        /// 渐变结束颜色
        /// </summary>
        Color _endColor;
        /// <summary>
        /// 按钮内部边框颜色
        /// </summary>
        Color _innerBorderColor;



        #endregion

        #region 公用属性

        /// <summary>
        /// Hidden from the designer and shadowed with new. Through a MyLightButton reference the
        /// getter reports Color.Empty and assignments are dropped. Code holding a Control or Button
        /// reference still reaches the base BackColor, because new hides the member rather than
        /// overriding it.
        /// </summary>
        [Browsable(false)]
        public new Color BackColor
        {
            get { return Color.Empty; }
            set { return; }
        }


        /// <summary>
        /// Shadowed the same way as BackColor: reads return null and writes are ignored, but only
        /// when the call goes through this type.
        /// </summary>
        [Browsable(false)]
        public new Image BackgroundImage
        {
            get { return null; }
            set { return; }
        }


        /// <summary>
        /// 选中按钮后，按钮边框的颜色
        /// </summary>
        [DefaultValue(typeof(Color)), Category("附加属性"), Description("被选中颜色")]
        public virtual Color FocusColor
        {
            // Read only in the Focus paint branch, as the surround colour of the radial background
            // when DrawImage is true.
            get { return _focusColor; }
            set { _focusColor = value; ; }
        }

        [DefaultValue(typeof(Color))]
        [Category("附加属性")]
        [Description("鼠标在控件上静止颜色")]
        public virtual Color HoverColor
        {
            // OnPaint uses this as the surround colour of the Hover background when DrawImage is
            // true, and for the upper-half rectangle drawn at the end of the Focus branch.
            get { return _hoverColor; }
            set { _hoverColor = value; }
        }

        [DefaultValue(typeof(Color))]
        [Category("附加属性")]
        [Description("正常颜色")]
        public virtual Color NormalColor
        {
            // Passed for the upper-half rectangle at the end of every non-Focus paint whose state
            // is not Pressed, so Hover uses it too.
            get { return _normalColor; }
            set { _normalColor = value; }
        }
        [Category("附加属性")]
        [Description("点击颜色")]
        [DefaultValue(typeof(Color))]
        public virtual Color PressedColor
        {
            // Upper-half colour at the end of the non-Focus branch, used only while the state is
            // Pressed.
            get { return _pressedColor; }
            set { _pressedColor = value; }
        }

        [DefaultValue(typeof(Color))]
        [Description("初始颜色")]
        [Category("附加属性")]
        public virtual Color BeginColor
        {

            // Left-edge colour of the horizontal gradient OnPaint fills when DrawImage is false;
            // EndColor is the right-edge colour. The constructor sets neither, so both start as
            // Color.Empty.
            get { return _beginColor; }
            set { _beginColor = value; }
        }

        [Description("边框颜色")]
        [Category("附加属性")]
        [DefaultValue(typeof(Color))]
        public virtual Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        [Description("选中边框颜色")]
        [Category("附加属性")]
        [DefaultValue(typeof(Color))]
        public virtual Color BorderFocusColor
        {
            get { return _borderFocusColor; }
            set { _borderFocusColor = value; }
        }


        [Description("鼠标在控件上静止边框颜色")]
        [DefaultValue(typeof(Color))]
        [Category("附加属性")]
        public virtual Color BorderHoverColor
        {
            // Outline colour of the rounded rectangle in the Focus branch only. The non-Focus
            // branch picks BorderPressedColor or BorderNormalColor, so hovering alone never
            // selects this colour.
            get { return _borderHoverColor; }
            set { _borderHoverColor = value; }
        }

        [Category("附加属性")]
        [Description("正常边框颜色")]
        [DefaultValue(typeof(Color))]
        public virtual Color BorderNormalColor
        {
            // Rounded outline colour for every non-Focus state except Pressed, Hover included.
            get { return _borderNormalColor; }
            set { _borderNormalColor = value; }
        }

        [DefaultValue(typeof(Color))]
        [Category("附加属性")]
        [Description("点击边框颜色")]
        public virtual Color BorderPressedColor
        {
            // Rounded outline colour used while Pressed outside the Focus branch.
            get { return _borderPressedColor; }
            set { _borderPressedColor = value; }
        }

        public virtual Color EndColor
        {
            get { return _endColor; }
            set { _endColor = value; }
        }

        public virtual Color InnerBorderColor
        {
            get { return _innerBorderColor; }
            set { _innerBorderColor = value; }
        }

        [Description("外形是否显示为椭圆")]
        [Category("附加属性")]
        [DefaultValue(true)]
        public bool Ellipse
        {
            // Read by SetRegion on each paint. True clips the control to the ellipse path; false
            // sets Region to null so the full rectangle shows.
            get { return _ellipse; }
            set { _ellipse = value; }
        }

        [Description("不透明度度")]
        [Category("附加属性")]
        [DefaultValue(200)]
        public int Opacity
        {
            // OnPaint passes this to FillColorHelper.GetFillBeginOpacity and GetFillEndOpacity to
            // get the alpha values of the white upper-half gradient. Their results must lie in
            // 0–255, or Color.FromArgb throws during paint.
            get { return _opacity; }
            set { _opacity = value; }
        }

        [Category("附加属性")]
        [Description("按钮状态")]
        internal ControlState ControlState
        {
            // Internal, so only code in this assembly can set the state directly. Unlike the mouse
            // overrides, this setter does not call Invalidate.
            get { return _controlState; }
            set { _controlState = value; }
        }


        [Description("否以图片显示UI")]
        [Category("附加属性")]
        [DefaultValue(200)]
        public bool DrawImage
        {
            // When true, enables the radial Hover or Focus background and the centred state images
            // in OnPaint.
            get { return _drawimage; }
            set { _drawimage = value; }
        }







        #endregion

        #region 构造函数
        public MyLightButton()
            : base()
        {
            // With Ellipse and DrawImage true, a new button is clipped to the ellipse and uses the
            // radial background on hover. Colours not assigned here stay Color.Empty.
            Ellipse = true;
            DrawImage = true;
            // ControlPaint.Light returns a lighter shade of the colour it is given, so Normal gets
            // a pale green and Hover a pale yellow.
            NormalColor = ControlPaint.Light(Color.Lime);
            HoverColor = ControlPaint.Light(Color.Yellow);
            PressedColor = Color.DarkViolet;
            BorderColor = Color.DarkViolet;
            BorderNormalColor = Color.DarkViolet;
            BorderPressedColor = Color.Silver;
            BorderHoverColor = Color.Silver;
            FocusColor = Color.Gray;
            BorderFocusColor = Color.Gray;
        }

        #endregion
        #region 方法
        /// <summary>
        /// 获得要绘制的文字格式
        /// </summary>
        /// <param name="alignment">指定纵横对齐格式</param>
        /// <param name="rightToleft">文本是否从右向左排列</param>
        /// <returns>引用的TextFormatFlags对象</returns>
        internal static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, bool rightToleft)
        {
            // Default is zero, which already means left and top, so a left-aligned value adds no
            // horizontal flag.
            TextFormatFlags textFormatFlags = TextFormatFlags.Default;

            // Right alignment is tested before centre. Under right-to-left, a right-aligned value
            // adds no horizontal flag: MiddleRight gives Right | VerticalCenter when rightToleft
            // is false, and VerticalCenter | RightToLeft when it is true.
            if ((alignment & WindowsFormsUtils.AnyRightAlign) != 0)
            {
                if (!rightToleft)
                    textFormatFlags |= TextFormatFlags.Right;
            }
            else if ((alignment & WindowsFormsUtils.AnyCenterAlign) != 0)
            {
                textFormatFlags |= TextFormatFlags.HorizontalCenter;
            }

            // Bottom is checked before top, and a value with neither bit, such as MiddleLeft, gets
            // VerticalCenter. For example, TopCenter with rightToleft false yields
            // HorizontalCenter | Top.
            if ((alignment & WindowsFormsUtils.AnyBottomAlign) != 0)
            {
                textFormatFlags |= TextFormatFlags.Bottom;
            }
            else if ((alignment & WindowsFormsUtils.AnyTopAlign) != 0)
            {
                textFormatFlags |= TextFormatFlags.Top;
            }
            else
            {
                textFormatFlags |= TextFormatFlags.VerticalCenter;
            }

            if (rightToleft)
            {
                textFormatFlags |= TextFormatFlags.RightToLeft;
            }

            return textFormatFlags;
        }
        /// <summary>
        /// 鼠标按下按钮
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base call runs first, so MouseDown handlers see the event before the state
            // changes. Invalidate queues a repaint that uses the Pressed band and colours.
            base.OnMouseDown(e);
            ControlState = ControlState.Pressed;
            Invalidate();
        }
        /// <summary>
        /// 鼠标移入按钮
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Switches to the Hover look. Outside Focus, Hover is the only state that paints its
            // own background.
            ControlState = ControlState.Hover;
            Invalidate();
        }

        /// <summary>
        /// 鼠标移出按钮
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the control always returns it to Normal, even if a button is still held
            // down.
            ControlState = ControlState.Normal;
            Invalidate();
        }

        /// <summary>
        /// 鼠标弹起按钮
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Returns to Normal rather than Hover, although the pointer is usually still over the
            // button. The hover look comes back only after the next MouseEnter.
            ControlState = ControlState.Normal;
            Invalidate();
        }
        /// <summary>
        /// 绘制按钮
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint draws the standard button first, and everything below paints over it.
            // Because SetRegion runs on every paint, changes to Ellipse or to the size take effect
            // here.
            base.OnPaint(e);
            SetRegion();
            // The Focus branch is reached only when ControlState is set to Focus through the
            // internal property, since no mouse override sets it. It always uses FocusColor for
            // the background, BorderHoverColor for the outline and HoverColor for the upper half.
            if (this.ControlState == ControlState.Focus)
            {
                Graphics g = e.Graphics;
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    // With DrawImage false, the whole control gets a left-to-right gradient.
                    // Otherwise PaintHelper builds a path one pixel shorter than the control and
                    // fills it from a fully transparent white centre out to FocusColor.
                    if (_drawimage == false)
                    {
                        using (LinearGradientBrush lb = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height),
                               BeginColor, EndColor, LinearGradientMode.Horizontal))
                        {
                            g.FillRectangle(lb, new Rectangle(0, 0, this.Width, this.Height));
                        }

                    }
                    else
                    {
                        //绘制背景色
                        PaintHelper.CreateGraphicsPath(new Rectangle(0, 0, this.Width, this.Height - 1), false)
                            .GradientCenterAndSurround(g, Color.FromArgb(0, Color.White), FocusColor, FocusColor, 0.5f, 0.5f, 2f, 2f);
                    }
                    #region 以图片显示颜色

                    if (this.ControlState == ControlState.Hover && DrawImage == true && _hover != null)
                    {
                        PaintHelper.SimpleDrawBackground(this, g, _hover, ContentAlignment.MiddleCenter, -1);
                    }

                    if (this.ControlState == ControlState.Normal && DrawImage == true && _normal != null)
                    {
                        PaintHelper.SimpleDrawBackground(this, g, _normal, ContentAlignment.MiddleCenter, -1);
                    }
                    if (this.ControlState == ControlState.Pressed && DrawImage == true && _pressed != null)
                    {
                        PaintHelper.SimpleDrawBackground(this, g, _pressed, ContentAlignment.MiddleCenter, -1);
                    }
                    // An alpha of 172 out of 255 gives the fixed white overlay used while pressed.
                    // The other two colours take their alpha from Opacity through FillColorHelper.
                    Color _lightLight = Color.FromArgb(172, Color.White);
                    Color _FillBegin = Color.FromArgb(FillColorHelper.GetFillBeginOpacity(this.Opacity), Color.White);
                    Color _FillEnd = Color.FromArgb(FillColorHelper.GetFillEndOpacity(this.Opacity), Color.White);
                    // Upper half of the client area. Height / 2 is integer division, so a
                    // 41-pixel-high button gets a 20-pixel band.
                    Rectangle recthalf = new Rectangle(this.ClientRectangle.X,
                        this.ClientRectangle.Y, this.ClientRectangle.Width,
                        this.Height / 2);

                    // Pressed shows a flat white band; every other state shades the band
                    // diagonally from the begin alpha to the end alpha.
                    if (this.ControlState == ControlState.Pressed)
                    {
                        using (SolidBrush aperture_light_brush = new SolidBrush(_lightLight))
                        {
                            g.FillRectangle(aperture_light_brush, recthalf);
                        }
                    }
                    else
                    {
                        using (LinearGradientBrush aperture_light_brush = new LinearGradientBrush(
                            recthalf, _FillBegin, _FillEnd, LinearGradientMode.ForwardDiagonal))
                        {
                            g.FillRectangle(aperture_light_brush, recthalf);
                        }
                    }
                    #endregion

                    #region 增加文字
                    // Text is drawn only when no Image is set, and always in opaque white. The
                    // brush exists only to carry that colour, since TextRenderer takes a Color.
                    if (this.Image == null)
                    {


                        // Only RightToLeft.Yes counts as right-to-left here; Inherit and No are
                        // both passed as false.
                        TextFormatFlags txt = GetTextFormatFlags(this.TextAlign, RightToLeft == RightToLeft.Yes);


                        using (SolidBrush textbrush = new SolidBrush(Color.FromArgb(255, Color.White)))
                        {
                            TextRenderer.DrawText(g, Text, Font, ClientRectangle, textbrush.Color, Color.Transparent, txt);
                            // TextRenderer draws through GDI, so this Graphics hint affects only
                            // later GDI+ text drawing on g.
                            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                        }


                    }
                    #endregion

                    // The outline follows a rounded rectangle over the full client area. When
                    // Ellipse is true the Region clips painting to the ellipse, so any part of the
                    // outline outside it is not shown.
                    PaintHelper.CreateRoundedRectanglePath(ClientRectangle)
                                .Draw(g, BorderHoverColor);

                    recthalf.Draw(g, HoverColor, HoverColor,
                        LinearGradientMode.Horizontal);

                }
            }
            else
            {
                Graphics g = e.Graphics;
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    // Outside Focus, only Hover paints its own background here. Normal and Pressed
                    // keep what base.OnPaint drew under the overlays.
                    if (this.ControlState == ControlState.Hover)
                    {
                        if (_drawimage == false)
                        {
                            using (LinearGradientBrush lb = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height),
                                   BeginColor, EndColor, LinearGradientMode.Horizontal))
                            {
                                g.FillRectangle(lb, new Rectangle(0, 0, this.Width, this.Height));
                            }

                        }
                        else
                        {
                            //绘制背景色
                            PaintHelper.CreateGraphicsPath(new Rectangle(0, 0, this.Width, this.Height - 1), false)
                                .GradientCenterAndSurround(g, Color.FromArgb(0, Color.White), HoverColor, HoverColor, 0.5f, 0.5f, 2f, 2f);
                        }

                    }



                    #region 以图片显示颜色

                    // An image is drawn centred only when its state matches, DrawImage is true and
                    // the image is not null. The three tests check distinct states, so at most one
                    // passes per paint.
                    if (this.ControlState == ControlState.Hover && DrawImage == true && _hover != null)
                    {
                        PaintHelper.SimpleDrawBackground(this, g, _hover, ContentAlignment.MiddleCenter, -1);
                    }

                    if (this.ControlState == ControlState.Normal && DrawImage == true && _normal != null)
                    {
                        PaintHelper.SimpleDrawBackground(this, g, _normal, ContentAlignment.MiddleCenter, -1);
                    }
                    if (this.ControlState == ControlState.Pressed && DrawImage == true && _pressed != null)
                    {
                        PaintHelper.SimpleDrawBackground(this, g, _pressed, ContentAlignment.MiddleCenter, -1);
                    }
                    // Same overlay colours and upper-half band as in the Focus branch, built again
                    // for this branch.
                    Color _lightLight = Color.FromArgb(172, Color.White);
                    Color _FillBegin = Color.FromArgb(FillColorHelper.GetFillBeginOpacity(this.Opacity), Color.White);
                    Color _FillEnd = Color.FromArgb(FillColorHelper.GetFillEndOpacity(this.Opacity), Color.White);
                    Rectangle recthalf = new Rectangle(this.ClientRectangle.X,
                        this.ClientRectangle.Y, this.ClientRectangle.Width,
                        this.Height / 2);

                    if (this.ControlState == ControlState.Pressed)
                    {
                        using (SolidBrush aperture_light_brush = new SolidBrush(_lightLight))
                        {
                            g.FillRectangle(aperture_light_brush, recthalf);
                        }
                    }
                    else
                    {
                        using (LinearGradientBrush aperture_light_brush = new LinearGradientBrush(
                            recthalf, _FillBegin, _FillEnd, LinearGradientMode.ForwardDiagonal))
                        {
                            g.FillRectangle(aperture_light_brush, recthalf);
                        }
                    }
                    #endregion

                    #region 增加文字
                    if (this.Image == null)
                    {


                        TextFormatFlags txt = GetTextFormatFlags(this.TextAlign, RightToLeft == RightToLeft.Yes);


                        using (SolidBrush textbrush = new SolidBrush(Color.FromArgb(255,Color.White)))
                        {
                            TextRenderer.DrawText(g, Text, Font, ClientRectangle, textbrush.Color, Color.Transparent, txt);
                            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                        }


                    }
                    #endregion
                    
                    // Border and upper-half colours follow the state. Pressed uses
                    // BorderPressedColor and PressedColor, while Normal and Hover both use
                    // BorderNormalColor and NormalColor.
                    if (this.ControlState == ControlState.Pressed)
                    {
                        PaintHelper.CreateRoundedRectanglePath(ClientRectangle)
                           .Draw(g, BorderPressedColor);

                        recthalf.Draw(g, PressedColor, PressedColor,
                        LinearGradientMode.Horizontal);
                    }
                    else
                    {
                        PaintHelper.CreateRoundedRectanglePath(ClientRectangle)
                                .Draw(g, BorderNormalColor);

                        recthalf.Draw(g, NormalColor, NormalColor,
                            LinearGradientMode.Horizontal);

                    }



                }
            }



        }




        /// <summary>
        /// 设置按钮显示的GraphicsPath
        /// </summary>
        public void SetRegion()
        {

            // The path is built on every call and disposed when the using block ends.
            using (GraphicsPath path = new GraphicsPath())
            {
                int x = ClientRectangle.X, y = ClientRectangle.Y;    //基点
                int w = ClientRectangle.Width, h = ClientRectangle.Height;
                // Adds three ellipses, each (w−2) × (h−2), shifted by (2,0), (0,2) and (1,1). For
                // example, a 100 × 40 client area gives three 98 × 38 ellipses at those offsets.
                path.AddEllipse(x + 2, y, w - 2, h - 2);
                path.AddEllipse(x, y + 2, w - 2, h - 2);
                path.AddEllipse(new Rectangle(x + 1, y + 1, w - 2, h - 2));

                //appy the region
                this.Region = _ellipse ? new Region(path) : null;

            }

        }
        /// <summary>
        /// 重绘按钮
        /// </summary>
        /// <param name="m"></param>
        [UIPermission(SecurityAction.Demand, Window = UIPermissionWindow.AllWindows)]
        protected override void WndProc(ref Message m)
        {
            // base.WndProc runs first, so the usual button handling of the message is complete
            // before these checks. Each following test compares the message's WParam with a
            // Win32.Constant value.
            base.WndProc(ref m);
            // The three tests are separate ifs: the two left-button constants lead to
            // ClickMouseLeftButton, and the right-button constant leads to ClickMouseRightButton.
            if (m.WParam.ToInt32() == (int)Win32.Constant.WM_LBUTTONDBLCLK)
            {
                Win32.Account.ClickMouseLeftButton();
            }
            if (m.WParam.ToInt32() == (int)Win32.Constant.WM_LBUTTONDOWN)
            {
                Win32.Account.ClickMouseLeftButton();
            }
            if (m.WParam.ToInt32() == (int)Win32.Constant.WM_RBUTTONDOWN)
            {
                Win32.Account.ClickMouseRightButton();
            }
        }

        #endregion

    }
}
