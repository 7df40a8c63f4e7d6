/*
 * Entry point of the attendance client: Start loads factory settings and records the user ID,
 * taken from the first argument or else the current system user name, before building the main
 * window, whose title reads that ID. Any exception from setup or from the message loop is shown,
 * after which Main returns.
 */
using System;
using System.Windows.Forms;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;

namespace DALDETRO.Client
{
    /// <summary>
    /// 考勤客户端入口
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(Start(args));
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// 读取设置，登记用户（命令行第一个参数，默认为系统用户名），建立主窗体
        /// </summary>
        public static frmMain Start(string[] args)
        {
            FactorySettings.Load();
            RALREVANLoginer.LoginInfo.UserID = args.Length > 0 ? args[0] : Environment.UserName;
            return new frmMain();
        }
    }
}
