/*
 * Exercises three components directly: the unconfirmed-attendance dialog through
 * frmUnconfirmedAttendData.Execute, the AttendSchedule calendar placed on a bare host form, and
 * the UCBatchNo input. Execute shows a modal dialog and blocks, so OnNextDialog hooks
 * Application.Idle before the call to find the new form and drive it. A failure inside that
 * handler is stored and the dialog closed, and RethrowDialogError must run once Execute returns to
 * surface it. Calendar checks read cells through their P_ names, and FactorySettings.Load supplies
 * the current attendance period the tests start from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Linq;
using DALDETRO.Client.Attend;
using DALDETRO.Client.DataProxy.AttendSystem;
using DALDETRO.Shared.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests
{
    // 未确认考勤数据对话框、排班日历与批号输入框（没有画面打开它们，经各自的公开调用使用）
    public class ScheduleTests : IDisposable
    {
        private readonly List<string> _messages = new List<string>();
        private readonly Form _host = new Form();
        /// <summary>
        /// First error raised inside a dialog handler, kept until RethrowDialogError runs.
        /// </summary>
        private Exception _dialogError;

        public ScheduleTests()
        {
            // Answers OK to every box and records its text.
            Msg.ShowBox = (text, caption, buttons, icon) => { _messages.Add(text); return DialogResult.OK; };
            // Loaded here because several tests read CurrentSettings.AttendPeriod.
            FactorySettings.Load();
        }

        public void Dispose()
        {
            // Disposing the host also disposes the schedule or batch control added to it.
            _host.Dispose();
            Msg.ShowBox = MessageBox.Show;
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        // 下一个模式窗口显示后执行 act；act 出错时关闭该窗口，错误待窗口返回后由 Rethrow 抛出
        private void OnNextDialog(Action<Form> act)
        {
            // Snapshot taken when the handler is registered, so any form visible later and not in
            // it is the dialog.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            EventHandler idle = null;
            idle = delegate
            {
                // Idle fires repeatedly; until the dialog is visible the handler just returns.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                if (dialog == null) return;
                // Unsubscribed before acting, so act runs once even though its clicks pump
                // messages and raise Idle again.
                Application.Idle -= idle;
                try { act(dialog); }
                catch (Exception ex) { _dialogError = _dialogError ?? ex; dialog.Close(); }
            };
            Application.Idle += idle;
        }

        private void RethrowDialogError()
        {
            // Capture rethrows with the original stack trace rather than this method's.
            if (_dialogError != null) ExceptionDispatchInfo.Capture(_dialogError).Throw();
        }

        private static List<DataRow> GridRows(Form dialog)
        {
            GridView view = (GridView)Find<GridControl>(dialog, "gcSummary").MainView;
            return Enumerable.Range(0, view.RowCount).Select(view.GetDataRow).ToList();
        }

        private AttendSchedule ShowSchedule(ScheduleType type)
        {
            // The control is added, sized and shown, with pending messages processed, before the
            // period and shift tables are assigned.
            AttendSchedule schedule = new AttendSchedule();
            schedule.ScheduleType = type;
            _host.Controls.Add(schedule);
            _host.ClientSize = schedule.Size;
            _host.Show();
            Application.DoEvents();
            schedule.PeriodData = AttendProxy.HrPeriodData;
            schedule.ShiftData = AttendProxy.ShiftData;
            return schedule;
        }

        // 各可见单元格：名称 P_列X行 与其中的元素
        private static List<KeyValuePair<string, ScheduleElement>> Cells(AttendSchedule schedule)
        {
            // Names have the form P_<column>X<row>, so character 4 is the row digit and character
            // 2 the column; ordering row then column gives reading order. Hidden cells are
            // skipped.
            return Find<PanelControl>(schedule, "pContrainer").Controls.Cast<Control>()
                .Where(c => c.Name.StartsWith("P_") && c.Visible)
                .OrderBy(c => c.Name[4]).ThenBy(c => c.Name[2])
                .Select(c => new KeyValuePair<string, ScheduleElement>(c.Name, (ScheduleElement)c.Tag)).ToList();
        }

        // 单元格按日期排在星期几那一列（第 1 列是星期日），从 FromDate 到 ToDate 每天一格
        private static void AssertCalendar(AttendSchedule schedule, string period)
        {
            Assert.Equal(period, schedule.ActivePeriod["Period"]);
            DateTime from = (DateTime)schedule.ActivePeriod["FromDate"], to = (DateTime)schedule.ActivePeriod["ToDate"];
            List<KeyValuePair<string, ScheduleElement>> cells = Cells(schedule);
            // One cell per day, FromDate to ToDate inclusive: a 31-day period gives (to -
            // from).Days + 1 = 31 cells.
            Assert.Equal(Enumerable.Range(0, (to - from).Days + 1).Select(d => from.AddDays(d)), cells.Select(c => (DateTime)c.Value.Value));
            // DayOfWeek counts Sunday as 0, so adding 1 puts Sunday in column 1 and Saturday in
            // column 7.
            Assert.All(cells, c => Assert.Equal((int)((DateTime)c.Value.Value).DayOfWeek + 1, c.Key[2] - '0'));
            // DoGetValues yields one element per visible cell.
            Assert.Equal(cells.Count, schedule.DoGetValues().Count);
        }

        [Fact]
        public void UnconfirmedDialogShowsGivenRowsThenSearchesChosenPeriod()
        {
            DataSet given = new DataSet();
            DataTable t = given.Tables.Add();
            t.Columns.Add("FiscalNo");
            t.Columns.Add("AttendDate", typeof(DateTime));
            // One given row, used to show that the dialog first lists what it was handed.
            t.Rows.Add("X900", new DateTime(2008, 3, 10));

            List<string> shown = null, searched = null;
            object period = null;
            OnNextDialog(dialog =>
            {
                // Before any change, the lookup holds the period of the given rows.
                period = Find<LookUpEdit>(dialog, "lookUpEdit1").EditValue;
                shown = GridRows(dialog).Select(r => r["FiscalNo"].ToString()).ToList();
                // Choosing another period and searching replaces the rows with that period's.
                Find<LookUpEdit>(dialog, "lookUpEdit1").EditValue = "2008-02";
                Find<SimpleButton>(dialog, "btnSearch").PerformClick();
                searched = GridRows(dialog).Select(r => r["FiscalNo"] + " " + ((DateTime)r["AttendDate"]).ToString("MM-dd")).ToList();
                dialog.Close();
            });
            // Blocks until the dialog closes; the idle handler runs while it waits.
            frmUnconfirmedAttendData.Execute(given);
            RethrowDialogError();

            Assert.Equal("2008-03", period);
            Assert.Equal(new[] { "X900" }, shown);
            Assert.Equal(new[] { "E001 02-18", "E002 02-20" }, searched);
            Assert.Empty(_messages);
        }

        [Fact]
        public void UnconfirmedDialogWarnsAndKeepsRowsWhenPeriodHasNone()
        {
            // The proxy returns null for a period with no rows, which is what triggers the
            // warning.
            Assert.Null(AttendProxy.GetUnconfirmedAttendData("2008-04", ""));

            int before = 0, after = 0, cleared = 0;
            OnNextDialog(dialog =>
            {
                before = GridRows(dialog).Count;
                // A period with no rows warns and keeps the four rows already shown; a cleared
                // period gives the same warning.
                Find<LookUpEdit>(dialog, "lookUpEdit1").EditValue = "2008-04";
                Find<SimpleButton>(dialog, "btnSearch").PerformClick();
                after = GridRows(dialog).Count;
                // 清空期间再查询：同样提示没有资料
                Find<LookUpEdit>(dialog, "lookUpEdit1").EditValue = null;
                Find<SimpleButton>(dialog, "btnSearch").PerformClick();
                cleared = GridRows(dialog).Count;
                dialog.Close();
            });
            // Opens with the current period's rows, four of them.
            frmUnconfirmedAttendData.Execute(AttendProxy.GetUnconfirmedAttendData(FactorySettings.CurrentSettings.AttendPeriod, ""));
            RethrowDialogError();

            Assert.Equal(4, before);
            Assert.Equal(4, after);
            Assert.Equal(4, cleared);
            Assert.Equal(new[] { "该期间没有待确认的考勤资料。", "该期间没有待确认的考勤资料。" }, _messages);
        }

        [Fact]
        public void UnconfirmedDialogExportsGridRowsToChosenFile()
        {
            // Unique name, so a file left from an earlier run cannot be read by mistake.
            string file = Path.Combine(Path.GetTempPath(), "unconfirmed_" + Guid.NewGuid().ToString("N") + ".xls");
            OnNextDialog(dialog =>
            {
                // Export opens a save-file dialog inside the click; the second idle handler below
                // fills it in.
                Find<SimpleButton>(dialog, "btnExport").PerformClick();
                dialog.Close();
            });
            // 保存对话框（mono）：文件名框是唯一可键入的下拉框，“保存”是确认按钮。
            // mono 记住的上次文件夹不存在时改从桌面开始，桌面也不存在就拒绝保存，所以先备好桌面
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            EventHandler idle = null;
            idle = delegate
            {
                Form save = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (save == null) return;
                Application.Idle -= idle;
                List<Control> all = new List<Control>();
                Action<Control> walk = null;
                // Recursive walk, because the file-name box is nested below the dialog's top-level
                // controls.
                walk = c => { foreach (Control k in c.Controls) { all.Add(k); walk(k); } };
                walk(save);
                all.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                ((IButtonControl)save.AcceptButton).PerformClick();
            };
            Application.Idle += idle;
            frmUnconfirmedAttendData.Execute(AttendProxy.GetUnconfirmedAttendData(FactorySettings.CurrentSettings.AttendPeriod, ""));
            // Removed in case the save dialog never appeared, so the handler cannot fire during
            // later tests.
            Application.Idle -= idle;
            RethrowDialogError();

            Assert.Equal(new[] { "导出完成。" }, _messages);
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            // The export is SpreadsheetML XML; each Row becomes an array of its cell texts.
            List<string[]> rows = XDocument.Load(file).Descendants(ss + "Row")
                .Select(r => r.Elements(ss + "Cell").Select(c => c.Value).ToArray()).ToList();
            // Deleted before the asserts, so a failing assert does not leave the file behind.
            File.Delete(file);
            // The header has 13 columns; the data rows follow in grid order with values exactly as
            // exported.
            Assert.Equal(new[] { "工号", "考勤日期", "班次", "(请假) 上班1" }, rows[0].Take(4));
            Assert.Equal(13, rows[0].Length);
            Assert.Equal(new[] { "E001 2008-03-04 A ? 17:05", "E002 2008-03-04 B 15:50 M", "E002 2008-03-05 B N N", "E003 2008-03-06 C 23:55 D" },
                rows.Skip(1).Select(r => string.Join(" ", r.Take(5))));
        }

        [Fact]
        public void CalendarOfCurrentPeriodHasADayPerCellAndGivesBackShifts()
        {
            AttendSchedule schedule = ShowSchedule(ScheduleType.ByPeriod);
            // Order matters: set the current period, make it active, then build the calendar from
            // ActivePeriod.
            schedule.CurrentPeriod = FactorySettings.CurrentSettings.AttendPeriod;
            schedule.DoSetActivePeriod(schedule.CurrentPeriod);
            schedule.DoCreateSchedule(schedule.ActivePeriod);

            AssertCalendar(schedule, "2008-03");
            Assert.Equal("P_3X1", Cells(schedule).First().Key);
            // The first cell's label shows FromDate as month/day.
            Assert.Equal("02/26", Find<Label>(Find<PanelControl>(schedule, "P_3X1"), "lbl_3X1").Text);

            schedule.DoSetShiftValue(new DateTime(2008, 3, 4), "B", false);
            // Only the day that was set carries a shift code; every other element's ShiftCode is
            // empty.
            Assert.Equal(new[] { "2008-03-04 B" }, schedule.DoGetValues().Cast<ScheduleElement>()
                .Where(e => e.ShiftCode != "").Select(e => ((DateTime)e.Value).ToString("yyyy-MM-dd") + " " + e.ShiftCode));
        }

        [Fact]
        public void CalendarMovesToPriorAndNextPeriod()
        {
            AttendSchedule schedule = ShowSchedule(ScheduleType.ByPeriod);
            schedule.CurrentPeriod = FactorySettings.CurrentSettings.AttendPeriod;
            schedule.DoSetActivePeriod(schedule.CurrentPeriod);
            schedule.DoCreateSchedule(schedule.ActivePeriod);
            SimpleButton prior = Find<SimpleButton>(schedule, "btnPrior"), next = Find<SimpleButton>(schedule, "btnNext");
            schedule.DoSetShiftValue(new DateTime(2008, 3, 4), "B", false);

            // 换期后不留上一期所排的班次
            next.PerformClick();
            AssertCalendar(schedule, "2008-04");
            Assert.All(schedule.DoGetValues().Cast<ScheduleElement>(), e => Assert.Equal("", e.ShiftCode));
            Assert.False(next.Enabled);

            // Two steps back from the next period lands on the period before the current one.
            prior.PerformClick();
            prior.PerformClick();
            // 31 天、自星期六起的粮期用到最后一格 P_2X6
            AssertCalendar(schedule, "2008-02");
            Assert.Equal("P_7X1", Cells(schedule).First().Key);
            // The first day sits at cell index 7 (column 7, row 1); day 31 is index 37, so row
            // (37-1)/7+1 = 6 and column (37-1)%7+1 = 2.
            Assert.Equal("P_2X6", Cells(schedule).Last().Key);
            // 今天不在这一期，哪一格都不标为今天（这一期含 1 到 31 每个日号）
            Assert.DoesNotContain(Cells(schedule), c => Find<PanelControl>(schedule, c.Key).BackColor == Color.FromName("GradientInactiveCaption"));
            Assert.Empty(_messages);
        }

        [Fact]
        public void ManualScheduleNumbersCellsFromOneAndHidesWeekTitles()
        {
            AttendSchedule schedule = ShowSchedule(ScheduleType.ByManual);
            // A manual schedule numbers the cells 1 to 10 from the first cell, seven to a row.
            schedule.DoCreateSchedule(1, 10);

            Assert.Equal(new[] { "P_1X1:1", "P_2X1:2", "P_3X1:3", "P_4X1:4", "P_5X1:5", "P_6X1:6", "P_7X1:7", "P_1X2:8", "P_2X2:9", "P_3X2:10" },
                Cells(schedule).Select(c => c.Key + ":" + c.Value.Value));
            // lbl_1, the title above the first column, is hidden in this mode.
            Assert.False(Find<Label>(schedule, "lbl_1").Visible);
        }

        [Fact]
        public void WeekScheduleNumbersSundaySevenAndHidesNavigator()
        {
            AttendSchedule schedule = ShowSchedule(ScheduleType.ByWeek);
            schedule.DoCreateSchedule(1, 7);

            // Sunday's column holds 7, followed by 1 to 6 for Monday to Saturday.
            Assert.Equal(new object[] { 7, 1, 2, 3, 4, 5, 6 }, Cells(schedule).Select(c => c.Value.Value));
            Assert.False(schedule.NavigatorVisible);
        }

        [Fact]
        public void BatchNoDefaultsToTodayAndTakesHostNumber()
        {
            UCBatchNo batch = new UCBatchNo();
            _host.Controls.Add(batch);
            _host.Show();
            Application.DoEvents();
            // Default batch number: today as yyMMdd plus "-001", ten characters.
            string today = DateTime.Today.ToString("yyMMdd") + "-001";
            Assert.Equal(today, batch.BatchNo);

            batch.SetBatchNoHandle(() => "B0815");
            batch.InnerButton.PerformClick();
            // The button replaces the text with whatever the handle returns.
            Assert.Equal("B0815", batch.Text);

            batch.SetBatchNoHandle(() => "");
            batch.InnerButton.PerformClick();
            // An empty result from the handle falls back to the default batch number.
            Assert.Equal(today, batch.EditValue);
        }

        [Fact]
        public void BatchNoRefusesTypingPastNineCharacters()
        {
            UCBatchNo batch = new UCBatchNo();
            _host.Controls.Add(batch);
            _host.Show();
            Application.DoEvents();
            batch.BatchNo = "0803-001";
            // Caret at the end, so typed characters append.
            batch.InnerEditor.SelectionStart = batch.BatchNo.Length;

            // 键入字符：把 WM_CHAR 交给编辑框（Xvfb 下没有窗口管理器给焦点，SendKeys 送不到）
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<string> type = text =>
            {
                foreach (char c in text)
                    wndProc.Invoke(batch.InnerEditor, new object[] { Message.Create(batch.InnerEditor.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
            };
            type("23");
            // "0803-001" has 8 characters; "2" makes 9, and "3" is refused.
            Assert.Equal("0803-0012", batch.BatchNo);

            // 选中的文字由键入的字符替换，不计入长度：选中十位的缺省批号即可改键入新批号
            batch.InnerButton.PerformClick();
            batch.InnerEditor.SelectAll();
            type("B0815");
            Assert.Equal("B0815", batch.BatchNo);
        }
    }
}
