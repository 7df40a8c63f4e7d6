/*
 * Fills the field list with grid columns whose FieldName matches, ignoring case, a public string
 * constant on the entity type. The user then adds conditions one at a time. On OK, Execute
 * concatenates each condition's SQL piece in list order, so the result can follow an existing
 * where clause.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 高级查询：在表格的列（只限实体类常量中有的字段）上逐条添加条件，
    /// 返回 " and 字段 运算符 '值'" 形式的条件串；取消或没有条件时返回空串
    /// </summary>
    public class frmAdvancedSearch : frmBase
    {
        /// <summary>
        /// The last entry, the contains operator, becomes a like '%value%' test in btnAdd_Click.
        /// The others are placed as written between field and quoted value.
        /// </summary>
        private static readonly string[] Operators = { "=", "<>", ">", ">=", "<", "<=", "包含" };

        private ComboBox cboField;
        private ComboBox cboOperator;
        private TextBox txtValue;
        private Button btnAdd;
        private Button btnRemove;
        private ListBox lstConditions;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// ToString returns Text, so the list box shows the readable form while Sql travels with
        /// the same item.
        /// </summary>
        private class Condition
        {
            public string Text;
            public string Sql;
            public override string ToString() { return Text; }
        }

        public frmAdvancedSearch()
        {
            cboField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 130 };
            cboOperator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(148, 12), Width = 60 };
            txtValue = new TextBox { Location = new Point(214, 12), Width = 140 };
            btnAdd = new Button { Text = "添加", Location = new Point(362, 11), Width = 70 };
            lstConditions = new ListBox { Location = new Point(12, 44), Size = new Size(342, 160) };
            btnRemove = new Button { Text = "删除", Location = new Point(362, 44), Width = 70 };
            btnOk = new Button { Text = "确定", Location = new Point(276, 216), Width = 75, DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "取消", Location = new Point(357, 216), Width = 75, DialogResult = DialogResult.Cancel };

            cboOperator.Items.AddRange(Operators);
            // Preselecting the first operator keeps cboOperator.Text from being empty when a
            // condition is added.
            cboOperator.SelectedIndex = 0;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnRemove.Click += delegate { if (lstConditions.SelectedIndex >= 0) lstConditions.Items.RemoveAt(lstConditions.SelectedIndex); };

            this.Controls.AddRange(new Control[] { cboField, cboOperator, txtValue, btnAdd, lstConditions, btnRemove, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(444, 252);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "高级查询";
        }

        /// <summary>
        /// 在 view 的列上建立条件；entityType 的字符串常量限定可用的字段
        /// </summary>
        public static string Execute(GridView view, Type entityType)
        {
            using (frmAdvancedSearch form = new frmAdvancedSearch())
            {
                // The inner break stops at the first matching constant, so each column is offered
                // at most once.
                foreach (GridColumn column in view.Columns)
                    foreach (FieldInfo f in entityType.GetFields(BindingFlags.Public | BindingFlags.Static))
                        if (f.IsLiteral && string.Equals(f.GetValue(null) as string, column.FieldName, StringComparison.OrdinalIgnoreCase))
                        {
                            form.cboField.Items.Add(column);
                            break;
                        }
                // The items are GridColumn objects, so the list shows each Caption while
                // SelectedItem still yields the column.
                form.cboField.DisplayMember = "Caption";
                if (form.cboField.Items.Count > 0) form.cboField.SelectedIndex = 0;

                // Cancel returns empty. OK with no conditions also returns empty, because the loop
                // appends nothing.
                if (form.ShowDialog() != DialogResult.OK) return string.Empty;

                StringBuilder s = new StringBuilder();
                foreach (Condition c in form.lstConditions.Items)
                    s.Append(c.Sql);
                return s.ToString();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            GridColumn column = cboField.SelectedItem as GridColumn;
            if (column == null) return;
            string op = cboOperator.Text;
            // Single quotes are doubled only in the SQL piece; the display text keeps the raw
            // input, e.g. it's becomes 'it''s'.
            string value = txtValue.Text.Replace("'", "''");
            Condition c = new Condition();
            c.Text = column.Caption + " " + op + " " + txtValue.Text;
            c.Sql = op == "包含"
                ? " and " + column.FieldName + " like '%" + value + "%'"
                : " and " + column.FieldName + op + "'" + value + "'";
            lstConditions.Items.Add(c);
            txtValue.Text = string.Empty;
        }
    }
}
