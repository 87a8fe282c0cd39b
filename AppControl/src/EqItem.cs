using System;
using System.ComponentModel;
using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// One EQ band point of MyEqualizer: the band's values (type, frequency, gain, Q, bypass) and
    /// the state of its handle on the graph (location, size, mouse state, selection).
    /// </summary>
    public class EqItem : IGraphItem
    {
        private int _id = -1;

        public EqItem()
        {
            this.Visible = true;
            this.BackColor = Color.Red;
            this.BorderColor = Color.FromArgb(255, 80, 80, 80);
            this.ItemSize = new Size(16, 16);
        }

        #region IItem

        public string Name { get; set; }

        public bool IsSelect { get; set; }

        public object Tag { get; set; }

        [DefaultValue("EqItem")]
        public string Text { get; set; }

        public RectangleF Rectangle { get; set; }

        public ControlState MouseState { get; set; }

        [DefaultValue(true)]
        public bool Visible { get; set; }

        [DefaultValue(typeof(Color), "Red")]
        public Color BackColor { get; set; }

        #endregion

        #region band values

        /// <summary>Number of the band in the device (0 based).</summary>
        public int EqIndex { get; set; }

        /// <summary>Filter type of the band.</summary>
        public byte Type { get; set; }

        /// <summary>Centre frequency in Hz.</summary>
        public uint Fc { get; set; }

        /// <summary>Gain in dB.</summary>
        public float Gain { get; set; }

        public float Q { get; set; }

        /// <summary>1: the band is bypassed.</summary>
        public byte Bypass { get; set; }

        /// <summary>Same as Bypass (the value SetEqBypass passes).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte Enable
        {
            get { return this.Bypass; }
            set { this.Bypass = value; }
        }

        #endregion

        #region handle

        /// <summary>Number drawn on the handle; unset, it is EqIndex.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Id
        {
            get { return this._id >= 0 ? this._id : this.EqIndex; }
            set { this._id = value; }
        }

        /// <summary>Position of the item in MyEqualizer.EqItems (kept by the control).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Index { get; set; }

        /// <summary>Handle rectangle in control coordinates.</summary>
        public Rectangle Rect { get; set; }

        /// <summary>Bottom-left corner of the handle (the hit test runs from Y - ItemSize.Height to Y).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point Location { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ItemSize { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor { get; set; }

        public Image NorImage { get; set; }

        public Image HoverImage { get; set; }

        public Image SelectedImage { get; set; }

        public Image SelectedHoverImage { get; set; }

        #endregion

        #region values as MyEqualizer reads them

        /// <summary>Frequency handed to the curve.</summary>
        internal uint _eqFre
        {
            get { return this.Fc; }
        }

        /// <summary>Gain as a screen offset (up is negative).</summary>
        internal float _gdFre
        {
            get { return -this.Gain; }
        }

        /// <summary>Filter type handed to the curve.</summary>
        internal byte _infoTag
        {
            get { return this.Type; }
            set { this.Type = value; }
        }

        /// <summary>True while the band is bypassed.</summary>
        internal bool _pass
        {
            get { return this.Bypass != 0; }
        }

        /// <summary>Offset between the mouse and the handle while it is dragged.</summary>
        internal Point _pClickOnItemDistance { get; set; }

        #endregion
    }

    /// <summary>A point MyEqualizer draws: its number, where it sits and how large it is.</summary>
    public interface IGraphItem : IItem
    {
        int Id { get; }

        Point Location { get; }

        Size ItemSize { get; }
    }
}
