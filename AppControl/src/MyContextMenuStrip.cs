using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Context menu drawn by MyToolStripRender from its colour properties. Made with
    /// DisplayMode.ColorTable it takes its colours from skinStyle instead. With Draggable set,
    /// the open menu can be moved by dragging a point that is not on an item.
    /// </summary>
    public class MyContextMenuStrip : ContextMenuStrip
    {
        private readonly MyStripColorTable _colorTable = new MyStripColorTable();
        private readonly MySkinStyle _skinStyle = new MySkinStyle();
        private bool _draggable;
        private bool _dragging;
        private Point _dragStart;
        private Point _menuStart;

        public MyContextMenuStrip()
        {
            Renderer = new MyToolStripRender(_colorTable, null);
        }

        public MyContextMenuStrip(IContainer container) : base(container)
        {
            Renderer = new MyToolStripRender(_colorTable, null);
        }

        public MyContextMenuStrip(DisplayMode mode)
        {
            Renderer = new MyToolStripRender(_colorTable, mode == DisplayMode.ColorTable ? _skinStyle : null);
        }

        /// <summary>Colours used when the menu was made with DisplayMode.ColorTable.</summary>
        [Browsable(false)]
        public MySkinStyle skinStyle
        {
            get { return _skinStyle; }
        }

        [Category("Skin"), DefaultValue(false)]
        public bool Draggable
        {
            get { return _draggable; }
            set { _draggable = value; }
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
        public Color ItemSplitter
        {
            get { return _colorTable.ItemSplitter; }
            set { _colorTable.ItemSplitter = value; Invalidate(); }
        }
        /// <summary>Sub-menus are drawn by the same renderer.</summary>
        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            MyMenuStrip.ApplyRenderer(e.Item, Renderer);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (_draggable && e.Button == MouseButtons.Left && GetItemAt(e.Location) == null)
            {
                _dragging = true;
                _dragStart = Control.MousePosition;
                _menuStart = Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);
            if (_dragging)
            {
                Point now = Control.MousePosition;
                Location = new Point(_menuStart.X + now.X - _dragStart.X, _menuStart.Y + now.Y - _dragStart.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }
    }
}
