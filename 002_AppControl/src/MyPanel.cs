using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Panel that draws its own border lines and can scroll vertically with the mouse wheel.
    /// </summary>
    public class MyPanel  :Panel
    {
        public enum BorderMode
        {
            RaisedOuter = 0,
            Raised,
            RaisedSunken,
            SunkenOuter,
            SunkenRaised,
            Sunken,
            None,
            ColorRaised
        }

        private BorderMode _border3DStyle;
        private Color _borderColor;
        private float _borderWith;
        private bool _mouseWheelScroll;
        private Padding _padding;
        public MyPanel()
        {
        }

        public BorderMode Border3DStyle { get => _border3DStyle; set => _border3DStyle = value; }

        [Browsable(false)]
        public new BorderStyle BorderStyle { get => _border3DStyle == BorderMode.None ? BorderStyle.None : BorderStyle.FixedSingle; set => base.BorderStyle = value; }
        [Category("附加属性"), Description("边框颜色"), DefaultValue(typeof(Color))]
        public Color BorderColor { get => _borderColor; set => _borderColor = value; }
        [Description("边框线条大小"), Category("附加属性"), DefaultValue(1.0f)]
        public float BorderWith { get => _borderWith; set => _borderWith = value; }
        [DefaultValue(1.0f), Description("指示鼠标滚轮滚动时是否引起滚动条滑动"), Category("附加属性")]
        public bool MouseWheelScroll { get => _mouseWheelScroll; set => _mouseWheelScroll = value; }
        [DefaultValue(typeof(Padding), "0"), Description("控件内部间距"), Category("附加属性")]
        public Padding Padding { get => _padding; set => _padding = value; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            
            if (_border3DStyle == BorderMode.None)
                return;
            
            // The pen width is subtracted so the lines stay inside the client area. For example,
            // Width 100 with BorderWith 1 gives 98.
            float width = (float)(base.Width - 1) - this.BorderWith;
            float height = (float)(base.Height - 1) - this.BorderWith;
            PointF[] pointArr = null;
            PointF[] pointf = null;
            switch (_border3DStyle)
            {
                case BorderMode.Raised:
                case BorderMode.Sunken:
                case BorderMode.SunkenOuter:
                case BorderMode.ColorRaised:
                    // pointArr traces the left and top edges and pointf the right and bottom
                    // edges, together closing a rectangle.
                    pointArr = new PointF[] { new PointF(this.BorderWith, height), new PointF(this.BorderWith, this.BorderWith), new PointF(width, this.BorderWith) };
                    pointf = new PointF[] { new PointF(width, this.BorderWith), new PointF(width, height), new PointF(this.BorderWith, height) };
                    break;

                case BorderMode.RaisedOuter:
                case BorderMode.RaisedSunken:
                case BorderMode.SunkenRaised:
                    // These styles push the right and bottom edges 2 px further out.
                    pointArr = new PointF[] { new PointF(this.BorderWith, height + 2f), new PointF(this.BorderWith, this.BorderWith), new PointF(width + 2f, this.BorderWith) };
                    pointf = new PointF[] { new PointF(width + 2f, this.BorderWith), new PointF(width + 2f, height + 2f), new PointF(this.BorderWith, height + 2f) };
                    break;


            }
            Pen pen3 = new Pen(BorderColor, BorderWith);
            if (pointArr != null)
            {
                e.Graphics.DrawLines(pen3, pointArr);
            }
            if (pointf != null)
            {
                e.Graphics.DrawLines(pen3, pointf);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {

            // The base handler is not called, so with the flag off or a button held, the wheel
            // does nothing here.
            if (MouseButtons == MouseButtons.None && _mouseWheelScroll)
            {
                // A positive Delta means wheel up, and Value is moved by Delta. For example, Value
                // 50 with Delta 120 would go negative, so it clamps to 0.
                if (e.Delta > 0 && base.VerticalScroll.Value > 1) //往上滚动
                {
                    if (base.VerticalScroll.Value - e.Delta >= 0)
                        base.VerticalScroll.Value -= e.Delta;
                    else
                        base.VerticalScroll.Value = 0;
                }
                


                // For example, Value 300 with Delta −120 would pass a Maximum of 350, so it clamps
                // to 350.
                if (e.Delta < 0 && base.VerticalScroll.Value < base.VerticalScroll.Maximum)//往下滚动
                {
                    if (base.VerticalScroll.Value + Math.Abs(e.Delta) <= base.VerticalScroll.Maximum)
                        base.VerticalScroll.Value += Math.Abs(e.Delta);
                    else
                        base.VerticalScroll.Value = base.VerticalScroll.Maximum;
                }
            }
        
        }

    }
}
