/*
 * Draws a fixed switch picture: a frame in a dark shade of BackColor and a darker lever block
 * filling the upper half.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AppClient.自定义控件
{
    /// <summary>
    /// 开关图示：在背景色上画出拨动开关的外框与拨杆，用于输入源切换区的示意
    /// </summary>
    public class SwitchControl : Control
    {
        public SwitchControl()
        {
            // Painting happens only in OnPaint with double buffering, and the whole control
            // redraws on resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Width - 1 and Height - 1 keep the right and bottom border lines inside the client
            // area.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Pen pen = new Pen(ControlPaint.Dark(BackColor)))
            {
                e.Graphics.DrawRectangle(pen, rect);
            }
            // The lever fills the upper half of the frame.
            Rectangle lever = new Rectangle(3, 3, Width - 7, (Height - 7) / 2);
            // For a control 40 by 20, the lever sits at (3,3) and is 33 wide and 6 high.
            using (SolidBrush brush = new SolidBrush(ControlPaint.DarkDark(BackColor)))
            {
                e.Graphics.FillRectangle(brush, lever);
            }
        }
    }
}
