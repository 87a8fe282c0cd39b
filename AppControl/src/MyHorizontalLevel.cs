/*
 * A PictureBox that draws a horizontal segmented level meter into an off-screen bitmap each time
 * Value is assigned, and OnPaint copies that bitmap to the screen. Assigning MaxValue or MinValue
 * reassigns the current value, so a range change clamps and redraws at once. LineColor, StepCount
 * and SplitWidth only store their value; they show up at the next Value assignment. Each cell
 * stands for 10 units of value. Lit cells are packed against the right edge and the unlit cells on
 * the left get only a separator line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace AppControl
{
    public class MyHorizontalLevel : PictureBox
    {
        private Graphics ClientDC = null;
        private Graphics memDC = null;
        IntPtr hdc = IntPtr.Zero;
        IntPtr memdc = IntPtr.Zero;

        /// <summary>
        /// Created by the first Value assignment; until then OnPaint shows only what the base
        /// PictureBox paints.
        /// </summary>
        private Bitmap bmpBuff = null;      //缓存位图
        private Graphics grpBuff = null;    //缓存绘图DC
        private float _maxValue = 0;    //最高值
        private float _minValue = 0;    //最小值
        private float _value = 0;    //当前值
        private Color _rightDark = Color.FromArgb(244, 108, 69);
        private Color _rightBright = Color.FromArgb(255, 136, 102);
        /// <summary>
        /// Lit cells are filled from these colors: midDark for most of them, midBright for the
        /// second-to-last cell and rightBright for the last one.
        /// </summary>
        private Color _midDark = Color.FromArgb(84, 239, 83);
        private Color _midBright = Color.FromArgb(127, 255, 126);
        private Color _leftDark = Color.FromArgb(109, 113, 109);
        private Color _leftBright = Color.FromArgb(123, 123, 123);
        /// <summary>
        /// Used for the separator lines of unlit cells and for the four border lines.
        /// </summary>
        private Color _lineColor = Color.FromArgb(128, 128, 128);//控件的颜色
        private int _stepCount = 10;//控件的按数量
        /// <summary>
        /// Subtracted from every cell's width, which leaves a gap of this many pixels before the
        /// next cell.
        /// </summary>
        private float _splitWidth = 1.0f;//分割线的宽度

        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hbitmap);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hDc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr bmp);

        public MyHorizontalLevel()
        {
        }

        public Color LineColor
        {
            get { return _lineColor; }
            set
            {
                // Only stored; the new color appears the next time Value is assigned.
                _lineColor = value;
            }
        }

        [Description("最高值")]
        [DefaultValue(0)]
        [Category("附加属性")]
        public float MaxValue
        {
            get { return _maxValue; }
            // A positive maximum is forced to 0, so the top of the range is never above 0; for
            // example, assigning 5 stores 0.
            set { _maxValue = value > 0 ? 0 : value; this.Value = _value; }
        }

        [Description("最小值")]
        [DefaultValue(-80)]
        [Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            // With MaxValue 0, assigning -80 stores -80, while assigning 3 leaves the old minimum
            // in place.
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
                // Clamped into [MinValue, MaxValue]: with -80..0, assigning 12 stores 0 and -95
                // stores -80.
                _value = value > _maxValue ? _maxValue : (value < _minValue ? _minValue : value);
                if (bmpBuff == null || ((bmpBuff.Width != this.Width || bmpBuff.Height != this.Height) && this.Width > 0 && this.Height > 0))//第一次使用时将背景色画出来
                {
                    // The buffer is sized on first use and rebuilt whenever the control size changes.
                    if (grpBuff != null) grpBuff.Dispose();
                    if (bmpBuff != null) bmpBuff.Dispose();
                    bmpBuff = new Bitmap(this.Width, this.Height);
                    grpBuff = Graphics.FromImage(bmpBuff);
                    grpBuff.FillRectangle(new SolidBrush(this.BackColor), new RectangleF(0, 0, this.Width, this.Height));
                }
                // Wipes the previous frame and the background fill above, so any cell left
                // unfilled ends up transparent.
                grpBuff.Clear(Color.Transparent);//先将缓存图形清空
                Pen pen = new Pen(this.LineColor, 1);
                SolidBrush leftDarkBrush = new SolidBrush(_leftDark);
                SolidBrush leftBrightBrush = new SolidBrush(_leftBright);
                SolidBrush midDarkBrush = new SolidBrush(_midDark);
                SolidBrush midBrightBrush = new SolidBrush(_midBright);
                SolidBrush rightBrightBrush = new SolidBrush(_rightBright);

                // The cast applies to the difference before the integer division by 10: min -80
                // and value -10 give 70/10 + 1 = 8 cells, and a value equal to the minimum still
                // gives 1 cell.
                int innerCount = (int)(_value - _minValue) / 10 + 1;
                // This branch is taken when the lit cells fit inside StepCount; they are placed
                // against the right end.
                if (_stepCount >= innerCount)
                {
                    // j equals innerCount here, so at full scale the lit cells keep their green
                    // and red colors.
                    int j = innerCount;
                    // Trace with 10 steps and innerCount 8: cells 0–1 get only a line, cells 2–7
                    // midDark, cell 8 midBright and cell 9 rightBright.
                    for (int i = 0; i < _stepCount; i++)
                    {
                        if (i < _stepCount - innerCount)
                            grpBuff.DrawLine(pen, (float)i * this.Width / _stepCount - 1f, 0f,
                                (float)i * this.Width / _stepCount - 1f, this.Height);
                        else if (i >= _stepCount - innerCount && i < _stepCount - j - 1)
                            grpBuff.FillRectangle(leftDarkBrush, (float)i * this.Width / _stepCount,
                                            0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                        else if (i >= _stepCount - j - 1 && i < _stepCount - j)
                            grpBuff.FillRectangle(leftBrightBrush, (float)i * this.Width / _stepCount,
                                            0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                        else if (i >= _stepCount - j && i < _stepCount - 2)
                            grpBuff.FillRectangle(midDarkBrush, (float)i * this.Width / _stepCount,
                                            0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                        else if (i >= _stepCount - 2 && i < _stepCount - 1)
                            grpBuff.FillRectangle(midBrightBrush, (float)i * this.Width / _stepCount,
                                            0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                        else if (i >= _stepCount - 1)
                            grpBuff.FillRectangle(rightBrightBrush, (float)i * this.Width / _stepCount,
                                    0f, (float)this.Width / _stepCount - _splitWidth, this.Height);

                    }
                }
                else//当测量值过大时，最高值靠右，最小值靠左
                {
                    // All five conditions below fill with rightBrightBrush, so when the value
                    // needs more cells than exist, every cell is bright red whatever j is; for
                    // example, min -200 and value 0 give 21 cells against 10.
                    int j = innerCount % _stepCount;
                    for (int i = 0; i < _stepCount; i++)
                    {
                        if (i < _stepCount - j - 1)
                            grpBuff.FillRectangle(rightBrightBrush, (float)i * this.Width / _stepCount,
                                            0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                        else if (i >= _stepCount - j - 1 && i < _stepCount - j)
                            grpBuff.FillRectangle(rightBrightBrush, (float)i * this.Width / _stepCount,
                                            0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                        else if (i >= _stepCount - j && i < _stepCount - 2)
                            grpBuff.FillRectangle(rightBrightBrush, (float)i * this.Width / _stepCount,
                                            0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                        else if (i >= _stepCount - 2 && i < _stepCount - 1)
                            grpBuff.FillRectangle(rightBrightBrush, (float)i * this.Width / _stepCount,
                                            0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                        else if (i >= _stepCount - 1)
                            grpBuff.FillRectangle(rightBrightBrush, (float)i * this.Width / _stepCount,
                                    0f, (float)this.Width / _stepCount - _splitWidth, this.Height);
                    }
                }
                // The border is drawn after the cells so it sits on top of their edges.
                grpBuff.DrawLine(pen, 0, 0, this.Width, 0);//顶部横线
                grpBuff.DrawLine(pen, 0, 0, 0, this.Height);//左边界
                grpBuff.DrawLine(pen, this.Width - 1, 0, this.Width - 1, this.Height);//右边界
                grpBuff.DrawLine(pen, 0, this.Height, this.Width, this.Height);//底部横线
                // The pen and brushes are created on every assignment and released here.
                leftDarkBrush.Dispose();
                leftBrightBrush.Dispose();
                midDarkBrush.Dispose();
                midBrightBrush.Dispose();
                rightBrightBrush.Dispose();
                pen.Dispose();

                // Queues a repaint; OnPaint then copies the finished buffer to the screen.
                this.Invalidate();
            }
        }

        [DefaultValue(10)]
        [Category("附加属性")]
        [Description("指示控件显示多少个格子")]
        public int StepCount
        {
            get { return _stepCount; }
            // A zero or negative count falls back to 10. Nothing is redrawn until Value is next
            // assigned.
            set { _stepCount = value > 0 ? value : 10; }
        }

        [Category("附加属性")]
        [Description("分割线宽度")]
        public float SplitWidth
        {
            get { return _splitWidth; }
            // The width must be above 0 and below the whole-pixel cell width, otherwise it becomes
            // 0.5. With Width 200 and 10 steps the limit is 20, so 25 gives 0.5. The check uses
            // the current Width and StepCount, so set them first.
            set { _splitWidth = (value > 0 && value < (int)(this.Width / _stepCount)) ? value : 0.5f; }
        }

        private void DrawLevel()
        {

        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            //父元素
            base.OnPaint(pe);
            // No buffer exists before the first Value assignment, so only the base painting
            // happens.
            if (bmpBuff != null)
            {
                // In StretchImage mode the buffer is drawn at the origin, otherwise at the client
                // rectangle's top-left; in both cases it is scaled to the control's Width and
                // Height.
                pe.Graphics.DrawImage(this.bmpBuff, this.SizeMode == PictureBoxSizeMode.StretchImage ? 0 : this.ClientRectangle.Left,
                            this.SizeMode == PictureBoxSizeMode.StretchImage ? 0 : this.ClientRectangle.Top, this.Width, this.Height);
            }
        }
    }
}
