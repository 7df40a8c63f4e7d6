// 替身：DevExpress.XtraEditors.LookUpEdit 数据表下拉框，基于 WinForms ComboBox，下拉列表按 Properties.Columns 分列画出
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 下拉选择框：列出 Properties.DataSource 的行，EditValue 是所选行 ValueMember 列的值，Text 是 DisplayMember 列的文字
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit _properties;
        private object _editValue;
        private bool _selecting;

        public LookUpEdit()
        {
            _properties = new RepositoryItemLookUpEdit(this);
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public RepositoryItemLookUpEdit Properties { get { return _properties; } }

        /// <summary>
        /// 所选行 ValueMember 列的值，未选时为 null；赋值时选中该值所在的行
        /// </summary>
        public object EditValue
        {
            get
            {
                Item item = SelectedItem as Item;
                return item == null ? null : item.Row[_properties.ValueMember];
            }
            set
            {
                _editValue = value;
                SelectValue();
            }
        }

        // 数据源或成员改变后重新列出各行，再选中原来的值
        internal void Rebind()
        {
            BeginUpdate();
            Items.Clear();
            // Only a DataTable is listed. Any other data source, such as a DataView or a list,
            // leaves the drop-down empty, whereas the DevExpress editor accepts any list source.
            DataTable table = _properties.DataSource as DataTable;
            if (table != null && !string.IsNullOrEmpty(_properties.ValueMember))
                foreach (DataRow row in table.Rows) Items.Add(new Item(this, row));
            EndUpdate();
            SelectValue();
        }

        private void SelectValue()
        {
            int index = -1;
            for (int i = 0; i < Items.Count && _editValue != null; i++)
                if (object.Equals(((Item)Items[i]).Row[_properties.ValueMember], _editValue)) { index = i; break; }
            _selecting = true;
            try { SelectedIndex = index; }
            finally { _selecting = false; }
        }

        // 用户所选成为新值；只读时退回原来的行
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!_selecting)
            {
                if (_properties.ReadOnly) { SelectValue(); return; }
                _editValue = EditValue;
            }
            base.OnSelectedIndexChanged(e);
        }

        // 编辑框里画显示文字，下拉列表里按列画出各可见列
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            Item item = (Item)Items[e.Index];
            // Only row cells are drawn and a column's Caption is never shown, whereas the
            // DevExpress popup shows a header row of captions by default.
            List<LookUpColumnInfo> columns = _properties.Columns.FindAll(c => c.Visible);
            bool inList = (e.State & DrawItemState.ComboBoxEdit) == 0 && columns.Count > 0;
            if (!inList)
            {
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            int total = 0;
            foreach (LookUpColumnInfo c in columns) total += Math.Max(c.Width, 1);
            int x = e.Bounds.Left;
            foreach (LookUpColumnInfo c in columns)
            {
                int w = e.Bounds.Width * Math.Max(c.Width, 1) / total;
                Rectangle cell = new Rectangle(x, e.Bounds.Top, w, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, c.GetText(item.Row), e.Font, cell, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += w;
            }
        }

        /// <summary>
        /// 下拉项：一行数据，文字为 DisplayMember 列
        /// </summary>
        private class Item
        {
            private readonly LookUpEdit _owner;
            public readonly DataRow Row;

            public Item(LookUpEdit owner, DataRow row) { _owner = owner; Row = row; }

            public override string ToString()
            {
                string member = _owner._properties.DisplayMember;
                return string.IsNullOrEmpty(member) ? Convert.ToString(Row[_owner._properties.ValueMember]) : Convert.ToString(Row[member]);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// 下拉选择框的设置；数据源与成员可按任意次序设置，每次设置后重新列出
    /// </summary>
    public class RepositoryItemLookUpEdit : ISupportInitialize
    {
        private readonly LookUpEdit _owner;
        private readonly LookUpColumnInfoCollection _columns = new LookUpColumnInfoCollection();
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        private readonly MaskProperties _mask = new MaskProperties();
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;
        private int _popupWidth;

        internal RepositoryItemLookUpEdit(LookUpEdit owner) { _owner = owner; }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; _owner.Rebind(); }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; _owner.Rebind(); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; _owner.Rebind(); }
        }

        public LookUpColumnInfoCollection Columns { get { return _columns; } }
        public EditorButtonCollection Buttons { get { return _buttons; } }
        public MaskProperties Mask { get { return _mask; } }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// This is stored only, so with no row selected the stub draws nothing, while the
        /// DevExpress editor shows NullText in that case.
        /// </summary>
        public string NullText { get; set; }
        /// <summary>
        /// 下拉列表的宽度（不小于编辑框）
        /// </summary>
        public int PopupWidth
        {
            get { return _popupWidth; }
            set { _popupWidth = value; if (value > 0) _owner.DropDownWidth = value; }
        }
        public BorderStyles BorderStyle { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// 下拉列表的一列：字段、标题、相对宽度与显示格式
    /// </summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            Visible = true;
        }

        public LookUpColumnInfo(string fieldName, string caption)
            : this(fieldName, 20, caption) { }

        // 格式类型与对齐不起作用
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, width, caption)
        {
            FormatString = formatString;
            Visible = visible;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }

        // 该列在一行中显示的文字；没有该字段时为空
        internal string GetText(DataRow row)
        {
            if (!row.Table.Columns.Contains(FieldName)) return "";
            IFormattable value = row[FieldName] as IFormattable;
            if (value != null && !string.IsNullOrEmpty(FormatString)) return value.ToString(FormatString, null);
            return Convert.ToString(row[FieldName]);
        }
    }

    /// <summary>
    /// 下拉列表的列；按字段名取列，没有时为 null
    /// </summary>
    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName]
        {
            get { return Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}
