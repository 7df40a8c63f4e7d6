/*
 * Screens built on this class move between View, Add and Edit through SetActionType. Each change
 * updates the detail editors and re-asks the toolbar for every button state. Subclasses fill in
 * search, binding and detail-editor hooks. The helpers read the focused list row, merge a saved
 * row back into the list and flush pending editor values into their bound data before a save.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DALDETRO.Shared.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 业务画面：上方导航条（记录导航器、消息行、状态图），下方“列表”与“明细”两页。
    /// 子类在构造函数中建立自己的控件并指定 _SummaryView；
    /// _ActionType 由 DoAdd（Add）、DoEdit（Edit）、DoViewContent/DoSave/DoCancel（View）改变，随后设置明细编辑器可否编辑。
    /// 查找按钮按名称 btnSearchSummary、btnClear、btnAdvancedSearch 在载入时接上
    /// </summary>
    public class frmBaseBusiness : frmBaseDataOnly
    {
        protected PictureBox imgStatus;
        protected XtraTabControl tcBusiness;
        protected XtraTabPage tpSummary;
        protected XtraTabPage tpDetail;
        protected Panel pnlSummary;
        protected PanelControl gcNavigator;
        protected ControlNavigator controlNavigatorSummary;

        /// <summary>
        /// Starts in View, so Save and Cancel are disabled until Add or Edit is chosen.
        /// </summary>
        protected Actions _ActionType = Actions.View;
        /// <summary>
        /// The navigator link, focused-row helpers, DoBindingSummaryGrid and UpdateSummaryRow all
        /// use this view. GetFocusedRow tolerates null, but the binding helpers need it set.
        /// </summary>
        protected GridView _SummaryView;
        protected MsgLog _MsgLog = new MsgLog();

        private Label lblMessage;

        public frmBaseBusiness()
        {
            this.imgStatus = new PictureBox();
            this.tcBusiness = new XtraTabControl();
            this.tpSummary = new XtraTabPage();
            this.tpDetail = new XtraTabPage();
            this.pnlSummary = new Panel();
            this.gcNavigator = new PanelControl();
            this.controlNavigatorSummary = new ControlNavigator();
            this.lblMessage = new Label();

            this.imgStatus.Name = "imgStatus";
            this.tcBusiness.Name = "tcBusiness";
            this.tpSummary.Name = "tpSummary";
            this.tpDetail.Name = "tpDetail";
            this.pnlSummary.Name = "pnlSummary";
            this.gcNavigator.Name = "gcNavigator";
            this.controlNavigatorSummary.Name = "controlNavigatorSummary";
            this.tpSummary.Text = "列表";
            this.tpDetail.Text = "明细";
            this.tcBusiness.Controls.Add(this.tpSummary);
            this.tcBusiness.Controls.Add(this.tpDetail);
            this.tcBusiness.Dock = DockStyle.Fill;

            // The tab control fills pnlSummary, which fills the form area left below the navigator
            // bar.
            this.pnlSummary.Controls.Add(this.tcBusiness);
            this.pnlSummary.Dock = DockStyle.Fill;

            this.controlNavigatorSummary.Dock = DockStyle.Left;
            this.imgStatus.Dock = DockStyle.Right;
            this.imgStatus.Width = 18;
            this.imgStatus.SizeMode = PictureBoxSizeMode.Zoom;
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // WinForms docks children starting from the last added. The navigator takes the left
            // edge first, then the status image the right, and the label fills the rest.
            this.gcNavigator.Controls.Add(this.lblMessage);
            this.gcNavigator.Controls.Add(this.imgStatus);
            this.gcNavigator.Controls.Add(this.controlNavigatorSummary);
            this.gcNavigator.Dock = DockStyle.Top;
            this.gcNavigator.Height = 18;

            // For the same reason gcNavigator, added last, docks to the top before pnlSummary
            // fills what remains.
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.gcNavigator);
        }

        /// <summary>
        /// 窗体标题，菜单打开画面时用它
        /// </summary>
        public string FrmTitle { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            // Buttons are looked up at load, after the subclass constructor has created them. A
            // screen lacking one of these names simply gets no handler for it.
            WireSearchButton("btnSearchSummary", delegate { DoSearchSummary(GetSearchWhereSQL()); });
            WireSearchButton("btnAdvancedSearch", delegate
            {
                // 取消高级查询时不查找
                string sql = GetAdvancedSearchWhereSQL();
                if (!string.IsNullOrEmpty(sql)) DoSearchSummary(sql);
            });
            WireSearchButton("btnClear", ClearFindEditors);
            // The navigator is linked only if the subclass has assigned _SummaryView by this
            // point.
            if (_SummaryView != null) controlNavigatorSummary.NavigatableControl = _SummaryView.GridControl;
            base.OnLoad(e);
        }

        private void WireSearchButton(string name, EventHandler handler)
        {
            // Searches all nested controls and wires only the first control with that name.
            Control[] found = this.Controls.Find(name, true);
            if (found.Length > 0) found[0].Click += handler;
        }

        /// <summary>
        /// 清空“清空”按钮所在分组中的查找编辑器
        /// </summary>
        private void ClearFindEditors(object sender, EventArgs e)
        {
            // Only direct children of the button's parent are cleared. Any of them exposing a
            // writable EditValue, found by reflection, is set to null; nested groups and the
            // button itself are untouched.
            foreach (Control c in ((Control)sender).Parent.Controls)
            {
                PropertyInfo p = c.GetType().GetProperty("EditValue");
                if (p != null && p.CanWrite) p.SetValue(c, null, null);
            }
        }

        #region 子类重写

        protected virtual string GetAdvancedSearchWhereSQL()
        {
            return string.Empty;
        }

        protected virtual string GetSearchWhereSQL()
        {
            return string.Empty;
        }

        /// <summary>
        /// The search button handlers ignore this result.
        /// </summary>
        protected virtual bool DoSearchSummary(string sql)
        {
            return false;
        }

        /// <summary>
        /// 设置分组中的编辑器可否编辑
        /// </summary>
        protected virtual void SetDetailEditorsAccessable(GroupControl gc, bool value)
        {
            // SetActionType passes null, so the default does nothing on action changes; an
            // override decides which detail groups to lock or unlock.
            if (gc != null) SetControlAccessableCycle(gc, value);
        }

        protected virtual void ShowBusinessState(Image img)
        {
            imgStatus.Image = img;
        }

        protected virtual void DoBindingDetailGrid(DataSet data)
        {
        }

        protected virtual void DoBindingSummaryEditor(object summaryData)
        {
        }

        #endregion

        #region 工具栏

        /// <summary>
        /// These toolbar handlers only switch the action state and editor access; the data work
        /// belongs to overrides.
        /// </summary>
        public override void DoViewContent()
        {
            SetActionType(Actions.View);
        }

        public override void DoAdd()
        {
            SetActionType(Actions.Add);
        }

        public override void DoEdit()
        {
            SetActionType(Actions.Edit);
        }

        public override void DoSave()
        {
            SetActionType(Actions.View);
        }

        public override void DoCancel()
        {
            SetActionType(Actions.View);
        }

        /// <summary>
        /// 锁定前的检查：必须有选中的记录
        /// </summary>
        public override void DoLock()
        {
            // Throwing stops the action when the list has no focused data row, such as an empty
            // list.
            AssertFocusedRow();
        }

        /// <summary>
        /// 删除前的检查：必须有选中的记录
        /// </summary>
        public override void DoDelete()
        {
            AssertFocusedRow();
        }

        /// <summary>
        /// 显示本画面记下的消息
        /// </summary>
        public override void DoShowHistory()
        {
            // All logged lines are joined with newlines; an empty log shows a fixed notice
            // instead.
            Msg.ShowInformation(_MsgLog.Lines.Count == 0 ? "本画面还没有消息。" : string.Join(Environment.NewLine, _MsgLog.Lines));
        }

        /// <summary>
        /// 按本画面的状态：新增、修改中只能保存、取消；其余时候不能保存、取消；历史、关闭总可用
        /// </summary>
        public override bool ButtonAuthorized(Actions actionType)
        {
            // Add and Edit count as editing. During Edit, Save returns true and Delete false.
            // History, Close and any other action fall through to the base class, which allows
            // them.
            bool editing = _ActionType == Actions.Add || _ActionType == Actions.Edit;
            switch (actionType)
            {
                case Actions.Save:
                case Actions.Cancel:
                    return editing;
                case Actions.Add:
                case Actions.Edit:
                case Actions.Delete:
                case Actions.Lock:
                case Actions.View:
                case Actions.Clone:
                    return !editing;
                default:
                    return base.ButtonAuthorized(actionType);
            }
        }

        private void SetActionType(Actions actionType)
        {
            // The action must be stored before re-registering, because RegisterMDIToolBar calls
            // ButtonAuthorized, which reads _ActionType.
            _ActionType = actionType;
            SetDetailEditorsAccessable(null, actionType == Actions.Add || actionType == Actions.Edit);
            // Before the main window's first registration there is no toolbar to refresh, so only
            // the state and editors change.
            if (_ToolBarRegister != null) RegisterMDIToolBar(_ToolBarRegister);
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 消息显示在画面的消息行，并记下
        /// </summary>
        protected void AddMessage(string message)
        {
            // The label shows only the latest message, while the log keeps every one for
            // DoShowHistory.
            lblMessage.Text = message;
            _MsgLog.Add(message);
        }

        /// <summary>
        /// 列表绑定该数据表本身
        /// </summary>
        protected void DoBindingSummaryGrid(DataTable summary)
        {
            // The table itself is bound, not a copy, so later changes to it appear in the grid.
            _SummaryView.GridControl.DataSource = summary;
        }

        protected void ShowSummaryPage(bool value)
        {
            tcBusiness.SelectedTab = tpSummary;
        }

        protected void ShowDetailPage(bool value)
        {
            tcBusiness.SelectedTab = tpDetail;
        }

        protected DataRow GetFocusedRow()
        {
            // Returns null when there is no summary view or the focused handle has no DataRow,
            // e.g. an empty list or a group row.
            return _SummaryView == null ? null : _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
        }

        protected void AssertFocusedRow()
        {
            if (GetFocusedRow() == null)
                throw new Exception("请先在列表中选择一条记录。");
        }

        protected object GetFocusedRowKeyValue(string fieldName)
        {
            // Needs a focused row; call AssertFocusedRow first, since a null row cannot be
            // indexed.
            return GetFocusedRow()[fieldName];
        }

        protected void AssertTableEmpty(DataSet data)
        {
            // A null set, a set with no tables and an empty first table all raise the same error;
            // only Tables[0] is checked.
            if (data == null || data.Tables.Count == 0 || data.Tables[0].Rows.Count == 0)
                throw new Exception("没有找到这条记录的资料，它可能已被删除。");
        }

        /// <summary>
        /// 把一行并入列表：新增时加在末尾并选中，否则覆盖选中的行
        /// </summary>
        protected void UpdateSummaryRow(DataRow row)
        {
            // If the grid has no DataTable yet, an empty clone of the row's table becomes the list
            // source so the first saved record can be shown.
            DataTable summary = _SummaryView.GridControl.DataSource as DataTable;
            if (summary == null)
            {
                summary = row.Table.Clone();
                DoBindingSummaryGrid(summary);
            }
            // In Add a new detached row is filled and appended; otherwise the focused row is
            // overwritten in place. With no focused row outside Add, nothing is merged.
            DataRow target = _ActionType == Actions.Add ? summary.NewRow() : GetFocusedRow();
            if (target == null) return;
            foreach (DataColumn column in summary.Columns)
                if (row.Table.Columns.Contains(column.ColumnName))
                    target[column] = row[column.ColumnName];
            // Only a detached new row is added. AcceptChanges then marks the row Unchanged, so the
            // merged values are not held as pending edits.
            if (target.RowState == DataRowState.Detached) summary.Rows.Add(target);
            target.AcceptChanges();
            // Handles are scanned after the add so the row's position under the current sort and
            // filter is found and focused.
            for (int handle = 0; handle < _SummaryView.RowCount; handle++)
                if (_SummaryView.GetDataRow(handle) == target) _SummaryView.FocusedRowHandle = handle;
        }

        /// <summary>
        /// 把各编辑器、表格中未提交的值写入所绑定的数据
        /// </summary>
        protected void UpdateLastControl()
        {
            // Walks the whole form so a value still held in a focused editor or grid row reaches
            // its data source before saving.
            UpdateControlCycle(this);
        }

        private void UpdateControlCycle(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                // WriteValue pushes the control's value to the source, and EndCurrentEdit commits
                // the current row's edit.
                foreach (Binding b in c.DataBindings)
                {
                    b.WriteValue();
                    b.BindingManagerBase.EndCurrentEdit();
                }
                // Grids commit their focused row and vertical grids their focused record. Other
                // non-editor controls are searched as containers; editors are not descended into.
                if (c is GridControl)
                {
                    GridView view = ((GridControl)c).MainView as GridView;
                    if (view != null) view.UpdateCurrentRow();
                }
                else if (c is VGridControl)
                    ((VGridControl)c).UpdateFocusedRecord();
                else if (!(c is BaseEdit))
                    UpdateControlCycle(c);
            }
        }

        /// <summary>
        /// 逐层设置容器中的编辑器：文本类只读，表格不可编辑，按钮与其他编辑器禁用；标签不变
        /// </summary>
        protected void SetControlAccessableCycle(Control container, bool value)
        {
            foreach (Control c in container.Controls)
            {
                if (c is Label) continue;
                // A control that has children is recursed rather than disabled, so only leaf
                // controls such as buttons have Enabled changed.
                if (c is BaseEdit)
                    ((BaseEdit)c).ReadOnly = !value;
                else if (c is GridControl)
                {
                    GridView view = ((GridControl)c).MainView as GridView;
                    if (view != null) view.OptionsBehavior.Editable = value;
                }
                else if (c is VGridControl)
                    ((VGridControl)c).OptionsBehavior.Editable = value;
                else if (c.Controls.Count > 0)
                    SetControlAccessableCycle(c, value);
                else
                    c.Enabled = value;
            }
        }

        /// <summary>
        /// 设置编辑器的值并写入它所绑定的数据
        /// </summary>
        protected void SetEditorBindingValue(BaseEdit editor, object value)
        {
            // WriteValue sends the new value to the bound source now instead of waiting for the
            // binding's normal update.
            editor.EditValue = value;
            foreach (Binding b in editor.DataBindings)
                b.WriteValue();
        }

        #endregion
    }
}
