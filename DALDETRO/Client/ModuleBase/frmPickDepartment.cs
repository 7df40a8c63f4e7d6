/*
 * Shows a modal department list and returns the DepartNo of the chosen row. Execute adds the
 * DepartNo and DepartName columns through AddColumn, binds the caller's table and reads the
 * current row only after OK. SetGridStyle and AddColumn are internal, so frmPickEmployeeSingle
 * styles and binds its grid the same way.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 选择部门：列出部门，确定（或双击）返回所选部门的 DepartNo，取消返回 null
    /// </summary>
    public class frmPickDepartment : frmBase
    {
        /// <summary>
        /// 返回方式：ReturnDataRowAgainstNothing 返回所选行的部门代码，未选时返回 null
        /// </summary>
        public enum ReturnType { ReturnDataRowAgainstNothing }

        private DataGridView gridDepart;
        private Button btnOk;
        private Button btnCancel;

        public frmPickDepartment()
        {
            gridDepart = new DataGridView { Name = "gridDepart", Location = new Point(12, 12), Size = new Size(300, 220) };
            btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(156, 242), Width = 75, DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(237, 242), Width = 75, DialogResult = DialogResult.Cancel };
            SetGridStyle(gridDepart);
            // A double-click on a header has RowIndex -1 and is ignored. On a data row, setting
            // DialogResult closes the modal form, just as OK would.
            gridDepart.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };

            this.Controls.AddRange(new Control[] { gridDepart, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(324, 278);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择部门";
        }

        public static object Execute(DataTable departments, ReturnType returnType)
        {
            using (frmPickDepartment form = new frmPickDepartment())
            {
                // AutoGenerateColumns is off (see SetGridStyle), so only these two columns show,
                // whatever else the table holds.
                AddColumn(form.gridDepart, departments, "DepartNo", "部门代码");
                AddColumn(form.gridDepart, departments, "DepartName", "部门名称");
                form.gridDepart.DataSource = departments;

                // Null on cancel, or when the table is empty and there is no CurrentRow. Otherwise
                // this is the raw cell value, which may be DBNull.
                if (form.ShowDialog() != DialogResult.OK || form.gridDepart.CurrentRow == null) return null;
                return ((DataRowView)form.gridDepart.CurrentRow.DataBoundItem)["DepartNo"];
            }
        }

        /// <summary>
        /// 只读、整行选择的列表
        /// </summary>
        internal static void SetGridStyle(DataGridView grid)
        {
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // Single selection of whole rows makes CurrentRow the one chosen row that Execute
            // reads.
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = SystemColors.Window;
        }

        /// <summary>
        /// 加一列；数据库返回的列名可能大小写不同，按表中的实际列名绑定
        /// </summary>
        internal static void AddColumn(DataGridView grid, DataTable table, string fieldName, string caption)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            // Column lookups in a DataTable ignore case, so a table column "departno" matches
            // "DepartNo" and is bound by the table's own spelling. A field the table lacks is
            // bound by the given name unchanged.
            column.DataPropertyName = table.Columns.Contains(fieldName) ? table.Columns[fieldName].ColumnName : fieldName;
            column.HeaderText = caption;
            grid.Columns.Add(column);
        }
    }
}
