/*
 * Table editor for Param that shows every row and writes changes back keyed on proid, module,
 * chntype and parmname.
 */
namespace AppClient
{
    /// <summary>
    /// 默认参数维护：Param 表
    /// </summary>
    public class FrmParam : FrmTableEdit
    {
        public FrmParam()
        {
            Name = "FrmParam";
            Text = "默认参数维护";
            TableName = "Param";
            KeyCols = "proid,module,chntype,parmname";
        }
    }
}
