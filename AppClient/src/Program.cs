/*
 * Starts the desktop client. Main calls Init, then FirstForm, and runs the returned form's message
 * loop. Init fills static state on DevOperate.CSysMess: the language, the version and name shown
 * by the program, a database connection, the text for the chosen language, the enabled devices
 * and, for each device, its module and parameter tables. FirstForm then picks the first window
 * from the stored edition, so it must run after Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Data;

using AppControl;

namespace AppClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Any exception from start-up, form construction or the message loop is shown in full
            // in a dialog, and then the program ends.
            try
            {
                Init();
                Form first = FirstForm();
                if (first != null)
                    Application.Run(first);
            }
            catch (Exception err)
            {
                new DevOperate.FrmMessBox(err.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand).ShowDialog();
            }
        }

        /// <summary>
        /// 启动：读取设置、语言与数据库（SysLang、DevList、每个型号的 ModIndex 与 Param），挂接窗体样式
        /// </summary>
        internal static void Init()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            AppCommon.InitiSystemSet();
            DevOperate.CSysMess.IsAdmin = false;
            // The values "1" to "4" map to the language ids L001 to L004. Any other value, or no
            // setting, leaves SysLang as it was.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["DefaultLanguage"]))
            {
                switch(ConfigurationManager.AppSettings["DefaultLanguage"])
                {
                    case "1":
                        DevOperate.CSysMess.SysLang = "L001";
                        break;
                    case "2":
                        DevOperate.CSysMess.SysLang = "L002";
                        break;
                    case "3":
                        DevOperate.CSysMess.SysLang = "L003";
                        break;
                    case "4":
                        DevOperate.CSysMess.SysLang = "L004";
                        break;
                }
            } 
            // These are built-in defaults. They are replaced below when AppCfg returns a config
            // for the program name, and an empty program name keeps the default name.
            DevOperate.CSysMess.Ver = "V1.1.19";
            DevOperate.CSysMess.VerDate = "2017-06-08";
            DevOperate.CSysMess.isTesting = false;
            DevOperate.CSysMess.companyName="ZZ-3024A";
            if (AppCfg.GetAppConfig(AppCommon.ProName)!=null)
            {
                DevOperate.CSysMess.Ver = AppCfg.CurrentAppConfig.Ver;
                DevOperate.CSysMess.VerDate = AppCfg.CurrentAppConfig.VerDate;
                if(AppCfg.CurrentAppConfig.Programname!="")
                    DevOperate.CSysMess.companyName = AppCfg.CurrentAppConfig.Programname;
            }
            // The Access file is read from data\data.mdb under the executable's folder.
            string dbPath = Application.StartupPath + "\\data\\" + "data.mdb";
            string dbStr = AppHelper.DbOpt.GetDBTypeString("", dbPath, "", "",
                AppHelper.DataBaseUseType.DATA_BASE_TYPE_USE_ACCESS_MDB
                );
            DevOperate.CSysMess.DBConnecting = dbStr;
            DevOperate.CSysMess.DB = new AppHelper.DbOleCtrl(dbStr);
            // The language id chosen above is concatenated straight into the query text.
            DevOperate.CSysMess.TextDt = DevOperate.CSysMess.DB.ExecSql("select * from SysLang where langid='" + DevOperate.CSysMess.SysLang + "'", true);
            DataTable dt = DevOperate.CSysMess.DB.ExecSql("select * from DevList where enable='T'");
            DevOperate.CSysMess.DevListDt = dt;
            // Each enabled device gets one batch of two queries. Table 0 (ModIndex) and table 1
            // (Param) are stored under its proid; for example, proid 5 fills ModuleDt[5] and
            // DefValueDt[5]. The proid must convert to UInt32, or Main's handler reports the
            // error.
            foreach (DataRow dr in dt.Rows)
            {
                List<string> sqllist = new List<string>();
                sqllist.Add("select * from ModIndex where proid=" + dr["proid"]);
                sqllist.Add("select * from Param where proid=" + dr["proid"]);
                DataSet ds = DevOperate.CSysMess.DB.ExecSqlList(sqllist);
                UInt32 tmp = Convert.ToUInt32(dr["proid"].ToString());
                DevOperate.CSysMess.ModuleDt[tmp] = ds.Tables[0];
                DevOperate.CSysMess.DefValueDt[tmp] = ds.Tables[1];
            } 
            // The style and icon loaders are hooked onto Win8Form's static events before the first
            // form is built.
            Win8Form.LoadStyleCfg += new Win8Form.LoadStyleHandler(FormBase.LoadStyle);
            Win8Form.StaticLoad += new EventHandler(Win8Base.LoadIcon);
        }

        /// <summary>
        /// 按所存的版本选出第一个窗体
        /// </summary>
        internal static Form FirstForm()
        {
            // An edition that matches no case opens no window (null), and the application exits.
            switch (DevOperate.CSysMess.SystemSet.Edition)
            {
                case (int)DevOperate.SysEdition.OnlyLocal:
                    return new FrmLogin();
                case (int)DevOperate.SysEdition.SingleDevice:
                    // The stored colour setting must be a valid index into ColorList. The same
                    // holds for the network colour below.
                    ControlMess.AppColor = ControlMess.ColorList[DevOperate.CSysMess.SystemSet.PersonalColor];
                    return new FrmMainSingle();
                case (int)DevOperate.SysEdition.Network:
                    ControlMess.AppColor = ControlMess.ColorList[DevOperate.CSysMess.SystemSet.NetWorkColor];
                    return new FrmMain();
            }
            return null;
        }
    }
}
