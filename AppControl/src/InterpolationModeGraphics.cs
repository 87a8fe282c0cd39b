/*
 * Temporarily switches a Graphics object's InterpolationMode and puts the previous mode back on
 * Dispose, so it is meant to wrap a drawing block in a using statement; the one-argument
 * constructor picks NearestNeighbor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AppControl
{
	public class InterpolationModeGraphics : IDisposable
	{
		private System.Drawing.Drawing2D.InterpolationMode _oldMode;

		private System.Drawing.Graphics _graphics;

		public InterpolationModeGraphics(System.Drawing.Graphics graphics)
		{
			this._graphics = graphics;
			// Captured before the change so that Dispose can restore it.
			this._oldMode = graphics.InterpolationMode;
			graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
		}

		public InterpolationModeGraphics(System.Drawing.Graphics graphics, System.Drawing.Drawing2D.InterpolationMode newMode)
		{
			this._graphics = graphics;
			this._oldMode = graphics.InterpolationMode;
            graphics.InterpolationMode = newMode;
		}

		public void Dispose()
		{
			this._graphics.InterpolationMode = this._oldMode;
		}
	}
}
