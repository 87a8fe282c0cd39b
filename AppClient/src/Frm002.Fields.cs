/*
 * Declares fields for the Frm002 form: a static store of DataFrame queues by string key, and a
 * delegate type taking one bool.
 */
namespace AppClient
{
    using AppControl;
    using AppHelper;
    using DevOperate;
    using FirmwareUpdate;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class Frm002 : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// Static, so all Frm002 instances share one dictionary, and each key keeps its frames in
        /// first-in first-out order.
        /// </summary>
        public static Dictionary<string, Queue<DataFrame>> _tempDic = new Dictionary<string, Queue<DataFrame>>();

        private delegate void SetPowerEnableCallBack(bool isEnable);
    }
}
