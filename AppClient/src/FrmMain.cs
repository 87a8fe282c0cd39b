/*
 * Opens, reuses or closes one device editor window for the selected tree row. A null row disposes
 * the editor and its three pages, a different row rebinds and reloads it, and the same row only
 * refreshes it.
 */
using System.Data;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// 网络版主窗体：与单机版共用主窗体的代码，设备由网络搜索（BiultNet）找到，
    /// 树中的设备在 DeviceEditorForm 中编辑
    /// </summary>
    public class FrmMain : FrmMainSingle
    {
        /// <summary>
        /// 当前设备的编辑窗体（关闭时只隐藏，再次打开时重用）
        /// </summary>
        private DeviceEditorForm _editor = null;

        protected override BiultNet NewBiultNet()
        {
            return new BiultNet(this);
        }

        protected override bool OpenDeviceForm(DataRow row, MyContextMenuStrip cmenu)
        {
            if (row == null)
            {
                // no device (Port Select to UDP or TCP removed the rows): the editor and its pages go with them
                if (_editor != null)
                {
                    // The pages are disposed before the editor, and the field is cleared so the
                    // next row builds a new editor.
                    foreach (Form page in new Form[] { _editor.InForm, _editor.OutForm, _editor.OverForm })
                        page.Dispose();
                    _editor.Dispose();
                    _editor = null;
                }
                return true;
            }
            // A disposed editor counts as absent, so one is created again here.
            if (_editor == null || _editor.IsDisposed)
            {
                _editor = new DeviceEditorForm();
                _editor.DevRow = row;
                _editor.DeviceRows = new DataRow[] { row };
                _editor.CMenu = cmenu;
                _editor.Show(this);
                return true;
            }
            // The open-form list is cleared and the new row initialised before Reload.
            if (_editor.DevRow != row)
            {
                _editor.DevRow = row;
                _editor.DeviceRows = new DataRow[] { row };
                AppCommon.OpenForm.Clear();
                AppCommon.InilitiEqForm(row);
                _editor.Reload();
            }
            else
            {
                _editor.RefreshForm();
            }
            // Show brings back a hidden editor, and Activate focuses it.
            _editor.Show();
            _editor.Activate();
            return true;
        }
    }
}
