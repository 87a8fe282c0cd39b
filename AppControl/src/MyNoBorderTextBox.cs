/*
 * A borderless TextBox that paints a grey placeholder text over itself while it is empty, and that
 * filters typed characters by a chosen input type. WndProc sends three window messages to
 * WmPaintWater, which lets the base control paint first and then draws the placeholder on top, so
 * the control's own repaint cannot wipe it out. InputTypeSet decides both where that placeholder
 * is placed and which keys are accepted, while WaterText and WaterColor supply its content and
 * colour.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AppControl
{
    public class MyNoBorderTextBox : TextBox
    {
        // 输入类型
        public enum Inputtype
        {
            Varchar,
            Integer,
            Decimal,
            Datetime,
        }
        //输入类型定义
        private Inputtype inputlx = Inputtype.Varchar;
        // 水印文字
        private string _waterText = "";
        // 水印背景色
        private Color _waterColor = Color.FromArgb(200, 200, 200);
        public MyNoBorderTextBox()
        {
            base.BackColor = Color.White;
            // The border is fixed to None here, and the BorderStyle property below hides the base
            // one, so it always reads None and ignores any value set through it, including from
            // the designer.
            base.BorderStyle = BorderStyle.None;
            base.Font = new Font("宋体", 9.0f, FontStyle.Regular);
        }
        // 文本框样式
        [Browsable(false)]
        public new BorderStyle BorderStyle
        {
            get
            {
                return BorderStyle.None;
            }
            set
            {
            }
        }
        // 输入类型
        [Description("输入的数据类型")]
        [Category("附加属性")]
        public Inputtype InputTypeSet
        {
            get
            {
                return inputlx;
            }
            set
            {
                // Changing the type does not repaint; the new mode applies from the next key press
                // and the next placeholder paint.
                inputlx = value;
            }
        }
        [Category("自定义属性")]
        [Description("水印文字")]
        public string WaterText
        {
            get { return _waterText; }
            // Null is stored as an empty string, so the getter never returns null.
            set { _waterText = string.IsNullOrEmpty(value) ? "" : value; }
        }
        [Category("自定义属性")]
        [Description("水印的颜色")]
        public Color WaterColor
        {
            get { return _waterColor; }
            set { _waterColor = value; }
        }
        // 获取窗口句柄： 画图使用
        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        static extern IntPtr GetWindowDC(IntPtr hWnd);
        // 释放设备上下文
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only these three messages go through WmPaintWater, which itself calls base.WndProc;
            // every other message goes straight to the base class, so each message reaches the
            // base exactly once.
            if (m.Msg == 0xF || m.Msg == 0xc0 || m.Msg == 0xe)//文字变化、控件获得焦点、控件重画都会导致非客户区重画
            {
                WmPaintWater(ref m);//画水印
            }
            else
                base.WndProc(ref m);
        }
        // 绘制水印： 重点代码，因为系统有时候会重绘客户区、控件区域，从而导致水印不显示
        private void WmPaintWater(ref System.Windows.Forms.Message m)
        {
            int borderSize = SystemInformation.BorderSize.Width;
            // ------------------ 清理： 窗口内部的非客户区并全部重新绘画（非客户区不保证）
            // 1.获取IntPtr句柄
            IntPtr hwnd = this.Handle;
            // 2.获取绘画
            Graphics ctlGraphics = Graphics.FromHwnd(hwnd);
            // 3.根据固定点 【 WIN32API 】0，0 作为起点|| 默认构造System.Drawing.Region 并 指定需要更新绘图区域的右下偏移值
            Region rg = new Region();
            // 4.获取当前绘画的大小
            rg.MakeInfinite();
            // 5.右下偏移值 减去 WIN32API 做为起点的
            rg.Exclude(new Rectangle(borderSize, borderSize, Width - borderSize * 2, Height - borderSize * 2));
            rg.Dispose();
            ctlGraphics.Dispose();
            // 6.清零：在以默认方式执行基类的内部操作之前和之后立即按优先级进行 Message（所有系统消息处理）的处理 pM
            base.WndProc(ref m);
            // 获取非空文本空间的起始左边
            string strText = this.Text;
            // The base painting has already run by this point; the placeholder is drawn only while
            // Text is empty, so any typed character hides it from the next of these messages on.
            if (strText.Length != 0) return;
            // ---------------- 开始画图: 更改区域只有在文本框没有内容的情况下才能画上文字
            IntPtr wnd = GetWindowDC(m.HWnd);// 非客户区域画笔
            // 每次进来都重新构造区域，主要是为了解决不同控件文本绘制的区间
            // 数据类型为右对齐其余默认左对齐
            RectangleF rectangle = this.inputlx == Inputtype.Datetime || this.inputlx == Inputtype.Integer || this.inputlx == Inputtype.Decimal ?
                new RectangleF((float)borderSize - 5, (float)borderSize + 2, (float)(this.Width - borderSize * 2), (float)(this.Height - borderSize * 2)) :
                new RectangleF((float)borderSize + (this.TextAlign == HorizontalAlignment.Right ? 0 : 3), (float)borderSize + 2, (float)(this.Width - borderSize * 2), (float)(this.Height - borderSize * 2));
            // Numeric and date types start the placeholder 5 pixels left of the border, and other
            // types start 3 pixels right of it unless right-aligned; for example, with a 1-pixel
            // border on a 100 x 20 box, Integer gives (-4, 3, 98, 18) and left-aligned Varchar
            // gives (4, 3, 98, 18).
            StringFormat stringFormat = new StringFormat();
            // Right alignment is used only while the box is unfocused, so on focus the placeholder
            // moves to the left edge of its rectangle.
            stringFormat.Alignment = this.TextAlign == HorizontalAlignment.Right && !this.Focused ? StringAlignment.Far : StringAlignment.Near;
            using (Graphics ctlGraphic = Graphics.FromHwnd(this.Handle))// 客户区域画笔
            using (SolidBrush waterBrush = new SolidBrush(_waterColor))
                ctlGraphic.DrawString(this._waterText, this.Font, waterBrush, rectangle, stringFormat);// 画文本 //--客户端
            stringFormat.Dispose();

            ReleaseDC(m.HWnd, wnd);// 释放非客户区域画笔
            wnd = IntPtr.Zero;
        }
        // 键盘敲击的合法性判断
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 退格键
            if (e.KeyChar == '\b') { base.OnKeyPress(e); return; }// 退格键
            // 复制粘贴全选
            if (Control.ModifierKeys == Keys.Control && (e.KeyChar == '\x0001' || e.KeyChar == '\x0016' || e.KeyChar == '\x0003'))
            {
                base.OnKeyPress(e); return;
            }
            // Backspace and Ctrl with the select-all, paste and copy characters pass above before
            // any type check. Datetime accepts digits, ':' and '-'; Integer accepts only digits;
            // Decimal accepts digits and '.'; Varchar accepts anything. A rejected key gets
            // Handled = true so the box does not insert it, and each key is judged alone, so the
            // count or position of ':', '-' or '.' is never checked.
            if (this.inputlx == Inputtype.Datetime)// 只能数字和:
            {
                if (e.KeyChar == ':' || e.KeyChar == '-')
                {

                }
                else if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
            else if (this.inputlx == Inputtype.Integer)// 只能数字
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
            else if (this.inputlx == Inputtype.Decimal)// 只能小数或者数字
            {
                if (e.KeyChar == '.')
                {
                }
                else if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
            // The base handler runs for accepted and rejected keys alike, so KeyPress subscribers
            // still see rejected characters, with Handled set.
            base.OnKeyPress(e);
        }
    }
}
