/*
 * Adds a public store to the Frm003 partial form class that groups DataFrame objects into queues,
 * one queue per string key.
 */
using AppClient.Properties;
using AppClient.Script;
using AppControl;
using AppHelper;
using DevOperate;
using DevOperate.Standard;
using FirmwareUpdate;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AppClient
{
    public partial class Frm003 : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// Being static, one map serves every Frm003 instance, and each key's queue hands back its
        /// frames oldest first.
        /// </summary>
        public static Dictionary<string, Queue<DataFrame>> _tempDic = new Dictionary<string, Queue<DataFrame>>();
    }
}
