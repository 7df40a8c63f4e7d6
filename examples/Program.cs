/*
 * Runs a sample client. Main loads the settings, records the Windows user name as the login user
 * and runs frmExample; any startup exception is shown in a message box. frmExample hosts an
 * AttendSchedule calendar, a UCBatchNo box and three buttons: one opens unconfirmed attendance
 * data for the current period, one lists the scheduled shifts, and one reads card numbers through
 * frmImportCardData. OnLoad fills the calendar and then places the other controls below it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DALDETRO.Client.Attend;
using DALDETRO.Client.DataProxy.AttendSystem;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;

namespace Attend.Example
{
    /// <summary>
    /// 示例入口：读取考勤客户端的设置，以系统用户名登记用户，显示示例窗体
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // This is loaded first, so every later read of CurrentSettings uses this file; a
                // missing or malformed file ends the program through the catch below.
                FactorySettings.Load();
                RALREVANLoginer.LoginInfo.UserID = Environment.UserName;
                Application.Run(new frmExample());
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }
    }

    /// <summary>
    /// 当前粮期的排班日历（绑定班次）、批号输入框，以及打开未确认考勤数据、列出所排班次、从发卡机读卡号的按钮
    /// </summary>
    class frmExample : Form
    {
        private readonly AttendSchedule schedule = new AttendSchedule();
        private readonly UCBatchNo batchNo = new UCBatchNo();
        private readonly Button btnUnconfirmed = new Button();
        private readonly Button btnShifts = new Button();
        private readonly Button btnCards = new Button();

        public frmExample()
        {
            Text = "考勤示例";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(10);
            schedule.Location = new Point(10, 10);
            btnUnconfirmed.Text = "未确认的考勤数据";
            btnUnconfirmed.Size = new Size(130, 25);
            btnUnconfirmed.Click += delegate
            {
                frmUnconfirmedAttendData.Execute(AttendProxy.GetUnconfirmedAttendData(FactorySettings.CurrentSettings.AttendPeriod, ""));
            };
            btnShifts.Text = "所排班次";
            btnShifts.Size = new Size(90, 25);
            btnShifts.Click += delegate
            {
                // 按日期列出排了班的日子
                StringBuilder text = new StringBuilder("所排班次：");
                // Each element's Value is cast to DateTime for both sorting and printing, and days
                // whose ShiftCode is empty are left out.
                foreach (ScheduleElement day in schedule.DoGetValues().Cast<ScheduleElement>().OrderBy(d => (DateTime)d.Value))
                    if (day.ShiftCode != "") text.Append("\n" + ((DateTime)day.Value).ToString("yyyy-MM-dd") + "  " + day.ShiftCode);
                Msg.ShowInformation(text.ToString());
            };
            btnCards.Text = "读取卡号";
            btnCards.Size = new Size(90, 25);
            btnCards.Click += delegate
            {
                string[] cards;
                using (frmImportCardData form = new frmImportCardData())
                    cards = form.GetEmployeesCardNo();
                // 关闭对话框或没有下载到记录时为 null
                Msg.ShowInformation(cards == null ? "没有读到卡号。" : "读到的卡号：\n" + string.Join("\n", cards));
            };
            Controls.Add(schedule);
            Controls.Add(batchNo);
            Controls.Add(btnUnconfirmed);
            Controls.Add(btnShifts);
            Controls.Add(btnCards);
        }

        // 日历自己的 Load 会隐藏所有单元格，所以待窗体载入后再排班
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // If any of these steps throws, the message is shown and the form still opens; the
                // other controls then keep their default positions.
                schedule.PeriodData = AttendProxy.HrPeriodData;
                schedule.ShiftData = AttendProxy.ShiftData;
                schedule.CurrentPeriod = FactorySettings.CurrentSettings.AttendPeriod;
                schedule.DoSetActivePeriod(schedule.CurrentPeriod);
                schedule.DoCreateSchedule(schedule.ActivePeriod);
                schedule.DoFocusCurrentDate();
                // 日历按字体缩放后，其余几个放在它下方
                batchNo.Location = new Point(10, schedule.Bottom + 12);
                // The buttons sit 2 pixels higher than the batch box. Each one starts 10 pixels
                // after the previous control's Right edge, e.g. btnShifts starts at
                // btnUnconfirmed.Right + 10.
                btnUnconfirmed.Location = new Point(batchNo.Right + 20, schedule.Bottom + 10);
                btnShifts.Location = new Point(btnUnconfirmed.Right + 10, schedule.Bottom + 10);
                btnCards.Location = new Point(btnShifts.Right + 10, schedule.Bottom + 10);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }
    }
}
