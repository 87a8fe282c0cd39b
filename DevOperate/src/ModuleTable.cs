/*
 * Holds one XML string per model name in two static classes, one for module addresses and one for
 * default parameters. Every string here is an empty NewDataSet root element, so converting any of
 * them yields no tables and no rows. The fields are static and not readonly, so any code can
 * assign real XML to a model's field while the program runs.
 */
using System;

namespace DevOperate
{
	/// <summary>
	/// 各型号的模块地址表（XML 文本，供 CCommon.XmlStrToDt；程序从 data\\data.mdb 读取，这里不带行）
	/// </summary>
	public static class ModuleTable
	{
		/// <summary>
		/// ModuleTable and DevDefParmTable declare the same fourteen model names, so one model name
		/// matches one field in each class.
		/// </summary>
		public static string DA3013A = "<NewDataSet />";
		public static string DA3013B = "<NewDataSet />";
		public static string DA3022A = "<NewDataSet />";
		public static string DA3022B = "<NewDataSet />";
		public static string DA3024A = "<NewDataSet />";
		public static string DA3024B = "<NewDataSet />";
		public static string DA3044 = "<NewDataSet />";
		public static string DA3046 = "<NewDataSet />";
		public static string DA3048 = "<NewDataSet />";
		public static string DA3088 = "<NewDataSet />";
		public static string DAS122A = "<NewDataSet />";
		public static string DAS122B = "<NewDataSet />";
		public static string DAS124A = "<NewDataSet />";
		public static string DAS124B = "<NewDataSet />";
	}

	/// <summary>
	/// 各型号的默认参数表（XML 文本，供 CCommon.XmlStrToDt；程序从 data\\data.mdb 读取，这里不带行）
	/// </summary>
	public static class DevDefParmTable
	{
		public static string DA3013A = "<NewDataSet />";
		public static string DA3013B = "<NewDataSet />";
		public static string DA3022A = "<NewDataSet />";
		public static string DA3022B = "<NewDataSet />";
		public static string DA3024A = "<NewDataSet />";
		public static string DA3024B = "<NewDataSet />";
		public static string DA3044 = "<NewDataSet />";
		public static string DA3046 = "<NewDataSet />";
		public static string DA3048 = "<NewDataSet />";
		public static string DA3088 = "<NewDataSet />";
		public static string DAS122A = "<NewDataSet />";
		public static string DAS122B = "<NewDataSet />";
		public static string DAS124A = "<NewDataSet />";
		public static string DAS124B = "<NewDataSet />";
	}
}
