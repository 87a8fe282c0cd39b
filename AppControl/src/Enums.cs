using System;
using System.Drawing;

namespace AppControl
{
    /// <summary>Which corners of a control are rounded.</summary>
    public enum RoundStyle
    {
        None = 0,
        All = 1,
        Left = 2,
        Right = 3,
        Top = 4,
        Bottom = 5,
        BottomLeft = 6,
        BottomRight = 7,
        TopLeft = 8,
        TopRight = 9,
        Radius = 10,
        Centre = 11,
    }

    /// <summary>Mouse state of a control or of a part of it.</summary>
    public enum EMouseState
    {
        None,
        Normal,
        Move,
        Down,
        Out,
        Over,
        Leave,
        Hover,
        Pressed,
        UnPressed,
        Disabled,
        InFocus,
        MouseDown,
        MouseOver,
        MouseHover,
        MouseLeave,
        UnEnable,
    }

    /// <summary>Drawing state of a control or item.</summary>
    public enum ControlState
    {
        None,
        Normal,
        Hover,
        Hot,
        Pressed,
        Selected,
        Disabled,
        Focus,
        Over,
        Down,
        Up,
    }

    /// <summary>How a MyLable draws its text.</summary>
    public enum TextStyle
    {
        Normal,
        None,
        HorizontalReduce,
        Bold,
        Lable,
    }

    public enum ThumbArrowDirection
    {
        Up,
        Down,
        Left,
        Right,
    }

    public enum MyTrackBarActionMode
    {
        Normal,
        InPercentScale,
    }

    public enum AppStyle
    {
        SkyBlue,
    }

    public enum Thumb_Pressed
    {
        Normal,
        Pressed,
    }

    public enum NotPressed
    {
        Normal,
    }

    /// <summary>How a menu strip takes its colours.</summary>
    public enum DisplayMode
    {
        ColorTable,
    }

    /// <summary>Text shown by a control that the language tables relabel.</summary>
    public interface IText
    {
        string Text { get; set; }

        string GetLableText();

        void SetLableText(string nameAndTexts);
    }

    /// <summary>An item drawn inside a control (EQ band point, filter point, ratio point).</summary>
    public interface IItem
    {
        string Name { get; set; }

        bool IsSelect { get; set; }

        object Tag { get; set; }

        string Text { get; set; }

        RectangleF Rectangle { get; set; }

        ControlState MouseState { get; set; }

        bool Visible { get; set; }

        Color BackColor { get; set; }
    }

    public delegate void ValueChangedHandler(object sender, decimal value);
}
