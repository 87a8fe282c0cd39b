/*
 * Draws a compressor-style transfer display: a grid with value labels down the left side, and at
 * one fixed column a short vertical polyline with square handles for a threshold and a ratio. All
 * drawing happens in OnPaint through DrawArc. On every paint, DrawArc recomputes the grid, the
 * curve points and both handles from Width, Height and the value properties, and stores the
 * handles in BtnList under keys built from ChannelName. Most value and color setters call
 * Invalidate so that a change repaints. drawCurve recomputes one handle's points from values the
 * caller passes in, and the IText methods read and write the control's Text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AppInterFace;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace AppControl
{
    public class MyCompRatio : Control, IText
    {
        #region 通用属性        
        //字体
        [Category("附加属性"), Description("刻度颜色")]
        public Font TickFont
        {
            get { return _tickFont; }
            // Unlike most setters here, the font, switch and table-margin setters do not call
            // Invalidate, so a change shows only on the next paint.
            set { _tickFont = value; }
        }
        [Category("附加属性"), Description("控点字体")]
        public Font BtnFont
        {
            get { return _btnFont; }
            set { _btnFont = value; }
        }


        //开关
        [Category("附加属性"), Description("是否显示值文本")]
        public bool DrawValueText 
        {
            get { return _drawValueText ; }
            set { _drawValueText = value; }
        }
        [Category("附加属性"), Description("是否显示压缩比控点")]
        public bool DrawRatio
        {
            get { return _drawRatio; }
            set { _drawRatio = value; }
        }

        //边界线
        public float TableLeft
        {
            // TableLeft and TableRight are taken off the width that is split into ten grid
            // columns. TableTop is the y of the first grid row, and the plot height H - TableTop -
            // 10 feeds every vertical position.
            get { return _tableLeft; }
            set { _tableLeft = value; }
        }
        public float TableRight
        {
            get { return _tableRight; }
            set { _tableRight = value; }
        }
        public float TableTop
        {
            get { return _tableTop; }
            set { _tableTop = value; }
        }
        Dictionary<string, string> _textList;
        /// <summary>
        /// Created on the first paint with two entries, keyed ChannelName plus "_Thd" and
        /// ChannelName plus "_Ratio". Later paints look the items up by the current ChannelName and
        /// overwrite their point, points and rect.
        /// </summary>
        Dictionary<string, CpRItem> BtnList;
        PointF p;
        PointF[] points;
        PointF[] Start_EndPoints;
        bool _isBtnDown=false;
        float _tableLeft;
        float _tableRight;
        float _tableTop;
        float step;
        float pWidth;
        float pHeight;
        /// <summary>
        /// Number of grid steps from MaxValue down to InMinValue, rounded up, recomputed on each
        /// paint.
        /// </summary>
        int row;
        float offsetvalue;
        /// <summary>
        /// Handler lists behind ButtonThdMoved and ButtonRateMoved, combined and removed by those
        /// events' accessors.
        /// </summary>
        EventHandler bs;
        EventHandler bt;
        //主体属性
        [Category("附加属性"), Description("刻度最大值")]
        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                Invalidate();
            }
        }
        [Category("附加属性"), Description("刻度最小值")]
        public int MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                Invalidate();
            }
        }
        [Category("附加属性"), Description("输入最大值")]
        public int InMaxValue
        {
            get { return _inMaxValue; }
            set
            {
                _inMaxValue = value;
                
                Invalidate();
            }
        }
        [Category("附加属性"), Description("输入最小值")]
        public int InMinValue
        {
            get { return _inMinValue; }
            set
            {
                _inMinValue = value;               
                Invalidate();
            }
        }
        [Category("附加属性"), Description("压缩比最小值")]
        public float MinRate
        {
            get { return _minRate; }
            set
            {
                // MinRate is checked against the current Ratio, so Ratio must be set first. With
                // Ratio 4, MinRate 1 is stored, while MinRate 5 throws and leaves the old value.
                if (value <= Ratio)
                {
                    _minRate = value;
                    Invalidate();
                }
                else
                { throw new Exception("压缩比最小只能小于等于压缩比！"); }
               
            }
        }
        [Category("附加属性"), Description("压缩比最大值")]
        public float MaxRate
        {
            get { return _maxRate; }
            set
            {
                // This mirrors MinRate: with Ratio 4, MaxRate 3 throws. Ratio itself is set
                // without any check against either bound.
                if (value >= Ratio)
                {
                    _maxRate = value;
                    Invalidate();
                }
                else
                { throw new Exception("压缩比最大只能大于等于压缩比！"); }

            }
        }
        
        [Category("附加属性"), Description("步进值")]
        public int SteptValue
        {
            get { return _steptValue; }
            set
            {
                // There is no Invalidate here. This value is the divisor for the grid row count,
                // so it must be nonzero before the first paint or Math.DivRem throws
                // DivideByZeroException.
                _steptValue = value;
            }
        }

     
        [Category("附加属性"), Description("启动电平")]
        public float Threshold
        {
            get { return _threshold; }
            set
            {
                _threshold = value;
                Invalidate();
            }
        }
        [Category("附加属性"), Description("压缩比")]
        public float Ratio 
        {
            get { return _ratio; }
            set {
                _ratio = value;
                Invalidate();
            }
        }
        float _minRate;
        float _maxRate;
        [Category("附加属性"), Description("旁通")]
        public bool Bypass
        {
            get { return _byPass; }
            set { _byPass= value;
            Invalidate();
            }
        }
        int _maxValue;
        int _minValue;
        int _inMaxValue;
        int _inMinValue;
        int _steptValue;
        float _threshold;
        float _ratio ;
        bool _byPass;
        [Category("附加属性"), Description("扩展比")]
        public float RexPd
        {
            get { return _rexPd; }
            set { _rexPd = value;
            Invalidate();
            }
        }
        [Category("附加属性"), Description("深度，即软拐点值(Knee)")]
        public float Knee
        {
            get { return _knee; }
            set { _knee = value;
            Invalidate();
            }
        }
        [Category("附加属性"), Description("通道名称")]
        public string ChannelName
        {
            get { return _channelName; }
            set { 
                _channelName = value;
                Invalidate();
            }
        }
        float _rexPd;
        float _knee;
        string _channelName;

        //Siz
        [Category("附加属性"), Description("控点大小")]
        public int BtnWidt
        {
            get { return _btnWidth; }
            set { 
                _btnWidth = value;
               
                Invalidate();
            }
        }
        int _btnWidth;

        [Category("附加属性"), Description("控点颜色")]
        public Color BtnColor
        {
            get { return _btnColor; }
            set { 
                _btnColor = value;
                Invalidate();
            }
        }
        [Category("附加属性"), Description("线条颜色")]
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value;
            Invalidate();
            }
        }
        [Category("附加属性"), Description("刻度颜色")]
        public Color TickColor
        {
            get { return _tickColor; }
            set {
                _tickColor = value;
                Invalidate();
            }
        }
       [Category("附加属性"), Description("选中控点颜色")]
        public Color ActiveBtnColor
        {
            get { return _activeBtnColor; }
            set { _activeBtnColor  = value;
            Invalidate();
            }
        }

        [Category("附加属性"), Description("曲线颜色")]
        public Color CurveColor
        {
            get { return _curveColor; }
            set { _curveColor = value;
            Invalidate();
            }
        }

        Color _btnColor;
        Color _lineColor;
        Color _tickColor;
        Color _activeBtnColor;
        Color _curveColor;
        Font _tickFont;
        Font _btnFont;
        bool _drawValueText;
        bool _drawRatio;
        #endregion


        public MyCompRatio()
        {
            Inlit();
           
        }

        protected override void OnPaint(PaintEventArgs e)
        {
           
            
            DrawArc(e.Graphics);

        }
        /// <summary>
        /// Only fonts and switches are initialised here. Colors stay Color.Empty and the numeric
        /// values stay 0 until set, so SteptValue and the value range must be assigned before the
        /// control paints.
        /// </summary>
        private void Inlit()
        {
           
            _tickFont = new Font("宋体", 12); 
            _btnFont = new Font("宋体", 12);
            _drawValueText = false;
            _drawRatio = false;
         }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A full repaint is needed because every coordinate is derived from Width and Height.
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
           
            // base.OnMouseDown is not called, so the MouseDown event is not raised for this
            // control.
            _isBtnDown = true;

        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            
          
            _isBtnDown = false;
            
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
           base.OnMouseMove(e);
        }


        [Category("附加属性"), Description("鼠标拖动紫色（启动电平）控点时触发")]
        public event EventHandler ButtonThdMoved
        {
            add { bs = (EventHandler)Delegate.Combine(bs, value); }
            remove { bs = (EventHandler)Delegate.Remove(bs, value); }
        }
        [Category("附加属性"), Description("鼠标拖动红色（压缩比）控点时触发")]
        public event EventHandler ButtonRateMoved
        {
            add { bt = (EventHandler)Delegate.Combine(bt, value);  }
            remove { bt = (EventHandler)Delegate.Remove(bt, value); }
        }

        /// <summary>
        /// Draws one handle for the non-bypass path. points[0] to points[3] and points[1] to
        /// points[2] are drawn in LineColor and points[2] to points[3] in CurveColor, then a
        /// BtnWidt square filled with CurveColor goes at rect's top-left, which places it up and
        /// left of point. The optional text always shows Threshold rounded to two places on both
        /// handles, 8 right and 10 down of point, in the caller's format.
        /// </summary>
        private void DrawOneItem(Graphics g, StringFormat format, CpRItem item)
        {
            Pen pen = new Pen(_lineColor);
            
            Brush brush = new SolidBrush(_curveColor);
            g.DrawLine(pen, item.points[0], item.points[3]);
            g.DrawLine(pen, item.points[1], item.points[2]);


            Pen pen1 = new Pen(_curveColor);
            g.DrawLine(pen1, item.points[2], item.points[3]);

            Rectangle rect0 = new Rectangle((int)item.rect.X, (int)item.rect.Y, _btnWidth, _btnWidth);
            g.FillRectangle(brush, rect0);
            if(_drawValueText )
                g.DrawString(Math.Round(this.Threshold,2).ToString(), _btnFont, new SolidBrush(_curveColor), item.point.X + 8, item.point.Y + 10, format);
               
        }

        /// <summary>
        /// Recomputes an item's four points from thd and rate with the same formulas as the
        /// non-bypass paint, at the item's current point.X. It then moves point to the knee-start y
        /// (StartEx_Knee) rather than the threshold y. For items held in BtnList, the paint that
        /// Invalidate triggers recomputes point, points and rect and replaces these values.
        /// </summary>
        public void drawCurve(CpRItem item,float thd,float rate)
        {
            float W = this.Width;
            float H = this.Height;


            float Px = item.point.X;


            // Each level maps through plotHeight * value / (MaxValue - MinValue) + MinValue. H -
            // level - 10 then turns it into a screen y, since y grows downward.
            float Start_Ex = (H - _tableTop - 10) * RexPd / (this.MaxValue - this.MinValue) + this.MinValue;
            float StartEx_Knee = (H - _tableTop - 10) * (thd - RexPd + Knee) / (this.MaxValue - this.MinValue) + this.MinValue;
            float EndKnee = (H - _tableTop - 10) * (thd - RexPd - Knee) / (this.MaxValue - this.MinValue) + this.MinValue;

            float End_ex = (H - _tableTop - 10) * (thd + rate) / (this.MaxValue - this.MinValue) + this.MinValue;


            PointF p0 = new PointF(Px, this.Height - Start_Ex - 10);

            PointF p1 = new PointF(Px, H - StartEx_Knee - 10);
            PointF p2 = new PointF(Px, (float)(H - EndKnee - 10));
            PointF p3 = new PointF(Px, (float)(H - End_ex - 10));


            PointF[] _points = new PointF[4] { p0, p1, p2, p3 };
            item.points = _points;
            Point point = new Point((int)item.point.X, (int)(H - StartEx_Knee - 10));
            item.point = point;

            RectangleF rect = new RectangleF(item.point.X - _btnWidth, item.point.Y - _btnWidth, _btnWidth + 1, _btnWidth + 1);
            item.rect = rect;



            Invalidate();

            return;
        }
        private void DrawArc(Graphics g)
        {
            
            g.Clear(this.BackColor);

            // _textList is never assigned in this class, so a paint with an empty Text sets it to
            // this default.
            if (_textList == null && string.IsNullOrEmpty(Text))
            {
                Text = "测试_阈值~处理";
            }
            float W = this.Width;
            float H = this.Height;

            int rem;
            // The row count is the ceiling of (MaxValue - InMinValue) / SteptValue. With 20 and
            // -60 and a step of 30, that is 2 remainder 20, so row becomes 3.
            row = Math.DivRem((_maxValue - _inMinValue), _steptValue, out rem);
            if (rem > 0)
                row++;

            // w splits the width between the table margins into ten columns, and h splits the plot
            // height into row rows.
            float w = (W - _tableLeft - _tableRight) / 10;
            float h = (H - _tableTop - 10) / row;

            StringFormat format;
            format = new StringFormat();

            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Near;

            StringFormat format0;
            format0 = new StringFormat();

            format0.LineAlignment = StringAlignment.Center;
            format0.Alignment = StringAlignment.Center;
            format0.FormatFlags = StringFormatFlags.DirectionVertical;//指定 DirectionVertical 字符串格式标记可垂直显示文本。


            Pen pen = new Pen(_lineColor);

            Brush brush = new SolidBrush(_lineColor);


            #region 绘图
            for (int i = 0; i <= 10; i++)
            {

                // Eleven vertical lines are drawn, starting at x 20 rather than at TableLeft.
                g.DrawLine(pen, 20 + i * w, 0, 20 + i * w, H);
            }
            for (int k = 0; k <= row; k++)
            {
                string t;
                float left;
                // Labels step down from MaxValue and are clamped at InMinValue. With 20, -60 and a
                // step of 30 they read 20, -10, -40, then -60 where -70 would fall below.
                if (_maxValue - _steptValue * k >= _inMinValue)
                    t = _maxValue - _steptValue * k + "";

                else
                    t = _inMinValue + "";
                int len = t.Length;
                // The label's x depends on its character count, so "-60" (three characters) starts
                // at 0.55 of TableLeft.
                if (len == 1)
                    left = _tableLeft / 4;
                else
                    if (len == 2)
                        left = _tableLeft / 2;
                    else
                        if (len == 3)
                            left = _tableLeft * 0.55f;
                        else
                        {
                            left = _tableLeft * 0.3f;
                        }
                g.DrawLine(pen, _tableLeft, _tableTop + h * k, W - _tableRight, _tableTop + h * k);
                g.DrawString(t, _tickFont, brush, left, _tableTop + h * k - 6, format);
            }

            #endregion


            Brush brush1 = new SolidBrush(_btnColor);

            //正值方向
            RectangleF rectArea = new RectangleF((20 + (9 * w) / (this._maxValue - this._inMinValue) * (this._maxValue - 15)), (this._tableTop + h * (row - 15) / 5 + 1), (2 * w) / (this._maxValue - this._inMinValue) * 4, h - 1);
            // A small block is filled with TickColor; its position and size come from the column
            // width, the value span and the row height.
            g.FillRectangle(new SolidBrush(_tickColor), rectArea);



            CpRItem btnThd = new CpRItem();
            CpRItem btnRatio = new CpRItem();
            //单个通道对象

            if (BtnList == null)
            {
                BtnList = new Dictionary<string, CpRItem>();
                btnThd = new CpRItem();
                btnRatio = new CpRItem();

                string ch = "_Thd";
                string S = ChannelName + ch;
                ch = "_Ratio";
                string S1 = ChannelName + ch;

                BtnList.Add(S, btnThd);
                BtnList.Add(S1, btnRatio);
            }
            else
            {
                // Items are found by the current ChannelName, and their geometry is rewritten
                // below on every paint.
                BtnList.TryGetValue(ChannelName + "_Thd", out btnThd);
                BtnList.TryGetValue(ChannelName + "_Ratio", out btnRatio);

            }
            // A Threshold below MinValue is raised to MinValue through the property, whose setter
            // calls Invalidate and so queues another paint.
            if (this.Threshold < MinValue)
                Threshold = MinValue;
            // For example, with H 310, TableTop 20, a range of -60 to 20 and Threshold -20, py is
            // 280 * 40 / 80 = 140 and the threshold handle's y is 310 - 140 - 10 = 160.
            float py = (H - _tableTop - 10) * (Threshold - _minValue) / (float)(_maxValue - _minValue);
            // Every point and handle shares this x, the ninth grid line, so the curve is drawn as
            // vertical segments.
            float Px = 20 + 9 * w;

            //左端x出发
            if (!_byPass)
            {
                float Start_Ex = (H - _tableTop - 10) * RexPd / (this.MaxValue - this.MinValue) + this.MinValue;
                float StartEx_Knee = (H - _tableTop - 10) * (Threshold - RexPd + Knee) / (this.MaxValue - this.MinValue) + this.MinValue;
                float EndKnee = (H - _tableTop - 10) * (Threshold - RexPd - Knee) / (this.MaxValue - this.MinValue) + this.MinValue;

                float End_ex = (H - _tableTop - 10) * (Threshold + Ratio) / (this.MaxValue - this.MinValue) + this.MinValue;


                PointF p0 = new PointF(Px, this.Height - Start_Ex - 10);

                PointF p1 = new PointF(Px, this.Height + 10 - StartEx_Knee - 10);
                PointF p2 = new PointF(Px, (float)(H - EndKnee - 10));
                PointF p3 = new PointF(Px, (float)(H - End_ex - 10));

                


                    Pen pen3 = new Pen(Color.WhiteSmoke );
                    PointF[] points2 = new PointF[4] { p0, p1, p2, p3 };


                    // The four points are joined in WhiteSmoke before the handles are drawn over
                    // them.
                    g.DrawLines(pen3, points2);

                    // The threshold handle sits at the y derived from py, while the ratio handle
                    // sits at the End_ex level. Both handles share points2.
                    btnThd.point = new Point((int)Px, (int)H - (int)py - 10);
                    btnThd.points = points2;
                    btnThd.rect = new RectangleF(Px - BtnWidt, H - (int)py - 10 - BtnWidt, BtnWidt + 1, BtnWidt + 1);

                    btnRatio.point = new Point((int)Px, (int)H - (int)End_ex - 10);

                    step = (H - _tableTop - 10) * Ratio / (this.MaxValue - this.MinValue) + this.MinValue;

                    btnRatio.points = points2;
                    btnRatio.rect = new RectangleF(Px - _btnWidth, H - (int)End_ex - 10 - _btnWidth, _btnWidth + 1, _btnWidth + 1);
               

                foreach (var item in BtnList)
                {
                    // DrawOneItem draws the lines, the square and the optional text for each
                    // handle.
                    DrawOneItem(g, format0, item.Value);
                }
            }
            else
            {

                // In bypass, both handles sit at the threshold y and their two points coincide, so
                // each line drawn covers a single point. The squares use BtnColor and the text
                // uses the horizontal format.
                PointF P0 = new
            PointF(Px, H - py - 10);
                PointF P1 = new
                PointF(Px, H - py - 10);
                PointF[] points = { P0, P1 };

                BtnList.TryGetValue(ChannelName + "_Thd", out btnThd);

                btnThd.point = new Point((int)Px, (int)H - (int)py - 10);
                btnThd.points = points;
                btnThd.rect = new RectangleF(Px - BtnWidt, H - (int)py - 10 - BtnWidt, BtnWidt + 1, BtnWidt + 1);


                BtnList.TryGetValue(ChannelName + "_Ratio", out btnRatio);

                // The ratio handle uses the flipped y H - py - 10, as the threshold handle does.
                btnRatio.point = new Point((int)Px, (int)H - (int)py - 10);
                btnRatio.points = points;
                btnRatio.rect = new RectangleF(Px - _btnWidth, H - (int)py - 10 - _btnWidth, _btnWidth + 1, _btnWidth + 1);
                foreach (var item in BtnList)
                {
                    g.DrawLine(pen, item.Value.points[0], item.Value.points[1]);

                    Rectangle rect0 = new Rectangle((int)item.Value.rect.X, (int)item.Value.rect.Y, BtnWidt, BtnWidt);

                    g.FillRectangle(brush1, rect0);
                    if (_drawValueText)
                        g.DrawString(Math.Round(this.Threshold, 2).ToString(), _btnFont, new SolidBrush(_curveColor), item.Value.point.X + 8, item.Value.point.Y + 10, format);


                }
            }
            
            
        }

        public string GetLableText()
        {
            
            // Text set through SetLableText replaces the default that a paint assigns when Text is
            // empty.
            return Text;
        }
        public void SetLableText(string NameAndTexts)
        {
            Text = NameAndTexts;
        }


    }

}
