/*
 * Temporarily sets a Graphics object's TextRenderingHint and restores the earlier hint on Dispose;
 * without an explicit hint it uses SingleBitPerPixelGridFit. MyTrackBar's tick renderer wraps its
 * drawing in one.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace AppControl
{
	internal class TextRenderingHintGraphics : IDisposable
	{
		private Graphics _graphics;

		private TextRenderingHint _oldTextRenderingHint;

        public TextRenderingHintGraphics(Graphics graphics)
		{
			this._graphics = graphics;
			this._oldTextRenderingHint = graphics.TextRenderingHint;
			graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
		}

        public TextRenderingHintGraphics(Graphics graphics, TextRenderingHint newTextRenderingHint)
		{
			this._graphics = graphics;
			this._oldTextRenderingHint = graphics.TextRenderingHint;
            graphics.TextRenderingHint = newTextRenderingHint;
		}

		public void Dispose()
		{
			// Disposing twice just reapplies the same saved hint.
			this._graphics.TextRenderingHint = this._oldTextRenderingHint;
		}
	}
}
