/*
 * Binds an editor to one field of a data source, using the column's actual spelling when the
 * source is a DataTable.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DALDETRO.Client.DevUtility
{
    /// <summary>
    /// 编辑器的数据绑定
    /// </summary>
    public static class DataBinder
    {
        /// <summary>
        /// 把编辑器的 EditValue 绑定到数据表当前行的字段（取代原有绑定），输入即写回该行
        /// </summary>
        public static void BindingTextEdit(TextEdit editor, object dataSource, string fieldName)
        {
            // 数据库返回的列名可能大小写不同，按表中的实际列名绑定
            DataTable table = dataSource as DataTable;
            if (table != null && table.Columns.Contains(fieldName))
                fieldName = table.Columns[fieldName].ColumnName;

            // Clearing first avoids the error raised when a second EditValue binding is added as
            // the editor is rebound.
            editor.DataBindings.Clear();
            editor.DataBindings.Add("EditValue", dataSource, fieldName, false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
