using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Window message numbers and mouse clicks for MyLightButton. The clicks are done with
    /// managed WinForms calls on the control under the mouse pointer (there is no user32 under Mono).
    /// </summary>
    public static class Win32
    {
        public static class Constant
        {
            public const int WM_LBUTTONDOWN = 0x0201;
            public const int WM_LBUTTONUP = 0x0202;
            public const int WM_LBUTTONDBLCLK = 0x0203;
            public const int WM_RBUTTONDOWN = 0x0204;
            public const int WM_RBUTTONUP = 0x0205;
        }

        public static class Account
        {
            /// <summary>
            /// Clicks the button under the mouse pointer.
            /// </summary>
            public static void ClickMouseLeftButton()
            {
                IButtonControl button = ControlAtCursor() as IButtonControl;
                if (button != null)
                {
                    button.PerformClick();
                }
            }

            /// <summary>
            /// Opens the context menu of the control under the mouse pointer at the pointer.
            /// </summary>
            public static void ClickMouseRightButton()
            {
                Control ctl = ControlAtCursor();
                while (ctl != null && ctl.ContextMenuStrip == null)
                {
                    ctl = ctl.Parent;
                }
                if (ctl != null)
                {
                    ctl.ContextMenuStrip.Show(Cursor.Position);
                }
            }

            /// <summary>
            /// The deepest visible control of the active form that holds the pointer.
            /// </summary>
            private static Control ControlAtCursor()
            {
                Control ctl = Form.ActiveForm;
                if (ctl == null)
                {
                    return null;
                }
                Point pt = Cursor.Position;
                while (true)
                {
                    Control child = ctl.GetChildAtPoint(ctl.PointToClient(pt), GetChildAtPointSkip.Invisible | GetChildAtPointSkip.Disabled);
                    if (child == null)
                    {
                        return ctl;
                    }
                    ctl = child;
                }
            }
        }
    }
}
