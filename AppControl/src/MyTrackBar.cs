/*
 * Custom-painted Windows Forms track bar. DrawTrackBar asks the native control for its channel and
 * thumb rectangles, then calls the overridable renderers in a fixed order: background, track,
 * thumb and ticks. Appearance comes from the colour properties, whose setters repaint through
 * Refresh, and from optional thumb images loaded from Resource1 for the current Orientation. A
 * _bPainting flag shared by DrawTrackBar and Refresh suppresses repaint requests while a draw is
 * in progress. ReadOnly makes WndProc drop mouse button and wheel messages so they never reach the
 * native control.
 */
using AppWin32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AppControl
{
    public partial class MyTrackBar : TrackBar
    {
        public MyTrackBar()
            : base()
        {
            // Double buffering reduces flicker from the repeated Refresh calls made by the
            // property setters.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        protected override void WndProc(ref Message m)
        {
            // While ReadOnly, left button down and up, the wheel and two further numbered mouse
            // messages are swallowed before the native control sees them; every other message,
            // keyboard input included, still passes through.
            if (this._readonly && (m.Msg == Win32Const.WM_LBUTTONDOWN || m.Msg == Win32Const.WM_LBUTTONUP || m.Msg == Win32Const.WM_MOUSEWHEEL || m.Msg == 517 || m.Msg == 519))
                return;
            base.WndProc(ref m);
        }
        private bool _readonly = false;
        [Description("只读"), Category("附加属性"), DefaultValue(false)]
        public bool ReadOnly { get { return _readonly; } set { _readonly = value; } }
        /// <summary>
        /// True only between the start and the end of a DrawTrackBar pass.
        /// </summary>
        private bool _bPainting;
        public override void Refresh()
        {
            // Skips the refresh while DrawTrackBar is drawing, so a setter or renderer asking for
            // a repaint mid-draw does not start a nested one.
            if (!this._bPainting)
                base.Refresh();
        }
        /// <summary>
        /// Thumb images, normal and pressed, one pair per Orientation; each stays null until
        /// GetButtonImage loads it.
        /// </summary>
        private Image _norImage_H = null;
        private Image _preImage_H = null;
        private Image _norImage_V = null;
        private Image _preImage_V = null;
        private bool _buttonEllipse;
        public bool buttonEllipse
        {
            get
            {
                return this._buttonEllipse;
            }
            set
            {
                this._buttonEllipse = value;
                // The ellipse and rectangle images differ, so the pair is reloaded here only when
                // image thumbs are in use; otherwise the ButtonImage setter loads it when images
                // are switched on.
                bool buttonImage = this._buttonImage;
                if (buttonImage)
                {
                    this.GetButtonImage();
                }
                this.Refresh();
            }
        }
        /// <summary>
        /// Only the image pair for the current Orientation is loaded; the other pair stays as it
        /// was, null until OnRenderThumb first draws that Orientation.
        /// </summary>
        private void GetButtonImage()
        {
            bool flag = base.Orientation == Orientation.Horizontal;
            if (flag)
            {
                bool buttonEllipse = this._buttonEllipse;
                if (buttonEllipse)
                {
                    this._norImage_H = Resource1.nor_ellipse_h;
                    this._preImage_H = Resource1.pre_ellipse_h;
                }
                else
                {
                    this._norImage_H = Resource1.nor_rect_h;
                    this._preImage_H = Resource1.pre_rect_h;
                }
            }
            else
            {
                bool buttonEllipse = this._buttonEllipse;
                if (buttonEllipse)
                {
                    this._norImage_V = Resource1.nor_ellipse_v;
                    this._preImage_V = Resource1.pre_ellipse_v;
                }
                else
                {
                    this._norImage_V = Resource1.nor_rect_v;
                    this._preImage_V = Resource1.pre_rect_v;
                }
            }
        }
        private bool _buttonImage;
        public bool ButtonImage
        {
            get
            {
                return this._buttonImage;
            }
            set
            {
                this._buttonImage = value;
                bool buttonImage = value;
                // Turning images on loads the pair matching the current shape and Orientation;
                // turning them off keeps the loaded images, but OnRenderThumb stops drawing them.
                if (buttonImage)
                {
                    this.GetButtonImage();
                }
                this.Refresh();
            }
        }

        private TrackBarColorTable _colorTable;
        [Browsable(false)]
        public TrackBarColorTable ColorTable
        {
            set { this._colorTable = value; }
            get { return _colorTable; }
        }
        private Color _ThumbHoverColor = Color.FromArgb(150, Color.DodgerBlue);
        public Color ThumbHoverColor
        {
            get { return _ThumbHoverColor; }
            set
            {
                _ThumbHoverColor = value;
                Refresh();
            }
        }
        /// <summary>
        /// Fill that OnRenderThumb uses when the mouse is not over the thumb.
        /// </summary>
        private Color _ThumbNormalColor = Color.FromArgb(70, System.Drawing.Color.Black);
        public Color ThumbNormalColor
        {
            get { return _ThumbNormalColor; }
            set
            {
                _ThumbNormalColor = value;
                Refresh();
            }
        }
        private int _ThumbOpacity = 200;
        public int ThumbOpacity
        {
            get { return _ThumbOpacity; }
            set
            {
                _ThumbOpacity = value;
                Refresh();
            }
        }
        /// <summary>
        /// Fill that OnRenderThumb uses while the mouse is over the thumb, because that is when the
        /// thumb state is Pressed.
        /// </summary>
        private Color _ThumbPressedColor = Color.FromArgb(180, Color.Blue);
        public Color ThumbPressedColor
        {
            get { return _ThumbPressedColor; }
            set
            {
                _ThumbPressedColor = value;
                Refresh();
            }
        }
        /// <summary>
        /// Colour that OnRenderBackground clears the control to.
        /// </summary>
        private Color _TrackBarBackColor = Color.FromArgb(240, 240, 240);
        public Color TrackBarBackColor
        {
            get { return _TrackBarBackColor; }
            set
            {
                _TrackBarBackColor = value;
                Refresh();
            }
        }
        /// <summary>
        /// Fill that OnRenderTrack lays over part of the channel.
        /// </summary>
        private Color _TrackBarColor = Color.FromArgb(180, Color.DodgerBlue);
        public Color TrackBarColor
        {
            get { return _TrackBarColor; }
            set
            {
                _TrackBarColor = value;
                Refresh();
            }
        }

        private GraphicsPath CreateRoundRectanglePath(Graphics g, Rectangle bounds, float radius)
        {
            // Builds the path on bounds shrunk by one pixel on each side, so (0,0,100,20) becomes
            // (1,1,98,18), and passes 5 and RoundStyle.All to GraphicsPathHelper.
            return GraphicsPathHelper.CreatePath(new RectangleF(bounds.Left+1, bounds.Y+1, bounds.Width-2, bounds.Height-2), 5, RoundStyle.All, false);
        }


        /// <summary>
        /// 绘制TrackBar
        /// </summary>
        /// <param name="hWnd">当前控件句柄</param>
        private void DrawTrackBar(IntPtr hWnd)
        {
            IntPtr hdc;
            // A window DC covers the whole window, non-client area included, and must be handed
            // back with ReleaseDC at the end.
            hdc = Win32Call.GetWindowDC(hWnd);

            using (Graphics gh = Graphics.FromHwnd(hWnd))//gh为TrackBar原生绘制命令下的Graphics。若想在TrackBar原生绘制命令上面绘图，那么必须使用此Graphics。
            using (Graphics g = Graphics.FromHdc(hdc))//g为TrackBar 原生绘制命令的下一层的Graphics。若想在TrackBar原生绘制命令下面绘图，那么必须使用此Graphics。
            {
                // Set before any rendering so that Refresh calls made during the pass are ignored.
                this._bPainting = true;
                RECT channelRect, thumbRect, tickRect;

                // The native control reports its current channel and thumb layout, read back from
                // the returned message's LParam; the renderers draw over those rectangles instead
                // of computing their own.
                Message msg = PaintHelper.SendMessage(base.Handle, TrackBarMessage.TBM_GETCHANNELRECT, 0, IntPtr.Zero);
                channelRect = (RECT)msg.GetLParam(typeof(RECT));

                msg = PaintHelper.SendMessage(base.Handle, TrackBarMessage.TBM_GETTHUMBRECT, 0, IntPtr.Zero);
                thumbRect = (RECT)msg.GetLParam(typeof(RECT));

                PaintBackgroundEventArgs backEventArgs;
                Rectangle backgroundRect = base.ClientRectangle;
                // The background goes through gh, the Graphics that draws above the native
                // painting.
                backEventArgs = new PaintBackgroundEventArgs(gh, base.BackColor, backgroundRect);



                // The thumb state depends on mouse position alone: Pressed when the cursor is
                // inside the thumb rectangle, Normal otherwise; the mouse buttons are not checked.
                PaintThumbEventArgs e_thumb = new PaintThumbEventArgs(g, base.Orientation, new Rectangle(thumbRect.Left, thumbRect.Top, thumbRect.Right - thumbRect.Left, thumbRect.Bottom - thumbRect.Top), ThumbHovering(thumbRect) ? Thumb_Pressed.Pressed : Thumb_Pressed.Normal, NotPressed.Normal);
                // The track rectangle is the client area inset by one pixel on each side, so a
                // 200x30 client at the origin gives (1,1,198,28).
                PaintTrackArgs e_track = new PaintTrackArgs(g, base.Orientation, new Rectangle(backgroundRect.Left + 1, backgroundRect.Top + 1, (backgroundRect.Right - 1) - (backgroundRect.Left + 1), (backgroundRect.Bottom - 1) - (backgroundRect.Top + 1)));




                // Order matters: each later step paints over the earlier ones, so the thumb lands
                // on top of the track and the ticks on top of everything.
                this.OnRenderBackground(backEventArgs);//绘制项目使用的自定义的背景

                this.OnRenderTrack(e_track, e_thumb);//绘制项目使用的自定义的通道

                this.OnRenderThumb(e_thumb);//绘制项目使用的自定义的滑块

                // Runs once per tick, from Minimum to Maximum every TickFrequency, asking the native
                // control for tick i each time; each tick gets its own position list and its own
                // render call.
                for (int i = 0; i <= (base.Maximum - base.Minimum) / Math.Max(1, base.TickFrequency); i++)
                {
                    // This body runs (Maximum - Minimum) / TickFrequency + 1 times, with a
                    // TickFrequency below 1 treated as 1; for example Minimum 0, Maximum 10 and
                    // TickFrequency 2 give i = 0 to 5, which is six passes.
                    List<float> TickPosList = new List<float>();
                    // TBM_GETTIC is sent with i as the tick index, and its result is taken as the
                    // position of that tick.
                    msg = PaintHelper.SendMessage(base.Handle, TrackBarMessage.TBM_GETTIC, i, IntPtr.Zero);
                    int pos = (int)msg.Result;

                    tickRect = channelRect;

                    if (base.Orientation == System.Windows.Forms.Orientation.Vertical)
                    {
                        // Turns the position into a fraction of the channel's height measured from
                        // its bottom edge, then places the tick that fraction of the track height
                        // above the track rectangle's bottom.
                        float proportion = (float)(tickRect.Bottom - pos) / (tickRect.Bottom - tickRect.Top);
                        TickPosList.Add(e_track.TrackRect.Bottom - e_track.TrackRect.Height * proportion);
                    }
                    else
                    {
                        // In the horizontal case the fraction is measured from the channel's right
                        // edge and then laid off from the track rectangle's left edge.
                        float proportion = (float)(tickRect.Right - pos) / (tickRect.Right - tickRect.Left);
                        TickPosList.Add(e_track.TrackRect.Left + e_track.TrackRect.Width * proportion);
                    }

                    // Ticks use gh, so they are drawn above the native painting.
                    PaintTickEventArgs _tickEventArgs = new PaintTickEventArgs(gh, new Rectangle(channelRect.Left + 1, channelRect.Top + 1, channelRect.Right - channelRect.Left - 1, channelRect.Bottom - channelRect.Top - 1), TickPosList);//区域周围缩小1像素
                    this.OnRenderTick(_tickEventArgs);
                }
                backEventArgs.Dispose();
                e_thumb.Dispose();
                e_track.Dispose();
                this._bPainting = false;
            }
            // Released only after the using block has disposed the Graphics built on this DC.
            Win32Call.ReleaseDC(hWnd, hdc);
        }
        protected virtual void OnRenderBackground(PaintEventArgs e)
        {
            // Each call merges the client rectangle into the control's Region through
            // TrackBarRegionHelper.
            TrackBarRegionHelper.CreateRegion(this, base.ClientRectangle);
            // Paints with _TrackBarBackColor; the BackColor carried in the args is not used here.
            e.Graphics.Clear(this._TrackBarBackColor);
            e.Graphics.FillRectangle(new SolidBrush(this._TrackBarBackColor), this.ClientRectangle);
        }
        protected virtual void OnRenderThumb(PaintThumbEventArgs e)
        {
            // Smoothing is switched off for the thumb and restored by Dispose at the end of the
            // method.
            TrackBarModeGraphics tempGraphics = new TrackBarModeGraphics(e.Graphics);
            bool buttonImage = this._buttonImage;
            if (buttonImage)
            {
                bool flag = e.Orientation == Orientation.Horizontal;
                // The pair of an Orientation set after ButtonImage is loaded at its first paint.
                if ((flag ? this._norImage_H : this._norImage_V) == null)
                {
                    this.GetButtonImage();
                }
                if (flag)
                {
                    bool flag2 = e.Pressed == Thumb_Pressed.Pressed;
                    if (flag2)
                    {
                        e.Graphics.DrawImage(this._preImage_H, e.ThumbRect);
                    }
                    else
                    {
                        e.Graphics.DrawImage(this._norImage_H, e.ThumbRect);
                    }
                }
                else
                {
                    bool flag3 = e.Pressed == Thumb_Pressed.Pressed;
                    if (flag3)
                    {
                        e.Graphics.DrawImage(this._preImage_V, e.ThumbRect);
                    }
                    else
                    {
                        e.Graphics.DrawImage(this._norImage_V, e.ThumbRect);
                    }
                }
            }
            else
            {
                // Pressed and normal thumbs differ only in fill colour; both then get the same
                // bevelled frame.
                bool flag4 = e.Pressed == Thumb_Pressed.Pressed;
                Rectangle rectangle;
                if (flag4)
                {
                    e.Graphics.FillRectangle(new SolidBrush(this._ThumbPressedColor), e.ThumbRect);
                    bool flag5 = e.Orientation == Orientation.Horizontal;
                    if (flag5)
                    {
                        // Inflate(2, 1) grows the frame by 2 px on the left and right and by 1 px
                        // on the top and bottom, so (10,5,11,20) becomes (8,4,15,22).
                        rectangle = e.ThumbRect;
                        rectangle.Inflate(2, 1);
                    }
                    else
                    {
                        // Vertical thumbs grow the other way round: 1 px sideways and 2 px up and
                        // down.
                        rectangle = e.ThumbRect;
                        rectangle.Inflate(1, 2);
                    }
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(this._ThumbNormalColor), e.ThumbRect);
                    bool flag6 = e.Orientation == Orientation.Horizontal;
                    if (flag6)
                    {
                        rectangle = e.ThumbRect;
                        rectangle.Inflate(2, 1);
                    }
                    else
                    {
                        rectangle = e.ThumbRect;
                        rectangle.Inflate(1, 2);
                    }
                }
                // A faint silver outline, light lines just outside the top and left edges, and
                // grey lines on the bottom and right edges give the frame a raised look.
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(64, System.Drawing.Color.Silver)), rectangle);
                e.Graphics.DrawLine(new Pen(Color.FromArgb(240, 240, 240)), rectangle.Left + 1, rectangle.Top - 1, rectangle.Right - 2, rectangle.Top - 1);
                e.Graphics.DrawLine(new Pen(Color.FromArgb(240, 240, 240)), rectangle.Left - 1, rectangle.Top + 1, rectangle.Left - 1, rectangle.Bottom - 2);
                e.Graphics.DrawLine(new Pen(Color.FromArgb(180, Color.Gray)), rectangle.Left + 1, rectangle.Bottom, rectangle.Right - 2, rectangle.Bottom);
                e.Graphics.DrawLine(new Pen(Color.FromArgb(180, Color.Gray)), rectangle.Right, rectangle.Top + 2, rectangle.Right, rectangle.Bottom - 2);
            }
            tempGraphics.Dispose();
        }

        protected virtual void OnRenderTick(PaintTickEventArgs e)
        {
            // The text hint is changed only for this method and restored by Dispose at the end.
            TextRenderingHintGraphics textTempGraphics = new TextRenderingHintGraphics(e.Graphics, TextRenderingHint.AntiAliasGridFit);

            Rectangle rect = e.TrackRect;
            // One shared, semi-transparent dark brush fills every tick.
            SolidBrush TickBrush = new SolidBrush(Color.FromArgb(150, 50, 50, 50));
            foreach (float pos in e.TickPosList)
            {
                PointF[] points = new PointF[3];
                // Horizontal ticks are triangles with the apex on the track's bottom edge and a 6
                // px base 3 px below it; at pos 50 and Bottom 20 the points are (50,20), (47,23)
                // and (53,23).
                if (base.Orientation == Orientation.Horizontal)
                {
                    points[0] = new PointF(pos, (float)rect.Bottom);
                    points[1] = new PointF(pos - 3, rect.Bottom + 3);
                    points[2] = new PointF(pos + 3, rect.Bottom + 3);
                }
                else
                {
                    // Vertical ticks point right: the apex sits on the left edge and the base lies
                    // 3 px to the left of it.
                    points[0] = new PointF((float)rect.Left, pos);
                    points[1] = new PointF(rect.Left - 3, pos - 3);
                    points[2] = new PointF(rect.Left - 3, pos + 3);
                }
                e.Graphics.FillPolygon(TickBrush, points);
            }
            textTempGraphics.Dispose();
        }

        protected virtual void OnRenderTrack(PaintEventArgs e, PaintThumbEventArgs e_thumb)
        {
            // Smoothing is off while the channel is drawn, so the edge lines are drawn without
            // anti-aliasing.
            TrackBarModeGraphics tempGraphics = new TrackBarModeGraphics(e.Graphics);
            using (GraphicsPath trackBarPath = CreateRoundRectanglePath(e.Graphics, e.ClipRectangle, 5))
            {
                // The track area is read from the args' ClipRectangle.
                Rectangle rect = e.ClipRectangle;
                if (base.Orientation == System.Windows.Forms.Orientation.Vertical)
                {
                    // Vertical layout: a translucent white body shifted 2 px right, a dark outer
                    // line and a light inner line on each side, then a coloured fill whose top
                    // follows the thumb's Top.
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200, 255, 255, 255)), rect.X + 2, rect.Y, rect.Width, rect.Height);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(90, 50, 50, 50)), rect.X, rect.Y, rect.X, rect.Y + rect.Height);//左侧边线，不填充
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(180, 255, 255, 255)), rect.X + 1, rect.Y, rect.X + 1, rect.Y + rect.Height); //左侧填充边线
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(90, 50, 50, 50)), rect.X + rect.Width + 1, rect.Y, rect.X + rect.Width + 1, rect.Y + +rect.Height);//右侧边线，不填充
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(180, 255, 255, 255)), rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height); //右侧填充边线
                    e.Graphics.FillRectangle(new SolidBrush(_TrackBarColor), rect.X + 2, e_thumb.ThumbRect.Top + rect.Height / 2, rect.Width, rect.Height - e_thumb.ThumbRect.Top - rect.Height / 2);
                }
                else
                {
                    // Horizontal layout: the same layering turned on its side, with the body
                    // shifted 3 px down.
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200, 255, 255, 255)), rect.X, rect.Y + 3, rect.Width, rect.Height);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(90, 50, 50, 50)), rect.X, rect.Y, rect.X + rect.Width, rect.Y);//上侧边线，不填充
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(180, 255, 255, 255)), rect.X, rect.Y + 1, rect.X + rect.Width, rect.Y + 1); //上侧填充边线
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(90, 50, 50, 50)), rect.X, rect.Y + rect.Height + 1, rect.X + rect.Width, rect.Y + rect.Height + 1);//下侧边线，不填充
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(180, 255, 255, 255)), rect.X, rect.Y + rect.Height, rect.X + rect.Width, rect.Y + rect.Height); //下侧填充边线
                    // The coloured fill starts half a thumb width in from the left and spans the
                    // rest of the width, whatever the thumb's position; with rect (1,1,198,28) and
                    // thumb width 11 it covers x 6 to 199.
                    e.Graphics.FillRectangle(new SolidBrush(_TrackBarColor), rect.X + e_thumb.ThumbRect.Width / 2, rect.Y + 3, rect.Width - e_thumb.ThumbRect.Width / 2, rect.Height);
                }

            }
            tempGraphics.Dispose();
        }

        /// <summary>
        /// Tests whether the mouse position, in client coordinates, lies within the thumb
        /// rectangle.
        /// </summary>
        private bool ThumbHovering(RECT thumbRect)
        {
            // Control.MousePosition is in screen coordinates, so it is converted before being
            // compared with the client-space thumb rectangle.
            Point pt = this.PointToClient(Control.MousePosition);
            if (base.Orientation == Orientation.Horizontal)
            {
                // Left and Top are inclusive, Right and Bottom exclusive: with Left 10 and Right
                // 21, x = 20 is inside and x = 21 is not.
                return pt.X >= thumbRect.Left && pt.X < thumbRect.Right && pt.Y >= thumbRect.Top && pt.Y < thumbRect.Bottom;
            }
            else
            {
                return pt.X >= thumbRect.Left && pt.X < thumbRect.Right && pt.Y >= thumbRect.Top && pt.Y < thumbRect.Bottom;
            }
        }
    }
}
