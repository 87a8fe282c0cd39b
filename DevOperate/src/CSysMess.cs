/*
 * Holds the process-wide state that the other classes read directly. This includes the project
 * device table used by DevFactory and DevHelper, the per-proid module and default-value tables,
 * the database handle, link settings, the interface language and a set of mode flags. Nothing here
 * is synchronized. ProjectDt and GroupDt stay null until DevHelper.InlitTable runs, and the
 * DevFactory lookups check for that null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DevOperate
{
	/// <summary>
	/// 系统全局信息
	/// </summary>
	public static class CSysMess
	{
		/// <summary>工程设备表（DevHelper.InlitTable 建立）</summary>
		public static DataTable ProjectDt;
		/// <summary>当前设备行</summary>
		public static DataRow CurDevRow;
		/// <summary>系统设置</summary>
		public static SystemSet SystemSet;
		/// <summary>模块地址表，键为 proid</summary>
		public static Dictionary<uint, DataTable> ModuleDt = new Dictionary<uint, DataTable>();
		/// <summary>默认参数表，键为 proid</summary>
		public static Dictionary<uint, DataTable> DefValueDt = new Dictionary<uint, DataTable>();
		/// <summary>语言文字表</summary>
		public static DataTable TextDt;
		/// <summary>设备型号表</summary>
		public static DataTable DevListDt;
		/// <summary>联调分组表</summary>
		public static DataTable GroupDt;
		/// <summary>数据库</summary>
		public static AppHelper.DbOleCtrl DB;
		/// <summary>数据库连接字符串</summary>
		public static string DBConnecting;
		/// <summary>串口名（或 USB）</summary>
		public static string Port;
		/// <summary>波特率</summary>
		public static int BaudRate;
		/// <summary>界面语言 L001..L004</summary>
		public static string SysLang = "L001";
		/// <summary>EQ 预设个数</summary>
		public static int EqPresetCount = 50;
		/// <summary>数据库中数值的格式</summary>
		public static CultureInfo dbCultureInfo = CultureInfo.InvariantCulture;
		/// <summary>通讯端口已连接</summary>
		public static bool Connected;
		public static int ProMode;
		public static bool Saved;
		public static string companyName;
		public static string SavePath;
		public static string Ver;
		public static string VerDate;
		public static bool IsAddNew;
		public static bool IsEditAddr;
		public static bool IsAdmin;
		/// <summary>网络版</summary>
		public static bool IsNetEdition
		{
			// Reads false rather than throwing while SystemSet is still unassigned, and is true
			// only for the Network value of SysEdition.
			get { return SystemSet != null && SystemSet.Edition == (int)SysEdition.Network; }
		}
		public static bool IsReadVu;
		public static bool Offline;
		public static bool isTesting;
	}
}
