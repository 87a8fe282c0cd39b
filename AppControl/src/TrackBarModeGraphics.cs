/*
 * Temporarily sets a Graphics object's SmoothingMode, defaulting to None, and restores the saved
 * mode on Dispose; MyTrackBar's thumb and track renderers wrap their drawing with it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AppControl
{
	public class TrackBarModeGraphics : IDisposable
	{
		private SmoothingMode _oldMode;

		private Graphics _graphics;

		public TrackBarModeGraphics(Graphics graphics)
		{
			this._graphics = graphics;
			this._oldMode = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.None;
		}

		public TrackBarModeGraphics(Graphics graphics, SmoothingMode newMode)
		{
			this._graphics = graphics;
			this._oldMode = graphics.SmoothingMode;
			graphics.SmoothingMode = newMode;
		}

		public void Dispose()
		{
			this._graphics.SmoothingMode = this._oldMode;
		}
	}
}
