/*
 * Carries what a tick renderer needs: the Graphics to draw on, the track rectangle and the tick
 * positions along it. MyTrackBar builds one per tick, with a single-entry position list, and hands
 * it to OnRenderTick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AppControl
{
    public class PaintTickEventArgs : IDisposable
    {
        private Graphics _graphics;
        private Rectangle _trackRect;
        private IList<float> _tickPosList;
        public PaintTickEventArgs(Graphics g, Rectangle trackRect, IList<float> tickPosList)
            : base()
        {
            this._graphics = g;
            this._tickPosList = tickPosList;
            this._trackRect = trackRect;
        }
        public Graphics Graphics
        {
            get
            {
                return this._graphics;
            }
        }
        public Rectangle TrackRect
        {
            get
            {
                return this._trackRect;
            }
        }
        public IList<float> TickPosList
        {
            get
            {
                return this._tickPosList;
            }
        }
        public virtual void Dispose()
        {
            // Only drops the reference; the Graphics itself is not disposed here and stays owned
            // by whoever created it.
            this._graphics = null;
        }
    }
}
