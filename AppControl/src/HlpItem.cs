using System;
using System.Drawing;
using System.ComponentModel;

namespace AppControl
{
    /// <summary>
    /// One filter band shown in a list. Only the storage is shown here, so nothing checks the band
    /// fields or keeps them consistent with each other.
    /// </summary>
    public class HlpItem : IGraphItem
    {
        public HlpItem()
        {
            this.Visible = true;
            this.BorderColor = Color.FromArgb(255, 80, 80, 80);
            this.ItemSize = new Size(16, 16);
        }
        /// <summary>Number drawn on the handle.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Id { get; set; }
        /// <summary>Position of the item in MyEqualizer.HlpItems (kept by the control).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Index { get; set; }
        /// <summary>Bottom-left corner of the handle (the hit test runs from Y - ItemSize.Height to Y).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point Location { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ItemSize { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor { get; set; }
        /// <summary>Vertical offset of the handle in dB (the filter itself has no gain).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float Gain { get; set; }
        /// <summary>Frequency handed to the curve.</summary>
        internal ushort _hlpFre
        {
            get { return this.Fc; }
        }
        /// <summary>Slope number handed to the curve.</summary>
        internal int _hlType
        {
            get { return this.Slope; }
        }
        /// <summary>True while the filter works (not bypassed).</summary>
        internal bool _pass
        {
            get { return this.Bypass == 0; }
        }
        /// <summary>Offset between the mouse and the handle while it is dragged.</summary>
        internal Point _pClickOnItemDistance { get; set; }
        public string Name
        {
            get;
            set;
        }
        public int HlpIndex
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
        [DefaultValue("HlpItem")]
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
        /// <summary>
        /// Centre or corner frequency, held as an unsigned 16-bit value, so 0 to 65535.
        /// </summary>
        public ushort Fc
        {
            get;
            set;
        }
        public byte Slope
        {
            get;
            set;
        }
        public byte Type
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as a byte rather than a bool, so any value from 0 to 255 is stored as given.
        /// </summary>
        public byte Bypass
        {
            get;
            set;
        }
        public bool Visible
        {
            get;
            set;
        }
        public string HorL
        {
            get;
            set;
        }
        public Color BackColor
        {
            get;
            set;
        }
    }
}
