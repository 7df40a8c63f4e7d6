// 替身：DevExpress.XtraVerticalGrid 纵向表格（行为字段、列为记录），基于 WinForms DataGridView
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridOptionsBehavior
    {
        private readonly VGridControl _owner;
        private bool _editable = true;

        internal VGridOptionsBehavior(VGridControl owner) { _owner = owner; }

        /// <summary>
        /// Only stored: nothing in this stub reads it, whereas DevExpress moves focus to a newly
        /// added record when it is true.
        /// </summary>
        public bool AutoFocusNewRecord { get; set; }

        /// <summary>
        /// false：全部单元格只读
        /// </summary>
        public bool Editable
        {
            get { return _editable; }
            set { _editable = value; _owner.ApplyEditable(); }
        }
    }

    public class VGridAppearanceCollection
    {
        private readonly AppearanceObject _rowHeaderPanel = new AppearanceObject();

        public AppearanceObject RowHeaderPanel { get { return _rowHeaderPanel; } }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }

    /// <summary>
    /// 纵向表格：只显示 Rows 中的行（分类行与编辑行，编辑行按字段名不分大小写绑定数据表的列），
    /// 数据表的每条记录占一列，单元格的编辑器由 RowEdit 决定（数字框或 Y/N 复选框），改动写回数据表。
    /// 数字单元格的值先经 ValidatingEditor 验证，Valid 为 false 时拒绝该值，单元格显示 ErrorText
    /// </summary>
    public class VGridControl : Control, ISupportInitialize
    {
        private readonly DataGridView _grid;
        private readonly ToolTip _errorTip = new ToolTip();
        private readonly VGridOptionsBehavior _optionsBehavior;
        private readonly VGridAppearanceCollection _appearance = new VGridAppearanceCollection();
        private readonly RepositoryItemCollection _repositoryItems = new RepositoryItemCollection();
        private readonly VGridRows _rows;
        private object _dataSource;
        private int _rowHeaderWidth = 100;
        private bool _building;

        public VGridControl()
        {
            _optionsBehavior = new VGridOptionsBehavior(this);
            _rows = new VGridRows(this, null);
            _grid = new DataGridView();
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AllowUserToResizeRows = false;
            _grid.ColumnHeadersVisible = false;
            _grid.RowHeadersVisible = false;
            _grid.MultiSelect = false;
            _grid.BackgroundColor = SystemColors.Window;
            // 单元格一得到焦点即打开编辑器
            _grid.EditMode = DataGridViewEditMode.EditOnEnter;
            _grid.CellValidating += OnCellValidating;
            _grid.CellValueChanged += OnCellValueChanged;
            _grid.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e) { _grid[e.ColumnIndex, e.RowIndex].ErrorText = ""; };
            _grid.CurrentCellChanged += delegate { if (_grid.CurrentCell != null) _grid.CurrentCell.ErrorText = ""; };
            _grid.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
            Controls.Add(_grid);
        }

        public VGridOptionsBehavior OptionsBehavior { get { return _optionsBehavior; } }
        public VGridAppearanceCollection Appearance { get { return _appearance; } }
        public RepositoryItemCollection RepositoryItems { get { return _repositoryItems; } }
        public VGridRows Rows { get { return _rows; } }

        public int RowHeaderWidth
        {
            get { return _rowHeaderWidth; }
            set { _rowHeaderWidth = value; Rebuild(); }
        }

        /// <summary>
        /// 数据源：DataTable 或 null
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Rebuild(); }
        }

        /// <summary>
        /// 数字单元格的值被接受前引发
        /// </summary>
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        public void BeginInit() { }
        public void EndInit() { Rebuild(); }

        /// <summary>
        /// 结束正在进行的编辑（被拒绝的值作废），焦点移到第一行
        /// </summary>
        public void FocusFirst()
        {
            if (_grid.IsCurrentCellInEditMode && !_grid.EndEdit())
            {
                _grid.CancelEdit();
                _grid.EndEdit();
                if (_grid.CurrentCell != null) _grid.CurrentCell.ErrorText = "";
            }
            if (_grid.Rows.Count > 0) _grid.CurrentCell = _grid.Rows[0].Cells[0];
        }

        /// <summary>
        /// 把正在编辑的值写入数据表
        /// </summary>
        public void UpdateFocusedRecord()
        {
            _grid.EndEdit();
        }

        /// <summary>
        /// Only a DataTable is read as a source here; any other value, such as a DataView or a
        /// list, gives no record columns, while the DevExpress control also binds IList and
        /// IListSource sources.
        /// </summary>
        private DataTable Table { get { return _dataSource as DataTable; } }

        private List<DataRow> Records()
        {
            List<DataRow> list = new List<DataRow>();
            if (Table != null)
                foreach (DataRow r in Table.Rows)
                    if (r.RowState != DataRowState.Deleted) list.Add(r);
            return list;
        }

        /// <summary>
        /// 按 Rows 与数据源重建显示
        /// </summary>
        internal void Rebuild()
        {
            _building = true;
            try
            {
                // 未提交的编辑作废
                if (_grid.IsCurrentCellInEditMode)
                {
                    _grid.CancelEdit();
                    _grid.EndEdit();
                }
                _grid.Rows.Clear();
                _grid.Columns.Clear();
                List<DataRow> records = Records();
                DataGridViewTextBoxColumn caption = new DataGridViewTextBoxColumn();
                caption.Width = _rowHeaderWidth;
                caption.ReadOnly = true;
                caption.DefaultCellStyle.BackColor = SystemColors.Control;
                if (_appearance.RowHeaderPanel.Font != null) caption.DefaultCellStyle.Font = _appearance.RowHeaderPanel.Font;
                _grid.Columns.Add(caption);
                for (int i = 0; i < records.Count; i++)
                {
                    DataGridViewColumn col = new DataGridViewColumn(new DataGridViewTextBoxCell());
                    col.Width = 150;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    _grid.Columns.Add(col);
                }
                AddRows(_rows, records, 0);
            }
            finally
            {
                _building = false;
            }
            ApplyEditable();
        }

        private void AddRows(VGridRows rows, List<DataRow> records, int level)
        {
            foreach (BaseRow r in rows)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr.Tag = r;
                DataGridViewTextBoxCell captionCell = new DataGridViewTextBoxCell();
                // Child rows are always shown, indented four spaces per level, with no expand or
                // collapse button, unlike DevExpress, where a category row can be collapsed to
                // hide its children.
                captionCell.Value = new string(' ', level * 4) + r.Properties.Caption;
                gr.Cells.Add(captionCell);
                for (int i = 0; i < records.Count; i++)
                    gr.Cells.Add(CreateCell(r, records[i]));
                if (r is CategoryRow)
                {
                    gr.DefaultCellStyle.BackColor = SystemColors.ControlLight;
                    gr.DefaultCellStyle.Font = new Font(_grid.Font, FontStyle.Bold);
                }
                else
                {
                    if (r.Appearance.Font != null) gr.DefaultCellStyle.Font = r.Appearance.Font;
                    if (r.Appearance.TextOptions.HAlignment == HorzAlignment.Center)
                        gr.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                _grid.Rows.Add(gr);
                AddRows(r.ChildRows, records, level + 1);
            }
        }

        private static DataGridViewCell CreateCell(BaseRow row, DataRow record)
        {
            object value = Value(row, record);
            RepositoryItemCheckEdit check = row.Properties.RowEdit as RepositoryItemCheckEdit;
            if (row is EditorRow && check != null)
            {
                // 空值显示为未选
                DataGridViewCheckBoxCell c = new DataGridViewCheckBoxCell();
                c.Value = object.Equals(Convert.ToString(value), Convert.ToString(check.ValueChecked));
                return c;
            }
            DataGridViewTextBoxCell t = new DataGridViewTextBoxCell();
            t.Value = value;
            if (row.Properties.RowEdit != null) t.Style.NullValue = row.Properties.RowEdit.NullText;
            if (row.Properties.RowEdit is RepositoryItemSpinEdit) t.Style.Format = ((RepositoryItemSpinEdit)row.Properties.RowEdit).Mask.EditMask;
            return t;
        }

        private static object Value(BaseRow row, DataRow record)
        {
            string field = row.Properties.FieldName;
            if (!(row is EditorRow) || string.IsNullOrEmpty(field) || !record.Table.Columns.Contains(field)) return null;
            object v = record[field];
            return v == DBNull.Value ? null : v;
        }

        internal void ApplyEditable()
        {
            foreach (DataGridViewRow gr in _grid.Rows)
                for (int i = 1; i < gr.Cells.Count; i++)
                    gr.Cells[i].ReadOnly = !_optionsBehavior.Editable || !(gr.Tag is EditorRow);
        }

        // 复选框一点即提交
        private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_grid.IsCurrentCellDirty && _grid.CurrentCell is DataGridViewCheckBoxCell)
                _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_building || e.ColumnIndex < 1 || !_grid.IsCurrentCellInEditMode) return;
            DataGridViewCell cell = _grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Check box cells never raise ValidatingEditor in this stub, while DevExpress raises
            // it for every editor before its value is accepted.
            if (!(cell is DataGridViewTextBoxCell) || !(_grid.Rows[e.RowIndex].Tag is EditorRow)) return;
            string text = Convert.ToString(e.FormattedValue);
            decimal d;
            object value = decimal.TryParse(text, out d) ? (object)d : text;
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(value);
            if (ValidatingEditor != null) ValidatingEditor(this, args);
            cell.ErrorText = args.Valid ? "" : (args.ErrorText ?? "");
            e.Cancel = !args.Valid;
            // 被拒绝时在单元格下方提示原因，编辑框保持打开（Esc 还原）
            if (!args.Valid && !string.IsNullOrEmpty(cell.ErrorText) && _grid.IsHandleCreated)
            {
                Rectangle r = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                _errorTip.Show(cell.ErrorText, _grid, r.Right + 2, r.Top, 3000);
            }
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_building || e.ColumnIndex < 1 || e.RowIndex < 0) return;
            EditorRow row = _grid.Rows[e.RowIndex].Tag as EditorRow;
            List<DataRow> records = Records();
            if (row == null || e.ColumnIndex - 1 >= records.Count) return;
            DataRow record = records[e.ColumnIndex - 1];
            string field = row.Properties.FieldName;
            if (string.IsNullOrEmpty(field) || !record.Table.Columns.Contains(field)) return;
            DataGridViewCell cell = _grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            object value;
            RepositoryItemCheckEdit check = row.Properties.RowEdit as RepositoryItemCheckEdit;
            // Only MaxValue is applied to spin values below, and only when it is above zero;
            // MinValue is ignored, while the DevExpress spin editor keeps values within both
            // limits when they are set.
            RepositoryItemSpinEdit spin = row.Properties.RowEdit as RepositoryItemSpinEdit;
            if (check != null)
                value = true.Equals(cell.Value) ? check.ValueChecked : check.ValueUnchecked;
            else
            {
                string text = Convert.ToString(cell.Value);
                decimal d;
                if (text.Length == 0) value = null;
                else if (spin != null && decimal.TryParse(text, out d))
                {
                    // 数字框的值不超过 MaxValue
                    if (spin.MaxValue > 0 && d > spin.MaxValue) d = spin.MaxValue;
                    value = d;
                    _building = true;
                    try { cell.Value = d; }
                    finally { _building = false; }
                }
                else value = text;
            }
            record[field] = value ?? DBNull.Value;
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    /// <summary>
    /// Empty in this stub, while the DevExpress class carries the changed row, the record index and
    /// the new value.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>
    /// 行的设置：标题、绑定的字段、单元格编辑器
    /// </summary>
    public class RowProperties
    {
        private readonly BaseRow _row;
        private string _caption;

        internal RowProperties(BaseRow row) { _row = row; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; _row.Changed(); }
        }

        /// <summary>
        /// Setting FieldName or RowEdit after the row is added does not refresh the display here,
        /// unlike Caption, whereas the DevExpress grid shows such changes at once.
        /// </summary>
        public string FieldName { get; set; }
        public RepositoryItem RowEdit { get; set; }
        /// <summary>
        /// A plain stored value in this stub, not connected to the data; in DevExpress it gets and
        /// sets the cell value of the focused record.
        /// </summary>
        public object Value { get; set; }
    }

    public class BaseRow
    {
        private readonly RowProperties _properties;
        private readonly VGridRows _childRows;
        private readonly AppearanceObject _appearance = new AppearanceObject();
        internal VGridRows Owner;

        public BaseRow()
        {
            _properties = new RowProperties(this);
            _childRows = new VGridRows(null, this);
        }

        public RowProperties Properties { get { return _properties; } }
        public VGridRows ChildRows { get { return _childRows; } }
        public AppearanceObject Appearance { get { return _appearance; } }

        internal VGridControl Grid { get { return Owner == null ? null : Owner.Grid; } }

        internal void Changed()
        {
            if (Grid != null) Grid.Rebuild();
        }
    }

    /// <summary>
    /// 分类行：标题即构造参数
    /// </summary>
    public class CategoryRow : BaseRow
    {
        public CategoryRow(string caption) { Properties.Caption = caption; }
    }

    /// <summary>
    /// 编辑行：绑定数据表中名为 fieldName 的列
    /// </summary>
    public class EditorRow : BaseRow
    {
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
    }

    public class VGridRows : IEnumerable
    {
        private readonly VGridControl _grid;
        private readonly BaseRow _parent;
        private readonly List<BaseRow> _rows = new List<BaseRow>();

        internal VGridRows(VGridControl grid, BaseRow parent)
        {
            _grid = grid;
            _parent = parent;
        }

        internal VGridControl Grid { get { return _grid ?? (_parent == null ? null : _parent.Grid); } }

        public int Count { get { return _rows.Count; } }

        public void Add(BaseRow row)
        {
            row.Owner = this;
            _rows.Add(row);
            if (Grid != null) Grid.Rebuild();
        }

        public IEnumerator GetEnumerator() { return _rows.GetEnumerator(); }
    }
}
