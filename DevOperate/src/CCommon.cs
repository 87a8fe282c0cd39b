using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AppHelper;

namespace DevOperate
{
	/// <summary>
	/// 通用方法
	/// </summary>
	public static class CCommon
	{
		/// <summary>
		/// 保存系统设置到程序目录下的 SystemSet.dat
		/// </summary>
		public static bool SaveSystemSet()
		{
			try
			{
				string path = Application.StartupPath + "\\SystemSet.dat";
				// Serialization runs before the file is opened, so a serialization failure leaves
				// the old file untouched.
				byte[] bytes = ObjHelper.SerializeObject(CSysMess.SystemSet);
				// FileMode.Create truncates an existing file, so a shorter blob leaves no stale
				// tail.
				using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					fs.Write(bytes, 0, bytes.Length);
				}
				return true;
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(CSysMess.DBConnecting, ex);
				return false;
			}
		}

		/// <summary>
		/// 新设备键
		/// </summary>
		public static string BuiltNewKey()
		{
			return Guid.NewGuid().ToString();
		}

		/// <summary>
		/// 表中 column 列的下一个编号（最大值加 1，至少 start 加 1）；prefix 不为空时返回 prefix 加编号
		/// </summary>
		public static object AutoId(string prefix, int start, string column, DataTable dt)
		{
			// Starting at start means a null or empty table gives start + 1. With prefix "D" and
			// start 0, rows "D3" and "D7" give "D8".
			int max = start;
			if (dt != null)
			{
				foreach (DataRow row in dt.Rows)
				{
					// Deleted rows throw when their current values are read, so they are skipped
					// and their numbers can be issued again.
					if (row.RowState == DataRowState.Deleted) continue;
					string val = row[column].ToString();
					if (prefix.Length > 0 && val.StartsWith(prefix)) val = val.Substring(prefix.Length);
					int n;
					// Text that does not parse after the prefix is stripped (e.g. "DX") is
					// ignored.
					if (int.TryParse(val, out n) && n > max) max = n;
				}
			}
			// The return type depends on prefix: a string when one is given, an int otherwise.
			if (prefix.Length > 0)
			{
				return prefix + (max + 1);
			}
			return max + 1;
		}

		/// <summary>
		/// XML 文本转为表（DataSet 的第一个表）
		/// </summary>
		public static DataTable XmlStrToDt(string xml)
		{
			DataSet ds = new DataSet();
			using (StringReader sr = new StringReader(xml))
			{
				ds.ReadXml(sr);
			}
			// XML with no tables gives an empty table, not null.
			return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
		}

		/// <summary>
		/// 读取 EQ 预设文件
		/// </summary>
		public static DevEqPreset ReadEqPreset(string path)
		{
			byte[] bytes = File.ReadAllBytes(path);
			// as gives null when the file holds another type; bytes the formatter cannot read
			// throw instead.
			return ObjHelper.DeserializeObject(bytes) as DevEqPreset;
		}

		/// <summary>
		/// 按表中各行的状态生成 insert/update/delete 语句；keyCols 为逗号分隔的主键列
		/// </summary>
		public static List<string> AutoSql(string table, DataTable dt, string keyCols)
		{
			SqlList sqlList = new SqlList();
			string[] keys = keyCols.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			// Unchanged and Detached rows produce no statement.
			foreach (DataRow row in dt.Rows)
			{
				// Each statement has its own parameter list, so numbering restarts at @p0.
				List<object> vals = new List<object>();
				switch (row.RowState)
				{
					case DataRowState.Added:
						{
							List<string> cols = new List<string>();
							List<string> marks = new List<string>();
							foreach (DataColumn col in dt.Columns)
							{
								cols.Add(col.ColumnName);
								marks.Add(Mark(vals, row[col]));
							}
							sqlList.Add("insert into " + table + "(" + string.Join(",", cols.ToArray()) + ") values(" + string.Join(",", marks.ToArray()) + ")", vals.ToArray());
						}
						break;
					case DataRowState.Modified:
						{
							List<string> sets = new List<string>();
							foreach (DataColumn col in dt.Columns)
							{
								sets.Add(col.ColumnName + "=" + Mark(vals, row[col]));
							}
							// Key values come after the SET values, so their numbers continue:
							// three columns give @p0..@p2 in SET and @p3 in WHERE.
							string where = KeyWhere(vals, row, keys);
							sqlList.Add("update " + table + " set " + string.Join(",", sets.ToArray()) + " where " + where, vals.ToArray());
						}
						break;
					case DataRowState.Deleted:
						{
							string where = KeyWhere(vals, row, keys);
							sqlList.Add("delete from " + table + " where " + where, vals.ToArray());
						}
						break;
				}
			}
			return sqlList;
		}

		private static string KeyWhere(List<object> vals, DataRow row, string[] keys)
		{
			List<string> conds = new List<string>();
			foreach (string key in keys)
			{
				// The Original version lets a changed key still match the stored row, and it is
				// the only version a Deleted row has.
				conds.Add(key + "=" + Mark(vals, row[key, DataRowVersion.Original]));
			}
			return string.Join(" and ", conds.ToArray());
		}

		/// <summary>
		/// 值作为参数 @pN 加入列表，返回其名
		/// </summary>
		private static string Mark(List<object> vals, object value)
		{
			vals.Add(value);
			return "@p" + (vals.Count - 1);
		}

		/// <summary>
		/// 数字文本数组转为字节数组；isDec 为 true 时按十进制，否则按十六进制
		/// </summary>
		public static byte[] ArrStringToArrByte(string[] items, bool isDec)
		{
			byte[] bytes = new byte[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				// Either parse throws on text outside 0..255 (00..FF in hex); no partial array is
				// returned.
				bytes[i] = isDec ? byte.Parse(items[i].Trim()) : Convert.ToByte(items[i].Trim(), 16);
			}
			return bytes;
		}

		/// <summary>
		/// 前 len 个字节的十六进制文本（无分隔），用作设备键
		/// </summary>
		public static string ByteArrToStr(byte[] data, int len)
		{
			StringBuilder sb = new StringBuilder();
			// A len past the array end is clipped: {0x0A, 0xFF} with len 4 gives "0AFF".
			for (int i = 0; i < len && i < data.Length; i++)
			{
				sb.Append(data[i].ToString("X2"));
			}
			return sb.ToString();
		}

		/// <summary>
		/// 前 len 个字节的十六进制文本，以空格分隔，如 "FF 01 05 4B "
		/// </summary>
		public static string ByteToString(byte[] data, int len)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < len && i < data.Length; i++)
			{
				sb.Append(data[i].ToString("X2"));
				// A space follows the last byte too.
				sb.Append(' ');
			}
			return sb.ToString();
		}

		/// <summary>
		/// 把 src 中与 dst 同名的列的值复制到 dst
		/// </summary>
		public static void MergeDataRow(ref DataRow dst, DataRow src)
		{
			foreach (DataColumn col in src.Table.Columns)
			{
				// Columns only in dst keep their values; dst's column type must accept src's
				// value.
				if (dst.Table.Columns.Contains(col.ColumnName))
				{
					dst[col.ColumnName] = src[col];
				}
			}
		}

		/// <summary>
		/// 数字文本数组转为 uint 数组
		/// </summary>
		public static uint[] ToUInt32Array(string[] items)
		{
			uint[] vals = new uint[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				// Negative or non-numeric text throws.
				vals[i] = uint.Parse(items[i].Trim(), CSysMess.dbCultureInfo);
			}
			return vals;
		}
	}
}
