/*
 * An internal disposable type holding fields for a Graphics and a SmoothingMode, with constructors
 * taking a Graphics and optionally a mode.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace AppControl
{
    class SmoothingModeGraphics : IDisposable
    {
        private Graphics _graphics;

        private SmoothingMode _oldMode;

        public SmoothingModeGraphics(Graphics graphics)
        {
            
        }

        public SmoothingModeGraphics(Graphics graphics, SmoothingMode newMode)
        {           
        }

        public void Dispose()
        {
            
        }
    }
}
