/*
 * Supplies the single-machine main form with a configurable shortcut key, an overridable factory
 * for the network-device searcher, a device-form hook that declines by default, and a
 * connection-type enum.
 */
using System.Data;
using System.Windows.Forms;
using System.Configuration;

using AppControl;
using AppHelper;
using DevOperate;
using static AppClient.FrmMainSingle;
using System.Media;
using System.Runtime.Remoting.Channels;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace AppClient
{
    public partial class FrmMainSingle : Win8Base
    {

        /// <summary>
        /// Read once, when the class is first used; it falls back to "Ctrl+F11" when the setting is
        /// absent.
        /// </summary>
        public static string ShortKey = (ConfigurationManager.AppSettings["MicDefaultNGKey"] ?? "Ctrl+F11").ToString();

        /// <summary>
        /// 搜索网络设备；网络版用自己的构造
        /// </summary>
        protected virtual BiultNet NewBiultNet()
        {
            return new BiultNet(this);
        }

        /// <summary>
        /// 打开设备的编辑窗体；返回true时不再打开单机版的工作区（DeviceWorkspaceForm）
        /// </summary>
        protected virtual bool OpenDeviceForm(DataRow row, MyContextMenuStrip cmenu)
        {
            return false;
        }


        /// <summary>
        /// Numbering starts at 1, so a value of 0 matches no named member.
        /// </summary>
        public enum ConnectionType
        {
            COM = 1,
            USB = 2,
            WIFI = 3,
            UDP = 4,
            TCP = 5
        }

    }
}
