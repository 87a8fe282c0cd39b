/*
 * Shows a standard message box, taking the title before the text and passing both in
 * MessageBox.Show's order.
 */
using System.Windows.Forms;

namespace AppControl
{
    public class MyMessageBox
    {
        
        public static DialogResult Show(string title, string text, MessageBoxButtons button, MessageBoxIcon icon)
        {
            DialogResult dialogResult = MessageBox.Show(text, title, button, icon);
            return dialogResult;
        }
    }
}
