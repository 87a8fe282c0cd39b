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
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        /// <summary>
        /// The box inside a MyComboBox; it reports itself disabled while its owner is.
        /// </summary>
        public MyBaseTextBox(MyComboBox owner)
            : this()
        {
            this._owner = owner;
        }
        private MyComboBox _owner;
        /// <summary>True while the box, or the combo box that owns it, is disabled.</summary>
        [Browsable(false)]
        public bool Disable
        {
            get { return !this.Enabled || (this._owner != null && !this._owner.Enabled); }
        }
        private ToolTip _tip;
        private string _textTip = "";
        /// <summary>Tool tip shown over the box; empty shows none.</summary>
        [Category("附加属性"), Description("提示文字")]
        public string TextTip
        {
            get { return _textTip; }
            set
            {
                _textTip = value ?? "";
                if (_tip == null && _textTip.Length > 0)
                    _tip = new ToolTip();
                if (_tip != null)
                    _tip.SetToolTip(this, _textTip);
            }
        }
        /// <summary>Same as InputTypeSet.</summary>
        [Browsable(false)]
        public Inputtype onInputtype { get { return InputTypeSet; } set { InputTypeSet = value; } }
        /// <summary>Same as TextAlign.</summary>
        [Browsable(false)]
        public HorizontalAlignment SelectionAlignment { get { return TextAlign; } set { TextAlign = value; } }
        private Color _textColor = Color.Empty;
        private Color _enableBackColor = Color.Empty;
        private Color _disableBackColor = Color.Empty;
        /// <summary>Text colour; Color.Empty keeps ForeColor.</summary>
        [Category("附加属性")]
        public Color TextColor { get { return _textColor; } set { _textColor = value; ApplyStateColors(); } }
        /// <summary>Back colour while enabled; Color.Empty keeps BackColor.</summary>
        [Category("附加属性")]
        public Color EnableBackColor { get { return _enableBackColor; } set { _enableBackColor = value; ApplyStateColors(); } }
        /// <summary>Back colour while disabled; Color.Empty keeps BackColor.</summary>
        [Category("附加属性")]
        public Color DisableBackColor { get { return _disableBackColor; } set { _disableBackColor = value; ApplyStateColors(); } }
        private void ApplyStateColors()
        {
            if (!_textColor.IsEmpty)
                ForeColor = _textColor;
            Color back = Enabled ? _enableBackColor : _disableBackColor;
            if (!back.IsEmpty)
                BackColor = back;
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            ApplyStateColors();
            base.OnEnabledChanged(e);
        }
        /// <summary>True for the modes that filter typed characters.</summary>
        internal static bool IsFiltered(Inputtype type)
        {
            return type == Inputtype.Integer || type == Inputtype.Decimal || type == Inputtype.Datetime || type == Inputtype.NumLetters;
        }
        /// <summary>
        /// Values are fixed so they stay stable if stored or compared as numbers; Varchar and the
        /// values from Normal on turn filtering off.
        /// </summary>
        public enum Inputtype
        {
            Varchar = 0,
            Integer = 1,
            Decimal = 2,
            Datetime = 3,
            NumLetters = 4,
            Normal = 5,
            AnyChar = 6,
            All = 7,
            Other = 8,
            None = 9,
            String = 10,
            Text = 11,
            empty = 12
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
        /// Every filtering mode (Integer, Decimal, Datetime, NumLetters) rejects a key by default and
        /// re-allows only backspace (char 8) and the characters listed for that mode.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!IsFiltered(inputlx))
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
                        // '/' is accepted into empty text, or before position 6 when the text has at
                        // most one '/' yet; ':' only once the text is exactly 10 characters and has
                        // no ':'.
                        case Inputtype.Datetime:
                            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                                e.Handled = false;
                            else if (e.KeyChar == '/' && (TextLength == 0 || SelectionStart != 0 && Text.IndexOf('/') == Text.LastIndexOf('/') && SelectionStart < 6))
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
