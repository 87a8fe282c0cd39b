using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace AppControl
{
    /// <summary>
    /// TextBox that paints placeholder text over itself when empty and unfocused, and filters typed
    /// characters according to InputTypeSet.
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public class MyBaseTextBox : TextBox
    {
        public MyBaseTextBox()
        {
        }
        /// <summary>
        /// Values are fixed so they stay stable if stored or compared as numbers; Varchar turns
        /// filtering off.
        /// </summary>
        public enum Inputtype
        {
            Varchar = 0,
            Integer = 1,
            Decimal = 2,
            Datetime = 3,
            NumLetters = 4
        }
        private string _waterText = null;
        [Category("自定义属性"), Description("水印文字")]
        public string WaterText { set { _waterText = value; } get { return _waterText; } }
        private Color _waterColor = Color.Gray;
        [Category("自定义属性"), Description("水印的颜色")]
        public Color WaterColor { set { _waterColor = value; } get { return _waterColor; } }
        private Inputtype inputlx = Inputtype.Varchar;
        [Description("输入的数据类型"), Category("附加属性")]
        public Inputtype InputTypeSet { get { return inputlx; } set { inputlx = value; } }
        private void WmPaintWater(ref Message m)
        {
            // Placeholder shows only while the box is empty, unfocused and WaterText is non-empty;
            // a null or empty WaterText draws nothing.
            if (base.Text.Length == 0 && !Focused && !string.IsNullOrEmpty(_waterText))
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    g.DrawString(_waterText, Font, new SolidBrush(_waterColor), ClientRectangle, new StringFormat());
                    g.Dispose();
                }
            }
        }
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // 0x000F is WM_PAINT. The base paint runs first so the placeholder lands on top of
                // the native text painting instead of being painted over.
                case 0x000F:
                    base.WndProc(ref m);
                    WmPaintWater(ref m); break;
                default:
                    base.WndProc(ref m); break;
            }
        }
        /// <summary>
        /// Every mode except Varchar rejects a key by default and re-allows only backspace (char 8)
        /// and the characters listed for that mode.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (inputlx == Inputtype.Varchar)
                return;
            e.Handled = true;
            switch (e.KeyChar)
            {
                case (char)8:
                    e.Handled = false;
                    break;
                default:
                    switch (inputlx)
                    {
                        // Digits anywhere; '-' only while the caret is at the very start.
                        case Inputtype.Integer:
                            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                                e.Handled = false;
                            else if (e.KeyChar == '-' && SelectionStart == 0)
                                e.Handled = false;
                            break;
                        // '.' is accepted into empty text, or away from the start when the text
                        // has no '.' yet.
                        case Inputtype.Decimal:
                            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                                e.Handled = false;
                            else if (e.KeyChar == '.' && (TextLength == 0 || SelectionStart != 0 && Text.IndexOf('.') == -1))
                                e.Handled = false;
                            else if (e.KeyChar == '-' && SelectionStart == 0)
                                e.Handled = false;
                            break;
                        // '/' is accepted into empty text, or before position 6 when no '/' exists
                        // yet; ':' only once the text is exactly 10 characters and has no ':'.
                        case Inputtype.Datetime:
                            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                                e.Handled = false;
                            else if (e.KeyChar == '/' && (TextLength == 0 || SelectionStart != 0 && Text.IndexOf('/') == -1 && Text.LastIndexOf('/') == -1 && SelectionStart < 6))
                                e.Handled = false;
                            else if (e.KeyChar == ':' && Text.Length == 10 && Text.IndexOf(':') == -1 && Text.LastIndexOf(':') == -1)
                                e.Handled = false;
                            break;
                        // ASCII letters and digits only; other letters, spaces and symbols are
                        // rejected.
                        case Inputtype.NumLetters:
                            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                                e.Handled = false;
                            else if (e.KeyChar >= 'A' && e.KeyChar <= 'Z')
                                e.Handled = false;
                            else if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                                e.Handled = false;
                            break;
                    }
                    break;
            }
        }
    }
}
