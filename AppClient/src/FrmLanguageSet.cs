using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 窗体语言设置：维护一个窗体在当前语言下的 SysLang 文字
    /// </summary>
    public class FrmLanguageSet : FrmTableEdit
    {
        private Form _form;

        /// <summary>
        /// 被设置窗体的右键菜单，保存后一并刷新其文字
        /// </summary>
        public ContextMenuStrip FormContextMenu { get; set; }

        public FrmLanguageSet(Form form)
        {
            _form = form;
            Name = "FrmLanguageSet";
            Text = "窗体语言设置";
            TableName = "SysLang";
            KeyCols = "langid,frm,cname";
            RowFilter = "langid=" + FilterValue(CSysMess.SysLang) + " and frm=" + FilterValue(form.Name);
            NewRowValues["langid"] = CSysMess.SysLang;
            NewRowValues["frm"] = form.Name;
        }

        protected override void AfterSave()
        {
            // The texts are read again and applied to the form at once.
            RefreshTextDt();
            AppCommon.SetText(_form);
            AppCommon.SetContextMenuStripText(_form, FormContextMenu);
        }
    }
}
