/*
 * Table editor over SysLang that shows and adds only rows for the current language and the given
 * frm value, and reloads the text table after each successful save.
 */
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 提示语言或控件语言设置：维护 SysLang 中 frm 为指定值（FrmMessBox、Control）的文字
    /// </summary>
    public class FrmLanguageSetb : FrmTableEdit
    {
        public FrmLanguageSetb(string frmName)
        {
            Name = "FrmLanguageSetb";
            TableName = "SysLang";
            KeyCols = "langid,frm,cname";
            RowFilter = "langid=" + FilterValue(CSysMess.SysLang) + " and frm=" + FilterValue(frmName);
            NewRowValues["langid"] = CSysMess.SysLang;
            NewRowValues["frm"] = frmName;
        }

        protected override void AfterSave()
        {
            RefreshTextDt();
        }
    }
}
