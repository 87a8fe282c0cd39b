using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Radio button of the control set (the language tables set its Text).
    /// </summary>
    public class MyRadioButton : RadioButton
    {
        public MyRadioButton()
        {
        }
    }
}
