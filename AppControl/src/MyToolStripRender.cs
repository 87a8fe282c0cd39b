using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Draws MyMenuStrip, MyToolStrip and MyContextMenuStrip (and their drop-downs) from a
    /// MyStripColorTable, or from a MySkinStyle when one is given.
    /// </summary>
    public class MyToolStripRender : ToolStripProfessionalRenderer
    {
        private readonly MyStripColorTable _table;
        private readonly MySkinStyle _skin;

        /// <summary>A renderer with the default colours.</summary>
        public MyToolStripRender()
            : this(new MyStripColorTable(), null)
        {
        }

        public MyToolStripRender(MyStripColorTable table, MySkinStyle skin)
        {
            _table = table;
            _skin = skin;
            RoundedEdges = false;
        }

        /// <summary>Drop-down colours, taken from the skin style when there is one.</summary>
        private Color Back => _skin != null ? _skin.ContextBackColor : _table.Back;

        private Color Fore => _skin != null ? _skin.ContextFontColor : _table.Fore;

        private Color ItemHover => _skin != null ? _skin.ButtonSelectedGradientFirstMiddle : _table.ItemHover;

        private Color ItemHoverEnd => _skin != null ? _skin.ButtonSelectedGradientFirstEnd : _table.ItemHover;

        private Color ItemBorder => _skin != null ? _skin.ButtonSelectedBorderColorFirst : _table.ItemBorder;

        private static bool IsBar(ToolStrip strip)
        {
            return !(strip is ToolStripDropDown);
        }

        /// <summary>
        /// Fills rect with color, or with a gradient from a lighter tint of it at the top to the
        /// colour itself at the bottom when gradient is set.
        /// </summary>
        private static void Fill(Graphics g, Rectangle rect, Color color, Color colorEnd, bool gradient, int radius, RoundStyle style)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = style == RoundStyle.None ? SmoothingMode.Default : SmoothingMode.AntiAlias;
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, radius * 2, style, false))
            {
                if (gradient)
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(rect, RenderHelper.GetColor(color, 0, 60, 60, 60), colorEnd, LinearGradientMode.Vertical))
                    {
                        g.FillPath(brush, path);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        g.FillPath(brush, path);
                    }
                }
            }
            g.SmoothingMode = mode;
        }

        private static void Outline(Graphics g, Rectangle rect, Color color, int radius, RoundStyle style)
        {
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = style == RoundStyle.None ? SmoothingMode.Default : SmoothingMode.AntiAlias;
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1), radius * 2, style, false))
            using (Pen pen = new Pen(color))
            {
                g.DrawPath(pen, path);
            }
            g.SmoothingMode = mode;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (IsBar(e.ToolStrip))
            {
                using (SolidBrush brush = new SolidBrush(_table.Base))
                {
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
                return;
            }
            Fill(e.Graphics, new Rectangle(Point.Empty, e.ToolStrip.Size), Back, Back, false, _skin != null ? 0 : _table.BackRadius, _skin != null ? RoundStyle.None : _table.RadiusStyle);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (IsBar(e.ToolStrip))
            {
                using (Pen pen = new Pen(_table.BaseBorder))
                {
                    Rectangle r = new Rectangle(Point.Empty, e.ToolStrip.Size);
                    e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
                }
                return;
            }
            Color border = _skin != null ? _skin.ContextBorderColor : _table.DropDownImageSeparator;
            Outline(e.Graphics, new Rectangle(Point.Empty, e.ToolStrip.Size), border, _skin != null ? 0 : _table.BackRadius, _skin != null ? RoundStyle.None : _table.RadiusStyle);
        }

        /// <summary>The image column at the left of drop-down menus.</summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            Rectangle r = e.AffectedBounds;
            Color title = _skin != null ? Back : _table.TitleColor;
            Fill(e.Graphics, r, title, title, _skin == null && _table.TitleAnamorphosis, _table.TitleRadius, _skin != null ? RoundStyle.None : _table.TitleRadiusStyle);
            using (Pen pen = new Pen(_table.DropDownImageSeparator))
            {
                e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom);
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            DrawItemBackground(e.Graphics, e.Item, e.ToolStrip);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawItemBackground(e.Graphics, e.Item, e.ToolStrip);
            ToolStripButton button = e.Item as ToolStripButton;
            if (button != null && button.Checked && !button.Selected && !button.Pressed)
            {
                Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
                Outline(e.Graphics, r, IsBar(e.ToolStrip) ? _table.BaseItemBorder : ItemBorder, _table.BaseItemRadius, _table.BaseItemRadiusStyle);
            }
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawItemBackground(e.Graphics, e.Item, e.ToolStrip);
        }

        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawItemBackground(e.Graphics, e.Item, e.ToolStrip);
            ToolStripSplitButton split = e.Item as ToolStripSplitButton;
            if (split != null)
            {
                DrawArrow(new ToolStripArrowRenderEventArgs(e.Graphics, split, split.DropDownButtonBounds, IsBar(e.ToolStrip) ? _table.BaseFore : Fore, ArrowDirection.Down));
            }
        }

        /// <summary>
        /// Hover and pressed items get a filled, optionally framed background: bar items with
        /// the Base* colours (or the BaseItemMouse / BaseItemDown images), drop-down items with
        /// the Item* colours.
        /// </summary>
        private void DrawItemBackground(Graphics g, ToolStripItem item, ToolStrip strip)
        {
            bool pressed = item.Pressed || (item is ToolStripDropDownItem && ((ToolStripDropDownItem)item).DropDown.Visible && IsBar(strip));
            bool hover = item.Selected && item.Enabled;
            if (!pressed && !hover)
            {
                return;
            }
            Rectangle r = new Rectangle(Point.Empty, item.Size);
            if (IsBar(strip))
            {
                Image image = pressed ? _table.BaseItemDown : _table.BaseItemMouse;
                if (image != null)
                {
                    g.DrawImage(image, r);
                    return;
                }
                Color color = pressed ? _table.BaseItemPressed : _table.BaseItemHover;
                Fill(g, r, color, color, _table.BaseItemAnamorphosis, _table.BaseItemRadius, _table.BaseItemRadiusStyle);
                if (_table.BaseItemBorderShow)
                {
                    Outline(g, r, _table.BaseItemBorder, _table.BaseItemRadius, _table.BaseItemRadiusStyle);
                }
                return;
            }
            r = new Rectangle(2, 0, item.Width - 4, item.Height);
            Color fill = pressed ? (_skin != null ? ItemHoverEnd : _table.ItemPressed) : ItemHover;
            Fill(g, r, fill, _skin != null ? ItemHoverEnd : fill, _skin != null || _table.ItemAnamorphosis, _table.ItemRadius, _skin != null ? RoundStyle.None : _table.ItemRadiusStyle);
            if (_skin != null || _table.ItemBorderShow)
            {
                Outline(g, r, ItemBorder, _table.ItemRadius, _skin != null ? RoundStyle.None : _table.ItemRadiusStyle);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            bool active = (e.Item.Selected || e.Item.Pressed) && e.Item.Enabled;
            if (!e.Item.Enabled)
            {
                e.TextColor = SystemColors.GrayText;
            }
            else if (IsBar(e.ToolStrip))
            {
                e.TextColor = active ? _table.BaseHoverFore : _table.BaseFore;
                if (_table.BaseForeAnamorphosis)
                {
                    // A halo in BaseForeAnamorphosisColor behind the text, 1 px around it.
                    Rectangle r = e.TextRectangle;
                    foreach (Point offset in new[] { new Point(-1, 0), new Point(1, 0), new Point(0, -1), new Point(0, 1) })
                    {
                        Rectangle shifted = new Rectangle(r.X + offset.X, r.Y + offset.Y, r.Width, r.Height);
                        TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, shifted, _table.BaseForeAnamorphosisColor, e.TextFormat);
                    }
                }
            }
            else
            {
                e.TextColor = active ? (_skin != null ? Color.White : _table.HoverFore) : Fore;
            }
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = e.Item != null && !e.Item.Enabled ? SystemColors.GrayText : (e.Item != null && e.Item.Selected && !IsBar(e.Item.Owner) ? _table.HoverFore : _table.Arrow);
            base.OnRenderArrow(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
            bool bar = IsBar(e.ToolStrip);
            Color color = bar ? _table.BaseItemSplitter : (_skin != null ? _skin.ContextBorderColor : _table.ItemSplitter);
            using (Pen pen = new Pen(color))
            {
                if (e.Vertical)
                {
                    int x = r.Width / 2;
                    e.Graphics.DrawLine(pen, x, r.Top + 3, x, r.Bottom - 3);
                }
                else
                {
                    int y = r.Height / 2;
                    int left = bar ? r.Left : e.ToolStrip is ToolStripDropDownMenu ? ((ToolStripDropDownMenu)e.ToolStrip).Padding.Left + 26 : r.Left + 4;
                    e.Graphics.DrawLine(pen, left, y, r.Right - 2, y);
                }
            }
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            Rectangle r = e.ImageRectangle;
            r.Inflate(1, 1);
            Fill(e.Graphics, r, ItemHover, ItemHover, false, 2, RoundStyle.All);
            Outline(e.Graphics, r, ItemBorder, 2, RoundStyle.All);
            base.OnRenderItemCheck(e);
        }
    }
}
