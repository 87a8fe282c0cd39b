/*
 * Draws one straight line across a PictureBox, horizontal or vertical, in LineColor at LineWith
 * thickness, and repaints whenever any of those three properties changes. GetColor is a helper
 * that lowers a color channel by channel.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;


namespace AppControl
{
    public class MyLine : PictureBox
    {
        
        #region 通用属性
        Color _lineColor = Color.White;
        int _lineWith= 1;
        Orientation _orientation = Orientation.Horizontal;

        [System.ComponentModel.Category("附加属性"), System.ComponentModel.DefaultValue(typeof(Color)), System.ComponentModel.Description("线条颜色")]
        public Color LineColor
        {
            get { return _lineColor; }
            set { 
                _lineColor = value;
                Invalidate();
            }
        }
        [System.ComponentModel.Category("附加属性"), System.ComponentModel.DefaultValue(1), System.ComponentModel.Description("线条宽度")]      
        public int LineWith
        {
            get { return _lineWith; }
            set { 
                _lineWith = value;
                Invalidate();
            }
        }
        [System.ComponentModel.Category("附加属性"), System.ComponentModel.DefaultValue(typeof(Orientation)), System.ComponentModel.Description("线条方向")]
        public Orientation Orientation
        {
            get { return _orientation; }
            set { 
                _orientation = value;
                Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// base.OnPaint is not called, so PictureBox's own image drawing and its Paint event are
        /// skipped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            string NullMsg = "";
            NullMsg += this.Name + " 属性设置不全！\r\n";
            // A LineWith of 0 lengthens the message, which makes the comparison below true and
            // skips drawing; the message itself is never shown.
            if (this._lineWith == 0)
            {
                NullMsg += "请设置LineWith属性，需要一个大于0的属性值！";
            }
            
            if (NullMsg != this.Name + " 属性设置不全！\r\n")
            {
            }
            else
            {
                Graphics g = e.Graphics;
                Pen pen = new Pen(new SolidBrush(_lineColor), this._lineWith);



                #region 方向等于垂直方向的时候
                if (this._orientation == Orientation.Vertical)
                {
                    // The line sits LineWith pixels in from the edge with the pen centred on it,
                    // so a width of 2 covers x 1 to 3. The horizontal case does the same along y.
                    g.DrawLine(pen, this._lineWith * 1, 0, this._lineWith * 1, this.Height);
                }
                #endregion

                #region 方向等于水平方向的时候
                if (this._orientation == Orientation.Horizontal)
                {
                    g.DrawLine(pen, 0, this._lineWith * 1, this.Width, this._lineWith * 1);
                }

                #endregion
            }
        }
        /// <summary>
        /// Subtracts a, r, g and b from the base channels and clamps each result at 0. For example,
        /// base (255, 200, 100, 50) minus (0, 30, 150, 10) gives (255, 170, 0, 40). A negative
        /// offset that lifts a channel above 255 makes Color.FromArgb throw ArgumentException.
        /// </summary>
        internal static Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            int
            a1 = (int)colorBase.A;

            int r1 = (int)colorBase.R;

            int g1 = (int)colorBase.G;

            int b1 = (int)colorBase.B;

            a = ((a1 - a) > 0) ? (a1 - a) : 0;

            r = ((r1 - r) > 0) ? (r1 - r) : 0;

            g = ((g1 - g) > 0) ? (g1 - g) : 0;

            b = ((b1 - b) > 0) ? (b1 - b) : 0;

            return Color.FromArgb(a, r, g, b);
        }
       
    }

}
