/*
 * Table editor for ModIndex that shows every row and writes changes back keyed on proid, module
 * and chntype.
 */
namespace AppClient
{
    /// <summary>
    /// 模块地址维护：ModIndex 表
    /// </summary>
    public class FrmModIndex : FrmTableEdit
    {
        public FrmModIndex()
        {
            Name = "FrmModIndex";
            Text = "模块地址维护";
            TableName = "ModIndex";
            KeyCols = "proid,module,chntype";
        }
    }
}
