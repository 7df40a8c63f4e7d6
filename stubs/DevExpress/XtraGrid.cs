// 替身：DevExpress.XtraGrid 表格、视图与列，基于 WinForms DataGridView
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// 表格：按主视图中可见的列（VisibleIndex 顺序）显示 DataSource（DataTable）的行，编辑写回该表。
    /// 列在绑定数据或 EndInit 时才按视图的设置建立；FieldName 不分大小写
    /// </summary>
    public partial class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Grid;
        private readonly ViewCollection _views = new ViewCollection();
        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            Grid = new DataGridView();
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.EditMode = DataGridViewEditMode.EditOnEnter;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = System.Drawing.SystemColors.Window;
            Controls.Add(Grid);
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set { _mainView = value; if (value != null) value.GridControl = this; RefreshDataView(); }
        }

        public ViewCollection ViewCollection { get { return _views; } }
        public ViewCollection Views { get { return _views; } }

        /// <summary>
        /// 数据源：DataTable 或 null（null 清空各行）；取回的是同一实例
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; RefreshDataView(); }
        }

        public void BeginInit() { }
        public void EndInit() { RefreshDataView(); }

        /// <summary>
        /// 按主视图的列重建显示列并重新绑定
        /// </summary>
        internal void RefreshDataView()
        {
            GridView view = _mainView as GridView;
            // Only a DataTable is bound; a DataView, list or other source leaves the grid empty,
            // whereas DevExpress also binds IList and IListSource sources.
            DataTable table = _dataSource as DataTable;
            Grid.DataSource = null;
            Grid.Columns.Clear();
            if (view != null)
            {
                foreach (GridColumn c in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    // Every column is a plain text box, so boolean fields show no check box as
                    // they would in DevExpress.
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = c.Name ?? c.FieldName;
                    col.HeaderText = c.Caption;
                    col.DataPropertyName = table != null && table.Columns.Contains(c.FieldName) ? table.Columns[c.FieldName].ColumnName : c.FieldName;
                    if (c.Width > 0) col.Width = c.Width;
                    col.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                    // Only BackColor of the cell appearance is applied here; the header and view
                    // appearances are not used by this grid.
                    if (c.AppearanceCell.Options.UseBackColor) col.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                    col.Tag = c;
                    Grid.Columns.Add(col);
                }
                Grid.AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                view.ApplyEditable();
            }
            Grid.DataSource = table;
        }

        /// <summary>
        /// 导航器按钮：移动当前行
        /// </summary>
        internal void DoNavigatorAction(NavigatorButtonType type)
        {
            GridView view = _mainView as GridView;
            if (view == null || view.RowCount == 0) return;
            int h = Math.Max(view.FocusedRowHandle, 0);
            switch (type)
            {
                case NavigatorButtonType.First: h = 0; break;
                case NavigatorButtonType.PrevPage: h -= 10; break;
                case NavigatorButtonType.Prev: h--; break;
                case NavigatorButtonType.Next: h++; break;
                case NavigatorButtonType.NextPage: h += 10; break;
                case NavigatorButtonType.Last: h = view.RowCount - 1; break;
                default: return;
            }
            view.FocusedRowHandle = Math.Min(Math.Max(h, 0), view.RowCount - 1);
        }
    }

    public class ViewCollection : List<BaseView>
    {
    }

    /// <summary>
    /// 表格的导航器；其 Parent 为所属表格
    /// </summary>
    public class GridControlNavigator : ControlNavigator
    {
    }
}

namespace DevExpress.XtraGrid.Repository
{
    /// <summary>
    /// 表格的编辑器设置（本项目只引用此命名空间）
    /// </summary>
    public class RepositoryItemGridLookUpEdit
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Only Always exists here, and VertScrollVisibility is only stored; DevExpress also has Auto
    /// and Never.
    /// </summary>
    public enum ScrollVisibility { Always }

    /// <summary>
    /// 视图基类
    /// </summary>
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { if (GridControl != null) GridControl.RefreshDataView(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// 表格的点击位置信息（本项目只引用此命名空间）
    /// </summary>
    public class GridHitInfo
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public GridOptionsView() { ColumnAutoWidth = true; }
        public bool ColumnAutoWidth { get; set; }
        /// <summary>
        /// Both are only stored and nothing is drawn for them; DevExpress shows the group panel by
        /// default, while here it starts false.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowFooter { get; set; }
    }

    public class GridOptionsBehavior
    {
        private readonly GridView _view;
        private bool _editable = true;

        internal GridOptionsBehavior(GridView view) { _view = view; }

        /// <summary>
        /// false：整个表格只读
        /// </summary>
        public bool Editable
        {
            get { return _editable; }
            set { _editable = value; _view.ApplyEditable(); }
        }

        /// <summary>
        /// Stored only; cells open for editing as soon as they are entered, whatever the mode.
        /// </summary>
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridViewAppearances
    {
        private readonly AppearanceObject _focusedCell = new AppearanceObject();
        private readonly AppearanceObject _headerPanel = new AppearanceObject();

        public AppearanceObject FocusedCell { get { return _focusedCell; } }
        public AppearanceObject HeaderPanel { get { return _headerPanel; } }
    }

    /// <summary>
    /// 表格视图。行号（row handle）是行在当前显示顺序中的位置，没有行时为负数
    /// </summary>
    public partial class GridView : BaseView
    {
        private readonly GridColumnCollection _columns;
        private readonly GridOptionsView _optionsView = new GridOptionsView();
        private readonly GridOptionsBehavior _optionsBehavior;
        private readonly GridViewAppearances _appearance = new GridViewAppearances();

        public GridView()
        {
            _columns = new GridColumnCollection();
            _optionsBehavior = new GridOptionsBehavior(this);
        }

        public GridColumnCollection Columns { get { return _columns; } }
        public GridOptionsView OptionsView { get { return _optionsView; } }
        public GridOptionsBehavior OptionsBehavior { get { return _optionsBehavior; } }
        public GridViewAppearances Appearance { get { return _appearance; } }
        public int ColumnPanelRowHeight { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }

        private DataGridView Grid { get { return GridControl == null ? null : GridControl.Grid; } }

        public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }

        public int RowCount { get { return Grid == null ? 0 : Grid.Rows.Count; } }

        public int FocusedRowHandle
        {
            get
            {
                if (RowCount == 0) return GridControl.InvalidRowHandle;
                return Grid.CurrentRow != null ? Grid.CurrentRow.Index : 0;
            }
            set
            {
                DataGridViewColumn first = Grid == null ? null : Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (value < 0 || value >= RowCount || first == null) return;
                Grid.CurrentCell = Grid.Rows[value].Cells[first.Index];
            }
        }

        /// <summary>
        /// 行号对应的数据行；行号无效时为 null
        /// </summary>
        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount) return null;
            DataRowView v = Grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return v == null ? null : v.Row;
        }

        /// <summary>
        /// 行号对应的数据行在数据表 Rows 中的位置
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            return row == null ? -1 : row.Table.Rows.IndexOf(row);
        }

        /// <summary>
        /// 删除数据行（DataRow.Delete），它随即从表格中消失
        /// </summary>
        public void DeleteRow(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null) return;
            // 先结束单元格编辑，否则删去正在编辑的行后表格出错
            Grid.CurrentCell = null;
            row.Delete();
        }

        /// <summary>
        /// 结束单元格编辑，把值交给数据行
        /// </summary>
        public void PostEditor()
        {
            if (Grid != null) Grid.EndEdit();
        }

        /// <summary>
        /// 结束当前行的编辑，值写入数据表
        /// </summary>
        public void UpdateCurrentRow()
        {
            PostEditor();
            if (Grid != null && Grid.DataSource != null && Grid.BindingContext != null)
                Grid.BindingContext[Grid.DataSource, Grid.DataMember].EndCurrentEdit();
        }

        internal void ApplyEditable()
        {
            if (Grid == null) return;
            foreach (DataGridViewColumn col in Grid.Columns)
            {
                GridColumn c = col.Tag as GridColumn;
                col.ReadOnly = !_optionsBehavior.Editable || (c != null && !c.OptionsColumn.AllowEdit);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = true; }
        /// <summary>
        /// false：该列只读
        /// </summary>
        public bool AllowEdit { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; }
        public bool AllowFilter { get; set; }
    }

    /// <summary>
    /// Stored only; no summary is computed.
    /// </summary>
    public class GridSummaryItem
    {
        public string DisplayFormat { get; set; }
        public DevExpress.Data.SummaryItemType SummaryType { get; set; }
    }

    /// <summary>
    /// 列：FieldName 绑定数据列，Caption 为列头，Visible/VisibleIndex 决定是否显示与顺序
    /// </summary>
    public class GridColumn
    {
        private readonly FormatInfo _displayFormat = new FormatInfo();
        private readonly OptionsColumn _optionsColumn = new OptionsColumn();
        private readonly OptionsColumnFilter _optionsFilter = new OptionsColumnFilter();
        private readonly GridSummaryItem _summaryItem = new GridSummaryItem();
        private readonly AppearanceObject _appearanceCell = new AppearanceObject();
        private readonly AppearanceObject _appearanceHeader = new AppearanceObject();

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        /// <summary>
        /// Setting VisibleIndex does not show a column here and it starts at 0, whereas in
        /// DevExpress a non-negative VisibleIndex shows the column and a hidden one has -1.
        /// </summary>
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// Stored only; the column still binds by FieldName.
        /// </summary>
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public FormatInfo DisplayFormat { get { return _displayFormat; } }
        public OptionsColumn OptionsColumn { get { return _optionsColumn; } }
        public OptionsColumnFilter OptionsFilter { get { return _optionsFilter; } }
        public GridSummaryItem SummaryItem { get { return _summaryItem; } }
        public AppearanceObject AppearanceCell { get { return _appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return _appearanceHeader; } }
    }

    /// <summary>
    /// 视图的列；按 FieldName 取列不分大小写，没有时为 null
    /// </summary>
    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// Only Decimal here; DevExpress also has Bound, Integer, DateTime, String, Boolean and Object.
    /// </summary>
    public enum UnboundColumnType { Decimal }

    /// <summary>
    /// Only Count here; DevExpress also has Sum, Min, Max, Average, Custom and None.
    /// </summary>
    public enum SummaryItemType { Count }
}
