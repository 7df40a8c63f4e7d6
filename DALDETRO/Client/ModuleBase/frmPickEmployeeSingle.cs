/*
 * Shows a modal employee picker whose grid is narrowed by the department chosen in the list and by
 * the search text; DoFilter combines both into one DataView RowFilter. Execute fills the list with
 * an all-departments entry and one entry per department row, and binds three columns with
 * frmPickDepartment's helpers. It then selects the first entry and sets the search text, and each
 * change reruns DoFilter. After OK or a row double-click it returns the DataRow behind the current
 * grid row; on cancel, or when no row remains, it returns null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 选择一名员工：左边按部门筛选，上方按工号或姓名查找；确定（或双击）返回所选员工的行，取消返回 null
    /// </summary>
    public class frmPickEmployeeSingle : frmBase
    {
        private ListBox lstDepart;
        private TextBox txtSearch;
        private DataGridView gridEmployee;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Null until Execute creates it; DoFilter returns early while it is null.
        /// </summary>
        private DataView _Employees;

        /// <summary>
        /// List entry: ToString supplies the shown text, while DepartNo, which is empty for the
        /// all-departments entry, drives the filter.
        /// </summary>
        private class DepartItem
        {
            public string DepartNo;
            public string Text;
            public override string ToString() { return Text; }
        }

        public frmPickEmployeeSingle()
        {
            Label label = new Label { Text = "查找", AutoSize = true, Location = new Point(172, 15) };
            lstDepart = new ListBox { Name = "lstDepart", Location = new Point(12, 12), Size = new Size(150, 256), IntegralHeight = false };
            txtSearch = new TextBox { Name = "txtSearch", Location = new Point(210, 12), Width = 252 };
            gridEmployee = new DataGridView { Name = "gridEmployee", Location = new Point(172, 40), Size = new Size(290, 228) };
            btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(306, 278), Width = 75, DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(387, 278), Width = 75, DialogResult = DialogResult.Cancel };
            frmPickDepartment.SetGridStyle(gridEmployee);
            gridEmployee.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
            lstDepart.SelectedIndexChanged += delegate { DoFilter(); };
            txtSearch.TextChanged += delegate { DoFilter(); };

            this.Controls.AddRange(new Control[] { lstDepart, label, txtSearch, gridEmployee, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(474, 314);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择员工";
        }

        public static DataRow Execute(DataTable departments, DataTable employees)
        {
            return Execute(departments, employees, string.Empty, false);
        }

        /// <summary>
        /// searchText 为查找框的初始文字；flag 的含义不见于调用者，这里不用
        /// </summary>
        public static DataRow Execute(DataTable departments, DataTable employees, string searchText, bool flag)
        {
            using (frmPickEmployeeSingle form = new frmPickEmployeeSingle())
            {
                form.lstDepart.Items.Add(new DepartItem { DepartNo = string.Empty, Text = "（全部部门）" });
                foreach (DataRow row in departments.Rows)
                    form.lstDepart.Items.Add(new DepartItem { DepartNo = row["DepartNo"].ToString(), Text = row["DepartNo"] + "  " + row["DepartName"] });
                frmPickDepartment.AddColumn(form.gridEmployee, employees, "FiscalNo", "工号");
                frmPickDepartment.AddColumn(form.gridEmployee, employees, "WorkerName", "姓名");
                frmPickDepartment.AddColumn(form.gridEmployee, employees, "DepartNo", "部门");
                // The view wraps the caller's table, so the returned DataRow is a row of that same
                // table.
                form._Employees = new DataView(employees);
                form.gridEmployee.DataSource = form._Employees;
                // These are set only after the view exists, so the SelectedIndexChanged and
                // TextChanged handlers can filter it.
                form.lstDepart.SelectedIndex = 0;
                form.txtSearch.Text = searchText;

                if (form.ShowDialog() != DialogResult.OK || form.gridEmployee.CurrentRow == null) return null;
                return ((DataRowView)form.gridEmployee.CurrentRow.DataBoundItem).Row;
            }
        }

        // 所选部门与查找文字（工号或姓名中含有）同时筛选
        private void DoFilter()
        {
            if (_Employees == null) return;
            // The as-cast gives null when nothing is selected, and then no department condition is
            // added.
            DepartItem depart = lstDepart.SelectedItem as DepartItem;
            // Escapes the text for a RowFilter literal: a quote is doubled, and [, * and % are put
            // in brackets so they match literally, e.g. a*b becomes a[*]b. The [ is replaced first
            // so that the brackets added for * and % are not escaped again.
            string text = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            string filter = "(FiscalNo LIKE '%" + text + "%' OR WorkerName LIKE '%" + text + "%')";
            if (depart != null && depart.DepartNo != string.Empty)
                filter += " AND DepartNo = '" + depart.DepartNo.Replace("'", "''") + "'";
            _Employees.RowFilter = filter;
        }
    }
}
