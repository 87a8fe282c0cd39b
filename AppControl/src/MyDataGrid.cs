using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Data grid of the control set; double buffered so large lists scroll without flicker.
    /// </summary>
    public class MyDataGrid : DataGridView
    {
        public MyDataGrid()
        {
            DoubleBuffered = true;
        }
    }
}
