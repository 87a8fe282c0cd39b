/*
 * A horizontal or vertical level meter, drawn as a row of StepCount segments along the control's
 * longer side. OnPaint maps Value from the MinValue..MaxValue range to a count of lit segments and
 * paints every segment grey. It then repaints the lit ones blue until it reaches one of the last
 * three, where it prints the value in the warning colours and stops. Setting Value clamps it and
 * repaints, and so does setting any of the four colours; MaxValue, MinValue, StepCount and
 * CurState only store their value, and painting does not read CurState.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AppControl
{
    public class MyOutputLevel : PictureBox
    {
        // 可用的状态值， 使用一个无符号整数存储
        public enum State
        {
            Normal = 0x0000,//普通的状态
            Limter = 0x0001,//削波了
        }
        /// <summary>
        /// Together these defaults make a -80..0 scale showing -10 across 10 segments.
        /// </summary>
        private float _maxValue = 0;
        private float _minValue = -80;
        private float _curValue = -10;
        private uint _curState = 0;
        private int _stepCount = 10;// 默认将表分割10等格子

        private Color _warningColor = Color.Orange;// 是字体颜色
        
        private Color _warningColorBg = Color.FromArgb(191,0,0);// 字体背景色
        private Color _maxValueColor = Color.DeepSkyBlue;//最大值的字体颜色
        private Color _maxValueColorBg = Color.White;// 最大值的背景色
        public MyOutputLevel()
        {

        }

        [Category("附加属性")]
        [Description("当前状态")]
        [DefaultValue(typeof(State))]
        public uint CurState
        {
            get { return _curState; }
            set { _curState = value; }
        }
        [DefaultValue(0)]
        [Category("附加属性")]
        [Description("最高值")]
        public float MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }
        [DefaultValue(-80)]
        [Category("附加属性")]
        [Description("最小值")]
        public float MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }
        [DefaultValue(-10)]
        [Category("附加属性")]
        [Description("当前值")]
        public float Value
        {
            get { return _curValue; }
            set
            {
                // Clamping keeps dif in OnPaint between 0 and the full range, so rate stays within
                // 0..1; for example, setting 5 with MaxValue 0 stores 0. Changing the bounds later
                // does not re-clamp a value already stored.
                _curValue = value;
                if (_curValue > _maxValue)
                {
                    _curValue = _maxValue;
                }
                else if (_curValue < _minValue)
                {
                    _curValue = _minValue;
                }
                Invalidate();
            }
        }
        [DefaultValue(10)]
        [Category("附加属性")]
        [Description("指示控件显示多少个格子")]
        public int StepCount
        {
            get { return _stepCount; }
            // No Invalidate here, so a new count shows at the next repaint; a count of 0 makes
            // stepLength infinite and both drawing loops draw nothing.
            set { _stepCount = value; }
        }
        public Color WarningColor
        {
            get { return _warningColor; }
            set
            {
                _warningColor = value;
                Invalidate();
            }
        }
        public Color WarningColorBg
        {
            get { return _warningColorBg; }
            set
            {
                _warningColorBg = value;
                Invalidate();
            }
        }
        public Color MaxValueColor
        {
            get { return _maxValueColor; }
            set
            {
                _maxValueColor = value;
                Invalidate();
            }
        }
        public Color MaxValueColorBg
        {
            get { return _maxValueColorBg; }
            set
            {
                _maxValueColorBg = value;
                Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias; //设置高质量，低速度呈现平滑程度

            // methods:-------------------计算----------------------------
            // 绘图面板的宽度以及绘图目录的分段长度。
            // An upright meter (the pages' 13 x 199) is drawn along its height, from the bottom up.
            if (this.Height > this.Width) { g.TranslateTransform(0, this.Height); g.RotateTransform(-90); }
            // A control taller than it is wide is rotated so its x axis runs up from the bottom
            // edge; width is then always the long side and height the short side. For example, a
            // 13 x 199 control gives width 199, height 13 and a stepLength of 19.9 with 10 steps.
            float width = System.Math.Max(this.Width, this.Height);
            float height = System.Math.Min(this.Width, this.Height);
            float stepLength = (width) / _stepCount;

            // 计算当前值应该绘制到那里。
            float billet = _maxValue - _minValue;
            // With the defaults, dif = -10 - -80 = 70, rate = 70 / 80 = 0.875, and stage =
            // (int)(0.875 * 10) + 1 = 9, lighting segments 0 to 8. A value at MinValue still
            // lights one segment, and a MaxValue equal to MinValue makes rate NaN, since float
            // division does not throw.
            float dif = _curValue - _minValue;
            float rate = dif / billet;// 当前值与整个数的长度百分比
            int stage = (int)(rate * _stepCount) + 1;// 需要绘制的分段数

            // methods:-------------------开始绘制----------------------------

            // 上下分界线！
            Pen topBlackPen = new Pen(Color.Gray, 1.0f);// 外环边缘
            // Grey lines run along the top and bottom edges; segments start at y 2 and are height
            // - 4 tall, so they sit inside these lines.
            pe.Graphics.DrawLine(topBlackPen, 0, 0, width, 0);
            pe.Graphics.DrawLine(topBlackPen, 0, height - 1, width, height - 1);

            Rectangle rectangle;
            SolidBrush solidBrush;
            Pen pen;
            // The first pass draws every segment unlit. Segments 0, 1, 2-3, 4-5 and the last each
            // get their own offset and width, and the others are stepLength - 3 wide; because the
            // tests run in that order, a last index of 5 or below takes the earlier rule.
            for (int i = 0; i < _stepCount; i++)
            {
                float x = i * stepLength;
                rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 3), (int)(height - 4));
                solidBrush = new SolidBrush(Color.LightGray);
                pen = new Pen(Color.Gray);
                if (i == 0)// 第一个
                {
                    rectangle = new Rectangle((int)(x + 0.5f), 2, (int)(stepLength - 2), (int)(height - 4));
                }
                else if (i == 1)// 第二个
                {
                    rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 1), (int)(height - 4));
                }
                else if (i == 2 || i == 3)// 第一个
                {
                    rectangle = new Rectangle((int)(x + 2.5f), 2, (int)(stepLength - 4), (int)(height - 4));
                }
                else if (i == 4 || i == 5)// 第二个
                {
                    rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 5), (int)(height - 4));
                }
                else if (i == _stepCount - 1) // 最后一个
                {
                    // -12得到的是表的长度，右侧最大值的长度为8并且离右侧的有一个3的边界值。 11-15 9-15 7-15 5-13 
                    rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 7), (int)(height - 4));
                }
                
                g.FillRectangle(solidBrush, rectangle); g.DrawRectangle(pen, rectangle);
            }
            for (int i = 0; i < _stepCount; i++)
            {
                int x = (int)(i * stepLength);//x 轴起点
                // The second pass touches only indices below stage, painting over the grey from
                // the first pass with the same per-index shapes, apart from the last-segment rule.
                if (i <= stage - 1)
                {
                    // Lit segments are contiguous from 0, so once stage exceeds StepCount - 3 the
                    // else branch always runs at index StepCount - 3 (7 of 10) and prints the
                    // value there; a lower stage prints no text at all.
                    if (i < _stepCount - 3)
                    {
                        rectangle = new Rectangle((int)(x + 0.5f), 2, (int)(stepLength - 3), (int)(height - 4));
                        solidBrush = new SolidBrush(Color.FromArgb(26, 103, 254));
                        pen = new Pen(Color.FromArgb(0, 1, 124));
                        if (i == 0)// 第一个
                        {
                            rectangle = new Rectangle((int)(x + 0.5f), 2, (int)(stepLength - 2), (int)(height - 4));
                        }
                        else if (i == 1)// 第二个
                        {
                            rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 1), (int)(height - 4));
                        }
                        else if (i == 2 || i == 3)// 第一个
                        {
                            rectangle = new Rectangle((int)(x + 2.5f), 2, (int)(stepLength - 4), (int)(height - 4));
                        }
                        else if (i == 4 || i == 5)// 第二个
                        {
                            rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 5), (int)(height - 4));
                        }
                        g.FillRectangle(solidBrush, rectangle);
                        g.DrawRectangle(pen, rectangle);
                    }
                    else
                    {
                        string text = _curValue.ToString();
                        float fontSize = 8.0f;// 字体大小
                        // 在水平中间显示的字的长度
                        float fontWidth = TextRenderer.MeasureText(text, new Font("宋体", fontSize)).Width;
                        // centerX centres the text within its segment using TextRenderer's width,
                        // and the top is placed at height / 2 - 5.
                        float centerX = ((float)stepLength / 2.0f) - (fontWidth / 2.0f);
                        PointF startPoint = new PointF(x + centerX, height / 2.0f - 10.0f / 2.0f);
                        SizeF textSize = g.MeasureString(text, new Font("宋体", fontSize));
                        RectangleF rf = new RectangleF(startPoint, textSize);
                        solidBrush = new SolidBrush(_warningColor);//字的颜色
                        // The backing fill covers the full inner height, starting at the text's x
                        // position and as wide as the measured text; the text is then drawn once
                        // in the background colour and again in the warning colour on top.
                        g.FillRectangle(new SolidBrush(_warningColorBg), rf.Location.X, 2, rf.Width, height - 4);//rect区域内填充背景色
                        g.DrawString(text, new Font("宋体", fontSize), new SolidBrush(_warningColorBg), rf);//Rectangle rect
                        g.DrawString(text, new Font("宋体", fontSize), solidBrush, rf);//Rectangle rect
                        // The outline uses fixed shapes for indices 23 to 29 and the default shape
                        // for every other index; with the default StepCount of 10, the text
                        // segment, index 7, takes the default.
                        switch (i)
                        {
                            case 23:
                                {
                                    rectangle = new Rectangle((int)(x + 0.5f), 2, (int)(stepLength - 3), (int)(height - 4));
                                } break;
                            case 24:
                                {
                                    rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 2), (int)(height - 4));
                                } break;
                            case 25:
                                {
                                    rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 1), (int)(height - 4));
                                } break;
                            case 26:
                                {
                                    rectangle = new Rectangle((int)(x + 2.5f), 2, (int)(stepLength - 3), (int)(height - 4));
                                } break;
                            case 27:
                                {
                                    rectangle = new Rectangle((int)(x + 2.5f), 2, (int)(stepLength - 5), (int)(height - 4));
                                } break;
                            case 28:
                                {
                                    rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 5), (int)(height - 4));
                                } break;
                            case 29:
                                {
                                    rectangle = new Rectangle((int)(x), 2, (int)(stepLength - 7), (int)(height - 4));
                                } break;
                            default:
                                {
                                    rectangle = new Rectangle((int)(x + 0.5f), 2, (int)(stepLength - 3), (int)(height - 4));
                                } break;

                        }
                        solidBrush = new SolidBrush(_warningColor);
                        g.DrawRectangle(new Pen(_warningColorBg), rectangle);//绘制一个矩形
                        solidBrush = new SolidBrush(_warningColor);
                        // Returning here leaves the later segments grey even when they are lit,
                        // and skips the block below.
                        return;
                    }
                }
            }
            // Reached only when the loop finished without returning; if the value sits at
            // MaxValue, it draws the text and outline at the position of index 27, whatever
            // StepCount is.
            if (rate == 1.0f)
            {
                string text = _curValue.ToString();
                float fontSize = 8.0f;// 字体大小
                // 在水平中间显示的字的长度
                float fontWidth = TextRenderer.MeasureText(text, new Font("宋体", fontSize)).Width;
                float centerX = ((float)stepLength / 2.0f) - (fontWidth / 2.0f);
                PointF startPoint = new PointF(27 * stepLength + centerX, height / 2.0f - 10.0f / 2.0f);
                SizeF textSize = g.MeasureString(text, new Font("宋体", fontSize));
                // 为了布局的美观，绘制有字的格子，顺便得到长宽，用来FillRectangle
                RectangleF rf = new RectangleF(startPoint, textSize);
            
                solidBrush = new SolidBrush(_warningColor);//字的颜色
                g.FillRectangle(new SolidBrush(_warningColorBg), rf.Location.X, 2, rf.Width, height - 4);//rect区域内填充背景色
                g.DrawString(text, new Font("宋体", fontSize), new SolidBrush(_warningColorBg), rf);//Rectangle rect
                g.DrawString(text, new Font("宋体", fontSize), solidBrush, rf);//Rectangle rect
                solidBrush = new SolidBrush(_warningColor);
                solidBrush = new SolidBrush(_warningColor);
                rectangle = new Rectangle((int)(27 * stepLength + 2.5f), 2, (int)(stepLength - 5), (int)(height - 4));
                pen = new Pen(_warningColorBg);
                g.DrawRectangle(pen, rectangle);//绘制一个矩形
                return;
            }
        }
    }
}
