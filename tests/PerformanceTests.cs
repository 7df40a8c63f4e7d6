/*
 * Exercises the performance grading screen through the main window's toolbar against a test
 * database. The constructor empties the Performance table, records messages instead of showing
 * them, and starts the shell as tester. Seed adds four grade rows across two departments and two
 * periods. Helpers pick from popup selection dialogs, type grades into the detail grid and run the
 * summary search with a focused row. The tests cover adding a department's grades, searching,
 * editing, locking and refused deletes, and the cases where another writer changes the table
 * between the screen's read and its save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DALDETRO.Client;
using DALDETRO.Client.Attend;
using DALDETRO.Client.ControlLibrary;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests
{
    // 绩效评分画面：由主窗体打开，经工具栏新增、保存、查找、修改、锁定；当前粮期为 2008-03（2008-02-26 至 2008-03-25）
    public class PerformanceTests : IDisposable
    {
        /// <summary>
        /// Every message the screen shows is appended here; most tests assert that it is empty or
        /// exactly as expected.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        private readonly frmMain _shell;
        private frmPerformance _form;

        public PerformanceTests()
        {
            TestDb.Sql("DELETE FROM dbo.Performance");
            // Returning OK answers any prompt without user input.
            Msg.ShowBox = (text, caption, buttons, icon) => { _messages.Add(text); return DialogResult.OK; };
            // Each test gets a fresh shell; Dispose closes it before putting back the real message
            // box.
            _shell = Shell.Start("tester");
        }

        public void Dispose()
        {
            _shell.Close();
            _shell.Dispose();
            Msg.ShowBox = MessageBox.Show;
        }

        private static void Seed()
        {
            // Four unlocked rows: E001 in D01 for the previous and current periods, E002 in D01
            // and E004 in D02 for the current period.
            TestDb.Sql("INSERT INTO dbo.Performance (DepartNo, FiscalNo, Period, Grade, FlagLock) VALUES"
                + " ('D01', 'E001', '2008-02', 70, 'N'), ('D01', 'E001', '2008-03', 80, 'N'),"
                + " ('D01', 'E002', '2008-03', 75, 'N'), ('D02', 'E004', '2008-03', 90, 'N')");
        }

        // 由模块的“绩效评分”按钮打开画面
        private void OpenByButton()
        {
            _form = Shell.OpenByButton<frmPerformance>(_shell, "绩效评分");
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)_form.Controls.Find(name, true).Single();
        }

        private void Click(Actions action)
        {
            Shell.Click(_shell, action);
        }

        // 单击编辑器的按钮，在弹出的选择窗中操作
        private void Pick<T>(string editor, Action<T> onDialog) where T : Form
        {
            // Declared before it is assigned so the handler can unhook itself.
            EventHandler idle = null;
            // Idle fires while the modal dialog's loop is waiting, so the handler finds the dialog
            // once it is shown.
            idle = delegate
            {
                // Only a visible dialog counts, so a hidden leftover instance is skipped.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // Unhooked before acting so the callback runs once, even if more idle events
                // follow.
                Application.Idle -= idle;
                onDialog(dialog);
            };
            Application.Idle += idle;
            ButtonEdit edit = Find<ButtonEdit>(editor);
            // Clicks the editor's single button; the call blocks until the dialog closes.
            edit.Controls.OfType<Button>().Single().PerformClick();
            // Unhooked again in case no dialog appeared and the handler never removed itself.
            Application.Idle -= idle;
            Application.DoEvents();
        }

        private static void ChooseRow(Form dialog, string grid, string column, string value)
        {
            DataGridView view = (DataGridView)dialog.Controls.Find(grid, true).Single();
            // The row is chosen by the text of its bound column value; Single fails if no row or
            // several rows match.
            DataGridViewRow row = view.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)[column].ToString() == value);
            // The current cell marks the row that the dialog returns when OK is clicked.
            view.CurrentCell = row.Cells[0];
            ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
        }

        /// <summary>
        /// The summary list's main view, looked up afresh on each access.
        /// </summary>
        private GridView Master { get { return (GridView)Find<GridControl>("gcMaster").MainView; } }

        /// <summary>
        /// The detail grid's editing surface is the one DataGridView inside gcPerformance.
        /// </summary>
        private DataGridView DetailGrid { get { return Find<GridControl>("gcPerformance").Controls.OfType<DataGridView>().Single(); } }

        private static string[] Rows(GridView view, string field)
        {
            // Reads row handles 0 through RowCount minus 1 as text, so DBNull comes back as an
            // empty string.
            return Enumerable.Range(0, view.RowCount).Select(h => view.GetDataRow(h)[field].ToString()).ToArray();
        }

        // 在明细表中给某工号的人键入评分
        private void EnterGrade(string fiscalNo, string grade)
        {
            DataGridView grid = DetailGrid;
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["FiscalNo"].ToString() == fiscalNo);
            // The grade column is found by its header text, not by field name.
            DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "评价");
            grid.Focus();
            grid.CurrentCell = row.Cells[column.Index];
            // Typing through the editing control takes the same path as a user. EndEdit returns
            // false when the grid does not commit the value, and the assertion turns that into a
            // test failure.
            grid.BeginEdit(true);
            grid.EditingControl.Text = grade;
            Assert.True(grid.EndEdit());
        }

        // 列表页按条件查找，选中某工号的行
        private GridView Search(string depart, string emp, string focus)
        {
            TabControl pages = Find<TabControl>("tcBusiness");
            // The search fields sit on the summary tab, so that tab is selected first.
            pages.SelectedTab = pages.TabPages["tpSummary"];
            Find<ButtonEdit>("txt_Dept").Text = depart;
            Find<ButtonEdit>("txt_emp").Text = emp;
            // DoEvents lets the search finish before the view is read.
            Find<SimpleButton>("btnSearchSummary").PerformClick();
            Application.DoEvents();
            GridView view = Master;
            // With focus null or not found, the focused row is left as it was; if several rows
            // match, the last one wins.
            for (int h = 0; h < view.RowCount; h++)
                if ((string)view.GetDataRow(h)["FiscalNo"] == focus) view.FocusedRowHandle = h;
            return view;
        }

        [Fact]
        public void AddForADepartmentListsItsStaffThenSavedGradesGetKeysAndShowInTheSummary()
        {
            OpenByButton();
            Click(Actions.Add);

            // 新增：明细页，期间为当前粮期；选部门后查找，列出该部门的人，评分为空
            Assert.Equal("明细", Find<TabControl>("tcBusiness").SelectedTab.Text);
            Assert.Equal("2008-03", Find<TextEdit>("txtPeriod").Text);
            // The department picker dialog sets txtDepart to D01.
            Pick<frmPickDepartment>("txtDepart", d => ChooseRow(d, "gridDepart", "DepartNo", "D01"));
            Assert.Equal("D01", Find<ButtonEdit>("txtDepart").Text);
            Find<SimpleButton>("btnFind").PerformClick();
            DataTable detail = (DataTable)Find<GridControl>("gcPerformance").DataSource;
            Assert.Equal(new[] { "E001", "E002", "E003" }, detail.Rows.Cast<DataRow>().Select(r => r["FiscalNo"].ToString()));
            // Grades start empty, and every listed row already carries the period.
            Assert.All(detail.Rows.Cast<DataRow>(), r => Assert.Equal(DBNull.Value, r["Grade"]));
            Assert.All(detail.Rows.Cast<DataRow>(), r => Assert.Equal("2008-03", r["Period"]));

            EnterGrade("E001", "88.5");
            EnterGrade("E003", "92");
            Click(Actions.Save);

            // No message means the save succeeded silently.
            Assert.Empty(_messages);
            Assert.Equal(88.5m, TestDb.Sql("SELECT Grade FROM dbo.Performance WHERE FiscalNo = 'E001' AND Period = '2008-03'"));
            Assert.Equal(92m, TestDb.Sql("SELECT Grade FROM dbo.Performance WHERE FiscalNo = 'E003' AND Period = '2008-03'"));
            // Three D01 rows although only two grades were typed: the listed E002 is stored as
            // well.
            Assert.Equal(3L, Convert.ToInt64(TestDb.Sql("SELECT COUNT(*) FROM dbo.Performance WHERE DepartNo = 'D01'")));

            // 列表中是保存后的三行，各带数据库给的 ISID
            GridView master = Master;
            Assert.Equal(new[] { "E001", "E002", "E003" }, Rows(master, "FiscalNo"));
            Assert.Equal(TestDb.Sql("SELECT ISID FROM dbo.Performance WHERE FiscalNo = 'E001'").ToString(), master.GetDataRow(0)["ISID"].ToString());
            Assert.Equal("张伟", master.GetDataRow(0)["WorkerName"]);
            Assert.Equal("生产部", master.GetDataRow(0)["DepartName"]);
            // After saving, the header and the grade column turn read-only as the screen leaves
            // edit mode.
            Assert.True(Find<ButtonEdit>("txtDepart").ReadOnly);
            Assert.True(DetailGrid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "评价").ReadOnly);
        }

        [Fact]
        public void SearchByDepartmentEmployeeAndPeriodRange()
        {
            Seed();
            OpenByButton();

            // 日期范围预设为当前粮期
            Assert.Equal("2008-02-26", Find<DateEdit>("date_PeriodFrom").Text);
            Assert.Equal("2008-03-25", Find<DateEdit>("date_PeriodTo").Text);
            // The default range covers only the current period, so E001's earlier row is left out;
            // D01 narrows the list to E001 and E002.
            Assert.Equal(new[] { "E001", "E002", "E004" }, Rows(Search("", "", null), "FiscalNo"));
            Assert.Equal(new[] { "E001", "E002" }, Rows(Search("D01", "", null), "FiscalNo"));

            // 员工由选择窗按查找文字选出
            Find<ButtonEdit>("txt_emp").Text = "李";
            // The picker opens with the editor's text as its search text.
            Pick<frmPickEmployeeSingle>("txt_emp", d =>
            {
                Assert.Equal("李", ((TextBox)d.Controls.Find("txtSearch", true).Single()).Text);
                ChooseRow(d, "gridEmployee", "FiscalNo", "E002");
            });
            Assert.Equal("E002", Find<ButtonEdit>("txt_emp").Text);
            Find<SimpleButton>("btnSearchSummary").PerformClick();
            Assert.Equal(new[] { "E002" }, Rows(Master, "FiscalNo"));

            // 清空后放宽期间，含上一期
            Find<SimpleButton>("btnClear").PerformClick();
            Find<DateEdit>("date_PeriodFrom").Text = "2008-01-26";
            Find<SimpleButton>("btnSearchSummary").PerformClick();
            // Cleared filters and an earlier start date bring in all four seeded rows, with the
            // earlier period first.
            Assert.Equal(new[] { "2008-02", "2008-03", "2008-03", "2008-03" }, Rows(Master, "Period"));
        }

        [Fact]
        public void EditASavedGrade()
        {
            Seed();
            OpenByButton();
            // Focuses E004 so Edit opens that person's grade.
            GridView master = Search("D02", "", "E004");
            Click(Actions.Edit);

            Assert.Equal("明细", Find<TabControl>("tcBusiness").SelectedTab.Text);
            // Edit loads only the focused person, not the whole department.
            Assert.Equal(new[] { "E004" }, ((DataTable)Find<GridControl>("gcPerformance").DataSource).Rows.Cast<DataRow>().Select(r => r["FiscalNo"].ToString()));
            EnterGrade("E004", "95");
            Click(Actions.Save);

            Assert.Empty(_messages);
            Assert.Equal(95m, TestDb.Sql("SELECT Grade FROM dbo.Performance WHERE FiscalNo = 'E004'"));
            // The saved grade is merged into the focused summary row, which remains the only row.
            Assert.Equal(95m, master.GetDataRow(master.FocusedRowHandle)["Grade"]);
            Assert.Equal(1, master.RowCount);
            // 查找所得列表中并入的评分已确认，不留待存
            Assert.Equal(DataRowState.Unchanged, master.GetDataRow(master.FocusedRowHandle).RowState);
        }

        // 列表中的评分已被别人删除：提示后不进入修改
        [Fact]
        public void GradeDeletedMeanwhileIsNotEdited()
        {
            Seed();
            OpenByButton();
            Search("D02", "", "E004");
            // View shows the row first; deleting it in the database afterwards makes the following
            // Edit find nothing.
            Click(Actions.View);
            TestDb.Sql("DELETE FROM dbo.Performance WHERE FiscalNo = 'E004'");
            Click(Actions.Edit);

            Assert.Equal(new[] { "没有可显示的评分明细。" }, _messages);
            // After the refusal the header stays read-only and Save stays disabled.
            Assert.True(Find<ButtonEdit>("txtDepart").ReadOnly);
            Assert.False(Shell.ToolButton(_shell, Actions.Save).Enabled);
        }

        // 取消的修改不会在之后未查找就保存的新增中写入
        [Fact]
        public void CancelledEditIsNotSavedByALaterAdd()
        {
            Seed();
            OpenByButton();
            Search("D02", "", "E004");
            Click(Actions.Edit);
            EnterGrade("E004", "95");
            // Cancel, then Add and Save with no Find: the discarded 95 must not reach the
            // database, so E004 keeps its seeded 90.
            Click(Actions.Cancel);
            Click(Actions.Add);
            Click(Actions.Save);

            Assert.Equal(90m, TestDb.Sql("SELECT Grade FROM dbo.Performance WHERE FiscalNo = 'E004'"));
        }

        [Fact]
        public void LockedGradeCannotBeEdited()
        {
            Seed();
            OpenByButton();
            GridView master = Search("D01", "E002", "E002");
            // Lock writes Y both to the database and to the focused summary row.
            Click(Actions.Lock);
            Assert.Equal("Y", TestDb.Sql("SELECT FlagLock FROM dbo.Performance WHERE FiscalNo = 'E002'"));
            Assert.Equal("Y", master.GetDataRow(master.FocusedRowHandle)["FlagLock"]);

            Click(Actions.Edit);
            Assert.Equal(new[] { "该评分已锁定，不能修改。" }, _messages);
            // The refused edit leaves every detail column read-only.
            Assert.True(DetailGrid.Columns.Cast<DataGridViewColumn>().All(c => c.ReadOnly));
        }

        [Fact]
        public void DeleteIsRefusedWithItsMessage()
        {
            Seed();
            OpenByButton();
            Search("D02", "", "E004");
            Click(Actions.Delete);

            Assert.Equal(new[] { "绩效评分不能删除。" }, _messages);
            // The row still exists after the refusal.
            Assert.Equal(1L, Convert.ToInt64(TestDb.Sql("SELECT COUNT(*) FROM dbo.Performance WHERE FiscalNo = 'E004'")));
        }

        // 新增时列出的人中已锁定的评分不被改写；明细导航器的删除只把人移出本次评分
        [Fact]
        public void AddKeepsLockedGradesAndSkipsRemovedStaff()
        {
            Seed();
            // Locks E001's current-period grade before the screen is opened.
            TestDb.Sql("UPDATE dbo.Performance SET FlagLock = 'Y' WHERE FiscalNo = 'E001' AND Period = '2008-03'");
            OpenByButton();
            Click(Actions.Add);
            // The department is typed straight into the editor instead of chosen in the picker;
            // Find still lists its staff.
            Find<ButtonEdit>("txtDepart").Text = "D01";
            Find<SimpleButton>("btnFind").PerformClick();

            // The grade typed for the locked person is accepted by the grid but not stored, so the
            // saved value stays 80.
            EnterGrade("E001", "10");
            EnterGrade("E002", "77");
            DataGridView grid = DetailGrid;
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["FiscalNo"].ToString() == "E003").Cells[0];
            GridControlNavigator navigator = Find<GridControl>("gcPerformance").EmbeddedNavigator;
            // The navigator's Remove button is found through its tag's button type; it takes E003
            // out of this grading only.
            navigator.Controls.OfType<Button>().Single(b => ((NavigatorButton)b.Tag).ButtonType == NavigatorButtonType.Remove).PerformClick();
            Assert.Equal(2, grid.Rows.Count);
            Click(Actions.Save);

            Assert.Empty(_messages);
            Assert.Equal(80m, TestDb.Sql("SELECT Grade FROM dbo.Performance WHERE FiscalNo = 'E001' AND Period = '2008-03'"));
            Assert.Equal(77m, TestDb.Sql("SELECT Grade FROM dbo.Performance WHERE FiscalNo = 'E002' AND Period = '2008-03'"));
            // A removed person gets no row at all, unlike the ungraded E002 that the add test
            // stores.
            Assert.Equal(0L, Convert.ToInt64(TestDb.Sql("SELECT COUNT(*) FROM dbo.Performance WHERE FiscalNo = 'E003'")));
        }

        // 查找之后别人已存了同一人同一期的评分：保存失败并提示，仍在新增状态
        [Fact]
        public void SaveFailsWhenTheSameGradeWasStoredMeanwhile()
        {
            OpenByButton();
            Click(Actions.Add);
            Find<ButtonEdit>("txtDepart").Text = "D02";
            Find<SimpleButton>("btnFind").PerformClick();
            EnterGrade("E005", "60");
            // Another writer stores E005 for the same period between Find and Save.
            TestDb.Sql("INSERT INTO dbo.Performance (DepartNo, FiscalNo, Period, Grade) VALUES ('D02', 'E005', '2008-03', 50)");
            Click(Actions.Save);

            Assert.StartsWith("保存失败：", _messages.Single());
            Assert.Equal(50m, TestDb.Sql("SELECT Grade FROM dbo.Performance WHERE FiscalNo = 'E005'"));
            // E004 was listed but not graded, and such rows are otherwise stored, so its absence
            // shows that none of the batch was written.
            Assert.Equal(0L, Convert.ToInt64(TestDb.Sql("SELECT COUNT(*) FROM dbo.Performance WHERE FiscalNo = 'E004'")));
            // The header stays editable, so the screen remains in add mode after the failure.
            Assert.False(Find<ButtonEdit>("txtDepart").ReadOnly);
        }
    }
}
