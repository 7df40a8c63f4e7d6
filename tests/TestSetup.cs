/*
 * Shared test helpers: TestDb builds connection strings and runs single SQL statements on the
 * attendance database, and Shell starts the main form, opens screens through module buttons and
 * clicks MDI toolbar items by action. Tests run one at a time because they share one database and
 * one UI thread.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DALDETRO.Client;
using DALDETRO.Client.ControlLibrary;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;
using Xunit;

// 测试共用一个数据库，逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class TestDb
    {
        public static string Connection(string catalog)
        {
            // Only the catalog varies between the attendance and message databases.
            return "Data Source=127.0.0.1,1433;Initial Catalog=" + catalog + ";User Id=app;Password=app;Connect Timeout=20";
        }

        // 在考勤数据库上执行一句 SQL
        public static object Sql(string sql)
        {
            using (SqlConnection conn = new SqlConnection(Connection("DALDETRO")))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                // Returns the first column of the first row, or null when there is none; the
                // INSERT and DELETE callers ignore the result.
                return cmd.ExecuteScalar();
            }
        }
    }

    // 以用户启动考勤外壳，由模块按钮打开画面，单击工具栏
    static class Shell
    {
        public static frmMain Start(string user)
        {
            // The user name is passed as the only startup argument.
            frmMain shell = Program.Start(new[] { user });
            shell.Show();
            Application.DoEvents();
            return shell;
        }

        public static T OpenByButton<T>(frmMain shell, string caption) where T : Form
        {
            frmModuleBase module = shell.MdiChildren.OfType<frmModuleBase>().Single();
            // Single throws unless exactly one module child and one button with that caption
            // exist.
            MButton button = module.GetMButtonContainer().Controls.OfType<MButton>().Single(b => b.ButtonCaption == caption);
            ((Button)button.Button).PerformClick();
            Application.DoEvents();
            return shell.MdiChildren.OfType<T>().Single();
        }

        public static ToolStripItem ToolButton(frmMain shell, Actions action)
        {
            // Toolbar items are keyed "btn" plus the action's enum name.
            return shell.Controls.OfType<MDIToolBar>().Single().Items["btn" + action];
        }

        public static void Click(frmMain shell, Actions action)
        {
            ToolButton(shell, action).PerformClick();
            // Lets the click's effects finish before the test reads any state.
            Application.DoEvents();
        }
    }
}
