/*
 * Numeric keypad dialog built in code: a read-only text box shows the number and a grid of buttons
 * edits it. Button clicks and keyboard keys both end in Press, which changes the text one key at a
 * time. OK and Cancel set DialogResult, which closes the dialog when it is shown modally. Only the
 * constructor with min and max turns on the range check, which runs once on OK. GetNumber then
 * reads the final text.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Numeric keypad dialog: digits, decimal point, sign, backspace and clear edit a number that
    /// starts as the given text. OK returns DialogResult.OK with the number in GetNumber; with a
    /// range, a number outside it is set to the nearer limit.
    /// </summary>
    public class FormNumBoard : Form
    {
        private readonly TextBox _display;
        private readonly bool _hasRange;
        private readonly float _min;
        private readonly float _max;

        public FormNumBoard(string text)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            KeyPreview = true;
            Text = "Number";
            // Four 48-pixel columns plus 10 pixels of margin give a width of 202. Five 40-pixel
            // rows plus 46 for the display and margins give a height of 246.
            ClientSize = new Size(4 * 48 + 10, 5 * 40 + 46);

            _display = new TextBox();
            _display.Bounds = new Rectangle(5, 5, ClientSize.Width - 10, 30);
            _display.Font = new Font(FontFamily.GenericSansSerif, 14f);
            _display.TextAlign = HorizontalAlignment.Right;
            _display.Text = (text ?? string.Empty).Trim();
            _display.ReadOnly = true;
            _display.BackColor = SystemColors.Window;
            Controls.Add(_display);

            string[,] keys =
            {
                { "7", "8", "9", "←" },
                { "4", "5", "6", "C" },
                { "1", "2", "3", "-" },
                { "0", ".", "", "" },
                { "OK", "", "Cancel", "" },
            };
            for (int row = 0; row < keys.GetLength(0); row++)
            {
                for (int col = 0; col < keys.GetLength(1); col++)
                {
                    string key = keys[row, col];
                    // Empty strings are gaps in the grid, so no button is made for them.
                    if (key.Length == 0)
                    {
                        continue;
                    }
                    Button button = new Button();
                    button.Text = key;
                    // Wide keys span two columns: 94 is two 46-pixel buttons plus the 2-pixel gap
                    // between them.
                    int width = key == "0" || key == "OK" || key == "Cancel" ? 94 : 46;
                    button.Bounds = new Rectangle(5 + col * 48, 42 + row * 40, width, 38);
                    if (key == "0")
                    {
                        button.Left = 5;
                    }
                    // "." sits in column 1 of its row, which the 94-pixel "0" covers (x 5 to 99),
                    // so it moves to column 2 at x 101.
                    if (key == ".")
                    {
                        button.Left = 5 + 2 * 48;
                    }
                    button.Click += Key_Click;
                    Controls.Add(button);
                    // OK has no DialogResult of its own; the dialog closes because Press("OK")
                    // sets it after the range check.
                    if (key == "OK")
                    {
                        AcceptButton = button;
                    }
                    else if (key == "Cancel")
                    {
                        // Cancel closes through its DialogResult and also runs Press("Cancel"),
                        // which sets the same value.
                        button.DialogResult = DialogResult.Cancel;
                        CancelButton = button;
                    }
                }
            }
        }

        public FormNumBoard(string text, float min, float max)
            : this(text)
        {
            // Set after the chained constructor has built the keypad. The one-argument constructor
            // leaves _hasRange false, so OK then never limits the number.
            _hasRange = true;
            _min = min;
            _max = max;
        }

        /// <summary>The number as typed (after OK: limited to the range, when there is one).</summary>
        public string GetNumber
        {
            // This can be empty, "-" or any other text that OK could not parse, since OK closes
            // the dialog either way.
            get { return _display.Text; }
        }

        private void Key_Click(object sender, EventArgs e)
        {
            Press(((Button)sender).Text);
        }

        /// <summary>Applies one key: a digit, ".", "-", "←", "C", "OK" or "Cancel".</summary>
        public void Press(string key)
        {
            string text = _display.Text;
            switch (key)
            {
                case "←":
                    if (text.Length > 0)
                    {
                        _display.Text = text.Substring(0, text.Length - 1);
                    }
                    break;
                case "C":
                    _display.Text = string.Empty;
                    break;
                case "-":
                    // Toggles a leading minus: "12" gives "-12", "-12" gives "12", and empty text
                    // gives "-".
                    _display.Text = text.StartsWith("-") ? text.Substring(1) : "-" + text;
                    break;
                case ".":
                    // Allows at most one decimal point. A point typed on empty text or a lone "-"
                    // gets a leading zero, so "" gives "0." and "-" gives "-0.".
                    if (text.IndexOf('.') < 0)
                    {
                        _display.Text = (text.Length == 0 || text == "-" ? text + "0" : text) + ".";
                    }
                    break;
                case "OK":
                    float value;
                    // The number is parsed with the invariant culture, which matches the "." the
                    // keypad types. With a range of 0 to 100, "150" becomes "100", "-3" becomes
                    // "0" and "50" stays as typed.
                    if (_hasRange && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        if (value < _min)
                        {
                            _display.Text = _min.ToString(CultureInfo.InvariantCulture);
                        }
                        else if (value > _max)
                        {
                            _display.Text = _max.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    // This is set whether or not the text parsed, so an empty or unparsable number
                    // still returns OK.
                    DialogResult = DialogResult.OK;
                    break;
                case "Cancel":
                    DialogResult = DialogResult.Cancel;
                    break;
                default:
                    if (key.Length == 1 && char.IsDigit(key[0]))
                    {
                        // Only a text of exactly "0" is replaced, so "0" then "5" gives "5", while
                        // "12" then "5" gives "125". Keys that are not a single digit are ignored.
                        _display.Text = text == "0" ? key : text + key;
                    }
                    break;
            }
        }

        /// <summary>The keyboard works too: digits, '.', '-', Backspace, Delete, Enter, Escape.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier bits, so a digit pressed with Shift falls outside this
            // range and goes to base. D7 minus D0 is 7, which gives "7".
            if (keyData >= Keys.D0 && keyData <= Keys.D9)
            {
                Press(((char)('0' + (keyData - Keys.D0))).ToString());
                return true;
            }
            if (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9)
            {
                Press(((char)('0' + (keyData - Keys.NumPad0))).ToString());
                return true;
            }
            switch (keyData)
            {
                case Keys.OemPeriod:
                case Keys.Decimal:
                    Press(".");
                    return true;
                case Keys.OemMinus:
                case Keys.Subtract:
                    Press("-");
                    return true;
                case Keys.Back:
                    Press("←");
                    return true;
                case Keys.Delete:
                    Press("C");
                    return true;
                case Keys.Enter:
                    Press("OK");
                    return true;
                case Keys.Escape:
                    Press("Cancel");
                    return true;
            }
            // Returning true above marks a key as handled so it is not processed further; all
            // other keys get the form's normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
