using System.Collections.Generic;

namespace AppHelper
{
    /// <summary>
    /// SQL statements with their parameter values: statement i binds @p0, @p1, … to Values[i].
    /// DbOleCtrl.NoExecSqlList binds them when it is handed such a list.
    /// </summary>
    public class SqlList : List<string>
    {
        public readonly List<object[]> Values = new List<object[]>();

        public void Add(string sql, params object[] values)
        {
            base.Add(sql);
            this.Values.Add(values);
        }
    }
}
