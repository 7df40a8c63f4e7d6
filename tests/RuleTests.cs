/*
 * Drives the attendance-rule screen through the real shell: each test gets fresh unlocked rules
 * ZT1 and ZT2, starts the shell as a test user, opens the screen by module button or menu, and
 * works it with toolbar clicks and controls looked up by name. Every message box is diverted into
 * _messages, so tests assert the exact user-facing texts and their order. The constructor and
 * Dispose both remove all ZT-prefixed rows, so each test starts from the same two rules. _rule
 * must be set by opening the screen before Find, Search, SettingCell or EditSetting are used.
 */
using System;
using System.Collections.Generic;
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
using DevExpress.XtraVerticalGrid;
using Xunit;

namespace Tests
{
    // 考勤规则画面：由主窗体打开，经工具栏新增、修改、保存、锁定、删除
    public class RuleTests : IDisposable
    {
        /// <summary>
        /// Message texts in display order; tests compare whole sequences, so an extra or reordered
        /// message fails the assertion.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        private readonly frmMain _shell;
        /// <summary>
        /// Null until a test opens the screen; every helper that calls Find dereferences it.
        /// </summary>
        private frmRule _rule;

        public RuleTests()
        {
            // Cleans first so rows left by a run that stopped before Dispose do not sit beside the
            // fresh ones.
            RemoveTestRules();
            // Both rules start unlocked with identical settings, which gives the baseline the
            // tests check against (late and early grace 5, absent 120, overtime-on-holiday 'Y').
            TestDb.Sql("INSERT INTO dbo.AttendRule (RuleCode, Note, FlagLock) VALUES ('ZT1', '测试规则一', 'N'), ('ZT2', '测试规则二', 'N')");
            TestDb.Sql("INSERT INTO dbo.AttendRuleDetail (RuleCode, LateMinutes, EarlyMinutes, AbsentMinutes, OverTimeUnit, MealMinutes, OverTimeNeedApply, HolidayDouble, CardSignNeedApprove)"
                + " VALUES ('ZT1', 5, 5, 120, 30, 60, 'Y', 'Y', 'N'), ('ZT2', 5, 5, 120, 30, 60, 'Y', 'Y', 'N')");
            // Answers Yes to every box, so any confirmation prompt goes ahead without a user.
            Msg.ShowBox = (text, caption, buttons, icon) => { _messages.Add(text); return DialogResult.Yes; };
            // Started after the hook is installed, so boxes raised while the shell starts are
            // captured too.
            _shell = Shell.Start("tester");
        }

        public void Dispose()
        {
            // The shell is closed before MessageBox.Show is restored, so boxes raised while
            // closing still go to the hook.
            _shell.Close();
            _shell.Dispose();
            Msg.ShowBox = MessageBox.Show;
            RemoveTestRules();
        }

        private static void RemoveTestRules()
        {
            // Detail rows go before their header rows; the ZT% pattern also catches ZT9, which one
            // test adds.
            TestDb.Sql("DELETE FROM dbo.AttendRuleDetail WHERE RuleCode LIKE 'ZT%'");
            TestDb.Sql("DELETE FROM dbo.AttendRule WHERE RuleCode LIKE 'ZT%'");
        }

        // 由模块的“考勤规则定义”按钮打开画面
        private void OpenByButton()
        {
            _rule = Shell.OpenByButton<frmRule>(_shell, "考勤规则定义");
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches the whole control tree; Single throws when the name is missing or appears
            // twice, so a renamed control fails loudly.
            return (T)_rule.Controls.Find(name, true).Single();
        }

        private void Click(Actions action)
        {
            Shell.Click(_shell, action);
        }

        private bool ToolEnabled(Actions action)
        {
            return Shell.ToolButton(_shell, action).Enabled;
        }

        // 在列表页按规则编码范围查找，选中指定的行
        private GridView Search(string from, string to, string focus)
        {
            // The search fields live on the list tab, so that tab is selected first.
            TabControl pages = Find<TabControl>("tcBusiness");
            pages.SelectedTab = pages.TabPages["tpSummary"];
            Find<TextEdit>("txt_RuleFrom").Text = from;
            Find<TextEdit>("txt_RuleTo").Text = to;
            Find<SimpleButton>("btnSearchSummary").PerformClick();
            // Lets pending window messages run so the grid holds the new result before it is read.
            Application.DoEvents();
            GridView view = (GridView)Find<GridControl>("gcSummary").MainView;
            // With focus null the focused row is left as is; if a code appeared twice, the last
            // match would win.
            for (int h = 0; h < view.RowCount; h++)
                if (focus != null && (string)view.GetDataRow(h)["RuleCode"] == focus) view.FocusedRowHandle = h;
            return view;
        }

        private static string[] Codes(GridView view)
        {
            // Codes in the grid's display order, so tests also check sorting.
            return Enumerable.Range(0, view.RowCount).Select(h => (string)view.GetDataRow(h)["RuleCode"]).ToArray();
        }

        // 纵向表格中某项设置的单元格
        private DataGridViewCell SettingCell(string caption)
        {
            // The vertical grid hosts a single DataGridView in which cell 0 holds the caption and
            // cell 1 the value; the caption is trimmed before comparing, and a duplicate caption
            // would make Single throw.
            DataGridView grid = Find<VGridControl>("vGridRuleDetail").Controls.OfType<DataGridView>().Single();
            return grid.Rows.Cast<DataGridViewRow>().Single(r => ((string)r.Cells[0].Value).Trim() == caption).Cells[1];
        }

        // 如用户键入般编辑某项设置的值，返回是否被接受
        private bool EditSetting(string caption, string text)
        {
            DataGridViewCell cell = SettingCell(caption);
            // Focus, current cell and BeginEdit mirror a typed edit, so the cell's validation runs
            // when EndEdit is called.
            cell.DataGridView.Focus();
            cell.DataGridView.CurrentCell = cell;
            cell.DataGridView.BeginEdit(true);
            cell.DataGridView.EditingControl.Text = text;
            // EndEdit returns false when validation refuses the text, as it does for -3 in the
            // negative-value test.
            return cell.DataGridView.EndEdit();
        }

        [Fact]
        public void AddRuleWithDefaultsSaveAndFindItByCodeRange()
        {
            OpenByButton();
            // Add on a freshly opened screen switches to the detail tab with every setting at its
            // default.
            Click(Actions.Add);

            // 新规则：明细页，各项设置为定义的默认值
            Assert.Equal("明细", Find<TabControl>("tcBusiness").SelectedTab.Text);
            Assert.Equal("5", SettingCell("迟到宽限（分钟）").Value.ToString());
            // The yes/no settings appear as booleans in the grid, while the database stores them
            // as 'Y'/'N'.
            Assert.Equal(true, SettingCell("加班须事先申请").Value);
            Find<TextEdit>("txtRuleCode").Text = "ZT9";
            Find<TextEdit>("txtNote").Text = "新增的测试规则";
            Assert.True(EditSetting("迟到宽限（分钟）", "7"));
            Click(Actions.Save);

            // 保存后明细仍显示所填的值，而不是默认值
            Assert.Empty(_messages);
            // ExecuteScalar hands back the numeric column as decimal, hence 7m rather than 7.
            Assert.Equal(7m, TestDb.Sql("SELECT LateMinutes FROM dbo.AttendRuleDetail WHERE RuleCode = 'ZT9'"));
            Assert.Equal(7m, Convert.ToDecimal(SettingCell("迟到宽限（分钟）").Value));
            Assert.Equal("新增的测试规则", TestDb.Sql("SELECT Note FROM dbo.AttendRule WHERE RuleCode = 'ZT9'"));
            // Settings left untouched are still saved, with the same defaults the seed rows use.
            Assert.Equal(120m, TestDb.Sql("SELECT AbsentMinutes FROM dbo.AttendRuleDetail WHERE RuleCode = 'ZT9'"));
            Assert.Equal("Y", TestDb.Sql("SELECT HolidayDouble FROM dbo.AttendRuleDetail WHERE RuleCode = 'ZT9'"));
            // After a save the form returns to read-only.
            Assert.True(Find<TextEdit>("txtNote").ReadOnly);

            // The range from ZT2 to ZT9 takes in the new rule and ZT2 but not ZT1, in ascending
            // code order.
            Assert.Equal(new[] { "ZT2", "ZT9" }, Codes(Search("ZT2", "ZT9", null)));

            // 历史：本画面的消息
            Click(Actions.History);
            // _messages was empty after the save, so the save and search results were not shown as
            // boxes; History shows them together in a single box.
            Assert.Contains("保存成功。", _messages.Single());
            Assert.Contains("查询完成", _messages.Single());
        }

        [Fact]
        public void EditAndSaveASettingFromTheMenu()
        {
            // Opens the screen from the main menu rather than the module button, then picks it out
            // of the MDI children.
            ModuleLoader.GetMenuItem(_shell.MainMenuStrip, "menuItemAttendRule").PerformClick();
            Application.DoEvents();
            _rule = _shell.MdiChildren.OfType<frmRule>().Single();

            Search("ZT1", "ZT1", "ZT1");
            Click(Actions.Edit);
            // An existing rule's code cannot change while editing.
            Assert.False(Find<TextEdit>("txtRuleCode").Enabled);
            Assert.True(EditSetting("早退宽限（分钟）", "8"));
            Find<TextEdit>("txtNote").Text = "改过的说明";
            Click(Actions.Save);

            Assert.Empty(_messages);
            Assert.Equal(8m, TestDb.Sql("SELECT EarlyMinutes FROM dbo.AttendRuleDetail WHERE RuleCode = 'ZT1'"));
            Assert.Equal("改过的说明", TestDb.Sql("SELECT Note FROM dbo.AttendRule WHERE RuleCode = 'ZT1'"));
            // Search queries again, so the list shows the saved note.
            Assert.Equal("改过的说明", Search("ZT1", "ZT1", null).GetDataRow(0)["Note"]);
        }

        [Fact]
        public void NegativeSettingIsRejectedAndNotSaved()
        {
            OpenByButton();
            Search("ZT1", "ZT2", "ZT2");
            Click(Actions.Edit);

            // The refused value leaves an error on the cell; the save that follows writes nothing
            // and shows no box, so the database keeps 5.
            Assert.False(EditSetting("迟到宽限（分钟）", "-3"));
            Assert.Equal("数值不能小于 0。", SettingCell("迟到宽限（分钟）").ErrorText);
            Click(Actions.Save);

            Assert.Empty(_messages);
            Assert.Equal(5m, TestDb.Sql("SELECT LateMinutes FROM dbo.AttendRuleDetail WHERE RuleCode = 'ZT2'"));
        }

        [Fact]
        public void EmptyCodeEmptyNoteAndDuplicateCodeAreRefused()
        {
            OpenByButton();
            Click(Actions.Add);
            // The three saves trip one check each, in order: blank code, then blank note, then a
            // code equal to the seeded ZT1.
            Click(Actions.Save);
            Find<TextEdit>("txtRuleCode").Text = "ZT1";
            Click(Actions.Save);
            Find<TextEdit>("txtNote").Text = "重复的编码";
            Click(Actions.Save);

            Assert.Equal(new[] { "规则代码不能为空。", "规则说明不能为空。", "规则代码已存在。" }, _messages);
            // The refused duplicate left the existing ZT1 row unchanged.
            Assert.Equal("测试规则一", TestDb.Sql("SELECT Note FROM dbo.AttendRule WHERE RuleCode = 'ZT1'"));
        }

        [Fact]
        public void LockedRuleCannotBeEditedOrDeleted()
        {
            OpenByButton();
            GridView view = Search("ZT1", "ZT2", "ZT1");
            // Locking updates both the database row and the focused grid row, without a new
            // search.
            Click(Actions.Lock);
            Assert.Equal("Y", TestDb.Sql("SELECT FlagLock FROM dbo.AttendRule WHERE RuleCode = 'ZT1'"));
            Assert.Equal("Y", view.GetDataRow(view.FocusedRowHandle)["FlagLock"]);

            // Edit on a locked rule keeps the note read-only and warns; Delete warns as well, and
            // the row stays.
            Click(Actions.Edit);
            Assert.True(Find<TextEdit>("txtNote").ReadOnly);
            Click(Actions.Delete);

            Assert.Equal(new[] { "该规则已锁定，不能修改。", "该规则已锁定，不能删除。" }, _messages);
            Assert.Equal(1L, Convert.ToInt64(TestDb.Sql("SELECT COUNT(*) FROM dbo.AttendRule WHERE RuleCode = 'ZT1'")));
        }

        [Fact]
        public void UnlockedLastRuleIsDeletedAndTheListStillWorks()
        {
            OpenByButton();
            // ZT2 is the last row of the list, the case the test name refers to.
            GridView view = Search("ZT1", "ZT2", "ZT2");
            Click(Actions.Delete);

            Assert.Equal(new[] { "删除成功。" }, _messages);
            // The same view, not a new search, no longer shows the deleted row.
            Assert.Equal(new[] { "ZT1" }, Codes(view));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Sql("SELECT COUNT(*) FROM dbo.AttendRule WHERE RuleCode = 'ZT2'")));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Sql("SELECT COUNT(*) FROM dbo.AttendRuleDetail WHERE RuleCode = 'ZT2'")));

            // 删除最后一行后再查找、选行
            Assert.Equal(new[] { "ZT1" }, Codes(Search("ZT1", "ZT2", "ZT1")));
            // Searching and focusing again after the last row is removed raises no further
            // messages.
            Assert.Equal(new[] { "删除成功。" }, _messages);
        }

        [Fact]
        public void ToolbarOffersOnlyWhatTheScreensStateAllows()
        {
            OpenByButton();
            // With nothing loaded Save is disabled, and clicking it anyway shows nothing.
            Assert.False(ToolEnabled(Actions.Save));
            Click(Actions.Save);
            Assert.Empty(_messages);

            Search("ZT1", "ZT2", "ZT1");
            // With a row focused in the list, Clone and View stay off; clicking Clone does not
            // leave the list tab.
            Assert.False(ToolEnabled(Actions.Clone));
            Assert.False(ToolEnabled(Actions.View));
            Click(Actions.Clone);
            Assert.Equal("列表", Find<TabControl>("tcBusiness").SelectedTab.Text);

            Click(Actions.Add);
            // In Add mode, Add and Delete are off and Save is on; a second Add does nothing, and
            // Cancel turns Add back on without any prompt.
            Assert.False(ToolEnabled(Actions.Add));
            Assert.False(ToolEnabled(Actions.Delete));
            Assert.True(ToolEnabled(Actions.Save));
            Click(Actions.Add);
            Click(Actions.Cancel);
            Assert.True(ToolEnabled(Actions.Add));
            Assert.Empty(_messages);
        }
    }
}
