using System;
using System.Drawing;
using System.ComponentModel;

namespace AppControl
{
    /// <summary>
    /// One filter band shown in a list. Only the storage is shown here, so nothing checks the band
    /// fields or keeps them consistent with each other.
    /// </summary>
    public class HlpItem : IItem
    {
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
