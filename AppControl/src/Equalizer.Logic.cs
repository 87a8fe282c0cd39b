/*
 * Declares the remaining Equalizer state, the two display styles, and the Peq and Hlp structs
 * whose arrays are passed to the native filter functions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using AppHelper.Resourse;
namespace AppControl
{
    public partial class Equalizer
    {

        PointF p, p1;
        private bool _isBtnDown;
        private int _hLpCount = 1;

        private bool _allByPass;

        private bool _allVisible = true;

        private int _selecttype;
        private int RCO_Y;
        private int std_y;
        /// <summary>
        /// Set to 108 by InlitDrawParameters; it offsets handle X positions in the Rough-mode
        /// clamps.
        /// </summary>
        private int RCO_X;
        private int buttonleft;
        private float[] FillY_out;
        private Point[] FillPoints;
        private Point[] Start_EndPoints;
        private Color _itemColor;
        private Color _activeItemColor;
        private bool _itemDiffColor;



        public enum EqStyle
        {
            Fine,
            Rough
        }

        /// <summary>
        /// The field order and types fix the sequential layout that filter.dll reads, so reordering
        /// or retyping them changes what the native side receives.
        /// </summary>
        public struct Peq
        {
            public uint Fc;
            public Single Gain;
            public Single Q;
            public byte Type;
            public byte Bypass;
        }

        public struct Hlp
        {
            /// <summary>
            /// Limited to 0–65535, so the default 20000 fits.
            /// </summary>
            public UInt16 Fc;
            public byte Type;
            public byte Slope;
            public byte Enable;
        }
        
    }
}
