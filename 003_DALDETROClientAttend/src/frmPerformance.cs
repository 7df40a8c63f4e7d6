/*
 * Shows performance-evaluation records in a summary grid and lets the user view, add, edit, save
 * and lock their detail rows. The constructor loads every summary row through the proxy right
 * away, and later searches replace that table with rows filtered by a SQL fragment built from the
 * search editors. Viewing or editing a record loads its detail rows into _DataBinder, which is
 * bound to the detail grid; btnFind can fill the same table by department, employee and period.
 * Saving marks each row's state, sends the table to the proxy, and merges the returned rows back
 * into the summary grid.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
//Devexpress
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
//Share
using DALDETRO.Client.Language;
using DALDETRO.Shared.Common;
using DALDETRO.Shared.DataEntity;
using DALDETRO.Shared.DataEntity.AttendSystem;
using DALDETRO.Client.DevUtility;
using DALDETRO.Client.DataProxy;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Client.DataProxy.AttendSystem;

namespace DALDETRO.Client.Attend
{
    public partial class frmPerformance : frmBaseBusiness
    {
        #region 变量
        /// <summary>
        /// Rows behind gvMaster. ShowSummary and DoSearchSummary replace it; DoSave accepts its
        /// changes after merging saved rows into the grid.
        /// </summary>
        private DataTable _SummaryTable;
        /// <summary>
        /// Detail rows bound to gcPerformance. Null means no detail is loaded: DoAdd clears it, and
        /// DoEdit relies on it staying null when loading fails.
        /// </summary>
        private DataTable _DataBinder;
        private PerformanceProxy _DataProxy;    // By convension, name the first proxy instance "_DataProxy", other proxies keep their own name
        #endregion

        /// <summary>
        /// InitializeComponent must run first because every later step uses the controls it
        /// creates. _SummaryView is set before ShowSummary, so the base class and the search and
        /// lock methods work on gvMaster.
        /// </summary>
        public frmPerformance()
        {
            InitializeComponent();

            _DataProxy = new PerformanceProxy();
            _SummaryView = gvMaster;

            // Switches on the detail grid's navigator and routes its clicks to
            // OnDetailNavigatorButtonClick.
            gcPerformance.UseEmbeddedNavigator = true;
            gcPerformance.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(OnDetailNavigatorButtonClick);

            DoControlInitValue();
            ShowSummary();
        }

        /// <summary>
        /// The proxy fills both search date editors with the attendance period range.
        /// </summary>
        protected void DoControlInitValue()
        {
            //效率评定调整的时间控制为考勤期间
            _DataProxy.SetHrPeriodToDateEdit(date_PeriodFrom, date_PeriodTo);
        }        

        private void BindingLookupControlDataSource()
        {
        }

        #region DetailGrid Event Methods

        /// <summary>
        /// GridControlNavigator Button Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDetailNavigatorButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Buttons other than First, Prev, Next and Last are passed to the proxy together with
            // the detail view. e.Handled is set for every button, so the navigator's built-in
            // action for any button does not run.
            try
            {
                GridControl gc = (GridControl)((GridControlNavigator)sender).Parent;
                // Views[0] is the first view added to the grid's view collection, which for
                // gcPerformance is gvPerformance.
                GridView gv = (GridView)gc.Views[0];

                if (e.Button.ButtonType != NavigatorButtonType.First && e.Button.ButtonType != NavigatorButtonType.Prev
                    && e.Button.ButtonType != NavigatorButtonType.Next && e.Button.ButtonType != NavigatorButtonType.Last)
                {
                    _DataProxy.NavigatorDetail(gv, e.Button.ButtonType);
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }
        #endregion

        #region Toolbar Override Methods
        /// <summary>
        /// Loads the summary with an empty key and binds it. It then reports how long the load
        /// took: a start 1.25 seconds before the end gives "1.25" formatted into the ShowSummary2
        /// message.
        /// </summary>
        private void ShowSummary()
        {
            try
            {
                DateTime startTime = DateTime.Now;
                AddMessage(LAN.GetMsg(this, "ShowSummary1"));
                _SummaryTable = _DataProxy.GetMasterByKey("", "Performance Business");

                DoBindingSummaryGrid(_SummaryTable);
                ShowSummaryPage(true);

                TimeSpan ts = DateTime.Now - startTime;
                string msg = string.Format(LAN.GetMsg(this, "ShowSummary2"), ts.TotalSeconds.ToString());
                AddMessage(msg);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }
        #endregion

        #region Data Paging Navigator & QBE

        #region 鼠标及键盘跳动
        protected override void DoBindingSummaryEditor(object summaryData)
        {            
            try
            {
                if (summaryData == null) return;
            }
            catch (Exception ex) { Msg.ShowException(ex); }
        }
        #endregion
        #endregion

        #region Detail & Master Methods
        /// <summary>
        /// The gc argument is ignored, and the base method always receives gcDetailEditor; the
        /// detail grid gets the same setting. The department and employee pickers stay disabled in
        /// View mode whatever value is passed. txtPeriod is always disabled, because DoAdd fills it
        /// from the current attendance period.
        /// </summary>
        protected override void SetDetailEditorsAccessable(GroupControl gc, bool value)
        {
            base.SetDetailEditorsAccessable(gcDetailEditor, value);

            SetControlAccessableCycle(gcDetail, value);
            txtDepart.Enabled = _ActionType == Actions.View ? false : value;
            txtEmp.Enabled = _ActionType == Actions.View ? false : value ;
            
            
            txtPeriod.Enabled = false;
        }
        #endregion

        /// <summary>
        /// The advanced-search dialog builds the condition from the summary view's columns and the
        /// TPerformance type.
        /// </summary>
        protected override string GetAdvancedSearchWhereSQL()
        {
            return frmAdvancedSearch.Execute(_SummaryView, typeof(TPerformance));
        }

        /// <summary>
        /// Each non-empty editor adds " and &lt;column&gt;='&lt;text&gt;'" with single quotes
        /// doubled. For example, department text A'B becomes " and " + TPerformance.DepartNo +
        /// "='A''B'". When every editor is empty the result is "". Period bounds are inclusive and
        /// use the yyyy-MM-dd text of the date editors. If building fails, the error is shown and
        /// "" is returned.
        /// </summary>
        protected override string GetSearchWhereSQL()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                //--单表查询1 不需要级联查询
                if (this.txt_Dept.Text != "")
                    sb.Append(" and " + TPerformance.DepartNo + "='" + this.txt_Dept.Text.Replace("'", "''") + "'");

                if (this.txt_emp.Text != "")
                    sb.Append(" and " + TPerformance.FiscalNo + "='" + this.txt_emp.Text.Replace("'", "''") + "'");

                if (this.date_PeriodFrom.Text != "")
                    sb.Append(" and " + TPerformance.Period + ">='" + this.date_PeriodFrom.Text.Replace("'", "''") + "' ");

                if (this.date_PeriodTo.Text != "")
                    sb.Append(" and " + TPerformance.Period + "<='" + this.date_PeriodTo.Text.Replace("'", "''") + "' ");
                //End -- 单表查询1 不需要级联查询

                return sb.ToString();
            }
            catch (Exception ex)
            {
                Msg.ShowError(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same flow as ShowSummary but filtered by sql. The return value tells the caller whether
        /// the search succeeded.
        /// </summary>
        protected override Boolean DoSearchSummary(string sql)
        {
            try
            {
                DateTime startTime = DateTime.Now;
                AddMessage(LAN.GetMsg(this, "DoSearchSummary1"));

                _SummaryTable = _DataProxy.GetSummaryBySql(sql, "Performance Business");

                DoBindingSummaryGrid(_SummaryTable);
                ShowSummaryPage(true);

                TimeSpan ts = DateTime.Now - startTime;
                string msg = string.Format(LAN.GetMsg(this, "DoSearchSummary2"), ts.TotalSeconds.ToString());
                AddMessage(msg);
                return true;
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
                return false;
            }
        }
       
        #region Toolbar User & Rights
        /// <summary>
        /// Check if certain action type is authrized for current business object
        /// </summary>
        /// <param name="actionType"></param>
        /// <returns></returns>
        public override bool ButtonAuthorized(Actions actionType)
        {
            // Print, export, import, unlock and abort are always refused on this form; every other
            // action is left to the base check.
            if (actionType == Actions.Print || actionType == Actions.Export || actionType == Actions.Import || actionType == Actions.Unlock || actionType == Actions.Abort)
                return false;

            return base.ButtonAuthorized(actionType);
        }

        /// <summary>
        /// Clears any detail rows and pre-fills the period from the current attendance settings
        /// before the base switches to add mode.
        /// </summary>
        public override void DoAdd()
        {
            try
            {
                gcPerformance.DataSource = _DataBinder = null;
                this.SetEditorBindingValue(this.txtPeriod, FactorySettings.CurrentSettings.AttendPeriod);

                base.DoAdd();
                ShowDetailPage(true);
            }
            catch (Exception ex) { Msg.ShowException(ex); }
        }
        /// <summary>
        /// Deleting is not offered; the button only shows a message.
        /// </summary>
        public override void DoDelete()
        {
            Msg.ShowInformation( LAN.GetMsg(this,"DoDelete"));
        }
        public override void DoEdit()
        {
            try
            {
                AssertFocusedRow();

                /*database restriction*/
                _DataBinder = null;
                DoViewContent();
                // DoViewContent has to run first: it loads the detail rows and shows its own error
                // if there are none, leaving _DataBinder null, and then no edit starts. Only then does
                // the proxy decide whether the focused record may be edited, before base.DoEdit
                // switches mode.
                if (_DataBinder == null) return;
                _DataProxy.AssertBusinessEditable(GetFocusedRow());
                base.DoEdit();
            }
            catch (Exception ex) { Msg.ShowException(ex); }
        }

        /// <summary>
        /// Passes the focused master row to the proxy's AddDetail. A null result throws, and the
        /// catch shows the message, so the state image and the detail page are not updated. Callers
        /// such as DoEdit find _DataBinder null in that case.
        /// </summary>
        public override void DoViewContent()
        {
            try
            {
                AssertFocusedRow();
                //如果是修改还是查看  没有主表  也就无法修改
                _DataBinder = _DataProxy.AddDetail(this.gvMaster.GetDataRow(gvMaster.FocusedRowHandle));
                if (_DataBinder != null)
                {
                    gcPerformance.DataSource = _DataBinder; /* or use a control binder */
                }
                if (Equals(_DataBinder, null))
                    throw new Exception(LAN.GetMsg(this, "DoViewContent"));
                // The lock-state image is set before the base view logic runs and before the
                // detail page is shown.
                ShowBusinessState(_DataProxy.GetBusinessStateImage(GetFocusedRow()));
                base.DoViewContent();
                ShowDetailPage(false);
            }
            catch (Exception ex) { Msg.ShowException(ex); }
        }

        public override void DoCancel()
        {
            //第一次是新增修改状态回到浏览状态
            base.DoCancel();
        }

        public override void DoSave()
        {
            try
            {
                // Records the current time in the message log, when one exists, before saving
                // starts.
                if (_MsgLog!= null) _MsgLog.SaveCurrentTime();
                /* Step 1. make sure change in editors controls are catched by binding source */
                UpdateLastControl();
                /* Step 1. Update the data state to Add/Modify/Delete, and push to current member's history data table*/
                UpdateDataState();
                /* Step 2. Save to database */
                SaveResult result = _DataProxy.UpdateMaster(_DataBinder, _ActionType, "Performance Business");
                // On success, Tag carries a DataSet whose TPerformance table replaces the detail
                // rows. On failure, the description is shown as a warning and nothing is merged.
                if (result.Success)
                {
                    /* Step 3. Re-binding the master table, will restore the data state automatically*/
                    _DataBinder = (result.Tag as DataSet).Tables[TPerformance.TableName];

                    // Each saved row is matched to gvMaster by ISID. -1 means the row is not
                    // there, so it is appended; otherwise only its Grade cell is refreshed.
                    foreach (DataRow row in _DataBinder.Rows)
                    {
                        string _Key = row[TPerformance.ISID].ToString();
                        int _Idx = DevTools.CheckKeyExistHandler(gvMaster, _Key);
                        if (_Idx == -1) // no found
                        {
                            DevTools.ViewAddNewRow(gvMaster, row);
                        }
                        else
                        {
                            /* refresh grid */
                            DevTools.SetViewCellValue(gvMaster, _Idx, TPerformance.Grade, row[TPerformance.Grade]);
                        }
                    }
                    // Accepts the merged edits, so the summary table holds no pending changes.
                    _SummaryTable.AcceptChanges();
                    base.DoSave();
                    AddMessage(result.Description);
                }
                else Msg.Warning(result.Description);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }
        /// <summary>
        /// Has no try/catch, so any exception from AssertFocusedRow, the base or the proxy reaches
        /// the caller. The base lock runs before the proxy flags the focused row, and the state
        /// image is then read from that row again.
        /// </summary>
        public override void DoLock()
        {  
            /* procedural restriction*/
            AssertFocusedRow(); //返回获取主表焦点

            base.DoLock();
       
            DataRow fr = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
            _DataProxy.FlagLockBusiness(fr);

            ShowBusinessState(_DataProxy.GetBusinessStateImage(GetFocusedRow()));
        }
        protected override void ShowBusinessState(Image img)/* two status lock, undocheck */
        {
            // The image is cleared before the new one is assigned.
            imgLock.Image = null;
            imgLock.Image = img;
        }
        #endregion

        private Boolean ValidatingData(DataRow summary)
        {
            return true;
        }

        /// <summary>
        /// Also used by txt_Dept. The picked value is written to whichever ButtonEdit raised the
        /// click.
        /// </summary>
        private void txtDepart_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            object result = frmPickDepartment.Execute(AttendProxy.DepartmentData,
                    frmPickDepartment.ReturnType.ReturnDataRowAgainstNothing);
            (sender as ButtonEdit).EditValue = result;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // If the proxy returns null, the grid keeps its previous data source, but _DataBinder
            // is still set to null.
            _DataBinder = _DataProxy.GetEmployeePerformance(txtDepart.Text,txtEmp.Text,txtPeriod.Text);

            if (_DataBinder != null)
            {
                gcPerformance.DataSource = _DataBinder; /* or use a control binder */
            }
        }

        //更改datastatus的状态
        private void UpdateDataState()
        {
            // Deleted rows keep their state. Every other row is first reset with AcceptChanges,
            // because DataRow.SetAdded and SetModified only work on unchanged rows. It is then
            // flagged Added when ISID is empty and Modified otherwise, so an edited row with an
            // empty ISID is saved as new.
            foreach (DataRow dr in _DataBinder.Rows)
            {
                //# 2 set row state to nothing
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr.AcceptChanges();

                    //# 3 set row state of new rows
                    if (dr[TPerformance.ISID].ToString() == string.Empty)
                        dr.SetAdded();
                    else dr.SetModified();
                }
            }
        }

        private void txt_Dept_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            txtDepart_ButtonClick(sender , e);
        }

        /// <summary>
        /// When the picker returns no row, the current text is left unchanged.
        /// </summary>
        private void txtEmp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataRow dr = frmPickEmployeeSingle.Execute(AttendProxy.DepartmentData, AttendProxy.EmployeeBaseData);
            if (dr!=null)
            {
                txtEmp.Text = dr[TEmployees.FiscalNo].ToString();
            }
        }

        private void txt_emp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Passes the trimmed current text and false to the picker; txt_emp changes only when a
            // row comes back.
            DataRow dr = frmPickEmployeeSingle.Execute(AttendProxy.DepartmentData, AttendProxy.EmployeeBaseData, txt_emp.Text.Trim(), false);
            if (dr != null)
            {
                txt_emp.Text = dr[TEmployees.FiscalNo].ToString();
            }
        }

        private void frmPerformance_Load(object sender, EventArgs e)
        {
            FrmTitle = this.Text; // We use form title for module access activated by menu, so management tools could translate the form title one time, not two times or more.
        }
    }
}
