using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// MenuStrip drawn by MyToolStripRender from its colour properties (bar, its items and drop-downs).
    /// </summary>
    public class MyMenuStrip : MenuStrip
    {
        private readonly MyStripColorTable _colorTable = new MyStripColorTable();

        public MyMenuStrip()
        {
            Renderer = new MyToolStripRender(_colorTable, null);
        }

        [Category("Skin")]
        public Color Arrow
        {
            get { return _colorTable.Arrow; }
            set { _colorTable.Arrow = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color Back
        {
            get { return _colorTable.Back; }
            set { _colorTable.Back = value; Invalidate(); }
        }

        [Category("Skin")]
        public int BackRadius
        {
            get { return _colorTable.BackRadius; }
            set { _colorTable.BackRadius = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color Base
        {
            get { return _colorTable.Base; }
            set { _colorTable.Base = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color DropDownImageSeparator
        {
            get { return _colorTable.DropDownImageSeparator; }
            set { _colorTable.DropDownImageSeparator = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color Fore
        {
            get { return _colorTable.Fore; }
            set { _colorTable.Fore = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color HoverFore
        {
            get { return _colorTable.HoverFore; }
            set { _colorTable.HoverFore = value; Invalidate(); }
        }

        [Category("Skin")]
        public bool ItemAnamorphosis
        {
            get { return _colorTable.ItemAnamorphosis; }
            set { _colorTable.ItemAnamorphosis = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color ItemBorder
        {
            get { return _colorTable.ItemBorder; }
            set { _colorTable.ItemBorder = value; Invalidate(); }
        }

        [Category("Skin")]
        public bool ItemBorderShow
        {
            get { return _colorTable.ItemBorderShow; }
            set { _colorTable.ItemBorderShow = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color ItemHover
        {
            get { return _colorTable.ItemHover; }
            set { _colorTable.ItemHover = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color ItemPressed
        {
            get { return _colorTable.ItemPressed; }
            set { _colorTable.ItemPressed = value; Invalidate(); }
        }

        [Category("Skin")]
        public int ItemRadius
        {
            get { return _colorTable.ItemRadius; }
            set { _colorTable.ItemRadius = value; Invalidate(); }
        }

        [Category("Skin")]
        public RoundStyle ItemRadiusStyle
        {
            get { return _colorTable.ItemRadiusStyle; }
            set { _colorTable.ItemRadiusStyle = value; Invalidate(); }
        }

        [Category("Skin")]
        public RoundStyle RadiusStyle
        {
            get { return _colorTable.RadiusStyle; }
            set { _colorTable.RadiusStyle = value; Invalidate(); }
        }

        [Category("Skin")]
        public bool TitleAnamorphosis
        {
            get { return _colorTable.TitleAnamorphosis; }
            set { _colorTable.TitleAnamorphosis = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color TitleColor
        {
            get { return _colorTable.TitleColor; }
            set { _colorTable.TitleColor = value; Invalidate(); }
        }

        [Category("Skin")]
        public int TitleRadius
        {
            get { return _colorTable.TitleRadius; }
            set { _colorTable.TitleRadius = value; Invalidate(); }
        }

        [Category("Skin")]
        public RoundStyle TitleRadiusStyle
        {
            get { return _colorTable.TitleRadiusStyle; }
            set { _colorTable.TitleRadiusStyle = value; Invalidate(); }
        }

        [Category("Skin")]
        public Rectangle BackRectangle
        {
            get { return _colorTable.BackRectangle; }
            set { _colorTable.BackRectangle = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color BaseBorder
        {
            get { return _colorTable.BaseBorder; }
            set { _colorTable.BaseBorder = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color BaseFore
        {
            get { return _colorTable.BaseFore; }
            set { _colorTable.BaseFore = value; Invalidate(); }
        }

        [Category("Skin")]
        public bool BaseForeAnamorphosis
        {
            get { return _colorTable.BaseForeAnamorphosis; }
            set { _colorTable.BaseForeAnamorphosis = value; Invalidate(); }
        }

        [Category("Skin")]
        public int BaseForeAnamorphosisBorder
        {
            get { return _colorTable.BaseForeAnamorphosisBorder; }
            set { _colorTable.BaseForeAnamorphosisBorder = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color BaseForeAnamorphosisColor
        {
            get { return _colorTable.BaseForeAnamorphosisColor; }
            set { _colorTable.BaseForeAnamorphosisColor = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color BaseHoverFore
        {
            get { return _colorTable.BaseHoverFore; }
            set { _colorTable.BaseHoverFore = value; Invalidate(); }
        }

        [Category("Skin")]
        public bool BaseItemAnamorphosis
        {
            get { return _colorTable.BaseItemAnamorphosis; }
            set { _colorTable.BaseItemAnamorphosis = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color BaseItemBorder
        {
            get { return _colorTable.BaseItemBorder; }
            set { _colorTable.BaseItemBorder = value; Invalidate(); }
        }

        [Category("Skin")]
        public bool BaseItemBorderShow
        {
            get { return _colorTable.BaseItemBorderShow; }
            set { _colorTable.BaseItemBorderShow = value; Invalidate(); }
        }

        [Category("Skin")]
        public Image BaseItemDown
        {
            get { return _colorTable.BaseItemDown; }
            set { _colorTable.BaseItemDown = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color BaseItemHover
        {
            get { return _colorTable.BaseItemHover; }
            set { _colorTable.BaseItemHover = value; Invalidate(); }
        }

        [Category("Skin")]
        public Image BaseItemMouse
        {
            get { return _colorTable.BaseItemMouse; }
            set { _colorTable.BaseItemMouse = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color BaseItemPressed
        {
            get { return _colorTable.BaseItemPressed; }
            set { _colorTable.BaseItemPressed = value; Invalidate(); }
        }

        [Category("Skin")]
        public int BaseItemRadius
        {
            get { return _colorTable.BaseItemRadius; }
            set { _colorTable.BaseItemRadius = value; Invalidate(); }
        }

        [Category("Skin")]
        public RoundStyle BaseItemRadiusStyle
        {
            get { return _colorTable.BaseItemRadiusStyle; }
            set { _colorTable.BaseItemRadiusStyle = value; Invalidate(); }
        }

        [Category("Skin")]
        public Color BaseItemSplitter
        {
            get { return _colorTable.BaseItemSplitter; }
            set { _colorTable.BaseItemSplitter = value; Invalidate(); }
        }
        /// <summary>Drop-downs (at any depth) are drawn by the same renderer.</summary>
        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            ApplyRenderer(e.Item, Renderer);
        }

        /// <summary>
        /// Gives item's drop-down, and every drop-down below it, the renderer, now and for items
        /// added later.
        /// </summary>
        internal static void ApplyRenderer(ToolStripItem item, ToolStripRenderer renderer)
        {
            ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
            if (dropDownItem == null)
            {
                return;
            }
            ToolStripDropDown dropDown = dropDownItem.DropDown;
            dropDown.Renderer = renderer;
            dropDown.ItemAdded += delegate (object sender, ToolStripItemEventArgs e) { ApplyRenderer(e.Item, renderer); };
            foreach (ToolStripItem sub in dropDownItem.DropDownItems)
            {
                ApplyRenderer(sub, renderer);
            }
        }
    }
}
