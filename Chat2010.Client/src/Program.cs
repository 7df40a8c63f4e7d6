/*
 * Starts the chat client: settings are read first because they supply the database connection
 * string, the history folder is created if absent, and the main window runs only after a
 * successful login; otherwise Main returns and the process ends.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PelsaTec.Chat2010.Library;
using ixmedex.Chat2010.SqlProvider;

namespace Chat2010.Client
{
    static class Program
    {
        /// <summary>
        /// 读取设置 → 设置数据库连接 → 登录 → 主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SystemConfig.ReadSettings();
            SqlHelper.SetConnectionString(SystemConfig.CurrentConfig.ConnectionString);
            //消息历史的保存目录
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "history"));

            if (frmLogin.Execute())
                Application.Run(new frmMain());
        }
    }
}
