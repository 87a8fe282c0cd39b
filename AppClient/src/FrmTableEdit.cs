/*
 * Base dialog for editing one database table in a grid. Subclasses set TableName, KeyCols and,
 * optionally, RowFilter and NewRowValues in their constructor. Load reads the whole table, turns
 * NewRowValues into column defaults for new grid rows, and binds a filtered view. Save commits
 * pending grid edits, has CCommon.AutoSql build statements from the table's changes and KeyCols,
 * and runs them as one list. On success it accepts the changes and calls AfterSave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 数据表维护窗口的基类：表格显示一张表（或其中一部分行），保存时把增删改写回数据库
    /// </summary>
    public partial class FrmTableEdit : Win8Base
    {
        private DataTable _dt;

        /// <summary>
        /// 数据库中的表名
        /// </summary>
        protected string TableName { get; set; }

        /// <summary>
        /// 主键列（逗号分隔），用于生成修改和删除语句
        /// </summary>
        protected string KeyCols { get; set; }

        /// <summary>
        /// 只显示满足条件的行（DataView 过滤表达式），新行取 NewRowValues 的值
        /// </summary>
        protected string RowFilter { get; set; }

        /// <summary>
        /// 新增行的默认值
        /// </summary>
        protected Dictionary<string, object> NewRowValues = new Dictionary<string, object>();

        public FrmTableEdit()
        {
            InitializeComponent();
        }

        private void FrmTableEdit_Load(object sender, EventArgs e)
        {
            btn_Save.BaseColor = btn_Close.BaseColor = ControlMess.AppColor;
            // Without a table name nothing is loaded, and Save then does nothing because _dt stays
            // null.
            if (string.IsNullOrEmpty(TableName)) return;
            _dt = CSysMess.DB.ExecSql("select * from " + TableName);
            foreach (KeyValuePair<string, object> item in NewRowValues)
            {
                // Keys with no matching column are ignored.
                if (_dt.Columns.Contains(item.Key)) _dt.Columns[item.Key].DefaultValue = item.Value;
            }
            DataView dv = new DataView(_dt);
            // The filter only hides rows in the grid. Table and RefreshTextDt still see every
            // loaded row.
            if (!string.IsNullOrEmpty(RowFilter)) dv.RowFilter = RowFilter;
            dgv.DataSource = dv;
        }

        /// <summary>
        /// 读入的整张表
        /// </summary>
        protected DataTable Table
        {
            get { return _dt; }
        }

        /// <summary>
        /// 用表中当前语言的行刷新 CSysMess.TextDt
        /// </summary>
        protected void RefreshTextDt()
        {
            DataView dv = new DataView(_dt);
            dv.RowFilter = "langid=" + FilterValue(CSysMess.SysLang);
            // The loaded table needs a langid column. Rows in other languages are left out of the
            // new text table.
            CSysMess.TextDt = dv.ToTable();
        }

        /// <summary>
        /// 过滤表达式中的文字值
        /// </summary>
        protected static string FilterValue(string value)
        {
            // Quotes are doubled: it's becomes 'it''s', and null becomes ''.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// 保存成功后执行
        /// </summary>
        protected virtual void AfterSave()
        {
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (_dt == null) return;
            dgv.EndEdit();
            // Ends the edit of the current row in the binding, so a row still being typed is
            // counted as a change.
            BindingContext[dgv.DataSource].EndCurrentEdit();
            List<string> sqlList = CCommon.AutoSql(TableName, _dt, KeyCols);
            // With no changes, the dialog returns OK without touching the database or calling
            // AfterSave.
            if (sqlList.Count == 0)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            if (CSysMess.DB.NoExecSqlList(sqlList))
            {
                // Changes are accepted only after the statements succeed, so changes that fail
                // stay pending and can be saved again.
                _dt.AcceptChanges();
                AfterSave();
                DialogResult = DialogResult.OK;
            }
            else
            {
                AppCommon.ShowTips("M0013");
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
