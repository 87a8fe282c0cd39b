using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;

namespace AppControl.基本控件
{
	/// <summary>
	/// Owner-drawn list box: an item whose text starts with a "&lt;color=...&gt;" prefix is drawn
	/// in that foreground color with the prefix hidden, selected rows get a custom background and
	/// an optional triangle at the right edge, and hovering a row shows its text as a tooltip.
	/// </summary>
	public class MyListBox : ListBox
	{
        private TextRenderingHint mTextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        private ToolTip myToolTip=new System.Windows.Forms.ToolTip();
        private bool mSelectTriangle = true;
        /// <summary>
        /// Default fill for selected rows, a light blue (79, 206, 239).
        /// </summary>
        private Color mSelectedBackGroundColor = Color.FromArgb(79, 206, 239);
        /// <summary>
        /// Half-height in pixels of the selection triangle; it is also the width reserved for the
        /// triangle at the row's right edge.
        /// </summary>
        private int mTriangleSize = 3;
        /// <summary>
        /// Row index last seen under the mouse, where -1 means none, so the tooltip is reset only
        /// when the hovered row changes.
        /// </summary>
        private int MouseIndex = -1;


        public MyListBox()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);//禁止擦除背景.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//双缓冲
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            // OwnerDrawFixed makes the list call OnDrawItem for each row, and all rows share the
            // fixed ItemHeight of 27 pixels.
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ItemHeight = 27;
        }

        public System.Drawing.Text.TextRenderingHint TextRenderingHint
        {
            get { return this.mTextRenderingHint; }
            set { this.mTextRenderingHint = value; }
        }
        public bool SelectTriangle
        {
            get { return this.mSelectTriangle; }
            set { this.mSelectTriangle = value; }
        }
        public Color SelectedBackGroundColor
        {
            get { return this.mSelectedBackGroundColor; }
            set { this.mSelectedBackGroundColor = value; }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
        }

        public int TriangleSize
        {
            get { return this.mTriangleSize; }
            set { this.mTriangleSize = value; }
        }
        /// <summary>
        /// Returns the display text for a row with any leading color prefix removed; -1 gives an
        /// empty string, which clears the tooltip. For example, "&lt;color=Red&gt;Alarm" gives
        /// "Alarm".
        /// </summary>
        private string GetStringForIndex(int idx)
        {
            if (idx == -1) return "";
            // Spaces are allowed around "="; "col" takes everything up to the first ">" and "str"
            // takes the rest of the text.
            Regex matchColorValue = new Regex(@"^<color([ ]*)=([ ]*)(?<col>.*?)>(?<str>.*?)$");

            object item = this.Items[idx];
            string str = this.GetItemText(item);
            Match match = matchColorValue.Match(str);
            string mstr = str;

            if (match.Success)
            {
                mstr = match.Groups["str"].Value;
            }
            return mstr;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // IndexFromPoint returns -1 when the pointer is not over any item, such as below the
            // last row.
            int i = this.IndexFromPoint(e.Location);
            if (this.MouseIndex != i)
            {
                this.myToolTip.SetToolTip(this, this.GetStringForIndex(i));
                this.MouseIndex = i;
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (this.MouseIndex > -1)
                this.myToolTip.SetToolTip(this, this.GetStringForIndex(this.MouseIndex));
            else
                this.myToolTip.SetToolTip(this, "");
        }

        /// <summary>
        /// Draws one row: brushes are picked from the color prefix, selection overrides them, and
        /// then the triangle, the background and the text are painted in that order.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index > -1 && e.Index < this.Items.Count)
            {
                e.Graphics.TextRenderingHint = this.mTextRenderingHint;
                //文字前景色, 背景色
                //使用正则表达式匹配取得指定字符串
                Regex matchColorValue = new Regex(@"^<color([ ]*)=([ ]*)(?<col>.*?)>(?<str>.*?)$");
                object item = this.Items[e.Index];
                string str = this.GetItemText(item);
                Match match = matchColorValue.Match(str);
                string mstr = str;
                Brush DrawForeBrush = new SolidBrush(this.ForeColor);
                Brush DrawBackBrush = new SolidBrush(this.BackColor);
                Color backColor = Color.White;

                if (match.Success)
                {
                    Color foreColor = Color.Black;
                    string Color_HexOrName = match.Groups["col"].Value;
                    // A value containing "0x" is read as a 32-bit ARGB number, so "0xFFFF0000"
                    // gives opaque red and the alpha byte must be written out. Any other value is
                    // looked up as a known color name.
                    if (Color_HexOrName.ToLower().IndexOf("0x") > -1)
                    {
                        int colValue = Convert.ToInt32(Color_HexOrName, 16);
                        foreColor = Color.FromArgb(colValue);
                    }
                    else
                        foreColor = Color.FromName(Color_HexOrName);
                    DrawForeBrush = new SolidBrush(foreColor);
                    // Items with a prefix are painted on white instead of on BackColor.
                    DrawBackBrush = new SolidBrush(backColor);
                    mstr = match.Groups["str"].Value;
                }


                // Selection overrides any prefix color, so the row gets white text on
                // SelectedBackGroundColor.
                if (e.State.HasFlag(DrawItemState.Selected))
                {
                    DrawForeBrush = Brushes.White;
                    DrawBackBrush = new SolidBrush(this.SelectedBackGroundColor);
                }

                Console.WriteLine(e.Index.ToString() + "," + e.State.ToString());
                var nowTextSize = e.Graphics.MeasureString(mstr, e.Font).ToSize();
                // Text starts 2 px in and is centered vertically; for example, a row height of 27
                // and a text height of 17 give a Y offset of 5.
                int stringX = e.Bounds.X + 2;
                int stringY = e.Bounds.Y + (e.Bounds.Height - nowTextSize.Height) / 2;
                // The text width leaves 2 px, plus the triangle's width when the triangle is
                // shown.
                int stringWidth = e.Bounds.Width -( this.SelectTriangle ? (2 + this.TriangleSize) : 2);
                int stringHeight = nowTextSize.Height;

                Rectangle textRect = new Rectangle(stringX, stringY,
                    stringWidth, stringHeight);
                // rect stops TriangleSize pixels short of the right edge, so the triangle fills
                // that strip.
                Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - (this.SelectTriangle ? this.TriangleSize : 0),
                e.Bounds.Height);


                if (this.SelectTriangle)
                {
                    //画选中项小三角
                    Point p1 = new Point(e.Bounds.Right, (e.Bounds.Bottom + e.Bounds.Top) / 2);
                    // p1 is the tip at the middle of the right edge; p2 and p3 lie on rect's right
                    // edge, TriangleSize above and below it. A size of 3 gives a triangle 6 px
                    // tall and 3 px wide.
                    Point p2 = new Point(rect.Right, (e.Bounds.Bottom + e.Bounds.Top) / 2 - this.TriangleSize);
                    Point p3 = new Point(rect.Right, (e.Bounds.Bottom + e.Bounds.Top) / 2 + this.TriangleSize);

                    GraphicsPath pa = new GraphicsPath();
                    pa.AddLines(new Point[] { p1, p2, p3 });
                    e.Graphics.FillPath(DrawBackBrush, pa);
                }
                // The text is drawn after the background fill so it stays on top.
                e.Graphics.FillRectangle(DrawBackBrush, rect);
                //画字符串  
                e.Graphics.DrawString(mstr, e.Font, DrawForeBrush, textRect);
            }

        }
	}
}
