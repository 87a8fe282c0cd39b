using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// The graph of MyEqualizer: the table (log frequency axis 20 Hz to 20 kHz across, gain
    /// MinTickGain..MaxTickGain up), the curve that the filter library computes from the points,
    /// the points themselves, and the conversions between a point's values and its position.
    /// TableLeft, TableTop, TableRight and TableBottom are the margins of the table.
    /// </summary>
    public partial class MyEqualizer
    {
        /// <summary>Lowest and highest frequency of the table (and of the curve's points).</summary>
        public const float MinFc = 20F;
        public const float MaxFc = 20000F;

        private static readonly int[] GridFrequencies = { 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000 };

        private string _chnName = "";
        private IGraphItem _dragItem;

        /// <summary>Called once from the constructor.</summary>
        private void InitGraph()
        {
            this._eqItems = new EqItemCollection();
            this._hlpItems = new HlpItemCollection(this);
            this._textList = new Dictionary<string, string>();
            this._textList["Gain"] = "Gain";
            this._textList["Fc"] = "Fc";
            this._textList["Phase"] = "Phase";
            this.curve_pen = new Pen(this._mainCurveColor, 2F);
            this.phcurve_pen = new Pen(Color.FromArgb(200, 255, 140, 0), 1F);
            this.dPen = new Pen(this._darkLineColor);
            this.bPen = new Pen(this._brightLineColor);
            this.InlitDrawParameters();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.EnsureBuffer();
            this.EqPressed += (sender, e) => this._dragItem = this.CurrEqItem;
            this.HLpPressed += (sender, e) => this._dragItem = this.SelectedHlpItem;
            this.MouseUp += (sender, e) => this._dragItem = null;
        }

        /// <summary>The table's rectangle in control coordinates.</summary>
        public RectangleF TableRect
        {
            get
            {
                float width = Math.Max(1F, this.Width - this._tableLeft - this._tableRight);
                float height = Math.Max(1F, this.Height - this._tableTop - this._tableBottom);
                return new RectangleF(this._tableLeft, this._tableTop, width, height);
            }
        }

        #region value <-> position

        /// <summary>X of a frequency (log scale, clamped to the table).</summary>
        public float FcToX(float fc)
        {
            RectangleF t = this.TableRect;
            fc = Math.Max(MinFc, Math.Min(MaxFc, fc));
            double share = Math.Log10(fc / MinFc) / Math.Log10(MaxFc / MinFc);
            return (float)(t.Left + share * t.Width);
        }

        /// <summary>Frequency at an x (clamped to 20 Hz .. 20 kHz).</summary>
        public float XToFc(float x)
        {
            RectangleF t = this.TableRect;
            double share = Math.Max(0.0, Math.Min(1.0, (x - t.Left) / t.Width));
            return (float)(MinFc * Math.Pow(MaxFc / MinFc, share));
        }

        /// <summary>Y of a gain on the tick scale (not clamped).</summary>
        public float GainToY(float gain)
        {
            RectangleF t = this.TableRect;
            float span = this._maxTickGain - this._minTickGain;
            if (span <= 0F)
            {
                return t.Top + t.Height / 2F;
            }
            return t.Bottom - (gain - this._minTickGain) / span * t.Height;
        }

        /// <summary>Gain at a y, clamped to MinGain .. MaxGain.</summary>
        public float YToGain(float y)
        {
            RectangleF t = this.TableRect;
            float span = this._maxTickGain - this._minTickGain;
            float gain = span <= 0F ? 0F : this._minTickGain + (t.Bottom - y) / t.Height * span;
            return Math.Max(this._minGain, Math.Min(this._maxGain, gain));
        }

        #endregion

        /// <summary>
        /// Copies the points' values into the live curve settings (PeqList / HLpList at key
        /// CurveCount - 1), as DrawItems does, so they can be read right after a change.
        /// </summary>
        private void SyncLists()
        {
            int key = this._curveCount - 1;
            if (!this._peqList.ContainsKey(key))
            {
                this._peqList.Add(key, new Peq[31]);
            }
            if (!this._hLpList.ContainsKey(key))
            {
                this._hLpList.Add(key, new Hlp[6]);
            }
            for (int i = 0; i < this._eqItems.Count && i < 31; i++)
            {
                EqItem item = this._eqItems[i];
                this._peqList[key][i].Fc = item._eqFre;
                this._peqList[key][i].Type = item._infoTag;
                this._peqList[key][i].Gain = -item._gdFre;
                this._peqList[key][i].Bypass = item._pass ? (byte)1 : (byte)0;
                this._peqList[key][i].Q = item.Q > 0F ? item.Q : (item._infoTag == 0 ? 0.41F : 0.707F);
            }
            for (int hi = 0; hi < this._hlpItems.Count && hi < 6; hi++)
            {
                HlpItem item = this._hlpItems[hi];
                this._hLpList[key][hi].Fc = item._hlpFre;
                this._hLpList[key][hi].Type = (byte)((hi + 1) % 2);
                this._hLpList[key][hi].Slope = item._hlType == 0 ? (byte)0 : (byte)(item._hlType * 2 - 1);
                this._hLpList[key][hi].Enable = item._pass ? (byte)1 : (byte)0;
            }
        }

        /// <summary>Numbers the points and puts each handle where its values belong.</summary>
        private void PlaceItems()
        {
            for (int i = 0; i < this._eqItems.Count; i++)
            {
                EqItem item = this._eqItems[i];
                item.Index = i;
                bool shown = this._allVisible && item.Visible && i < this._showNum && i < this._peqCount;
                this.PlaceItem(item, shown, item.Fc, item.Gain);
            }
            for (int i = 0; i < this._hlpItems.Count; i++)
            {
                HlpItem item = this._hlpItems[i];
                item.Index = i;
                bool shown = this._allVisible && item.Visible && i < this._hLpCount * 2;
                this.PlaceItem(item, shown, item.Fc, item.Gain);
            }
        }

        private void PlaceItem(IGraphItem item, bool shown, float fc, float gain)
        {
            Size size = item.ItemSize.IsEmpty ? new Size(16, 16) : item.ItemSize;
            Point location;
            RectangleF rect;
            if (shown)
            {
                RectangleF t = this.TableRect;
                float x = this.FcToX(fc);
                float y = Math.Max(t.Top, Math.Min(t.Bottom, this.GainToY(gain)));
                location = new Point((int)Math.Round(x - size.Width / 2F), (int)Math.Round(y + size.Height / 2F));
                rect = new RectangleF(x - size.Width / 2F, y - size.Height / 2F, size.Width, size.Height);
            }
            else
            {
                // Far outside the control, so the hit tests never find a hidden point.
                location = new Point(-10000, -10000);
                rect = RectangleF.Empty;
            }
            EqItem eq = item as EqItem;
            if (eq != null)
            {
                eq.Location = location;
                eq.ItemSize = size;
                eq.Rectangle = rect;
                eq.Rect = Rectangle.Round(rect);
            }
            HlpItem hlp = item as HlpItem;
            if (hlp != null)
            {
                hlp.Location = location;
                hlp.ItemSize = size;
                hlp.Rectangle = rect;
            }
        }

        private void EnsureBuffer()
        {
            int width = Math.Max(1, this.Width);
            int height = Math.Max(1, this.Height);
            if (this.bmpBuff != null && this.bmpBuff.Width == width && this.bmpBuff.Height == height)
            {
                return;
            }
            if (this.grpBuff != null)
            {
                this.grpBuff.Dispose();
            }
            if (this.bmpBuff != null)
            {
                this.bmpBuff.Dispose();
            }
            this.bmpBuff = new Bitmap(width, height);
            this.grpBuff = Graphics.FromImage(this.bmpBuff);
        }

        protected override void OnResize(EventArgs e)
        {
            this.EnsureBuffer();
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            this.EnsureBuffer();
            this.PlaceItems();
            this.curve_pen.Color = this._mainCurveColor;
            this.grpBuff.SmoothingMode = SmoothingMode.AntiAlias;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // Computes the curve from the points and draws table and curve (DrawCurve).
            this.DrawItems(this.grpBuff, format);
            if (this._showPhase)
            {
                this.DrawPhase(this.grpBuff);
            }
            this.DrawHandles(this.grpBuff, format);
            pe.Graphics.DrawImageUnscaled(this.bmpBuff, 0, 0);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this._isBtnDown && e.Button == MouseButtons.Left && this._dragItem != null)
            {
                EqItem eq = this._dragItem as EqItem;
                if (eq != null)
                {
                    this.MoveEqItem(eq, e);
                }
                HlpItem hlp = this._dragItem as HlpItem;
                if (hlp != null)
                {
                    this.MoveHlpItem(hlp, e);
                }
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }

        /// <summary>Grid, scale texts and channel name (called by DrawCurve after clearing).</summary>
        private void DrawTable(Graphics g)
        {
            RectangleF t = this.TableRect;
            this.dPen.Color = this._darkLineColor;
            this.bPen.Color = this._brightLineColor;
            using (SolidBrush tickBrush = new SolidBrush(this._tickColor))
            using (Font font = new Font(this.Font.FontFamily, 7F))
            {
                foreach (int fc in GridFrequencies)
                {
                    float x = this.FcToX(fc);
                    g.DrawLine(this.dPen, x, t.Top, x, t.Bottom);
                    string text = fc >= 1000 ? (fc / 1000) + "k" : fc.ToString();
                    SizeF size = g.MeasureString(text, font);
                    g.DrawString(text, font, tickBrush, x - size.Width / 2F, t.Bottom + 2F);
                }
                int step = Math.Max(1, this._steptGain);
                int line = 0;
                for (int gain = this._minTickGain; gain <= this._maxTickGain; gain += step, line++)
                {
                    float y = this.GainToY(gain);
                    g.DrawLine(gain == 0 ? this.bPen : this.dPen, t.Left, y, t.Right, y);
                    if (this._tickStept <= 0 || line % this._tickStept == 0)
                    {
                        string text = gain.ToString();
                        SizeF size = g.MeasureString(text, font);
                        g.DrawString(text, font, tickBrush, t.Left - size.Width - 2F, y - size.Height / 2F);
                    }
                }
                g.DrawRectangle(this.dPen, t.X, t.Y, t.Width, t.Height);
                if (this._isDrawText)
                {
                    g.DrawString(this._textList["Gain"] + "(dB)", font, tickBrush, 2F, 2F);
                    string fcText = this._textList["Fc"] + "(Hz)";
                    SizeF size = g.MeasureString(fcText, font);
                    g.DrawString(fcText, font, tickBrush, this.Width - size.Width - 2F, 2F);
                }
            }
            if (!string.IsNullOrEmpty(this._chnName))
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, this._chnColor)))
                {
                    g.DrawString(this._chnName, this._chnFont, brush, t.Left + 6F, t.Top + 4F);
                }
            }
        }

        /// <summary>
        /// Turns the computed curve (gain in dB at _pixl frequencies spaced evenly on the log axis
        /// from 20 Hz to 20 kHz) into points on the table (called by DrawCurve).
        /// </summary>
        private void UpdateCurvePoints()
        {
            RectangleF t = this.TableRect;
            for (int i = 0; i < this._pixl; i++)
            {
                float x = t.Left + t.Width * i / (this._pixl - 1);
                float y = this.GainToY(this._yOutList[i]);
                y = Math.Max(t.Top, Math.Min(t.Bottom, y));
                this._eqPointList[i] = new Point((int)Math.Round(x), (int)Math.Round(y));
            }
        }

        /// <summary>Phase (degrees, -180 at the bottom to 180 at the top of the table).</summary>
        private void DrawPhase(Graphics g)
        {
            RectangleF t = this.TableRect;
            for (int i = 0; i < this._pixl; i++)
            {
                float x = t.Left + t.Width * i / (this._pixl - 1);
                float phase = Math.Max(-180F, Math.Min(180F, this._yPhaseOutList[i]));
                float y = t.Bottom - (phase + 180F) / 360F * t.Height;
                this._phasePointList[i] = new Point((int)Math.Round(x), (int)Math.Round(y));
            }
            g.DrawLines(this.phcurve_pen, this._phasePointList);
        }

        private void DrawHandles(Graphics g, StringFormat format)
        {
            for (int i = 0; i < this._hlpItems.Count; i++)
            {
                this.DrawHandle(g, format, this._hlpItems[i], i, true);
            }
            for (int i = 0; i < this._eqItems.Count; i++)
            {
                this.DrawHandle(g, format, this._eqItems[i], i, false);
            }
        }

        private void DrawHandle(Graphics g, StringFormat format, IGraphItem item, int index, bool square)
        {
            RectangleF rect = item.Rectangle;
            if (rect.IsEmpty)
            {
                return;
            }
            Color fill;
            if (item.IsSelect)
            {
                fill = this._activeItemColor;
            }
            else if (this._itemDiffColor)
            {
                fill = this._peqBtnColorList != null && index < this._peqBtnColorList.Count ? this._peqBtnColorList[index] : item.BackColor;
            }
            else
            {
                fill = this._itemColor;
            }
            bool bypassed = (item is EqItem && ((EqItem)item)._pass) || this._allByPass;
            if (bypassed)
            {
                fill = Color.FromArgb(110, fill);
            }
            Color border = item is EqItem ? ((EqItem)item).BorderColor : ((HlpItem)item).BorderColor;
            using (SolidBrush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(item.IsSelect ? this._brightLineColor : border, item.IsSelect ? 2F : 1F))
            {
                if (square)
                {
                    g.FillRectangle(brush, rect);
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                }
                else
                {
                    g.FillEllipse(brush, rect);
                    g.DrawEllipse(pen, rect);
                }
            }
            string text = string.IsNullOrEmpty(item.Text) ? (item.Id + 1).ToString() : item.Text;
            using (SolidBrush brush = new SolidBrush(fill.GetBrightness() > 0.6F ? Color.Black : Color.White))
            {
                g.DrawString(text, this._btnTextFont, brush, rect, format);
            }
        }
    }
}
