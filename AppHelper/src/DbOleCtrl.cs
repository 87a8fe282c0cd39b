using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace AppHelper
{
    /// <summary>
    /// Runs SQL against the program's data file. Each call opens its own connection and closes
    /// it when done, so one instance can be shared by all forms.
    /// </summary>
    public class DbOleCtrl
    {
        private readonly string _connection;

        public DbOleCtrl(string connection)
        {
            this._connection = connection;
        }

        /// <summary>
        /// Runs a query and returns its rows.
        /// </summary>
        public DataTable ExecSql(string sql)
        {
            return ExecSql(sql, false);
        }

        /// <summary>
        /// Runs a query and returns its rows. With withKey the table also gets the key and
        /// constraints of the database table (primary key, read-only and auto-increment
        /// columns), which suits look-up tables; without it the columns are plain, so a caller
        /// can fill in every column of rows it adds itself.
        /// </summary>
        public DataTable ExecSql(string sql, bool withKey)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = new SqliteConnection(this._connection))
            using (SqliteDataAdapter da = new SqliteDataAdapter(sql, conn))
            {
                if (withKey)
                {
                    da.FillSchema(dt, SchemaType.Source);
                    // SQLite keeps text of any length whatever length a column declares, so
                    // the table does not limit it either.
                    foreach (DataColumn column in dt.Columns)
                    {
                        if (column.DataType == typeof(string))
                            column.MaxLength = -1;
                    }
                }
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Runs each query of the list and returns a DataSet with one table per query, in the
        /// order of the list.
        /// </summary>
        public DataSet ExecSqlList(List<string> sqlList)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection conn = new SqliteConnection(this._connection))
            {
                conn.Open();
                for (int i = 0; i < sqlList.Count; i++)
                {
                    DataTable dt = new DataTable("Table" + i);
                    using (SqliteDataAdapter da = new SqliteDataAdapter(sqlList[i], conn))
                    {
                        da.Fill(dt);
                    }
                    ds.Tables.Add(dt);
                }
            }
            return ds;
        }

        /// <summary>
        /// Runs a query and returns the first column of its first row as text. No row or a
        /// NULL value gives an empty string.
        /// </summary>
        public string OneExecSql(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection(this._connection))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                conn.Open();
                object value = cmd.ExecuteScalar();
                if (value == null || value == DBNull.Value)
                    return "";
                return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Runs the statements of the list in one transaction. Returns true when all of them
        /// succeed; otherwise nothing is kept, the error is logged and false is returned.
        /// </summary>
        public bool NoExecSqlList(List<string> sqlList)
        {
            using (SqliteConnection conn = new SqliteConnection(this._connection))
            {
                conn.Open();
                using (SqliteTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        SqlList withValues = sqlList as SqlList;
                        for (int i = 0; i < sqlList.Count; i++)
                        {
                            using (SqliteCommand cmd = new SqliteCommand(sqlList[i], conn, tran))
                            {
                                object[] values = withValues == null ? new object[0] : withValues.Values[i];
                                for (int p = 0; p < values.Length; p++)
                                    cmd.Parameters.AddWithValue("@p" + p, values[p]);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tran.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        LogHelper.WriteLog(this._connection, ex);
                        return false;
                    }
                }
            }
        }
    }
}
