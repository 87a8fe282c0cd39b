/*
 * Loads the enabled nicknames for the product id in DevRow into a DataTable bound to the grid. The
 * Add, Delete, Save, Import and Export buttons edit that one table, and Delete and Save then pass
 * it to CCommon.AutoSql with the key list proid,devNum to get the statements to run. Add and
 * Import number new rows on from the highest devNum in the database, and Save renumbers every row
 * from 1 before saving. The write handlers only accept a row whose RowState is Unchanged, so a
 * name has to be saved before it can be sent to the device. DevRow must be set before the form
 * loads, because Load, Add, Import and both write paths read proid or mess from it.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevOperate;
using AppControl;
using System.Text.RegularExpressions;

namespace AppClient
{
    /// <summary>
    /// This dialog manages the stored nicknames for one product type and writes the selected one to
    /// the device.
    /// </summary>
    public class FrmNameManage : Win8Base
    {
        private MyPanel myPanel1;
        private MyBaseButton btn_Add;
        private MyBaseButton btn_Write;
        private MyBaseButton btn_Save;
        private MyBaseButton btn_Del;
        private MyPanel myPanelButton;
        private MyBaseButton btn_Import;
        private MyBaseButton btn_Export;
        private MyPanel myPanelShow;
        private MyDataGrid datagrid;
        private MyBaseButton btn_Close;
        /// <summary>
        /// Only devName is visible in the grid. The devNum and isEnable columns are hidden but
        /// still bound, so their values stay in the DataTable for the handlers to read.
        /// </summary>
        private DataGridViewTextBoxColumn devNum;
        private DataGridViewTextBoxColumn devName;
        private DataGridViewTextBoxColumn isEnable;
        private IContainer components = null;

        /// <summary>
        /// SetColor has to run after InitializeComponent, because the buttons it colours are
        /// created there and would still be null before it.
        /// </summary>
        public FrmNameManage()
        {
            InitializeComponent();
            SetColor();
        }

        /// <summary>
        /// This is the device row the dialog works on. It must hold proid, and a DevMess in mess.
        /// WriteDev updates devname on it.
        /// </summary>
        public DataRow DevRow { get; 
            set; }

        /// <summary>
        /// 加载设备昵称列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNameManage_Load(object sender, EventArgs e)
        {
            // Only the three designed columns are shown, bound through their DataPropertyName.
            this.datagrid.AutoGenerateColumns = false;
            // Only the two headers are translated through AppCommon.GetText. The hidden isEnable
            // column keeps its designer text.
            this.datagrid.Columns["devNum"].HeaderText = AppCommon.GetText("C0082");
            this.datagrid.Columns["devName"].HeaderText = AppCommon.GetText("C0083");

            // This throws if proid is not a non-negative number. DevRow must be set before the
            // form loads.
            uint proid = Convert.ToUInt32(this.DevRow["proid"].ToString());
            // Only enabled names for this product are listed, in devNum order.
            System.Data.DataTable dt = CSysMess.DB.ExecSql("select * from DevName where isEnable = 'T' and proid="+proid+" order by devNum", false);
            // Every other handler reads this same table back through DataSource. The RowState that
            // edits give its rows is what Save, Delete and the write checks depend on.
            this.datagrid.DataSource = dt;
        }

        /// <summary>
        /// 写出设备昵称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteDev_Click(object sender, EventArgs e)
        {
            // MultiSelect is off and whole rows are selected, so there is at most one selected
            // row. With none selected, nothing is written.
            if (this.datagrid.SelectedRows.Count == 0) return;

            System.Data.DataRow devRow = this.DevRow;
            // The as cast gives null if mess does not hold a DevMess, and the DevName access below
            // then throws.
            DevMess devMess = devRow["mess"] as DevMess;
            DataGridViewRow row = this.datagrid.SelectedRows[0];

            // Only rows in the Unchanged state can be written, so a name that was added or edited
            // but not saved is rejected. After Save or Delete succeeds, AcceptChanges puts the
            // rows back in this state.
            if ((row.DataBoundItem as DataRowView).Row.RowState != DataRowState.Unchanged)
            {
                AppCommon.ShowTips("M0071");
                return;
            }
            // PadRight only lengthens. A 10-character name gets 14 trailing spaces to fill 24
            // characters.
            string devName = row.Cells["devName"].Value.ToString().PadRight(24, ' ');
            devMess.DevName.DevName = devName.ToCharArray();
            // The frame is built from the same DevRow whose DevMess was just filled, under the
            // D0001_DevName function index.
            FrameBuild.BuildFrame(devRow, devMess.DevName, CFunIndex.D0001_DevName, false);

            // The caller's row gets the trimmed name without the padding that went into the frame.
            this.DevRow["devname"] = row.Cells["devName"].Value.ToString().Trim();
            AppCommon.ShowTips("M0066");
            // Only this path and the factory-name write end with OK. Closing through the Close
            // button gives the caller the default result of a closed modal form instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddData_Click(object sender, EventArgs e)
        {
            // proid is read from DevRow again here rather than kept from Load, so the form always
            // uses the row's current value.
            uint proid = Convert.ToUInt32(this.DevRow["proid"].ToString());
            DataTable dt = this.datagrid.DataSource as DataTable;
            // NewRow takes the columns of the loaded table. devName stays DBNull until the user
            // types a name, and DBNull.ToString() is "", so Save rejects the row while it is still
            // empty.
            DataRow row = dt.NewRow();
            int devNum = 0;
            // The maximum is read from the database for this proid. An empty result means there
            // are no rows yet, and numbering starts at 1. A maximum of 7 gives 8.
            string maxNum = CSysMess.DB.OneExecSql("select Max(devNum) from DevName where proid="+proid);
            if (maxNum == "")
            {
                devNum = 1;
            }
            else
            {
                // This number only holds until the next save, because Save renumbers all rows in
                // table order before building its statements.
                devNum = Convert.ToInt32(maxNum)+1;
            }
            row["proid"] = proid;
            row["devNum"] = devNum;
            row["isEnable"] = "T";
            // The new row is in the Added state, so WriteDev refuses it until a save succeeds.
            dt.Rows.Add(row);

            // The new row is last because the name column cannot be sorted and the number column
            // is hidden.
            this.datagrid.Rows[this.datagrid.Rows.Count - 1].Selected = true;
            this.datagrid.FirstDisplayedScrollingRowIndex = this.datagrid.Rows.Count - 1;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelData_Click(object sender, EventArgs e)
        {
            if (this.datagrid.Rows.Count == 0) return;

            // The question is asked before the table is touched, so answering No leaves every row
            // as it was.
            if (DialogResult.Yes != AppCommon.ShowYesNoQuestion("M0065"))
            {
                return;
            }

            DataTable dt = this.datagrid.DataSource as DataTable;
            // The row deleted is the current row, which may differ from a selected row.
            DataRow row = (this.datagrid.CurrentRow.DataBoundItem as DataRowView).Row;
            string devNum = row["devNum"].ToString();
            // A row that was loaded from the database becomes Deleted and stays in the table until
            // AcceptChanges. A row that was added and never saved is removed at once, because
            // DataRow.Delete detaches rows in the Added state.
            row.Delete();

            List<string> sqlList = CCommon.AutoSql("DevName", dt, "proid,devNum");
            // An empty or null list ends the handler with no message and no database call.
            if (sqlList == null || sqlList.Count == 0) return;

            if (CSysMess.DB.NoExecSqlList(sqlList))
            {
                AppCommon.ShowTips("M0069");
                // The deleted row is dropped from the table only after the database call succeeds.
                dt.AcceptChanges();
            }
            else
            {
                // On failure the row keeps its Deleted state. The table is not restored.
                AppCommon.ShowTips("M0068");
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveData_Click(object sender, EventArgs e)
        {
            // Any exception is shown in a message box, and the table is left as it was at that
            // point.
            try
            {
                // The count is taken from the grid rows, which are the table rows the grid is
                // currently showing.
                if (this.datagrid.Rows.Count == 0) return;

                DataTable dt = this.datagrid.DataSource as DataTable;
                int i = 1;
                foreach (DataRow row in dt.Rows)
                {
                    // One empty name stops the whole save before anything is written.
                    if (row["devName"].ToString() == "")
                    {
                        AppCommon.ShowTips("M0070");
                        return;
                    }

                    //是否有汉字
                    string pat = @"[\u4e00-\u9fa5]";
                    // The pattern matches any one character in the CJK Unified Ideographs range. A
                    // single such character anywhere in the name, even among Latin letters, stops
                    // the whole save before any statement is built.
                    Regex regex = new Regex(pat);
                    Match m = regex.Match(row["devName"].ToString());
                    if (m.Success)
                    {
                        AppCommon.ShowTips("M0037");
                        return;
                    }
                    // Save renumbers devNum from 1 in table order, so rows numbered 3, 5 and 9
                    // become 1, 2 and 3.
                    row["devNum"] = i++;
                }
                // The statements are built only after the loop, so they already carry the new
                // devNum values and come only from rows that passed both checks.
                List<string> sqlList = CCommon.AutoSql("DevName", dt, "proid,devNum");
                // If there are no statements there is nothing to save, so the user is not asked to
                // confirm.
                if (sqlList == null || sqlList.Count == 0) return;

                // The user is asked only after every name has passed the checks and statements
                // exist. A rejected name never leads to this question.
                if (DialogResult.Yes != AppCommon.ShowYesNoQuestion("M0067"))
                {
                    return;
                }

                if (CSysMess.DB.NoExecSqlList(sqlList))
                {
                    AppCommon.ShowTips("M0024");
                    // Changes are accepted only on success. On failure the rows keep their pending
                    // state, and a later save sends them again.
                    dt.AcceptChanges();
                }
                else
                {
                    AppCommon.ShowTips("M0008");
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message text is shown, and any changes already made to the
                // table, such as renumbering, stay in place.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 设置按钮颜色
        /// </summary>
        private void SetColor()
        {
            // All seven buttons get the same colour, ControlMess.AppColor.
            Color m_Color = ControlMess.AppColor;
            this.btn_Add.BaseColor = m_Color;
            this.btn_Del.BaseColor = m_Color;
            this.btn_Save.BaseColor = m_Color;
            this.btn_Write.BaseColor = m_Color;
            this.btn_Close.BaseColor = m_Color;
            this.btn_Export.BaseColor = m_Color;
            this.btn_Import.BaseColor = m_Color;
        }

        /// <summary>
        /// xml导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportXML_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is disposed when the block ends, whether or not the user picked a
                // file.
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "XmlFile(*.xml)|*.xml";
                    dlg.FilterIndex = 1;
                    dlg.RestoreDirectory = true;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string exportFilePath = dlg.FileName;
                        DataTable dt = this.datagrid.DataSource as DataTable;
                        
                        // The XML is put together as text: a NewDataSet root with one tbl element
                        // for each row, holding devNum, devName and isEnable in that order. Rows
                        // added since the last save are exported too.
                        StringBuilder strBld = new StringBuilder();
                        strBld.Append("<?xml version=\"1.0\" encoding=\"gb2312\"?>");
                        strBld.Append(" <NewDataSet>");
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            strBld.Append("<tbl>");
                            strBld.Append("<devNum>");
                            strBld.Append(dt.Rows[i]["devNum"].ToString());
                            strBld.Append("</devNum>");
                            strBld.Append("<devName>");
                            // devName is free text and is escaped. devNum and isEnable are written
                            // as stored.
                            strBld.Append(System.Security.SecurityElement.Escape(dt.Rows[i]["devName"].ToString()));
                            strBld.Append("</devName>");
                            strBld.Append("<isEnable>");
                            strBld.Append(dt.Rows[i]["isEnable"].ToString());
                            strBld.Append("</isEnable>");
                            strBld.Append("</tbl>");
                        }
                        strBld.Append("</NewDataSet>");

                        // The false argument overwrites any existing file at the chosen path, and
                        // the text is written with Encoding.Default.
                        using (StreamWriter sw = new StreamWriter(exportFilePath, false, Encoding.Default))
                        {

                            sw.Write(strBld);
                            sw.Flush();
                        }
                        AppCommon.ShowTips("M0016");
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
                
        /// <summary>
        /// xml导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inportXML_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = "XmlFile(*.xml)|*.xml";
                    // The open dialog starts on the Desktop. Export does not set a starting folder
                    // and instead restores the previous directory.
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    dlg.Multiselect = false;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string filePath = dlg.FileName;
                        DataSet ds = new DataSet();
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // DTDs are rejected and no external resources are resolved while the file
                        // is read.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(filePath, settings))
                        {
                            // ReadXml works out the tables from the elements it reads. For a file
                            // in the export format, the repeated tbl elements become the first
                            // table, which is the one used below.
                            ds.ReadXml(reader);
                        }
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            uint proid = Convert.ToUInt32(this.DevRow["proid"].ToString());
                            DataTable dt = this.datagrid.DataSource as DataTable;
                            // As in Add, the starting number comes from the database, so imported
                            // rows are numbered after the saved rows and do not take into account
                            // rows added but not yet saved.
                            string maxNum = CSysMess.DB.OneExecSql("select Max(devNum) from DevName where proid=" + proid);
                            int devNum = 0;
                            // Imported rows are numbered on from the database maximum, the same
                            // way Add does it.
                            if (maxNum != "")
                            {
                                devNum = int.Parse(maxNum)+1;
                            }
                            else
                            {
                                devNum = 1;
                            }
                            //自定义行编号
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                DataRow row = dt.NewRow();
                                // The imported row is merged into a row built with this table's
                                // columns, so it fits the grid's binding before devNum, proid and
                                // isEnable are set.
                                CCommon.MergeDataRow(ref row, ds.Tables[0].Rows[i]);
                                // devNum, proid and isEnable are always set here, whatever the
                                // file holds for them.
                                row["devNum"] = devNum;
                                row["proid"] = proid;
                                row["isEnable"] = "T";
                                // Imported rows are only added to the table in the Added state.
                                // They reach the database only when the user saves.
                                dt.Rows.Add(row);
                                devNum++;
                            }

                            // The same table is bound again, so the grid shows the rows just
                            // appended.
                            this.datagrid.DataSource = dt;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void close_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Writes the selected saved name as the factory name. It follows the same checks and
        /// padding as WriteDev but stores the name in CSysMess.CurDevRow instead of DevRow.
        /// </summary>
        private void btn_Fac_Click(object sender, EventArgs e)
        {
            if (this.datagrid.SelectedRows.Count == 0) return;

            System.Data.DataRow devRow = this.DevRow;
            DevMess devMess = devRow["mess"] as DevMess;

            // The selected row is read the same way as in WriteDev, with at most one row selected.
            DataGridViewRow row = this.datagrid.SelectedRows[0];

            // As with WriteDev, only saved (Unchanged) rows may be written as the factory name.
            if ((row.DataBoundItem as DataRowView).Row.RowState != DataRowState.Unchanged)
            {
                AppCommon.ShowTips("M0071");
                return;
            }
            string devName = row.Cells["devName"].Value.ToString().PadRight(24, ' ');
            // Unlike devname in WriteDev, factoryname is stored still padded to 24 characters.
            CSysMess.CurDevRow["factoryname"] = devName.PadRight(24, ' ');

            // The padded text goes into the FactoryName payload of the DevMess taken from DevRow.
            devMess.FactoryName.FactoryName = devName.ToCharArray();
            // This frame is built from CSysMess.CurDevRow, while the DevMess comes from DevRow.
            FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.FactoryName, CFunIndex.D0001_FactoryName, false);

            AppCommon.ShowTips("M0066");
            // OK is returned here as in WriteDev, so the caller cannot tell from the result alone
            // which of the two names was written.
            this.DialogResult = DialogResult.OK;
            this.Close();


        }

        /// <summary>
        /// The base class is disposed last, after the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid fills the left panel, and a 120-pixel button panel is docked
        /// on the right. Users cannot add or delete grid rows directly, so rows change only through
        /// the handlers. The buttons are stacked from top to bottom as Add, Delete, Export, Import,
        /// Save, WriteDev and Close, while the tab order runs Add, Delete, Save, WriteDev, Export,
        /// Import, Close. Each button's Click is wired to its handler, and Load is wired to
        /// FrmNameManage_Load.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.myPanel1 = new MyPanel();
            this.myPanelShow = new MyPanel();
            this.datagrid = new MyDataGrid();
            this.devNum = new DataGridViewTextBoxColumn();
            this.devName = new DataGridViewTextBoxColumn();
            this.isEnable = new DataGridViewTextBoxColumn();
            this.myPanelButton = new MyPanel();
            this.btn_Close = new MyBaseButton();
            this.btn_Import = new MyBaseButton();
            this.btn_Export = new MyBaseButton();
            this.btn_Write = new MyBaseButton();
            this.btn_Add = new MyBaseButton();
            this.btn_Del = new MyBaseButton();
            this.btn_Save = new MyBaseButton();
            this.myPanel1.SuspendLayout();
            this.myPanelShow.SuspendLayout();
            ((ISupportInitialize)(this.datagrid)).BeginInit();
            this.myPanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.myPanelShow);
            this.myPanel1.Controls.Add(this.myPanelButton);
            this.myPanel1.Dock = DockStyle.Fill;
            this.myPanel1.Location = new Point(8, 25);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new Padding(2);
            this.myPanel1.Size = new Size(372, 319);
            this.myPanel1.TabIndex = 11;
            // 
            // myPanelShow
            // 
            this.myPanelShow.Border3DStyle = MyPanel.BorderMode.RaisedInner;
            this.myPanelShow.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanelShow.Controls.Add(this.datagrid);
            this.myPanelShow.Dock = DockStyle.Fill;
            this.myPanelShow.Location = new Point(3, 3);
            this.myPanelShow.MouseWheelScroll = true;
            this.myPanelShow.Name = "myPanelShow";
            this.myPanelShow.Padding = new Padding(2);
            this.myPanelShow.Size = new Size(245, 312);
            this.myPanelShow.TabIndex = 2;
            // 
            // datagrid
            // 
            this.datagrid.AllowUserToAddRows = false;
            this.datagrid.AllowUserToDeleteRows = false;
            this.datagrid.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.FromArgb(241, 241, 241);
            this.datagrid.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.datagrid.BackgroundColor = Color.White;
            this.datagrid.BorderStyle = BorderStyle.None;
            this.datagrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.datagrid.Columns.AddRange(new DataGridViewColumn[] {
            this.devNum,
            this.devName,
            this.isEnable});
            this.datagrid.Dock = DockStyle.Fill;
            this.datagrid.Location = new Point(3, 3);
            this.datagrid.MultiSelect = false;
            this.datagrid.Name = "datagrid";
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.datagrid.RowsDefaultCellStyle = rowsStyle;
            this.datagrid.RowTemplate.Height = 23;
            this.datagrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.datagrid.Size = new Size(238, 305);
            this.datagrid.TabIndex = 1;
            // 
            // devNum
            // 
            this.devNum.DataPropertyName = "devNum";
            this.devNum.HeaderText = "devNum";
            this.devNum.Name = "devNum";
            this.devNum.Visible = false;
            this.devNum.Width = 180;
            // 
            // devName
            // 
            this.devName.DataPropertyName = "devName";
            this.devName.HeaderText = "devName";
            this.devName.Name = "devName";
            this.devName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.devName.Width = 180;
            // 
            // isEnable
            // 
            this.isEnable.DataPropertyName = "isEnable";
            this.isEnable.HeaderText = "isEnable";
            this.isEnable.Name = "isEnable";
            this.isEnable.Visible = false;
            // 
            // myPanelButton
            // 
            this.myPanelButton.Border3DStyle = MyPanel.BorderMode.RaisedInner;
            this.myPanelButton.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanelButton.Controls.Add(this.btn_Close);
            this.myPanelButton.Controls.Add(this.btn_Import);
            this.myPanelButton.Controls.Add(this.btn_Export);
            this.myPanelButton.Controls.Add(this.btn_Write);
            this.myPanelButton.Controls.Add(this.btn_Add);
            this.myPanelButton.Controls.Add(this.btn_Del);
            this.myPanelButton.Controls.Add(this.btn_Save);
            this.myPanelButton.Dock = DockStyle.Right;
            this.myPanelButton.Location = new Point(248, 3);
            this.myPanelButton.MouseWheelScroll = true;
            this.myPanelButton.Name = "myPanelButton";
            this.myPanelButton.Padding = new Padding(5);
            this.myPanelButton.Size = new Size(120, 312);
            this.myPanelButton.TabIndex = 4;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new Point(14, 189);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new Size(92, 23);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.close_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new Point(14, 102);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.RoundStyle = RoundStyle.None;
            this.btn_Import.ShowNice = true;
            this.btn_Import.Size = new Size(92, 23);
            this.btn_Import.TabIndex = 5;
            this.btn_Import.Text = "Import";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new EventHandler(this.inportXML_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new Point(14, 73);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.RoundStyle = RoundStyle.None;
            this.btn_Export.ShowNice = true;
            this.btn_Export.Size = new Size(92, 23);
            this.btn_Export.TabIndex = 4;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new EventHandler(this.exportXML_Click);
            // 
            // btn_Write
            // 
            this.btn_Write.Location = new Point(14, 160);
            this.btn_Write.Name = "btn_Write";
            this.btn_Write.RoundStyle = RoundStyle.None;
            this.btn_Write.ShowNice = true;
            this.btn_Write.Size = new Size(92, 23);
            this.btn_Write.TabIndex = 3;
            this.btn_Write.Text = "WriteDev";
            this.btn_Write.UseVisualStyleBackColor = true;
            this.btn_Write.Click += new EventHandler(this.WriteDev_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new Point(14, 15);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.RoundStyle = RoundStyle.None;
            this.btn_Add.ShowNice = true;
            this.btn_Add.Size = new Size(92, 23);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new EventHandler(this.AddData_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new Point(14, 44);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.RoundStyle = RoundStyle.None;
            this.btn_Del.ShowNice = true;
            this.btn_Del.Size = new Size(92, 23);
            this.btn_Del.TabIndex = 1;
            this.btn_Del.Text = "Delete";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new EventHandler(this.DelData_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new Point(14, 131);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.RoundStyle = RoundStyle.None;
            this.btn_Save.ShowNice = true;
            this.btn_Save.Size = new Size(92, 23);
            this.btn_Save.TabIndex = 2;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new EventHandler(this.SaveData_Click);
            // 
            // FrmNameManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new Size(388, 352);
            this.Controls.Add(this.myPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNameManage";
            this.RoundStyle = RoundStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DevNameManage";
            this.Load += new EventHandler(this.FrmNameManage_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanelShow.ResumeLayout(false);
            ((ISupportInitialize)(this.datagrid)).EndInit();
            this.myPanelButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
