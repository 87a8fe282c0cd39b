/*
 * A PictureBox that shows a value as lines in an off-screen bitmap. Assigning Value clamps it to
 * [MinValue, MaxValue] and draws two lines: a horizontal one whose height follows the value's
 * place in the range, and a diagonal from its middle up to the top-right. OnPaint copies the
 * bitmap to the screen. Assigning MaxValue or MinValue reassigns the current value and so redraws.
 * FillLevelPath fills a rectangle in one color and hands corner rounding to RectRoundCorner.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;

namespace AppControl
{
    public class MyLevel : PictureBox
    {
        private float _maxValue = 0;    //最高值
        private float _minValue = 0;    //最小值
        private float _value = 0;    //当前值
        /// <summary>
        /// Holds a State member as a uint: 0 for Normal, 1 for Limter.
        /// </summary>
        private uint _curState = (uint)State.Normal;    //当前状态值

        private Color hNorColor = Color.FromArgb(0, 0, 255);
        private Color hValueColor = Color.FromArgb(0, 0, 0);
        private Color mNorColor = Color.FromArgb(0, 255, 0);
        private Color mValueColor = Color.FromArgb(0, 0, 0);
        private Color bNorColor = Color.FromArgb(255, 0, 0);
        private Color bValueColor = Color.FromArgb(0, 0, 0);

        private Bitmap bmpBuff = null;      //缓存位图
        private Graphics grpBuff = null;    //缓存绘图DC

        /// <summary>
        /// The values stored in CurState.
        /// </summary>
        public enum State
        {
            /// <summary>
            /// 正常状态
            /// </summary>
            Normal = 0x00000000,

            /// <summary>
            /// 超限状态
            /// </summary>
            Limter = 0x00000001
        }

        [Description("当前状态")]
        [DefaultValue(State.Normal)]
        [Category("附加属性")]
        public uint CurState  //电平表的当前状态
        {
            get { return _curState; }
            set
            {
                // Only stored; assigning it does not redraw.
                _curState = value;
            }
        }

        [Description("最高值")]
        [DefaultValue(6)]
        [Category("附加属性")]
        public float MaxValue
        {
            get { return _maxValue; }
            // A positive maximum is stored as 0, so the range always tops out at 0 or below.
            set { _maxValue = value > 0 ? 0 : value; this.Value = _value; }
        }

        [Description("最小值")]
        [DefaultValue(-60)]
        [Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            // A minimum above the current maximum is ignored and the old minimum kept, so set
            // MaxValue first. With both at 0 the range is zero and no line is drawn.
            set { _minValue = value > _maxValue ? _minValue : value; this.Value = _value; }
        }

        [Description("当前值")]
        [DefaultValue(-10)]
        [Category("附加属性")]
        public float Value
        {
            get { return _value; }
            set
            {
                // Clamped into the current range; with -60..0, assigning 5 stores 0.
                _value = value > _maxValue ? _maxValue : (value < _minValue ? _minValue : value);
                // A buffer is rebuilt for a new size only when both dimensions are positive.
                if (bmpBuff == null || ((bmpBuff.Width != this.Width || bmpBuff.Height != this.Height) && this.Width > 0 && this.Height > 0))//第一次使用时将背景色画出来
                {
                    // The buffer is created at the control's current size and rebuilt when the
                    // control has been resized since.
                    if (bmpBuff != null) { grpBuff.Dispose(); bmpBuff.Dispose(); }
                    bmpBuff = new Bitmap(this.Width, this.Height);
                    grpBuff = Graphics.FromImage(bmpBuff);
                    grpBuff.FillRectangle(new SolidBrush(this.BackColor), new RectangleF(0, 0, this.Width, this.Height));
                }
                // Wipes the previous line and the background fill, so only the new lines remain
                // visible.
                grpBuff.Clear(Color.Transparent);//先将缓存图形清空
                                                 //画出音频信号、限幅器电平
                Pen tPen = new Pen(Color.Black, 2);
                // Without this check an empty range would divide by zero; in that case the buffer
                // stays cleared.
                if (_maxValue > _minValue)
                {
                // The y position is Height * (1 - fraction): with -60..0 and value -15, the
                // fraction is 45/60 = 0.75, so at Height 100 the line is at y 25. The line runs
                // from 1% to 99% of the width.
                grpBuff.DrawLine(tPen, this.Width * 0.01f, this.Height * (1 - (_value - _minValue) / (_maxValue - _minValue)),
                    this.Width * 0.99f, this.Height * (1 - (_value - _minValue) / (_maxValue - _minValue)));
                // Starts at the middle of that line (Width/2 is integer division) and ends near
                // the top-right corner, at 99% of the width and 2% of the height.
                grpBuff.DrawLine(tPen, this.Width / 2, this.Height * (1 - (_value - _minValue) / (_maxValue - _minValue)),
                    this.Width * 0.99f, this.Height * 0.02f);
                }
                // Queues OnPaint, which copies the buffer.
                this.Invalidate();
            }
        }

        public MyLevel()
        {
        }

        /// <summary>
        /// 填充电平
        /// </summary>
        /// <param name="g">设备环境</param>
        /// <param name="rc">矩形</param>
        /// <param name="c">填充颜色</param>
        /// <param name="radius">倒角大小</param>
        /// <param name="style">倒角样式</param>
        private void FillLevelPath(Graphics g, RectangleF rc, Color c, int radius, RoundStyle style)
        {

            // An empty or inverted rectangle draws nothing and returns before the Graphics is
            // checked.
            if (rc.Width <= 0 || rc.Height <= 0)
            {
                return;
            }
            Debug.Assert(g != null);

            // Both ends of the gradient use the same color, so the fill is uniform.
            LinearGradientBrush bulb = new LinearGradientBrush(rc, c, c, 90);
            g.FillRectangle(bulb, rc);

            /*导圆角*/
            if (RoundStyle.None != style)
            {
                RectRoundCorner round = new RectRoundCorner();

                int left = 0, right = 0;
                // BottomLeft and Left round only the left side, while BottomRight and Right round
                // only the right side. Bottom and Top return here, which leaves the square fill.
                switch (style)
                {
                    /* 该组算法依据不同的RoundStyle取得在不同RoundStyle（没有倒角、只倒左上角、
                     只倒右上角、只倒左下角、只倒右下角、左右上角、左右下角）的情况下倒角像素宽度。
                     left和right的取值范围为0和radius*/
                    case RoundStyle.BottomLeft:
                        left = radius;
                        right = 0;
                        break;
                    case RoundStyle.BottomRight:
                        left = 0;
                        right = radius;
                        break;
                    case RoundStyle.Left:
                        left = radius;
                        right = 0;
                        break;
                    case RoundStyle.Right:
                        left = 0;
                        right = radius;
                        break;
                    case RoundStyle.None:
                        left = 0;
                        right = 0;
                        break;
                    case RoundStyle.Bottom:
                        return;
                    case RoundStyle.Top:
                        return;
                    // Any other style keeps both widths at 0.
                    default:
                        break;
                }

                //调用RoundRectangle方法，将需要填充路径和需要倒圆角的矩形传入，
                //同时传入经过处理的左倒角宽度和右倒角宽度参数。
                round.RoundRectangle(ref g, rc, c, left, right);
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            //父元素
            base.OnPaint(pe);
            // Before the first Value assignment there is no buffer to copy.
            if (bmpBuff != null)
            {
                // In StretchImage mode the buffer is drawn at the origin, otherwise at the client
                // rectangle's top-left, scaled to the control size.
                pe.Graphics.DrawImage(this.bmpBuff, this.SizeMode == PictureBoxSizeMode.StretchImage ? 0 : this.ClientRectangle.Left,
                            this.SizeMode == PictureBoxSizeMode.StretchImage ? 0 : this.ClientRectangle.Top, this.Width, this.Height);
            }
        }
    }
}
