/*
 * Base form that, on load, applies a configured style to itself and its child controls through
 * reflection, runs the shared system setup, and sets an icon. LoadStyle fetches the style set and
 * LoadSubStyle walks it recursively. IsLink and IsNetLink parse strings that derived forms supply,
 * to decide whether a module parameter is linked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AppControl;
using System.IO;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 窗口基类
    /// </summary>
    public partial class FormBase : Form
    {
        #region 字段

        private bool _readVu = false;

        #endregion

        #region 构造

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormBase()
        {
            InitializeComponent();
        }
        #endregion

        #region 静态方法

        /// <summary>
        /// 加载控件样式
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="classname"></param>
        public static void LoadStyle(Control frm, string classname)
        {
            // The style set is keyed by program name and class name; OnLoad passes the runtime
            // type name, so each derived form gets its own entry.
            AppStyleCfg style = AppStyleCfg.GetAppStyle(AppCommon.ProName, classname);
            LoadSubStyle(frm, style);
        }

        /// <summary>
        /// 加载子控件样式
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="map"></param>
        private static void LoadSubStyle(Control ctrl, AppStyleCfg map)
        {
            // Keys are control names. Controls.Find with true searches all descendants, and only
            // the first match is styled; names with no match are skipped.
            foreach (KeyValuePair<string, AppStyleCfg> m in map.SubStyleMap)
            {
                Control[] cs = ctrl.Controls.Find(m.Key, true);
                if (cs.Length == 0) continue;
                Control csub = cs[0];
                LoadSubStyle(csub, m.Value);

            }
            // Keys are short type names without namespace, so one entry styles every field of that
            // type that holds a Control.
            foreach (KeyValuePair<string, AppStyleCfg> m in map.SubTypeStyleMap)
            {
                // Non-public fields come only from the runtime type, not from its base classes.
                FieldInfo[] fs = ctrl.GetType().GetFields(BindingFlags.Instance |
                                                         BindingFlags.Public | BindingFlags.NonPublic);
                foreach (FieldInfo fi in fs)
                {
                    if (fi.FieldType.Name == m.Key)
                    {
                        Control csub = fi.GetValue(ctrl) as Control;
                        if (csub == null) continue;
                        LoadSubStyle(csub, m.Value);
                    }

                }
            };
            // Child styles are applied before this control's own attributes. Each value is text
            // converted by property type; other types are left unchanged, and a value that fails
            // to parse throws.
            Type type = ctrl.GetType();
            foreach (KeyValuePair<string, string> attr in map.AttributeMap)
            {
                PropertyInfo p = type.GetProperty(attr.Key, BindingFlags.Instance | BindingFlags.Public |
                                                            BindingFlags.NonPublic);
                if (p != null)
                {
                    // The literal text null clears the property whatever its type; dates are
                    // eight-digit year-month-day, images come from AppResource by name.
                    if (attr.Value == "null") p.SetValue(ctrl, null, null);
                    else if (p.PropertyType.IsEnum)
                    {
                        p.SetValue(ctrl, Enum.Parse(p.PropertyType, attr.Value), null);
                    }
                    else if (p.PropertyType == typeof(string)) p.SetValue(ctrl, attr.Value, null);
                    else if (p.PropertyType == typeof(int)) p.SetValue(ctrl, int.Parse(attr.Value), null);
                    else if (p.PropertyType == typeof(double)) p.SetValue(ctrl, double.Parse(attr.Value), null);
                    else if (p.PropertyType == typeof(float)) p.SetValue(ctrl, float.Parse(attr.Value), null);
                    else if (p.PropertyType == typeof(DateTime))
                        p.SetValue(ctrl, DateTime.ParseExact(attr.Value, "yyyyMMdd", null), null);
                    else if (p.PropertyType == typeof(short)) p.SetValue(ctrl, short.Parse(attr.Value), null);
                    else if (p.PropertyType == typeof(byte)) p.SetValue(ctrl, byte.Parse(attr.Value), null);
                    else if (p.PropertyType == typeof(bool)) p.SetValue(ctrl, bool.Parse(attr.Value), null);
                    else if (p.PropertyType == typeof(Image)) p.SetValue(ctrl, AppResource.GetResource(attr.Value), null);
                    else if (p.PropertyType == typeof(Color))
                        p.SetValue(ctrl, AppStyleCfg.ToColor(attr.Value), null);

                }
                else if (attr.Key == "IsTop" && true.ToString() == attr.Value)
                {
                    // IsTop is handled only when no property has that name, and the value must
                    // equal True exactly.
                    ctrl.BringToFront();
                }
            }


        }

        #endregion

        /// <summary>
        /// 加载配置样式
        /// </summary>
        /// <param name="className"></param>
        protected void LoadStyleCfg(string className)
        {
            // Skipped in the designer so styles are not applied while the form is edited.
            if (!DesignMode) LoadStyle(this, className);
        }

        /// <summary>
        /// 读电平传递
        /// </summary>
        public bool ReadVu
        {
            get
            {
                return _readVu;
            }
            set
            {
                _readVu = value;
                // CSysMess.IsReadVu is shared, so the last ReadVu assignment on any form wins.
                CSysMess.IsReadVu = this._readVu;
            }
        }

        public ContextMenuStrip FormContextMenu { get; set; }

        /// <summary>
        /// 通道联调组（设备行的 ingains 或 outgains），由派生窗体给出
        /// </summary>
        protected virtual string LinkGains
        {
            // The empty default makes IsLink return false with an empty channel name.
            get { return ""; }
        }

        /// <summary>
        /// 组网联调参数，由派生窗体给出
        /// </summary>
        protected virtual string NetLinkPara
        {
            get { return ""; }
        }

        /// <summary>
        /// 通道联调判断
        /// </summary>
        protected bool IsLink(string chntype, string module, string paraname, out string chnname)
        {
            // LinkGains is a |-separated list of groups name-x-modules, where modules is a
            // .-separated list of module=parameters; the first group LinkGroupHas accepts is used.
            string[] data = LinkGains.Split('|');
            string temp = "";
            foreach (string item in data)
            {
                if (AppCommon.LinkGroupHas(item, chntype.ToUpper()))
                {
                    temp = item;
                    break;
                }
            }

            // Set before any check, so callers get the group name even on false.
            chnname = temp.Split('-')[0];
            if (temp.Split('-').Length < 3) return false;
            string[] moduledata = temp.Split('-')[2].Split('.');
            for (int i = 0; i < moduledata.Length; i++)
            {
                // Example: group A-1-EQ=gain.DYN=ratio, module DYN, paraname rat: the second entry
                // matches because ratio contains rat, so true.
                if (moduledata[i].Split('=')[0] == module
                    && moduledata[i].Split('=')[1].Contains(paraname))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 组网联调判断
        /// </summary>
        public bool IsNetLink(string chntype, string module, string paraname)
        {
            string netPara = NetLinkPara;
            if (string.IsNullOrEmpty(netPara)) return false;

            string[] moduledata = netPara.Split('.');
            for (int i = 0; i < moduledata.Length; i++)
            {
                if (moduledata[i].Split('=')[0] == module)
                {
                    // An empty paraname matches the module as a whole.
                    if (paraname == "" || moduledata[i].Split('=')[1].Contains(paraname))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            LoadStyleCfg(GetType().Name);

            AppCommon.InitilSystemSet(this, this.FormContextMenu);

            try
            {
                string path = Application.StartupPath;
                if (AppCfg.CurrentAppConfig != null)
                {
                    // There is no fallback folder, and any failure keeps the current icon.
                    path = path + "\\img\\" + AppCfg.CurrentAppConfig.Name;
                }
                if (File.Exists(path + "\\main.ico"))
                {
                    Icon icon = new Icon(path + "\\main.ico");
                    this.Icon = icon;
                }
            }
            catch
            { }

            // Called last so derived Load handlers run after styling and setup.
            base.OnLoad(e);
        }
    }
}
