/*
 * Row helpers for DevExpress grid views whose rows are DataRows. They find a row handle by key
 * text, copy a row into the view's bound DataTable by column name, and write one cell directly on
 * a row's DataRow.
 */
using System.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace DALDETRO.Client.DevUtility
{
    /// <summary>
    /// 表格视图的行操作
    /// </summary>
    public static class DevTools
    {
        /// <summary>
        /// 关键字值为 key 的行号，没有时为 -1；关键字是视图的第一列（按惯例为隐藏的 ISID）
        /// </summary>
        public static int CheckKeyExistHandler(GridView view, string key)
        {
            string field = view.Columns[0].FieldName;
            // Scans visible handles 0 to RowCount-1 in display order and returns the first match.
            // Comparison is on ToString text, so an int key 5 matches "5".
            for (int handle = 0; handle < view.RowCount; handle++)
                if (view.GetDataRow(handle)[field].ToString() == key) return handle;
            return -1;
        }

        /// <summary>
        /// 把该行的副本加到视图的数据表（按列名对应）
        /// </summary>
        public static void ViewAddNewRow(GridView view, DataRow row)
        {
            DataTable table = (DataTable)view.DataSource;
            DataRow newRow = table.NewRow();
            // Columns the source row lacks keep the new row's defaults, and source columns the
            // table lacks are ignored.
            foreach (DataColumn column in table.Columns)
                if (row.Table.Columns.Contains(column.ColumnName))
                    newRow[column] = row[column.ColumnName];
            table.Rows.Add(newRow);
        }

        public static void SetViewCellValue(GridView view, int rowHandle, string fieldName, object value)
        {
            // Writes to the DataRow itself, not through the view's editor, so the view shows the
            // change when its data source reports it.
            view.GetDataRow(rowHandle)[fieldName] = value;
        }
    }
}
