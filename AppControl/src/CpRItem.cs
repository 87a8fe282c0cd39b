namespace AppControl
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Data for a single item that also carries a float value and a back colour; its rectangle uses
    /// float coordinates. For MyCompRatio's handles, point anchors the value label, points holds
    /// the curve points (four normally, two in bypass), and rect is the handle square.
    /// </summary>
    public class CpRItem : IItem
    {
        public Point point;
        public PointF[] points;
        public RectangleF rect;

        public CpRItem()
        {
        }

        public string Name
        {
            get;
            set;
        }

        public bool IsSelect
        {
            get;
            set;
        }

        public object Tag
        {
            get;
            set;
        }

        [DefaultValue("CpRItem")]
        public string Text
        {
            get;
            set;
        }

        public RectangleF Rectangle
        {
            get;
            set;
        }

        public ControlState MouseState
        {
            get;
            set;
        }

        public float Value
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute only affects the designer; an item made in code starts with Visible false.
        /// </summary>
        [DefaultValue(true)]
        public bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// The designer default is Red, but an item made in code starts with an empty colour.
        /// </summary>
        [DefaultValue(typeof(Color), "Red")]
        public Color BackColor
        {
            get;
            set;
        }
    }
}
