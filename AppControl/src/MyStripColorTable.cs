using System.ComponentModel;
using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// Colours and shapes of the skinned menu strip, tool strip and context menu.
    /// Base* values style the bar and its top-level items; the others style the drop-down
    /// menus (Back, Fore, Item*, Title* = image margin column, Arrow, separators).
    /// "Anamorphosis" turns a flat fill into a vertical gradient that fades to white.
    /// </summary>
    public class MyStripColorTable
    {
        public Color Arrow = Color.Black;
        public Color Back = Color.White;
        public int BackRadius = 4;
        public Rectangle BackRectangle = new Rectangle(10, 10, 10, 10);
        public Color Base = Color.FromArgb(240, 240, 240);
        public Color BaseBorder = Color.FromArgb(240, 240, 240);
        public Color BaseFore = Color.Black;
        public bool BaseForeAnamorphosis = false;
        public int BaseForeAnamorphosisBorder = 4;
        public Color BaseForeAnamorphosisColor = Color.White;
        public Color BaseHoverFore = Color.Black;
        public bool BaseItemAnamorphosis = true;
        public Color BaseItemBorder = Color.FromArgb(60, 148, 212);
        public bool BaseItemBorderShow = true;
        public Image BaseItemDown = null;
        public Color BaseItemHover = Color.FromArgb(60, 148, 212);
        public Image BaseItemMouse = null;
        public Color BaseItemPressed = Color.FromArgb(60, 148, 212);
        public int BaseItemRadius = 4;
        public RoundStyle BaseItemRadiusStyle = RoundStyle.All;
        public Color BaseItemSplitter = Color.FromArgb(197, 197, 197);
        public Color DropDownImageSeparator = Color.FromArgb(197, 197, 197);
        public Color Fore = Color.Black;
        public Color HoverFore = Color.White;
        public bool ItemAnamorphosis = true;
        public Color ItemBorder = Color.FromArgb(60, 148, 212);
        public bool ItemBorderShow = true;
        public Color ItemHover = Color.FromArgb(60, 148, 212);
        public Color ItemPressed = Color.FromArgb(60, 148, 212);
        public int ItemRadius = 4;
        public RoundStyle ItemRadiusStyle = RoundStyle.All;
        public Color ItemSplitter = Color.FromArgb(197, 197, 197);
        public RoundStyle RadiusStyle = RoundStyle.All;
        public bool TitleAnamorphosis = true;
        public Color TitleColor = Color.FromArgb(209, 228, 236);
        public int TitleRadius = 4;
        public RoundStyle TitleRadiusStyle = RoundStyle.All;
    }

    /// <summary>
    /// Colours used instead of the colour table when a context menu is made with
    /// DisplayMode.ColorTable.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MySkinStyle
    {
        public Color ButtonSelectedBorderColorFirst { get; set; } = Color.Black;

        public Color ButtonSelectedGradientFirstMiddle { get; set; } = Color.FromArgb(0, 122, 231);

        public Color ButtonSelectedGradientFirstEnd { get; set; } = Color.FromArgb(0, 122, 231);

        public Color ContextBackColor { get; set; } = Color.White;

        public Color ContextFontColor { get; set; } = Color.Black;

        public Color ContextBorderColor { get; set; } = Color.LightSkyBlue;
    }
}
